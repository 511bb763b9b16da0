/*
 * Runs a slideshow of the chooser form's pictures, optionally with background music played through
 * the hidden Windows Media Player control. timer2 moves to the next picture, picks one of five
 * random transitions, resets the step counter i and starts timer1 and timer3. timer1 raises i by
 * 20 on each tick and forces a repaint. The Paint handler then calls Shape, which draws the
 * centred bitmap and covers it with black masks that shrink or move as i grows. A mouse click
 * shows the close, stop and play panel, and the next timer3 tick after a picture change hides it
 * again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using AxWMPLib;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms
{
    public partial class Form_SlideShape : Form
    {
        /// <summary>
        /// Source of the picture list, the music folder and the selected music entry, so it must be
        /// filled before this form is built.
        /// </summary>
        Form_SlideSel chooser;
        Bitmap bmp;
        /// <summary>
        /// Set on each picture change and cleared by mouse movement; while set, timer1 parks the
        /// cursor at the top-right corner.
        /// </summary>
        bool hide;
        SolidBrush brs;
        FileInfo fi;

        CultureInfo Res_Lang;
        ResourceManager Res_manager;
        /// <summary>
        /// Width of one of the five vertical strips used by transitions 0 and 1, e.g. a 1920 px
        /// working area gives 384.
        /// </summary>
        int screenDevide;
        /// <summary>
        /// Transition chosen in timer2_Tick, always 0 to 4.
        /// </summary>
        int transition;
        int i=0;
        /// <summary>
        /// Index into chooser.pictures of the picture now shown.
        /// </summary>
        int item = 0;

        public Form_SlideShape(Form_SlideSel frm)
        {
            InitializeComponent();
            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);

            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);
            chooser = frm;
            // Based on the primary screen's working area, not on this form's client size.
            screenDevide = Screen.PrimaryScreen.WorkingArea.Width / 5;
            if (SlideShowSettings.Default.PlayMusic)
            {
                try
                {
                    // If nothing is selected, SelectedItem.ToString throws, and the catch falls
                    // back to the list entry named "Shapes".
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Shapes")].ToString() + ".mp3";
                }
                // fi stays null when music is off, which makes the next check use the fixed delay.
                fi = new FileInfo(axWindowsMediaPlayer1.URL);
            }

            if (!SlideShowSettings.Default.SetMusicDelay || fi == null)
            {
                timer2.Interval = SlideShowSettings.Default.Delay;
            }
            else
            {
                // Spreads the slides over the music by file size: a 4,800,000-byte file with 10
                // pictures gives 4,800,000 / 160 = 30,000 ms per slide; Math.Max keeps the
                // interval at least 1 ms.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * 16));
            }
            if (SlideShowSettings.Default.FullScreen)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.MinimizeBox = false;
                this.TopMost = true;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                MinimizeBox = false;
                TopMost = true;
                WindowState = FormWindowState.Normal;
            }
        }
        /// <summary>
        /// Paints one animation frame: the current bitmap centred in the client area, then a black
        /// mask chosen by transition and sized by the step i.
        /// </summary>
        void Shape(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try
            {
                brs = new SolidBrush(Color.FromArgb(255, Color.Black));
            }
            catch
            {
                brs = new SolidBrush(Color.FromArgb(0, Color.Black));
            }
            this.Invoke(new MethodInvoker(() =>
            {
                g.DrawImage(bmp, this.ClientRectangle.Width / 2 - bmp.Width / 2, this.ClientRectangle.Height / 2 - bmp.Height / 2);
            }));
            if (transition == 0)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                   // Transition 0: each strip starts at its left edge and narrows by i, so at 384
                   // px strips they are fully gone once i reaches 384.
                   g.FillRectangle(brs, new Rectangle(0, this.ClientRectangle.Y, screenDevide - i, this.ClientRectangle.Height));
                   g.FillRectangle(brs, new Rectangle(screenDevide, this.ClientRectangle.Y, screenDevide - i, this.ClientRectangle.Height));
                   g.FillRectangle(brs, new Rectangle(screenDevide * 2, this.ClientRectangle.Y, screenDevide - i, this.ClientRectangle.Height));
                   g.FillRectangle(brs, new Rectangle(screenDevide * 3, this.ClientRectangle.Y, screenDevide - i, this.ClientRectangle.Height));
                   g.FillRectangle(brs, new Rectangle(screenDevide * 4, this.ClientRectangle.Y, screenDevide - i, this.ClientRectangle.Height));
                }));
            }
            else if (transition == 1)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Transition 1: strips slide off vertically, odd ones up and even ones down,
                    // by i pixels.
                    g.FillRectangle(brs, new Rectangle(0, this.ClientRectangle.Y - i, screenDevide, this.ClientRectangle.Height));
                    g.FillRectangle(brs, new Rectangle(screenDevide, this.ClientRectangle.Y + i, screenDevide, this.ClientRectangle.Height));
                    g.FillRectangle(brs, new Rectangle(screenDevide * 2, this.ClientRectangle.Y - i, screenDevide, this.ClientRectangle.Height));
                    g.FillRectangle(brs, new Rectangle(screenDevide * 3, this.ClientRectangle.Y + i, screenDevide, this.ClientRectangle.Height));
                    g.FillRectangle(brs, new Rectangle(screenDevide * 4, this.ClientRectangle.Y - i, screenDevide, this.ClientRectangle.Height));
                }));
            }
            else if (transition == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Transition 2 reads i as degrees; after 18 ticks (i = 360) the sweep is zero,
                    // and later steps draw nothing.
                    if (i <= 360)
                    {
                        // The ellipse reaches 400 px past every edge, so the pie covers every
                        // corner of the client area while it shrinks.
                        g.FillPie(brs, new Rectangle(-400, this.ClientRectangle.Y - 400, this.ClientRectangle.Width + 800, this.ClientRectangle.Height + 800), 0, 360 - i);
                    }
                }));
            }
            else if (transition == 3)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Transition 3: the uncovered square is centred and grows by 20 px per side on
                    // each tick.
                    DrawOutRectangle(new Rectangle(this.ClientRectangle.Width / 2 - i / 2, this.ClientRectangle.Height / 2 - i / 2, i, i), g);
                }));
            }

            else if (transition == 4)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Transition 4: the same growing centred square, uncovered through a
                    // rounded-corner shape with a fixed 360 px radius.
                    DrawOutMulti(new Rectangle(this.ClientRectangle.Width / 2 - i / 2, this.ClientRectangle.Height / 2 - i / 2, i, i), g);
                }));
            }
            brs.Dispose();
        }

        /// <summary>
        /// Builds a closed rounded rectangle by walking clockwise from the top-left corner, joining
        /// four quarter arcs with straight lines.
        /// </summary>
        private static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            int left = rectangle.Left;
            int top = rectangle.Top;
            int width = rectangle.Width;
            int height = rectangle.Height;
            // The shift doubles the radius to get the arc's bounding-box size.
            int diam = radius << 1;

            path.AddArc(left, top, diam, diam, 180, 90);
            path.AddLine(left + radius, top, left + width - radius, top);
            path.AddArc(left + width - diam, top, diam, diam, 270, 90);
            path.AddLine(left + width, top + radius, left + width, top + height - radius);
            path.AddArc(left + width - diam, top + height - diam, diam, diam, 0, 90);
            path.AddLine(left + width - radius, top + height, left + radius, top + height);
            path.AddArc(left, top + height - diam, diam, diam, 90, 90);
            path.AddLine(left, top + height - radius, left, top + radius);

            path.CloseFigure();

            return path;
        }
        /// <summary>
        /// Fills the whole client area black except a frame 3 px larger on each side than recm.
        /// </summary>
        public void DrawOutRectangle(Rectangle recm, Graphics gr)
        {
            Pen pen = new Pen(Color.FromArgb(255, Color.Black));
            Brush brush = pen.Brush;
            // The clip exclusion stays on gr for the rest of this paint, so it is applied only
            // after the bitmap has been drawn.
            gr.ExcludeClip(new Rectangle(recm.X - 3, recm.Y - 3, recm.Width + 6, recm.Height + 6));
            gr.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();
            pen.Dispose();
        }
        /// <summary>
        /// Like DrawOutRectangle, but the uncovered hole is the rounded shape from
        /// CreateRoundRectangle instead of a padded rectangle.
        /// </summary>
        public void DrawOutMulti(Rectangle recm, Graphics gr)
        {
            Pen pen = new Pen(Color.FromArgb(255, Color.Black));
            Brush brush = pen.Brush;
            GraphicsPath grp;
            grp = CreateRoundRectangle(recm, 360);
            Region region = new Region(grp);
            gr.ExcludeClip(region);
            gr.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();
            pen.Dispose();
            region.Dispose();
            grp.Dispose();

        }
        /// <summary>
        /// Runs every 1 ms as set in the designer; it only advances the animation step, and the
        /// actual drawing is done in Paint.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // i is the shared animation step: 20 per tick, read as pixels or degrees
                    // depending on transition.
                    i += 20;
                    if (hide)
                    {
                        // Moves the cursor out of the picture until the mouse is moved again.
                        Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                    }
                    GC.AddMemoryPressure(i);
                    GC.KeepAlive(bmp);
                    this.Invalidate();
                }));
               
            }
            catch
            {
                // Any exception from the invoke closes the slideshow.
                Close();
            }
        }

        /// <summary>
        /// Any exception thrown while drawing a frame is swallowed, so that frame is simply
        /// skipped.
        /// </summary>
        private void Form_SlideShape_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                Shape(g);
            }
            catch { }
        }

        /// <summary>
        /// Each tick shows the next picture; after the last one it wraps to the first if Replay is
        /// set, and otherwise closes.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            hide = true;
            Random r = new Random();
            transition = r.Next(5);
            i = 0;
            if (item < chooser.pictures.Count - 1)
            {
                item++;
            }
            else
            {
                if (SlideShowSettings.Default.Replay)
                {
                    item = 0;
                }
                else
                {
                    Close();
                    return;
                }
            }
            // The first picture is the chooser's own; each copy after it is let go here.
            if (!chooser.pictures.Contains(bmp)) bmp.Dispose();
            // Each shown picture is a new Bitmap copy of the list entry, so the list's own images
            // are left untouched.
            bmp = new Bitmap(chooser.pictures[item]);
            GC.KeepAlive(bmp);
            this.Invalidate();
            timer1.Start();
            timer3.Start();
        }

        /// <summary>
        /// bmp must be set before any timer runs, because Shape draws it on every paint.
        /// </summary>
        private void Form_SlideShape_Load(object sender, EventArgs e)
        {
            bmp = chooser.pictures[0];
            timer2.Start();
            timer1.Start();
        }
        private void Form_SlideShape_MouseMove(object sender, MouseEventArgs e)
        {
            hide = false;
        }

        private void Form_SlideShape_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Pauses only the picture changes and the music; timer1 keeps stepping the current
        /// transition to its end.
        /// </summary>
        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            timer2.Stop();
            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;
            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        /// <summary>
        /// Restarts the picture timer, so the next change comes a full interval later, and resumes
        /// the music.
        /// </summary>
        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            timer2.Start();
            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        private void Form_SlideShape_MouseClick(object sender, MouseEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Centres the panel horizontally, 70 px above the bottom edge, e.g. a 1920 × 1080
                // client area and a 257 × 68 panel give (832, 942).
                panel1.Location = new System.Drawing.Point(this.ClientRectangle.Width / 2 - panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - panel1.ClientRectangle.Height - 70);
            }));
            this.Invoke(new MethodInvoker(() =>
            {
                panel1.Visible = true;
            }));
        }

        /// <summary>
        /// Hides the control panel and stops itself, so it acts as a one-shot timer restarted on
        /// each picture change.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            panel1.Visible = false;
            timer3.Stop();
        }
    }
}
