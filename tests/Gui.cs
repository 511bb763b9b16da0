using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace Tests
{
    // What the GUI tests share: starting Form1 as Program does, clicking, answering modal dialogs,
    // and pictures drawn for the test.
    public static class Gui
    {
        // Form1 with English captions, shown, so that Form1_Load has run. Load opens the first
        // command-line argument, which under the test host is one of its own options: the message
        // box that this shows is closed.
        public static PhotoSun_13.Form1 NewForm1()
        {
            Preferences.Default.Language = "en-US";
            Preferences.Default.Save();
            PhotoSun_13.Form1 form = new PhotoSun_13.Form1();
            Answer(f => f.GetType().Name.Contains("MessageBox"), f => f.Close(), () => form.Show());
            return form;
        }

        // Runs act on the first open form that match selects while open is running (a modal call).
        public static void Answer(Func<Form, bool> match, Action<Form> act, Action open)
        {
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Visible && match(f)) { t.Stop(); act(f); return; }
                };
                t.Start();
                open();
            }
        }

        public static void Answer<T>(Action<T> act, Action open) where T : Form
        {
            Answer(f => f is T, f => act((T)f), open);
        }

        // ToolBarButton and Buttonum handlers listen to MouseClick, which PerformClick does not raise.
        public static void Click(Control c, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
        }

        // Clicks the button of a message box or common dialog by its caption ("OK", "Yes", "Open" ...).
        public static void Press(Form dialog, string caption)
        {
            foreach (Control c in dialog.Controls)
                if (c is Button && c.Text.Replace("&", "") == caption) { ((Button)c).PerformClick(); return; }
            throw new InvalidOperationException("no button " + caption + " on " + dialog.Text);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static ToolStripMenuItem Menu(PhotoSun_13.Form1 form, string name)
        {
            return Menu(form.menuStrip1.Items, name) ?? Menu(ContextMenu(form).Items, name);
        }

        // Mono's Items.Find(name, true) looks only under items whose own name matches: walk the drop-downs here.
        private static ToolStripMenuItem Menu(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem m = item as ToolStripMenuItem;
                ToolStripMenuItem found = m == null ? null : m.Name == name ? m : Menu(m.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        public static ContextMenuStrip ContextMenu(PhotoSun_13.Form1 form)
        {
            return (ContextMenuStrip)typeof(PhotoSun_13.Form1).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Calls a private member of Form1 the way its designer wiring or its own code does.
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        // Lets the message loop run (thumbnails load on another thread and come back through Invoke).
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        // Lets the message loop run until done says so, or ten seconds have passed.
        public static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++) Pump(10);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "photosun-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A picture of one colour with a differently coloured left column, saved in the given format.
        public static string Picture(string dir, string name, int width, int height, Color color, ImageFormat format = null)
        {
            string file = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(color);
                    g.FillRectangle(Brushes.Black, 0, 0, 1, height);
                }
                b.Save(file, format ?? ImageFormat.Png);
            }
            return file;
        }
    }
}
