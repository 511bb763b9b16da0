using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// Prints the picture Form1 puts in pictureBox1, or every picture of path_List (the opened
    /// folder's files), one to a page, fitted to the page's margins.
    /// </summary>
    public partial class Form_Print : Form
    {
        public List<string> path_List = new List<string>();
        private int page;

        /// <summary>
        /// The printer's own settings, which outlive the dialog: every Form_Print prints with them,
        /// so what File > Printer Settings sets applies to the next print.
        /// </summary>
        private static readonly PrinterSettings printer = new PrinterSettings();

        /// <summary>
        /// Fills comboBox1 with the installed printers and selects the shared settings' one; Form1 reads
        /// comboBox1.Text without showing the form.
        /// </summary>
        public Form_Print()
        {
            InitializeComponent();
            printDocument1.PrinterSettings = printer;
            this.BackColor = Preferences.Default.material ? Color.FromArgb(48, 63, 159) : Color.Gray;
            foreach (string p in PrinterSettings.InstalledPrinters)
                comboBox1.Items.Add(p);
            comboBox1.SelectedItem = printDocument1.PrinterSettings.PrinterName;
        }

        /// <summary>Shows the settings of the printer in printerSettings, which it changes; on OK comboBox1 selects the chosen printer.</summary>
        public void OpenPrinterPropertiesDialog(PrinterSettings printerSettings)
        {
            using (PrintDialog d = new PrintDialog())
            {
                d.PrinterSettings = printerSettings;
                if (d.ShowDialog() == DialogResult.OK)
                    comboBox1.SelectedItem = printerSettings.PrinterName;
            }
        }

        private void Form_Print_Load(object sender, EventArgs e)
        {
            // path_List is filled after the constructor; the folder option needs two pictures or more.
            checkBox1.Text += " (" + path_List.Count + ")";
            checkBox1.Enabled = path_List.Count > 1;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            printDocument1.PrinterSettings.PrinterName = comboBox1.Text;
        }

        private void buttonum_Properties_MouseClick(object sender, MouseEventArgs e)
        {
            OpenPrinterPropertiesDialog(printDocument1.PrinterSettings);
        }

        private void buttonum_Preview_MouseClick(object sender, MouseEventArgs e)
        {
            // Mono's preview leaves its own PrintController on the document; Print needs the old one.
            PrintController controller = printDocument1.PrintController;
            try { printPreviewDialog1.ShowDialog(this); }
            catch (Exception w) { MessageBox.Show(w.Message, "PhotoSun 14"); }
            printDocument1.PrintController = controller;
        }

        private void buttonum_Print_MouseClick(object sender, MouseEventArgs e)
        {
            try { printDocument1.Print(); }
            catch (Exception w) { MessageBox.Show(w.Message, "PhotoSun 14"); }
        }

        private void buttonum_Close_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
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

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            page = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool all = checkBox1.Checked;
            Image img = all ? Image.FromFile(path_List[page]) : pictureBox1.Image;
            Rectangle m = e.MarginBounds;
            float f = Math.Min((float)m.Width / img.Width, (float)m.Height / img.Height);
            int w = (int)(img.Width * f), h = (int)(img.Height * f);
            e.Graphics.DrawImage(img, m.X + (m.Width - w) / 2, m.Y + (m.Height - h) / 2, w, h);
            if (all) img.Dispose();
            page++;
            e.HasMorePages = all && page < path_List.Count;
        }
    }
}
