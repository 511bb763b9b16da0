/*
 * Shows the product name with the assembly's version and an OK button, also bound to Enter, that
 * returns DialogResult.OK.
 */
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// The program's name and the version of this build.
    /// </summary>
    public class Form_About : Form
    {
        public Label label1;
        private Buttonum buttonum1;

        public Form_About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            buttonum1 = new Buttonum();
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Size = new System.Drawing.Size(276, 40);
            label1.Text = "PhotoSun 14\r\nVersion " + typeof(Form_About).Assembly.GetName().Version;
            buttonum1.DialogResult = DialogResult.OK;
            buttonum1.Location = new System.Drawing.Point(196, 60);
            buttonum1.Models = Model.Blue;
            buttonum1.Size = new System.Drawing.Size(92, 23);
            buttonum1.Text = "OK";
            Controls.Add(label1);
            Controls.Add(buttonum1);
            AcceptButton = buttonum1;
            ClientSize = new System.Drawing.Size(300, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "PhotoSun 14";
        }
    }
}
