/*
 * Shows a two-tab control on a form and samples its rendered image. A pixel near each tab's top
 * left corner tells which tab carries the orange selection mark, before and after the selection
 * moves to the second tab.
 */
using System.Drawing;
using System.Windows.Forms;
using JalreFen;
using Xunit;

namespace JalreFenTests
{
    public class SpecialTabControlTests
    {
        [Fact]
        public void TabsAreDrawnByTheControlWithTheSelectedOneMarkedInOrange()
        {
            using (Form form = new Form())
            {
                SpecialTabControl tabs = new SpecialTabControl();
                tabs.Size = new Size(300, 200);
                tabs.TabPages.Add("One");
                tabs.TabPages.Add("Two");
                form.Controls.Add(tabs);
                form.Show();
                // The probe 6 px in and 2 px down from a tab's corner must be orange on the
                // selected tab only.
                Rectangle first = tabs.GetTabRect(0), second = tabs.GetTabRect(1);
                using (Bitmap bitmap = Mouse.Draw(tabs))
                {
                    Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(first.X + 6, first.Y + 2).ToArgb());
                    Assert.NotEqual(Color.Orange.ToArgb(), bitmap.GetPixel(second.X + 6, second.Y + 2).ToArgb());
                    // The strip beside the tabs is the control's own dark grey.
                    Assert.Equal(Color.FromArgb(83, 83, 83).ToArgb(), bitmap.GetPixel(290, second.Y + 4).ToArgb());
                }
                tabs.SelectedIndex = 1;
                // The rectangles are read again after the selection changes, so the probes follow
                // each tab's current bounds.
                first = tabs.GetTabRect(0);
                second = tabs.GetTabRect(1);
                using (Bitmap bitmap = Mouse.Draw(tabs))
                {
                    Assert.NotEqual(Color.Orange.ToArgb(), bitmap.GetPixel(first.X + 6, first.Y + 2).ToArgb());
                    Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(second.X + 6, second.Y + 2).ToArgb());
                }
            }
        }
    }
}
