using System.Drawing;
using System.Drawing.Text;

namespace PhotoSun_13
{
    public static class AddText
    {
        /// <summary>
        /// Returns a copy of image with text drawn on it in color, placed against the anchor's
        /// edges (None centres it). bold, italic and underline are added to the font's style.
        /// With shadow, the text is first drawn in shadowColor, shadowOffset pixels right and down.
        /// opacity (0-100) is the percentage of the colours' alpha the text keeps.
        /// </summary>
        public static Bitmap TextOverlay(Bitmap image, string text, Font font, Color color, Color shadowColor, bool bold, bool italic, bool underline, bool shadow, AnchorEdges anchor, int shadowOffset, int opacity)
        {
            FontStyle style = font.Style;
            if (bold) style |= FontStyle.Bold;
            if (italic) style |= FontStyle.Italic;
            if (underline) style |= FontStyle.Underline;
            Bitmap result = new Bitmap(image);
            using (Font styled = new Font(font, style))
            using (Graphics g = Graphics.FromImage(result))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                SizeF size = g.MeasureString(text, styled);
                float x = (anchor & AnchorEdges.Left) != 0 ? 0 : (anchor & AnchorEdges.Right) != 0 ? result.Width - size.Width : (result.Width - size.Width) / 2;
                float y = (anchor & AnchorEdges.Top) != 0 ? 0 : (anchor & AnchorEdges.Bottom) != 0 ? result.Height - size.Height : (result.Height - size.Height) / 2;
                if (shadow)
                    using (Brush brush = new SolidBrush(Color.FromArgb(shadowColor.A * opacity / 100, shadowColor)))
                        g.DrawString(text, styled, brush, x + shadowOffset, y + shadowOffset);
                using (Brush brush = new SolidBrush(Color.FromArgb(color.A * opacity / 100, color)))
                    g.DrawString(text, styled, brush, x, y);
            }
            return result;
        }
    }
}
