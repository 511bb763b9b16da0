/*
 * Drives Form1, as Program starts it, through its dialogs and checks what each one leaves behind:
 * the text it shows, the settings it saves, the address it hands to the browser, or how often the
 * update file was fetched. Opener and Opened send the browser launch to the opener under
 * stubs/browser, whose log the tests then poll. Serve hosts the update file over HTTP on loopback
 * for the length of one callback. The tests that change HistoryPanel, ShowSplashScreen or
 * UpdateAddress put the old value back in a finally block.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using PhotoSun_13;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;
using Xunit;

namespace Tests.App
{
    // Help, About, Preferences, splash screen, update check and donate, driven from Form1 as Program starts it.
    public class DialogsTests
    {
        // Puts the browser opener stand-in (stubs/browser) first on PATH and returns the file it logs to.
        public static string Opener([CallerFilePath] string source = "")
        {
            // For the calls in this file, CallerFilePath fills source with this file's path at
            // compile time, so two levels up from tests/App is the folder that holds tests.
            string stub = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "browser"));
            string log = Path.Combine(Gui.NewFolder(), "browser.log");
            Environment.SetEnvironmentVariable("BROWSER_OPENER_LOG", log);
            string path = Environment.GetEnvironmentVariable("PATH");
            // The prefix check stops repeated calls from stacking the same folder on PATH;
            // environment variables are process-wide, so the change also holds for later tests.
            if (!path.StartsWith(stub + Path.PathSeparator))
                Environment.SetEnvironmentVariable("PATH", stub + Path.PathSeparator + path);
            return log;
        }

        // The opener runs on its own: waits for the first address it logs.
        public static string Opened(string log)
        {
            // Polls up to 50 times with 100 ms of message pumping between checks, about five
            // seconds, because the opener runs apart from the test.
            for (int i = 0; i < 50 && !File.Exists(log); i++) Gui.Pump(100);
            return File.Exists(log) ? File.ReadAllText(log).Trim() : null;
        }

        // Serves body as the update file on 127.0.0.1 while act runs, with the default UpdateAddress moved to its port; returns how often it was read.
        private static int Serve(string body, Action<string> act)
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so HttpListener can take that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            int reads = 0;
            using (HttpListener http = new HttpListener())
            {
                http.Prefixes.Add(root);
                http.Start();
                // The thread answers every request with the same body until the using block
                // disposes the listener; GetContext then throws, the empty catch ends the thread,
                // and IsBackground keeps the thread from holding the process open.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext c = http.GetContext();
                            Interlocked.Increment(ref reads);
                            // ROOT/ in the body becomes this server's root, so an address in the
                            // update file points back at the listener.
                            byte[] b = Encoding.UTF8.GetBytes(body.Replace("ROOT/", root));
                            c.Response.OutputStream.Write(b, 0, b.Length);
                            c.Response.Close();
                        }
                    }
                    catch { }
                }) { IsBackground = true }.Start();
                // A save, as the first-run language choice makes, before anything read the address.
                Preferences first = new Preferences();
                first.Language = "en-US";
                first.Save();
                // Reload makes the shared Default instance pick up what the fresh instance just
                // saved, before UpdateAddress is read from it.
                Preferences.Default.Reload();
                string address = Preferences.Default.UpdateAddress;
                Preferences.Default["UpdateAddress"] = address.Replace("http://127.0.0.1:8000/", root);
                try { act(root); }
                finally { Preferences.Default["UpdateAddress"] = address; }
            }
            return reads;
        }

        [Fact]
        public void HelpOpensFromTheToolbarAndTheHelpMenu()
        {
            using (Form1 form = Gui.NewForm1())
            {
                string fromToolbar = null, fromMenu = null;
                // The toolbar button and the Help menu must open the same text, so the test
                // compares the two texts rather than the whole help content.
                Gui.Answer<Form_Help>(f => { fromToolbar = f.Controls[0].Text; f.Close(); }, () => Gui.Click(form.toolBarButton15));
                Gui.Answer<Form_Help>(f => { fromMenu = f.Controls[0].Text; f.Close(); }, () => Gui.Menu(form, "photoSun2010HelpToolStripMenuItem").PerformClick());
                Assert.Contains("Crop", fromToolbar);
                Assert.Equal(fromToolbar, fromMenu);
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndTheVersionOfThisBuild()
        {
            using (Form1 form = Gui.NewForm1())
            {
                string text = null;
                Gui.Answer<Form_About>(f => { text = f.label1.Text; f.Close(); }, () => Gui.Menu(form, "aboutPhotoSun2010ToolStripMenuItem").PerformClick());
                // The expected version comes from the assembly's own name, so the test holds for
                // whatever version this build carries.
                Assert.Equal("PhotoSun 14\r\nVersion " + typeof(Form1).Assembly.GetName().Version, text);
            }
        }

        // From the context menu a panel is switched off: the open window hides it, the choice is saved,
        // and the next start (and Edit > Preferences) has it.
        [Fact]
        public void PreferencesAreSavedAppliedToTheWindowAndThereAfterARestart()
        {
            try
            {
                using (Form1 form = Gui.NewForm1())
                {
                    Gui.Answer<Form_Preferences>(f => { f.checkHistory.Checked = false; Gui.Click(f.buttonum_OK); },
                        () => Gui.Menu(form, "preferencesPhotoSun2010ToolStripMenuItem1").PerformClick());
                    Assert.False(form.historyPanelToolStripMenuItem.Checked);
                    Assert.False(form.panel8.Visible);
                }
                // A new Preferences instance reads the stored settings, not the Default one in
                // memory, so this check shows the choice reached storage.
                Assert.False(new Preferences().HistoryPanel);
                using (Form1 form = Gui.NewForm1())
                {
                    Assert.False(form.panel8.Visible);
                    // shown starts as true, so the assertion fails if the dialog never opened and
                    // the handler never ran.
                    bool shown = true;
                    Gui.Answer<Form_Preferences>(f => { shown = f.checkHistory.Checked; f.Close(); }, () => Gui.Menu(form, "preferencesToolStripMenuItem").PerformClick());
                    Assert.False(shown);
                }
            }
            finally
            {
                Preferences.Default.HistoryPanel = true;
                Preferences.Default.Save();
            }
        }

        [Fact]
        public void SplashScreenShowsAtStartAndClosesByItself()
        {
            // The setting is saved before the form is made, because Form1 reads the splash choice
            // as it starts.
            Preferences.Default.ShowSplashScreen = true;
            Preferences.Default.Save();
            try
            {
                Form_Screen splash = null;
                Form1 form = null;
                Gui.Answer<Form_Screen>(f => splash = f, () => form = Gui.NewForm1());
                using (form)
                {
                    Assert.NotNull(splash);
                    // NotNull proves the splash appeared at all; by the time the form is ready,
                    // the splash must have hidden itself, since the handler never closed it.
                    Assert.False(splash.Visible);
                }
            }
            finally
            {
                Preferences.Default.ShowSplashScreen = false;
                Preferences.Default.Save();
            }
        }

        [Fact]
        public void ANewerVersionIsNamedAndItsDownloadPageGoesToTheBrowser()
        {
            string log = Opener(), text = null, page = null;
            Serve("99.1.0.0\r\nROOT/download.html\r\n", root =>
            {
                // page is built inside the callback because the server root is only known once
                // Serve has picked its port.
                page = root + "download.html";
                using (Form1 form = Gui.NewForm1())
                    Gui.Answer<Form_Update>(f => { text = f.label1.Text; Gui.Click(f.buttonum_Download); },
                        () => Gui.Menu(form, "checkUpdateToolStripMenuItem").PerformClick());
            });
            Assert.Contains("99.1.0.0", text);
            Assert.Equal(page, Opened(log));
        }

        [Fact]
        public void TheSameVersionShowsNothing()
        {
            bool shown = false;
            // This body uses bare \n with no closing line break, and its version equals this
            // build's version.
            int reads = Serve(typeof(Form1).Assembly.GetName().Version + "\nROOT/download.html", root =>
            {
                using (Form1 form = Gui.NewForm1())
                    Gui.Answer<Form_Update>(f => { shown = true; f.Close(); }, () => Gui.Menu(form, "checkUpdateToolStripMenuItem").PerformClick());
            });
            // One read shows the check did fetch the file, so the missing dialog comes from the
            // equal version and not from a skipped request.
            Assert.Equal(1, reads);
            Assert.False(shown);
        }

        [Fact]
        public void DonateHandsTheAddressToTheBrowser()
        {
            string log = Opener();
            using (Form1 form = Gui.NewForm1())
                Gui.Menu(form, "donatePleaseToolStripMenuItem").PerformClick();
            Assert.StartsWith("https://www.paypal.com/", Opened(log));
        }
    }
}
