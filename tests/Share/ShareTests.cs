/*
 * Tests the print, e-mail and Facebook dialogs without a real printer, mail server or network.
 * PrintPages raises PrintDocument's protected begin and page handlers through Gui.Call, the way
 * Print does. SmtpSink answers SendMail's Form_Mail from a background task on a loopback port.
 * PostToFacebook points the form at a temporary folder through PHOTOSUN_FACEBOOK_DIR and clears
 * that variable afterwards. The printer-settings test resets copies and printer in a finally
 * block, so later tests print one copy on the default printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
using Xunit;

namespace Tests.Share
{
    // Print (Form_Print), e-mail (Form_Mail) and Facebook (Form_FaceBookLogin) dialogs.
    public class ShareTests
    {
        // Mono's PrintDocument.Print (and so the preview) needs an installed printer: the pages are
        // asked for the way Print asks, each drawn into a Letter-sized bitmap (1/100 inch a pixel).
        private static List<Bitmap> PrintPages(PrintDocument doc)
        {
            List<Bitmap> pages = new List<Bitmap>();
            // Begin is raised once, before any page; the loop then asks for pages for as long as
            // the page handler sets HasMorePages.
            Gui.Call(doc, "OnBeginPrint", new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                // Each page gets a fresh 850x1100 bitmap, which is 8.5 x 11 inches at 100 pixels
                // an inch, cleared to white so undrawn areas read as White.
                pages.Add(new Bitmap(850, 1100));
                using (Graphics g = Graphics.FromImage(pages.Last()))
                {
                    g.Clear(Color.White);
                    // Margin bounds are one inch on each side (100..750 by 100..1000, 650x900);
                    // page bounds cover the whole bitmap.
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    Gui.Call(doc, "OnPrintPage", e);
                }
            } while (e.HasMorePages);
            return pages;
        }

        [Fact]
        public void Print_DrawsThePictureFittedAndCentredOnThePage()
        {
            using (Bitmap pic = new Bitmap(Gui.Picture(Gui.NewFolder(), "red.png", 40, 20, Color.Red)))
            using (Form_Print f = new Form_Print())
            {
                f.pictureBox1.Image = pic;
                Bitmap page = Assert.Single(PrintPages(f.printDocument1));
                // 40x20 fitted to the 650x900 margins: 650x325, centred at (425, 550).
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(150, 550).ToArgb());
                // The fitted picture spans y 387.5 to 712.5 (550 ± 162.5), so y 400 is inside it
                // and y 375, just above, stays white.
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(425, 400).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(425, 375).ToArgb());
            }
        }

        [Fact]
        public void Print_AllPicturesOfTheFolder_OnePagePerPicture()
        {
            string dir = Gui.NewFolder();
            using (Form_Print f = new Form_Print())
            {
                f.path_List.AddRange(new[] { Gui.Picture(dir, "a.png", 40, 20, Color.Red), Gui.Picture(dir, "b.png", 40, 20, Color.Blue) });
                // With checkBox1 on, every path in path_List is printed, one page each, so the
                // second page holds the blue picture at its centre.
                Gui.Find<CheckBox>(f, "checkBox1").Checked = true;
                List<Bitmap> pages = PrintPages(f.printDocument1);
                Assert.Equal(2, pages.Count);
                Assert.Equal(Color.Blue.ToArgb(), pages[1].GetPixel(425, 550).ToArgb());
            }
        }

        // File > Printer Settings stands for the printer's own settings: the printer and the copies chosen
        // there are what Print prints. It needs two installed printers (.ci/run adds them), the chosen one not the default.
        [Fact]
        public void PrinterSettingsFromTheMenuApplyToTheNextPrint()
        {
            short copies = 0;
            string chosen = null, printer = null;
            try
            {
                using (Form1 form = Gui.NewForm1())
                {
                    Gui.Call(form, "OpenImage", Gui.Picture(Gui.NewFolder(), "p.png", 40, 20, Color.Red));
                    Gui.Answer(f => f.GetType().Name == "DialogForm", f =>
                    {
                        // The printer dialog keeps its controls inside group boxes, so they are
                        // flattened into one list before searching.
                        List<Control> boxes = f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.Cast<Control>()).ToList();
                        ComboBox printers = boxes.OfType<ComboBox>().First();
                        // Picks the last installed printer, which the assertions below require not
                        // to be the default.
                        printers.SelectedIndex = printers.Items.Count - 1;
                        chosen = printers.Text;
                        boxes.OfType<NumericUpDown>().Single().Value = 3;
                        Gui.Press(f, "OK");
                    }, () => Gui.Menu(form, "printerToolStripMenuItem").PerformClick());
                    // Opening Print reads back the copies and printer that the menu's dialog left
                    // behind.
                    Gui.Answer<Form_Print>(f => { copies = f.printDocument1.PrinterSettings.Copies; printer = f.comboBox1.Text; f.Close(); },
                        () => Gui.Menu(form, "printToolStripMenuItem1").PerformClick());
                }
            }
            finally
            {
                // Resets through a fresh Form_Print's document, the same path by which the chosen
                // settings reached the dialog.
                using (Form_Print f = new Form_Print())
                {
                    f.printDocument1.PrinterSettings.Copies = 1;
                    f.printDocument1.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
                }
            }
            // These assertions run after the reset, on values captured inside the forms.
            Assert.Equal(3, copies);
            Assert.NotEqual(new PrinterSettings().PrinterName, chosen);
            Assert.Equal(chosen, printer);
        }

        // A one-message SMTP sink on 127.0.0.1: answers just enough for SmtpClient, returns the DATA text.
        private static Task<string> SmtpSink(TcpListener listener)
        {
            // Runs on a worker so the listener can accept while the UI thread sends through
            // SmtpClient.
            return Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    StringBuilder data = new StringBuilder();
                    // SmtpClient waits for this 220 greeting before sending EHLO.
                    w.WriteLine("220 sink");
                    for (string line; (line = r.ReadLine()) != null; )
                    {
                        // After DATA, every line up to the lone "." is the message; that "." line
                        // then gets the 250 below, which accepts the message.
                        if (line.StartsWith("DATA"))
                        {
                            w.WriteLine("354 go on");
                            while ((line = r.ReadLine()) != ".") data.AppendLine(line);
                        }
                        // QUIT leaves the loop without a 250 and is answered by 221; every other
                        // command gets 250 OK.
                        if (line.StartsWith("QUIT")) break;
                        w.WriteLine("250 OK");
                    }
                    w.WriteLine("221 bye");
                    return data.ToString();
                }
            });
        }

        // Fills Form_Mail for Form1 showing a red 40x20 picture, server 127.0.0.1:port, and clicks
        // Send; true if it showed a message box.
        private static bool SendMail(string to, int port)
        {
            using (Form1 main = Gui.NewForm1())
            {
                // Sets the file and bitmap the way opening a picture would, since Form_Mail reads
                // them from the main window.
                main.fli = new FileInfo(Gui.Picture(Gui.NewFolder(), "red.png", 40, 20, Color.Red));
                main.srcBitmap = new Bitmap(main.fli.FullName);
                using (Form_Mail f = new Form_Mail(main))
                {
                    Gui.Find<TextBox>(f, "textBox1").Text = to;
                    Gui.Find<TextBox>(f, "textBox4").Text = "me@example.org";
                    Gui.Find<TextBox>(f, "textBox5").Text = "127.0.0.1";
                    Gui.Find<NumericUpDown>(f, "numericUpDown1").Value = port;
                    bool shown = false;
                    // The message box reports the outcome; closing it lets the Send click return.
                    Gui.Answer(m => m.GetType().Name.Contains("MessageBox"), m => { shown = true; m.Close(); },
                        () => Gui.Click(Gui.Find<Control>(f, "buttonum_Send")));
                    return shown;
                }
            }
        }

        [Fact]
        public void Mail_ThePictureReachesTheSmtpServerAsAJpegAttachment()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<string> sink = SmtpSink(listener);
                Assert.True(SendMail("friend@example.org", ((IPEndPoint)listener.LocalEndpoint).Port));
                Assert.True(sink.Wait(10000));
                // Skips to the image/jpeg part header, then to the blank line that ends the part's
                // headers, then cuts at the next boundary; what is left is the base64 body.
                string part = sink.Result.Substring(sink.Result.IndexOf("image/jpeg", StringComparison.OrdinalIgnoreCase));
                part = part.Substring(part.IndexOf("\n\n"));
                part = part.Substring(0, part.IndexOf("--"));
                using (Bitmap b = new Bitmap(new MemoryStream(Convert.FromBase64String(part))))
                {
                    Assert.Equal(new Size(40, 20), b.Size);
                    // JPEG is lossy, so red is checked by thresholds rather than by exact value.
                    Assert.True(b.GetPixel(20, 10).R > 200 && b.GetPixel(20, 10).G < 60);
                }
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void Mail_EmptyRecipient_IsRefusedWithAMessage()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // A blank recipient still shows a message box, but Pending stays false because no
                // connection was ever made.
                Assert.True(SendMail(" ", ((IPEndPoint)listener.LocalEndpoint).Port));
                Assert.False(listener.Pending());
            }
            finally { listener.Stop(); }
        }

        // Signs in with login/password and shares a red picture captioned "Red square"; the stand-in
        // stores posts in the folder named by PHOTOSUN_FACEBOOK_DIR. Returns that folder.
        private static string PostToFacebook(string login, string password, out bool shareEnabled)
        {
            string dir = Gui.NewFolder(), posted = Path.Combine(dir, "posted");
            // Set before the form is created so the form sees it; it is cleared in finally so
            // other tests do not.
            Environment.SetEnvironmentVariable("PHOTOSUN_FACEBOOK_DIR", posted);
            try
            {
                using (Form_FaceBookLogin f = new Form_FaceBookLogin("app-id", "publish_actions"))
                {
                    // label10 carries the path of the picture to share.
                    f.label10.Text = Gui.Picture(dir, "red.png", 40, 20, Color.Red);
                    Gui.Find<TextBox>(f, "textBox1").Text = login;
                    Gui.Find<TextBox>(f, "textBox2").Text = password;
                    Gui.Find<TextBox>(f, "textBox3").Text = "Red square";
                    Gui.Click(Gui.Find<Control>(f, "buttonum_Login"));
                    Control share = Gui.Find<Control>(f, "buttonum_Share");
                    // Share's state is recorded first; it is clicked only when the login enabled
                    // it.
                    shareEnabled = share.Enabled;
                    if (share.Enabled) Gui.Click(share);
                }
            }
            finally { Environment.SetEnvironmentVariable("PHOTOSUN_FACEBOOK_DIR", null); }
            return posted;
        }

        [Fact]
        public void Facebook_ThePicturePostedThroughTheStandInLandsWithItsCaption()
        {
            bool shareEnabled;
            string posted = PostToFacebook("me@example.org", "secret", out shareEnabled);
            // Besides the post, the form keeps a copy of the picture in this temp folder.
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath() + "\\PhotoSun 14Face", "red.png")));
            string png = Assert.Single(Directory.GetFiles(posted, "*.png"));
            Assert.Equal("Red square", File.ReadAllText(Path.ChangeExtension(png, ".txt")));
            using (Bitmap b = new Bitmap(png))
                Assert.Equal(Color.Red.ToArgb(), b.GetPixel(20, 10).ToArgb());
        }

        [Fact]
        public void Facebook_EmptyLogin_IsRefusedAndNothingIsPosted()
        {
            bool shareEnabled;
            // A refused login leaves the posted folder uncreated and Share disabled.
            Assert.False(Directory.Exists(PostToFacebook("", "", out shareEnabled)));
            Assert.False(shareEnabled);
        }
    }
}
