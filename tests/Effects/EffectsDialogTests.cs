using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Properties;
using Xunit;

namespace Tests.Effects
{
    // The Effects dialog (Form_Effect) opened from Form1: each step reaches Form1's picture,
    // preview and history, and undo takes it back.
    public class EffectsDialogTests
    {
        private static readonly Color Orange = Color.FromArgb(200, 100, 50);
        private static readonly Color FrameColour = Color.FromArgb(120, 80, 40); // Resources/Effect/*.png border

        private static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        // The tiles and buttons listen to MouseClick/MouseDoubleClick, which PerformClick does not raise.
        private static void Click(Control c, MouseButtons b = MouseButtons.Left, string what = "OnMouseClick")
        {
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(b, 1, 5, 5, 0) });
        }

        // Form1 showing a 64x48 picture: orange, with black stripes 4 px wide every 8 px (x = 0-3, 8-11, ...).
        private static Form1 Open()
        {
            Preferences.Default.Language = "en-US";
            string file = Path.Combine(Path.GetTempPath(), "effects-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Orange);
                    for (int x = 0; x < 64; x += 8) g.FillRectangle(Brushes.Black, x, 0, 4, 48);
                }
                b.Save(file, ImageFormat.Png);
            }
            Form1 form = new Form1();
            form.Show();
            typeof(Form1).GetMethod("OpenImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
            return form;
        }

        // Opens the dialog from the toolbar (or Edit > Effect), runs act on it, then closes it.
        private static void WithDialog(Form1 form, Action<Form_Effect> act, bool fromMenu = false)
        {
            Exception error = null;
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is Form_Effect && f.Visible)
                        {
                            t.Stop();
                            try { act((Form_Effect)f); } catch (Exception e) { error = e; }
                            if (f.Visible) f.Close();
                            return;
                        }
                };
                t.Start();
                if (fromMenu) form.menuStrip1.Items.Find("effectToolStripMenuItem", true)[0].PerformClick();
                else Click(form.toolBarButton11);
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static string Top(Form1 form)
        {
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
                        Button_Effect tile = Find<Button_Effect>(dlg, n);
                        Click(n == "Effect_Antique" ? (Control)tile : tile.pictureBox1);
                        Assert.NotEqual(Orange, form.srcBitmap.GetPixel(5, 24));
                        Assert.Equal(form.srcBitmap.GetPixel(5, 24), ((Bitmap)form.previewPicture1.Picture).GetPixel(5, 24));
                        Assert.Equal(tile.label1.Text + (tile.say > 0 ? ": 1" : ": On"), Top(form));
                        if (tile.say > 0) Click(tile.pictureBox1, MouseButtons.Right, "OnMouseDoubleClick");
                        else Click(tile.pictureBox1);
                        Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
                        Assert.Equal(tile.label1.Text + ": -", Top(form));
                    }
                    Click(Find<Button_Effect>(dlg, "Effect_ReColor").pictureBox1);
                });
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
                    Click(Find<Button_Effect>(dlg, "Effect_BW").pictureBox1);
                    Click(Find<Button_Effect>(dlg, "Effect_Fade").pictureBox1);
                    once = form.srcBitmap.GetPixel(5, 24);
                    Click(Find<Button_Effect>(dlg, "Effect_Fade").pictureBox1);
                    twice = form.srcBitmap.GetPixel(5, 24);
                    Assert.Equal("Fade: 2", Top(form));
                });
                Assert.True(once.R == once.G && once.G == once.B && once.R > 124, "black-and-white, then faded: " + once);
                Assert.True(twice.R == twice.G && twice.R > once.R, "faded twice: " + twice);
                form.undoToolStripMenuItem.PerformClick();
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
                    Click(Find<Label_Menu>(dlg, "label_Menu_Frames"));
                    Click(Find<mailpreview>(dlg, "Frame_Wood").pictureBox1);
                    Assert.Equal(new Size(64, 48), form.srcBitmap.Size);
                    Assert.Equal(FrameColour, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal("Wood: On", Top(form));
                    Click(Find<mailpreview>(dlg, "Frame_Golden"), MouseButtons.Right);
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal("Frames: -", Top(form));
                });
                form.undoToolStripMenuItem.PerformClick();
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
                    Click(Find<Label_Menu>(dlg, "label_Menu_Collage"));
                    Click(Find<mailpreview>(dlg, "Effects_Nature").pictureBox1);
                    Assert.Equal(new Size(1285, 931), form.srcBitmap.Size);
                    Assert.Equal("Nature: On", Top(form));
                });
                Assert.Equal(Color.FromArgb(230, 230, 230), form.srcBitmap.GetPixel(20, 20));
                // The middle of every stripe, a quarter of the way down the place.
                for (int sx = 2; sx < 64; sx += 4)
                {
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
                    Click(Find<Button_Effect>(dlg, "Effect_BW").pictureBox1);
                    Click(Find<mailpreview>(dlg, "Frame_Wood").pictureBox1);
                    Click(Find<Control>(dlg, "buttonum_Revert"));
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(61, 2));
                    Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
                    Assert.Equal("Original", Top(form));
                    Click(Find<Button_Effect>(dlg, "Effect_Sepia").pictureBox1);
                    Color c = form.srcBitmap.GetPixel(5, 24);
                    Assert.True(c.R > c.G && c.G > c.B && c.R - c.B > 40, "sepia only: " + c);
                });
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
                    Click(Find<Control>(dlg, "Buttonum_Close"));
                    open = dlg.Visible;
                }, true);
                Assert.False(open);
                Assert.Equal(1, form.historyListBox1.Items.Count);
                Assert.Equal(Orange, form.srcBitmap.GetPixel(5, 24));
            }
        }
    }
}
