using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// Sends Form1's current picture as a JPEG attachment through the SMTP account the user fills in.
    /// The three tiles choose the attachment's size: Small and Medium limit its longer side to 640
    /// and 1280 pixels, Original keeps it.
    /// </summary>
    public partial class Form_Mail : Form
    {
        private Form1 frmS;

        public Form_Mail(Form1 frm)
        {
            InitializeComponent();
            this.BackColor = Preferences.Default.material ? Color.FromArgb(48, 63, 159) : Color.Gray;
            frmS = frm;
            Bitmap small = new Bitmap(frmS.srcBitmap, 100, 100);
            foreach (mailpreview tile in new[] { mailpreview1, mailpreview2, mailpreview3 })
            {
                tile.Image = small;
                // The inner picture box takes the clicks over its own area.
                tile.MouseClick += delegate { Choose(tile); };
                tile.pictureBox1.MouseClick += delegate { Choose(tile); };
            }
            mailpreview2.Selects = true;
        }

        private void Choose(mailpreview tile)
        {
            mailpreview1.Selects = tile == mailpreview1;
            mailpreview2.Selects = tile == mailpreview2;
            mailpreview3.Selects = tile == mailpreview3;
        }

        /// <summary>
        /// Writes the attachment into %TEMP%\PhotoSun 14Mail (cleared by Form1_Load at the next start)
        /// and sends it; a missing recipient or any sending error is shown in a message box.
        /// </summary>
        private void buttonum_Send_MouseClick(object sender, MouseEventArgs e)
        {
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a recipient.", "PhotoSun 14");
                return;
            }
            try
            {
                string dir = Path.GetTempPath() + "\\PhotoSun 14Mail";
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, Path.GetFileNameWithoutExtension(frmS.fli.Name) + ".jpg");
                Bitmap src = frmS.srcBitmap;
                int max = mailpreview1.Selects ? 640 : mailpreview2.Selects ? 1280 : Math.Max(src.Width, src.Height);
                float f = Math.Min(1f, (float)max / Math.Max(src.Width, src.Height));
                using (Bitmap b = new Bitmap(src, Math.Max(1, (int)(src.Width * f)), Math.Max(1, (int)(src.Height * f))))
                    b.Save(file, ImageFormat.Jpeg);
                using (MailMessage mail = new MailMessage(textBox4.Text, textBox1.Text, textBox2.Text, textBox3.Text))
                using (SmtpClient smtp = new SmtpClient(textBox5.Text, (int)numericUpDown1.Value))
                {
                    mail.Attachments.Add(new Attachment(file, MediaTypeNames.Image.Jpeg));
                    smtp.EnableSsl = checkBox1.Checked;
                    if (textBox6.Text != "")
                        smtp.Credentials = new NetworkCredential(textBox6.Text, textBox7.Text);
                    smtp.Send(mail);
                }
                MessageBox.Show("The e-mail was sent.", "PhotoSun 14");
                Close();
            }
            catch (Exception w)
            {
                // SmtpException's own text is general; the cause (refused, unknown host) is inside.
                MessageBox.Show(w.Message + (w.InnerException != null ? "\n" + w.InnerException.Message : ""), "PhotoSun 14");
            }
        }

        /// <summary>
        /// Mono makes every message box and dialog shown from here an owned form of this dialog
        /// and never disposes it; finalized together with this dialog, it crashes the program.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form f in OwnedForms)
                f.Dispose();
            base.OnFormClosed(e);
        }

        private void buttonum_Close_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }
    }
}
