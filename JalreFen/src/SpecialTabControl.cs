/*
 * Paints a TabControl itself: a dark background, a gradient header for each tab, and a double
 * border around the page area. The selected tab's header goes from white to slate grey with an
 * orange line near its top; other tabs go from slate grey to grey. The border takes the selected
 * page's BackColor.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

#endregion

namespace JalreFen
{
    public class SpecialTabControl : TabControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private System.ComponentModel.IContainer components = null;
        public SpecialTabControl()
            : base()
        {
            InitializeComponent();
            // With UserPaint the native tab drawing is replaced by DrawControl, called from
            // OnPaint.
            SetStyle(ControlStyles.UserPaint, true);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            SetStyle(ControlStyles.DoubleBuffer, true);

            SetStyle(ControlStyles.ResizeRedraw, true);

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            DrawControl(pe.Graphics);
        }
        /// <summary>
        /// Also callable directly with any Graphics; it draws nothing while the control is hidden.
        /// </summary>
        internal void DrawControl(Graphics g)
        {
            Rectangle space = DisplayRectangle;
            if (Visible == false)
                return;            

            using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(83, 83, 83)))
                g.FillRectangle(backBrush, ClientRectangle);

            for (int index = 0; index < TabCount; ++index)
            {
                DrawTab(g, TabPages[index], index);
            }
            // Draws two nested 1 px rectangles inside the page area. A DisplayRectangle of
            // (4,26,192,70) becomes (5,27,190,68) and then (6,28,188,66).
            if (SelectedTab != null)
            {
                Color borderColor = SelectedTab.BackColor;


                Pen borderPen = new Pen(borderColor);

                space.Offset(1, 1);
                space.Width -= 2;
                space.Height -= 2;
                g.DrawRectangle(borderPen, space);
                space.Offset(1, 1);
                space.Width -= 2;
                space.Height -= 2;
                g.DrawRectangle(borderPen, space);
                borderPen.Dispose();
            }
        }
        internal void DrawTab(Graphics g, TabPage tabPage, int nIndex)
        {
            Rectangle recBounds = GetTabRect(nIndex);
            Rectangle tabTextArea = GetTabRect(nIndex);
            bool bSelected = (SelectedIndex == nIndex);

            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            SolidBrush forebrush = new SolidBrush(tabPage.ForeColor);


            // Trims 2 px from the left of the tab bounds, so neighbouring headers are separated by
            // a strip of the dark background.
            Rectangle r = new Rectangle(recBounds.X + 2, recBounds.Y, recBounds.Width - 2, recBounds.Height);
            if (bSelected == true)
            {

                LinearGradientBrush b = new LinearGradientBrush(r, Color.White, Color.SlateGray, 90);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.FillRectangle(b, r);
                g.DrawLine(Pens.Orange, r.X + 1, r.Y + 2, r.Right - 1, r.Y + 2);

                // Empty tab text is skipped; non-empty text is centred in the trimmed header
                // rectangle.
                if (tabPage.Text != "")
                {
                    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    g.DrawString(tabPage.Text, Font, forebrush, r, sf);
                }
                b.Dispose();
            }
            else
            {
                LinearGradientBrush b = new LinearGradientBrush(r, Color.SlateGray, Color.Gray, 90);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.FillRectangle(b, r);

                if (tabPage.Text != "")
                {
                    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    g.DrawString(tabPage.Text, Font, forebrush, r, sf);
                }

                b.Dispose();
            }
            forebrush.Dispose();
            sf.Dispose();
        }

    }
}
