/*
 * Shows the chooser form's pictures with optional background music. Each picture waits centred,
 * then slides off the screen, and the direction alternates from one picture to the next. timer2
 * waits out the delay and starts timer1, which moves the offset i by 60 pixels per tick and
 * repaints. When the painted rectangle has fully left the client area, timer1 sets the next
 * direction and starts timer3. timer3 loads the next picture, resets i and restarts timer2, so
 * timer2, timer1 and timer3 run in turn, while timer4 hides the toolbar panel 50 ms after each
 * slide starts.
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
    public partial class Form_SlideRightLeft : Form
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
        /// <summary>
        /// Horizontal offset in pixels from the centred position; 0 while the picture waits.
        /// </summary>
        int i = 0;

        /// <summary>
        /// Index into chooser.pictures of the picture now shown.
        /// </summary>
        int item = 0;

        FileInfo fi;

        CultureInfo Res_Lang;
        ResourceManager Res_manager;

        /// <summary>
        /// Direction for the current picture: false moves it left (x minus i), true moves it right
        /// (x plus i).
        /// </summary>
        bool rightleft;

        /// <summary>
        /// Last painted rectangle; timer1 reads it to tell when the picture has left the screen.
        /// </summary>
        Rectangle rec_Draw;

        bool hide;

        public Form_SlideRightLeft(Form_SlideSel frm)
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
                    // named RightLeft instead.
                    axWindowsMediaPlayer1.URL = frm.musicFolder + @"\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + @"\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("RightLeft")].ToString() + ".mp3";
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
                // A 3,000,000-byte file with 10 pictures gives 3,000,000 / (10 * 10 * 3) = 10,000
                // ms. Math.Max keeps the result at 1 or more, because Timer.Interval rejects
                // values below 1.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * chooser.pictures.Count * 3));
            }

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

        private void Form_SlideRightLeft_Load(object sender, EventArgs e)
        {
            // The designer already hides panel1, so Load only sets the first picture and starts
            // the delay.
            bmp = chooser.pictures[0];
            timer2.Start();
        }

        private void Form_SlideRightLeft_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                // Any exception from drawing is discarded, so that frame is skipped instead of the
                // error reaching the form.
                RightLeft(g);
            }
            catch
            {
            }
        }

        private void RightLeft(Graphics g)
        {
            this.Invoke((MethodInvoker)delegate
            {
                if (rightleft == false)
                {
                    // On a 1920-wide client an 800-wide picture starts at x 560, and each step of
                    // i moves it further left.
                    rec_Draw = new Rectangle(this.ClientRectangle.Width / 2 - bmp.Width / 2 - i, this.ClientRectangle.Height / 2 - bmp.Height / 2, bmp.Width, bmp.Height);
                    g.DrawImage(bmp, rec_Draw);
                }
                else
                {
                    rec_Draw = new Rectangle(this.ClientRectangle.Width / 2 - bmp.Width / 2 + i, this.ClientRectangle.Height / 2 - bmp.Height / 2, bmp.Width, bmp.Height);
                    g.DrawImage(bmp, rec_Draw);
                }
            });
        }

        private void Form_SlideRightLeft_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has already stopped the timers and the music.
            Cursor.Show();
        }

        private void Form_SlideRightLeft_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Form_SlideRightLeft_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();
            // timer4 is not stopped here, but it only hides the panel.
            axWindowsMediaPlayer1.close();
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // timer2 is stopped so that it fires only once for each picture; it is
                    // restarted by timer3.
                    timer2.Stop();
                    if (hide == true)
                    {
                        // Cursor.Position uses screen coordinates, so the pointer goes to x =
                        // client width, y = 0.
                        Cursor.Position = new Point(this.ClientRectangle.Right, 0);
                    }
                    i += 60;
                    GC.KeepAlive(bmp);
                    // Both tests use the rectangle from the last paint. Moving left from x 560
                    // with width 800, Right = 1360 - i, which first reaches 0 or less at i = 1380,
                    // after 23 ticks.
                    if (rec_Draw.Right <= 0)
                    {
                        timer3.Start();
                        rightleft = true;
                    }
                    else if (rec_Draw.X >= this.ClientRectangle.Width)
                    {
                        timer3.Start();
                        rightleft = false;
                    }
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
            try
            {
                // Starting from i = 0 means the picture leaves from its centred position.
                i = 0;
                timer1.Start();
                this.Invalidate();
                // Hides a toolbar opened by a click once the picture starts moving.
                timer4.Start();
            }
            catch
            {
                Close();
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops the movement before the picture is swapped, so the new picture is not
                // pushed off at once.
                timer1.Stop();
                hide = true;
                i = 0;
                // On the last picture, Replay wraps to index 0; without Replay the form closes.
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
                GC.KeepAlive(bmp);
                // The new picture paints centred, because i is 0, and waits one full delay.
                timer2.Start();
                this.Invalidate();
                // timer3 is one-shot for each picture.
                timer3.Stop();
            }
            catch
            {
                Close();
            }
        }

        private void Form_SlideRightLeft_MouseMove(object sender, MouseEventArgs e)
        {
            hide = false;
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            // Pausing stops all three slide timers, freezing a moving picture at its current
            // offset.
            timer1.Stop();
            timer2.Stop();
            timer3.Stop();

            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;

            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            // Resuming restarts the delay; its tick resets i to 0, so a picture stopped mid-slide
            // jumps back to centre before moving again.
            timer2.Start();

            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;

            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        private void Form_SlideRightLeft_MouseClick(object sender, MouseEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // Centres the panel 70 px above the bottom edge. With a 1920x1080 client and a
                // 257x68 panel, it lands at x 832, y 942.
                panel1.Location = new Point(this.ClientRectangle.Width / 2 - panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - panel1.ClientRectangle.Height - 70);
            });
            this.Invoke((MethodInvoker)delegate
            {
                panel1.Visible = true;
            });
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // timer4 is one-shot: it stops itself after hiding the panel.
            panel1.Visible = false;
            timer4.Stop();
        }
    }
}
