using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Properties;
using Xunit;

namespace Tests.Share
{
    // Print (Form_Print), e-mail (Form_Mail) and Facebook (Form_FaceBookLogin) dialogs.
    public class ShareTests
    {
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Picture(string dir, string name, Color color)
        {
            string file = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Buttonum's handlers listen to MouseClick, which PerformClick does not raise; a left click
        // on an enabled button does.
        private static void Click(Control form, string name)
        {
            Control b = Find<Control>(form, name);
            if (b.Enabled)
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(b, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        // Runs act while a timer closes every modal dialog it opens; returns their captions.
        private static List<string> AnswerDialogs(Action act)
        {
            List<string> seen = new List<string>();
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(f.Text);
                        f.Close();
                    }
                };
                t.Start();
                act();
            }
            return seen;
        }

        private static Form_Print PrintForm(Bitmap picture, PreviewPrintController pc)
        {
            Form_Print f = new Form_Print();
            f.pictureBox1.Image = picture;
            f.printDocument1.PrintController = pc;
            return f;
        }

        [Fact]
        public void Print_DrawsThePictureFittedAndCentredOnThePage()
        {
            string dir = NewDir();
            using (Bitmap pic = (Bitmap)Image.FromFile(Picture(dir, "red.png", Color.Red)))
            {
                PreviewPrintController pc = new PreviewPrintController();
                using (Form_Print f = PrintForm(pic, pc))
                {
                    Click(f, "buttonum_Print");
                    PreviewPageInfo[] pages = pc.GetPreviewPageInfo();
                    Assert.Single(pages);
                    Bitmap page = new Bitmap(pages[0].Image);
                    Rectangle m = f.printDocument1.DefaultPageSettings.Bounds;
                    Assert.Equal(Color.Red.ToArgb(), page.GetPixel(page.Width / 2, page.Height / 2).ToArgb());
                    // A 2:1 picture fitted to the margins' width leaves the top of the page blank.
                    Assert.NotEqual(Color.Red.ToArgb(), page.GetPixel(page.Width / 2, page.Height / 8).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), page.GetPixel(page.Width / 2 - page.Width / 3, page.Height / 2).ToArgb());
                }
            }
        }

        [Fact]
        public void Print_AllPicturesOfTheFolder_OnePagePerPicture()
        {
            string dir = NewDir();
            PreviewPrintController pc = new PreviewPrintController();
            using (Bitmap pic = new Bitmap(10, 10))
            using (Form_Print f = PrintForm(pic, pc))
            {
                f.btm_List.AddRange(new[] { Picture(dir, "a.png", Color.Red), Picture(dir, "b.png", Color.Blue) });
                Find<CheckBox>(f, "checkBox1").Checked = true;
                Click(f, "buttonum_Print");
                PreviewPageInfo[] pages = pc.GetPreviewPageInfo();
                Assert.Equal(2, pages.Length);
                Bitmap second = new Bitmap(pages[1].Image);
                Assert.Equal(Color.Blue.ToArgb(), second.GetPixel(second.Width / 2, second.Height / 2).ToArgb());
            }
        }
    }
}
