/*
 * Runs a slideshow of the chooser form's pictures in which each change of picture is preceded by
 * an animated burst of tiles. timer2 waits the per-picture delay and then starts timer1, which
 * raises the step counter i every 50 ms and repaints, and Paint then draws the tile grid from i
 * onward at random rotations. Once i passes 20, timer3 ends the burst, moves to the next picture
 * and restarts timer2, so the three timers run as one repeating cycle. Optional music plays
 * through the hidden media player, and a click shows a control panel that timer4 hides after the
 * next picture change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms
{
    public partial class Form_SlideExplotioncs : Form
    {
        /// <summary>
        /// Supplies the pictures, the music folder and the music list; its pictures are only read
        /// or copied here, never disposed.
        /// </summary>
        private Form_SlideSel chooser;
        System.IO.FileInfo fi;
        private CultureInfo Res_Lang;
        private ResourceManager Res_manager;
        /// <summary>
        /// Picture drawn by Paint; after the first change it is a copy owned by this form.
        /// </summary>
        private Bitmap bmp;
        private Bitmap b;
        private Rectangle r;
        /// <summary>
        /// Chooses in Paint between the tile burst and the plain centered picture.
        /// </summary>
        private bool exploding;
        /// <summary>
        /// Set at each burst start and cleared by mouse movement; while true, each timer1 tick
        /// moves the pointer aside.
        /// </summary>
        private bool hide;
        Random rnd = new Random();
        /// <summary>
        /// Burst step, 0 before a burst and 1 to 21 during it; tiles with a grid column or row
        /// below i are skipped.
        /// </summary>
        int i = 1;
        /// <summary>
        /// Index into chooser.pictures of the picture currently shown.
        /// </summary>
        int item=0;

        public Form_SlideExplotioncs(Form_SlideSel frm)
        {
            InitializeComponent();

            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Properties.Preferences.Default.Language);

            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);

            chooser = frm;

            if (SlideShowSettings.Default.PlayMusic)
            {
                try
                {
                    // A null SelectedItem throws here, so the catch falls back to the list entry
                    // "Explosion".
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Explosion")].ToString() + ".mp3";
                }

                // fi exists only when music is on; its byte length drives the delay below.
                fi = new System.IO.FileInfo(axWindowsMediaPlayer1.URL);
            }

            if (!SlideShowSettings.Default.SetMusicDelay || fi == null)
            {
                timer2.Interval = SlideShowSettings.Default.Delay;
            }
            else
            {
                // A 4,800,000-byte file over 10 pictures gives 4,800,000 / 160 = 30,000 ms per
                // picture; Math.Max keeps the interval at least 1, since a Timer interval must be
                // positive.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * 16));
            }

            if (SlideShowSettings.Default.FullScreen)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                MinimizeBox = false;
                TopMost = true;
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                MinimizeBox = false;
                TopMost = true;
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Cuts bmp into a 25 by 25 grid and draws only cells whose column and row are both at
        /// least i, so i=1 draws 24×24=576 tiles and i=20 draws 5×5=25, contracting the picture
        /// toward its bottom-right corner. Cell size uses integer division: a 1000-pixel-wide
        /// picture gives 40-pixel cells, the last starting at 24×40=960.
        /// </summary>
        private void Explosion(Graphics g)
        {
            for (int x = i; x < 25; x++)
            {
                for (int y = i; y < 25; y++)
                {
                    this.Invoke((MethodInvoker)delegate {
                        r = new Rectangle((x * (bmp.Width / 25)),
                                          (y * (bmp.Height / 25)),
                                          (bmp.Width / 25),
                                          (bmp.Height / 25));
                    });

                    this.Invoke((MethodInvoker)delegate {
                        b = bmp.Clone(r, bmp.PixelFormat);
                    });

                    // The rotation about the client center is added to g's existing transform and
                    // never reset, so each tile turns a further random 0 to 179 degrees from the
                    // previous one in the same paint.
                    this.Invoke((MethodInvoker)delegate {

                        this.Invoke((MethodInvoker)delegate {
                            g.TranslateTransform(this.ClientRectangle.Width / 2.0f, this.ClientRectangle.Height / 2.0f);
                        });

                        this.Invoke((MethodInvoker)delegate {
                            g.RotateTransform(rnd.Next(0, 180));
                        });

                        this.Invoke((MethodInvoker)delegate {
                            g.TranslateTransform(-(float)this.ClientRectangle.Width / 2.0f, -(float)this.ClientRectangle.Height / 2.0f);
                        });

                    });

                    // Each tile is drawn at its source cell and again at the same height, centered
                    // horizontally; b is disposed so each clone lives for one draw only.
                    this.Invoke((MethodInvoker)delegate {
                        g.DrawImage(b, r);
                        g.DrawImage(b, new Rectangle(this.ClientRectangle.Width / 2 - r.Width / 2, r.Y, r.Width, r.Height));
                        b.Dispose();
                    });
                }
            }
        }

        private void Form_SlideExplotioncs_Load(object sender, EventArgs e)
        {
            // The chooser's own first bitmap is shown before any burst; timer2 then waits one full
            // delay.
            bmp = chooser.pictures[0];
            timer2.Start();
        }

        private void Form_SlideExplotioncs_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Any drawing exception is swallowed, so a failed paint is skipped for that frame.
            this.Invoke((MethodInvoker)delegate {
                try
                {
                    if (exploding)
                    {
                        Explosion(g);
                    }
                    else
                    {
                        g.DrawImage(bmp, this.ClientRectangle.Width / 2 - bmp.Width / 2,
                                         this.ClientRectangle.Height / 2 - bmp.Height / 2,
                                         bmp.Width,
                                         bmp.Height);
                    }
                }
                catch
                {

                }
            });


        }

        private void Form_SlideExplotioncs_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor.Show();
        }

        private void Form_SlideExplotioncs_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            axWindowsMediaPlayer1.close();
            Cursor.Show();
        }

        private void Form_SlideExplotioncs_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Escape)
            {
                Close();
            }
        }

        private void Form_SlideExplotioncs_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving the mouse stops the pointer being pushed aside until the next burst sets hide
            // again.
            hide = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    exploding = true;

                    if (hide)
                    {
                        // Uses the point (client width, 0) as a screen position for the pointer.
                        Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                    }

                    i = i + 1;

                    GC.AddMemoryPressure(i);
                    GC.KeepAlive(b);

                    this.Invalidate();

                    // From step 21 timer3 is started; timer1 keeps ticking until timer3's first
                    // tick stops it, about 50 ms later.
                    if (i > 20)
                    {
                        timer3.Start();
                    }
                });
            }
            catch
            {
                Close();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Waits for timer3 to restart it, so a delay shorter than the explosion cannot cut it off.
            timer2.Stop();
            // With i reset here the first burst frame uses i=1, since timer1 increments before
            // repainting.
            i = 0;
            exploding = false;
            hide = true;
            timer1.Start();
            this.Invalidate();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            exploding = false;
            timer1.Stop();

            // With 3 pictures item goes 0, 1, 2, then wraps to 0 if Replay is set or closes the
            // form; with one picture it wraps or closes at once.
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
            // Taking a copy keeps the disposal above from ever reaching the chooser's bitmaps.
            bmp = new Bitmap(chooser.pictures[item]);

            GC.AddMemoryPressure(i);
            timer2.Start();
            timer4.Start();
            this.Invalidate();
            timer3.Stop();
        }

        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (SlideShowSettings.Default.PlayMusic)
            {
                // A stopped track is played again when Replay is set, so music loops with the
                // slideshow.
                if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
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

        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            // Stopping all three timers freezes the cycle wherever it is, including mid-burst.
            timer2.Stop();
            timer1.Stop();
            timer3.Stop();
            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;
            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            // Only timer2 is restarted, so the show resumes after one full delay rather than
            // mid-burst.
            timer2.Start();
            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        private void Form_SlideExplotioncs_MouseClick(object sender, MouseEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate {
            // Centers the panel horizontally with its bottom 70 pixels above the client bottom.
            panel1.Location = new Point(this.ClientRectangle.Width/2-panel1.ClientRectangle.Width/2,
                                             this.ClientRectangle.Bottom- panel1.ClientRectangle.Height-70);
            });



            this.Invoke((MethodInvoker)delegate {
                panel1.Visible = true;
            });
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Runs 50 ms after a picture change; the panel reappears only on the next click.
            panel1.Visible = false;
            timer4.Stop();
        }
    }
}
