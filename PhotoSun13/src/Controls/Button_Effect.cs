/*
 * A 100x100 tile control that shows a scaled copy of Bitmap_E with one colour effect applied, with
 * a caption and a click state. A click on the picture or the label goes through Press, which
 * updates enter and say and only repaints, so the border and count change at once. LoadBitmap
 * rebuilds the thumbnail by calling one Effect_ method, and each passes a per-pixel lambda to
 * Apply. The four strength effects read Level when they run, so a new count shows in the thumbnail
 * only after LoadBitmap runs again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// A 100x100 filter tile of the Effects dialog: a thumbnail of Bitmap_E with the tile's own
    /// effect, its caption under it, and the on/strength state the dialog reads. A left click turns
    /// a plain filter on or off; on Fade, Boost, Vignette and Matte it turns the filter on and
    /// counts say up, and each count makes the filter stronger.
    /// </summary>
    public class Button_Effect : UserControl
    {
        /// <summary>
        /// The Effect setter indexes its captions by these values, so the order matters; Orginal
        /// has no case in LoadBitmap and leaves the thumbnail unchanged.
        /// </summary>
        public enum Effects { ReColor, Matte, Vignette, BoostColor, Orginal, FadeColor, Antique, Sepia, BW }

        public PictureBox pictureBox1 = new PictureBox();
        public Label label1 = new Label();
        public Bitmap Bitmap_E;
        /// <summary>
        /// On or off; when on, the paint handler draws the border.
        /// </summary>
        public bool enter;
        /// <summary>
        /// Presses on a strength effect; it stays 0 until the first press, and Level treats 0 as 1.
        /// </summary>
        public int say;
        public string onText = "On";
        private Effects effect;

        public Button_Effect()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            label1.Dock = DockStyle.Bottom;
            label1.Height = 18;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // Without this, the "&" in "Black & White" would be taken as a mnemonic marker and not
            // shown.
            label1.UseMnemonic = false;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            // Subscribed before the dialog's own handlers, so the state is changed when they run.
            pictureBox1.MouseClick += delegate(object s, MouseEventArgs e) { Press(e); };
            pictureBox1.Paint += pictureBox1_Paint;
            // Label clicks go through OnMouseClick, so they change the state and also raise the
            // control's own MouseClick.
            label1.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(e); };
            label1.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(e); };
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Size = new Size(100, 100);
        }

        public Effects Effect
        {
            get { return effect; }
            set
            {
                effect = value;
                // This array must match Effects in order and length; a cast value above 8 would
                // throw IndexOutOfRangeException.
                string[] names = { "Invert", "Matte", "Vignette", "Boost", "Original", "Fade", "Antique", "Sepia", "Black & White" };
                label1.Text = names[(int)value];
            }
        }

        /// <summary>The designer's name for enter.</summary>
        public bool EnterON
        {
            get { return enter; }
            set { enter = value; }
        }

        private bool Strength
        {
            // Only these effects read Level, so only they count presses.
            get { return effect == Effects.FadeColor || effect == Effects.BoostColor || effect == Effects.Vignette || effect == Effects.Matte; }
        }

        private void Press(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Three presses on Vignette give enter true and say 3; a click never turns a strength
            // filter off.
            if (Strength) { enter = true; say++; }
            else enter = !enter;
            // Only the border and count are redrawn; the thumbnail keeps its old effect level.
            pictureBox1.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Press runs before base, so MouseClick handlers see the updated state.
            Press(e);
            base.OnMouseClick(e);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (!enter) return;
            // A 4-pixel pen centred on a rectangle inset by 2 fills the outer 4 pixels on every
            // side.
            using (Pen p = new Pen(Color.FromArgb(245, 0, 87), 4))
                e.Graphics.DrawRectangle(p, 2, 2, pictureBox1.Width - 4, pictureBox1.Height - 4);
            if (say > 0) e.Graphics.DrawString(say.ToString(), Font, Brushes.White, 6, 6);
        }

        /// <summary>Shows the tile's effect on a thumbnail of Bitmap_E.</summary>
        public void LoadBitmap()
        {
            // With no source, the previous thumbnail stays.
            if (Bitmap_E == null) return;
            // Effects run on the thumbnail-sized copy, not on the full image.
            Bitmap t = new Bitmap(Bitmap_E, pictureBox1.Width, pictureBox1.Height);
            switch (effect)
            {
                case Effects.BW: t = Effect_BW(t); break;
                case Effects.Sepia: t = Effect_Sepia(t); break;
                case Effects.Antique: t = Effect_Antique(t); break;
                case Effects.BoostColor: t = Effect_BoostColor(t); break;
                case Effects.FadeColor: t = Effect_FadeColor(t); break;
                case Effects.Vignette: t = Effect_Vignette(t); break;
                case Effects.Matte: t = Effect_Matte(t); break;
                case Effects.ReColor: t = Effect_Invert(t); break;
            }
            pictureBox1.Image = t;
        }

        /// <summary>
        /// Channels come in as doubles by reference; only Vignette uses x and y.
        /// </summary>
        private delegate void Pixel(ref double r, ref double g, ref double b, int x, int y);

        /// <summary>
        /// The weights sum to 1, so a grey pixel keeps its value.
        /// </summary>
        private static double Luma(double r, double g, double b) { return 0.299 * r + 0.587 * g + 0.114 * b; }

        /// <summary>Returns a new bitmap with f applied to every pixel of src; alpha is kept.</summary>
        private static Bitmap Apply(Bitmap src, Pixel f)
        {
            Bitmap bmp = new Bitmap(src);
            // Forcing 32bpp ARGB fixes the byte order to B, G, R, A for any source format.
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Stride may include row padding, so the buffer covers whole rows.
            byte[] p = new byte[d.Stride * bmp.Height];
            Marshal.Copy(d.Scan0, p, 0, p.Length);
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    // With a stride of 400, pixel (2, 1) starts at 400 + 8 = 408.
                    int i = y * d.Stride + x * 4;
                    // Alpha at i + 3 is never touched.
                    double r = p[i + 2], g = p[i + 1], b = p[i];
                    f(ref r, ref g, ref b, x, y);
                    // Results are rounded and clamped; Sepia on white gives 1.351 × 255 ≈ 344.5,
                    // stored as 255.
                    p[i + 2] = (byte)Math.Max(0, Math.Min(255, Math.Round(r)));
                    p[i + 1] = (byte)Math.Max(0, Math.Min(255, Math.Round(g)));
                    p[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(b)));
                }
            Marshal.Copy(p, 0, d.Scan0, p.Length);
            bmp.UnlockBits(d);
            return bmp;
        }

        private int Level { get { return Math.Max(say, 1); } }

        public Bitmap Effect_BW(Bitmap src)
        {
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) => { r = g = b = Luma(r, g, b); });
        }

        public Bitmap Effect_Sepia(Bitmap src)
        {
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                // The originals are copied because r is overwritten before g and b are computed.
                double R = r, G = g, B = b;
                r = 0.393 * R + 0.769 * G + 0.189 * B;
                g = 0.349 * R + 0.686 * G + 0.168 * B;
                b = 0.272 * R + 0.534 * G + 0.131 * B;
            });
        }

        /// <summary>Half the colour, lower contrast and a yellowed tone, like an old print.</summary>
        public Bitmap Effect_Antique(Bitmap src)
        {
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                double l = Luma(r, g, b);
                // Black becomes (45, 35, 20), and white becomes (249, 226.25, 173), which is
                // stored as (249, 226, 173).
                r = ((r + l) / 2) * 0.8 + 45;
                g = ((g + l) / 2) * 0.75 + 35;
                b = ((b + l) / 2) * 0.6 + 20;
            });
        }

        /// <summary>Pushes each colour away from its grey by 40% more per level.</summary>
        public Bitmap Effect_BoostColor(Bitmap src)
        {
            // At Level 1, s = 1.4: (200, 100, 100) has luma 128.5 and becomes about (229, 89, 89).
            double s = 1 + 0.4 * Level;
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                double l = Luma(r, g, b);
                r = l + (r - l) * s; g = l + (g - l) * s; b = l + (b - l) * s;
            });
        }

        /// <summary>Takes colour out and washes the picture towards white, 20% per level.</summary>
        public Bitmap Effect_FadeColor(Bitmap src)
        {
            // a reaches its cap of 1 at Level 5. White stays 255 at any level, and at a = 1 black
            // becomes 76.5.
            double a = Math.Min(0.2 * Level, 1);
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                double l = Luma(r, g, b);
                r = (r + (l - r) * a * 0.7) * (1 - a * 0.3) + 255 * a * 0.3;
                g = (g + (l - g) * a * 0.7) * (1 - a * 0.3) + 255 * a * 0.3;
                b = (b + (l - b) * a * 0.7) * (1 - a * 0.3) + 255 * a * 0.3;
            });
        }

        /// <summary>Darkens towards the corners; the centre pixel is unchanged.</summary>
        public Bitmap Effect_Vignette(Bitmap src)
        {
            // cx and cy are the centre in pixel coordinates; a caps at 1 from Level 4.
            double a = Math.Min(0.3 * Level, 1), cx = (src.Width - 1) / 2.0, cy = (src.Height - 1) / 2.0;
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                // dx and dy run from -1 to 1 across the image; a one-pixel-wide or one-pixel-high
                // image gives 0 and avoids a division by zero.
                double dx = cx > 0 ? (x - cx) / cx : 0, dy = cy > 0 ? (y - cy) / cy : 0;
                // A corner has dx² + dy² = 2, so k = 1 - a, and at a = 1 the corners turn black;
                // an edge midpoint gets 1 - a/2.
                double k = 1 - a * (dx * dx + dy * dy) / 2;
                r *= k; g *= k; b *= k;
            });
        }

        /// <summary>Lifts the blacks and dims the whites, a flat matte look; more per level.</summary>
        public Bitmap Effect_Matte(Bitmap src)
        {
            // m caps at 100 from Level 4. At m = 50, black becomes 50 and white becomes 230; at m
            // = 100, white becomes 205.
            double m = Math.Min(25 * Level, 100);
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) =>
            {
                r = m + r * (255 - 1.5 * m) / 255; g = m + g * (255 - 1.5 * m) / 255; b = m + b * (255 - 1.5 * m) / 255;
            });
        }

        public Bitmap Effect_Invert(Bitmap src)
        {
            return Apply(src, (ref double r, ref double g, ref double b, int x, int y) => { r = 255 - r; g = 255 - g; b = 255 - b; });
        }
    }
}
