/*
 * Renders the progress bar off-screen and checks sampled pixel colours: how far the fill reaches
 * at value 50, and whether the value text appears and grows with the font chosen.
 */
using System.Drawing;
using System.Windows.Forms;
using JalreFen;
using Xunit;

namespace JalreFenTests
{
    public class BlackProgressBarTests
    {
        [Fact]
        public void TheBarFillsInProportionToValue()
        {
            using (BlackProgressBar bar = new BlackProgressBar())
            {
                bar.Size = new Size(200, 30);
                // At 50 the fill covers the left part, so x 50 on the 200 px bar lies inside it
                // and x 150 lies beyond it.
                bar.Value = 50;
                using (Bitmap bitmap = Mouse.Draw(bar))
                {
                    // The fill is blue-grey (G above R); the empty part is plain grey.
                    Color filled = bitmap.GetPixel(50, 10), empty = bitmap.GetPixel(150, 10);
                    Assert.True(filled.G - filled.R > 10, filled.ToString());
                    Assert.True(System.Math.Abs(empty.G - empty.R) < 5, empty.ToString());
                }
            }
        }

        [Fact]
        public void ValueShowWritesTheValueInFonts()
        {
            using (BlackProgressBar bar = new BlackProgressBar())
            {
                bar.Size = new Size(200, 30);
                bar.Value = 50;
                bar.ForeColor = Color.Red;
                // No red pixels exist while ValueShow is off, so the later counts come from the
                // value text alone.
                Assert.Equal(0, RedPixels(bar));
                bar.ValueShow = true;
                int small = RedPixels(bar);
                bar.Fonts = new Font("Tahoma", 14f, FontStyle.Bold);
                // A larger bold font must more than double the red area, showing that Fonts sets
                // the size of the text.
                Assert.True(small > 0 && RedPixels(bar) > 2 * small);
            }
        }

        private static int RedPixels(Control bar)
        {
            int n = 0;
            // Inside the frame only: under Mono the stock bar shows through below it.
            using (Bitmap bitmap = Mouse.Draw(bar))
                for (int x = 8; x < bitmap.Width - 8; x++)
                    for (int y = 6; y < bitmap.Height - 8; y++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        // Counts strongly red pixels only, so neither the grey parts nor the
                        // blue-grey fill are counted.
                        if (c.R > 150 && c.G < 100 && c.B < 100) n++;
                    }
            return n;
        }
    }
}
