using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;
using Xunit;

namespace Tests.AddText
{
    // The Add Text dialog with AddText.TextOverlay, and QuadDistort over FastBitmap.
    public class AddTextTests
    {
        // Buttonum and ToolBarButton handlers listen to MouseClick, which PerformClick does not raise.
        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        // Counts pixels of the rectangle that are clearly the colour c.
        private static int Count(Bitmap b, Rectangle r, Color c)
        {
            int n = 0;
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                {
                    Color p = b.GetPixel(x, y);
                    if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 60) n++;
                }
            return n;
        }

        // Adds text from the toolbar's Add Text button through the dialog, or just closes it.
        private static void Add(Form1 form, string text, AnchorEdges anchor)
        {
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        Form_AddText dlg = f as Form_AddText;
                        if (dlg == null || !dlg.Visible) continue;
                        t.Stop();
                        dlg.textBox1.Text = text;
                        dlg.comboBox2.Text = "20";
                        dlg.label1.BackColor = Color.Red;
                        dlg.textLocationSelect1.AnchorEdges = anchor;
                        Click(dlg.buttonum_AddText);
                        return;
                    }
                };
                t.Start();
                Click(form.Controls.Find("toolBarButton5", true)[0]);
            }
        }

        [Fact]
        public void TextLandsAtTheChosenAnchorInItsColourAndUndoRemovesIt()
        {
            Preferences.Default.Language = "en-US";
            string file = Path.Combine(Path.GetTempPath(), "addtext-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
                b.Save(file, ImageFormat.Png);
            }
            Rectangle topLeft = new Rectangle(0, 0, 100, 50), bottomRight = new Rectangle(100, 50, 100, 50);
            using (Form1 form = new Form1())
            {
                form.Show();
                typeof(Form1).GetMethod("OpenImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
                ListBox history = form.historyListBox1;

                Add(form, "WWW", AnchorEdges.Top | AnchorEdges.Left);
                Assert.True(Count(form.srcBitmap, topLeft, Color.Red) > 20);
                Assert.Equal(0, Count(form.srcBitmap, bottomRight, Color.Red));
                Assert.Equal(2, history.Items.Count);
                Assert.Equal("Add Text", (string)history.Items[0]);

                Add(form, "WWW", AnchorEdges.Bottom | AnchorEdges.Right);
                Assert.True(Count(form.srcBitmap, bottomRight, Color.Red) > 20);
                Assert.Equal(3, history.Items.Count);

                Add(form, "", AnchorEdges.None);
                Assert.Equal(3, history.Items.Count);
                Assert.DoesNotContain(Application.OpenForms, f => f is Form_AddText);

                form.undoToolStripMenuItem.PerformClick();
                Assert.Equal(0, Count(form.srcBitmap, bottomRight, Color.Red));
                Assert.True(Count(form.srcBitmap, topLeft, Color.Red) > 20);
            }
        }

        // The second colour is a shadow offset right and down, the toggles add bold and the like,
        // opacity blends the text, and the picture passed in stays as it was.
        [Fact]
        public void ShadowInTheSecondColourAndOpacityBlend()
        {
            using (Bitmap b = new Bitmap(120, 80))
            using (Font font = new Font(FontFamily.GenericSansSerif, 30))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
                Rectangle all = new Rectangle(0, 0, 120, 80);
                using (Bitmap solid = PhotoSun_13.AddText.TextOverlay(b, "HH", font, Color.Red, Color.Blue, true, false, false, true, AnchorEdges.None, 4, 100))
                {
                    Assert.True(Count(solid, all, Color.Red) > 50);
                    Assert.True(Count(solid, all, Color.Blue) > 20);
                }
                using (Bitmap faint = PhotoSun_13.AddText.TextOverlay(b, "HH", font, Color.Red, Color.Blue, false, false, false, false, AnchorEdges.None, 4, 50))
                {
                    Assert.Equal(0, Count(faint, all, Color.Red));
                    Assert.Equal(0, Count(faint, all, Color.Blue));
                    Assert.True(Count(faint, all, Color.FromArgb(255, 128, 128)) > 50);
                }
                Assert.Equal(0, Count(b, all, Color.Red));
            }
        }

        [Fact]
        public void QuadDistortFillsTheQuadrilateralOnly()
        {
            using (Bitmap texture = new Bitmap(10, 10))
            using (Bitmap canvas = new Bitmap(60, 60))
            {
                using (Graphics g = Graphics.FromImage(texture)) g.Clear(Color.Red);
                using (Graphics g = Graphics.FromImage(canvas)) g.Clear(Color.Blue);
                using (FastBitmap t = new FastBitmap(texture))
                using (FastBitmap c = new FastBitmap(canvas))
                    QuadDistort.DrawBitmap(t, new Point(10, 10), new Point(50, 15), new Point(45, 50), new Point(12, 40), c);
                foreach (Point inside in new[] { new Point(30, 30), new Point(12, 12), new Point(46, 18), new Point(15, 38) })
                    Assert.Equal(Color.Red.ToArgb(), canvas.GetPixel(inside.X, inside.Y).ToArgb());
                foreach (Point outside in new[] { new Point(5, 5), new Point(55, 55), new Point(30, 5), new Point(30, 52) })
                    Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(outside.X, outside.Y).ToArgb());
            }
        }
    }
}
