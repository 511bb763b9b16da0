using System.Drawing;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// Five stars; clicking a star selects it and the ones before it, clicking the selected star
    /// again clears the rating. m_selectedStar is the number of selected stars (0-5).
    /// </summary>
    public class RatingStar : Control
    {
        public int m_selectedStar;

        public RatingStar()
        {
            DoubleBuffered = true;
            Size = new Size(110, 22);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int star = e.X / (Width / 5) + 1;
            m_selectedStar = star == m_selectedStar ? 0 : System.Math.Min(star, 5);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = Width / 5;
            for (int i = 0; i < 5; i++)
            {
                PointF[] p = new PointF[10];
                for (int k = 0; k < 10; k++)
                {
                    double a = System.Math.PI * (k / 5.0 - 0.5);
                    float r = (k % 2 == 0 ? 0.48f : 0.2f) * System.Math.Min(w, Height);
                    p[k] = new PointF(i * w + w / 2f + (float)System.Math.Cos(a) * r, Height / 2f + (float)System.Math.Sin(a) * r);
                }
                e.Graphics.FillPolygon(i < m_selectedStar ? Brushes.Gold : Brushes.DimGray, p);
            }
        }
    }
}
