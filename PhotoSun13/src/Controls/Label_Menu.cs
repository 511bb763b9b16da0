using System.Drawing;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// A tab heading of the Effects dialog. The active tab has white text and a bar along its
    /// bottom edge; the others have black text.
    /// </summary>
    public class Label_Menu : Label
    {
        private bool active;

        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
                ForeColor = value ? Color.White : Color.Black;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (active)
                e.Graphics.FillRectangle(Brushes.White, 0, Height - 3, Width, 3);
        }
    }
}
