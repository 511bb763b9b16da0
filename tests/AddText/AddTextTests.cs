/*
 * Tests open the Add Text dialog from Form1's toolbar and judge the result by counting near-red
 * pixels in the top-left and bottom-right quarters of a white picture, together with the history
 * list, and undo by selecting an older history entry. The other two tests call AddText.TextOverlay
 * and QuadDistort.DrawBitmap directly on small bitmaps and check the colours of chosen pixels, and
 * for TextOverlay that the bitmap passed in keeps its colours.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Forms;
using Xunit;

namespace Tests.AddText
{
    // The Add Text dialog with AddText.TextOverlay, and QuadDistort over FastBitmap.
    public class AddTextTests
    {
        // Counts pixels of the rectangle that are clearly the colour c.
        private static int Count(Bitmap b, Rectangle r, Color c)
        {
            int n = 0;
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                {
                    Color p = b.GetPixel(x, y);
                    // Alpha is ignored, and a pixel matches when its three channel differences add
                    // up to under 60, so anti-aliased edges mostly drop out; measured against Red,
                    // a half-blended (255,128,128) is 0 + 128 + 128 = 256 away and is not counted.
                    if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 60) n++;
                }
            return n;
        }

        // Adds text through the toolbar's Add Text dialog (empty text only closes it).
        private static void Add(Form1 form, string text, AnchorEdges anchor)
        {
            // The second delegate opens the dialog with form.toolBarButton5; the first fills it in
            // and presses its Add Text button, with label1's back colour as the text colour that
            // Count later looks for.
            Gui.Answer<Form_AddText>(dlg =>
            {
                dlg.textBox1.Text = text;
                dlg.comboBox2.Text = "18";
                dlg.label1.BackColor = Color.Red;
                dlg.textLocationSelect1.AnchorEdges = anchor;
                Gui.Click(dlg.buttonum_AddText);
            }, () => Gui.Click(form.toolBarButton5));
        }

        [Fact]
        public void TextLandsAtTheChosenAnchorInItsColourAndUndoRemovesIt()
        {
            // A 200 by 100 white picture, so topLeft and bottomRight are two opposite 100 by 50
            // quarters, and text anchored in one corner leaves the other with no red.
            string file = Gui.Picture(Gui.NewFolder(), "t.png", 200, 100, Color.White);
            Rectangle topLeft = new Rectangle(0, 0, 100, 50), bottomRight = new Rectangle(100, 50, 100, 50);
            using (Form1 form = Gui.NewForm1())
            {
                Gui.Call(form, "OpenImage", file);
                ListBox history = form.historyListBox1;

                Add(form, "WWW", AnchorEdges.Top | AnchorEdges.Left);
                Assert.True(Count(form.srcBitmap, topLeft, Color.Red) > 20);
                Assert.Equal(0, Count(form.srcBitmap, bottomRight, Color.Red));
                // Two entries after one edit: the newest, "Add Text", sits at index 0 above the
                // one entry already there after opening.
                Assert.Equal(2, history.Items.Count);
                Assert.Equal("Add Text", (string)history.Items[0]);

                Add(form, "WWW", AnchorEdges.Bottom | AnchorEdges.Right);
                Assert.True(Count(form.srcBitmap, bottomRight, Color.Red) > 20);
                Assert.Equal(3, history.Items.Count);

                // Empty text adds no history entry, yet the dialog is still closed.
                Add(form, "", AnchorEdges.None);
                Assert.Equal(3, history.Items.Count);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Form_AddText);

                // Undo from the history panel: with the mouse over it, the first Add Text entry is picked.
                Gui.Call(form, "historyListBox1_MouseEnter", history, EventArgs.Empty);
                // Index 0 now holds the second Add Text, so index 1 is the first, and the picture
                // goes back to red only in the top-left quarter.
                history.SelectedIndex = 1;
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
                // At opacity 50, red over white comes out near (255,128,128), which Count matches,
                // while pure red and pure blue match nothing.
                using (Bitmap faint = PhotoSun_13.AddText.TextOverlay(b, "HH", font, Color.Red, Color.Blue, false, false, false, false, AnchorEdges.None, 4, 50))
                {
                    Assert.Equal(0, Count(faint, all, Color.Red));
                    Assert.Equal(0, Count(faint, all, Color.Blue));
                    Assert.True(Count(faint, all, Color.FromArgb(255, 128, 128)) > 50);
                }
                // TextOverlay returned new bitmaps; b itself still has no red.
                Assert.Equal(0, Count(b, all, Color.Red));
            }
        }

        [Fact]
        public void QuadDistortFillsTheQuadrilateralOnly()
        {
            using (Bitmap texture = new Bitmap(10, 10))
            using (Bitmap canvas = new Bitmap(60, 60))
            {
                // A plain red texture turns every covered pixel pure red however it is mapped, so
                // the blue canvas shows exactly which pixels were left alone.
                using (Graphics g = Graphics.FromImage(texture)) g.Clear(Color.Red);
                using (Graphics g = Graphics.FromImage(canvas)) g.Clear(Color.Blue);
                using (FastBitmap t = new FastBitmap(texture))
                using (FastBitmap c = new FastBitmap(canvas))
                    QuadDistort.DrawBitmap(t, new Point(10, 10), new Point(50, 15), new Point(45, 50), new Point(12, 40), c);
                // The canvas is read only after both FastBitmaps have been disposed at the end of
                // the using statement above; the inside points include ones just within three of
                // the corners.
                foreach (Point inside in new[] { new Point(30, 30), new Point(12, 12), new Point(46, 18), new Point(15, 38) })
                    Assert.Equal(Color.Red.ToArgb(), canvas.GetPixel(inside.X, inside.Y).ToArgb());
                // Outside points lie past the sides: at x = 30 the bottom edge from (12,40) to
                // (45,50) is near y = 45.5, so (30,52) is below it, and (30,5) is above the top
                // edge, which runs from y 10 to 15.
                foreach (Point outside in new[] { new Point(5, 5), new Point(55, 55), new Point(30, 5), new Point(30, 52) })
                    Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(outside.X, outside.Y).ToArgb());
            }
        }
    }
}
