using System.Reflection;
using System.Windows.Forms;
using PhotoSun_13;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;
using Xunit;

namespace Tests.Settings
{
    // First-run language choice (Form_SelLan) and localized captions in the main window.
    public class SettingsTests
    {
        private static void StoreLanguage(string culture)
        {
            Preferences.Default.Language = culture;
            Preferences.Default.Save();
        }

        // Creates Form1 with no language stored while a timer answers the language dialog: picks
        // choice and presses OK, or closes the dialog when choice is null. Returns the stored
        // language as a fresh settings instance reads it back.
        private static string FirstStart(string choice, out bool mainWindowOpen)
        {
            StoreLanguage("");
            bool seen = false, main = false;
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    Form dlg = null;
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is Form_SelLan) dlg = f;
                        if (f is Form1 && f.Visible) main = true;
                    }
                    if (dlg == null) return;
                    t.Stop();
                    seen = true;
                    if (choice == null) { dlg.Close(); return; }
                    ((ComboBox)dlg.Controls.Find("comboBox1", true)[0]).SelectedItem = choice;
                    // The OK button listens to MouseClick, which PerformClick does not raise.
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dlg.Controls.Find("buttonum_Revert", true)[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                };
                t.Start();
                new Form1().Dispose();
            }
            Assert.True(seen, "the language dialog did not open");
            mainWindowOpen = main;
            return new Preferences().Language;
        }

        [Fact]
        public void FirstStartAsksForTheLanguageBeforeTheMainWindowAndStoresIt()
        {
            try
            {
                bool mainOpen;
                Assert.Equal("de-DE", FirstStart("Deutsch", out mainOpen));
                Assert.False(mainOpen);
                Assert.Equal("en-US", FirstStart(null, out mainOpen));
            }
            finally
            {
                StoreLanguage("en-US");
            }
        }

        [Fact]
        public void CaptionsComeInTheStoredLanguage()
        {
            StoreLanguage("de-DE");
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show(); // Load localizes the captions
                    Assert.Equal("Öffnen", ((ToolBarButton)form.Controls.Find("toolBarButton1", true)[0]).TextS);
                    MenuStrip menu = (MenuStrip)form.Controls.Find("menuStrip1", true)[0];
                    Assert.Equal("Datei", menu.Items.Find("fileToolStripMenuItem", true)[0].Text);
                    Assert.Equal("Bild öffnen", menu.Items.Find("openImageToolStripMenuItem", true)[0].Text);
                }
            }
            finally
            {
                StoreLanguage("en-US");
            }
        }
    }
}
