/*
 * Shows the chooser form's pictures one at a time, each picture after the first rising out of
 * black, with optional background music. The constructor picks the music file and the advance
 * delay, and Load shows pictures[0] and starts timer2. Each timer2 tick moves to the next picture,
 * sets shade to 250 and starts timer1. timer1 then lowers shade and repaints, and Paint calls
 * Classic to draw the picture under a black overlay of that alpha. The timers and the paint path
 * share bmp, item, shade and hide, and the toolbar panel pauses, resumes or closes the show.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using WMPLib;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;

#endregion

namespace PhotoSun_13
{
    public partial class Form_SlideClassic : Form
    {
        /// <summary>
        /// Source form that supplies pictures, musicFolder and the music list box.
        /// </summary>
        Form_SlideSel chooser;

        /// <summary>
        /// Picture on screen: pictures[0] itself at first, and after that a copy owned by this
        /// form.
        /// </summary>
        Bitmap bmp;
        SolidBrush brs;
        /// <summary>
        /// Alpha of the black overlay: 250 right after an advance, then 25 lower after each timer1
        /// tick, going negative after ten ticks.
        /// </summary>
        int shade = 0;

        /// <summary>
        /// Index into chooser.pictures of the picture now shown.
        /// </summary>
        int item = 0;

        /// <summary>
        /// Music file, left null when PlayMusic is off; its length can set the advance delay.
        /// </summary>
        FileInfo fi;

        CultureInfo Res_Lang;
        ResourceManager Res_manager;

        Rectangle rec_Classic;

        /// <summary>
        /// Set by each advance and cleared by any mouse move; while it is set, timer1 moves the
        /// pointer to the top edge.
        /// </summary>
        bool hide;

        public Form_SlideClassic(Form_SlideSel frm)
        {
            InitializeComponent();

            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);

            chooser = frm;

            if (SlideShowSettings.Default.PlayMusic == true)
            {
                try
                {
                    // A null SelectedItem makes ToString throw, so the catch uses the list entry
                    // named Classic instead.
                    axWindowsMediaPlayer1.URL = frm.musicFolder + @"\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + @"\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Classic")].ToString() + ".mp3";
                }
                fi = new FileInfo(axWindowsMediaPlayer1.URL);
            }

            // With music off or music delay off, the fixed Delay setting is used as the interval
            // in milliseconds.
            if (SlideShowSettings.Default.SetMusicDelay == false || fi == null)
            {
                timer2.Interval = SlideShowSettings.Default.Delay;
            }
            else
            {
                // Spreads the file size over the pictures: a 4,800,000-byte file with 10 pictures
                // gives 4,800,000 / 160 = 30,000 ms. Math.Max keeps the result at 1 or more,
                // because Timer.Interval rejects values below 1.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * 16));
            }

            // Full screen is a borderless maximized window; otherwise the form is a sizable window
            // at normal size.
            if (SlideShowSettings.Default.FullScreen == true)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.MinimizeBox = false;
                this.TopMost = true;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MinimizeBox = false;
                this.TopMost = true;
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// At least one picture is required. pictures[0] stays on screen for one full delay before the
        /// first advance.
        /// </summary>
        private void Form_SlideClassic_Load(object sender, EventArgs e)
        {
            // The toolbar stays hidden until the form is clicked.
            panel1.Visible = false;
            bmp = chooser.pictures[0];
            timer2.Start();
        }

        /// <summary>
        /// Draws the picture centred, then covers it with black at alpha shade, so the picture comes
        /// up out of black as shade falls. Example: on a 1920-wide client an 800-wide picture starts
        /// at x 560.
        /// </summary>
        private void Classic(Graphics g)
        {
            rec_Classic = new Rectangle(this.ClientRectangle.Width / 2 - bmp.Width / 2, this.ClientRectangle.Height / 2 - bmp.Height / 2, bmp.Width, bmp.Height);

            // Color.FromArgb throws for alpha outside 0 to 255. Once shade drops below zero, the
            // catch keeps the overlay fully transparent.
            try
            {
                brs = new SolidBrush(Color.FromArgb(shade, Color.Black));
            }
            catch
            {
                brs = new SolidBrush(Color.FromArgb(0, Color.Black));
            }

            // Invoke runs each delegate synchronously, so the image is drawn before the fill; the
            // other way round, the picture would cover the overlay.
            this.Invoke((MethodInvoker)delegate
            {
                g.DrawImage(bmp, rec_Classic);
            });

            this.Invoke((MethodInvoker)delegate
            {
                g.FillRectangle(brs, rec_Classic);
            });
            // A new brush is made on every paint, so each one is disposed here.
            brs.Dispose();
        }

        private void Form_SlideClassic_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Any exception from drawing is discarded, so that frame is skipped instead of the
            // error reaching the form.
            try
            {
                Classic(g);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the advances and the music before the window goes away.
        /// </summary>
        private void Form_SlideClassic_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            axWindowsMediaPlayer1.close();
            Cursor.Show();
        }

        /// <summary>
        /// Repeats the shutdown and also stops timer3, which FormClosing leaves running.
        /// </summary>
        private void Form_SlideClassic_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            axWindowsMediaPlayer1.close();
            Cursor.Show();
        }

        private void Form_SlideClassic_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (SlideShowSettings.Default.PlayMusic == true)
            {
                // Loops the music: when the track stops and Replay is on, it plays again.
                switch (axWindowsMediaPlayer1.playState)
                {
                    case WMPPlayState.wmppsStopped:
                        if (SlideShowSettings.Default.Replay == true)
                        {
                            axWindowsMediaPlayer1.Ctlcontrols.play();
                        }
                        break;
                }
            }
        }

        private void Form_SlideClassic_Resize(object sender, EventArgs e)
        {
            // Repainting recomputes the centred rectangle for the new client size.
            this.Invalidate();
        }

        /// <summary>
        /// Each tick lowers alpha by 25, reaching 0 from 250 in ten ticks. The timer keeps running
        /// and shade keeps falling until the next slide resets it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Cursor.Position uses screen coordinates, so the pointer goes to x = client
                    // width, y = 0.
                    if (hide == true)
                    {
                        Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                    }
                    shade -= 25;
                    this.Invalidate();
                });
            }
            catch
            {
                // If Invoke fails, for example because the form handle is gone, the show closes.
                Close();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Restarts the fade from nearly opaque black.
            shade = 250;

            hide = true;
            // On the last picture, Replay wraps to index 0; without Replay the form closes and bmp
            // is left unchanged.
            if (item < chooser.pictures.Count - 1)
            {
                item++;
            }
            else
            {
                if (SlideShowSettings.Default.Replay == true)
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
            // Copying keeps the chooser's list intact when this bitmap is disposed on the next
            // advance.
            bmp = new Bitmap(chooser.pictures[item]);
            this.Invalidate();
            GC.KeepAlive(bmp);
            // timer3 fires once 50 ms later and hides the panel, so a toolbar opened by a click
            // stays visible until the next advance.
            timer1.Start();
            timer3.Start();
        }

        private void Form_SlideClassic_MouseMove(object sender, MouseEventArgs e)
        {
            hide = false;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // timer3 is one-shot: it stops itself after hiding the panel.
            panel1.Visible = false;
            timer3.Stop();
        }

        private void Form_SlideClassic_MouseClick(object sender, MouseEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // Centres the panel 70 px above the bottom edge. With a 1920x1080 client and a
                // 257x68 panel, it lands at x 960 - 128 = 832, y 1080 - 68 - 70 = 942.
                panel1.Location = new Point(this.ClientRectangle.Width / 2 - panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - panel1.ClientRectangle.Height - 70);
            });
            this.Invoke((MethodInvoker)delegate
            {
                panel1.Visible = true;
            });
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            // Only advancing and the music pause; timer1 keeps running, so a picture that is
            // fading in still finishes.
            timer2.Stop();

            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;

            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            // Resuming waits a full delay before the next advance.
            timer2.Start();

            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;

            axWindowsMediaPlayer1.Ctlcontrols.play();
        }
    }
}
