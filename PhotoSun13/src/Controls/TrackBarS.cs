using System;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// The straighten slider: Value is the angle in degrees, -45 to 45, with a thumb ThumbSize
    /// pixels wide. ValueChangedS is raised once per real change of Value, by code, mouse or keys.
    /// </summary>
    public class TrackBarS : JalreFen.BlackHScrollBar
    {
        public event EventHandler ValueChangedS;

        private int thumbWidth = 16;
        private int lastValue;

        public TrackBarS()
        {
            Minimum = -45;
            Maximum = 45;
            lastValue = Value;
            thumbSize = thumbWidth;
            ValueChanged += delegate
            {
                // The base raises ValueChanged on every set and mouse move, also for the same value.
                if (Value == lastValue) return;
                lastValue = Value;
                if (ValueChangedS != null)
                    ValueChangedS(this, EventArgs.Empty);
            };
        }

        public int ThumbSize
        {
            get { return thumbWidth; }
            set { thumbWidth = thumbSize = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Replaces the base's thumb width (LargeChange / Maximum of the width) with ThumbSize.
            thumbSize = thumbWidth;
            DrawTrack(pe.Graphics, thumbSize);
        }
    }
}
