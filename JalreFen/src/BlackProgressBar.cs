/*
 * Draws a ProgressBar entirely through its own painting. First it draws a grey two-tone bevelled
 * trough. In Continuous or Blocks style, it then fills a gradient bar in proportion to Value and
 * can show a "%"+Value label. In Marquee style, OnPaint starts a Timer and draws three balls whose
 * position follows a sine wave of marqueePhase. Each tick moves marqueePhase forward and calls
 * Invalidate, so painting and ticking drive each other.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

#endregion

namespace JalreFen
{
    public class BlackProgressBar : ProgressBar
    {
        /// <summary>
        /// Started only from OnPaint when Style is Marquee; it uses the Windows Forms default
        /// interval of 100 ms.
        /// </summary>
        private Timer marquee;
        /// <summary>
        /// Font for the value label only; the vertical offset in PaintValueControl uses the
        /// control's own Font instead.
        /// </summary>
        private Font font;

        protected override void Dispose(System.Boolean disposing)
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
            this.marquee = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            this.marquee.Tick += new System.EventHandler(this.marquee_Tick);

            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;

        private Boolean valueshow = false;
        /// <summary>
        /// Runs through the Minimum..Maximum range and is turned into an angle in
        /// PaintMarqueeControl.
        /// </summary>
        private int marqueePhase = 0;
        public BlackProgressBar()
            : base()
        {
            InitializeComponent();
            // UserPaint makes OnPaint do all the drawing, and DoubleBuffer with
            // AllPaintingInWmPaint avoids flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Setting a transparent BackColor throws unless SupportsTransparentBackColor is set
            // first, so these two lines must stay in this order.
            BackColor = Color.Transparent;
            font = new Font("Tahoma", 8f);
        }

        /// <summary>
        /// Setting this turns the "%"+Value label on or off and repaints at once.
        /// </summary>
        public Boolean ValueShow
        {
            get
            {
                return valueshow;
            }
            set
            {
                valueshow = value;
                Invalidate();
            }
        }

        public Font Fonts
        {
            get
            {
                return font;
            }
            set
            {
                font = value;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);


            Graphics g = pe.Graphics;
            PaintControl(g, Color.FromArgb(252, 252, 252), Color.FromArgb(219, 219, 219), Color.FromArgb(202, 202, 202),
                Color.FromArgb(213, 213, 213), Color.FromArgb(178, 178, 178), Color.FromArgb(140, 140, 140)
                , Color.FromArgb(234, 234, 234), ForeColor);
            if (Style == ProgressBarStyle.Continuous || Style == ProgressBarStyle.Blocks)
            {
                PaintValueControl(g, Color.FromArgb(158, 178, 178), Color.FromArgb(116, 136, 136), Color.FromArgb(32, 52, 52),
                                  Color.FromArgb(124, 143, 143), ForeColor);
            }
            else if (Style == ProgressBarStyle.Marquee)
            {
                marquee.Start();
                PaintMarqueeControl(g);
            }
        }

        /// <summary>
        /// Splits the client area into upper and lower halves filled with vertical gradients, then
        /// draws three nested round-joined borders. It fills both halves again afterwards so the
        /// gradients cover the inner edge of the thick pens. For a 200x24 control, r1 is
        /// (4,4,190,10) and r2 is (4,10,190,8).
        /// </summary>
        private void PaintControl(Graphics g, Color mainColor1, Color mainColor2, Color mainColor3, Color mainColor4
             , Color lineColor1, Color lineColor2, Color lineColor3, Color textColor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen penLine1 = new Pen(lineColor1, 6);
            penLine1.LineJoin = LineJoin.Round;
            Pen penLine2 = new Pen(lineColor2, 5);
            penLine2.LineJoin = LineJoin.Round;
            Pen penLine3 = new Pen(lineColor3, 5);
            penLine3.LineJoin = LineJoin.Round;

            Rectangle r1 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 2);
            Rectangle r2 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height / 2 - 2, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 4);

            LinearGradientBrush brush1 = new LinearGradientBrush(r1, mainColor1, mainColor2, 90f, true);
            LinearGradientBrush brush2 = new LinearGradientBrush(r2, mainColor3, mainColor4, 90f, true);
            g.FillRectangle(brush2, r2);
            g.FillRectangle(brush1, r1);
            g.DrawRectangle(penLine1, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.Right - 12, ClientRectangle.Bottom - 12);
            g.DrawRectangle(penLine2, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.Right - 12, ClientRectangle.Bottom - 12);
            g.DrawRectangle(penLine3, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.Right - 14, ClientRectangle.Bottom - 14);
            g.FillRectangle(brush2, r2);
            g.FillRectangle(brush1, r1);

            brush2.Dispose();
            brush1.Dispose();
            penLine1.Dispose();
            penLine2.Dispose();
            penLine3.Dispose();
        }

        private void PaintValueControl(Graphics g, Color mainColor1, Color mainColor2, Color mainColor3, Color mainColor4
              , Color textColor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle r11 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 2);
            Rectangle r21 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height / 2 - 2, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 4);
            Rectangle r12 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 2);
            Rectangle r22 = new Rectangle(ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height / 2 - 2, ClientRectangle.Width - 10, ClientRectangle.Height / 2 - 4);

            LinearGradientBrush brush1 = new LinearGradientBrush(r12, mainColor1, mainColor2, 90f, true);
            LinearGradientBrush brush2 = new LinearGradientBrush(r22, mainColor3, mainColor4, 90f, true);

            // Both brushes were built from the full-width rectangles, so narrowing only clips the
            // fill. With Minimum 0, Maximum 100, Value 25 and a track width of 190, the fill is
            // (int)(0.25*190) = 47 px.
            r12.Width = (int)((Value - Minimum) * 1f / (Maximum - Minimum) * r11.Width);
            r22.Width = (int)((Value - Minimum) * 1f / (Maximum - Minimum) * r21.Width);


            g.FillRectangle(brush2, r22);
            g.FillRectangle(brush1, r12);
            if (valueshow)
            {
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                Region[] rangex = g.MeasureCharacterRanges("%" + Value.ToString(), font, ClientRectangle, format);
                SolidBrush textBrush = new SolidBrush(textColor);
                // Text is centred with the Center alignments around a point near the control's
                // middle, shifted up by a tenth of Font.Height.
                g.DrawString("%" + Value.ToString(), font, textBrush, ClientRectangle.Width / 2 - rangex.Length / 2, ClientRectangle.Height / 2 - Font.Height / 10, format);
                textBrush.Dispose();
                format.Dispose();
            }
            brush2.Dispose();
            brush1.Dispose();
        }

        private void PaintMarqueeControl(Graphics g)
        {
            // Maps marqueePhase onto a full circle, from 0 to 2π, across Minimum..Maximum.
            float val = (float)(marqueePhase - Minimum) / (float)(Maximum - Minimum) * (float)(Math.PI * 2);
            int limit = (Width - 10 - 54) / 2;

            // 10 is the side margin and 54 is subtracted for the ball group. For Width 200, limit
            // is 68, so position swings between 0 and 136. Phase 25 of 0..100 gives sin(π/2) = 1,
            // so position is 136.
            int position = (Width - 10 - 54) / 2 + (int)(Math.Sin(val) * limit);

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Rectangle r1 = new Rectangle(position + 6, ClientRectangle.Height / 2 - 11, 20, 20);

            LinearGradientBrush brush1 = new LinearGradientBrush(r1, Color.LightGray, Color.DarkSlateGray, 90f, true);

            // Three balls at offsets 4, 23 and 42; each is a 17 px black disc with a 10 px
            // gradient highlight near its top-left.
            g.FillEllipse(Brushes.Black, position + 4, ClientRectangle.Height / 2 - 10, 17, 17);
            g.FillEllipse(brush1, position + 6, ClientRectangle.Height / 2 - 9, 10, 10);
            g.FillEllipse(Brushes.Black, position + 23, ClientRectangle.Height / 2 - 10, 17, 17);
            g.FillEllipse(brush1, position + 25, ClientRectangle.Height / 2 - 9, 10, 10);
            g.FillEllipse(Brushes.Black, position + 42, ClientRectangle.Height / 2 - 10, 17, 17);
            g.FillEllipse(brush1, position + 44, ClientRectangle.Height / 2 - 9, 10, 10);

            brush1.Dispose();
        }

        private void marquee_Tick(object sender, EventArgs e)
        {
            // With Maximum 100 the phase steps 0, 5, ..., 100, and the next tick's 105 wraps to
            // Minimum, so one cycle is 21 ticks.
            marqueePhase += 5;

            if (marqueePhase > Maximum)
                marqueePhase = Minimum;
            Invalidate();
        }
    }
}
