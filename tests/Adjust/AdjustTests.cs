/*
 * Opens a flat grey (100,100,100) picture in Form1 and drives the Adjust dialog from the toolbar
 * and then from the menu. It reads form.srcBitmap while the dialog is still open and again after
 * OK, Cancel and Undo, and checks the history list and changeAlert along the way. A theory then
 * calls Form_Adjust.AdjustBitmap directly on four grey levels and compares each result's green
 * channel with worked values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PhotoSun_13;
using Xunit;

namespace Tests.Adjust
{
    // The Adjust dialog (Form_Adjust, HistogramBitmap) and its brightness/contrast rule.
    public class AdjustTests
    {
        // The x of the histogram's tallest bar, read from the drawn control.
        private static int Peak(HistogramBitmap h)
        {
            using (Bitmap b = new Bitmap(h.Width, h.Height))
            {
                h.DrawToBitmap(b, new Rectangle(0, 0, h.Width, h.Height));
                // Scans only row 1 from the left and returns the first column whose pixel there
                // has red above 128, or -1 when none has.
                for (int x = 0; x < b.Width; x++)
                    if (b.GetPixel(x, 1).R > 128) return x;
            }
            return -1;
        }

        [Fact]
        public void BrighteningRaisesThePixelsShiftsTheHistogramUndoAndCancelRestore()
        {
            string file = Gui.Picture(Gui.NewFolder(), "a.png", 40, 20, Color.FromArgb(100, 100, 100));
            using (Form1 form = Gui.NewForm1())
            {
                Gui.Call(form, "OpenImage", file);
                ListBox history = form.historyListBox1;
                int before = 0, after = 0, dialogValue = 0;
                Gui.Answer<Form_Adjust>(dlg =>
                {
                    before = Peak(dlg.histogramBitmap1);
                    Gui.Find<JalreFen.BlackHScrollBar>(dlg, "scrollBar_Brightness").Value = 50;
                    // Read while the dialog is still open, after moving the bar has already
                    // changed form.srcBitmap: 100 + 50 = 150.
                    dialogValue = form.srcBitmap.GetPixel(5, 5).R;
                    after = Peak(dlg.histogramBitmap1);
                    Gui.Click(Gui.Find<Control>(dlg, "buttonum_OK"));
                }, () => Gui.Click(form.toolBarButton7));
                Assert.Equal(150, dialogValue);
                Assert.True(after > before, "histogram peak " + before + " -> " + after);
                Assert.Equal(150, form.srcBitmap.GetPixel(5, 5).R);
                Assert.Equal(2, history.Items.Count);
                Assert.Equal("Adjust", (string)history.Items[0]);
                Assert.True(form.changeAlert);

                Gui.Answer<Form_Adjust>(dlg =>
                {
                    // Contrast is changed and then cancelled, so the pixel must stay at 150 and no
                    // history entry may be added.
                    Gui.Find<JalreFen.BlackHScrollBar>(dlg, "scrollBar_Contrast").Value = 80;
                    Gui.Click(Gui.Find<Control>(dlg, "buttonum_Cancel"));
                }, () => Gui.Menu(form, "adjustToolStripMenuItem").PerformClick());
                Assert.Equal(150, form.srcBitmap.GetPixel(5, 5).R);
                Assert.Equal(2, history.Items.Count);

                // Undo brings back the grey 100 of the opened picture.
                form.undoToolStripMenuItem.PerformClick();
                Assert.Equal(100, form.srcBitmap.GetPixel(5, 5).R);
            }
        }

        // Levels 10, 100, 128 and 250 after the rule: contrast stretches or squeezes around 128,
        // brightness adds, and the result is clamped to 0-255.
        [Theory]
        [InlineData(100, 0, 110, 200, 228, 255)]
        [InlineData(-100, 0, 0, 0, 28, 150)]
        [InlineData(0, 100, 0, 72, 128, 255)]
        [InlineData(0, -50, 69, 114, 128, 189)]
        public void AdjustmentClampsAndScalesContrastAroundTheMiddle(int brightness, int contrast, int e10, int e100, int e128, int e250)
        {
            // Worked from the rows: contrast 100 doubles the distance from 128, so 100 gives 128 -
            // 2 × 28 = 72 and 10 gives -108, clamped to 0; contrast -50 halves it, so 250 gives
            // 128 + 61 = 189; brightness 100 lifts 250 to 350, clamped to 255.
            int[] levels = { 10, 100, 128, 250 };
            using (Bitmap b = new Bitmap(4, 1))
            {
                for (int i = 0; i < 4; i++) b.SetPixel(i, 0, Color.FromArgb(levels[i], levels[i], levels[i]));
                using (Bitmap r = Form_Adjust.AdjustBitmap(b, brightness, contrast))
                    Assert.Equal(new[] { e10, e100, e128, e250 }, new int[] { r.GetPixel(0, 0).G, r.GetPixel(1, 0).G, r.GetPixel(2, 0).G, r.GetPixel(3, 0).G });
                // AdjustBitmap returns a new bitmap, and the source keeps its level of 10.
                Assert.Equal(10, b.GetPixel(0, 0).R);
            }
        }
    }
}
