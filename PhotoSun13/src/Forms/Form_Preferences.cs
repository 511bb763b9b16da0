/*
 * Mirrors the Preferences settings into check boxes and a language list. On OK it writes them
 * back, saves them and brings the open Form1's menu, toolbar and panels in line through their menu
 * items. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    /// <summary>
    /// Edits the Preferences settings and saves them. Theme, language and splash screen apply on
    /// the next start; the menu, toolbar and panel choices also apply to the open window at once,
    /// through its own menu commands.
    /// </summary>
    public class Form_Preferences : Form
    {
        /// <summary>
        /// Culture names in the same order as comboBox1's language items, so a list index maps
        /// straight to a culture and back.
        /// </summary>
        private static readonly string[] cultures = { "en-US", "tr-TR", "de-DE", "sv-SE", "fr-FR" };
        private Form1 frm1;
        public CheckBox checkMaterial, checkMenu, checkToolbar, checkPreview, checkHistory, checkFiles, checkSplash, checkUpdate;
        public ComboBox comboBox1;
        public Buttonum buttonum_OK;
        private Buttonum buttonum_Cancel;

        public Form_Preferences(Form1 frm)
        {
            frm1 = frm;
            InitializeComponent();
            checkMaterial.Checked = Preferences.Default.material;
            checkMenu.Checked = Preferences.Default.ShowMenu;
            checkToolbar.Checked = Preferences.Default.ShowToolbar;
            checkPreview.Checked = Preferences.Default.PreviewPanel;
            checkHistory.Checked = Preferences.Default.HistoryPanel;
            checkFiles.Checked = Preferences.Default.ImageFilePanel;
            checkSplash.Checked = Preferences.Default.ShowSplashScreen;
            checkUpdate.Checked = Preferences.Default.AutomaticlyCheckUpdate;
            // A saved language not in the array gives IndexOf -1, which Math.Max turns into 0, so
            // the list falls back to English instead of having no selection.
            comboBox1.SelectedIndex = Math.Max(0, Array.IndexOf(cultures, Preferences.Default.Language));
        }

        private void buttonum_OK_MouseClick(object sender, MouseEventArgs e)
        {
            Preferences.Default.material = checkMaterial.Checked;
            Preferences.Default.ShowMenu = checkMenu.Checked;
            Preferences.Default.ShowToolbar = checkToolbar.Checked;
            Preferences.Default.PreviewPanel = checkPreview.Checked;
            Preferences.Default.HistoryPanel = checkHistory.Checked;
            Preferences.Default.ImageFilePanel = checkFiles.Checked;
            Preferences.Default.ShowSplashScreen = checkSplash.Checked;
            Preferences.Default.AutomaticlyCheckUpdate = checkUpdate.Checked;
            // The constructor's selection keeps SelectedIndex at 0 or more, so the index stays
            // inside cultures.
            Preferences.Default.Language = cultures[comboBox1.SelectedIndex];
            Preferences.Default.Save();
            // Form1's menu items, not the saved settings, decide whether each panel command runs,
            // so a panel already in the chosen state is left alone.
            Apply(frm1.showMenuToolStripMenuItem, checkMenu.Checked);
            Apply(frm1.showToolbarToolStripMenuItem, checkToolbar.Checked);
            Apply(frm1.previewPanelToolStripMenuItem, checkPreview.Checked);
            Apply(frm1.historyPanelToolStripMenuItem, checkHistory.Checked);
            Apply(frm1.imageFilePanelToolStripMenuItem, checkFiles.Checked);
            Close();
        }

        // Each of Form1's panel commands toggles its panel, so it runs only where the choice differs.
        private static void Apply(ToolStripMenuItem item, bool show)
        {
            if (item.Checked != show)
                item.PerformClick();
        }

        /// <summary>
        /// Closes without touching Preferences, so changes made in the dialog are dropped.
        /// </summary>
        private void buttonum_Cancel_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds one white check box row at the given top edge and adds it to the form; the rows
        /// in InitializeComponent sit 24 pixels apart.
        /// </summary>
        private CheckBox NewCheck(string text, int y)
        {
            CheckBox check = new CheckBox();
            check.ForeColor = System.Drawing.Color.White;
            check.Location = new System.Drawing.Point(12, y);
            check.Size = new System.Drawing.Size(300, 20);
            check.Text = text;
            Controls.Add(check);
            return check;
        }

        private void InitializeComponent()
        {
            comboBox1 = new ComboBox();
            buttonum_OK = new Buttonum();
            buttonum_Cancel = new Buttonum();
            checkMaterial = NewCheck("Material theme (next start)", 12);
            checkMenu = NewCheck("Show menu", 36);
            checkToolbar = NewCheck("Show toolbar", 60);
            checkPreview = NewCheck("Preview panel", 84);
            checkHistory = NewCheck("History panel", 108);
            checkFiles = NewCheck("File navigation panel", 132);
            checkSplash = NewCheck("Show splash screen", 156);
            checkUpdate = NewCheck("Check for updates", 180);
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "English", "Türkçe", "Deutsch", "Svenska", "Français" });
            comboBox1.Location = new System.Drawing.Point(12, 208);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(300, 21);
            buttonum_OK.DialogResult = DialogResult.None;
            buttonum_OK.Location = new System.Drawing.Point(120, 242);
            buttonum_OK.Models = Model.Blue;
            buttonum_OK.Name = "buttonum_OK";
            buttonum_OK.Size = new System.Drawing.Size(92, 23);
            buttonum_OK.Text = "OK";
            buttonum_OK.MouseClick += new MouseEventHandler(buttonum_OK_MouseClick);
            buttonum_Cancel.DialogResult = DialogResult.None;
            buttonum_Cancel.Location = new System.Drawing.Point(220, 242);
            buttonum_Cancel.Models = Model.Black;
            buttonum_Cancel.Name = "buttonum_Cancel";
            buttonum_Cancel.Size = new System.Drawing.Size(92, 23);
            buttonum_Cancel.Text = "Cancel";
            buttonum_Cancel.MouseClick += new MouseEventHandler(buttonum_Cancel_MouseClick);
            Controls.Add(comboBox1);
            Controls.Add(buttonum_OK);
            Controls.Add(buttonum_Cancel);
            BackColor = Preferences.Default.material ? System.Drawing.Color.FromArgb(48, 63, 159) : System.Drawing.Color.Gray;
            ClientSize = new System.Drawing.Size(324, 277);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preferences";
        }
    }
}
