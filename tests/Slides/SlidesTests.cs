using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
        private static Seen Run(string transition, bool replay, bool fullScreen, bool music, Action<Form, Seen> during = null, bool musicDelay = false, int pictures = 3)
        {
            string dir = Gui.NewFolder();
            string[] files = new string[pictures];
            for (int i = 0; i < pictures; i++)
                files[i] = Gui.Picture(dir, (i + 1) + ".png", 160, 120, new[] { Color.Red, Color.Lime, Color.Blue }[i % 3]);
            Seen seen = new Seen();
            Exception error = null;
            bool started = false;
            Form watched = null;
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
                            Gui.Find<CheckBox>(sel, "checkBoxMusicDelay").Checked = !music || musicDelay; // without music: the fixed delay
                            sel.BeginInvoke((MethodInvoker)delegate
                            {
                                try { Gui.Find<Button>(sel, "buttonStart").PerformClick(); }
                                catch (Exception e) { error = error ?? e; }
                                sel.Close();
                            });
                        }
                        else if (show != null)
                        {
                            if (watched != show)
                            {
                                // After the show's own handler, on each tick of a timer that its closing
                                // stopped: once the show has closed itself, no timer may start again.
                                watched = show;
                                Timer[] timers = ((IContainer)Gui.Field(show, "components")).Components.OfType<Timer>().ToArray();
                                Timer[] running = null;
                                show.FormClosed += delegate { running = timers.Where(x => x.Enabled).ToArray(); };
                                foreach (Timer st in timers)
                                    st.Tick += delegate
                                    {
                                        if (running != null && seen.ClosedItself && !running.Contains(st) && timers.Any(x => x.Enabled && !running.Contains(x)))
                                            error = error ?? new Exception(watched.Name + " starts a timer again after it closed itself");
                                    };
                            }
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
        [InlineData("RightLeft", false, false, false)]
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

        // The program's own music is short: with 17 pictures the music-paced delay comes to under 1 ms
        // a picture, and the show still opens and runs.
        [Fact]
        public void AMusicPacedDelayUnderAMillisecondStillShows()
        {
            Seen seen = Run("RightLeft", false, false, true, musicDelay: true, pictures: 17);
            Assert.Equal("RGBR", seen.Colours);
        }

        // Each picture moves on from its own copy of the one before; that copy is let go (disposed).
        [Fact]
        public void EachSlideLetsGoOfTheCopyBeforeIt()
        {
            List<Bitmap> shown = new List<Bitmap>();
            Seen seen = Run("RightLeft", true, false, false, (show, s) =>
            {
                Bitmap b = (Bitmap)Gui.Field(show, "bmp");
                if (!shown.Contains(b)) shown.Add(b);
            });
            Assert.Equal("RGBR", seen.Colours);
            // The first is the chooser's picture itself, the last the copy still on screen.
            Assert.All(shown.Skip(1).Take(shown.Count - 2), b => Assert.Throws<ArgumentException>(() => b.Width));
        }

        // Ocean ripples the first picture on the same wave grid as the ones after it: 800 x 600 at
        // Scale 5 gives 25 x 18 cells.
        [Fact]
        public void OceanRipplesTheFirstPictureOnTheGridOfTheOthers()
        {
            string grid = null;
            Run("Ocean", true, false, false, (show, s) =>
            {
                short[,,] waves = (short[,,])Gui.Field(show, "_waves");
                grid = grid ?? waves.GetLength(0) + "x" + waves.GetLength(1);
            });
            Assert.Equal("25x18", grid);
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
                    barShown = Gui.Find<Panel>(show, "panel1").Visible;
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
