/*
 * Exercises the program's custom controls on their own, without Form1: the thumbnail controller's
 * folder scan and its events, thumbnail scaling, the preview's drag-to-scroll, the angle
 * trackbar's change event, button tinting and the thumbnail strip's layout. Each test builds its
 * control and feeds it input through public members. For the preview, a subclass reaches the
 * protected mouse handlers. Each test then reads the result back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PhotoSun_13;
using Xunit;

namespace Tests.Controls
{
    public class ControlsTests
    {
        [Fact]
        public void Controller_reports_only_the_pictures_OpenFolder_accepts_off_the_calling_thread_then_ends()
        {
            string dir = Path.Combine(Path.GetTempPath(), "controls-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Bitmap b = new Bitmap(4, 4))
                {
                    b.Save(Path.Combine(dir, "a.png"), ImageFormat.Png);
                    b.Save(Path.Combine(dir, "b.jpg"), ImageFormat.Jpeg);
                    b.Save(Path.Combine(dir, "c.Png"), ImageFormat.Png); // mixed case: OpenFolder skips it
                }
                File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
                // Expected names are gathered in the directory's own listing order, so the
                // assertion also requires the controller to report them in that order.
                List<string> expected = new List<string>();
                foreach (FileInfo f in new DirectoryInfo(dir).GetFiles())
                    if (f.Name == "a.png" || f.Name == "b.jpg") expected.Add(f.FullName);

                List<string> added = new List<string>();
                ManualResetEvent ended = new ManualResetEvent(false);
                // endName starts as non-null and raiser starts as the caller's id, so the later
                // checks fail if OnEnd never fired or if OnAdd never ran off the calling thread.
                string endName = "unset";
                int caller = Thread.CurrentThread.ManagedThreadId, raiser = caller;
                ThumbnailController c = new ThumbnailController();
                c.OnAdd += (s, e) => { added.Add(e.ImageFilename); raiser = Thread.CurrentThread.ManagedThreadId; };
                c.OnEnd += (s, e) => { endName = e.ImageFilename; ended.Set(); };
                c.AddFolder(dir);

                // Waits at most ten seconds for OnEnd before reading the list that the worker
                // filled.
                Assert.True(ended.WaitOne(10000));
                Assert.Equal(expected, added);
                Assert.Null(endName);
                Assert.NotEqual(caller, raiser);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void CreateThumbnail_scales_to_the_height_keeping_the_aspect_ratio()
        {
            using (Bitmap src = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(src))
                {
                    g.Clear(Color.Red);
                    g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                }
                // Scaling 200x100 to height 50 keeps the 2:1 ratio and gives 100x50; the red half
                // then covers x 0-49 and the blue half x 50-99.
                using (Bitmap t = (Bitmap)Util.CreateThumbnail(src, 50))
                {
                    Assert.Equal(new Size(100, 50), t.Size);
                    // The samples sit well away from the seam at x = 50, where scaling can blend
                    // the two colours.
                    Assert.Equal(Color.Red.ToArgb(), t.GetPixel(20, 25).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), t.GetPixel(80, 25).ToArgb());
                }
            }
        }

        /// <summary>
        /// Exposes the protected mouse handlers so a test can send one whole left-button drag:
        /// press, a single move, release.
        /// </summary>
        class DragPreview : PreviewPicture
        {
            public void Drag(int x0, int y0, int x1, int y1)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            }
        }

        [Fact]
        public void Dragging_the_view_frame_reports_the_move_as_fractions_of_the_picture()
        {
            using (DragPreview p = new DragPreview())
            using (Bitmap src = new Bitmap(200, 100))
            {
                p.Size = new Size(100, 100);
                p.Picture = (Bitmap)src.Clone();            // shown at (0, 25) 100 x 50
                p.OnPictureBoxPainted(new RectangleF(0, 0, 100, 50), src); // frame (0, 25) 50 x 25
                List<PointF> rates = new List<PointF>();
                p.ScrollPictureEvent += (x, y) => rates.Add(new PointF(x, y));

                // (80, 60) lies right of the frame's x range of 0-50, so no scroll is reported.
                p.Drag(80, 60, 90, 70);                     // outside the frame: nothing
                Assert.Empty(rates);
                p.Drag(10, 30, 30, 35);
                // The move of 20 by 5 px is divided by the shown picture's 100 by 50 px: 20 / 100
                // = 0.2 and 5 / 50 = 0.1.
                Assert.Equal(new[] { new PointF(0.2f, 0.1f) }, rates);
            }
        }

        [Fact]
        public void TrackBarS_raises_ValueChangedS_only_when_the_angle_changes()
        {
            using (TrackBarS t = new TrackBarS())
            {
                int raised = 0;
                t.ValueChangedS += (s, e) => raised++;
                // Setting the same value a second time must not raise the event again; the first
                // assignment counts as a change from the starting angle.
                t.Value = -30;
                t.Value = -30;
                Assert.Equal(1, raised);
                t.Value = 0;
                Assert.Equal(2, raised);
            }
        }

        static Color Middle(Buttonum b)
        {
            using (Bitmap bmp = new Bitmap(b.Width, b.Height))
            {
                b.DrawToBitmap(bmp, new Rectangle(Point.Empty, b.Size));
                // The sample is taken 10 px in from the left and 3 px above the middle row.
                return bmp.GetPixel(10, b.Height / 2 - 3);
            }
        }

        [Fact]
        public void Buttonum_Blue_tints_the_black_button_blue()
        {
            using (Buttonum blue = new Buttonum { Size = new Size(75, 23), Models = Model.Blue })
            using (Buttonum black = new Buttonum { Size = new Size(75, 23), Models = Model.Black })
            {
                Color k = Middle(black), u = Middle(blue);
                Assert.True(k.R == k.G && k.G == k.B, "black model is grey: " + k);
                Assert.True(u.B > u.G && u.G > u.R, "blue model is blue: " + u);
            }
        }

        [Fact]
        public void Thumbs_follow_the_panel_order_and_size_to_the_strip()
        {
            using (ThumbnailFlowLayoutPanel panel = new ThumbnailFlowLayoutPanel { Size = new Size(400, 109) })
            using (Panel strip = new Panel())
            {
                PictureThumb old = new PictureThumb(), fresh = new PictureThumb();
                panel.PictureThumbs.Add(old);
                // Clearing Controls must also empty PictureThumbs, so the newly added thumb ends
                // up at index 0.
                panel.Controls.Clear();                     // as Form1 does before a new picture
                panel.PictureThumbs.Add(fresh);
                Assert.Same(fresh, panel.PictureThumbs[0]);

                fresh.ImageSizeComp(panel, strip);
                // The thumb's height is the panel's 109 px less the horizontal scroll bar and the
                // thumb's top and bottom margins. With a 17 px bar and 3 px margins that is 86,
                // and the width is 86 * 4 / 3 = 114 in integer division.
                int h = 109 - SystemInformation.HorizontalScrollBarHeight - fresh.Margin.Vertical;
                Assert.Equal(new Size(h * 4 / 3, h), fresh.Size);
                // With the panel at zero height, the earlier size must stay instead of shrinking
                // to nothing.
                panel.Height = 0;                           // strip hidden: size kept
                fresh.ImageSizeComp(panel, strip);
                Assert.Equal(h, fresh.Height);
                // Clear removed old from the panel, so disposing the panel no longer disposes old.
                old.Dispose();
            }
        }
    }
}
