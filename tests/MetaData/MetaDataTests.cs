using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Properties;
using TagLib.IFD.Entries;
using Xunit;

namespace Tests.MetaData
{
    // The metadata button of the main window, its dialog (save, GPS, all properties), and Save
    // keeping the properties, on a JPEG whose tags the test writes with TagLib.
    public class MetaDataTests
    {
        // Buttonum handlers listen to MouseClick, which PerformClick does not raise.
        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        // A 40x30 JPEG (or PNG) in a temp folder; the JPEG carries camera, exposure, GPS and text tags.
        private static string Picture(string ext = ".jpg")
        {
            string file = Path.Combine(Path.GetTempPath(), "metadata-" + Guid.NewGuid().ToString("N") + ext);
            using (Bitmap b = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.SeaGreen);
                b.Save(file, ext == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            if (ext != ".jpg") return file;
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(file))
            {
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
                f.Save();
            }
            return file;
        }

        private static Form1 Open(string file)
        {
            Preferences.Default.Language = "en-US";
            Form1 form = new Form1();
            form.Show();
            typeof(Form1).GetMethod("OpenImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
            return form;
        }

        // Clicks the metadata button; the first time the dialog shows, act runs on it and then it closes.
        // Message boxes that a dialog button opens are closed too.
        private static void WithDialog(Form1 form, Action<Form_MetaData> act)
        {
            bool done = false;
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    Form_MetaData dlg = Application.OpenForms.OfType<Form_MetaData>().FirstOrDefault(f => f.Visible);
                    if (dlg == null || done) return;
                    done = true;
                    act(dlg);
                    dlg.Close();
                };
                t.Start();
                Click(form.Controls.Find("buttonum1", true)[0]);
            }
            Assert.True(done, "the metadata dialog did not open");
        }

        // Starts a timer that hands the first visible form of type T (not the main window or the
        // metadata dialog) to read and closes it.
        private static Timer Answer<T>(Action<T> read) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Visible && f is T && !(f is Form1) && !(f is Form_MetaData))
                    {
                        t.Stop();
                        read((T)f);
                        f.Close();
                    }
            };
            t.Start();
            return t;
        }

        private static TagLib.Image.CombinedImageTag Tags(string file)
        {
            using (TagLib.Image.File f = (TagLib.Image.File)TagLib.File.Create(file))
                return f.ImageTag;
        }

        [Fact]
        public void MainWindowAndDialogShowTheFilesCameraAndExposure()
        {
            using (Form1 form = Open(Picture()))
            {
                Assert.Equal("EOS 5D", typeof(Form1).GetField("cameraMod", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                WithDialog(form, dlg =>
                {
                    Assert.Equal("Canon", dlg.textBox6.Text);
                    Assert.Equal("EOS 5D", dlg.textBox7.Text);
                    Assert.Equal("Harbour", dlg.textBox3.Text);
                    Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Convert.ToDateTime(dlg.maskedTextBox1.Text));
                    Assert.Equal("200", dlg.label16.Text);
                    Assert.Equal("f/4", dlg.label17.Text);
                    Assert.Equal("1/125 sec.", dlg.label20.Text);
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
                    Assert.Equal(file, dlg.label37.Text);
                    dlg.textBox3.Text = "Old harbour";
                    dlg.textBox4.Text = "Ann";
                    dlg.textBox5.Text = "Calm morning";
                    dlg.ratingStar1.m_selectedStar = 5;
                    using (Answer<Form>(box => { }))
                        Click(dlg.specialButton3);
                });
            TagLib.Image.CombinedImageTag t = Tags(file);
            Assert.Equal("Old harbour", t.Title);
            Assert.Equal("Ann", t.Creator);
            Assert.Equal("Calm morning", t.Comment);
            Assert.Equal(5u, t.Rating);
            Assert.Equal("EOS 5D", t.Model);
        }

        [Fact]
        public void GpsDialogShowsThePosition()
        {
            string lat = null, position = null;
            using (Form1 form = Open(Picture()))
                WithDialog(form, dlg =>
                {
                    using (Answer<Form_GPSInfo>(g => { lat = g.label1.Text; position = g.label13.Text; }))
                        Click(dlg.specialButton2);
                });
            Assert.Equal("47; 36; 12.5 N", lat);
            Assert.Equal("+47 36 12,-122 19 5", position);
        }

        [Fact]
        public void AllPropertiesListShowsTheValues()
        {
            ListViewItem[] rows = null;
            using (Form1 form = Open(Picture()))
                WithDialog(form, dlg =>
                {
                    using (Answer<Form_AllMetaData>(a => rows = a.listView1.Items.Cast<ListViewItem>().ToArray()))
                        Click(dlg.specialButton4);
                });
            Assert.Equal(171, rows.Length);
            Func<string, string> value = name => rows.Single(r => r.Text == name).SubItems[1].Text;
            Assert.Equal("EOS 5D", value("Photo CameraModel"));
            Assert.Equal("N", value("GPS LatitudeRef"));
            Assert.Equal("47; 36; 125", value("GPS LatitudeNumerator"));
            Assert.Equal("3", value("SimpleRating"));
            Assert.Equal("", value("Company"));
        }

        [Fact]
        public void SavingTheEditedPictureKeepsItsMetadata()
        {
            string file = Picture();
            using (Form1 form = Open(file))
                ((ToolStripMenuItem)form.MainMenuStrip.Items.Find("saveToolStripMenuItem1", true)[0]).PerformClick();
            TagLib.Image.CombinedImageTag t = Tags(file);
            Assert.Equal("Canon", t.Make);
            Assert.Equal("EOS 5D", t.Model);
            Assert.Equal("Harbour", t.Title);
            Assert.Equal(3u, t.Rating);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), t.DateTime);
        }

        [Fact]
        public void NonJpegKeepsTheMetadataButtonDisabled()
        {
            using (Form1 form = Open(Picture(".png")))
                Assert.False(form.Controls.Find("buttonum1", true)[0].Enabled);
        }
    }
}
