using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhotoSun_13.Properties;
using Facebook;

namespace PhotoSun_13
{
    /// <summary>
    /// Signs in to Facebook with the app id and permissions it is given and posts the picture whose
    /// path Form1 puts in label10, with the caption typed in textBox3.
    /// </summary>
    public partial class Form_FaceBookLogin : Form
    {
        private readonly string extendedPermissions;
        private readonly FacebookClient client;

        public Form_FaceBookLogin(string appId, string extendedPermissions)
        {
            InitializeComponent();
            this.BackColor = Preferences.Default.material ? Color.FromArgb(48, 63, 159) : Color.Gray;
            this.extendedPermissions = extendedPermissions;
            client = new FacebookClient(appId);
        }

        private void buttonum_Login_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                client.Login(textBox1.Text, textBox2.Text, extendedPermissions);
                buttonum_Share.Enabled = true;
                label4.Text = "Signed in.";
            }
            catch (Exception w) { label4.Text = w.Message; }
        }

        /// <summary>
        /// Posts a copy written into %TEMP%\PhotoSun 14Face, which Form1_Load clears at the next start.
        /// </summary>
        private void buttonum_Share_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                string dir = Path.GetTempPath() + "\\PhotoSun 14Face";
                Directory.CreateDirectory(dir);
                string copy = Path.Combine(dir, Path.GetFileName(label10.Text));
                File.Copy(label10.Text, copy, true);
                label4.Text = "Posted (photo id " + client.PostPhoto(copy, textBox3.Text) + ").";
            }
            catch (Exception w) { label4.Text = w.Message; }
        }

        private void buttonum_Close_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }
    }
}
