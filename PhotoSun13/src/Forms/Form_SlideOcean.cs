/*
 * Runs a slideshow of the chooser's pictures with a water-ripple effect. Each picture is scaled to
 * 800x600 and its pixel bytes are kept in _bmpBytes, and a coarse two-buffer height grid in _waves
 * is advanced once per paint. timer1 invalidates the form constantly; Paint steps the waves,
 * shifts pixels by the slope of the heights, draws the overlay images and a random sea-green tint,
 * then drops a new ripple. timer2 moves to the next picture, which rebuilds the grid, and closes
 * the form or wraps around at the end, while the media player control plays the chosen music. A
 * click shows a panel of close, stop and play buttons, which timer3 hides again on its next tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using PhotoSun_13.Properties;


namespace PhotoSun_13.Forms
{
    public class Form_SlideOcean : Form
    {
        /// <summary>
        /// Selection form that supplies the picture list, music folder and list box; read by the
        /// constructor and by timer2_Tick.
        /// </summary>
        Form_SlideSel chooser;
        private Bitmap _bmp;
        /// <summary>
        /// Indexed [x, y, buffer]: two height layers per grid cell, with _activeBuffer choosing the
        /// current one. Each cell covers a square of 2^_scale pixels.
        /// </summary>
        private short[, ,] _waves;
        private int _waveWidth, _waveHeight;

        /// <summary>
        /// Set true by PutDrop, and recomputed by ProcessWaves; while false, Paint draws the
        /// picture undisturbed.
        /// </summary>
        private bool _weHaveWaves = false;

        private int _bmpHeight, _bmpWidth;

        // Arrays to hold pixel values.
        private byte[] _bmpBytes;

        // BitmapData objects to allow us to get at pixel values.
        private BitmapData _bmpBitmapData;

        /// <summary>
        /// Shift count that maps pixels to wave cells. It must be set before ImageBitmap is
        /// assigned, because the setter sizes the grid from it.
        /// </summary>
        private int _scale;

        /// <summary>
        /// Always 0 or 1; ProcessWaves flips it after each step.
        /// </summary>
        private int _activeBuffer = 0;
        Random rnd = new Random();
        /// <summary>
        /// Index into chooser.pictures of the picture on screen; starts at 0 to match the
        /// constructor.
        /// </summary>
        int item = 0;
        /// <summary>
        /// Stays null unless music is played, and then the constructor falls back to the fixed
        /// delay.
        /// </summary>
        FileInfo fi;


        CultureInfo Res_Lang;
        ResourceManager Res_manager;

        /// <summary>
        /// Set true on every timer1 tick and false on mouse move, so it is only true when the mouse
        /// has not moved since the last repaint; timer2_Tick then moves the pointer aside.
        /// </summary>
        bool hide = false;

        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private Panel panel1;
        private ToolBarButton toolBarButton3;
        private ToolBarButton toolBarButton2;
        private ToolBarButton toolBarButton1;
        private System.Windows.Forms.Timer timer3;
        private IContainer components = null;

        public Form_SlideOcean(Form_SlideSel frm)
        {
            InitializeComponent();
            // Localized captions for the three buttons, for the culture in Preferences.Language,
            // replace the designer's texts.
            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
            toolBarButton1.TextS = Res_manager.GetString("close", Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("stop", Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("play", Res_Lang);


            chooser = frm;
            // _scale is set first, so the setter builds the same 800>>5 by 600>>5 (25x18) wave
            // grid as for the images loaded later in timer2_Tick.
            this._scale = 5;
            this.ImageBitmap = new Bitmap(frm.pictures[0], 800, 600);
            this._weHaveWaves = false;
            for (int i = 0; i < 1000; i++)
            {
                // For an average image, a scale of 5 (a 32x32 grid of waves) looks good.
                int x = (int)(((double)rnd.Next(0, _bmpWidth) / (double)_bmpWidth) * _waveWidth);
                int y = (int)(((double)rnd.Next(0, _bmpHeight) / (double)_bmpHeight) * _waveHeight);
                // Each drop overwrites, rather than adds to, a cosine bump of radius 20 cells,
                // which is wider than the whole 25x18 grid. The last drops therefore decide the
                // starting surface.
                PutDrop(x, y, (short)200);
            }
            

            timer1.Start();
            timer2.Start();
            if (SlideShowSettings.Default.PlayMusic == true)
            {
                // When nothing is selected, SelectedItem is null and ToString throws, so the catch
                // falls back to the list entry named "Ocean".
                try
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.SelectedItem.ToString() + ".mp3";
                }
                catch
                {
                    axWindowsMediaPlayer1.URL = frm.musicFolder + "\\" + frm.listBox1.Items[frm.listBox1.Items.IndexOf("Ocean")].ToString() + ".mp3";
                }
                // Built from the player's URL so that the file size can set the slide delay.
                fi = new FileInfo(axWindowsMediaPlayer1.URL);
            }

            if (SlideShowSettings.Default.SetMusicDelay == false || fi == null)
            {
                timer2.Interval = SlideShowSettings.Default.Delay;
            }
            else
            {
                // The slide delay follows the file length. For a 4,000,000-byte file and 10
                // pictures: 4,000,000 / 160 = 25,000 ms. Math.Max keeps the interval at least 1.
                timer2.Interval = Math.Max(1, (int)fi.Length / (chooser.pictures.Count * 16));
            }


            if (SlideShowSettings.Default.FullScreen == true)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                MinimizeBox = false;
                TopMost = true;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                MinimizeBox = false;
                TopMost = true;
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// With a 1 ms interval, this tick drives the animation: each Invalidate leads to one Paint
        /// and so one wave step.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                hide = true;
                Thread.Yield();
                GC.KeepAlive(this);
                Thread.MemoryBarrier();
                this.Invalidate();
                Thread.AllocateDataSlot();
                Thread.Yield();
            });
        }

        /// <summary>
        /// Brings the pointer back once the form has closed.
        /// </summary>
        private void Form_SlideOcean_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor.Show();
        }

        /// <summary>
        /// Stops both timers and the player before the form goes, so no tick or paint runs on a
        /// closing form.
        /// </summary>
        private void Form_SlideOcean_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
            axWindowsMediaPlayer1.close();
            Cursor.Show();
        }

        private void Form_SlideOcean_MouseMove(object sender, MouseEventArgs e)
        {
            
            hide = false;
        }

        /// <summary>
        /// Works on a clone of _bmp, so _bmp and _bmpBytes stay the undistorted source. Pixels are
        /// read from _bmpBytes and written into the clone.
        /// </summary>
        private void Form_SlideOcean_Paint(object sender, PaintEventArgs e)
        {
            int x;
            int y;
            

            using (Bitmap changedImage = (Bitmap)_bmp.Clone())
            {

                // This is the inner loop.  It ends up the whole wave effect is
                // calculated with (_waveWidth * _waveHeight) steps.  
                this.ProcessWaves();
                if (this._weHaveWaves == true)
                {
                    // If there are waves, then we have to loop through the bitmap 
                    // and set each pixel.
                    int xOffset, yOffset;
                    // The byte math below assumes 4 bytes per pixel and rows exactly _bmpWidth * 4
                    // bytes long.
                    BitmapData bmd = changedImage.LockBits(new Rectangle(0, 0, _bmpWidth, _bmpHeight),
                        ImageLockMode.ReadWrite, _bmp.PixelFormat);

                    byte[] pixels = new byte[_bmpWidth * _bmpHeight * 4];
                    Marshal.Copy(bmd.Scan0, pixels, 0, this._bmpWidth * this._bmpHeight * 4);

                    // Border pixels are skipped, so each read of neighbouring positions stays
                    // inside the bitmap.
                    for (int xPos = 1; xPos < _bmpWidth - 1; xPos++)
                    {
                        for (int yPos = 1; yPos < _bmpHeight - 1; yPos++)
                        {
                            // Maps the pixel to its cell, clamped to 1.._waveWidth-2 so that x-1
                            // and x+1 are valid. Example: xPos 799 >> 5 = 24, which is clamped to
                            // 23 on a 25-wide grid.
                            x = xPos >> _scale;
                            y = yPos >> _scale;
                            if (x <= 0)
                                x = 1;
                            if (y <= 0)
                                y = 1;
                            if (x >= _waveWidth - 1)
                                x = _waveWidth - 2;
                            if (y >= _waveHeight - 1)
                                y = _waveHeight - 2;

                            // Subtraction binds tighter than >>, so the neighbour difference is
                            // divided by 8, rounding toward negative infinity. Example: 200 -
                            // (-40) = 240, and 240 >> 3 = 30 pixels of shift.
                            xOffset = _waves[x - 1, y, _activeBuffer] - _waves[x + 1, y, _activeBuffer] >> 3;
                            yOffset = _waves[x, y - 1, _activeBuffer] - _waves[x, y + 1, _activeBuffer] >> 3;
                            if (xOffset != 0 || yOffset != 0)
                            {
                                // Clamps the offset so the source pixel stays inside the bitmap.
                                if (xPos + xOffset >= _bmpWidth - 1)
                                    xOffset = _bmpWidth - xPos - 1;
                                if (yPos + yOffset >= _bmpHeight - 1)
                                    yOffset = _bmpHeight - yPos - 1;
                                if (xPos + xOffset < 0)
                                    xOffset = -xPos;
                                if (yPos + yOffset < 0)
                                    yOffset = -yPos;

                                // Only the first three bytes of each pixel are copied (blue, green
                                // and red in the 32bpp layout); alpha is left as it was in the
                                // clone.
                                pixels[4 * (xPos + (yPos * _bmpWidth))] = _bmpBytes[4 * (xPos + xOffset + ((yPos + yOffset) *
                                    _bmpWidth))];
                                pixels[4 * (xPos + (yPos * _bmpWidth)) + 1] = _bmpBytes[4 * (xPos + xOffset + ((yPos + yOffset)
                                    * _bmpWidth)) + 1];
                                pixels[4 * (xPos + (yPos * _bmpWidth)) + 2] = _bmpBytes[4 * (xPos + xOffset + ((yPos + yOffset) *
                                    _bmpWidth)) + 2];
                            }

                        }
                    }

                    // Copy the bytes back to image and unlock the image so we can draw it.
                    Marshal.Copy(pixels, 0, bmd.Scan0, _bmpWidth * _bmpHeight * 4);
                    // Unlocking is required before the clone can be drawn.
                    changedImage.UnlockBits(bmd);
                }
                // Put image to screen.
                e.Graphics.DrawImage(changedImage, ClientRectangle.Width / 2 - _bmpWidth / 2 - rnd.Next(10), ClientRectangle.Height / 2 - _bmpHeight / 2, _bmpWidth, _bmpHeight);
                // The top overlay image is drawn twice near the picture's left and right edges;
                // rnd.Next(10) jitters each by 0-9 pixels every frame.
                e.Graphics.DrawImage(pictureBox1.Image, this.ClientRectangle.Width / 2 - this._bmpWidth / 2 + 30 - rnd.Next(10), this.ClientRectangle.Y);
                e.Graphics.DrawImage(pictureBox1.Image, this.ClientRectangle.Width / 2 + this._bmpWidth / 2 - 60 - rnd.Next(10), this.ClientRectangle.Y);
                // Set after the first three draws, so only the pictureBox2 drawings use bicubic
                // interpolation.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.DrawImage(pictureBox2.Image, this.ClientRectangle.Width / 2 - this._bmpWidth / 2 + 10 - rnd.Next(10), this.ClientRectangle.Height / 2);
                e.Graphics.DrawImage(pictureBox2.Image, this.ClientRectangle.Width / 2 + this._bmpWidth / 2 - 80 - rnd.Next(10), this.ClientRectangle.Height / 2);
                // A random alpha of 10-39 gives a flickering sea-green wash over the whole client
                // area.
                using (SolidBrush tint = new SolidBrush(Color.FromArgb(rnd.Next(10, 40), Color.SeaGreen))) e.Graphics.FillRectangle(tint, this.ClientRectangle);
            }
            // One new drop every frame keeps the surface moving, so _weHaveWaves rarely stays
            // false.
            x = (int)(((double)rnd.Next(0, _bmpWidth) / (double)_bmpWidth) * _waveWidth);
            y = (int)(((double)rnd.Next(0, _bmpHeight) / (double)_bmpHeight) * _waveHeight);
            PutDrop(x, y, (short)200);
            
        }

        /// <summary>
        /// Each inner cell becomes a quarter of the sum of its eight neighbours, minus its value in
        /// the other buffer from two steps back, then loses 1/16. Example: neighbour sum 160 gives
        /// 40; minus an old 10 gives 30; 30 - (30 &gt;&gt; 4) = 29. Edge cells are read but never
        /// updated.
        /// </summary>
        private void ProcessWaves()
        {
            int newBuffer = this._activeBuffer == 0 ? 1 : 0; 

            bool weHaveWaves = false;
            for (int x = 1; x < _waveWidth - 1; x++)
            {
                for (int y = 1; y < _waveHeight - 1; y++)
                {
                    _waves[x, y, newBuffer] = (short)(((_waves[x - 1, y - 1, _activeBuffer] +
                        _waves[x, y - 1, _activeBuffer] +
                        _waves[x + 1, y - 1, _activeBuffer] +
                        _waves[x - 1, y, _activeBuffer] +
                        _waves[x + 1, y, _activeBuffer] +
                        _waves[x - 1, y + 1, _activeBuffer] +
                        _waves[x, y + 1, _activeBuffer] +
                        _waves[x + 1, y + 1, _activeBuffer]) >> 2) - _waves[x, y, newBuffer]);

                    if (_waves[x, y, newBuffer] != 0)
                    {
                        // Small values fade slowly or not at all: 5 >> 4 = 0 leaves 5 unchanged,
                        // while -1 >> 4 = -1 takes -1 to 0.
                        _waves[x, y, newBuffer] -= (short)(_waves[x, y, newBuffer] >> 4);
                        weHaveWaves = true;
                    }
                }
            }
            this._weHaveWaves = weHaveWaves;
            // The swap makes the buffer just written the current one, for both Paint and PutDrop.
            this._activeBuffer = newBuffer;
        }

        /// <summary>
        /// Writes cos(dist * pi / radius) * height into the current buffer. Example with height
        /// 200: the centre gets 200, dist 10 gets 0, and dist 15 gets about -141. The last row and
        /// column are never written.
        /// </summary>
        private void PutDrop(int x, int y, short height)
        {
            
            this._weHaveWaves = true;
            int radius = 20;
            double dist;

            for (int e = -radius; e <= radius; e++)
            {
                for (int f = -radius; f <= radius; f++)
                {
                    // If it is within the array boundaries...
                    if (x + e >= 0 && x + e < _waveWidth - 1 && y + f >= 0 && y + f < _waveHeight - 1)
                    {
                        dist = Math.Sqrt((e * e) + (f * f));
                        // And it is within the radius.
                        if (dist < radius)
                            _waves[x + e, y + f, _activeBuffer] = (short)(Math.Cos(dist * Math.PI / radius) * height);


                    }
                }
            }
        }

        /// <summary>
        /// The setter caches the size, builds a fresh zeroed grid (discarding any ripples) and
        /// copies the pixels into _bmpBytes.
        /// </summary>
        public Bitmap ImageBitmap
        {
            get
            {
                return _bmp;
            }
            set
            {
                _bmp = value;
                
                // Get height and width as these properties call the GDI+ dll,
                // which is pretty slow, and we access these values a lot.
                _bmpHeight = _bmp.Height;
                _bmpWidth = _bmp.Width;

                // Create wave arrays
                _waveWidth = _bmpWidth >> _scale;
                _waveHeight = _bmpHeight >> _scale;
                _waves = new short[_waveWidth, _waveHeight, 2];

                this._bmpBytes = new byte[_bmpWidth * _bmpHeight * 4];
                // Requesting Format32bppArgb gives _bmpBytes a 4-bytes-per-pixel layout whatever
                // format the source has.
                _bmpBitmapData = _bmp.LockBits(new Rectangle(0, 0, _bmpWidth, _bmpHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                // Copy the bytes to an array so we can work with it.
                Marshal.Copy(_bmpBitmapData.Scan0, _bmpBytes, 0, this._bmpWidth * this._bmpHeight * 4);
                _bmp.UnlockBits(_bmpBitmapData);

            }
        }

        /// <summary>
        /// Only stores the value; it takes effect at the next ImageBitmap assignment.
        /// </summary>
        public int Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                _scale = value;
            }
        }

        /// <summary>
        /// Advances the slide. After the last picture it wraps to the first when Replay is set, and
        /// otherwise closes the form.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (hide == true)
                {
                    // Cursor.Position is in screen coordinates, so the pointer goes to x = client
                    // width, y = 0.
                    Cursor.Position = new System.Drawing.Point(this.ClientRectangle.Right, 0);
                }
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
                        this.Close();
                        return;
                    }
                }
                // Each image here is the show's own 800x600 copy: the one before it is let go.
                ImageBitmap.Dispose();
                ImageBitmap = new Bitmap(chooser.pictures[item], 800, 600);
                // Hides the button panel on timer3's next tick.
                timer3.Start();
            }
            catch
            {
                // Any failure while loading a picture ends the show.
                this.Close();
            }
        }

        /// <summary>
        /// Restarts the music when it stops, but only when music is on and Replay is set.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (SlideShowSettings.Default.PlayMusic == true)
            {
                if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
                    if (SlideShowSettings.Default.Replay == true)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
            }
        }

        private void Form_SlideOcean_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void toolBarButton1_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stopping both timers freezes the slide and the ripples together, pauses the music and
        /// leaves only play enabled.
        /// </summary>
        private void toolBarButton2_MouseClick(object sender, MouseEventArgs e)
        {
            timer2.Stop();
            timer1.Stop();
            toolBarButton3.Enabled = true;
            toolBarButton2.Enabled = false;
            axWindowsMediaPlayer1.Ctlcontrols.pause();

        }

        /// <summary>
        /// Reverses the stop button: restarts both timers and the music and leaves only stop
        /// enabled.
        /// </summary>
        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            timer1.Start();
            timer2.Start();
            toolBarButton3.Enabled = false;
            toolBarButton2.Enabled = true;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// Centres the panel horizontally, 70 pixels above the bottom of the client area, then
        /// shows it.
        /// </summary>
        private void Form_SlideOcean_MouseClick(object sender, MouseEventArgs e)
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

        /// <summary>
        /// Stops itself after hiding the panel, so it acts once per start.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            panel1.Visible = false;
            timer3.Stop();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: timer1 ticks every 1 ms, timer2 every 5000 ms until the constructor
        /// replaces it, and timer3 every 50 ms. The button captions set here are replaced by the
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SlideOcean));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarButton3 = new ToolBarButton();
            this.toolBarButton2 = new ToolBarButton();
            this.toolBarButton1 = new ToolBarButton();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 92);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 22);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 64);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 22);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(22, 535);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(25, 24);
            this.axWindowsMediaPlayer1.TabIndex = 14;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.toolBarButton3);
            this.panel1.Controls.Add(this.toolBarButton2);
            this.panel1.Controls.Add(this.toolBarButton1);
            this.panel1.Location = new System.Drawing.Point(251, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 68);
            this.panel1.TabIndex = 15;
            this.panel1.Visible = false;
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton3.Enabled = false;
            this.toolBarButton3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton3.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton3.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton3.ImageS")));
            this.toolBarButton3.Location = new System.Drawing.Point(181, 6);
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Selectable = false;
            this.toolBarButton3.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton3.TabIndex = 2;
            this.toolBarButton3.TextS = "OYNAT";
            this.toolBarButton3.UseCompatibleTextRendering = true;
            this.toolBarButton3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton3_MouseClick);
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton2.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton2.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton2.ImageS")));
            this.toolBarButton2.Location = new System.Drawing.Point(98, 6);
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Selectable = false;
            this.toolBarButton2.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton2.TabIndex = 1;
            this.toolBarButton2.TextS = "DURDUR";
            this.toolBarButton2.UseCompatibleTextRendering = true;
            this.toolBarButton2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton2_MouseClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton1.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton1.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton1.ImageS")));
            this.toolBarButton1.Location = new System.Drawing.Point(12, 6);
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Selectable = false;
            this.toolBarButton1.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton1.TabIndex = 0;
            this.toolBarButton1.TextS = "KAPAT";
            this.toolBarButton1.UseCompatibleTextRendering = true;
            this.toolBarButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton1_MouseClick);
            // 
            // timer3
            // 
            this.timer3.Interval = 50;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Form_SlideOcean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(741, 580);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SlideOcean";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Form_SlideOcean";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SlideOcean_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_SlideOcean_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_SlideOcean_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_SlideOcean_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_SlideOcean_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_SlideOcean_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
