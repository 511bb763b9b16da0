using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AxWMPLib;
using PhotoSun_13;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;
using WMPLib;
using Xunit;

namespace Tests.Slides
{
    // The slideshows started from Form1's slide button through the chooser (Form_SlideSel), over a
    // folder of three one-colour pictures (red, green, blue).
    public class SlidesTests
    {
        // What a show did: the colours it showed in turn, whether it closed without the test closing it,
        // its window state, and its music player's state.
        private class Seen
        {
            public string Colours = "";
            public bool ClosedItself = true;
            public FormWindowState Window;
            public WMPPlayState Music;
        }

        private static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        private static void Raise(Control c, string what, EventArgs e)
        {
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        private static void Click(Control c)
        {
            Raise(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        // R, G or B when that colour covers most of what the show draws; ' ' when none does (black).
        private static char Colour(Form show)
        {
            using (Bitmap b = new Bitmap(show.ClientSize.Width, show.ClientSize.Height))
            {
                show.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                int[] n = new int[3];
                for (int x = 0; x < b.Width; x += 6)
                    for (int y = 0; y < b.Height; y += 6)
                    {
                        Color c = b.GetPixel(x, y);
                        int[] v = { c.R, c.G, c.B };
                        for (int i = 0; i < 3; i++)
                            if (v[i] > 100 && v[(i + 1) % 3] < v[i] / 2 && v[(i + 2) % 3] < v[i] / 2) n[i]++;
                    }
                int m = n[0] >= n[1] && n[0] >= n[2] ? 0 : n[1] >= n[2] ? 1 : 2;
                return n[m] < 3 ? ' ' : "RGB"[m];
            }
        }

        // Chooses the transition and settings in the chooser, starts the show and watches it until it
        // closes; the test closes it once it has gone past four pictures (or after 30 s). during runs on
        // every look at the running show.
        private static Seen Run(string transition, bool replay, bool fullScreen, bool music, Action<Form, Seen> during = null)
        {
            Preferences.Default.Language = "en-US";
            string dir = Path.Combine(Path.GetTempPath(), "slides-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Color[] colours = { Color.Red, Color.Lime, Color.Blue };
            string[] files = new string[3];
            for (int i = 0; i < 3; i++)
            {
                files[i] = Path.Combine(dir, i + ".png");
                using (Bitmap b = new Bitmap(50, 50))
                {
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(colours[i]);
                    b.Save(files[i], ImageFormat.Png);
                }
            }
            Seen seen = new Seen();
            Exception error = null;
            bool started = false;
            Stopwatch clock = Stopwatch.StartNew();
            using (Form1 form = new Form1())
            using (Timer t = new Timer { Interval = 10 })
            {
                form.Show();
                typeof(Form1).GetMethod("OpenImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { files[0] });
                form.srt_List.AddRange(new[] { files[1], files[2] }); // as an opened folder leaves it
                t.Tick += delegate
                {
                    Form sel = null, show = null;
                    foreach (Form f in Application.OpenForms)
                        if (f is Form_SlideSel) sel = f;
                        else if (f.Name.StartsWith("Form_Slide") && f.Visible) show = f;
                    try
                    {
                        if (sel != null && !started)
                        {
                            started = true;
                            Find<ListBox>(sel, "listBox1").SelectedItem = transition;
                            Find<NumericUpDown>(sel, "numericUpDownDelay").Value = 0.3m;
                            Find<CheckBox>(sel, "checkBoxReplay").Checked = replay;
                            Find<CheckBox>(sel, "checkBoxFullScreen").Checked = fullScreen;
                            Find<CheckBox>(sel, "checkBoxMusic").Checked = music;
                            Find<CheckBox>(sel, "checkBoxMusicDelay").Checked = false;
                            sel.BeginInvoke((MethodInvoker)delegate
                            {
                                Find<Button>(sel, "buttonStart").PerformClick();
                                sel.Close();
                            });
                        }
                        else if (show != null)
                        {
                            seen.Window = show.WindowState;
                            seen.Music = Find<AxWindowsMediaPlayer>(show, "axWindowsMediaPlayer1").playState;
                            char c = Colour(show);
                            if (c != ' ' && !seen.Colours.EndsWith(c.ToString())) seen.Colours += c;
                            during?.Invoke(show, seen);
                            if (show.Visible && (seen.Colours.Length > 3 || clock.Elapsed.TotalSeconds > 30))
                            {
                                seen.ClosedItself = false;
                                show.Close();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        error = error ?? e;
                        if (show != null) show.Close();
                    }
                };
                t.Start();
                Click(form.toolBarButton16);
            }
            Directory.Delete(dir, true);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return seen;
        }

        [Theory]
        [InlineData("Classic", false, false, false)]
        [InlineData("RightLeft", true, true, true)]
        [InlineData("Balloon", false, true, false)]
        [InlineData("Explosion", true, false, true)]
        [InlineData("Ocean", false, false, true)]
        [InlineData("Origami", true, true, false)]
        [InlineData("Reflection", false, true, true)]
        [InlineData("Shapes", true, false, false)]
        public void ShowsThePicturesInOrderThenClosesOrStartsOverAsReplaySays(string transition, bool replay, bool fullScreen, bool music)
        {
            Seen seen = Run(transition, replay, fullScreen, music);
            Assert.Equal(replay ? "RGBR" : "RGB", seen.Colours);
            Assert.Equal(!replay, seen.ClosedItself);
            Assert.Equal(fullScreen ? FormWindowState.Maximized : FormWindowState.Normal, seen.Window);
            Assert.Equal(music ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsUndefined, seen.Music);
            Assert.Equal(300, SlideShowSettings.Default.Delay);
        }

        // A click on the show brings up the bar: Pause holds the picture and the music, Play goes on,
        // and Esc closes the show.
        [Fact]
        public void TheBarPausesAndPlaysAndEscCloses()
        {
            int stage = 0;
            bool barShown = false;
            string pausedColours = null;
            WMPPlayState pausedMusic = WMPPlayState.wmppsUndefined;
            Stopwatch paused = new Stopwatch();
            Seen seen = Run("Classic", true, false, true, (show, s) =>
            {
                if (stage == 0 && s.Colours == "R")
                {
                    Click(show);
                    barShown = Find<Panel>(show, "pictureBox1").Visible;
                    Click(Find<Control>(show, "toolBarButton2"));
                    paused.Start();
                    stage = 1;
                }
                else if (stage == 1 && paused.ElapsedMilliseconds > 1000)
                {
                    pausedColours = s.Colours;
                    pausedMusic = s.Music;
                    Click(Find<Control>(show, "toolBarButton3"));
                    stage = 2;
                }
                else if (stage == 2 && s.Colours == "RG")
                {
                    Raise(show, "OnKeyUp", new KeyEventArgs(Keys.Escape));
                }
            });
            Assert.True(barShown);
            Assert.Equal("R", pausedColours);
            Assert.Equal(WMPPlayState.wmppsPaused, pausedMusic);
            Assert.Equal("RG", seen.Colours);
            Assert.True(seen.ClosedItself);
            Assert.Equal(WMPPlayState.wmppsPlaying, seen.Music);
        }
    }
}
