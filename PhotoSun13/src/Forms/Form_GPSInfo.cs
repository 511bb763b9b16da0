using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// The GPS position of the picture. Form1 fills labels 1-6; the constructor's text is the
    /// signed position ("+47 36 12,-122 19 5"), shown in label13.
    /// </summary>
    public partial class Form_GPSInfo : Form
    {
        public Form_GPSInfo(string position)
        {
            InitializeComponent();
            label13.Text = position;
            BackColor = Preferences.Default.material ? System.Drawing.Color.FromArgb(48, 63, 159) : System.Drawing.Color.Gray;
        }
    }
}
