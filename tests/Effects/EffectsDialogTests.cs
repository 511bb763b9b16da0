/*
 * Opens the Effects dialog over a Form1 holding a small striped picture and clicks its tiles,
 * frames and collage templates as a user would. While the dialog is still up, it reads Form1's
 * srcBitmap, preview and history list. WithDialog runs each test's steps inside the dialog and
 * carries any failure out after closing it, and Click reaches the controls' protected mouse
 * handlers by name. Undo is pressed after the dialog closes to check that the last step can be
 * taken back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using PhotoSun_13;
using Xunit;

namespace Tests.Effects
{
    // The Effects dialog (Form_Effect) opened from Form1: each step reaches Form1's picture,
    // preview and history, and undo takes it back.
    public class EffectsDialogTests
    {
        private static readonly Color Orange = Color.FromArgb(200, 100, 50);
        private static readonly Color FrameColour = Color.FromArgb(120, 80, 40); // Resources/Effect/*.png border

        // The tiles listen to MouseClick/MouseDoubleClick, which PerformClick does not raise.
        private static void Click(Control c, MouseButtons b = MouseButtons.Left, string what = "OnMouseClick")
        {
            // The event is sent at (5, 5) inside the control, as a single click with no wheel.
            Gui.Call(c, what, new MouseEventArgs(b, 1, 5, 5, 0));
        }

        // Form1 showing a 64x48 picture: orange, with black stripes 4 px wide every 8 px (x = 0-3, 8-11, ...).
        private static Form1 Open()
        {
            string file = Path.Combine(Gui.NewFolder(), "stripes.png");
            using (Bitmap b = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Orange);
                    // Stripes fill x 0-3, 8-11 and so on, so columns 5 and 61 are orange; 61 lies
                    // just right of the last stripe at 56-59.
                    for (int x = 0; x < 64; x += 8) g.FillRectangle(Brushes.Black, x, 0, 4, 48);
                }
                b.Save(file, ImageFormat.Png);
            }
            Form1 form = Gui.NewForm1();
            Gui.Call(form, "OpenImage", file);
            return form;
        }

        // Opens the dialog from the toolbar (or Edit > Effect), runs act on it, then closes it.
        private static void WithDialog(Form1 form, Action<Form_Effect> act, bool fromMenu = false)
        {
            Exception error = null;
            Gui.Answer<Form_Effect>(dlg =>
            {
                // Catching the failure lets the dialog close even when an assertion throws, so the
                // modal loop ends; ExceptionDispatchInfo then rethrows the error with its original
                // stack.
                try { act(dlg); } catch (Exception e) { error = e; }
                if (dlg.Visible) dlg.Close();
            }, () =>
            {
                if (fromMenu) Gui.Menu(form, "effectToolStripMenuItem").PerformClick();
                else Gui.Click(form.toolBarButton11);
            });
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // The preview keeps its own scaled copy: the colour it shows where the picture's pixel (x, y) is.
        private static Color Preview(Form1 form, int x, int y)
        {
            Bitmap p = (Bitmap)form.previewPicture1.Picture;
            // Scales the centre of a picture pixel into the preview: with a preview 128 px wide, x
            // = 6 maps to 6.5 * 128 / 64 = 13.
            return p.GetPixel((int)((x + 0.5) * p.Width / 64), (int)((y + 0.5) * p.Height / 48));
        }

        private static bool Near(Color a, Color b)
        {
            // A tolerance below 16 per channel absorbs the blending that the preview's scaling
            // adds.
            return Math.Abs(a.R - b.R) < 16 && Math.Abs(a.G - b.G) < 16 && Math.Abs(a.B - b.B) < 16;
        }

        private static string Top(Form1 form)
        {
            // Item 0 holds the most recent step, which is where the tests read the latest label.
            return (string)form.historyListBox1.Items[0];
        }

        [Fact]
        public void EachFilterOnItsOwnChangesThePictureAndPreviewAndGoesOffAgain()
        {
            using (Form1 form = Open())
            {
                WithDialog(form, dlg =>
                {
                    foreach (string n in new[] { "Effect_BW", "Effect_Sepia", "Effect_Antique", "Effect_Fade", "Effect_Boost", "Effect_Vignette", "Effect_Matte", "Effect_ReColor" })
                    {
                        Button_Effect tile = Gui.Find<Button_Effect>(dlg, n);
                        // Antique is clicked on the tile itself, which its designer line hooks.
                        Click(n == "Effect_Antique" ? (Control)tile : tile.pictureBox1);
                        // Column 5 is orange in the opened picture, so any change there shows the
                        // filter ran.
                        Assert.NotEqual(Orange, form.srcBitmap.GetPixel(5, 24));
                        Assert.True(Near(form.srcBitmap.GetPixel(6, 24), Preview(form, 6, 24)), n);
                        Assert.Equal(tile.label1.Text + (tile.say > 0 ? ": 1" : ": On"), Top(form));
                        // Strength tiles, the ones with a count, are switched off with a right
                        // double-click; the others are switched off with a second left click.
                        if (tile.say > 0) Click(tile.pictureBox1, MouseButtons.Right, "OnMouseDoubleClick");
                        else Click(tile.pictureBox1);
                        Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
                        Assert.Equal(tile.label1.Text + ": -", Top(form));
                    }
                    // ReColor is left on, so undo after the dialog has a step to take back.
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_ReColor").pictureBox1);
                });
                // There are 18 entries: the opening one, an on and an off for each of the eight
                // filters, and the final ReColor.
                Assert.Equal(18, form.historyListBox1.Items.Count);
                form.undoToolStripMenuItem.PerformClick();
                Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
            }
        }

        [Fact]
        public void FiltersCombineAndEachRepeatedClickMakesAStrengthFilterStronger()
        {
            using (Form1 form = Open())
            {
                Color once = Color.Empty, twice = Color.Empty;
                WithDialog(form, dlg =>
                {
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_BW").pictureBox1);
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_Fade").pictureBox1);
                    once = form.srcBitmap.GetPixel(5, 24);
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_Fade").pictureBox1);
                    twice = form.srcBitmap.GetPixel(5, 24);
                    Assert.Equal("Fade: 2", Top(form));
                });
                // Black-and-white alone gives 124 for this orange, so a grey above 124 shows the
                // fade was applied on top of it.
                Assert.True(once.R == once.G && once.G == once.B && once.R > 124, "black-and-white, then faded: " + once);
                Assert.True(twice.R == twice.G && twice.R > once.R, "faded twice: " + twice);
                form.undoToolStripMenuItem.PerformClick();
                // Undo removes only the second fade, going back to the once-faded grey.
                Assert.Equal(once, form.srcBitmap.GetPixel(5, 24));
            }
        }

        [Fact]
        public void AFrameBordersThePictureAtItsSizeAndRightClickRemovesIt()
        {
            using (Form1 form = Open())
            {
                WithDialog(form, dlg =>
                {
                    Click(Gui.Find<Label_Menu>(dlg, "label_Menu_Frames"));
                    Click(Gui.Find<mailpreview>(dlg, "Frame_Wood").pictureBox1);
                    Assert.Equal(new Size(64, 48), form.srcBitmap.Size);
                    // The picture keeps its 64x48 size, so the frame is drawn over its edge; (61,
                    // 2) was orange before.
                    Assert.Equal(FrameColour, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal("Wood: On", Top(form));
                    // A right click on any frame tile removes the frame; here it is Golden, not
                    // the Wood frame that was applied.
                    Click(Gui.Find<mailpreview>(dlg, "Frame_Golden"), MouseButtons.Right);
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal("Frames: -", Top(form));
                });
                form.undoToolStripMenuItem.PerformClick();
                // Undo brings back the frame that the right click removed.
                Assert.Equal(FrameColour, form.srcBitmap.GetPixel(61, 2));
            }
        }

        // The Nature template is 1285x931 with the picture's place at (51, 93, 1183, 745).
        [Fact]
        public void ACollagePutsThePictureIntoTheTemplatesPlace()
        {
            using (Form1 form = Open())
            {
                WithDialog(form, dlg =>
                {
                    Click(Gui.Find<Label_Menu>(dlg, "label_Menu_Collage"));
                    Click(Gui.Find<mailpreview>(dlg, "Effects_Nature").pictureBox1);
                    Assert.Equal(new Size(1285, 931), form.srcBitmap.Size);
                    Assert.Equal("Nature: On", Top(form));
                });
                // (20, 20) lies left of and above the picture's place at (51, 93), so it shows the
                // template's own colour.
                Assert.Equal(Color.FromArgb(230, 230, 230), form.srcBitmap.GetPixel(20, 20));
                // The middle of every stripe, a quarter of the way down the place.
                for (int sx = 2; sx < 64; sx += 4)
                {
                    // Each sx is the middle of a 4 px band, and sx % 8 == 2 marks the black ones.
                    // sx is spread across the 1183 px place: sx = 2 gives x = 51 + 2366 / 64 = 87,
                    // at y = 93 + 186 = 279.
                    Color c = form.srcBitmap.GetPixel(51 + sx * 1183 / 64, 93 + 745 / 4), want = sx % 8 == 2 ? Color.Black : Orange;
                    Assert.True(Math.Abs(c.R - want.R) + Math.Abs(c.G - want.G) + Math.Abs(c.B - want.B) < 30, "stripe at " + sx + ": " + c);
                }
                form.undoToolStripMenuItem.PerformClick();
                Assert.Equal(new Size(64, 48), form.srcBitmap.Size);
            }
        }

        [Fact]
        public void RevertGoesBackToTheOpeningPictureAndLaterStepsStartFromIt()
        {
            using (Form1 form = Open())
            {
                WithDialog(form, dlg =>
                {
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_BW").pictureBox1);
                    Click(Gui.Find<mailpreview>(dlg, "Frame_Wood").pictureBox1);
                    Click(Gui.Find<Control>(dlg, "buttonum_Revert"));
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
                    // Revert clears both the filter and the frame and records Original as the
                    // latest step.
                    Assert.Equal("Original", Top(form));
                    Click(Gui.Find<Button_Effect>(dlg, "Effect_Sepia").pictureBox1);
                    Color c = form.srcBitmap.GetPixel(5, 24);
                    Assert.True(c.R > c.G && c.G > c.B && c.R - c.B > 40, "sepia only: " + c);
                });
                // Undoing the sepia step returns to the reverted picture, not to the earlier wood
                // frame.
                form.undoToolStripMenuItem.PerformClick();
                Assert.Equal(Orange, form.srcBitmap.GetPixel(61, 2));
            }
        }

        [Fact]
        public void CloseEndsTheDialogAndLeavesThePicture()
        {
            using (Form1 form = Open())
            {
                bool open = true;
                WithDialog(form, dlg =>
                {
                    Click(Gui.Find<Control>(dlg, "Buttonum_Close"));
                    open = dlg.Visible;
                }, true);
                Assert.False(open);
                // The only history entry is the opening one, so closing added no step.
                Assert.Single(form.historyListBox1.Items);
                Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
            }
        }
    }
}
