using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PhotoSun_13.Forms
{
    /// <summary>
    /// One pixel's red, green and blue bytes.
    /// </summary>
    public struct RGBColor
    {
        public Byte R;
        public Byte G;
        public Byte B;

        public RGBColor(Byte r, Byte g, Byte b)
        {
            R = r;
            G = g;
            B = b;
        }
    }

    /// <summary>
    /// Reads and writes a Bitmap's pixels through its locked bits (32 bpp ARGB). The bits stay
    /// locked until Dispose, which writes them back. Coordinates are not checked.
    /// </summary>
    public class FastBitmap : IDisposable
    {
        private Bitmap bitmap;
        private BitmapData data;

        public FastBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        }

        public int Width { get { return data.Width; } }

        public int Height { get { return data.Height; } }

        private IntPtr Address(int x, int y)
        {
            return new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride + x * 4);
        }

        public RGBColor GetPixel(int x, int y)
        {
            IntPtr p = Address(x, y);
            return new RGBColor(Marshal.ReadByte(p, 2), Marshal.ReadByte(p, 1), Marshal.ReadByte(p, 0));
        }

        /// <summary>
        /// The pixel becomes opaque.
        /// </summary>
        public void SetPixel(int x, int y, RGBColor color)
        {
            IntPtr p = Address(x, y);
            Marshal.WriteByte(p, 0, color.B);
            Marshal.WriteByte(p, 1, color.G);
            Marshal.WriteByte(p, 2, color.R);
            Marshal.WriteByte(p, 3, 255);
        }

        public void Dispose()
        {
            if (data != null)
            {
                bitmap.UnlockBits(data);
                data = null;
            }
        }
    }
}
