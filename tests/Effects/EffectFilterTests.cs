/*
 * Runs Button_Effect's filter methods on 9x9 single-colour bitmaps and checks the colour that
 * comes out. For the strength filters, it also checks how left and right clicks on a tile change
 * the count they apply. Pixel builds the input, and At reads one pixel and disposes the bitmap it
 * was given.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PhotoSun_13;
using Xunit;

namespace Tests.Effects
{
    // The filter rules of the Effects dialog's tiles (Button_Effect), on known pixels.
    public class EffectFilterTests
    {
        private static Bitmap Pixel(Color c)
        {
            Bitmap b = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        private static Color At(Bitmap b, int x, int y)
        {
            // Disposing here frees each filter's result right after reading, so calls can be
            // nested in one expression.
            using (b) return b.GetPixel(x, y);
        }

        [Fact]
        public void BlackAndWhiteGivesEqualChannelsByBrightness()
        {
            using (Button_Effect tile = new Button_Effect())
            {
                Color orange = At(tile.Effect_BW(Pixel(Color.FromArgb(200, 100, 50))), 4, 4);
                Color blue = At(tile.Effect_BW(Pixel(Color.FromArgb(0, 0, 255))), 4, 4);
                // These greys equal 0.299 R + 0.587 G + 0.114 B, truncated: 59.8 + 58.7 + 5.7 =
                // 124.2 gives 124, and 0.114 * 255 = 29.07 gives 29.
                Assert.Equal(Color.FromArgb(124, 124, 124), orange);
                Assert.Equal(Color.FromArgb(29, 29, 29), blue);
            }
        }

        [Fact]
        public void SepiaTurnsGreyIntoAWarmBrownTone()
        {
            using (Button_Effect tile = new Button_Effect())
            {
                Assert.Equal(Color.FromArgb(135, 120, 94), At(tile.Effect_Sepia(Pixel(Color.FromArgb(100, 100, 100))), 4, 4));
                // White keeps red and green at the 255 top and lowers only blue, so the tone still
                // shows at full brightness.
                Assert.Equal(Color.FromArgb(255, 255, 239), At(tile.Effect_Sepia(Pixel(Color.White)), 4, 4));
            }
        }

        [Fact]
        public void InvertTwiceGivesTheOriginal()
        {
            using (Button_Effect tile = new Button_Effect())
            using (Bitmap src = Pixel(Color.FromArgb(200, 100, 50)))
            using (Bitmap once = tile.Effect_Invert(src))
            {
                // Each channel becomes 255 minus itself: 255 - 200 = 55, 255 - 100 = 155, 255 - 50
                // = 205. once is kept by the using block rather than passed to At, because it is
                // inverted a second time.
                Assert.Equal(Color.FromArgb(55, 155, 205), once.GetPixel(4, 4));
                Assert.Equal(Color.FromArgb(200, 100, 50), At(tile.Effect_Invert(once), 4, 4));
            }
        }

        // A left click on a strength tile turns it on and counts say; each count moves the pixel
        // (a corner one, for the vignette) further from where it was. A right click counts nothing.
        [Theory]
        [InlineData(Button_Effect.Effects.FadeColor)]
        [InlineData(Button_Effect.Effects.BoostColor)]
        [InlineData(Button_Effect.Effects.Vignette)]
        [InlineData(Button_Effect.Effects.Matte)]
        public void RepeatedClicksMakeAStrengthFilterStronger(Button_Effect.Effects effect)
        {
            Color c = Color.FromArgb(200, 100, 50);
            Func<Button_Effect, int> shift = t =>
            {
                Bitmap src = Pixel(c);
                // The filter method is found by name, Effect_ plus the enum member, so each case
                // reaches its own method.
                Bitmap r = (Bitmap)typeof(Button_Effect).GetMethod("Effect_" + effect).Invoke(t, new object[] { src });
                Color p = At(r, 0, 0);
                src.Dispose();
                // Strength is measured as the summed distance of the three channels from the input
                // colour.
                return Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B);
            };
            using (Button_Effect tile = new Button_Effect { Effect = effect })
            {
                Gui.Click(tile.pictureBox1);
                int one = shift(tile);
                Gui.Click(tile.pictureBox1);
                // The right click after two left clicks must leave the tile on, with say still at
                // 2.
                Gui.Click(tile.pictureBox1, MouseButtons.Right);
                Assert.True(tile.enter);
                Assert.Equal(2, tile.say);
                Assert.True(shift(tile) > one && one > 0, effect + ": " + one + " then " + shift(tile));
            }
        }
    }
}
