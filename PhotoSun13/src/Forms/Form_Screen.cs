/*
 * Shows a borderless, centered title screen and closes it on the timer's first tick, two seconds
 * after it is built.
 */
using System;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// The splash screen shown at start; it closes by itself.
    /// </summary>
    public class Form_Screen : Form
    {
        private Label label1;
        private Timer timer1;

        public Form_Screen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            timer1 = new Timer();
            label1.Dock = DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Tahoma", 24F);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Text = "PhotoSun 14";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            BackColor = System.Drawing.Color.FromArgb(48, 63, 159);
            ClientSize = new System.Drawing.Size(400, 200);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            timer1.Interval = 2000;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again.
            timer1.Stop();
            Close();
        }
    }
}
