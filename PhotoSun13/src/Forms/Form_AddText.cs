using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13.Forms
{
    /// <summary>
    /// Collects the text and how it looks; Form1 handles buttonum_AddText and draws it with
    /// AddText.TextOverlay: label1 is the text colour, label7 the shadow colour, mailpreview1..4
    /// toggle bold, italic, underline and shadow, trackBarS1 is the opacity in percent.
    /// </summary>
    public partial class Form_AddText : Form
    {
        public Form_AddText()
        {
            InitializeComponent();
            this.Text = buttonum_AddText.Text = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly).GetString("addtext", CultureInfo.CreateSpecificCulture(Preferences.Default.Language));
            foreach (FontFamily family in FontFamily.Families)
                comboBox1.Items.Add(family.Name);
            comboBox1.Text = FontFamily.GenericSansSerif.Name;
            foreach (mailpreview toggle in new mailpreview[] { mailpreview1, mailpreview2, mailpreview3, mailpreview4 })
                toggle.pictureBox1.MouseClick += new MouseEventHandler(mailpreview_MouseClick);
        }

        private void mailpreview_MouseClick(object sender, MouseEventArgs e)
        {
            mailpreview toggle = sender as mailpreview ?? (mailpreview)((Control)sender).Parent;
            toggle.Selects = !toggle.Selects;
        }

        private void labelColor_MouseClick(object sender, MouseEventArgs e)
        {
            Label swatch = (Label)sender;
            colorDialog1.Color = swatch.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                swatch.BackColor = colorDialog1.Color;
        }
    }
}
