/*
 * Runs a slide show over the chooser form's pictures: each picture is shown with a fading mirrored
 * reflection beneath it, then shrinks away before the next one replaces it. The constructor reads
 * localized button text and picks the music file and the slide delay. Load builds the first
 * composite with FlipImage, and Paint draws m_image through Reflection. Timers chain the cycle:
 * timer2 waits the delay and starts timer1, timer1 grows the offset i and repaints until the
 * picture has shrunk far enough, and timer3 then advances item, rebuilds the composite and
 * restarts timer2. The offset i, the composite m_image and the bmp copy are shared by these
 * handlers, all running on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using WMPLib;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms
{
    public partial class Form_SlideReflection : Form
    {
        /// <summary>
        /// The picture the current composite was built from. On the first slide it is the chooser's
        /// own bitmap; later it is a copy made in timer3_Tick.
        /// </summary>
        private Bitmap bmp;
        Form_SlideSel chooser;
        FileInfo fi;

        CultureInfo Res_Lang;
        ResourceManager Res_manager;
        /// <summary>
        /// Composite of the picture plus its reflection, produced by FlipImage; Reflection draws
        /// this, not m_store.
        /// </summary>
        public System.Drawing.Image m_image = null;
        /// <summary>
        /// Source picture that FlipImage mirrors.
        /// </summary>
        System.Drawing.Image m_store = null;
        private int m_height = 0;
        private int m_heightflip = 0;
        /// <summary>
        /// Reflection height as a divisor of the picture height; 1 makes the reflection as tall as
        /// the picture.
        /// </summary>
        private int m_divider = 1;

        public Form_SlideReflection(Form_SlideSel frm)
        {
            InitializeComponent();
           
            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);

            chooser = frm;

            if (SlideShowSettings.Default.PlayMusic)
            {
                try
                {
                    // The music file is named after the selected list entry. If nothing is
                    // selected, ToString on the null item throws and the catch falls back to the
                    // entry named "Reflection".
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Reflection")].ToString() + ".mp3";
                }

                fi = new FileInfo(axWindowsMediaPlayer1.URL);
            }

            if (!SlideShowSettings.Default.SetMusicDelay || fi == null)
            {
                timer2.Interval = SlideShowSettings.Default.Delay;
            }
            else
            {
                // With music delay on, the file's byte length is spread over the pictures: a
                // 4,800,000-byte file and 30 pictures give 4,800,000 / 480 = 10,000 ms per slide.
                // Math.Max keeps the interval at least 1.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * 16));
            }

            // Both branches keep the window topmost without a minimize box; only the border and
            // window state follow the setting.
            if (SlideShowSettings.Default.FullScreen)
            {
                FormBorderStyle = FormBorderStyle.None;
                MinimizeBox = false;
                TopMost = true;
                WindowState = FormWindowState.Maximized;
            }
            else {
                FormBorderStyle = FormBorderStyle.Sizable;
                MinimizeBox = false;
                TopMost = true;
                WindowState = FormWindowState.Normal;
            }
            
        }

        /// <summary>
        /// Scaled width and height computed by Reflection; timer1_Tick reads dh to decide when the
        /// shrink ends.
        /// </summary>
        int dw;
        int dh;
        Point pnt;
        Point UL;
        Point UR;
        Point BL;

        /// <summary>
        /// Fits the composite into a 1080 square, keeping its aspect ratio, and draws it centred
        /// and shifted 50 px down, with the shrink offset i applied.
        /// </summary>
        private void Reflection(Graphics g) {
            g.CompositingQuality = CompositingQuality.HighSpeed;
            g.InterpolationMode = InterpolationMode.Bicubic;

            dw = m_image.Width;
            dh = m_image.Height;

            int w = 1080;
            int h = 1080;

            double widthScale = (double)w / dw;
            double heightScale = (double)h / dh;

            //调整缩放尺度，使其内容适合呈现
            double sfactor = (widthScale > heightScale) ? heightScale : widthScale;

            // Example: a 2000 x 1500 composite gives scales 0.54 and 0.72. The smaller, 0.54,
            // wins, so dw = 1080 and dh = 810.
            dw = (int)(dw * sfactor);
            dh = (int)(dh * sfactor);

            UL = new Point(pnt.X, pnt.Y);
            UR = new Point(UL.X + dw, pnt.Y);
            BL = new Point(pnt.X, UL.Y + dh - 5);

            Point[] destPara = {UL,
                                UR,
                                BL,};
            

            // As i grows by 50 per tick, the image moves i left and i down and loses i in width
            // and 2i in height, so it shrinks towards the lower left.
            lock (m_image) { g.DrawImage(m_image, this.ClientRectangle.Width / 2 - dw / 2 - i, this.ClientRectangle.Height / 2 - dh / 2 + 50 + i, dw - i, dh - i * 2); }
        }

        /// <summary>
        /// Builds the alpha mask for a reflection FlipHeight rows tall: a vertical white gradient
        /// from alpha 150 at the top to 0 at FlipHeight/2. The array is sized four bytes per pixel
        /// for all FlipHeight rows, so FlipImage can index it with the same row layout as the
        /// bitmap.
        /// </summary>
        private byte[] GradientRectangle(int FlipHeight)
        {
            var size = m_store.Width * FlipHeight * 4;
            var bytes = new byte[size];
            //originally this was left to the user to choose, but with this sample it's simplified  
            //and other colors may cause "non realistic" results  
            var rect = new Rectangle(0, 0, m_store.Width, FlipHeight / 2);
            var gradient = new LinearGradientBrush(rect, Color.FromArgb(150, Color.White), Color.FromArgb(0, Color.White), 90);
            var temp = new Bitmap(m_store.Width, FlipHeight);
            using (Graphics G = Graphics.FromImage(temp))
            {
                G.FillRectangle(gradient, rect);
            }
            var bits = temp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var scan0 = bits.Scan0;
            Marshal.Copy(scan0, bytes, 0, size);
            return bytes;
        }

        /// <summary>
        /// Replaces m_image with a new bitmap holding m_store on top and a mirrored copy squeezed
        /// into m_store.Height / m_divider rows below it. The copy's alpha comes from
        /// GradientRectangle, so it fades downward. This overwrites the m_height and m_heightflip
        /// values that callers set.
        /// </summary>
        private void FlipImage()
        {
            //so, get the flip height  
            m_heightflip = m_store.Height / m_divider;
            //and the full height of the end image   
            m_height = m_store.Height + m_heightflip;

            var bmp = new Bitmap(m_store.Width, m_height);
            var rect = new Rectangle(0, m_store.Height, m_store.Width, m_heightflip);
            using (Graphics G = Graphics.FromImage(bmp))
            {
                //create a new "temp" one to avoid flipping the original one (visible problems if you do so)  
                var temp = (Image)m_store.Clone();
                //draw original image   
                G.DrawImage(m_store, 0, 0, m_store.Width, m_store.Height);
                // Rotate180FlipX amounts to a vertical flip, which gives the mirror image.
                temp.RotateFlip(RotateFlipType.Rotate180FlipX);
                G.DrawImage(temp, 0, m_store.Height, m_store.Width, m_heightflip);
                //fast cleanup  
                temp.Dispose();

                // The whole bitmap is locked, as Mono's GDI+ writes a part-locked block back over
                // the wrong rows; the reflection (rect) starts rect.Y rows down. At 32 bits per
                // pixel each row is exactly Width * 4 bytes, so the block has no row padding.
                var bits = bmp.LockBits(new Rectangle(0, 0, m_store.Width, m_height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                var size = m_store.Width * m_height * 4;
                var bytes = new Byte[size];
                var gradbytes = GradientRectangle(m_heightflip);
                var scan0 = bits.Scan0;
                Marshal.Copy(scan0, bytes, 0, size);
                // Only every fourth byte, the alpha in the in-memory order B, G, R, A, is
                // replaced, offset to the first reflection row. For an 800 x 600 picture with
                // divider 1, the reflection starts at byte 600 × 800 × 4 = 1,920,000.
                for (var i = 3; i < gradbytes.Length; i += 4)
                    bytes[rect.Y * m_store.Width * 4 + i] = gradbytes[i];
                Marshal.Copy(bytes, 0, scan0, size);
                bmp.UnlockBits(bits);
            }
            m_image = bmp;
            
        }


        //değişken
        int i = 0;

        [Category("Appearance")]
        [Browsable(true)]
        [EditorBrowsable()]
        [Description("Set the control image")]

        public System.Drawing.Image Image
        {
            get { return m_store; }
            set
            {
                m_store = value;
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [EditorBrowsable()]
        [Description("Set the height of flipped image, in fraction of original image")]
        public int Divider
        {
            get { return m_divider; }
            set
            {
                // A zero divider is ignored, since FlipImage divides the picture height by it.
                if (value != 0)
                {
                    m_divider = value;
                }
            }
        }


        /// <summary>
        /// One shrink step: stops the delay timer, parks the cursor at the top right while hide is
        /// set, adds 50 to i and repaints. Once i reaches dh/2 + 400 it starts timer3; with dh =
        /// 810 that happens on the 17th tick (850 &gt; 805). Any exception closes the form.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer2.Stop();

                this.Invoke((MethodInvoker)delegate {
                    if (hide) {
                        System.Windows.Forms.Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                    }
                });
                this.Invoke((MethodInvoker)delegate
                {
                    i = i + 50;
                    GC.AddMemoryPressure(i);
                    lock (this) {Thread.MemoryBarrier(); this.Invalidate(); }
                });
                if (dh/2 + 400 - i> 0)
                { }
                else
                {
                    timer3.Start();
                }
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// Fires after the slide delay. Resetting i makes the shrink start again from full size.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            i = 0;

            timer1.Start();
            Invalidate();
        }

        /// <summary>
        /// Set when a new picture comes up and cleared by mouse movement; while it is set, timer1
        /// parks the cursor.
        /// </summary>
        bool hide = false;
        /// <summary>
        /// Index into chooser.pictures of the picture on screen.
        /// </summary>
        int item = 0;

        /// <summary>
        /// Ends a shrink: stops timer1 and advances item, wrapping to 0 with Replay or closing the
        /// form after the last picture. It then builds the next composite and restarts the delay;
        /// timer4 hides the button panel 50 ms later.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            hide = true;
            timer1.Stop();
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
                else {

                    Close();
                    return;
                }
            }

            // The composite and the copy before it are let go; the first picture is the chooser's own.
            m_image.Dispose();
            if (!chooser.pictures.Contains(bmp)) bmp.Dispose();
            // The new slide is a copy of the chooser's picture, so disposing it later leaves the
            // chooser's list intact.
            bmp = new Bitmap(chooser.pictures[item]);
            m_image = bmp;
            m_store = bmp;
            // FlipImage recomputes both values from the picture height and m_divider, overwriting
            // these.
            m_height = this.Height;
            m_heightflip = m_height / 2;
            if (m_store != null)
            {
                FlipImage();                
            }
            GC.KeepAlive(bmp);
            timer2.Start();
            Invalidate();
            timer3.Stop();
            timer4.Start();
        }

        /// <summary>
        /// The first slide uses the chooser's bitmap itself, not a copy; timer3_Tick relies on this
        /// by not disposing bmp while it is in chooser.pictures.
        /// </summary>
        private void Form_SlideReflection_Load(object sender, EventArgs e)
        {
            bmp = chooser.pictures[0];
            m_image = bmp;
            m_store = bmp;
            m_height = this.Height;
            m_heightflip = m_height / 2;
            if (m_store != null)
            {
                FlipImage();
                this.Invalidate();
            }

            timer2.Start();
        }

        private void Form_SlideReflection_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Stops all four timers and closes the player, so neither the slides nor the music go on
        /// while the form closes.
        /// </summary>
        private void Form_SlideReflection_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            timer4.Stop();
            axWindowsMediaPlayer1.close();
            Cursor.Show();
        }

        private void Form_SlideReflection_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor.Show();
        }

        /// <summary>
        /// An exception from Reflection is swallowed and never escapes the paint event.
        /// </summary>
        private void Form_SlideReflection_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Invoke(new Action(() => {
                try
                {
                    Reflection(g);
                }
                catch { }
            }));
        }

        private void Form_SlideReflection_MouseMove(object sender, MouseEventArgs e)
        {
            hide = false;
        }

        /// <summary>
        /// With music and Replay both on, a stopped track is started again, so the music loops.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (SlideShowSettings.Default.PlayMusic)
            {
                if (axWindowsMediaPlayer1.playState == WMPPlayState.wmppsStopped) {
                    if (SlideShowSettings.Default.Replay)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
            }
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Pause: stops the delay, shrink and advance timers and pauses the music; Play then
        /// becomes the only enabled choice.
        /// </summary>
        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;
            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        /// <summary>
        /// Resume restarts only timer2, so the picture stays still until the delay passes and a
        /// fresh shrink begins from i = 0.
        /// </summary>
        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            timer2.Start();
            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// One-shot: hides the button panel and stops itself.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            panel1.Visible = false;
            timer4.Stop();
        }

        /// <summary>
        /// A click centres the button panel horizontally, 70 px above the bottom of the client
        /// area, and shows it. It stays until timer4 hides it at the next picture change.
        /// </summary>
        private void Form_SlideReflection_MouseClick(object sender, MouseEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                panel1.Location = new Point(this.ClientRectangle.Width / 2 - panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - panel1.ClientRectangle.Height - 70);
            });
            this.Invoke((MethodInvoker)delegate
            {
                panel1.Visible = true;
            });
        }
    }
}
