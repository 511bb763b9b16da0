using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>Every property of the picture: Form1 adds one listView1 row per property (name, value).</summary>
    public partial class Form_AllMetaData : Form
    {
        public Form_AllMetaData()
        {
            InitializeComponent();
        }
    }
}
