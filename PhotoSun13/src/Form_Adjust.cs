/*
 * Slider moves run scrollBar_ValueChanged, which rebuilds the picture from the untouched copy and
 * hands it to Form1. ShowPicture then refreshes the main view, the preview thumbnail and this
 * dialog's histogram. Every close passes through Form_Adjust_FormClosing, which restores the copy
 * unless keep is already set, so OK must set keep before it calls Close.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// Brightness and contrast of the main form's picture. Every slider move rebuilds
    /// frmS.srcBitmap from frmS.srcBitmap_Adjust (the picture as it was when the dialog opened,
    /// set by Form1 before ShowDialog). OK keeps the result, anything else puts the original back.
    /// </summary>
    public partial class Form_Adjust : Form
    {
        private Form1 frmS;
        private string history_text;
        private bool keep;

        public Form_Adjust(Form1 frm)
        {
            InitializeComponent();
            frmS = frm;
            // The localized text is used both as the window caption and as the history entry name
            // that OK records.
            history_text = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly).GetString("adjust", CultureInfo.CreateSpecificCulture(Preferences.Default.Language));
            this.Text = history_text;
        }

        /// <summary>
        /// Each channel v becomes (v - 128) * (100 + contrast) / 100 + 128 + brightness, rounded
        /// and clamped to 0-255; alpha is kept. brightness and contrast run from -100 to 100.
        /// </summary>
        public static Bitmap AdjustBitmap(Bitmap source, int brightness, int contrast)
        {
            // The table covers all 256 byte values and is built once, so each pixel costs only a
            // lookup. For example, contrast 50 and brightness 10 map 200 to 72*150/100+128+10 =
            // 246, and map 0 to -192+138 = -54, which is clamped to 0.
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
                table[i] = (byte)Math.Max(0, Math.Min(255, Math.Round((i - 128) * (100 + contrast) / 100.0 + 128 + brightness)));
            Rectangle rect = new Rectangle(0, 0, source.Width, source.Height);
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            BitmapData src = source.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData dst = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[src.Stride * source.Height];
            Marshal.Copy(src.Scan0, pixels, 0, pixels.Length);
            // The loop steps 4 bytes at a time, and only the first three bytes of each pixel
            // (blue, green, red in this format) go through the table; the fourth, alpha, stays as
            // read.
            for (int i = 0; i < pixels.Length; i += 4)
            {
                pixels[i] = table[pixels[i]];
                pixels[i + 1] = table[pixels[i + 1]];
                pixels[i + 2] = table[pixels[i + 2]];
            }
            Marshal.Copy(pixels, 0, dst.Scan0, pixels.Length);
            source.UnlockBits(src);
            result.UnlockBits(dst);
            return result;
        }

        private void ShowPicture()
        {
            frmS.pictureBox3.Invalidate();
            Bitmap thumb = (Bitmap)Util.CreateThumbnail(frmS.srcBitmap, frmS.previewPicture1.Height);
            frmS.previewPicture1.Picture = thumb;
            histogramBitmap1.HistogramImage = thumb;
        }

        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Starting from srcBitmap_Adjust every time keeps slider moves from compounding, so
            // the same slider values always give the same picture.
            frmS.srcBitmap = AdjustBitmap(frmS.srcBitmap_Adjust, scrollBar_Brightness.Value, scrollBar_Contrast.Value);
            ShowPicture();
        }

        private void buttonum_OK_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                keep = true;
                frmS.changeAlert = true;
                frmS.History_BackSystem(history_text);
                Close();
            }
        }

        private void buttonum_Cancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Close();
        }

        private void Form_Adjust_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both Cancel and closing from the title bar end here; the clone keeps
            // srcBitmap_Adjust itself from becoming srcBitmap.
            if (!keep)
            {
                frmS.srcBitmap = (Bitmap)frmS.srcBitmap_Adjust.Clone();
                ShowPicture();
            }
        }
    }
}
