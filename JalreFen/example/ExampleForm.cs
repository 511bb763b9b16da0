using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalreFen;

namespace JalreFenExample
{
    /// <summary>
    /// Every JalreFen control on one form: the buttons count clicks and open a dialog, the scroll bar
    /// drives the progress bar, and the folder tree shows the path of the folder picked.
    /// </summary>
    public class ExampleForm : Form
    {
        private BlackFilesFolders blackFilesFolders1;
        private BlackButton blackButton1;
        private BlackButton blackButton2;
        private BlackRibbonButton blackRibbonButton1;
        private Label statusLabel;
        private BlackHScrollBar blackHScrollBar1;
        private BlackProgressBar blackProgressBar1;
        private BlackProgressBar blackProgressBar2;
        private SpecialTabControl specialTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label pathLabel;
        private int clicks;

        public ExampleForm()
        {
            InitializeComponent();
            // A missing Desktop or Pictures folder (usual on Linux) throws; its node stays empty.
            foreach (MethodInvoker init in new MethodInvoker[] { blackFilesFolders1.InitTreeViewMyComputer,
                blackFilesFolders1.InitTreeViewDesktop, blackFilesFolders1.InitTreeViewMyDocuments, blackFilesFolders1.InitTreeViewMyPictures })
            {
                try { init(); }
                catch (IOException) { }
            }
        }

        private void InitializeComponent()
        {
            this.blackFilesFolders1 = new BlackFilesFolders();
            this.blackButton1 = new BlackButton();
            this.blackButton2 = new BlackButton();
            this.blackRibbonButton1 = new BlackRibbonButton();
            this.statusLabel = new Label();
            this.blackHScrollBar1 = new BlackHScrollBar();
            this.blackProgressBar1 = new BlackProgressBar();
            this.blackProgressBar2 = new BlackProgressBar();
            this.specialTabControl1 = new SpecialTabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.pathLabel = new Label();
            this.specialTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // blackFilesFolders1
            this.blackFilesFolders1.Location = new Point(8, 8);
            this.blackFilesFolders1.Name = "blackFilesFolders1";
            this.blackFilesFolders1.Size = new Size(260, 470);
            this.blackFilesFolders1.AfterSelect += new TreeViewEventHandler(this.blackFilesFolders1_AfterSelect);
            // blackButton1
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
                g.FillEllipse(Brushes.Orange, 1, 1, 14, 14);
            this.blackButton1.Image = image;
            this.blackButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.blackButton1.TextAlign = ContentAlignment.MiddleRight;
            this.blackButton1.Location = new Point(280, 8);
            this.blackButton1.Name = "blackButton1";
            this.blackButton1.Size = new Size(120, 40);
            this.blackButton1.Text = "Click me";
            this.blackButton1.Click += new EventHandler(this.blackButton1_Click);
            // blackButton2
            this.blackButton2.Enabled = false;
            this.blackButton2.Location = new Point(410, 8);
            this.blackButton2.Name = "blackButton2";
            this.blackButton2.Size = new Size(100, 40);
            this.blackButton2.Text = "Disabled";
            // blackRibbonButton1
            this.blackRibbonButton1.ForeColor = Color.Black;
            this.blackRibbonButton1.Location = new Point(520, 8);
            this.blackRibbonButton1.Name = "blackRibbonButton1";
            this.blackRibbonButton1.Size = new Size(120, 40);
            this.blackRibbonButton1.Text = "Dialog...";
            this.blackRibbonButton1.Click += new EventHandler(this.blackRibbonButton1_Click);
            // statusLabel
            this.statusLabel.ForeColor = Color.White;
            this.statusLabel.Location = new Point(280, 56);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(480, 20);
            this.statusLabel.Text = "Click a button, drag the scroll bar or pick a folder.";
            // blackHScrollBar1
            this.blackHScrollBar1.Location = new Point(280, 84);
            this.blackHScrollBar1.Name = "blackHScrollBar1";
            this.blackHScrollBar1.Size = new Size(480, 20);
            this.blackHScrollBar1.Value = 40;
            this.blackHScrollBar1.ValueChanged += new EventHandler(this.blackHScrollBar1_ValueChanged);
            this.blackHScrollBar1.Scroll += new ScrollEventHandler(this.blackHScrollBar1_Scroll);
            // blackProgressBar1
            this.blackProgressBar1.Fonts = new Font("Tahoma", 9f, FontStyle.Bold);
            this.blackProgressBar1.Location = new Point(280, 112);
            this.blackProgressBar1.Name = "blackProgressBar1";
            this.blackProgressBar1.Size = new Size(480, 30);
            this.blackProgressBar1.Value = 40;
            this.blackProgressBar1.ValueShow = true;
            // blackProgressBar2
            this.blackProgressBar2.Location = new Point(280, 150);
            this.blackProgressBar2.Name = "blackProgressBar2";
            this.blackProgressBar2.Size = new Size(480, 30);
            this.blackProgressBar2.Style = ProgressBarStyle.Marquee;
            // specialTabControl1
            this.specialTabControl1.Controls.Add(this.tabPage1);
            this.specialTabControl1.Controls.Add(this.tabPage2);
            this.specialTabControl1.Location = new Point(280, 190);
            this.specialTabControl1.Name = "specialTabControl1";
            this.specialTabControl1.Size = new Size(480, 288);
            // tabPage1
            this.tabPage1.BackColor = Color.DimGray;
            this.tabPage1.Controls.Add(this.pathLabel);
            this.tabPage1.ForeColor = Color.Black;
            this.tabPage1.Text = "Folder";
            // pathLabel
            this.pathLabel.Dock = DockStyle.Fill;
            this.pathLabel.ForeColor = Color.White;
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Text = "Expand and pick a folder in the tree.";
            // tabPage2
            this.tabPage2.BackColor = Color.SlateGray;
            this.tabPage2.ForeColor = Color.Black;
            this.tabPage2.Text = "Second tab";
            // ExampleForm
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(770, 486);
            this.Controls.Add(this.blackFilesFolders1);
            this.Controls.Add(this.blackButton1);
            this.Controls.Add(this.blackButton2);
            this.Controls.Add(this.blackRibbonButton1);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.blackHScrollBar1);
            this.Controls.Add(this.blackProgressBar1);
            this.Controls.Add(this.blackProgressBar2);
            this.Controls.Add(this.specialTabControl1);
            this.Name = "ExampleForm";
            this.Text = "JalreFen example";
            this.tabPage1.ResumeLayout(false);
            this.specialTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void blackButton1_Click(object sender, EventArgs e)
        {
            statusLabel.Text = "Clicked " + (++clicks) + " time(s).";
        }

        private void blackRibbonButton1_Click(object sender, EventArgs e)
        {
            using (Form dialog = new Form())
            {
                BlackButton ok = new BlackButton();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(20, 20);
                BlackButton cancel = new BlackButton();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(120, 20);
                dialog.Controls.Add(ok);
                dialog.Controls.Add(cancel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.BackColor = BackColor;
                dialog.ClientSize = new Size(230, 80);
                dialog.Text = "BlackButton dialog";
                statusLabel.Text = "The dialog returned " + dialog.ShowDialog(this) + ".";
            }
        }

        private void blackHScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            blackProgressBar1.Value = blackHScrollBar1.Value;
        }

        private void blackHScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            statusLabel.Text = "Scroll " + e.Type + " to " + e.NewValue + ".";
        }

        private void blackFilesFolders1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            pathLabel.Text = blackFilesFolders1.GetAbsolutePath(e.Node);
        }
    }
}
