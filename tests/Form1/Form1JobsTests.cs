/*
 * Tests for the main window that drive a real Form1 through the Gui helpers. Each test builds its
 * own pictures in a new folder and opens them by toolbar, menu, dialog or a simulated drop. Each
 * one then checks the form's public state: srcBitmap, the labels, the thumbnail strip, srt_List,
 * the history list, Zfactor and the view rectangles. Gui.Answer and AnswerAll are always started
 * before the click that shows a modal window, because that click does not return until the window
 * is closed. Gui.Pump and PumpUntil then let queued and background work reach the form before
 * anything is asserted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PhotoSun_13;
using Xunit;

namespace Tests.Form1Jobs
{
    // The main window's jobs, driven through Form1 as Program starts it.
    public class Form1JobsTests
    {
        /// <summary>
        /// Its three channels differ, so a pixel that kept this colour can be told apart from one
        /// an edit turned grey.
        /// </summary>
        private static readonly Color Blue = Color.FromArgb(40, 80, 200);

        /// <summary>
        /// Matches by type name: the file and folder dialogs show up as "DialogForm", and any type
        /// whose name contains "MessageBox" counts as a message box. SaveAs relies on the same
        /// split to decide between filling a name box and pressing OK.
        /// </summary>
        private static bool IsDialog(Form f) { return f.GetType().Name == "DialogForm" || f.GetType().Name.Contains("MessageBox"); }

        // Opens a picture the way a drop onto the picture area does.
        private static void Drop(Form1 form, string path)
        {
            // The drop carries one path in the FileDrop format with Copy as the allowed and chosen
            // effect, which is what the handler receives for a single dragged file or folder.
            Gui.Call(form, "pictureBox3_DragDrop", form.pictureBox3, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // Half a second of message pumping lets the opened picture reach srcBitmap and the
            // labels before the caller asserts.
            Gui.Pump(500);
        }

        // Answers a folder dialog with dir, as picking it in the dialog's tree and OK would.
        private static void Choose(Form dialog, string dir)
        {
            ((FolderBrowserDialog)Gui.Field(dialog, "owner")).SelectedPath = dir;
            // A modally shown form closes as soon as DialogResult is set to anything but None, so
            // ShowDialog returns OK with the path set just above.
            dialog.DialogResult = DialogResult.OK;
        }

        private static void Mouse(Form1 form, string what, int x, int y, MouseButtons button = MouseButtons.Left, int delta = 0)
        {
            // The handler name is built from what, so "MouseWheel" calls OnMouseWheel. The click
            // count is always 1, and delta only matters for the wheel, where 120 is one notch up
            // and -120 one notch down.
            Gui.Call(form.pictureBox3, "On" + what, new MouseEventArgs(button, 1, x, y, delta));
        }

        /// <summary>
        /// The pictures are 40, 50 and 60 wide and all 30 high, so each one's size label differs
        /// only in width.
        /// </summary>
        private static string Folder(out string[] files)
        {
            string dir = Gui.NewFolder();
            // files comes back in creation order; the tests read the strip's own order from
            // PictureThumbs rather than assuming it matches this one.
            files = new[] {
                Gui.Picture(dir, "a.png", 40, 30, Color.Red),
                Gui.Picture(dir, "b.png", 50, 30, Color.Green),
                Gui.Picture(dir, "c.png", 60, 30, Blue) };
            // A non-picture file in the folder, so the counts of 3 below also show that only
            // pictures are listed.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
            return dir;
        }

        /// <summary>
        /// Opening a folder lists it off the UI thread, then fills the strip, shows the first
        /// thumbnail's picture and writes its name and size into label4 and label5.
        /// </summary>
        [Fact]
        public void OpenFolderFromTheToolbarFillsTheStripAndShowsTheFirstPicture()
        {
            string[] files;
            string dir = Folder(out files);
            using (Form1 form = Gui.NewForm1())
            {
                // The loader lists the folder on its own thread; the view is updated on this one.
                bool elsewhere = false;
                // InvokeRequired is true only off the UI thread, so elsewhere records whether any
                // change to label5 came from the loader thread directly.
                form.label5.TextChanged += delegate { elsewhere |= form.InvokeRequired; };
                // The answer is set up before the click because the click blocks inside the folder
                // dialog until it closes.
                Gui.Answer(IsDialog, f => Choose(f, dir), () => Gui.Click(form.toolBarButton1));
                // label5 stays empty until a picture is shown, so its first text marks the end of
                // the load; the extra pump lets any later updates land.
                Gui.PumpUntil(() => form.label5.Text != "");
                Gui.Pump(500);
                Assert.False(elsewhere);
                Assert.Equal(3, form.flowLayoutPanelMain.Controls.Count);
                string first = form.flowLayoutPanelMain.PictureThumbs[0].ImageLocation;
                Assert.Equal(Path.GetFileName(first), form.label4.Text);
                using (Image expected = Image.FromFile(first))
                    Assert.Equal(expected.Size, form.srcBitmap.Size);
                // All three pictures are 30 high, so for the first one shown the size text holds
                // its width followed by "x30", such as "40x30".
                Assert.Contains(form.srcBitmap.Width + "x30", form.label5.Text);
                Assert.Equal(3, form.srt_List.Count);

                // Cancel leaves the strip as it was, clickable.
                Gui.Answer(IsDialog, f => f.DialogResult = DialogResult.Cancel, () => Gui.Click(form.toolBarButton1));
                Assert.True(form.flowLayoutPanelMain.Enabled);

                // A second folder replaces the first one's list.
                Gui.Answer(IsDialog, f => Choose(f, dir), () => Gui.Click(form.toolBarButton1));
                // The same three-picture folder opened again still gives 3 entries, not 6, so a
                // new folder replaces the list instead of adding to it.
                Gui.Pump(1500);
                Assert.Equal(3, form.srt_List.Count);
            }
        }


        [Fact]
        public void OpenFolderFromTheMenuShowsItsPictures()
        {
            string[] files;
            string dir = Folder(out files);
            using (Form1 form = Gui.NewForm1())
            {
                // The menu path is checked on its own, since it is a different entry point from
                // toolBarButton1.
                Gui.Answer(IsDialog, f => Choose(f, dir), () => Gui.Menu(form, "openDirectoryToolStripMenuItem1").PerformClick());
                Gui.PumpUntil(() => form.flowLayoutPanelMain.Controls.Count == 3);
                Assert.Equal(3, form.flowLayoutPanelMain.Controls.Count);
                Assert.NotNull(form.srcBitmap);

                // A folder with no picture leaves the picture and its preview as they were.
                Size shown = form.srcBitmap.Size;
                // The new folder has no files at all; the same form is reused so the earlier
                // picture's size can be compared.
                Gui.Answer(IsDialog, f => Choose(f, Gui.NewFolder()), () => Gui.Menu(form, "openDirectoryToolStripMenuItem1").PerformClick());
                Gui.Pump(1000);
                // The shown picture keeps its size after the empty folder, so nothing replaced or
                // cleared it.
                Assert.Equal(shown, form.srcBitmap.Size);
                Assert.True(form.previewPicture1.Picture.Width > 0); // not disposed
            }
        }

        /// <summary>
        /// Before anything is open, the picture tools are disabled; opening through the file dialog
        /// enables them and starts the history.
        /// </summary>
        [Fact]
        public void OpenOnePictureThroughTheDialog()
        {
            string file = Gui.Picture(Gui.NewFolder(), "one.png", 70, 40, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                // Nothing open: the tools, the slideshow among them, wait for a picture.
                Assert.False(form.toolBarButton16.Enabled);
                Assert.False(Gui.Menu(form, "fitOnScreenToolStripMenuItem").Enabled);
                Gui.Answer(IsDialog, f =>
                {
                    // The empty combo box is taken as the dialog's file name box; the full path
                    // typed there is what Open then loads.
                    foreach (Control c in f.Controls)
                        if (c is ComboBox && c.Text == "") c.Text = file;
                    Gui.Press(f, "Open");
                }, () => Gui.Click(form.toolBarButton2));
                Gui.Pump(500);
                Assert.Equal(new Size(70, 40), form.srcBitmap.Size);
                Assert.Equal("one.png", form.label4.Text);
                // Opening a picture counts as one history entry; each later edit adds one more.
                Assert.Single(form.historyListBox1.Items);
                // toolBarButton16 is the slideshow, disabled while nothing is open, as the comment
                // above notes.
                Assert.True(form.toolBarButton16.Enabled);
            }
        }

        [Fact]
        public void DroppingAFileOrAFolderOpensIt()
        {
            string[] files;
            string dir = Folder(out files);
            string single = Gui.Picture(Gui.NewFolder(), "dropped.png", 33, 22, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                // Dropping a single file opens it directly, with no dialog.
                Drop(form, single);
                Assert.Equal(new Size(33, 22), form.srcBitmap.Size);
                Assert.Equal("dropped.png", form.label4.Text);

                // Whatever dialog the folder drop shows is simply closed; the strip must still
                // fill with the folder's three pictures.
                Gui.Answer(IsDialog, f => f.Close(), () => Drop(form, dir));
                Gui.PumpUntil(() => form.flowLayoutPanelMain.Controls.Count == 3);
                Assert.Equal(3, form.flowLayoutPanelMain.Controls.Count);
                Assert.Equal(3, form.srt_List.Count);
                // Every generated picture path must be in srt_List, and the text file must not be.
                Assert.All(files, f => Assert.Contains(f, form.srt_List));

                // Dropped text is no file: nothing opens.
                Gui.Call(form, "pictureBox3_DragDrop", form.pictureBox3, new DragEventArgs(new DataObject(DataFormats.Text, "words"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The strip still holds the three thumbnails from the folder drop.
                Assert.Equal(3, form.flowLayoutPanelMain.Controls.Count);
            }
        }

        [Fact]
        public void ClickingAThumbnailShowsThatPicture()
        {
            string[] files;
            string dir = Folder(out files);
            using (Form1 form = Gui.NewForm1())
            {
                Gui.Answer(IsDialog, f => Choose(f, dir), () => Gui.Click(form.toolBarButton1));
                Gui.PumpUntil(() => form.label5.Text != "");
                // The last thumbnail is clicked so the result differs from the first picture,
                // which a folder open already shows.
                PictureThumb last = form.flowLayoutPanelMain.PictureThumbs[2];
                // A left press at (3, 3) falls inside the thumbnail and is enough to select it; no
                // mouse up is sent.
                Gui.Call(last, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
                Gui.Pump(300);
                Assert.Equal(Path.GetFileName(last.ImageLocation), form.label4.Text);
                using (Image expected = Image.FromFile(last.ImageLocation))
                    Assert.Equal(expected.Size, form.srcBitmap.Size);
            }
        }

        [Fact]
        public void ZoomWithTheWheelTheContextMenuAndTheKeypad()
        {
            string file = Gui.Picture(Gui.NewFolder(), "z.png", 200, 100, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                // Actual pixels sets the zoom to exactly 1, a known start for the steps below.
                Gui.Menu(form, "actualPixelsToolStripMenuItem").PerformClick();
                Assert.Equal(1f, form.Zfactor);
                Mouse(form, "MouseWheel", 50, 50, MouseButtons.None, 120);
                // One wheel notch up from 1 gives 1.2 and one notch down returns to 1, checked to
                // 3 decimals.
                Assert.Equal(1.2f, form.Zfactor, 3);
                Mouse(form, "MouseWheel", 50, 50, MouseButtons.None, -120);
                Assert.Equal(1f, form.Zfactor, 3);
                Gui.Menu(form, "zoomToolStripMenuItem").PerformClick();
                // The context menu's zoom in steps to 1.3, a different step from the wheel's; zoom
                // out returns to 1.
                Assert.Equal(1.3f, form.Zfactor, 3);
                Gui.Menu(form, "zoomToolStripMenuItem2").PerformClick();
                Assert.Equal(1f, form.Zfactor, 3);
                // The keypad plus and minus keys act on key up and use the same 1.3 step as the
                // menu.
                Gui.Call(form, "OnKeyUp", new KeyEventArgs(Keys.Add));
                Assert.Equal(1.3f, form.Zfactor, 3);
                Gui.Call(form, "OnKeyUp", new KeyEventArgs(Keys.Subtract));
                Assert.Equal(1f, form.Zfactor, 3);
            }
        }

        [Fact]
        public void FitOnScreenAndAutoFitOnResize()
        {
            // A 3000x1000 picture is larger than any client area here, so fitting must shrink it
            // below 1.
            string file = Gui.Picture(Gui.NewFolder(), "big.png", 3000, 1000, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Menu(form, "actualPixelsToolStripMenuItem").PerformClick();
                Gui.Menu(form, "fitOnScreenToolStripMenuItem").PerformClick();
                // The fit zoom is the smaller of the two side ratios; a 900x600 client area, for
                // example, gives min(0.3, 0.6) = 0.3.
                float fit = Math.Min(form.pictureBox3.ClientSize.Width / 3000f, form.pictureBox3.ClientSize.Height / 1000f);
                Assert.Equal(fit, form.Zfactor, 3);
                // Narrowing the window shrinks the client width, and after a pump the zoom must
                // follow without another menu click.
                form.Width -= 200;
                Gui.Pump(200);
                float refit = Math.Min(form.pictureBox3.ClientSize.Width / 3000f, form.pictureBox3.ClientSize.Height / 1000f);
                Assert.True(refit < fit);
                Assert.Equal(refit, form.Zfactor, 3);
            }
        }

        [Fact]
        public void PanByDraggingAndThroughThePreview()
        {
            // At zoom 1 a 2000x1500 picture overflows the view, so there is room to pan both ways.
            string file = Gui.Picture(Gui.NewFolder(), "pan.png", 2000, 1500, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Menu(form, "actualPixelsToolStripMenuItem").PerformClick();
                RectangleF start = form.Mrec;
                // The drag moves the pointer 50 left and 40 up, and Mrec's origin moves 50 right
                // and 40 down: the view follows the drag's opposite direction.
                Mouse(form, "MouseDown", 300, 300);
                Mouse(form, "MouseMove", 250, 260);
                Mouse(form, "MouseUp", 250, 260);
                Assert.Equal(start.X + 50, form.Mrec.X, 1);
                Assert.Equal(start.Y + 40, form.Mrec.Y, 1);

                float x = form.Mrec.X;
                // The preview passes a fraction of the picture: 0.1 of the 2000 wide picture at
                // zoom 1 moves Mrec.X by 200.
                form.OnScrollPictureEvent(0.1f, 0f);
                Assert.Equal(x + 200, form.Mrec.X, 1);
            }
        }

        [Fact]
        public void RotateSwapsTheSidesAndAddsAHistoryEntry()
        {
            string file = Gui.Picture(Gui.NewFolder(), "r.png", 60, 20, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Click(form.toolBarButton10);
                // A 60x20 picture turned 90 degrees becomes 20x60.
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
                // Two entries, the open and the rotate, with the newest at index 0.
                Assert.Equal(2, form.historyListBox1.Items.Count);
                Assert.Equal("Rotate", form.historyListBox1.Items[0]);
            }
        }

        [Fact]
        public void FlipMirrorsThePicture()
        {
            string file = Gui.Picture(Gui.NewFolder(), "f.png", 30, 20, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Menu(form, "flipHorizontalToolStripMenuItem").PerformClick();
                // After a horizontal flip, column 29 must read red 0 and column 0 red 255, so what
                // was at each edge has swapped sides.
                Assert.Equal(0, form.srcBitmap.GetPixel(29, 5).R);
                Assert.Equal(255, form.srcBitmap.GetPixel(0, 5).R);
                Gui.Menu(form, "flipVerticalToolStripMenuItem1").PerformClick();
                Assert.Equal(0, form.srcBitmap.GetPixel(29, 0).R);
                // Open plus two flips gives three history entries.
                Assert.Equal(3, form.historyListBox1.Items.Count);
            }
        }

        // Opens the resize dialog from the toolbar and lets set fill it before its button is clicked.
        private static void Resize(Form1 form, Action<Form_Resize> set)
        {
            // Answer's typed form waits for a Form_Resize rather than matching by IsDialog;
            // specialButton1 applies the values set here.
            Gui.Answer<Form_Resize>(r => { set(r); Gui.Click(r.specialButton1); }, () => Gui.Click(form.toolBarButton9));
        }

        [Fact]
        public void ResizeKeepsTheRatioOrNotWithEachInterpolation()
        {
            string file = Gui.Picture(Gui.NewFolder(), "s.png", 80, 40, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                // With the ratio kept, a width of 40 for the 80x40 picture gives a height of 40 *
                // 40 / 80 = 20.
                Resize(form, r => r.textBox1.Text = "40");
                Assert.Equal(new Size(40, 20), form.srcBitmap.Size);
                Assert.Equal("Resize", form.historyListBox1.Items[0]);
                for (int i = 0; i < 5; i++)
                {
                    int w = 30 + i;
                    // Each pass unchecks the ratio and picks combo entry i, so five interpolations
                    // are each used once. Widths 30 to 34 with height 25 make every pass's result
                    // distinct.
                    Resize(form, r => { r.ratioCheck.Checked = false; r.comboBox1.SelectedIndex = i; r.textBox1.Text = w.ToString(); r.textBox2.Text = "25"; });
                    Assert.Equal(new Size(w, 25), form.srcBitmap.Size);
                }
                // Sides are kept to 1..5000, the picture filling the whole canvas.
                Resize(form, r => { r.ratioCheck.Checked = false; r.textBox1.Text = "6000"; r.textBox2.Text = "2500"; });
                // 6000 is held to 5000, while 2500 is within range and kept.
                Assert.Equal(new Size(5000, 2500), form.srcBitmap.Size);
                // (3750, 1250) lies far outside the previous 34x25 picture, so red there means the
                // picture was scaled to the new size.
                Assert.Equal(Color.Red.ToArgb(), form.srcBitmap.GetPixel(3750, 1250).ToArgb());
            }
        }

        [Fact]
        public void CropWithAHandleThenApplyOrCancel()
        {
            string file = Gui.Picture(Gui.NewFolder(), "c.png", 400, 200, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                // At zoom 1 screen pixels match picture pixels, so the handle drags below change
                // the crop by the same amounts.
                Gui.Menu(form, "actualPixelsToolStripMenuItem").PerformClick();
                Gui.Click(form.toolBarButton14);
                Assert.True(form.panel_Crop.Visible);
                Rectangle r = form.rect;
                // The starting crop box on a 400x200 picture is 100x50, a quarter of each side.
                Assert.Equal(new Size(100, 50), r.Size);
                // The right-bottom handle, dragged 20 right and 10 down.
                Mouse(form, "MouseDown", r.Right, r.Bottom);
                Mouse(form, "MouseMove", r.Right + 20, r.Bottom + 10);
                Mouse(form, "MouseUp", r.Right + 20, r.Bottom + 10);
                // Dragging the bottom-right handle by (20, 10) grows the box from 100x50 to 120x60
                // with its top-left corner fixed.
                Assert.Equal(new Size(120, 60), form.rect.Size);
                // The left-up handle, dragged 10 right.
                Mouse(form, "MouseDown", r.Left, r.Top);
                Mouse(form, "MouseMove", r.Left + 10, r.Top);
                Mouse(form, "MouseUp", r.Left + 10, r.Top);
                // Dragging the top-left handle 10 right moves X by 10 and narrows the box to 110
                // while the right edge stays, giving 110x60.
                Assert.Equal(new Rectangle(r.X + 10, r.Y, 110, 60), form.rect);
                // buttonum2 applies the crop, so the picture becomes the box's 110x60; buttonum3
                // later closes the panel without changing it.
                Gui.Click(Gui.Find<Control>(form, "buttonum2"));
                Assert.Equal(new Size(110, 60), form.srcBitmap.Size);
                Assert.False(form.panel_Crop.Visible);
                Assert.Equal("Crop", form.historyListBox1.Items[0]);

                Gui.Click(form.toolBarButton14);
                Gui.Click(Gui.Find<Control>(form, "buttonum3"));
                Assert.False(form.panel_Crop.Visible);
                Assert.Equal(new Size(110, 60), form.srcBitmap.Size);
            }
        }

        [Fact]
        public void StraightenWithTheSliderThenApplyOrCancel()
        {
            string file = Gui.Picture(Gui.NewFolder(), "t.png", 200, 100, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                TrackBarS slider = Gui.Find<TrackBarS>(form, "trackBarS1");
                Gui.Click(form.toolBarButton6);
                // Setting the slider directly updates the angle shown in label29.
                slider.Value = 10;
                Assert.Equal("10", Gui.Find<Label>(form, "label29").Text);
                Gui.Click(Gui.Find<Control>(form, "buttonum2"));
                Assert.Equal("Straighten", form.historyListBox1.Items[0]);
                Size straightened = form.srcBitmap.Size;
                // Turning by 10 degrees and applying gives a picture smaller than 200x100 on both
                // sides.
                Assert.True(straightened.Width < 200 && straightened.Height < 100, straightened.ToString());

                Gui.Click(form.toolBarButton6);
                slider.Value = 20;
                Gui.Click(Gui.Find<Control>(form, "buttonum3"));
                // Cancel keeps the straightened size and puts the slider back to 0.
                Assert.Equal(straightened, form.srcBitmap.Size);
                Assert.Equal(0, slider.Value);
            }
        }

        // Straighten's bounds are shared statics: each call starts them afresh, so an earlier,
        // larger call leaves no trace in the canvas or in where the picture sits on it. The later
        // call turns by 0 degrees: Mono's GDI+ leaves TransformPoints unrotated.
        [Fact]
        public void StraightenBoundsComeFromEachCallAlone()
        {
            using (Bitmap big = new Bitmap(200, 100))
            using (Bitmap small = new Bitmap(100, 50))
            {
                // The first call, on the larger picture, leaves the shared statics at values
                // bigger than the small picture's.
                PhotoSun_13.Forms.Straighten.RotateImages(big, 10, false).Dispose();
                using (Image same = PhotoSun_13.Forms.Straighten.RotateImages(small, 0, true))
                    Assert.Equal(new Size(100, 50), same.Size);
                // recet must hold only the small picture's bounds at the origin, with nothing left
                // over from the 200x100 call.
                Assert.Equal(new Rectangle(0, 0, 100, 50), PhotoSun_13.Forms.Straighten.recet);
                PhotoSun_13.Forms.Straighten.RotateImages(big, 10, false).Dispose();
                // Even with a rectangle passed at (7, 9), the result sits at the origin with the
                // small picture's size, after the big call was run again.
                Assert.Equal(new Rectangle(0, 0, 100, 50), PhotoSun_13.Forms.Straighten.Rotates(small, 0, new Rectangle(7, 9, 100, 50)));
            }
        }

        [Fact]
        public void RedEyeTurnsRedPixelsGreyInsideTheDraggedBox()
        {
            string dir = Gui.NewFolder();
            string file = Path.Combine(dir, "eye.png");
            using (Bitmap b = new Bitmap(100, 100))
            {
                // A 20x20 red square at (40, 40) on blue, so (50, 50) lies inside it and (5, 5)
                // outside.
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Blue); g.FillRectangle(Brushes.Red, 40, 40, 20, 20); }
                b.Save(file, ImageFormat.Png);
            }
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Menu(form, "actualPixelsToolStripMenuItem").PerformClick();
                Gui.Click(form.toolBarButton8);
                // Brec's corner is where the picture starts inside pictureBox3, so adding picture
                // offsets at zoom 1 gives screen points.
                int x0 = (int)form.Brec.X, y0 = (int)form.Brec.Y;
                // The move before the press places the tool at the start point; the drag then
                // spans picture pixels 30 to 70, which holds the whole square.
                Mouse(form, "MouseMove", x0 + 30, y0 + 30);
                Mouse(form, "MouseDown", x0 + 30, y0 + 30);
                Mouse(form, "MouseMove", x0 + 60, y0 + 60);
                Mouse(form, "MouseMove", x0 + 70, y0 + 70);
                Mouse(form, "MouseUp", x0 + 70, y0 + 70);
                Color c = form.srcBitmap.GetPixel(50, 50);
                // Equal channels mean the red pixel was made grey; the blue corner outside the box
                // must stay exactly Blue.
                Assert.True(c.R == c.G && c.G == c.B, c.ToString());
                Assert.Equal(Blue.ToArgb(), form.srcBitmap.GetPixel(5, 5).ToArgb());
                Assert.Equal("Red Eye", form.historyListBox1.Items[0]);
            }
        }

        [Fact]
        public void UndoAndRedoFromTheMenuAndTheHistoryList()
        {
            string file = Gui.Picture(Gui.NewFolder(), "u.png", 60, 20, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                // After the open and one rotate, the history holds two steps to move between.
                Gui.Click(form.toolBarButton10);
                Gui.Menu(form, "undoToolStripMenuItem").PerformClick();
                Assert.Equal(new Size(60, 20), form.srcBitmap.Size);
                // Red 255 at the centre confirms the undone picture's pixels came back, not just
                // its size.
                Assert.Equal(255, form.srcBitmap.GetPixel(30, 10).R);
                Gui.Menu(form, "redoToolStripMenuItem").PerformClick();
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);

                // The history list is entered, a row picked and then left; picking index 1, the
                // older entry, brings back the opened 60x20 picture.
                Gui.Call(form.historyListBox1, "OnMouseEnter", EventArgs.Empty);
                form.historyListBox1.SelectedIndex = 1;
                Gui.Call(form.historyListBox1, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(new Size(60, 20), form.srcBitmap.Size);

                // New edits from the picked row, then Undo, a new edit and Undo: each Undo one step back.
                Gui.Click(form.toolBarButton10);
                // From the picked row, two rotates give 20x60 and then 60x20, and Undo goes one
                // step back to 20x60.
                Gui.Click(form.toolBarButton10);
                Gui.Menu(form, "undoToolStripMenuItem").PerformClick();
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
                // One more rotate gives 60x20 and Undo returns to 20x60, one step again.
                Gui.Click(form.toolBarButton10);
                Gui.Menu(form, "undoToolStripMenuItem").PerformClick();
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
            }
        }

        [Fact]
        public void SaveOverwritesAfterTheQuestionAndSaveAsWritesAnotherFormat()
        {
            string dir = Gui.NewFolder();
            string file = Gui.Picture(dir, "save.png", 60, 20, Color.Red);
            string copy = Path.Combine(dir, "copy.bmp");
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Click(form.toolBarButton10);
                // The overwrite question shown by Save is answered OK, and the file on disk then
                // holds the rotated 20x60 picture.
                Gui.Answer(IsDialog, f => Gui.Press(f, "OK"), () => Gui.Click(form.toolBarButton3));
                using (Image saved = Image.FromFile(file)) Assert.Equal(new Size(20, 60), saved.Size);

                // Saved again, now that the thumbnail holds the saved picture.
                Gui.Click(form.toolBarButton10);
                // AnswerAll returns 0: this second save shows no dialog at all, yet the file is
                // rewritten as 60x20.
                Assert.Equal(0, AnswerAll(f => Gui.Press(f, "OK"), () => Gui.Menu(form, "saveToolStripMenuItem1").PerformClick()));
                using (Image saved = Image.FromFile(file)) Assert.Equal(new Size(60, 20), saved.Size);

                Gui.Click(form.toolBarButton10);
                SaveFileDialog sfd = (SaveFileDialog)Gui.Field(form, "sfd");
                Gui.Answer(IsDialog, f =>
                {
                    foreach (Control c in f.Controls)
                        if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = copy;
                    Gui.Press(f, "Save");
                }, () => Gui.Menu(form, "saveAsToolStripMenuItem1").PerformClick());
                using (Image saved = Image.FromFile(copy))
                {
                    Assert.Equal(new Size(20, 60), saved.Size);
                    Assert.Equal(ImageFormat.Bmp.Guid, saved.RawFormat.Guid);
                }

                // A four-letter extension typed under another type still picks its encoder.
                string jpeg = Path.Combine(dir, "copy.jpeg");
                // Exactly one dialog, the save dialog, opens, and the file is written as JPEG.
                Assert.Equal(1, AnswerAll(f => SaveAs(f, jpeg), () => Gui.Menu(form, "saveAsToolStripMenuItem1").PerformClick()));
                using (Image saved = Image.FromFile(jpeg)) Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
            }
        }

        [Fact]
        public void AFailedSaveKeepsTheEditsAndTheHistory()
        {
            string dir = Gui.NewFolder();
            // PNG data under an extension that Save does not write.
            string file = Gui.Picture(dir, "kept.tif", 60, 20, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                Gui.Click(form.toolBarButton10);
                // One dialog is counted, and pressing OK closes it; afterwards the file on disk is
                // still the unedited 60x20 picture.
                Assert.Equal(1, AnswerAll(f => Gui.Press(f, "OK"), () => Gui.Menu(form, "saveToolStripMenuItem1").PerformClick()));
                using (Image kept = Image.FromFile(file)) Assert.Equal(new Size(60, 20), kept.Size);
                // The failed save leaves the edited 20x60 picture and both history entries in
                // place.
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
                Assert.Equal(2, form.historyListBox1.Items.Count);

                // Save As into a missing folder: one error, and the picture stays as edited.
                Assert.Equal(2, AnswerAll(f => SaveAs(f, Path.Combine(dir, "missing", "copy.png")), () => Gui.Menu(form, "saveAsToolStripMenuItem1").PerformClick()));
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
                Assert.Equal(2, form.historyListBox1.Items.Count);

                // Closing with Yes to the save question: the save fails, so the window stays.
                AnswerAll(f => { try { Gui.Press(f, "Yes"); } catch (InvalidOperationException) { Gui.Press(f, "OK"); } }, () => form.Close());
                // The save behind the Yes fails, so Close is abandoned and the form is not
                // disposed.
                Assert.False(form.IsDisposed);
                Assert.Equal(new Size(20, 60), form.srcBitmap.Size);
            }
        }

        [Fact]
        public void SavingAPictureWithoutADateTakenWritesNoneAfterOneWithADate()
        {
            string dir = Gui.NewFolder();
            string dated = Gui.Picture(dir, "dated.jpg", 40, 30, Color.Red, ImageFormat.Jpeg);
            string plain = Gui.Picture(dir, "plain.jpg", 40, 30, Color.Red, ImageFormat.Jpeg);
            // Only the first file gets a date taken, written into its metadata with TagLib.
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(dated))
            {
                f.EnsureAvailableTags();
                f.ImageTag.DateTime = new DateTime(2020, 1, 2, 3, 4, 5);
                f.Save();
            }
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, dated);
                // The dated picture is opened first, so its date is known to the form before the
                // plain one is shown.
                Drop(form, plain);
                Gui.Click(form.toolBarButton10);
                // Saving the edited plain picture must not carry over the date read from the first
                // one.
                Gui.Menu(form, "saveToolStripMenuItem1").PerformClick();
            }
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(plain))
                Assert.Null(f.ImageTag.DateTime);
        }

        // Answers each dialog that open shows with act, and returns how many there were.
        private static int AnswerAll(Action<Form> act, Action open)
        {
            // Counts the dialogs handled, and is returned once open has finished.
            int shown = 0;
            // The form last answered; it is skipped so that a dialog still visible on a later tick
            // is not counted or answered twice.
            Form last = null;
            // The WinForms timer ticks on the UI thread, so it still fires while open blocks
            // inside a modal loop, every 100 ms.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    // At most one dialog is handled per tick: the return ends the scan after the
                    // first match.
                    foreach (Form f in Application.OpenForms)
                        if (f.Visible && f != last && IsDialog(f)) { last = f; shown++; act(f); return; }
                };
                t.Start();
                // open runs on this thread and returns once its last modal window has closed; the
                // timer is then stopped and disposed.
                open();
            }
            return shown;
        }

        // Fills the save dialog's name box with path and presses Save; a message box gets OK.
        private static void SaveAs(Form dialog, string path)
        {
            // Anything other than the file dialog, such as an error box, gets OK and no typed
            // name.
            if (dialog.GetType().Name != "DialogForm") { Gui.Press(dialog, "OK"); return; }
            foreach (Control c in dialog.Controls)
                if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
            Gui.Press(dialog, "Save");
        }

        [Fact]
        public void UnsavedChangesAreAskedForBeforeOpeningAnotherPictureOrClosing()
        {
            string dir = Gui.NewFolder();
            string first = Gui.Picture(dir, "first.png", 60, 20, Color.Red);
            string second = Gui.Picture(dir, "second.png", 30, 30, Color.Red);
            // No using block, since the test expects Close to dispose the form itself.
            Form1 form = Gui.NewForm1();
            Drop(form, first);
            Gui.Click(form.toolBarButton10);
            int asked = 0;
            // Dropping another picture over an unsaved edit asks once; Cancel keeps the first
            // picture open.
            Gui.Answer(IsDialog, f => { asked++; Gui.Press(f, "Cancel"); }, () => Drop(form, second));
            Assert.Equal(1, asked);
            Assert.Equal("first.png", form.label4.Text);
            // Answering No on close discards the edit, so the form is disposed and the file keeps
            // its original 60x20.
            Gui.Answer(IsDialog, f => { asked++; Gui.Press(f, "No"); }, () => form.Close());
            Assert.Equal(2, asked);
            Assert.True(form.IsDisposed);
            using (Image kept = Image.FromFile(first)) Assert.Equal(new Size(60, 20), kept.Size);
        }

        [Fact]
        public void PanelsShowAndHideFromTheWindowMenu()
        {
            using (Form1 form = Gui.NewForm1())
            {
                // Each Window menu entry toggles its panel: hidden bands show as height 0, and
                // hidden side panels as not Visible.
                Gui.Menu(form, "showMenuToolStripMenuItem").PerformClick();
                Assert.Equal(0, form.panel1.Height);
                Gui.Menu(form, "showToolbarToolStripMenuItem").PerformClick();
                Assert.False(form.panel2.Visible);
                Gui.Menu(form, "previewPanelToolStripMenuItem").PerformClick();
                Assert.False(form.panel7.Visible);
                // Hiding the preview hides panel7 only; panel5 disappears only when the history
                // panel is hidden.
                Assert.True(form.panel5.Visible);
                Gui.Menu(form, "historyPanelToolStripMenuItem").PerformClick();
                Assert.False(form.panel5.Visible);
                Gui.Menu(form, "imageFilePanelToolStripMenuItem").PerformClick();
                Assert.Equal(0, form.panel3.Height);
                // Toggling the file panel, history panel and menu a second time brings them back
                // at 109 and 24 pixels high.
                Gui.Menu(form, "imageFilePanelToolStripMenuItem").PerformClick();
                Gui.Menu(form, "historyPanelToolStripMenuItem").PerformClick();
                Gui.Menu(form, "showMenuToolStripMenuItem").PerformClick();
                Assert.Equal(109, form.panel3.Height);
                Assert.True(form.panel5.Visible && form.panel8.Visible);
                Assert.Equal(24, form.panel1.Height);
            }
        }

        [Fact]
        public void ScreenModesAndEscape()
        {
            using (Form1 form = Gui.NewForm1())
            {
                // Full screen removes the border and hides the menu strip; Escape, handled on key
                // up, restores both.
                Gui.Menu(form, "fullScreenToolStripMenuItem").PerformClick();
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.False(form.menuStrip1.Visible);
                Gui.Call(form, "OnKeyUp", new KeyEventArgs(Keys.Escape));
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                Assert.True(form.menuStrip1.Visible);
                // This mode keeps the menu strip while removing the border; Normal then brings the
                // sizable border back.
                Gui.Menu(form, "fullScreenWithMenubarToolStripMenuItem").PerformClick();
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.True(form.menuStrip1.Visible);
                Gui.Menu(form, "normalToolStripMenuItem").PerformClick();
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            }
        }

        [Fact]
        public void RightClickOpensTheContextMenu()
        {
            string file = Gui.Picture(Gui.NewFolder(), "m.png", 60, 20, Color.Red);
            using (Form1 form = Gui.NewForm1())
            {
                Drop(form, file);
                // A right button press on the picture area shows the context menu.
                Mouse(form, "MouseDown", 40, 40, MouseButtons.Right);
                ContextMenuStrip menu = Gui.ContextMenu(form);
                Assert.True(menu.Visible);
                // Closing the menu stops it from staying open while the form is disposed.
                menu.Close();
            }
        }
    }
}
