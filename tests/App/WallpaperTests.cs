/*
 * Opens a picture in Form1 and clicks each wallpaper menu item in turn. After each click it checks
 * the two registry values written under Control Panel\Desktop, the path logged by the native
 * library placed beside the program, and that the saved bitmap holds the opened picture at its
 * size.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using PhotoSun_13;
using Xunit;

namespace Tests.App
{
    public class WallpaperTests
    {
        // File > Wallpaper and the context menu's copies, each with the WallpaperStyle and TileWallpaper it writes.
        private static readonly string[][] Styles = {
            new[] { "tiledToolStripMenuItem", "1", "1" }, new[] { "centeredToolStripMenuItem", "1", "0" }, new[] { "stretchedToolStripMenuItem1", "2", "0" },
            new[] { "tiledToolStripMenuItem1", "1", "1" }, new[] { "centeredToolStripMenuItem1", "1", "0" }, new[] { "stretchedToolStripMenuItem", "2", "0" } };

        [Fact]
        public void EachStyleWritesItsValuesAndHandsTheStandInTheOpenedPicture()
        {
            string dir = Gui.NewFolder();
            string picture = Gui.Picture(dir, "wall.png", 30, 20, Color.Red);
            string log = Path.Combine(dir, "wallpaper.log");
            Environment.SetEnvironmentVariable("USER32_WALLPAPER_LOG", log);
            // Creating the key first means OpenSubKey below finds it, even on a profile that never
            // had it.
            Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
            // The test host runs a shadow copy of PhotoSun13.exe: the native stand-in goes next to it, as it is next to the program.
            string lib = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "libuser32.so");
            // Location gives the shadow-copy folder the host runs from, and CodeBase gives the
            // folder the assembly was built to; the library is copied only when that shadow folder
            // lacks it.
            if (!File.Exists(lib))
                File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "libuser32.so"), lib);
            using (Form1 form = Gui.NewForm1())
            {
                Gui.Call(form, "OpenImage", picture);
                foreach (string[] style in Styles)
                {
                    // Deleting the log before each click makes the read below prove that this
                    // click wrote it.
                    File.Delete(log);
                    Gui.Menu(form, style[0]).PerformClick();
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
                    {
                        Assert.Equal(style[1], key.GetValue("WallpaperStyle"));
                        Assert.Equal(style[2], key.GetValue("TileWallpaper"));
                    }
                    string wallpaper = File.ReadAllText(log);
                    Assert.Equal(Path.Combine(Path.GetTempPath(), "wallpaper.bmp"), wallpaper);
                    // The bitmap is disposed before the next click, so the file is not held open
                    // when it is written again.
                    using (Bitmap b = new Bitmap(wallpaper))
                    {
                        Assert.Equal(new Size(30, 20), b.Size);
                        Assert.Equal(Color.Black.ToArgb(), b.GetPixel(0, 5).ToArgb());
                        Assert.Equal(Color.Red.ToArgb(), b.GetPixel(15, 10).ToArgb());
                    }
                }
            }
        }
    }
}
