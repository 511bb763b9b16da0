/*
 * Runs a slideshow of the photos held by a Form_SlideSel window, optionally with music. timer1
 * raises the counter i, and x once rest is false, then invalidates, and Paint turns them into
 * positions: while rest is true the pictureBox1 image grows with the photo hanging below it, and
 * from i = 310 the photo grows centred while the pictureBox2 image rises. timer2, timer3 and mouse
 * movement park the pointer and hide the toolbar panel after idling, and closing stops timer1 and
 * the player.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using AxWMPLib;
using PhotoSun_13;
using PhotoSun_13.Properties;
using System.Windows.Forms;
namespace PhotoSun_13.Forms
{
	public partial class Form_SlideBalloon : Form
	{
		/// <summary>
		/// frm.pictures must hold at least one photo, because pictures[0] is read below.
		/// </summary>
		public Form_SlideBalloon(Form_SlideSel frm)
		{
			this.InitializeComponent();
			// Captions use the culture saved in Preferences.Language, the value the language
			// dialog stores.
			this.Res_manager = new System.Resources.ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
			this.Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
			this.toolBarButton1.TextS = this.Res_manager.GetString("close", this.Res_Lang);
			this.toolBarButton2.TextS = this.Res_manager.GetString("stop", this.Res_Lang);
			this.toolBarButton3.TextS = this.Res_manager.GetString("play", this.Res_Lang);
			this.chooser = frm;
			Random random = new Random();
			// Next's upper bound is exclusive, so backdrop is 1 to 4, one per OnPaintBackground
			// branch.
			this.backdrop = random.Next(1, 5);
			this.timer1.Start();
			this.bmp = frm.pictures[0];
			// sz comes from the first photo only, so every later photo is drawn using the first
			// photo's dimensions.
			this.sz = new Size(this.bmp.Width, this.bmp.Height);
			if (SlideShowSettings.Default.PlayMusic)
			{
                try
                {
                    this.axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    this.axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Balloon")].ToString() + ".mp3";
                }
                // fi stays null when music is off, forcing the Delay branch below.
                this.fi = new FileInfo(this.axWindowsMediaPlayer1.URL);
			}
			if (!SlideShowSettings.Default.SetMusicDelay || this.fi == null)
			{
				// For example, a Delay of 10000 gives a 2 ms tick; under 10000, 1 ms.
				this.timer1.Interval = Math.Max(1, SlideShowSettings.Default.Delay / 5000);
			}
			else
			{
				// Spreads the file length over the photos. A 3,200,000-byte file with 10 photos
				// gives 3,200,000 / 160 = 20,000 ms per photo, scaled like Delay to a 4 ms tick.
				this.timer1.Interval = Math.Max(1, (int)this.fi.Length / (this.chooser.pictures.Count * 16) / 5000);
			}
			if (SlideShowSettings.Default.FullScreen)
			{
				this.FormBorderStyle = FormBorderStyle.None;
				this.MinimizeBox = false;
				this.TopMost = true;
				this.WindowState = FormWindowState.Maximized;
				return;
			}
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MinimizeBox = false;
			this.TopMost = true;
			this.WindowState = FormWindowState.Normal;
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// backdrop is fixed for the window's life, so the background stays the same for every
			// photo.
			if (this.backdrop == 1)
			{
				this.BackgroundImage = this.pictureBox3.Image;
				return;
			}
			if (this.backdrop == 2)
			{
				this.BackgroundImage = this.pictureBox4.Image;
				return;
			}
			if (this.backdrop == 3)
			{
				this.BackgroundImage = this.pictureBox5.Image;
				return;
			}
			if (this.backdrop == 4)
			{
				this.BackgroundImage = this.pictureBox6.Image;
			}
		}
		private void Form_SlideBalloon_FormClosed(object sender, FormClosedEventArgs e)
		{
			Cursor.Show();
		}
		private void Form_SlideBalloon_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.timer1.Stop();
			this.axWindowsMediaPlayer1.close();
			Cursor.Show();
		}
		private void Form_SlideBalloon_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		/// <summary>
		/// Stops the idle countdown; the next timer1 tick starts timer2 again, so idling is timed
		/// from zero.
		/// </summary>
		private void Form_SlideBalloon_MouseMove(object sender, MouseEventArgs e)
		{
			this.hide = false;
			this.timer2.Stop();
		}
		private void Form_SlideBalloon_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			// ClientRectangle.Y is 0, so this holds from i = 310, reached after 61 ticks since i
			// starts at 5 and gains 5.
			if (this.ClientRectangle.Y + 50 + this.i / 10 > 80)
			{
				try
				{
					this.rest = false;
					// height keeps its last rest value (346 at i = 305), so this image's y drops 5
					// per tick and it climbs away.
					graphics.DrawImage(this.pictureBox2.Image, this.ClientRectangle.Width / 2 - 18, this.ClientRectangle.Y + this.height - (this.i + 10), this.width, this.height);
					// The photo stays centred and grows 13 pixels per tick each way: 5 from i, 8
					// from x * 4.
					graphics.DrawImage(this.bmp, this.ClientRectangle.Width / 2 - (this.sz.Width / 20 + this.i + this.x * 4) / 2, this.ClientRectangle.Y + 2 + this.sz.Height / 20 - (this.i / 2 + this.x * 2) / 2, this.sz.Width / 20 + this.i + this.x * 4, this.sz.Height / 20 + this.i + this.x * 4);
					SolidBrush solidBrush = new SolidBrush(Color.FromArgb(this.x, Color.Black));
					solidBrush.Dispose();
					return;
				}
				catch
				{
					// Only a failed draw advances to the next photo, resetting i, x and rest to
					// their starting values.
					this.i = 5;
					this.x = 2;
					this.rest = true;
					if (this.item < this.chooser.pictures.Count - 1)
					{
						this.item++;
					}
					else if (SlideShowSettings.Default.Replay)
					{
						this.item = 0;
					}
					else
					{
						this.Close();
					}
					this.bmp = this.chooser.pictures[this.item];
					return;
				}
			}
			if (this.rest)
			{
				this.height = 41 + this.i;
				this.width = 36 + this.i;
				// At i = 100 the photo top is 2 + 2 + 35 + 100 = 139, so it sinks about 5 pixels
				// per tick.
				graphics.DrawImage(this.bmp, this.ClientRectangle.Width / 2 - this.sz.Width / 40, this.ClientRectangle.Y + 2 + this.i / 50 + (41 - this.i / 15) + this.i, this.sz.Width / 20 + this.i, this.sz.Height / 20 + this.i);
				using (Pen pen = new Pen(Color.Black, 5f)) graphics.DrawRectangle(pen, this.ClientRectangle.Width / 2 - this.sz.Width / 40, this.ClientRectangle.Y + 2 + this.i / 50 + (41 - this.i / 15) + this.i, this.sz.Width / 20 + this.i, this.sz.Height / 20 + this.i);
				graphics.DrawImage(this.pictureBox1.Image, this.ClientRectangle.Width / 2 - 18, this.ClientRectangle.Y + 2 + this.i / 50, this.width, this.height);
				// True from i = 100; the random 1 to 4 pixel x offset makes the shadow jitter.
				if (this.ClientRectangle.Y + 50 + this.i / 10 >= 60)
				{
					using (SolidBrush shadow = new SolidBrush(Color.FromArgb(70, Color.Black))) graphics.FillEllipse(shadow, (float)(this.ClientRectangle.Width / 2 - 60 + this.rnd.Next(1, 5)), (float)(this.ClientRectangle.Y + 50 + this.i / 2 + this.ClientRectangle.Height / 2), (float)(60 + this.i * 2), (float)(5 + this.i / 10));
				}
			}
		}
		/// <summary>
		/// Starts timer2 only if it is stopped, parks the pointer while hide is set, advances the
		/// counters and repaints; any exception closes the window.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				this.timer2.Start();
				if (this.hide)
				{
					// ClientRectangle.Right is the client width, used here as a screen x on the
					// top row.
					Cursor.Position = new Point(this.ClientRectangle.Right, 0);
				}
				this.i += 5;
				if (!this.rest)
				{
					this.x += 2;
				}
				this.Invalidate();
			}
			catch
			{
				this.Close();
			}
		}
		private void axWindowsMediaPlayer1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
		{
			// Loops the track when it stops, but only while PlayMusic and Replay are set.
			if (SlideShowSettings.Default.PlayMusic && this.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped && SlideShowSettings.Default.Replay)
			{
				this.axWindowsMediaPlayer1.Ctlcontrols.play();
			}
		}
		/// <summary>
		/// After the idle interval, hide lets timer1 park the pointer and timer3 later hides the
		/// toolbar panel.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			this.hide = true;
			this.timer2.Stop();
			this.timer3.Start();
		}
		private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Pausing keeps i and x, so Play resumes the same frame.
		/// </summary>
		private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
		{
			this.timer2.Stop();
			this.timer1.Stop();
			this.toolBarButton3.Enabled = true;
			this.toolBarButton2.Enabled = false;
			this.axWindowsMediaPlayer1.Ctlcontrols.pause();
		}
		private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
		{
			this.timer1.Start();
			this.timer2.Start();
			this.toolBarButton3.Enabled = false;
			this.toolBarButton2.Enabled = true;
			this.axWindowsMediaPlayer1.Ctlcontrols.play();
		}
		private void Form_SlideBalloon_MouseClick(object sender, MouseEventArgs e)
		{
			this.Invoke(new MethodInvoker(delegate
			{
				this.panel1.Location = new Point(this.ClientRectangle.Width / 2 - this.panel1.ClientRectangle.Width / 2, this.ClientRectangle.Bottom - this.panel1.ClientRectangle.Height - 70);
			}));
			this.Invoke(new MethodInvoker(delegate
			{
				this.panel1.Visible = true;
			}));
		}
		private void timer3_Tick(object sender, EventArgs e)
		{
			this.panel1.Visible = false;
			this.timer3.Stop();
		}
		private Form_SlideSel chooser;
		private FileInfo fi;
		private CultureInfo Res_Lang;
		private System.Resources.ResourceManager Res_manager;
		private int backdrop;
		private bool hide;
		private bool rest = true;
		private int item = 0;
		private Random rnd = new Random();
		/// <summary>
		/// Paint derives every size and position from i and x; each photo resets them to 5 and 2.
		/// </summary>
		private int i = 5;
		private int x = 2;
		private Bitmap bmp;
		private Size sz;
		private int height;
		private int width;
	}
}
