using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// The resize dialog. Form1 fills the size boxes, follows their edits to keep the ratio and
    /// resizes the picture when specialButton1 is clicked.
    /// </summary>
    public partial class Form_Resize : Form
    {
        public Form_Resize()
        {
            InitializeComponent();
            ResourceManager Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            CultureInfo Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);
            // Form1 compares the chosen item with these same strings to pick the interpolation.
            comboBox1.Items.AddRange(new object[] {
                Res_manager.GetString("bicubic", Res_Lang),
                Res_manager.GetString("bilinear", Res_Lang),
                Res_manager.GetString("highqualitybicubic", Res_Lang),
                Res_manager.GetString("nearestneighbor", Res_Lang),
                Res_manager.GetString("low", Res_Lang)});
            comboBox1.SelectedIndex = 0;
            Text = Res_manager.GetString("resize", Res_Lang);
            specialButton1.Text = Res_manager.GetString("resize", Res_Lang);
            BackColor = Preferences.Default.material ? System.Drawing.Color.FromArgb(48, 63, 159) : System.Drawing.Color.Gray;
        }
    }
}
