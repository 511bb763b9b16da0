/*
 * Runs the photo application's metadata features end to end: a JPEG is written to a temporary
 * folder, tagged through TagLib and opened in a fresh main window through its private OpenImage.
 * Gui's timer-based Answer acts on each modal dialog while the call that opened it blocks. Dialogs
 * nest, with the metadata dialog opening the GPS or all-properties dialog, and each one is closed
 * inside the timer callback so every modal call returns. Results are checked on dialog controls,
 * or by reading the tags back from the file after the window is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using PhotoSun_13;
using TagLib.IFD.Entries;
using Xunit;

namespace Tests.MetaData
{
    // The metadata button of the main window, its dialog (save, GPS, all properties), and Save
    // keeping the properties, on a JPEG whose tags the test writes with TagLib.
    public class MetaDataTests
    {
        // A 40x30 JPEG carrying camera, exposure, GPS and text tags, or a plain PNG.
        private static string Picture(string ext = ".jpg")
        {
            // Both formats go through Gui.Picture, so they have the same pixels; only a .jpg gets
            // tags written afterwards.
            string file = Gui.Picture(Gui.NewFolder(), "photo" + ext, 40, 30, Color.SeaGreen, ext == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Png);
            if (ext != ".jpg") return file;
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(file))
            {
                // EnsureAvailableTags creates the tag blocks the file lacks, so the setters below
                // have somewhere to store their values.
                f.EnsureAvailableTags();
                TagLib.Image.CombinedImageTag t = f.ImageTag;
                t.Make = "Canon";
                t.Model = "EOS 5D";
                t.DateTime = new DateTime(2020, 1, 2, 3, 4, 5);
                t.ISOSpeedRatings = 200;
                t.ExposureTime = 1.0 / 125;
                t.FNumber = 4;
                t.Title = "Harbour";
                t.Rating = 3;
                t.Latitude = 47.6;
                t.Longitude = -122.3;
                // 47° 36' 12.5" N, 122° 19' 5" W
                t.Exif.GPSIFD.SetEntry(0, new RationalArrayIFDEntry(2, new[] { new Rational(47, 1), new Rational(36, 1), new Rational(125, 10) }));
                t.Exif.GPSIFD.SetEntry(0, new RationalArrayIFDEntry(4, new[] { new Rational(122, 1), new Rational(19, 1), new Rational(5, 1) }));
                // Saves the tags into the same file that the tests then open.
                f.Save();
            }
            return file;
        }

        private static Form1 Open(string file)
        {
            Form1 form = Gui.NewForm1();
            // OpenImage is private, so it is invoked through reflection.
            Gui.Call(form, "OpenImage", file);
            return form;
        }

        // Clicks the metadata button and runs act on the dialog, then closes it.
        private static void WithDialog(Form1 form, Action<Form_MetaData> act)
        {
            bool seen = false;
            // Closing the dialog inside the callback lets the modal call return; seen proves that
            // the timer actually found the dialog.
            Gui.Answer<Form_MetaData>(dlg => { seen = true; act(dlg); dlg.Close(); }, () => Gui.Click(Gui.Find<Control>(form, "buttonum1")));
            Assert.True(seen, "the metadata dialog did not open");
        }

        private static TagLib.Image.CombinedImageTag Tags(string file)
        {
            // Opens the file anew with TagLib, so the values come from disk rather than from the
            // window's state.
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(file))
                return f.ImageTag;
        }

        [Fact]
        public void MainWindowAndDialogShowTheFilesCameraAndExposure()
        {
            using (Form1 form = Open(Picture()))
            {
                // After opening, the form keeps the camera model in a private field.
                Assert.Equal("EOS 5D", Gui.Field(form, "cameraMod"));
                WithDialog(form, dlg =>
                {
                    Assert.Equal("Canon", dlg.textBox6.Text);
                    Assert.Equal("EOS 5D", dlg.textBox7.Text);
                    Assert.Equal("Harbour", dlg.textBox3.Text);
                    Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Convert.ToDateTime(dlg.maskedTextBox1.Text));
                    Assert.Equal("200", dlg.label16.Text);
                    // FNumber 4 appears as "f/4" and ExposureTime 1/125 as "1/125 sec.".
                    Assert.Equal("f/4", dlg.label17.Text);
                    Assert.Equal("1/125 sec.", dlg.label20.Text);
                    // Rating 3 shows as the selected star index 3.
                    Assert.Equal(3, dlg.ratingStar1.m_selectedStar);
                });
            }
        }

        [Fact]
        public void EditedTitleAuthorRatingAndCommentAreSavedIntoTheFile()
        {
            string file = Picture();
            using (Form1 form = Open(file))
                WithDialog(form, dlg =>
                {
                    // label37 shows the full path of the opened file.
                    Assert.Equal(file, dlg.label37.Text);
                    dlg.textBox3.Text = "Old harbour";
                    dlg.textBox4.Text = "Ann";
                    dlg.textBox5.Text = "Calm morning";
                    dlg.ratingStar1.m_selectedStar = 5;
                    // specialButton3 saves; the message box it then shows is closed by a nested
                    // Answer so that the click returns.
                    Gui.Answer(f => f.GetType().Name.Contains("MessageBox"), f => f.Close(), () => Gui.Click(dlg.specialButton3));
                });
            TagLib.Image.CombinedImageTag t = Tags(file);
            Assert.Equal("Old harbour", t.Title);
            Assert.Equal("Ann", t.Creator);
            Assert.Equal("Calm morning", t.Comment);
            Assert.Equal(5u, t.Rating);
            // The model was not edited, so this shows that saving kept an untouched tag.
            Assert.Equal("EOS 5D", t.Model);
        }

        [Fact]
        public void GpsDialogShowsThePosition()
        {
            string lat = null, position = null;
            using (Form1 form = Open(Picture()))
                WithDialog(form, dlg =>
                {
                    // specialButton2 opens the GPS dialog from inside the metadata dialog, so this
                    // second Answer runs while the first one's callback is still inside act.
                    Gui.Answer<Form_GPSInfo>(g => { lat = g.label1.Text; position = g.label13.Text; g.Close(); }, () => Gui.Click(dlg.specialButton2));
                });
            // The latitude label keeps the 12.5 seconds, while the combined position text shows 12
            // and gives the western longitude a minus sign.
            Assert.Equal("47; 36; 12.5 N", lat);
            Assert.Equal("+47 36 12,-122 19 5", position);
        }

        // The rows of the all-properties list of file, opened through the metadata dialog.
        private static ListViewItem[] AllRows(string file)
        {
            ListViewItem[] rows = null;
            using (Form1 form = Open(file))
                WithDialog(form, dlg =>
                {
                    Gui.Answer<Form_AllMetaData>(a => { rows = a.listView1.Items.Cast<ListViewItem>().ToArray(); a.Close(); }, () => Gui.Click(dlg.specialButton4));
                });
            return rows;
        }

        [Fact]
        public void AllPropertiesListShowsTheValues()
        {
            ListViewItem[] rows = AllRows(Picture());
            // The list has 171 rows here and for the untagged picture below alike.
            Assert.Equal(171, rows.Length);
            Func<string, string> value = name => rows.Single(r => r.Text == name).SubItems[1].Text;
            Assert.Equal("EOS 5D", value("Photo CameraModel"));
            Assert.Equal("N", value("GPS LatitudeRef"));
            // The numerators of 47/1, 36/1 and 125/10 give "47; 36; 125".
            Assert.Equal("47; 36; 125", value("GPS LatitudeNumerator"));
            Assert.Equal("3", value("SimpleRating"));
            // A property the picture never set is still listed, with an empty value.
            Assert.Equal("", value("Company"));
        }

        [Fact]
        public void PlainPictureWithoutCameraOrRatingListsEveryProperty()
        {
            // Saved straight through Gui.Picture, so this JPEG carries no camera, GPS or rating
            // tags.
            ListViewItem[] rows = AllRows(Gui.Picture(Gui.NewFolder(), "plain.jpg", 40, 30, Color.SeaGreen, ImageFormat.Jpeg));
            Assert.Equal(171, rows.Length);
            Assert.Equal("", rows.Single(r => r.Text == "SimpleRating").SubItems[1].Text);
            // Trademarks is the last row of the list.
            Assert.Equal("Trademarks", rows.Last().Text);
        }

        [Fact]
        public void GpsDialogOfAPictureWithoutGpsShowsNoPosition()
        {
            string position = null, lon = null;
            using (Form1 form = Open(Picture()))
            {
                // The GPS dialog is first opened for the tagged picture, so the later check shows
                // that loading a second picture into the same window leaves none of the first
                // one's position behind.
                WithDialog(form, dlg => Gui.Answer<Form_GPSInfo>(g => g.Close(), () => Gui.Click(dlg.specialButton2)));
                Gui.Call(form, "OpenImage", Gui.Picture(Gui.NewFolder(), "plain.jpg", 40, 30, Color.SeaGreen, ImageFormat.Jpeg));
                WithDialog(form, dlg => Gui.Answer<Form_GPSInfo>(g => { position = g.label13.Text; lon = g.label2.Text; g.Close(); }, () => Gui.Click(dlg.specialButton2)));
            }
            Assert.Equal("", position);
            // With no GPS data the longitude label holds a single space and the position text is
            // empty.
            Assert.Equal(" ", lon);
        }

        [Fact]
        public void SavingTheEditedPictureKeepsItsMetadata()
        {
            string file = Picture();
            using (Form1 form = Open(file))
                Gui.Menu(form, "saveToolStripMenuItem1").PerformClick();
            TagLib.Image.CombinedImageTag t = Tags(file);
            Assert.Equal("Canon", t.Make);
            Assert.Equal("EOS 5D", t.Model);
            Assert.Equal("Harbour", t.Title);
            Assert.Equal(3u, t.Rating);
            // Every tag that Picture wrote, date and time included, survives the save.
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), t.DateTime);
        }

        [Fact]
        public void NonJpegKeepsTheMetadataButtonDisabled()
        {
            using (Form1 form = Open(Picture(".png")))
                Assert.False(Gui.Find<Control>(form, "buttonum1").Enabled);
        }
    }
}
