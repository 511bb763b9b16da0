/*
 * Rotates images with GDI+ about their centre and works out the sizes and placements that go with
 * a rotation. rotateImage keeps the original size, so rotated corners are cut off; RotateImages
 * rotates the four corners through a scratch Graphics, sizes a new bitmap to their bounds and
 * draws the image centred in it; Rotates repeats that sizing for a rectangle and returns only the
 * centred placement. The last corner bounds stay readable in the public static fields, and
 * RotateImages also leaves its placement in recet. rotatedRectWithMaxArea finds the largest
 * upright rectangle inside a rotated one.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using PhotoSun_13.Forms;

namespace PhotoSun_13.Forms
{
    public class Straighten
    {
        /// <summary>
        /// These fields are shared by all calls. Each call resets them first, so its bounds hold
        /// only its own corners.
        /// </summary>
        public static int minx = int.MaxValue;
        public static int maxx = int.MinValue;
        public static int miny = int.MaxValue;
        public static int maxy = int.MinValue;
        /// <summary>
        /// Placement of the image in the last canvas made by RotateImages, in the canvas's
        /// unrotated coordinates; the canvas transform turns it with the image.
        /// </summary>
        public static Rectangle recet;
        /// <summary>
        /// Intermediate values of rotatedRectWithMaxArea, overwritten on every call.
        /// </summary>
        private static bool width_is_longer = false;
        private static int side_long;
        private static int side_short;
        private static double Sin_a;
        private static double Cos_a;
        private static double x;
        private static double wr;
        private static double hr;
        private static double Cos_2a;
        /// <summary>
        /// Returns a new bitmap, owned by the caller, the same size as b, with b turned by angle
        /// degrees (clockwise on screen) about its centre; parts left uncovered stay transparent
        /// and the image's corners are clipped.
        /// </summary>
        public static Bitmap rotateImage(Bitmap b, float angle)
        {
            //create a new empty bitmap to hold rotated image
            Bitmap returnBitmap = new Bitmap(b.Width, b.Height);
            //make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(returnBitmap);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //move rotation point to center of image
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            //rotate
            g.RotateTransform(angle);
            //move image back
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            //draw passed in image onto graphics object
            g.DrawImage(b, new Point(0, 0));
            g.Dispose();
            return returnBitmap;

        }

      


        /// <summary>
        /// Returns a new canvas, owned by the caller, just big enough for img turned by
        /// rotationAngle degrees, with img drawn centred and rotated; when straighten is true, a
        /// yellow outline of the image's rectangle is drawn and rotated with it.
        /// </summary>
        public static Image RotateImages(Image img, float rotationAngle, bool straighten)
        {
            minx = miny = int.MaxValue; maxx = maxy = int.MinValue;
            // The 1x1 bitmap only supplies a Graphics whose transform maps the corners; nothing is
            // drawn on it.
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gfx.PixelOffsetMode = PixelOffsetMode.Half;
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;
                    gfx.TranslateTransform(img.Width / 2f, img.Height / 2f);
                    gfx.RotateTransform(rotationAngle);
                    gfx.TranslateTransform(-img.Width / 2f, -img.Height / 2f);

                    Point[] points = new Point[4];
                    points[0] = new Point(0, 0);
                    points[1] = new Point(img.Width, 0);
                    points[2] = new Point(img.Width, img.Height);
                    points[3] = new Point(0, img.Height);
                    // World to device applies the translate-rotate-translate transform to the
                    // corners, giving their rotated positions as integer Points; a 100x100 image
                    // at 45 degrees spreads them over about 141 pixels each way.
                    gfx.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, points);
                    foreach (Point p in points)
                    {
                        minx = Math.Min(minx, p.X);
                        maxx = Math.Max(maxx, p.X);
                        miny = Math.Min(miny, p.Y);
                        maxy = Math.Max(maxy, p.Y);
                    }
                }
            }

            // The transform below pivots on the canvas centre, not the image's, so the image is
            // placed centred in the canvas before it is rotated.
            Bitmap bmp2 = new Bitmap(maxx - minx, maxy - miny);
            using (Graphics gfx2 = Graphics.FromImage(bmp2))
            {
                gfx2.InterpolationMode = InterpolationMode.NearestNeighbor;
                gfx2.PixelOffsetMode = PixelOffsetMode.Half;
                gfx2.SmoothingMode = SmoothingMode.AntiAlias;

                gfx2.TranslateTransform(bmp2.Width / 2f, bmp2.Height / 2f);
                gfx2.RotateTransform(rotationAngle);
                gfx2.TranslateTransform(-bmp2.Width / 2f, -bmp2.Height / 2f);
                // Centres the original size in the enlarged canvas. A 100x50 image turned 90
                // degrees gives a 50x100 canvas and recet (-25, 25, 100, 50), which the rotation
                // then lays inside the canvas.
                recet = new Rectangle(bmp2.Width / 2 - img.Width / 2, bmp2.Height / 2 - img.Height / 2, img.Width, img.Height);
                gfx2.DrawImage(img, recet);
                if (straighten == true)
                {
                    gfx2.DrawRectangle(Pens.Yellow, recet);
                }
            }
            return bmp2;
        }

        /// <summary>
        /// Returns where a rectangle of rec's size sits, centred, in the bounding box of that size
        /// rotated by rotationAngle; only rec's Width and Height are used, so 200x100 at 90 degrees
        /// gives a 100x200 box and (-50, 50, 200, 100). The shared bounds are overwritten, recet is
        /// not.
        /// </summary>
        public static Rectangle Rotates(Image img, float rotationAngle, Rectangle rec)
        {
            Rectangle recet1;
            minx = miny = int.MaxValue; maxx = maxy = int.MinValue;
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gfx.PixelOffsetMode = PixelOffsetMode.Half;
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;
                    gfx.TranslateTransform(rec.Width / 2f, rec.Height / 2f);
                    gfx.RotateTransform(rotationAngle);
                    gfx.TranslateTransform(-rec.Width / 2f, -rec.Height / 2f);

                    Point[] points = new Point[4];
                    points[0] = new Point(0, 0);
                    points[1] = new Point(rec.Width, 0);
                    points[2] = new Point(rec.Width, rec.Height);
                    points[3] = new Point(0, rec.Height);
                    gfx.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, points);
                    foreach (Point p in points)
                    {
                        minx = Math.Min(minx, p.X);
                        maxx = Math.Max(maxx, p.X);
                        miny = Math.Min(miny, p.Y);
                        maxy = Math.Max(maxy, p.Y);
                    }
                }
            }

            // The bitmap only supplies the box size for the centring below and is disposed before
            // returning.
            Bitmap bmp2 = new Bitmap(maxx - minx, maxy - miny);

            using (Graphics gfx2 = Graphics.FromImage(bmp2))
            {
                gfx2.InterpolationMode = InterpolationMode.NearestNeighbor;
                gfx2.PixelOffsetMode = PixelOffsetMode.Half;
                gfx2.SmoothingMode = SmoothingMode.AntiAlias;

                gfx2.TranslateTransform(bmp2.Width / 2f, bmp2.Height / 2f);
                gfx2.RotateTransform(rotationAngle);
                gfx2.TranslateTransform(-bmp2.Width / 2f, -bmp2.Height / 2f);
                recet1 = new Rectangle(bmp2.Width / 2 - rec.Width / 2, bmp2.Height / 2 - rec.Height / 2, rec.Width, rec.Height);

            }
            bmp2.Dispose();
            return recet1;
        }
        /// <summary>
        /// 180 degrees gives pi.
        /// </summary>
        private static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }
        /// <summary>
        /// Inverse of DegreeToRadian: pi gives 180.
        /// </summary>
        private static double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }

        /// <summary>
        /// Largest upright width and height that fit inside a w by h rectangle turned by angle,
        /// which is in radians because it goes straight to Math.Sin and Math.Cos. A non-positive w
        /// or h makes both sides 0, and the results are truncated to ints.
        /// </summary>
        private static Size rotatedRectWithMaxArea(int w, int h, double angle)
        {
            if (w <= 0 || h <= 0)
            {
                w = 0;
                h = 0;
            }
            if (w >= h)
            {
                width_is_longer = true;                
            }
            else
            {
                width_is_longer = false;
            }

            if (width_is_longer)
            {
                side_long = w;
                side_short = h;
            }
            else
            {
                side_long = h;
                side_short = w;
            }


            // Absolute values make turning by a and by -a give the same size.
            Sin_a = Math.Abs(Math.Sin(angle));
            Cos_a = Math.Abs(Math.Cos(angle));
            // When the short side is at most sin(2a) times the long side, only the long sides
            // limit the crop and its size follows from half the short side: 100x50 at 45 degrees
            // passes (50 <= 100), so x is 25 and wr and hr are both 25 / 0.7071, giving 35x35.
            if (side_short <= 2.0 * Sin_a * Cos_a * side_long)
            {

                x = 0.5 * side_short;
                if (width_is_longer)
                {
                    wr = x / Sin_a;
                    hr = x / Cos_a;
                }
                else
                {
                    wr = x / Cos_a;
                    hr = x / Sin_a;
                }
            }
            else
            {
                // Otherwise all four sides limit the crop, solved through cos(2a); at angle 0,
                // Cos_2a is 1 and 100x50 stays 100x50.
                Cos_2a = Cos_a * Cos_a - Sin_a * Sin_a;
                wr = (w * Cos_a - h * Sin_a) / Cos_2a;
                hr = (h * Cos_a - w * Sin_a) / Cos_2a;
            }
            return new Size((int)wr, (int)hr);
        }


    }
}
