/*
 * Lets the user pick the UI language: the constructor tints the window by the material setting and
 * preselects English, the OK click maps the chosen name to a culture code such as "tr-TR", saves
 * Preferences and sets select, and FormClosing reads select to decide whether to store "en-US"
 * instead.
 */
using System.Drawing;
using System.Windows.Forms;
using PhotoSun_13.Properties;
namespace PhotoSun_13.Forms
{
	public partial class Form_SelLan : Form
	{
		public Form_SelLan()
		{
			this.InitializeComponent();
			if (Preferences.Default.material)
			{
				this.BackColor = Color.FromArgb(48, 63, 159);
			}
			else
			{
				this.BackColor = Color.Gray;
			}
			this.comboBox1.SelectedIndex = 0;
			this.select = false;
		}
		private void buttonum_OK_MouseClick(object sender, MouseEventArgs e)
		{
			if (this.comboBox1.Text == "English")
			{
				Preferences.Default.Language = "en-US";
			}
			else if (this.comboBox1.Text == "Türkçe")
			{
				Preferences.Default.Language = "tr-TR";
			}
			else if (this.comboBox1.Text == "Deutsch")
			{
				Preferences.Default.Language = "de-DE";
			}
			else if (this.comboBox1.Text == "Svenska")
			{
				Preferences.Default.Language = "sv-SE";
			}
			else if (this.comboBox1.Text == "Français")
			{
				Preferences.Default.Language = "fr-FR";
			}
			Preferences.Default.Save();
			this.select = true;
			this.Close();
		}
		private void Form_SelLan_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than OK overwrites Language with "en-US".
			if (!this.select)
			{
				Preferences.Default.Language = "en-US";
				Preferences.Default.Save();
			}
		}
		private bool select;
	}
}
