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

        // Creates Form1 with no language stored while the language dialog is answered: choice is
        // picked and OK pressed, or the dialog is closed when choice is null. Returns the language
        // a fresh settings instance reads back.
        private static string FirstStart(string choice, out bool mainWindowVisible)
        {
            StoreLanguage("");
            bool seen = false, main = false;
            Gui.Answer<Form_SelLan>(dlg =>
            {
                seen = true;
                foreach (Form f in Application.OpenForms) main |= f is Form1 && f.Visible;
                if (choice == null) { dlg.Close(); return; }
                Gui.Find<ComboBox>(dlg, "comboBox1").SelectedItem = choice;
                Gui.Click(Gui.Find<Control>(dlg, "buttonum_OK"));
            }, () => new Form1().Dispose());
            Assert.True(seen, "the language dialog did not open");
            mainWindowVisible = main;
            return new Preferences().Language;
        }

        [Fact]
        public void FirstStartAsksForTheLanguageBeforeTheMainWindowAndStoresIt()
        {
            try
            {
                bool mainVisible;
                Assert.Equal("de-DE", FirstStart("Deutsch", out mainVisible));
                Assert.False(mainVisible);
                Assert.Equal("en-US", FirstStart(null, out mainVisible));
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
                    // Load localizes the captions (and shows a message box for the test host's own argument).
                    Gui.Answer(f => f.GetType().Name.Contains("MessageBox"), f => f.Close(), () => form.Show());
                    Assert.Equal("Öffnen", form.toolBarButton1.TextS);
                    Assert.Equal("Datei", Gui.Menu(form, "fileToolStripMenuItem").Text);
                    Assert.Equal("Bild öffnen", Gui.Menu(form, "openImageToolStripMenuItem").Text);
                }
            }
            finally
            {
                StoreLanguage("en-US");
            }
        }

        [Fact]
        public void TheMaterialSettingSwitchesTheColours()
        {
            Preferences.Default.material = false;
            try
            {
                using (Form1 form = Gui.NewForm1())
                    Assert.Equal(System.Drawing.Color.Silver, form.panel2.BackColor);
            }
            finally
            {
                Preferences.Default.material = true;
            }
            using (Form1 form = Gui.NewForm1())
                Assert.Equal(System.Drawing.Color.FromArgb(63, 81, 181), form.panel2.BackColor);
        }
    }
}
