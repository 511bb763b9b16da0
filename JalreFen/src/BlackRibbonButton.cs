/*
 * Implements a Windows Forms button that draws itself entirely in code and can act as a form's
 * accept or cancel button through IButtonControl. Mouse, focus and enabled-change handlers move a
 * private four-value state, and every real change of that state invalidates the control. OnPaint
 * then picks one of four colour sets, and all of them go through PaintControl. PaintControl draws
 * two gradient bands, three outline strokes and a clipped radial glow, then the image, then the
 * text. A click hands the button's DialogResult to the owning form before raising Click.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace JalreFen
{
    /// <summary>
    /// The field paintFocus decides whether a focused button is painted a second time with the
    /// Normal colours. The mouse handlers also write this field, so they override whatever a caller
    /// last assigned.
    /// </summary>
    public class BlackRibbonButton : Control, IButtonControl
    {

        //********************************************
        # region declaration



        # region enums
        public enum States
        {
            /// <summary>
            /// Normal is the field initialiser's value and the state that OnEnabledChanged restores
            /// when the control is enabled again.
            /// </summary>
            Normal,
            MouseOver,
            Pushed,
            /// <summary>
            /// Disabled makes the mouse handlers and OnClick do nothing. Only OnEnabledChanged sets
            /// or clears it.
            /// </summary>
            Disabled
        }
        # endregion

        /// <summary>
        /// Shared by every paint. PaintText overwrites Alignment and LineAlignment on each call
        /// before drawing, so the values set in the constructor only describe the object's starting
        /// settings.
        /// </summary>
        private StringFormat textFormat;
        /// <summary>
        /// Starts at the enum's default, DialogResult.None. OnClick still assigns that value to the
        /// form.
        /// </summary>
        private DialogResult dialogResult;
        private Image image;
        /// <summary>
        /// Read by OnPaint and PaintImage. Write it only through State, so that a change triggers a
        /// repaint.
        /// </summary>
        private States state = States.Normal;
        private ContentAlignment textAligment = ContentAlignment.MiddleCenter;
        private ContentAlignment imageAligment = ContentAlignment.MiddleCenter;
        private bool paintFocus = true;

        /// <summary>
        /// Disposes the designer container created by InitializeComponent, then lets Control
        /// release the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        # endregion


        /// <summary>
        /// Stays null until the constructor calls InitializeComponent, so Dispose checks for null
        /// before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        # endregion
        //********************************************


        //********************************************
        # region constructors


        public BlackRibbonButton()
        {
            // Runs first so that components exists before anything else can dispose the control.
            InitializeComponent();

            //This call is needed for the control design
            SetStyle(ControlStyles.UserPaint, true);
            // With UserPaint and AllPaintingInWmPaint, no separate background erase happens, and
            // all drawing, including the background, comes from OnPaint.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering makes a burst of Invalidate calls from mouse moves show as one
            // finished frame.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //The text is write in ClearTypeGridFit
            using (Graphics g = this.CreateGraphics()) g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // We only have to set this properties once
            textFormat = new StringFormat();
            // Both axes are centred, so a point passed to DrawString marks the middle of the text
            // until PaintText changes the alignment.
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
        }


        # endregion
        //********************************************


        //********************************************
        # region graphics


        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base call raises the Paint event first, so anything that subscribers draw is
            // painted over by the state drawing below.
            base.OnPaint(pe);

            // The non-short-circuit ORs mean painting is skipped only when X, Y, Width and Height
            // are all zero or negative. An example is a control sized 0 by 0.
            if ((ClientRectangle.X > 0 | ClientRectangle.Y > 0 |
                ClientRectangle.Width > 0 |
                ClientRectangle.Height > 0))
            {

                // Each paint gets a new Graphics object, so the text hint has to be set here for
                // PaintText's DrawString calls.
                pe.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                // Draw the button based in states
                switch (State)
                {
                    // Every branch ends in PaintControl with a different colour set.
                    case States.Normal:
                        PaintNormal(pe.Graphics);
                        break;
                    case States.MouseOver:
                        PaintMouseOver(pe.Graphics);
                        break;
                    case States.Pushed:
                        PaintPushed(pe.Graphics);
                        break;
                    // Paints in greys and uses Gray instead of ForeColor for the text.
                    case States.Disabled:
                        PaintDisabled(pe.Graphics);
                        break;
                }
                // If focus and state isnt disable is painted the focus rectangle
                if (Focused && State != States.Disabled)
                    PaintFocusRectangle(pe.Graphics);
            }
        }



        # endregion
        //********************************************


        //********************************************
        # region properties


        // The dialogresult is returned when the button is clicked
        public DialogResult DialogResult
        {
            // Implements IButtonControl.DialogResult.
            get { return this.dialogResult; }
            set { this.dialogResult = value; }
        }

        // The current state in wich the button is
        private States State
        {
            get { return state; }
            set
            {

                // Invalidating only on a real change means the stream of OnMouseMove calls over a
                // hovered button causes no repaints once the state is MouseOver.
                if (state != value)
                {
                    state = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The image is drawn at ImageAlign's position by PaintImage. It is never disposed here, so
        /// it stays owned by the caller.
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return image;
            }

            set
            {
                image = value;
                // Only a non-null value invalidates. Setting the image to null stores null, and
                // the old picture stays visible until something else causes a repaint.
                if (image != null)
                {
                    this.Invalidate();
                }

            }
        }

        // Text must be right
        public ContentAlignment TextAlign
        {
            get { return textAligment; }
            // Invalidates on every assignment, even when the value is unchanged. PaintText handles
            // all nine ContentAlignment values.
            set
            {
                textAligment = value;
                this.Invalidate();
            }
        }

        // Image must be right
        public ContentAlignment ImageAlign
        {
            get { return imageAligment; }
            // As with TextAlign, PaintImage has a branch for all nine ContentAlignment values.
            set
            {
                imageAligment = value;
                this.Invalidate();
            }
        }

        // Paint the focus rectangle
        public bool PaintFocus
        {
            get { return paintFocus; }
            set
            {
                // Repaints only on a change, which keeps OnMouseMove from invalidating on every
                // event.
                if (value != paintFocus)
                {
                    paintFocus = value;
                    this.Invalidate();
                }
            }
        }
        # endregion
        //********************************************


        //********************************************
        # region methods

        // Performs the click event
        public void PerformClick()
        {
            // Goes through OnClick, so a disabled button ignores PerformClick and an enabled one
            // sets the form's DialogResult just as a mouse click does.
            this.OnClick(EventArgs.Empty);
        }

        // This method is automatically invoked when a button receives or loses default button status
        public void NotifyDefault(bool value)
        {
            // Implements IButtonControl. The form calls this when the button gains or loses
            // default status, and the notice is only forwarded to the virtual hook below.
            this.OnNotifyDefault(value);
        }

        // The event NotifyDefault is invoked
        public virtual void OnNotifyDefault(bool value)
        {

        }

        // We validate the text changed are OK
        protected override void OnTextChanged(EventArgs e)
        {
            // The text is drawn only in OnPaint, so a new Text value needs a repaint to show.
            base.OnTextChanged(e);
            this.Invalidate();
        }


        /// <summary>
        /// The State setter already invalidates when it changes the value. The base call comes
        /// last, so EnabledChanged subscribers run after the state has switched.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // We validate the state in disabled or enabled
            if (!Enabled)
            {
                // A disabled button always shows the Disabled colours, whatever it was doing
                // before.
                State = States.Disabled;
                this.Invalidate();
            }
            else if (Enabled && State == States.Disabled)
            {
                // Re-enabling returns the button to Normal, not to MouseOver, even if the cursor
                // is over it. The next mouse move corrects this.
                State = States.Normal;
                this.Invalidate();
            }
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// The base version reports every point as inside the control. This makes the "outside"
        /// branches in OnMouseMove and OnMouseUp unreachable unless a subclass overrides it.
        /// </summary>
        protected virtual bool HitTest(int X, int Y)
        {
            return (true);
        }

        # endregion
        //********************************************


        //********************************************
        # region events 

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // If Control is disabled we dont change the state it for that return
            base.OnMouseMove(e);
            // A disabled button keeps its look under the mouse. PaintFocus is also left unchanged
            // in this case.
            if (State == States.Disabled) return;


            // While the left button is held down, moves keep arriving here, and a Pushed state
            // survives them.
            if (HitTest(e.X, e.Y)) //Mouse over the control
            {
                // when the button is pushed leave in pushed state
                if (State != States.Pushed) State = States.MouseOver;
            }
            else // Move away the control
            {
                State = States.Normal;
            }

            // Any move over the control turns off the focus repaint, so the hover or pushed
            // colours stay visible instead of being covered by PaintFocusRectangle's Normal
            // colours.
            PaintFocus = false;
        }

        // Leave from the control
        protected override void OnMouseLeave(EventArgs e)
        {
            // The base call comes first so that MouseLeave subscribers run before the state
            // changes.
            base.OnMouseLeave(e);
            // Change to normal when the mouse is out of the control
            if (State != States.Disabled) State = States.Normal;
            // Turns the focus repaint back on, so a focused button shows its focus look again once
            // the cursor has left.
            PaintFocus = true;
        }

        /// <summary>
        /// Only the left button pushes the button. Right or middle presses leave the state as it
        /// is.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // If Control is disabled we dont change the state it for that return
            base.OnMouseDown(e);
            // Returns before any focus change, so clicking a disabled button does not take focus.
            if (State == States.Disabled) return;

            // We validate it the hitTest is in the control
            if (HitTest(e.X, e.Y))
            {
                // If the left button of mouse is pressed then change state
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Focus() leads to OnGotFocus. That repaints only if paintFocus is still true,
                    // and any earlier mouse move will already have cleared it.
                    State = States.Pushed;
                    Focus();
                }
            }
        }


        /// <summary>
        /// Only a left-button release changes the look. With the base HitTest, the state always
        /// returns to MouseOver, because the cursor counts as still inside.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // If Control is disabled we dont change the state it for that return
            base.OnMouseUp(e);
            if (State == States.Disabled) return;

            // If the left button of mouse is pressed then change state
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Outside this method, the Click event itself is raised by Control's own mouse
                // handling, which ends in OnClick below.
                if (HitTest(e.X, e.Y))
                {
                    State = States.MouseOver;
                }
                else
                {
                    State = States.Normal;
                }
            }
        }

        /// <summary>
        /// A disabled button raises nothing; otherwise Click fires and, like a Button, the
        /// button's DialogResult is handed to its form.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Disabled buttons never reach the base OnClick, so Click handlers do not run for
            // them. This also covers PerformClick.
            if (State != States.Disabled)
            {
                // FindForm is called twice and may return null for a button not hosted on a form.
                // Assigning a value other than None to a form shown modally closes that dialog.
                if (FindForm() != null) FindForm().DialogResult = dialogResult;
                base.OnClick(e);
            }
        }


        /// <summary>
        /// Draws the whole button again, not a thin rectangle, using the same colours as
        /// PaintNormal. Because OnPaint calls it after the state drawing, it replaces the hover or
        /// pushed look while paintFocus is true.
        /// </summary>
        protected virtual void PaintFocusRectangle(System.Drawing.Graphics g)
        {
            if (paintFocus)
            {
                this.PaintControl
                    (
                    g,
                    Color.FromArgb(210, 216, 218), // main1
                    Color.FromArgb(180, 189, 192), //main2
                    Color.FromArgb(130, 142, 154), // main3
                    Color.FromArgb(180, 205, 218), // main4
                    Color.FromArgb(205, 211, 218), // lineColor1
                    Color.FromArgb(205, 211, 218), // lineColor2
                    Color.FromArgb(86, 96, 109), // lineColor3
                    this.ForeColor, // text
                    Color.White // glow
                    );
            }
        }

        /// <summary>
        /// The focus drawing depends on paintFocus, so a focus change needs a repaint only when
        /// that flag is set.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (paintFocus)
                Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (paintFocus)
                Invalidate();
        }



        /// <summary>
        /// Draws in a fixed order: the two gradient bands, three outline strokes, the bands again,
        /// the glow clipped to a small rounded rectangle, then the image and the text. With a
        /// 100×40 client area, the upper band covers rows 4 to 22 and the lower band rows 18 to 34.
        /// The upper band is filled second, so it covers the 4-pixel overlap.
        /// </summary>
        private void PaintControl(Graphics g, Color mainColor1, Color mainColor2, Color mainColor3, Color mainColor4, Color lineColor1, Color lineColor2, Color lineColor3, Color textColor, Color GlowColor)
        {

            // Antialiasing applies to the outlines, the rounded clip and the glow ellipse below.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Create some pens to use on de outline of the button
            Pen mainPen1 = new Pen(lineColor1, 6);
            // The widths are 6, 5 and 5 pixels, and round joins soften the corners of the three
            // nested outline rectangles.
            mainPen1.LineJoin = LineJoin.Round;

            Pen mainPen2 = new Pen(lineColor2, 5);
            mainPen2.LineJoin = LineJoin.Round;

            Pen mainPen3 = new Pen(lineColor3, 5);
            mainPen3.LineJoin = LineJoin.Round;

            // Calculate de rectangles for the gradientes
            Rectangle grUp = new Rectangle(this.ClientRectangle.X + 4,
                this.ClientRectangle.Y + 4, this.ClientRectangle.Width - 10,
                        this.ClientRectangle.Height / 2 - 2);

            // The Y value is Height/2 - 2. For a height of 40 that is 18, and Height/2 - 4 gives a
            // height of 16, so the band ends at 34.
            Rectangle grDown = new Rectangle(this.ClientRectangle.X + 4,
                this.ClientRectangle.Y + this.ClientRectangle.Height / 2 - 2,
                        this.ClientRectangle.Width - 10, this.ClientRectangle.Height / 2 - 4);


            // Create the gradients
            LinearGradientBrush brushUp = new LinearGradientBrush(grUp, mainColor1, mainColor2, 90f, true);

            // Using an angle of 90 makes both gradients run from top to bottom.
            LinearGradientBrush brushDown = new LinearGradientBrush(grDown, mainColor3, mainColor4, 90f, true);


            // We paint de rectangles
            g.FillRectangle(brushDown, grDown);
            // These first fills are then partly covered by the outline strokes.
            g.FillRectangle(brushUp, grUp);

            // Create the outline
            g.DrawRectangle(mainPen1, this.ClientRectangle.X + 5, this.ClientRectangle.Y + 5, this.ClientRectangle.Right - 12, this.ClientRectangle.Bottom - 12);
            // ClientRectangle starts at 0,0, so Right - 12 and Bottom - 12 act as width and
            // height. For 100×40 the rectangle is (5,5,88,28). The thinner second pen retraces the
            // middle of the first stroke.
            g.DrawRectangle(mainPen2, this.ClientRectangle.X + 5, this.ClientRectangle.Y + 5, this.ClientRectangle.Right - 12, this.ClientRectangle.Bottom - 12);
            // The darkest stroke is inset by one more pixel, at (6,6,86,26) for a 100×40 control.
            g.DrawRectangle(mainPen3, this.ClientRectangle.X + 6, this.ClientRectangle.Y + 6, this.ClientRectangle.Right - 14, this.ClientRectangle.Bottom - 14);

            // Filling the bands again after the strokes covers the inner half of each stroke, so
            // only the outer edge of the outline shows around the gradients.
            g.FillRectangle(brushDown, grDown);
            g.FillRectangle(brushUp, grUp);



            // Put center portion of control in another rectangle
            Rectangle centerPortion = new Rectangle(this.ClientRectangle.X - 5 + 10, this.ClientRectangle.Y + 6, this.ClientRectangle.Right - 12, this.ClientRectangle.Bottom - 12);

            // We divide the other rectangle in two zones
            Rectangle rect = Rectangle.FromLTRB(centerPortion.Left, centerPortion.Top + Convert.ToInt32(((float)centerPortion.Height) * 0.5f), centerPortion.Right, centerPortion.Bottom);

            // Calculate a roundrectangle
            using (GraphicsPath p2 = CreateRoundRectangle(rect, 2))
            {
                // Intersect keeps the glow inside both the rounded lower half and the current
                // paint clip. For 100×40, the area is (5,6,88,28) halved to rows 20 to 34, a
                // rectangle 14 high.
                g.SetClip(p2, CombineMode.Intersect);

                // Calculate a bottom gradient background zone
                Color endColor1 = GlowColor;


                // This ellipse is wider than rect and its centre sits on rect's bottom edge. The
                // clip therefore shows only its upper part, which is brightest along the bottom.
                using (GraphicsPath pBack = CreateBottomRadialPath(rect))
                using (PathGradientBrush bBackBrush = new PathGradientBrush(pBack))
                {
                    // The glow fades from opaque GlowColor at the centre to fully transparent at
                    // the ellipse edge.
                    int transparence = 255;
                    // The centre is taken from the ellipse's bounds. For 100×40 the bounds are
                    // about (-25.8, 17.9, 149.6, 32.2), giving a centre of (49, 34).
                    RectangleF rectF = pBack.GetBounds();
                    bBackBrush.CenterPoint = new PointF((rectF.Left + rectF.Right) / 2, (rectF.Top + rectF.Bottom) / 2);
                    // Alpha 255 means the centre colour is fully opaque.
                    bBackBrush.CenterColor = Color.FromArgb(transparence, endColor1);
                    bBackBrush.SurroundColors = new Color[] { Color.FromArgb(0, endColor1) };

                    // The fill falls off from GlowColor at the centre to alpha 0 at the edge.
                    g.FillPath(bBackBrush, pBack);
                }


                // ResetClip removes all clipping, including the paint clip, so the image and text
                // that follow are drawn without any clip.
                g.ResetClip();
            }


            //We call to method PaintImage and PaintText to provide images and text
            //This exactly order dont change
            PaintImage(g);
            // Text is drawn after the image, so it appears on top when the two overlap.
            PaintText(g, textColor);


            // Dispose object brushs and pens
            brushDown.Dispose();
            // The brushes and pens are disposed here, after the last fill that uses them.
            brushUp.Dispose();
            mainPen1.Dispose();
            mainPen2.Dispose();
            mainPen3.Dispose();
        }


        /// <summary>
        /// Scales the rectangle so the ellipse stays centred horizontally: 0.35 + 1 + 0.35 = 1.7.
        /// Vertically it starts 0.15 of the height above the rectangle and is 2.3 heights tall, so
        /// its centre lands at -0.15 + 1.15, which is the rectangle's bottom edge. The caller
        /// disposes the returned path.
        /// </summary>
        private static GraphicsPath CreateBottomRadialPath(Rectangle rectangle)
        {
            GraphicsPath path = new GraphicsPath();

            // Converting to RectangleF keeps the fractional offsets. Integer math would round them
            // away.
            RectangleF rect = rectangle;

            rect.X -= rect.Width * 0.35f;
            rect.Y -= rect.Height * 0.15f;
            rect.Width *= 1.7f;
            rect.Height *= 2.3f;

            // The path holds a single closed ellipse figure.
            path.AddEllipse(rect);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Builds a closed outline of four corner arcs joined by straight edges. d is twice the
        /// radius, so radius 2 gives a 4×4 arc box per corner. The width and height need to be at
        /// least d, or the arcs overlap. The caller owns the returned path.
        /// </summary>
        public static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            // Shifting left by one multiplies by 2.
            int d = (radius << 1);

            //upper left arc
            roundedRect.AddArc(l, t, d, d, 180, 90);
            //top line
            roundedRect.AddLine(l + radius, t, l + w - radius, t);

            //upper right arc
            roundedRect.AddArc(l + w - d, t, d, d, 270, 90);
            //right line
            roundedRect.AddLine(l + w, t + radius, l + w, t + h - radius);

            //lower right arc
            roundedRect.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            //bottom line
            roundedRect.AddLine(l + w - radius, t + h, l + radius, t + h);

            //lower left arc
            roundedRect.AddArc(l, t + h - d, d, d, 90, 90);
            //left line
            roundedRect.AddLine(l, t + h - radius, l, t + radius);

            // Closing the figure joins the left edge back to the upper-left arc, so the path can
            // be used as a fill or clip region.
            roundedRect.CloseFigure();
            return roundedRect;
        }


        /// <summary>
        /// Each branch sets the string alignment and then passes a single anchor point. With
        /// Center, Near or Far alignment, that point is the text's centre, left edge or right edge.
        /// Vertically it is always the line's centre.
        /// </summary>
        private void PaintText(Graphics g, Color textColor)
        {

            // The brush is disposed at the end of the method.
            SolidBrush solidBrush = new SolidBrush(textColor);

            // Only the Length of the returned array is read. It is used as a pixel offset in every
            // branch, and the regions themselves are not used.
            System.Drawing.Region[] rgn = g.MeasureCharacterRanges(this.Text, this.Font, ClientRectangle, this.textFormat);


            if (TextAlign == ContentAlignment.MiddleCenter)
            {
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                // Integer division is used for both coordinates. For height 40 and Font.Height 15,
                // y = 20 - 1 = 19, which places the text's vertical centre just above the middle.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Width / 2 - (rgn.Length + 1), (float)(this.ClientRectangle.Height / 2 - this.Font.Height / 10), textFormat);
            }
            else if (TextAlign == ContentAlignment.BottomCenter)
            {
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                // Because LineAlignment is Center, the text is centred one font height above the
                // bottom. For height 40 and Font.Height 15, that is y = 25.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Width / 2 - (rgn.Length) + 1, ((float)this.ClientRectangle.Bottom - (this.Font.Height)), textFormat);
            }
            else if (TextAlign == ContentAlignment.TopCenter)
            {
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                // This mirrors the bottom case: the text's centre is one font height below the
                // top, y = 15 for a 15-pixel font.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Width / 2 - (rgn.Length) + 1, ((float)this.ClientRectangle.Top + (this.Font.Height)), textFormat);
            }
            else if (TextAlign == ContentAlignment.MiddleLeft)
            {
                textFormat.Alignment = StringAlignment.Near;
                textFormat.LineAlignment = StringAlignment.Center;
                // With Near alignment, the text starts 7 pixels plus the region count from the
                // left edge.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.X + (rgn.Length) + 7, (float)(this.ClientRectangle.Height / 2 - this.Font.Height / 10), textFormat);
            }
            else if (TextAlign == ContentAlignment.BottomLeft)
            {
                textFormat.Alignment = StringAlignment.Near;
                textFormat.LineAlignment = StringAlignment.Center;
                // Same vertical rule as BottomCenter, but with the left-edge anchor.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.X + (rgn.Length) + 7, (this.ClientRectangle.Bottom) - (this.Font.Height), textFormat);
            }
            else if (TextAlign == ContentAlignment.TopLeft)
            {
                textFormat.Alignment = StringAlignment.Near;
                textFormat.LineAlignment = StringAlignment.Center;
                // Same vertical rule as TopCenter, but with the left-edge anchor.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.X + (rgn.Length) + 7, (this.ClientRectangle.Top) + (this.Font.Height), textFormat);
            }
            else if (TextAlign == ContentAlignment.MiddleRight)
            {
                textFormat.Alignment = StringAlignment.Far;
                textFormat.LineAlignment = StringAlignment.Center;
                // With Far alignment, the text ends 8 pixels plus the region count before the
                // right edge.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Right - (rgn.Length) - 8, (float)(this.ClientRectangle.Height / 2 - this.Font.Height / 10), textFormat);
            }
            else if (TextAlign == ContentAlignment.BottomRight)
            {
                textFormat.Alignment = StringAlignment.Far;
                textFormat.LineAlignment = StringAlignment.Center;
                // Same vertical rule as BottomCenter, but with the right-edge anchor.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Right - (rgn.Length) - 8, (this.ClientRectangle.Bottom) - (this.Font.Height), textFormat);
            }
            else if (TextAlign == ContentAlignment.TopRight)
            {
                textFormat.Alignment = StringAlignment.Far;
                textFormat.LineAlignment = StringAlignment.Center;
                // Same vertical rule as TopCenter, but with the right-edge anchor.
                g.DrawString(this.Text, this.Font, solidBrush, this.ClientRectangle.Right - (rgn.Length) - 8, (this.ClientRectangle.Top) + (this.Font.Height), textFormat);
            }
            // Every ContentAlignment value has a branch above, so each paint draws the text once.
            solidBrush.Dispose();
        }

        /// <summary>
        /// Nothing is drawn when the image is null. Edge-aligned images sit 8 pixels in from the
        /// matching edges. Centred images use integer halves, so a 16-pixel image on a
        /// 100-pixel-wide control gets x = 50 - 8 = 42.
        /// </summary>
        private void PaintImage(Graphics g)
        {
            if (ImageAlign == ContentAlignment.MiddleCenter)
            {
                // In the Disabled state, each branch draws a greyed version with
                // ControlPaint.DrawImageDisabled and uses BackColor as the background colour.
                if (State != States.Disabled)
                {
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Height / 2 - image.Height / 2);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Height / 2 - image.Height / 2, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.BottomCenter)
            {
                if (State != States.Disabled)
                {
                    // The image's bottom edge sits 8 pixels above the client bottom.
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Bottom - image.Height - 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Bottom - image.Height - 8, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.TopCenter)
            {
                if (State != States.Disabled)
                {
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Top + 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Width / 2 - image.Width / 2, this.ClientRectangle.Top + 8, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.MiddleLeft)
            {
                if (State != States.Disabled)
                {
                    // For left alignment, x is a fixed 8-pixel inset and only y depends on the
                    // image size.
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.X + 8, this.ClientRectangle.Height / 2 - image.Height / 2);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.X + 8, this.ClientRectangle.Height / 2 - image.Height / 2, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.BottomLeft)
            {
                if (State != States.Disabled)
                {
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.X + 8, this.ClientRectangle.Bottom - image.Height - 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.X + 8, this.ClientRectangle.Bottom - image.Height - 8, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.TopLeft)
            {
                if (State != States.Disabled)
                {
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.X + 8, this.ClientRectangle.Top + 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.X + 8, this.ClientRectangle.Top + 8, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.MiddleRight)
            {
                if (State != States.Disabled)
                {
                    // Right alignment subtracts the full image width plus 8, so the image's right
                    // edge sits 8 pixels in from the right.
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Height / 2 - image.Height / 2);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Height / 2 - image.Height / 2, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.BottomRight)
            {
                if (State != States.Disabled)
                {
                    // Combines the right and bottom insets.
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Bottom - image.Height - 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Bottom - image.Height - 8, this.BackColor);
                }
            }

            else if (ImageAlign == ContentAlignment.TopRight)
            {
                if (State != States.Disabled)
                {
                    // Combines the right inset with the fixed top inset.
                    if (image != null)
                        g.DrawImage(image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Top + 8);
                }
                else
                {
                    if (image != null)
                        ControlPaint.DrawImageDisabled(g, image, this.ClientRectangle.Right - image.Width - 8, this.ClientRectangle.Top + 8, this.BackColor);
                }
            }
        }


        /// <summary>
        /// The same colours appear in PaintFocusRectangle, so a focused button looks identical to a
        /// normal one.
        /// </summary>
        private void PaintNormal(Graphics g)
        {
            PaintControl(
                g,
                Color.FromArgb(210, 216, 218), // main1
                Color.FromArgb(180, 189, 192), // main2
                Color.FromArgb(130, 142, 154), // main3
                Color.FromArgb(180, 205, 218), // main4
                Color.FromArgb(205, 211, 218), // lineColor1
                Color.FromArgb(205, 211, 218), // lineColor2
                Color.FromArgb(86, 96, 109), // lineColor3
                this.ForeColor, // text
                Color.White // glow
                );
        }

        /// <summary>
        /// Uses darker body gradients and a light inner outline to mark hover. The text stays
        /// ForeColor.
        /// </summary>
        private void PaintMouseOver(Graphics g)
        {
            PaintControl(
                g,
                Color.FromArgb(158, 178, 178), // main1
                Color.FromArgb(116, 136, 136), //main2
                Color.FromArgb(32, 52, 52), // main3
                Color.FromArgb(124, 143, 143), // main4
                Color.FromArgb(143, 142, 142), //lineColor1
                Color.FromArgb(52, 52, 52), // lineColor2
                  Color.FromArgb(170, 170, 170), // lineColor3
                  this.ForeColor, //Text
                  Color.White // glow
                  );
        }

        /// <summary>
        /// Used while the left button is held down over the control, from OnMouseDown until
        /// OnMouseUp.
        /// </summary>
        private void PaintPushed(Graphics g)
        {
            PaintControl(
                g,
                Color.FromArgb(194, 178, 174), // main1 
                Color.FromArgb(137, 69, 52), // main2
                Color.FromArgb(75, 18, 3), // main3
                Color.FromArgb(121, 58, 42), // main4
                Color.FromArgb(112, 112, 112), //LINECOLOR1
                Color.FromArgb(0, 0, 0), // LINECOLOR2
                Color.FromArgb(92, 69, 64), // LINECOLOR3
                this.ForeColor, // Text
                Color.White // glow
                );
        }

        /// <summary>
        /// Unlike the other three colour sets, this one replaces ForeColor with Gray for the text
        /// and uses Gray instead of White for the glow.
        /// </summary>
        private void PaintDisabled(Graphics g)
        {
            PaintControl(
                g,

                Color.WhiteSmoke,
                Color.DarkGray,
                Color.DarkGray,
                Color.LightGray,
                Color.Gray,
                Color.DarkGray,
                Color.LightGray,
                Color.Gray,
                Color.Gray

                );
        }

        # endregion
        //********************************************
    }
}
