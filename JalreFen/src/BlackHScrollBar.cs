/*
 * Draws a black horizontal scroll bar that shows only a gradient thumb, and turns mouse, wheel and
 * key input into a value within a Minimum..Maximum range. OnPaint sizes the thumb from
 * LargeChange, and DrawTrack places it from Value, storing the result in thumbRect and thumbSize;
 * mouse hit tests and drag mapping then read those stored values, so they always reflect the last
 * paint. Every change funnels through the Value, Minimum and Maximum setters, which enforce
 * Minimum < Maximum and Minimum <= Value <= Maximum, raise ValueChanged and repaint. Input
 * handlers additionally raise Scroll with a ScrollEventType matching the gesture.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace JalreFen
{
    public class BlackHScrollBar : Control
    {

        private System.ComponentModel.IContainer components = null;
        #region MyFiels

        /// <summary>
        /// Backing store for Value; it stays within barMinimum..barMaximum inclusive because every
        /// setter clamps or rejects.
        /// </summary>
        private int trackerValue = 0;
        private int barMinimum = 0;
        private int barMaximum = 100;
        private uint smallChange = 1;
        private uint largeChange = 10;
        private bool drawFocusRectangle = true;
        private bool mouseEffects = true;
        /// <summary>
        /// Divides the range into this many wheel steps; the setter keeps it above zero, so the
        /// wheel division never divides by zero.
        /// </summary>
        private int mouseWheelBarPartitions = 10;
        /// <summary>
        /// Updated by mouse moves, leave and mouse-up as a hit test against the last painted thumb.
        /// </summary>
        private bool mouseInThumbRegion = false;
        /// <summary>
        /// Thumb width in pixels, recomputed on every paint and reused by DrawTrack and by drag
        /// mapping in OnMouseMove.
        /// </summary>
        protected int thumbSize;

        #endregion

        public BlackHScrollBar()
        {
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
            // everything without flicker; ResizeRedraw repaints on resize so the thumb width
            // tracks the client width; Selectable lets the control take focus for key input.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
                | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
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
            this.SuspendLayout();
            // 
            // BlackHScrollBar
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ResumeLayout(false);

        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Thumb width is LargeChange as a share of the range, applied to the client width. With
            // LargeChange 10, range 0..100 and a 200 px width, the thumb is 20 px.
            float ratio = ((float)LargeChange / (Maximum - Minimum)) * ClientRectangle.Width;
            // The cast truncates, so a 0.7 share of a pixel is dropped; this width is stored
            // before DrawTrack reads it.
            thumbSize = (int)ratio;
            DrawTrack(pe.Graphics, thumbSize);
        }

        #region events
        /// <summary>
        /// Delegate list behind ValueChanged; raisers test it for null before invoking.
        /// </summary>
        private EventHandler EventValueChanged;
        [Category("Action"),
        Description("Event fires when the Value property changes")]
        public event EventHandler ValueChanged
        {
            add
            {
                // Subscription changes are serialized by locking on the control instance.
                lock (this)
                {
                    EventValueChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    EventValueChanged -= value;
                }
            }
        }
        /// <summary>
        /// Delegate list behind Scroll, raised by mouse, key and wheel-independent handlers with
        /// the gesture's ScrollEventType.
        /// </summary>
        private ScrollEventHandler EventScroll;
        [Category("Behavior"),
        Description("Event fires when the Slider position is changed")]
        public event ScrollEventHandler Scroll
        {
            add
            {
                lock (this)
                {
                    EventScroll += value;
                }
            }
            remove
            {
                lock (this)
                {
                    EventScroll -= value;
                }
            }
        }

        #endregion

        #region properties
        /// <summary>
        /// Set only by DrawTrack, so it is an empty rectangle until the first paint.
        /// </summary>
        Rectangle thumbRect;
        /// <summary>
        /// Gets thumb rectangle size ans position
        /// </summary>
        [Browsable(false)]
        public Rectangle ThumbRect
        {
            get
            {
                return thumbRect;
            }
        }
        [Category("ColorSlider"),
        DefaultValue(0),
        Description("Set Slider value")]
        public int Value
        {
            get
            {
                return this.trackerValue;
            }
            set
            {
                // Bounds are inclusive; on success subscribers are notified before the repaint is
                // queued, and an out-of-range value throws without changing anything.
                if (value >= barMinimum && value <= barMaximum)
                {
                    trackerValue = value;
                    if (EventValueChanged != null)
                        EventValueChanged(this, new EventArgs());
                    Invalidate();
                }
                else
                    throw new ArgumentOutOfRangeException("Value is outside appropriate range (min, max)");

            }

        }

        [Category("ColorSlider"),
         DefaultValue(0),
         Description("Set Slider minimal point")]
        public int Minimum
        {
            get
            {
                return barMinimum;
            }
            set
            {
                // Equality is rejected as well, which keeps Maximum - Minimum at least one for the
                // divisions in painting and dragging.
                if (value < barMaximum)
                {
                    barMinimum = value;
                    // Raising the minimum above the current value drags Value up with it, e.g.
                    // Value 5 becomes 20 when Minimum is set to 20, and ValueChanged is raised.
                    if (trackerValue < barMinimum)
                    {
                        trackerValue = barMinimum;
                        if (EventValueChanged != null)
                            EventValueChanged(this, new EventArgs());
                    }
                    Invalidate();
                }
                else
                    throw new ArgumentOutOfRangeException("Minimal value is greather than maximal one");
                
            }
        }
        [Category("ColorSlider"),
         DefaultValue(100),
         Description("Set Slider maximal point")]
        public int Maximum
        {
            get
            {
                return barMaximum;
            }
            set
            {
                // Mirror of Minimum: equality is rejected, and a Value above the new maximum is
                // pulled down to it with a ValueChanged notification.
                if (value > barMinimum)
                {
                    barMaximum = value;
                    if (trackerValue > barMaximum)
                    {
                        trackerValue = barMaximum;
                        if (EventValueChanged != null)
                            EventValueChanged(this, new EventArgs());
                    }
                    Invalidate();
                }
                else
                    throw new ArgumentOutOfRangeException("Maximal value is lower than minimal one");
            }
        }
        [Category("ColorSlider"),
        DefaultValue(1),
        Description("Set trackbar's small change")]
        public uint SmallChange
        {
            get
            {
                return smallChange;
            }
            set
            {
                // Only read when an arrow key is handled; being unsigned it is cast to int there.
                smallChange = value;
            }
        }
        [Category("ColorSlider"),
        DefaultValue(10),
        Description("Set trackbar's large change")]
        public uint LargeChange
        {
            get
            {
                return largeChange;
            }
            set
            {
                // Read on each paint for the thumb width and by Page Up / Page Down for the step
                // size.
                largeChange = value;
            }
        }
        [Category("ColorSlider"),
        DefaultValue(true),
        Description("Set whether to draw focus rectangle")]
        public bool DrawFocusRectangle
        {
            get
            {
                return drawFocusRectangle;
            }
            set
            {
                drawFocusRectangle = value;
                Invalidate();
            }
        }
        [Category("ColorSlider"),
        DefaultValue(true),
        Description("Set whether mouse entry and exit actions have impact on how control look")]
        public bool MouseEffects
        {
            get
            {
                return mouseEffects;
            }
            set
            {
                mouseEffects = value;
                Invalidate();
            }
        }

        [Category("ColorSlider"),
        DefaultValue(10),
        Description("Set to how many parts is bar divided when using mouse wheel")]
        public int MouseWheelBarPartitions
        {
            get
            {
                return mouseWheelBarPartitions;
            }
            set
            {
                if (value > 0)
                    mouseWheelBarPartitions = value;
                else
                    throw new ArgumentOutOfRangeException("MouseWheelBarPartitions has to be greather than zero");
            }
        }


        #endregion

        #region private functions


        protected void DrawTrack(Graphics g, int ThumbSizes)
        {
            try
            {
                // Integer math with the multiply before the divide keeps precision; with range
                // 0..100, width 200 and thumb 20, Value 50 gives (50 * 180) / 100 = 90, and Value
                // 100 gives 180 so the thumb's right edge meets the client edge.
                int thumbPosition = ((Value - Minimum) * (ClientRectangle.Width - thumbSize)) / (Maximum - Minimum);
                thumbRect = new Rectangle(thumbPosition, ClientRectangle.Y + 2, ThumbSizes, ClientRectangle.Height - 4);

                // Enabled thumbs get a two-part gradient body with a border and vertical grip
                // lines; disabled ones get a flat dim body with horizontal grip lines.
                if (Enabled)
                {
                    //Draw Tracker
                    Rectangle rectTop = new Rectangle(thumbRect.X + 2, thumbRect.Y, ThumbRect.Width - 4, thumbRect.Height / 2 + 1);
                    // The top half is one pixel taller, so the two gradients overlap by a row and
                    // leave no seam between them.
                    Rectangle rectBottom = new Rectangle(thumbRect.X + 2, thumbRect.Y + thumbRect.Height / 2, ThumbRect.Width - 4, thumbRect.Height / 2);

                    System.Drawing.Drawing2D.LinearGradientBrush lBrushTop = new System.Drawing.Drawing2D.LinearGradientBrush(rectTop, Color.WhiteSmoke, Color.DarkGray, 90f);
                    System.Drawing.Drawing2D.LinearGradientBrush lBrushBottom = new System.Drawing.Drawing2D.LinearGradientBrush(rectBottom, Color.DarkGray, Color.LightGray, 90f);
                    //Draw thumb (this is the indicator)
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    //draw body
                    Pen penBorder = new Pen(Color.FromArgb(89, 105, 145));
                    g.FillRectangle(lBrushTop, rectTop);
                    g.FillRectangle(lBrushBottom, rectBottom);
                    g.DrawRectangle(penBorder, ThumbRect.X + 2, ThumbRect.Y + 1, ThumbRect.Width - 4, ThumbRect.Height - 2);

                    //draw the lines
                    g.DrawLine(System.Drawing.Pens.Gray, ThumbRect.X + thumbRect.Width / 2 - 3, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2 - 3, thumbRect.Height / 2 + 4);
                    g.DrawLine(System.Drawing.Pens.LightGray, ThumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Height / 2 + 4);

                    g.DrawLine(System.Drawing.Pens.Gray, ThumbRect.X + thumbRect.Width / 2, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2, thumbRect.Height / 2 + 4);
                    g.DrawLine(System.Drawing.Pens.LightGray, ThumbRect.X + thumbRect.Width / 2 + 1, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2 + 1, thumbRect.Height / 2 + 4);

                    g.DrawLine(System.Drawing.Pens.Gray, ThumbRect.X + thumbRect.Width / 2 + 3, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2 + 3, thumbRect.Height / 2 + 4);
                    g.DrawLine(System.Drawing.Pens.LightGray, ThumbRect.X + thumbRect.Width / 2 + 4, thumbRect.Height / 2, ThumbRect.X + thumbRect.Width / 2 + 4, thumbRect.Height / 2 + 4);

                    // The brushes and pen are created per paint, so they are released here; the
                    // stock Pens and Brushes are shared and are not disposed.
                    lBrushBottom.Dispose();
                    lBrushTop.Dispose();
                    penBorder.Dispose();
                }
                else
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    Rectangle r = new Rectangle(thumbRect.X + 2, thumbRect.Y, thumbRect.Width - 5, thumbRect.Height);
                    //draw body
                    g.DrawRectangle(Pens.Gray, ThumbRect.X + 2, ThumbRect.Y, ThumbRect.Width - 6, ThumbRect.Height);
                    g.FillRectangle(Brushes.DimGray, r);
                    g.DrawLine(System.Drawing.Pens.Gray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2 - 3, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2 - 3);
                    g.DrawLine(System.Drawing.Pens.LightGray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2 - 2, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2 - 2);

                    g.DrawLine(System.Drawing.Pens.Gray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2);
                    g.DrawLine(System.Drawing.Pens.LightGray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2 + 1, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2 + 1);

                    g.DrawLine(System.Drawing.Pens.Gray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2 + 3, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2 + 3);
                    g.DrawLine(System.Drawing.Pens.LightGray, thumbRect.X + thumbRect.Width / 2 - 2, thumbRect.Y + thumbRect.Height / 2 + 4, thumbRect.X + thumbRect.Width / 2 + 2, thumbRect.Y + thumbRect.Height / 2 + 4);
                }
            }
            catch (Exception err)
            {
                // Painting errors are written to the console instead of escaping from the paint
                // handler.
                System.Console.WriteLine("DrawBackGround Error in " + this.Name + ":" + err.Message);
            }
        }
        /// <summary>
        /// Tries the exact value and, when the setter throws, clamps to the nearer bound; e.g.
        /// Value 95 plus 10 on range 0..100 throws for 105 and ends at 100.
        /// </summary>
        private void SetPropertyValue(int val)
        {
            try
            {
                Value = val;
            }
            catch
            {
                if (val < (Minimum))
                {
                    Value = Minimum;
                }
                if (val > Maximum)
                {
                    Value = Maximum;
                }
            }
        }
        private static bool IsPointInRect(Point pt, Rectangle rect)
        {
            // Strict comparisons, so a point lying on the rectangle's border counts as outside.
            if (pt.X > rect.Left && pt.X < rect.Right && pt.Y > rect.Top && pt.Y < rect.Bottom)
                return true;
            return false;
        }
        #endregion


        #region overriden

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repaint so DrawTrack switches between its enabled and disabled thumb styles.
            Invalidate();
        }
        
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseInThumbRegion = false;
            Invalidate();
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Capturing the mouse keeps move events coming while the button is held, even
                // outside the control, and enables the drag branch in OnMouseMove.
                Capture = true;
                // A single click is treated as a drag step, so the thumb centre jumps straight to
                // the click point.
                OnMouseMove(e);
            }

        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            ScrollEventType t = ScrollEventType.ThumbPosition;




            // Tested against the thumb from the last paint, before any value change below moves
            // it.
            mouseInThumbRegion = IsPointInRect(e.Location, thumbRect);




            // Synthetic moves from OnKeyDown pass MouseButtons.None, so they only refresh the hit
            // test and never change the value.
            if (Capture && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {

                int x = e.Location.X;
                int halfOfThumb = thumbSize >> 1;
                x -= halfOfThumb;
                // The usable travel is the width minus one thumb, because the pointer is taken as
                // the thumb centre; with width 200, thumb 20 and range 0..100, x = 110 becomes 100
                // and 100 * (100 / 180) truncates to 55.
                float ratio = ((float)Maximum - Minimum) / ((float)this.ClientSize.Width - 2 * halfOfThumb);
                int newValue = (int)(x * ratio + Minimum);

                try
                {
                    Value = newValue;
                }
                catch
                {
                    if (newValue < Minimum)
                    {
                        Value = Minimum;
                        t = ScrollEventType.First;
                    }
                    if (newValue > Maximum)
                    {
                        Value = Maximum;
                        t = ScrollEventType.Last;
                    }
                }
                // Scroll reports ThumbPosition unless a clamp chose First or Last.
                if (EventScroll != null)
                    EventScroll(this, new ScrollEventArgs(t, trackerValue));
                if (EventValueChanged != null)
                    EventValueChanged(this, new EventArgs());
            }
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Releasing capture ends the drag branch in OnMouseMove for later moves.
            this.Capture = false;
            mouseInThumbRegion = IsPointInRect(e.Location, thumbRect);

            // EndScroll is raised on every mouse-up, including one that ends a single click.
            if (EventScroll != null)
                EventScroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, trackerValue));
            if (EventValueChanged != null)
                EventValueChanged(this, new EventArgs());
            Invalidate();
        }
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Delta is divided by 120 first, counting whole wheel notches; one notch up with range
            // 0..100 and 10 partitions moves +10, and a notch down moves -10.
            int newVal = (e.Delta / 120) * (barMaximum - barMinimum) / mouseWheelBarPartitions;
            // Clamping in SetPropertyValue stops at the bound instead of throwing when the step
            // overshoots.
            SetPropertyValue(Value + newVal);
        }
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus changes trigger a repaint so the drawing can follow the focus state.
            Invalidate();
        }
        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                // Left and Down both decrease and Up and Right both increase by SmallChange,
                // clamped at the bounds; Scroll carries the resulting Value.
                case Keys.Left:
                case Keys.Down:
                    SetPropertyValue(Value - (int)smallChange);
                    if (EventScroll != null)
                        EventScroll(this, new ScrollEventArgs(ScrollEventType.SmallDecrement, Value));
                    break;
                case Keys.Up:
                case Keys.Right:
                    SetPropertyValue(Value + (int)smallChange);
                    if (EventScroll != null)
                        EventScroll(this, new ScrollEventArgs(ScrollEventType.SmallIncrement, Value));
                    break;
                // Home and End jump straight to a bound; the setter raises ValueChanged, and the
                // First or Last check below raises Scroll.
                case Keys.Home:
                    Value = barMinimum;
                    break;
                case Keys.End:
                    Value = barMaximum;
                    break;
                // Next (Page Down) decreases and Prior (Page Up) increases by LargeChange, the
                // same step that sizes the thumb.
                case Keys.Next:
                    SetPropertyValue(Value - (int)largeChange);
                    if (EventScroll != null)
                        EventScroll(this, new ScrollEventArgs(ScrollEventType.LargeDecrement, Value));
                    break;
                case Keys.Prior:
                    SetPropertyValue(Value + (int)largeChange);
                    if (EventScroll != null)
                        EventScroll(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, Value));
                    break;

            }
            // Whatever key was pressed, resting on a bound also raises First or Last, so a clamped
            // step reports two Scroll events.
            if (EventScroll != null && Value == barMinimum)
                EventScroll(this, new ScrollEventArgs(ScrollEventType.First, Value));
            if (EventScroll != null && Value == barMaximum)
                EventScroll(this, new ScrollEventArgs(ScrollEventType.Last, Value));

            // Feeds a button-less move at the current cursor position so the thumb hit test
            // reflects the thumb's new location.
            Point cur = this.PointToClient(Cursor.Position);
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, cur.X, cur.Y, 0));
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // Tab, or any key while Shift is held, goes through normal dialog handling so focus
            // can move between controls.
            if ((keyData == Keys.Tab) || (ModifierKeys == Keys.Shift))
                return base.ProcessDialogKey(keyData);
            else
                OnKeyDown(new KeyEventArgs(keyData));
            // Every other key goes to OnKeyDown and is reported as handled, so arrow and page keys
            // drive this control instead of moving focus.
            return true;

        }

        #endregion
    }
}
