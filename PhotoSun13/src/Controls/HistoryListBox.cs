using System.Drawing;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// The undo history; Form1 fills it with the newest step at index 0.
    /// </summary>
    public class HistoryListBox : ListBox
    {
        public HistoryListBox()
        {
            BorderStyle = BorderStyle.None;
            ForeColor = Color.White;
            IntegralHeight = false;
        }
    }
}
