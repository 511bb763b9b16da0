using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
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
        // its border (none when full screen), and its music player's state.
        private class Seen
        {
            public string Colours = "";
            public bool ClosedItself = true;
            public FormBorderStyle Border;
            public WMPPlayState Music;
        }

        // R, G or B when that colour covers most of what the show draws; ' ' when none does (black).
        private static char Colour(Form show)
        {
            using (Bitmap b = new Bitmap(show.ClientSize.Width, show.ClientSize.Height, PixelFormat.Format32bppArgb))
            {
                show.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                BitmapData d = b.LockBits(new Rectangle(Point.Empty, b.Size), ImageLockMode.ReadOnly, b.PixelFormat);
                int[] pixels = new int[b.Width * b.Height];
                Marshal.Copy(d.Scan0, pixels, 0, pixels.Length);
                b.UnlockBits(d);
                int[] n = new int[3];
                for (int p = 0; p < pixels.Length; p += 7)
                {
                    int[] v = { (pixels[p] >> 16) & 255, (pixels[p] >> 8) & 255, pixels[p] & 255 };
                    for (int i = 0; i < 3; i++)
                        if (v[i] > 100 && v[(i + 1) % 3] < v[i] / 2 && v[(i + 2) % 3] < v[i] / 2) n[i]++;
                }
                int m = n[0] >= n[1] && n[0] >= n[2] ? 0 : n[1] >= n[2] ? 1 : 2;
                return n[m] < 3 ? ' ' : "RGB"[m];
            }
        }

        // Chooses the transition and settings in the chooser, starts the show and watches it until it
        // closes; the test closes it once it has gone past four pictures (or after 60 s). during runs on
        // every look at the running show.
        private static Seen Run(string transition, bool replay, bool fullScreen, bool music, Action<Form, Seen> during = null)
        {
            string dir = Gui.NewFolder();
            string[] files = { Gui.Picture(dir, "1.png", 160, 120, Color.Red), Gui.Picture(dir, "2.png", 160, 120, Color.Lime), Gui.Picture(dir, "3.png", 160, 120, Color.Blue) };
            Seen seen = new Seen();
            Exception error = null;
            bool started = false;
            Stopwatch clock = Stopwatch.StartNew();
            using (Form1 form = Gui.NewForm1())
            using (Timer t = new Timer { Interval = 50 })
            {
                form.srt_List.AddRange(files); // as an opened folder leaves it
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
                            Gui.Find<ListBox>(sel, "listBox1").SelectedItem = transition;
                            Gui.Find<NumericUpDown>(sel, "numericUpDownDelay").Value = 0.4m;
                            Gui.Find<CheckBox>(sel, "checkBoxReplay").Checked = replay;
                            Gui.Find<CheckBox>(sel, "checkBoxFullScreen").Checked = fullScreen;
                            Gui.Find<CheckBox>(sel, "checkBoxMusic").Checked = music;
                            Gui.Find<CheckBox>(sel, "checkBoxMusicDelay").Checked = !music; // without music: the fixed delay
                            sel.BeginInvoke((MethodInvoker)delegate
                            {
                                Gui.Find<Button>(sel, "buttonStart").PerformClick();
                                sel.Close();
                            });
                        }
                        else if (show != null)
                        {
                            seen.Border = show.FormBorderStyle;
                            seen.Music = Gui.Find<AxWindowsMediaPlayer>(show, "axWindowsMediaPlayer1").playState;
                            char c = Colour(show);
                            if (c != ' ' && !seen.Colours.EndsWith(c.ToString())) seen.Colours += c;
                            during?.Invoke(show, seen);
                            if (show.Visible && (seen.Colours.Length > 3 || clock.Elapsed.TotalSeconds > 60))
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
                Gui.Click(form.toolBarButton16);
            }
            Directory.Delete(dir, true);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return seen;
        }

        // Replay, full screen and music alternate over the transitions; without music the music-timed
        // delay is on too, and the fixed delay stands in for it.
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
            Assert.Equal(fullScreen ? FormBorderStyle.None : FormBorderStyle.Sizable, seen.Border);
            Assert.Equal(music ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsUndefined, seen.Music);
            Assert.Equal(400, SlideShowSettings.Default.Delay);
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
                    Gui.Click(show);
                    barShown = Gui.Find<Panel>(show, "pictureBox1").Visible;
                    Gui.Click(Gui.Find<Control>(show, "toolBarButton2"));
                    paused.Start();
                    stage = 1;
                }
                else if (stage == 1 && paused.ElapsedMilliseconds > 1000)
                {
                    pausedColours = s.Colours;
                    pausedMusic = s.Music;
                    Gui.Click(Gui.Find<Control>(show, "toolBarButton3"));
                    stage = 2;
                }
                else if (stage == 2 && s.Colours == "RG")
                {
                    Gui.Call(show, "OnKeyUp", new KeyEventArgs(Keys.Escape));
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
