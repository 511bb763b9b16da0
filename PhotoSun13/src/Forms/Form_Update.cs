using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// Says which newer version is available and opens its download page. The update address
    /// (Preferences.UpdateAddress) serves a text file: the newest version number on the first
    /// line, its download page on the second.
    /// </summary>
    public class Form_Update : Form
    {
        public Label label1;
        public Buttonum buttonum_Download;
        private Buttonum buttonum_Close;
        private string page;

        public Form_Update()
        {
            InitializeComponent();
            string[] update = ReadUpdate();
            label1.Text = "PhotoSun 14 " + update[0] + " is available.";
            page = update.Length > 1 ? update[1] : "";
        }

        /// <summary>
        /// The non-empty lines of the file at the update address.
        /// </summary>
        public static string[] ReadUpdate()
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(Preferences.Default.UpdateAddress).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Opens an address in the desktop's web browser. Mono 6 no longer hands addresses to
        /// xdg-open itself (Process.Start throws Win32Exception, mono/mono#19836), so there the
        /// opener is started by name.
        /// </summary>
        public static void Browse(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                Process.Start("xdg-open", "\"" + address + "\"");
            }
        }

        private void buttonum_Download_MouseClick(object sender, MouseEventArgs e)
        {
            Browse(page);
            Close();
        }

        private void buttonum_Close_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            buttonum_Download = new Buttonum();
            buttonum_Close = new Buttonum();
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Size = new System.Drawing.Size(296, 36);
            buttonum_Download.DialogResult = DialogResult.None;
            buttonum_Download.Location = new System.Drawing.Point(116, 56);
            buttonum_Download.Models = Model.Blue;
            buttonum_Download.Name = "buttonum_Download";
            buttonum_Download.Size = new System.Drawing.Size(92, 23);
            buttonum_Download.Text = "Download";
            buttonum_Download.MouseClick += new MouseEventHandler(buttonum_Download_MouseClick);
            buttonum_Close.DialogResult = DialogResult.None;
            buttonum_Close.Location = new System.Drawing.Point(216, 56);
            buttonum_Close.Models = Model.Black;
            buttonum_Close.Name = "buttonum_Close";
            buttonum_Close.Size = new System.Drawing.Size(92, 23);
            buttonum_Close.Text = "Close";
            buttonum_Close.MouseClick += new MouseEventHandler(buttonum_Close_MouseClick);
            Controls.Add(label1);
            Controls.Add(buttonum_Download);
            Controls.Add(buttonum_Close);
            BackColor = System.Drawing.Color.FromArgb(48, 63, 159);
            ClientSize = new System.Drawing.Size(320, 91);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "PhotoSun 14";
        }
    }
}
