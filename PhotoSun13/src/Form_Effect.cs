/*
 * Runs an effects dialog over the picture held by a Form1: eight filter tiles plus an Orginal
 * tile, nine collage templates and nine frames, each group on its own tab panel. The constructor
 * copies Form1's srcBitmap into ImageS. Every change to a filter flag, collage selection or frame
 * selection calls Effects_Rebuild, which starts again from ImageS, applies the active filters in a
 * fixed order, then the selected collage, then the selected frame, and writes the result back into
 * Form1's picture and preview. After each change a handler sends a text line to Form1's
 * History_BackSystem. Revert clears every flag and selection and restores the picture captured
 * when the form opened.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    public partial class Form_Effect : Form
    {
        /// <summary>
        /// The main form this dialog edits. Its srcBitmap is read at construction and replaced by
        /// every rebuild, and its history, preview and changeAlert flag are updated after each
        /// change.
        /// </summary>
        private Form1 frmS;
        /// <summary>
        /// Base picture that every Effects_Rebuild starts from. It is set in the constructor and
        /// replaced only by Revert, so filters never stack on an earlier result.
        /// </summary>
        public Bitmap ImageS = null;
        /// <summary>
        /// 100×100 thumbnail of the filtered picture, taken before any collage or frame is added.
        /// The collage and frame tiles paint it. It is rebuilt after each rebuild and on Revert,
        /// and the previous one is disposed first.
        /// </summary>
        private Bitmap Small_Bitmap;
        /// <summary>
        /// Working picture of Effects_Rebuild. Each applied step replaces it, and it is disposed at
        /// the end of the rebuild.
        /// </summary>
        private Bitmap btm;

        /// <summary>
        /// Culture and resource manager for translated texts. Both are set in Form_Effect_Load. The
        /// collage and frame click handlers use them to get the "on" word, so they rely on Load
        /// having run first.
        /// </summary>
        private CultureInfo Res_Lang;
        private ResourceManager Res_manager;
        private string history_text; // Для истории

        /// <summary>
        /// Takes the Form1 whose picture is edited. The colour scheme, the base copy and the click
        /// wiring of the filter tiles' inner picture boxes are all set up here, before Load runs.
        /// </summary>
        public Form_Effect(Form1 frm)
        {
            InitializeComponent();
            
            // The material preference picks one of two colour schemes and overrides the colours
            // set in InitializeComponent. In both schemes the Standart tab gets one colour and the
            // two inactive tabs share another.
            if (Preferences.Default.material)
            {
            this.BackColor = Color.FromArgb(48, 63, 159);
            label_Menu_Standart.BackColor = Color.FromArgb(197, 17, 98);
            label_Menu_Frames.BackColor = Color.FromArgb(245, 0, 87);
            label_Menu_Collage.BackColor = Color.FromArgb(245, 0, 87); //Цвет неактивных вкладок меню
            }
                else
                {
                    this.BackColor = Color.Gray;
                    label_Menu_Standart.BackColor = Color.FromArgb(64, 64, 64);
                    label_Menu_Frames.BackColor = Color.FromArgb(150, 150, 150);
                    label_Menu_Collage.BackColor = Color.FromArgb(150, 150, 150); //Цвет неактивных вкладок меню
                }
            frmS = frm; //Переменна выборка активной формы
            // new Bitmap draws the picture into a separate bitmap. Effects_Rebuild can then
            // replace frmS.srcBitmap without changing the base that every rebuild starts from.
            ImageS = new Bitmap(frmS.srcBitmap);
            // The Orginal tile keeps this same ImageS object as Bitmap_E. Effects_Rebuild and
            // Revert later copy from Bitmap_E to return to the opening picture, so that bitmap has
            // to stay alive for the life of the form.
            Effect_Orginal.Bitmap_E = ImageS;
            Effect_Orginal.LoadBitmap();
            // The thumbnail is stretched to 100×100 whatever the aspect ratio. A 1600×900 photo is
            // squeezed horizontally, to about a sixteenth of its width and a ninth of its height.
            Small_Bitmap = new Bitmap(ImageS, 100, 100);

            // In WinForms a mouse click goes to the child control under the cursor, not to its
            // parent. So each tile's inner pictureBox1 gets the same handler the designer attached
            // to the tile itself. Without these lines, clicks on the picture part of a tile would
            // not reach this form.
            Effect_BW.pictureBox1.MouseClick +=new MouseEventHandler(EffectBW_MouseClick);
            Effect_Sepia.pictureBox1.MouseClick += new MouseEventHandler(EffectSepia_MouseClick);
            Effect_Antique.pictureBox1.MouseClick += new MouseEventHandler(Effect_Antique_MouseClick);

            // Only Fade, Boost, Vignette and Matte also get a double-click handler, matching the
            // tiles that have one in the designer.
            Effect_Fade.pictureBox1.MouseClick += new MouseEventHandler(Effect_Fade_MouseClick);
            Effect_Fade.pictureBox1.MouseDoubleClick += new MouseEventHandler(Effect_Fade_MouseDoubleClick);

            Effect_Orginal.pictureBox1.MouseClick += new MouseEventHandler(Effect_Orginal_MouseClick);

            Effect_Boost.pictureBox1.MouseClick += new MouseEventHandler(Effect_Boost_MouseClick);
            Effect_Boost.pictureBox1.MouseDoubleClick += new MouseEventHandler(Effect_Boost_MouseDoubleClick);

            Effect_Vignette.pictureBox1.MouseClick += new MouseEventHandler(Effect_Vignette_MouseClick);
            Effect_Vignette.pictureBox1.MouseDoubleClick += new MouseEventHandler(Effect_Vignette_MouseDoubleClick);

            Effect_Matte.pictureBox1.MouseClick += new MouseEventHandler(Effect_Matte_MouseClick);
            Effect_Matte.pictureBox1.MouseDoubleClick += new MouseEventHandler(Effect_Matte_MouseDoubleClick);

            Effect_ReColor.pictureBox1.MouseClick += new MouseEventHandler(Effect_ReColor_MouseClick);
        }
        /// <summary>
        /// Runs once, before the dialog is first shown. It fills the filter tiles, wires the
        /// collage and frame tiles and loads every translated text.
        /// </summary>
        private void Form_Effect_Load(object sender, EventArgs e)
        {
            // Gives the eight filter tiles the current picture. Orginal is left out because the
            // constructor already gave it ImageS.
            Effects(frmS.srcBitmap);


            // The inner picture boxes of the collage and frame tiles are wired here rather than in
            // the constructor, for the same reason as the filter tiles: clicks on the child box
            // would otherwise not reach these handlers.
            Effects_Nature.pictureBox1.MouseClick += new MouseEventHandler(Effects_Nature_MouseClick);
            Effects_DVD.pictureBox1.MouseClick += new MouseEventHandler(Effects_DVD_MouseClick);
            Effects_Elephant.pictureBox1.MouseClick += new MouseEventHandler(Effects_Elephant_MouseClick);
            Effects_Hands.pictureBox1.MouseClick += new MouseEventHandler(Effects_Hands_MouseClick);
            Effects_Street.pictureBox1.MouseClick += new MouseEventHandler(Effects_Street_MouseClick);
            Effects_Polaroid.pictureBox1.MouseClick += new MouseEventHandler(Effects_Polaroid_MouseClick);
            Effects_Romantic.pictureBox1.MouseClick += new MouseEventHandler(Effects_Romantic_MouseClick);
            Effects_Wall.pictureBox1.MouseClick += new MouseEventHandler(Effects_Wall_MouseClick);
            Effects_Wedding.pictureBox1.MouseClick += new MouseEventHandler(Effects_Wedding_MouseClick);

            Frame_Classic.pictureBox1.MouseClick += new MouseEventHandler(Frame_Classic_MouseClick);
            Frame_Color.pictureBox1.MouseClick += new MouseEventHandler(Frame_Color_MouseClick);
            Frame_Golden.pictureBox1.MouseClick += new MouseEventHandler(Frame_Golden_MouseClick);
            Frame_Inlaid.pictureBox1.MouseClick += new MouseEventHandler(Frame_Inlaid_MouseClick);
            Frame_Old.pictureBox1.MouseClick += new MouseEventHandler(Frame_Old_MouseClick);
            Frame_Silver.pictureBox1.MouseClick += new MouseEventHandler(Frame_Silver_MouseClick);
            Frame_Tablet.pictureBox1.MouseClick += new MouseEventHandler(Frame_Tablet_MouseClick);
            Frame_White.pictureBox1.MouseClick += new MouseEventHandler(Frame_White_MouseClick);
            Frame_Wood.pictureBox1.MouseClick += new MouseEventHandler(Frame_Wood_MouseClick);


            // Standart is the tab visible at start, since the designer hides the Frames and
            // Collage panels. Here it is made to fill panel3.
            panel_Standart.Dock = DockStyle.Fill;



            // Strings come from the PhotoSun_13.Resource table in Form1's assembly, in the culture
            // named by the Language preference. CreateSpecificCulture throws on a culture name it
            // does not recognise, so a bad preference value stops Load at this point.
            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);

            // Every visible caption set in the designer is overwritten below, including the
            // collage and frame captions. Caption changes therefore belong in the resource table,
            // not the designer.
            this.Text = Res_manager.GetString("effect", Res_Lang);

            buttonum_Revert.Text = Res_manager.GetString("reverttoorginal", Res_Lang);

            Buttonum_Close.Text = Res_manager.GetString("close", Res_Lang);

            label_Menu_Standart.Text = Res_manager.GetString("standart", Res_Lang);
            label_Menu_Frames.Text = Res_manager.GetString("frames", Res_Lang);
            label_Menu_Collage.Text = Res_manager.GetString("collage", Res_Lang);

            // These TextBottom captions also start the history lines written by the collage
            // handlers, so the history shows the translated template name.
            Effects_Nature.TextBottom = Res_manager.GetString("nature", Res_Lang);
            Effects_DVD.TextBottom = Res_manager.GetString("dvdcover", Res_Lang);
            Effects_Elephant.TextBottom = Res_manager.GetString("elephant", Res_Lang);
            Effects_Hands.TextBottom = Res_manager.GetString("hands", Res_Lang);
            Effects_Street.TextBottom = Res_manager.GetString("street", Res_Lang);
            Effects_Polaroid.TextBottom = Res_manager.GetString("polaroid", Res_Lang);
            Effects_Romantic.TextBottom = Res_manager.GetString("romantic", Res_Lang);
            Effects_Wall.TextBottom = Res_manager.GetString("wallF", Res_Lang);
            Effects_Wedding.TextBottom = Res_manager.GetString("wedding", Res_Lang);

            // Frame captions are translated the same way, and the frame click handlers reuse them
            // in their history lines.
            Frame_Classic.TextBottom = Res_manager.GetString("classic", Res_Lang);
            Frame_Color.TextBottom = Res_manager.GetString("color", Res_Lang);
            Frame_Golden.TextBottom = Res_manager.GetString("gold", Res_Lang);
            Frame_Inlaid.TextBottom = Res_manager.GetString("inlaid", Res_Lang);
            Frame_Old.TextBottom = Res_manager.GetString("old", Res_Lang);
            Frame_Silver.TextBottom = Res_manager.GetString("silver", Res_Lang);
            Frame_Tablet.TextBottom = Res_manager.GetString("tablet", Res_Lang);
            Frame_White.TextBottom = Res_manager.GetString("white", Res_Lang);
            Frame_Wood.TextBottom = Res_manager.GetString("wood", Res_Lang);
        }
        // - - - - - Меню - - - - - 
        private void label_Menu_Standart_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click switches tabs. The handler marks this label active, clears the
            // other two labels, shows this label's panel and hides the other two panels.
            if (e.Button == MouseButtons.Left)
            {
                label_Menu_Standart.Active = true;
                label_Menu_Frames.Active = false;
                label_Menu_Collage.Active = false;
                panel_Standart.Visible = true;
                panel_Standart.Dock = DockStyle.Fill;
                panel_Frames.Visible = false;
                panel_Collage.Visible = false;
            }
        }
        private void label_Menu_Frames_MouseClick(object sender, MouseEventArgs e)
        {
            // Same switch as Standart, for the Frames panel. The Frames panel is already docked to
            // Fill in the designer, so re-docking it changes nothing the first time.
            if (e.Button == MouseButtons.Left)
            {
                label_Menu_Standart.Active = false;
                label_Menu_Frames.Active = true;
                label_Menu_Collage.Active = false;
                panel_Frames.Visible = true;
                panel_Frames.Dock = DockStyle.Fill;
                panel_Standart.Visible = false;
                panel_Collage.Visible = false;
            }
        }
        private void label_Menu_Collage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                label_Menu_Standart.Active = false;
                label_Menu_Frames.Active = false;
                label_Menu_Collage.Active = true;
                panel_Collage.Visible = true;
                // panel_Collage has no Dock in the designer: it sits at (260,12) with a size of
                // 51×62. This line is what makes it cover panel3 the first time it is shown.
                panel_Collage.Dock = DockStyle.Fill;
                panel_Frames.Visible = false;
                panel_Standart.Visible = false;
            }
        }
        // - - - - - - - - - - - 
        public void Effects_Rebuild()
        {
            // Starts from a fresh copy of ImageS each time, so the result depends only on the
            // current flags and selections. For example, with BW and Vignette on, turning Sepia on
            // gives ImageS → BW → Sepia → Vignette, not the previous result with Sepia added on
            // top.
            btm = new Bitmap(ImageS);
            // C# evaluates arguments before the call, so each filter reads btm before Replaced
            // disposes it. BW, Sepia, Antique and Boost run here, ahead of the Orginal check.
            if (Effect_BW.enter == true) { btm = Replaced(btm, Effect_BW.Effect_BW(btm)); }
            if (Effect_Sepia.enter == true) { btm = Replaced(btm, Effect_Sepia.Effect_Sepia(btm)); }
            if (Effect_Antique.enter == true) { btm = Replaced(btm, Effect_Antique.Effect_Antique(btm)); }
            if (Effect_Boost.enter == true) { btm = Replaced(btm, Effect_Boost.Effect_BoostColor(btm)); }
            // When the Orginal flag is set, all work done so far is discarded and btm becomes a
            // copy of the opening picture. Every filter flag and say value is cleared, including
            // Orginal's own flag, so the reset happens once. Because the Fade, Vignette, Matte and
            // ReColor flags are cleared too, the four checks below do nothing in that rebuild.
            if (Effect_Orginal.enter == true)
            {
                btm.Dispose();
                btm = new Bitmap(Effect_Orginal.Bitmap_E);
                Effect_BW.enter = false;
                Effect_Sepia.enter = false;
                Effect_Antique.enter = false;
                Effect_Fade.enter = false;
                Effect_Fade.say = 0;
                Effect_Boost.enter = false;
                Effect_Boost.say = 0;
                Effect_Vignette.enter = false;
                Effect_Vignette.say = 0;
                Effect_Matte.enter = false;
                Effect_Matte.say = 0;
                Effect_ReColor.enter = false;
                Effect_Orginal.enter = false;
            }
            // These four run after the Orginal check, each on the result of the previous step. A
            // change to the Orginal reset therefore affects them differently from the four filters
            // above.
            if (Effect_Fade.enter == true) { btm = Replaced(btm, Effect_Fade.Effect_FadeColor(btm)); }
            if (Effect_Vignette.enter == true) { btm = Replaced(btm, Effect_Vignette.Effect_Vignette(btm)); }
            if (Effect_Matte.enter == true) { btm = Replaced(btm, Effect_Matte.Effect_Matte(btm)); }
            if (Effect_ReColor.enter == true) { btm = Replaced(btm, Effect_ReColor.Effect_Invert(btm)); }
            // The filter tiles get the picture with filters but without any collage or frame. The
            // thumbnail is taken from the same stage, so no tile ever shows a collage or frame.
            Effects(btm);
            Small_Bitmap.Dispose();
            Small_Bitmap = new Bitmap(btm, 100, 100);



            // Collages run before frames. A collage replaces btm with a bitmap the size of its
            // template, so a frame selected at the same time is drawn around the whole template
            // image and sized to it, not to the photo alone.
            if (Effects_Nature.Selects == true) { btm = Replaced(btm, Nature(btm)); }
            if (Effects_DVD.Selects == true) { btm = Replaced(btm, DVD(btm)); }
            if (Effects_Elephant.Selects == true) { btm = Replaced(btm, Elephant(btm)); }
            if (Effects_Hands.Selects == true) { btm = Replaced(btm, Hands(btm)); }
            if (Effects_Street.Selects == true) { btm = Replaced(btm, Street(btm)); }
            if (Effects_Polaroid.Selects == true) { btm = Replaced(btm, Polaroid(btm)); }
            if (Effects_Romantic.Selects == true) { btm = Replaced(btm, Romantic(btm)); }
            if (Effects_Wall.Selects == true) { btm = Replaced(btm, Wall(btm)); }
            if (Effects_Wedding.Selects == true) { btm = Replaced(btm, Wedding(btm)); }

            // The frame handlers keep at most one frame selected, so at most one of these lines
            // applies in a rebuild.
            if (Frame_Wood.Selects == true) { btm = Replaced(btm, Wood(btm)); }
            if (Frame_Inlaid.Selects == true) { btm = Replaced(btm, Inlaid(btm)); }
            if (Frame_Classic.Selects == true) { btm = Replaced(btm, Classic(btm)); }
            if (Frame_White.Selects == true) { btm = Replaced(btm, White(btm)); }
            if (Frame_Tablet.Selects == true) { btm = Replaced(btm, Tablet(btm)); }
            if (Frame_Silver.Selects == true) { btm = Replaced(btm, Silver(btm)); }
            if (Frame_Old.Selects == true) { btm = Replaced(btm, Old(btm)); }
            if (Frame_Golden.Selects == true) { btm = Replaced(btm, Golden(btm)); }
            if (Frame_Color.Selects == true) { btm = Replaced(btm, Colored(btm)); }



            // Form1 gets a clone of the final picture, so disposing btm at the end of the rebuild
            // does not affect the picture Form1 now holds.
            frmS.srcBitmap = (Bitmap)btm.Clone();
            frmS.pictureBox3.Invalidate(); //Центральный рисунок
            // The preview makes its own copy of the picture it is given, so it gets srcBitmap
            // itself; its old copy is disposed first, as Form1 does.
            frmS.previewPicture1.Picture.Dispose();
            frmS.previewPicture1.Picture = frmS.srcBitmap;
            frmS.previewPicture1.Invalidate();
            frmS.changeAlert = true; //Произошли изменения
            btm.Dispose();
        }

        // - - - Эффекты - - - -
        // - - - - - EffectBW - - - - -
        private void EffectBW_MouseClick(object sender, MouseEventArgs e)
        {
            // The rebuild runs first and the flag is read afterwards, so the history line matches
            // the state the rebuild used. When the flag is on, the line is the tile's label
            // followed by its onText; when off, the label followed by "-".
            Effects_Rebuild();
            if(Effect_BW.enter == true)
            {
                history_text = Effect_BW.label1.Text + ": " + Effect_BW.onText;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_BW.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец EffectBW - - - - -
        // - - - - - EffectSepia - - - - -
        private void EffectSepia_MouseClick(object sender, MouseEventArgs e)
        {
            // Same pattern as the BW handler, applied to the Sepia tile and its onText.
            Effects_Rebuild();
            if (Effect_Sepia.enter == true)
            {
                history_text = Effect_Sepia.label1.Text + ": " + Effect_Sepia.onText;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Sepia.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец EffectSepia - - - - -
        // - - - - - Effect_Antique - - - - -
        private void Effect_Antique_MouseClick(object sender, MouseEventArgs e)
        {
            // Same pattern again, for Antique. Antique runs third in the rebuild, after BW and
            // Sepia.
            Effects_Rebuild();
            if (Effect_Antique.enter == true)
            {
                history_text = Effect_Antique.label1.Text + ": " + Effect_Antique.onText;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Antique.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Effect_Antique - - - - -
        // - - - - - Fade - - - - -
        /// <summary>
        /// Исчезновение
        /// </summary>

        private void Effect_Fade_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike BW, Sepia and Antique, the on-state history line carries the tile's say value
            // instead of onText. A say of 3, for example, is recorded as the label followed by ":
            // 3".
            Effects_Rebuild();
            if (Effect_Fade.enter == true)
            {
                history_text = Effect_Fade.label1.Text + ": " + Effect_Fade.say;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Fade.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        /// <summary>
        /// Right double-click is the way to switch Fade off entirely, since it zeroes say as well
        /// as clearing the flag.
        /// </summary>
        private void Effect_Fade_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only the right button counts; a left double-click does nothing in this handler. say
            // and the flag are cleared before the rebuild, so that rebuild leaves Fade out.
            if (e.Button == MouseButtons.Right)
            {
                Effect_Fade.say = 0;
                Effect_Fade.enter = false;
                Effects_Rebuild();
                history_text = Effect_Fade.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Fade - - - - -
        // - - - - - Boost - - - - -

        private void Effect_Orginal_MouseClick(object sender, MouseEventArgs e)
        {
            // The reset itself happens inside Effects_Rebuild when Effect_Orginal.enter is set.
            // The history line holds only the tile's label, with no on/off suffix.
            Effects_Rebuild();
            history_text = Effect_Orginal.label1.Text;
            frmS.History_BackSystem(history_text);    
        }
        /// <summary>
        /// Усиление цвета
        /// </summary>


        private void Effect_Boost_MouseClick(object sender, MouseEventArgs e)
        {
            // Boost runs before the Orginal check in the rebuild, unlike Fade, but its history
            // line is built the same way, from say.
            Effects_Rebuild();
            if (Effect_Boost.enter == true)
            {
                history_text = Effect_Boost.label1.Text + ": " + Effect_Boost.say;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Boost.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effect_Boost_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same right-double-click reset as Fade: say goes to 0 and the flag is cleared, then
            // the picture is rebuilt without Boost.
            if (e.Button == MouseButtons.Right)
            {
                Effect_Boost.say = 0;
                Effect_Boost.enter = false;
                Effects_Rebuild();
                history_text = Effect_Boost.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Boost - - - - -
        // - - - - - Виньетка - - - - -

        private void Effect_Vignette_MouseClick(object sender, MouseEventArgs e)
        {
            // Vignette runs second among the four filters after the Orginal check. Its history
            // also records say.
            Effects_Rebuild();
            if (Effect_Vignette.enter == true)
            {
                history_text = Effect_Vignette.label1.Text + ": " + Effect_Vignette.say;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Vignette.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effect_Vignette_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Right double-click clears Vignette's say and flag before rebuilding, so the
            // history's "-" matches the picture.
            if (e.Button == MouseButtons.Right)
            {
                Effect_Vignette.say = 0;
                Effect_Vignette.enter = false;
                Effects_Rebuild();
                history_text = Effect_Vignette.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Виньетка - - - - -
        // - - - - - Матовая палитра - - - - -

        private void Effect_Matte_MouseClick(object sender, MouseEventArgs e)
        {
            // Matte runs third among the four filters after the Orginal check, on top of any Fade
            // and Vignette.
            Effects_Rebuild();
            if (Effect_Matte.enter == true)
            {
                history_text = Effect_Matte.label1.Text + ": " + Effect_Matte.say;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_Matte.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effect_Matte_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same right-double-click reset as the other say-based tiles, for Matte.
            if (e.Button == MouseButtons.Right)
            {
                Effect_Matte.say = 0;
                Effect_Matte.enter = false;
                Effects_Rebuild();
                history_text = Effect_Matte.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Матовая палитра - - - - - 
        // - - - - - Обратный цвет - - - - -
        /// <summary>
        /// Изменить цветовую гамму в обрантный цвет
        /// </summary>
        private void Effect_ReColor_MouseClick(object sender, MouseEventArgs e)
        {
            // ReColor is the last filter in a rebuild; Effects_Rebuild calls its Effect_Invert.
            // Its history uses onText, like BW. It has no double-click handler.
            Effects_Rebuild();
            if (Effect_ReColor.enter == true)
            {
                history_text = Effect_ReColor.label1.Text + ": " + Effect_ReColor.onText;
                frmS.History_BackSystem(history_text);
            }
            else
            {
                history_text = Effect_ReColor.label1.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }
        // - - - - - Конец Обратный цвет - - - - -

        private void Effects(Bitmap Bitmap_Src)
        {
            // A null picture leaves every tile unchanged. Otherwise each of the eight filter tiles
            // receives the same Bitmap object and reloads from it. Orginal is not touched here, so
            // it keeps the opening picture.
            if (Bitmap_Src == null) { return; }
            Effect_BW.Bitmap_E = Bitmap_Src;
            Effect_BW.LoadBitmap();
            Effect_Sepia.Bitmap_E = Bitmap_Src;
            Effect_Sepia.LoadBitmap();
            Effect_Antique.Bitmap_E = Bitmap_Src;
            Effect_Antique.LoadBitmap();
            Effect_Boost.Bitmap_E = Bitmap_Src;
            Effect_Boost.LoadBitmap();
            Effect_Fade.Bitmap_E = Bitmap_Src;
            Effect_Fade.LoadBitmap();
            Effect_ReColor.Bitmap_E = Bitmap_Src;
            Effect_ReColor.LoadBitmap();
            Effect_Matte.Bitmap_E = Bitmap_Src;
            Effect_Matte.LoadBitmap();
            Effect_Vignette.Bitmap_E = Bitmap_Src;
            Effect_Vignette.LoadBitmap();
        }
        /// <summary>
        /// Returns the result of a filter, collage or frame, disposing the picture it was made from.
        /// </summary>
        private static Bitmap Replaced(Bitmap source, Bitmap result)
        {
            source.Dispose();
            return result;
        }
        /// <summary>
        /// Frames btm with the wood resource. The photo is shrunk into an inner rectangle, and the
        /// resource is stretched over the full size on top of it. The inset is 70 resource pixels
        /// across and 90 down, scaled by the ratio of photo size to resource size, so the border
        /// keeps its place after stretching.
        /// </summary>
        Bitmap Wood(Bitmap btm)
        {
            // The copy supplies only the size. Clear below wipes its pixels, so outside the inner
            // rectangle only the resource shows, or transparency where the resource has none.
            Bitmap B = new Bitmap(btm);
            
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                // High-quality smoothing and bicubic interpolation apply to both draws: the shrunk
                // photo and the stretched resource.
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Integer division runs left to right, so the inset is truncated before it is
                // doubled. For example, a 1400-px-wide photo and a 700-px-wide resource give a
                // left inset of 1400*70/700 = 140 and a drawn width of 1400 - 140*2 = 1120.
                G.DrawImage(btm, btm.Width * 70 / Properties.Resources.wood.Width, btm.Height * 90 / Properties.Resources.wood.Height, btm.Width - btm.Width * 70 / Properties.Resources.wood.Width * 2, btm.Height - btm.Height * 90 / Properties.Resources.wood.Height * 2);
                // Drawn second so it lies over the photo. The photo shows only through the
                // resource's transparent pixels.
                G.DrawImage(Properties.Resources.wood, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout as Wood, using the Inlaid resource with an inset of 140 resource pixels on
        /// both axes. For a 1000×800 photo and a 1000×800 resource, the photo is drawn at (140,140)
        /// with a size of 720×520.
        /// </summary>
        Bitmap Inlaid(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);

            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 140 / Properties.Resources.Inlaid.Width, btm.Height * 140 / Properties.Resources.Inlaid.Height, btm.Width - btm.Width * 140 / Properties.Resources.Inlaid.Width * 2, btm.Height - btm.Height * 140 / Properties.Resources.Inlaid.Height * 2);
                G.DrawImage(Properties.Resources.Inlaid, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the Classic resource with insets of 120 across and 115 down. For a
        /// photo the same size as the resource, the insets are exactly 120 and 115 pixels.
        /// </summary>
        Bitmap Classic(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 120 / Properties.Resources.Classic.Width, btm.Height * 115 / Properties.Resources.Classic.Height, btm.Width - btm.Width * 120 / Properties.Resources.Classic.Width * 2, btm.Height - btm.Height * 115 / Properties.Resources.Classic.Height * 2);
                G.DrawImage(Properties.Resources.Classic, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the White resource with the thinnest inset of all the frames: 22 on
        /// both axes. For a 660×440 photo and a resource of the same size, the photo is drawn at
        /// (22,22) with a size of 616×396.
        /// </summary>
        Bitmap White(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 22 / Properties.Resources.White.Width, btm.Height * 22 / Properties.Resources.White.Height, btm.Width - btm.Width * 22 / Properties.Resources.White.Width * 2, btm.Height - btm.Height * 22 / Properties.Resources.White.Height * 2);
                G.DrawImage(Properties.Resources.White, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the Tablet resource with insets of 95 across and 90 down. For a
        /// 1900-px-wide photo and a 950-px-wide resource, the left inset is 190 and the drawn width
        /// 1520.
        /// </summary>
        Bitmap Tablet(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 95 / Properties.Resources.Tablet.Width, btm.Height * 90 / Properties.Resources.Tablet.Height, btm.Width - btm.Width * 95 / Properties.Resources.Tablet.Width * 2, btm.Height - btm.Height * 90 / Properties.Resources.Tablet.Height * 2);
                G.DrawImage(Properties.Resources.Tablet, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the silver resource. Here the side inset, 110, is much larger than
        /// the top inset, 65.
        /// </summary>
        Bitmap Silver(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 110 / Properties.Resources.silver.Width, btm.Height * 65 / Properties.Resources.silver.Height, btm.Width - btm.Width * 110 / Properties.Resources.silver.Width * 2, btm.Height - btm.Height * 65 / Properties.Resources.silver.Height * 2);
                G.DrawImage(Properties.Resources.silver, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the old resource with insets of 62 across and 55 down. For a
        /// 620-px-wide photo and a 310-px-wide resource, the left inset is 124.
        /// </summary>
        Bitmap Old(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 62 / Properties.Resources.old.Width, btm.Height * 55 / Properties.Resources.old.Height, btm.Width - btm.Width * 62 / Properties.Resources.old.Width * 2, btm.Height - btm.Height * 55 / Properties.Resources.old.Height * 2);
                G.DrawImage(Properties.Resources.old, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the Colored resource with insets of 80 across and 70 down. The Color
        /// frame tile selects this method.
        /// </summary>
        Bitmap Colored(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 80 / Properties.Resources.Colored.Width, btm.Height * 70 / Properties.Resources.Colored.Height, btm.Width - btm.Width * 80 / Properties.Resources.Colored.Width * 2, btm.Height - btm.Height * 70 / Properties.Resources.Colored.Height * 2);
                G.DrawImage(Properties.Resources.Colored, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        /// <summary>
        /// Same layout, using the gold resource. The insets are 140 on both axes, the same as
        /// Inlaid.
        /// </summary>
        Bitmap Golden(Bitmap btm)
        {
            Bitmap B = new Bitmap(btm);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.Transparent);
                G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                G.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                G.DrawImage(btm, btm.Width * 140 / Properties.Resources.gold.Width, btm.Height * 140 / Properties.Resources.gold.Height, btm.Width - btm.Width * 140 / Properties.Resources.gold.Width * 2, btm.Height - btm.Height * 140 / Properties.Resources.gold.Height * 2);
                G.DrawImage(Properties.Resources.gold, 0, 0, B.Width, B.Height);
                G.Dispose();
                return B;
            }
        }
        private void Frame_Wood_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on an unselected tile selects it and clears the other eight frames. The
            // picture is then rebuilt and the history records the caption with the translated
            // "on". A left click on the tile already selected does nothing: no rebuild and no
            // history line.
            if (e.Button == MouseButtons.Left)
            {
                if (Frame_Wood.Selects == false)
                {
                    Frame_Wood.Selects = true;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Wood.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click on any frame tile clears all nine frames, then rebuilds. The
                // history records the Frames tab label with "-", even when no frame was selected.
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Frame_Inlaid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule as Wood. Selecting this tile makes the next rebuild
                // call Inlaid.
                if (Frame_Inlaid.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = true;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Inlaid.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right click clears every frame, not only Inlaid. Any of the nine tiles can
                // remove the current frame.
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Frame_Classic_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; selecting this tile makes the rebuild call Classic.
                if (Frame_Classic.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = true;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Classic.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }

        }

        private void Frame_White_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; selecting this tile makes the rebuild call White.
                if (Frame_White.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = true;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_White.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Frame_Tablet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; selecting this tile makes the rebuild call Tablet.
                if (Frame_Tablet.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = true;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Tablet.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);

            }


        }

        private void Frame_Silver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; selecting this tile makes the rebuild call Silver.
                if (Frame_Silver.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = true;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Silver.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);

            }


        }

        private void Frame_Old_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; selecting this tile makes the rebuild call Old.
                if (Frame_Old.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = true;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Old.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Frame_Golden_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; selecting this tile makes the rebuild call Golden.
                if (Frame_Golden.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = true;
                    Frame_Color.Selects = false;
                    Effects_Rebuild();
                    history_text = Frame_Golden.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);

            }

        }

        private void Frame_Color_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule. This tile's selection makes the rebuild call
                // Colored, the last frame checked.
                if (Frame_Color.Selects == false)
                {
                    Frame_Wood.Selects = false;
                    Frame_Inlaid.Selects = false;
                    Frame_Classic.Selects = false;
                    Frame_White.Selects = false;
                    Frame_Tablet.Selects = false;
                    Frame_Silver.Selects = false;
                    Frame_Old.Selects = false;
                    Frame_Golden.Selects = false;
                    Frame_Color.Selects = true;
                    Effects_Rebuild();
                    history_text = Frame_Color.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Frame_Wood.Selects = false;
                Frame_Inlaid.Selects = false;
                Frame_Classic.Selects = false;
                Frame_White.Selects = false;
                Frame_Tablet.Selects = false;
                Frame_Silver.Selects = false;
                Frame_Old.Selects = false;
                Frame_Golden.Selects = false;
                Frame_Color.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Frames.Text + ": -";
                frmS.History_BackSystem(history_text);
            }

        }

        /// <summary>
        /// Draws the shared thumbnail with a 5-px margin. Its size comes from Frame_Wood's inner
        /// picture box; if that box were 100×100, the thumbnail would fill 90×90 at (5,5).
        /// </summary>
        private void Frame_Wood_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        /// <summary>
        /// The other frame tiles paint exactly as Wood does, and also take their size from
        /// Frame_Wood's inner box, so all nine thumbnails match.
        /// </summary>
        private void Frame_Inlaid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Classic_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_White_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Tablet_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Silver_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Old_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Golden_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }

        private void Frame_Color_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 5, 5, Frame_Wood.pictureBox1.Width - 10, Frame_Wood.pictureBox1.Height - 10);

        }
        /// <summary>
        /// Builds a bitmap the size of the Nature template with the photo stretched across it. It
        /// then draws the photo again into a fixed rectangle at (51,93) of 1183×745 template
        /// pixels, and draws the template over everything. Any transparent part of the template
        /// shows one of the two photo layers beneath. The output takes the template's size,
        /// whatever the photo's size.
        /// </summary>
        Bitmap Nature(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.Nature.Width, Properties.Resources.Nature.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                // The rectangle is fixed, so a photo of any size or shape is stretched to
                // 1183×745. An 800×800 photo, for example, is widened by about half and shrunk
                // slightly in height.
                G.DrawImage(btm, 51, 93, 1183, 745);
                G.DrawImage(Properties.Resources.Nature, 0, 0, Properties.Resources.Nature.Width, Properties.Resources.Nature.Height);
                G.Dispose();
                return btmT;
            }
        }
        /// <summary>
        /// Same construction as Nature, using the dvdbox template. The photo goes into a tall
        /// 460×665 rectangle at (123,64), so a 1200×800 landscape photo is squeezed into portrait
        /// proportions.
        /// </summary>
        Bitmap DVD(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.dvdbox.Width, Properties.Resources.dvdbox.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 123, 64, 460, 665);
                G.DrawImage(Properties.Resources.dvdbox, 0, 0, Properties.Resources.dvdbox.Width, Properties.Resources.dvdbox.Height);
                G.Dispose();
                return btmT;
            }
        }
        /// <summary>
        /// Same construction, using the elephant template. The photo is placed at (181,110) with a
        /// size of 1437×1057.
        /// </summary>
        Bitmap Elephant(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.elephant.Width, Properties.Resources.elephant.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 181, 110, 1437, 1057);
                G.DrawImage(Properties.Resources.elephant, 0, 0, Properties.Resources.elephant.Width, Properties.Resources.elephant.Height);
                G.Dispose();
                return btmT;
            }
        }
        /// <summary>
        /// Same construction, using the hand template. The photo is placed at (541,200) with a size
        /// of 929×788.
        /// </summary>
        Bitmap Hands(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.hand.Width, Properties.Resources.hand.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 541, 200, 929, 788);
                G.DrawImage(Properties.Resources.hand, 0, 0, Properties.Resources.hand.Width, Properties.Resources.hand.Height);
                G.Dispose();
                return btmT;
            }

        }
        /// <summary>
        /// Same construction, using the Street template. The photo gets the smallest collage
        /// rectangle, 199×180 at (1225,220), so most of the output is template.
        /// </summary>
        Bitmap Street(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.Street.Width, Properties.Resources.Street.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 1225, 220, 199, 180);
                G.DrawImage(Properties.Resources.Street, 0, 0, Properties.Resources.Street.Width, Properties.Resources.Street.Height);
                G.Dispose();
                return btmT;
            }

        }
        /// <summary>
        /// Same construction, using the polaroid template. The photo is placed at (22,67) with a
        /// size of 608×762.
        /// </summary>
        Bitmap Polaroid(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.polaroid.Width, Properties.Resources.polaroid.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 22, 67, 608, 762);
                G.DrawImage(Properties.Resources.polaroid, 0, 0, Properties.Resources.polaroid.Width, Properties.Resources.polaroid.Height);
                G.Dispose();
                return btmT;
            }

        }
        /// <summary>
        /// Same construction, using the romantic template. The photo is placed at (66,110) with a
        /// size of 682×812.
        /// </summary>
        Bitmap Romantic(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.romantic.Width, Properties.Resources.romantic.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 66, 110, 682, 812);
                G.DrawImage(Properties.Resources.romantic, 0, 0, Properties.Resources.romantic.Width, Properties.Resources.romantic.Height);
                G.Dispose();
                return btmT;
            }
        }
        /// <summary>
        /// Same construction, using the Wall template. The photo is placed at (225,170) with a size
        /// of 290×460.
        /// </summary>
        Bitmap Wall(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.Wall.Width, Properties.Resources.Wall.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 225, 170, 290, 460);
                G.DrawImage(Properties.Resources.Wall, 0, 0, Properties.Resources.Wall.Width, Properties.Resources.Wall.Height);
                G.Dispose();
                return btmT;
            }
        }
        /// <summary>
        /// Same construction, using the Wedding template. The photo is placed at (33,35) with a
        /// size of 664×1001, nearly the full template.
        /// </summary>
        Bitmap Wedding(Bitmap btm)
        {
            Bitmap btmT = new Bitmap(btm, Properties.Resources.Wedding.Width, Properties.Resources.Wedding.Height);
            using (Graphics G = Graphics.FromImage(btmT))
            {
                G.DrawImage(btm, 33, 35, 664, 1001);
                G.DrawImage(Properties.Resources.Wedding, 0, 0, Properties.Resources.Wedding.Width, Properties.Resources.Wedding.Height);
                G.Dispose();
                return btmT;
            }
        }
        private void Effects_Nature_MouseClick(object sender, MouseEventArgs e)
        {
            // Works like the frame handlers, for the collage group. A left click on an unselected
            // tile selects it alone and clears the other eight, rebuilds, and records the caption
            // with the translated "on". A left click on the selected tile does nothing.
            if (e.Button == MouseButtons.Left)
            {

                if (Effects_Nature.Selects == false)
                {
                    Effects_Nature.Selects = true;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Nature.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click on any collage tile clears all nine collages and rebuilds. The
                // history records the Collage tab label with "-".
                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_DVD_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule as Nature; this selection makes the rebuild call DVD.
                if (Effects_DVD.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = true;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_DVD.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Elephant_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; this selection makes the rebuild call Elephant.
                if (Effects_Elephant.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = true;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Elephant.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Hands_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; this selection makes the rebuild call Hands.
                if (Effects_Hands.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = true;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Hands.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Street_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; this selection makes the rebuild call Street.
                if (Effects_Street.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = true;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Street.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Polaroid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; this selection makes the rebuild call Polaroid.
                if (Effects_Polaroid.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = true;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Polaroid.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Romantic_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule; this selection makes the rebuild call Romantic.
                if (Effects_Romantic.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = true;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = false;
                    Effects_Rebuild();
                    history_text = Effects_Romantic.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Wall_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same single-selection rule; this selection makes the rebuild call Wall.
                if (Effects_Wall.Selects == false)
                {
                    if (Effects_Wall.Selects == false)
                    {
                        Effects_Nature.Selects = false;
                        Effects_DVD.Selects = false;
                        Effects_Elephant.Selects = false;
                        Effects_Hands.Selects = false;
                        Effects_Street.Selects = false;
                        Effects_Polaroid.Selects = false;
                        Effects_Romantic.Selects = false;
                        Effects_Wall.Selects = true;
                        Effects_Wedding.Selects = false;
                        Effects_Rebuild();
                        history_text = Effects_Wall.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                        frmS.History_BackSystem(history_text);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }
        }

        private void Effects_Wedding_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Same single-selection rule. This selection makes the rebuild call Wedding, the
                // last collage checked.
                if (Effects_Wedding.Selects == false)
                {
                    Effects_Nature.Selects = false;
                    Effects_DVD.Selects = false;
                    Effects_Elephant.Selects = false;
                    Effects_Hands.Selects = false;
                    Effects_Street.Selects = false;
                    Effects_Polaroid.Selects = false;
                    Effects_Romantic.Selects = false;
                    Effects_Wall.Selects = false;
                    Effects_Wedding.Selects = true;
                    Effects_Rebuild();
                    history_text = Effects_Wedding.TextBottom + ": " + Res_manager.GetString("on", Res_Lang);
                    frmS.History_BackSystem(history_text);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                Effects_Nature.Selects = false;
                Effects_DVD.Selects = false;
                Effects_Elephant.Selects = false;
                Effects_Hands.Selects = false;
                Effects_Street.Selects = false;
                Effects_Polaroid.Selects = false;
                Effects_Romantic.Selects = false;
                Effects_Wall.Selects = false;
                Effects_Wedding.Selects = false;
                Effects_Rebuild();
                history_text = label_Menu_Collage.Text + ": -";
                frmS.History_BackSystem(history_text);
            }

        }

        /// <summary>
        /// Stretches the 100×100 thumbnail into a fixed 62×54 box at (7,11) on the tile's own
        /// surface. Each collage tile uses its own box, drawn from the same Small_Bitmap.
        /// </summary>
        private void Effects_Nature_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 7, 11, 62, 54);

        }

        private void Effects_DVD_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 10, 6, 37, 51);

        }

        private void Effects_Elephant_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 14, 10, 80, 62);

        }

        private void Effects_Hands_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 30, 15, 47, 48);

        }

        private void Effects_Street_Paint(object sender, PaintEventArgs e)
        {
            // The Street tile shows the thumbnail at only 10×10, at (64,18), much as Street places
            // the photo in a small part of its template.
            e.Graphics.DrawImage(Small_Bitmap, 64, 18, 10, 10);

        }

        private void Effects_Polaroid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 3, 6, 92, 72);

        }

        private void Effects_Romantic_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 9, 8, 85, 60);

        }

        private void Effects_Wall_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 30, 13, 40, 30);

        }

        private void Effects_Wedding_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(Small_Bitmap, 6, 6, 88, 70);

        }

        private void Buttonum_Close_MouseClick(object sender, MouseEventArgs e)
        {
            // Closes without undoing anything. Form1 already holds the result of the last rebuild.
            Close();
        }

        private void Form_Effect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // GC.KeepAlive only keeps ImageS reachable up to this call; it neither disposes nor
            // saves the picture.
            GC.KeepAlive(ImageS);
        }

        private void buttonum_Revert_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears every filter flag, say value and collage and frame selection directly,
            // without going through Effects_Rebuild. As a result, the picture restored below
            // carries no filter, collage or frame.
            Effect_BW.enter = false;
            Effect_Sepia.enter = false;
            Effect_Antique.enter = false;
            Effect_Fade.enter = false;
            Effect_Fade.say = 0;
            Effect_Boost.enter = false;
            Effect_Boost.say = 0;
            Effect_Vignette.enter = false;
            Effect_Vignette.say = 0;
            Effect_Matte.enter = false;
            Effect_Matte.say = 0;
            Effect_ReColor.enter = false;
            Effect_Orginal.enter = false;
            Effects_Nature.Selects = false;
            Effects_DVD.Selects = false;
            Effects_Elephant.Selects = false;
            Effects_Hands.Selects = false;
            Effects_Street.Selects = false;
            Effects_Polaroid.Selects = false;
            Effects_Romantic.Selects = false;
            Effects_Wall.Selects = false;
            Effects_Wedding.Selects = false;
            Frame_Wood.Selects = false;
            Frame_Inlaid.Selects = false;
            Frame_Classic.Selects = false;
            Frame_White.Selects = false;
            Frame_Tablet.Selects = false;
            Frame_Silver.Selects = false;
            Frame_Old.Selects = false;
            Frame_Golden.Selects = false;
            Frame_Color.Selects = false;

            // ImageS becomes a fresh copy of the picture captured at construction, so later
            // rebuilds start from the opening picture again. Bitmap_E itself stays as it was,
            // ready for the next Revert or Orginal reset.
            ImageS = new Bitmap(Effect_Orginal.Bitmap_E);
            Effect_Orginal.LoadBitmap();

            Small_Bitmap.Dispose();
            Small_Bitmap = new Bitmap(ImageS, 100, 100);

            // Unlike Effects_Rebuild, Form1 receives the Orginal tile's own Bitmap_E object, not a
            // clone. Afterwards srcBitmap and that tile share one bitmap until the next rebuild
            // replaces srcBitmap.
            frmS.srcBitmap = Effect_Orginal.Bitmap_E;
            frmS.DrawPic(0, 0);
            frmS.pictureBox3.Invalidate(); //Центральный рисунок
            // The preview makes its own copy, as in Effects_Rebuild.
            frmS.previewPicture1.Picture.Dispose();
            frmS.previewPicture1.Picture = frmS.srcBitmap;
            frmS.previewPicture1.Invalidate();
            // The filter tiles are reloaded from the restored picture. The history records only
            // the Orginal tile's label, as a click on Orginal does.
            Effects(frmS.srcBitmap);
            history_text = Effect_Orginal.label1.Text;
            frmS.History_BackSystem(history_text);

        }
    }
}
