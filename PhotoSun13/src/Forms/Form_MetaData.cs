using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// The metadata dialog of the open picture. Form1 fills the fields and hooks the buttons:
    /// specialButton3 saves the fields into the file named in label37, specialButton2 shows the GPS
    /// position, specialButton4 lists every property.
    /// </summary>
    public partial class Form_MetaData : Form
    {
        public Form_MetaData(Form1 owner)
        {
            InitializeComponent();
            label37.Text = owner.fli.FullName;
            ResourceManager Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            CultureInfo Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
            Text = Res_manager.GetString("metadata", Res_Lang);
            specialButton3.Text = Res_manager.GetString("save", Res_Lang);
            BackColor = Preferences.Default.material ? System.Drawing.Color.FromArgb(48, 63, 159) : System.Drawing.Color.Gray;
        }
    }
}
