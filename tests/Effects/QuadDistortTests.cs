using System.Drawing;
using PhotoSun_13.Forms;
using Xunit;

namespace Tests.Effects
{
    // QuadDistort over FastBitmap: the top edge takes texture row 0 and the bottom edge the last row.
    public class QuadDistortTests
    {
        // A shape as tall as the texture and narrower at the bottom, so its lines run from the top
        // edge down: each canvas row takes the texture row of the same number.
        [Fact]
        public void EachTextureRowIsDrawnOnceFromTopToBottom()
        {
            using (Bitmap texture = new Bitmap(10, 20))
            using (Bitmap canvas = new Bitmap(10, 20))
            {
                for (int y = 0; y < 20; y++)
                    for (int x = 0; x < 10; x++) texture.SetPixel(x, y, Color.FromArgb(y * 12, 255 - y * 12, 0));
                using (FastBitmap t = new FastBitmap(texture))
                using (FastBitmap c = new FastBitmap(canvas))
                    QuadDistort.DrawBitmap(t, new Point(0, 0), new Point(9, 0), new Point(7, 19), new Point(2, 19), c);
                for (int y = 0; y < 20; y++)
                    Assert.Equal(texture.GetPixel(0, y), canvas.GetPixel(5, y));
            }
        }
    }
}
