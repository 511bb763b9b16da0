using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PhotoSun_13
{
    public static class Util
    {
        /// <summary>
        /// A new bitmap of the given height with the source's aspect ratio (at least 1 x 1).
        /// </summary>
        public static Image CreateThumbnail(Bitmap source, int height)
        {
            int h = Math.Max(1, height);
            int w = Math.Max(1, (int)Math.Round((double)source.Width * h / source.Height));
            Bitmap thumb = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(thumb))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(source, new Rectangle(0, 0, w, h));
            }
            return thumb;
        }
    }
}
