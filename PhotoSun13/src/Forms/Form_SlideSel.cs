/*
 * Builds the slideshow's picture list and shows the saved slideshow options when the form opens.
 * Start writes the options back to SlideShowSettings and saves them. It then opens the chosen show
 * as a modal dialog, handing it this form to read from. The list gets a decoded copy of each path
 * in Form1.srt_List, or else Form1's current bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms
{
    /// <summary>
    /// Slideshow chooser: the transition, the SlideShowSettings choices, and Start. The shows read
    /// pictures, musicFolder (the folder of each transition's music) and listBox1.
    /// </summary>
    public partial class Form_SlideSel : Form
    {
        public List<Bitmap> pictures = new List<Bitmap>();
        public string musicFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "music");

        public Form_SlideSel(Form1 frm)
        {
            InitializeComponent();

            // The opened folder's pictures (or the one opened file), read into memory so no file stays
            // locked; with none, the current picture.
            foreach (string file in frm.srt_List)
            {
                // A file that cannot be read or decoded throws out of the constructor, so the form
                // is never created.
                pictures.Add(new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(file)))));
            }
            if (pictures.Count == 0 && frm.srcBitmap != null)
            {
                // This adds Form1's own bitmap object, not a copy. With no files and no current
                // picture the list stays empty.
                pictures.Add(frm.srcBitmap);
            }

            // The transition is not stored in SlideShowSettings, so each opening starts on the
            // first entry, which is the classic show.
            listBox1.SelectedIndex = 0;
            // Delay is kept in milliseconds and shown in seconds: 5000 shows as 5. A value outside
            // the box's Minimum and Maximum makes this setter throw ArgumentOutOfRangeException.
            numericUpDownDelay.Value = SlideShowSettings.Default.Delay / 1000m;
            checkBoxMusic.Checked = SlideShowSettings.Default.PlayMusic;
            checkBoxMusicDelay.Checked = SlideShowSettings.Default.SetMusicDelay;
            checkBoxFullScreen.Checked = SlideShowSettings.Default.FullScreen;
            checkBoxReplay.Checked = SlideShowSettings.Default.Replay;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Seconds back to milliseconds: 2.5 becomes 2500, and the cast drops any fraction of a
            // millisecond.
            SlideShowSettings.Default.Delay = (int)(numericUpDownDelay.Value * 1000);
            SlideShowSettings.Default.PlayMusic = checkBoxMusic.Checked;
            SlideShowSettings.Default.SetMusicDelay = checkBoxMusicDelay.Checked;
            SlideShowSettings.Default.FullScreen = checkBoxFullScreen.Checked;
            SlideShowSettings.Default.Replay = checkBoxReplay.Checked;
            SlideShowSettings.Default.Save();

            Form show;
            // Index 0, and any index not listed (such as -1 with nothing selected), gives the
            // classic show.
            switch (listBox1.SelectedIndex)
            {
                case 1: show = new Form_SlideRightLeft(this); break;
                case 2: show = new Form_SlideBalloon(this); break;
                case 3: show = new Form_SlideExplotioncs(this); break;
                case 4: show = new Form_SlideOcean(this); break;
                case 5: show = new Form_SlideOrigami(this); break;
                case 6: show = new Form_SlideReflection(this); break;
                case 7: show = new Form_SlideShape(this); break;
                default: show = new Form_SlideClassic(this); break;
            }
            // ShowDialog does not dispose a form when it closes, so the using block releases the
            // show once the dialog returns.
            using (show)
            {
                show.ShowDialog(this);
            }
        }
    }
}
