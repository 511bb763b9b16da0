/*
 * Runs a full-window slideshow in which each picture, after a delay, is skewed further on every
 * tick and darkened toward black before the next picture appears. Four timers drive a cycle.
 * timer2 waits out the slide delay and starts timer1. timer1 grows the skew offset i and the shade
 * alpha, and once shade reaches 255 it starts timer3. timer3 picks a random fold, moves to the
 * next picture and restarts timer2. Paint reads i, shade, fold and origami to draw each frame,
 * while music, pacing and window mode are set once in the constructor from the chooser form and
 * saved settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms {
    public partial class Form_SlideOrigami : Form {
        /// <summary>
        /// Source form that supplies the pictures, the music folder and the song list. Its pictures
        /// list is read at load and on every picture change.
        /// </summary>
        Form_SlideSel chooser;

        /// <summary>
        /// Picture being drawn: the chooser's first picture at load, then a fresh copy for each
        /// later slide.
        /// </summary>
        private Bitmap bmp;

        /// <summary>
        /// Skew offset in pixels. It grows by moveStep on each timer1 tick and is reset to 0 when a
        /// slide starts and when the picture changes.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Alpha of the black overlay, from 0 to 255.
        /// </summary>
        private int shade = 0;
        /// <summary>
        /// Selects which of O1 to O9 shapes the fold.
        /// </summary>
        private int fold = 1;
        /// <summary>
        /// Cleared by mouse movement. If it is still set when timer2 fires, the cursor is moved to
        /// x = ClientRectangle.Right, y = 0.
        /// </summary>
        private bool hide = false;
        /// <summary>
        /// Index into chooser.pictures of the picture now shown.
        /// </summary>
        private int item = 0;
        /// <summary>
        /// Per-tick increments for i and shade, set once in the constructor.
        /// </summary>
        private int moveStep = 0;
        private int fadeStep = 0;

        System.IO.FileInfo fi;

        System.Globalization.CultureInfo Res_Lang;
        System.Resources.ResourceManager Res_manager;
        /// <summary>
        /// False draws the picture centered at its own size; timer1 sets it true so Paint switches
        /// to the folded drawing.
        /// </summary>
        private bool origami = false;
        private Random rnd;

        public Form_SlideOrigami(Form_SlideSel frm) {
            InitializeComponent();

            // Button captions come from the resource set for the saved language.
            Res_manager = new System.Resources.ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = System.Globalization.CultureInfo.CreateSpecificCulture(Preferences.Default.Language);

            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);

            chooser = frm;
            if (SlideShowSettings.Default.PlayMusic) {
                //music
                try {
                    // If no song is selected, SelectedItem is null and ToString throws, so the
                    // catch falls back to the list entry whose text is Origami.
                    this.axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                } catch {
                    this.axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Origami")].ToString() + ".mp3";
                }
                // fi is set only here, so with music off the size-based pacing below is never
                // chosen.
                fi = new System.IO.FileInfo(this.axWindowsMediaPlayer1.URL);
                //music end
            }
            if (!SlideShowSettings.Default.SetMusicDelay || fi == null) {
                this.timer2.Interval = SlideShowSettings.Default.Delay;
                // With this fixed pacing, shade goes 0, 5, and so on, reaching 255 in 51 timer1
                // ticks. The 52nd tick starts timer3, by which point i is 52 × 40 = 2080 pixels.
                moveStep = 40;
                fadeStep = 5;
            }else {
                // Paces the show from the music file's size in bytes, not its playing time. This
                // branch needs fi, which only the PlayMusic branch sets, and a non-empty pictures list.
                // For example, a 3,000,000-byte file and 10 pictures give an interval of 3,000,000
                // / 300 = 10,000 ms, moveStep = 30,000 and fadeStep = 150.
                this.timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * chooser.pictures.Count * 3));
                moveStep = (int)fi.Length / (chooser.pictures.Count * 10);
                fadeStep = Math.Max(1, moveStep/200);
            }
            //screen
            if (SlideShowSettings.Default.FullScreen) {
                // Both modes keep the form topmost with no minimize box; only the border and
                // window state differ.
                this.FormBorderStyle = FormBorderStyle.None;
                this.MinimizeBox = false;
                this.TopMost = true;
                this.WindowState = FormWindowState.Maximized;
            } else {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MinimizeBox = false;
                this.TopMost = true;
                this.WindowState = FormWindowState.Normal;
            }
            //screen end
        }

        /// <summary>
        /// Each O method fills the three points DrawImage uses as the picture's upper-left,
        /// upper-right and lower-left corners, and GDI+ infers the fourth, so offsetting them by i
        /// skews the picture into a parallelogram. For example, in O1 with an 800×600 picture and i
        /// = 40, the corners are (40,0), (800,0) and (0,560).
        /// </summary>
        void O1(PointF[] points) {

            points[0] = new System.Drawing.Point(0 + i, 0);
            points[1] = new System.Drawing.Point(bmp.Width, 0);
            points[2] = new System.Drawing.Point(0, bmp.Height - i);
        }
        void O2(PointF[] points) {
            points[0] = new System.Drawing.Point(0, 0 + i);
            points[1] = new System.Drawing.Point(bmp.Width - i, 0);
            points[2] = new System.Drawing.Point(0, bmp.Height + i);
        }
        void O3(PointF[] points) {
            points[0] = new System.Drawing.Point(0 + i, 0 + i);
            points[1] = new System.Drawing.Point(bmp.Width - i, 0 - i);
            points[2] = new System.Drawing.Point(0, bmp.Height + i);
        }
        void O4(PointF[] points) {
            points[0] = new System.Drawing.Point(i, 0 - i);
            points[1] = new System.Drawing.Point(bmp.Width + i, i);
            points[2] = new System.Drawing.Point(i, bmp.Height - i);
        }
        /// <summary>
        /// O5 takes the centered position used for unfolded drawing as its upper-left corner, the x
        /// of its lower-left corner and the starting y of its upper-right corner.
        /// </summary>
        void O5(PointF[] points) {
            points[0] = new System.Drawing.Point(this.ClientRectangle.Width / 2 - bmp.Width / 2, this.ClientRectangle.Height / 2 - bmp.Height / 2);
            points[1] = new System.Drawing.Point(bmp.Width - i, this.ClientRectangle.Height / 2 - bmp.Height / 2 - i);
            points[2] = new System.Drawing.Point(this.ClientRectangle.Width / 2 - bmp.Width / 2, bmp.Height + i);
        }
        void O6(PointF[] points) {
            points[0] = new System.Drawing.Point(0, 0);
            points[1] = new System.Drawing.Point(bmp.Width + i, -i);
            points[2] = new System.Drawing.Point(0, bmp.Height + i);
        }
        void O7(PointF[] points) {
            points[0] = new System.Drawing.Point(0, 0 - i);
            points[1] = new System.Drawing.Point(bmp.Width - i, 0 - i);
            points[2] = new System.Drawing.Point(0, bmp.Height - i);
        }
        /// <summary>
        /// O8 and O9 shift all three corners by the same amount, so the picture slides diagonally
        /// without skewing.
        /// </summary>
        void O8(PointF[] points) {
            points[0] = new System.Drawing.Point(0 + i, 0 + i);
            points[1] = new System.Drawing.Point(bmp.Width + i, 0 + i);
            points[2] = new System.Drawing.Point(0 + i, bmp.Height + i);
        }
        void O9(PointF[] points) {
            points[0] = new System.Drawing.Point(0 - i, 0 - i);
            points[1] = new System.Drawing.Point(bmp.Width - i, 0 - i);
            points[2] = new System.Drawing.Point(0 - i, bmp.Height - i);
        }


        private void Origami(Graphics g) {
            PointF[] points = new PointF[3];
            // fold is always 1 to 9 here, since it starts at 1 and Random.Next(1, 10) excludes 10.
            if (fold == 1) {
                O1(points);
            } else if (fold == 2) {
                O2(points);
            } else if (fold == 3) {
                O3(points);
            } else if (fold == 4) {
                O4(points);
            } else if (fold == 5) {
                O5(points);
            } else if (fold == 6) {
                O6(points);
            } else if (fold == 7) {
                O7(points);
            } else if (fold == 8) {
                O8(points);
            } else if (fold == 9) {
                O9(points);
            }

            // A frame whose drawing throws is simply not drawn.
            try {
                if (origami) {
                    g.DrawImage(bmp, points);
                    // Black with alpha shade is drawn over the whole client area after the picture,
                    // so the fold darkens as shade climbs to 255.
                    using (SolidBrush brs = new SolidBrush(Color.FromArgb(shade,Color.Black))) g.FillRectangle(brs, this.ClientRectangle);
                } else {
                    g.DrawImage(bmp, new Rectangle(this.ClientRectangle.Width / 2 - bmp.Width / 2, this.ClientRectangle.Height / 2 - bmp.Height / 2, bmp.Width, bmp.Height));
                }
            } catch { }
        }

        /// <summary>
        /// One step of the fold. Stopping timer2 keeps the slide delay from firing mid-fold. Once
        /// shade reaches 255, timer3 is started to change pictures.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // Any exception during a fold step closes the form.
            try {
                this.timer2.Stop();
                origami = true;
                this.Invoke(new MethodInvoker(() => {
                    if (shade < 255) {
                        shade = Math.Min(255, shade + fadeStep);
                    } else {
                        shade = 255;
                        this.timer3.Start();
                    }
                }));

                this.Invoke(new MethodInvoker(() => {
                    // i keeps growing after shade tops out, until timer3 fires and stops timer1.
                    i += moveStep;
                    this.Invalidate();
                }));
            }catch { this.Close(); }
        }

        /// <summary>
        /// Begins a slide's fold after its delay. It resets the fold state so the first frames draw
        /// from zero, and starts timer4, which hides the toolbar panel shortly after.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e) {
            try {
                if (hide) {
                    System.Windows.Forms.Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                }
                hide = true;
                this.i = 0;
                shade = 0;
                origami = false;
                this.timer1.Start();
                this.timer4.Start();
                this.Invalidate();
            } catch { this.Close(); }
        }

        /// <summary>
        /// Runs once per picture change and stops itself at the end.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e) {
            this.i = 0;
            shade = 0;
            origami = false;
            rnd = new Random();
            // The upper bound of Next is exclusive, so the next fold is 1 to 9.
            fold = rnd.Next(1, 10);
            this.timer1.Stop();
            hide = true;
            // After the last picture, Replay wraps back to 0; otherwise the form closes and return
            // skips loading a picture.
            if (item < chooser.pictures.Count - 1) {
                item++;
            } else {
                if (SlideShowSettings.Default.Replay) {
                    item = 0;
                } else {
                    this.Close();
                    return;
                }
            }
            // A copy of the list entry, so each fold draws on its own bitmap; the copy before it
            // is let go (the first picture is the chooser's own).
            if (!chooser.pictures.Contains(bmp)) bmp.Dispose();
            bmp = new Bitmap(chooser.pictures[item]);
            // Restarting timer2 begins the next delay, and the new picture shows unfolded because
            // origami was cleared.
            this.timer2.Start();
            this.Invalidate();
            GC.KeepAlive(bmp);
            this.timer3.Stop();
        }

        /// <summary>
        /// pictures must hold at least one picture. The first one is shown without copying.
        /// </summary>
        private void Form_SlideOrigami_Load(object sender, EventArgs e) {
            //image
            this.bmp = chooser.pictures[0];
            //load form
            this.timer2.Start();
        }

        private void Form_SlideOrigami_MouseMove(object sender, MouseEventArgs e) {
            hide = false;
        }

        /// <summary>
        /// Paint only delegates to Origami and swallows its errors.
        /// </summary>
        private void Form_SlideOrigami_Paint(object sender, PaintEventArgs e) {
            System.Drawing.Graphics g = e.Graphics;
            try {
                Origami(g);
            }catch { }
        }

        private void Form_SlideOrigami_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        /// <summary>
        /// Restarts the song each time it stops, but only while both music and replay are enabled.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e) {
            if (SlideShowSettings.Default.PlayMusic) {
                if (this.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped) {
                    if (SlideShowSettings.Default.Replay) {
                        this.axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
            }
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e) {
            Close();
        }

        /// <summary>
        /// Halts the three show timers and pauses the music. timer4 is left running, and only the
        /// play button stays enabled.
        /// </summary>
        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e) {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;
            this.axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        /// <summary>
        /// Restarts all three timers, including timer3, whose next tick moves to the next picture
        /// and stops timer1.
        /// </summary>
        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e) {
            timer1.Start();
            timer2.Start();
            timer3.Start();
            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;
            this.axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// Centers the toolbar panel horizontally, 70 pixels above the client bottom, and shows it.
        /// It stays visible until timer4 hides it after the next slide delay.
        /// </summary>
        private void Form_SlideOrigami_MouseClick(object sender, MouseEventArgs e) {
            this.Invoke(new MethodInvoker(() => {
                panel1.Location = new Point(this.ClientRectangle.Width / 2 - panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - panel1.ClientRectangle.Height-70);
            }));
            this.Invoke(new MethodInvoker(() => {
                panel1.Visible = true;
            }));
        }

        /// <summary>
        /// Fires once, 50 ms after timer2 starts it, then stops itself.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e) {
            panel1.Visible = false;
            timer4.Stop();
        }
    }
}
