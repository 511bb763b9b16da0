/*
 * Drives the horizontal scroll bar with mouse, wheel and key input and records every ValueChanged
 * and Scroll event as text, such as "ThumbPosition 50" or "ValueChanged 80". WithBar shows the bar
 * on a form and refreshes it once, so it has painted before the first input arrives. The tests
 * then compare Value with the arithmetic in the WithBar comment and check the exact sequence of
 * events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalreFen;
using Xunit;

namespace JalreFenTests
{
    public class BlackHScrollBarTests
    {
        // A 200 px bar over 0..100 with LargeChange 10 has a 20 px thumb, so the pointer at x stands for
        // Value (x - 10) * 100 / 180.
        private static void WithBar(Action<BlackHScrollBar, List<string>> test)
        {
            using (Form form = new Form())
            {
                // Minimum, Maximum and LargeChange keep their defaults, which the 0..100 range and
                // LargeChange 10 in the comment above depend on.
                BlackHScrollBar bar = new BlackHScrollBar();
                bar.Size = new System.Drawing.Size(200, 20);
                form.Controls.Add(bar);
                form.Show();
                bar.Refresh();
                List<string> events = new List<string>();
                bar.ValueChanged += delegate { events.Add("ValueChanged " + bar.Value); };
                // Scroll entries record the event type together with NewValue, the value the
                // scroll moves to.
                bar.Scroll += delegate(object sender, ScrollEventArgs e) { events.Add(e.Type + " " + e.NewValue); };
                test(bar, events);
            }
        }

        [Fact]
        public void PressingTheTrackMovesTheThumbThereAndDraggingFollows()
        {
            WithBar((bar, events) =>
            {
                // Pressing at x 100 gives (100 - 10) * 100 / 180 = 50: the thumb jumps to the
                // pointer rather than paging by LargeChange.
                Mouse.Send(bar, "OnMouseDown", MouseButtons.Left, 100, 10);
                Assert.Equal(50, bar.Value);
                // Dragging with the left button held to x 154 gives (154 - 10) * 100 / 180 = 80.
                Mouse.Send(bar, "OnMouseMove", MouseButtons.Left, 154, 10);
                Assert.Equal(80, bar.Value);
                Mouse.Send(bar, "OnMouseUp", MouseButtons.Left, 154, 10);
                Assert.Contains("ThumbPosition 50", events);
                Assert.Contains("ThumbPosition 80", events);
                // Release sends EndScroll with the final value, and exactly one event follows it.
                Assert.Equal("EndScroll 80", events[events.Count - 2]);
                Assert.Contains("ValueChanged 80", events);
                // Moving without a held button is no drag.
                Mouse.Send(bar, "OnMouseMove", MouseButtons.None, 30, 10);
                Assert.Equal(80, bar.Value);
            });
        }

        [Fact]
        public void DraggingPastEitherEndStopsAtTheBoundAndSaysFirstOrLast()
        {
            WithBar((bar, events) =>
            {
                // x 250 lies past the 200 px bar, so the value clamps to Maximum 100 and the
                // scroll type is Last.
                Mouse.Send(bar, "OnMouseDown", MouseButtons.Left, 250, 10);
                Assert.Equal(100, bar.Value);
                // A negative x clamps to Minimum 0 with type First; ThumbPosition events are
                // filtered out of the check.
                Mouse.Send(bar, "OnMouseMove", MouseButtons.Left, -40, 10);
                Assert.Equal(0, bar.Value);
                Assert.Equal(new[] { "Last 100", "First 0" }, events.FindAll(e => e.StartsWith("First") || e.StartsWith("Last")));
            });
        }

        [Fact]
        public void TheWheelMovesOneTenthOfTheRangePerNotchAndStopsAtTheEnds()
        {
            WithBar((bar, events) =>
            {
                bar.Value = 20;
                // One notch of 120 adds a tenth of the 0..100 range: 20 + 10 = 30.
                Mouse.Send(bar, "OnMouseWheel", MouseButtons.None, 0, 0, 120);
                Assert.Equal(30, bar.Value);
                // Four notches down would reach 30 - 40 = -10, which clamps to 0.
                Mouse.Send(bar, "OnMouseWheel", MouseButtons.None, 0, 0, -480);
                Assert.Equal(0, bar.Value);
            });
        }

        [Fact]
        public void ArrowKeysStepBySmallChangeAndPageKeysByLargeChange()
        {
            WithBar((bar, events) =>
            {
                bar.SmallChange = 3;
                bar.LargeChange = 25;
                bar.Value = 50;
                // Right adds SmallChange: 50 + 3 = 53; the two Lefts then give 47.
                Key(bar, Keys.Right);
                Assert.Equal(53, bar.Value);
                Key(bar, Keys.Left);
                Key(bar, Keys.Left);
                Assert.Equal(47, bar.Value);
                // Prior (Page Up) adds LargeChange: 47 + 25 = 72; Next takes it off again, and End
                // jumps to Maximum with type Last.
                Key(bar, Keys.Prior);
                Assert.Equal(72, bar.Value);
                Key(bar, Keys.Next);
                Assert.Equal(47, bar.Value);
                Key(bar, Keys.End);
                Assert.Equal(100, bar.Value);
                // Each key yields exactly one Scroll event; setting Value directly before the keys
                // raised only ValueChanged, which the filter removes.
                Assert.Equal(new[] { "SmallIncrement 53", "SmallDecrement 50", "SmallDecrement 47", "LargeIncrement 72", "LargeDecrement 47", "Last 100" },
                    events.FindAll(e => !e.StartsWith("ValueChanged")));
            });
        }

        // A key press reaches the bar as the form's message loop hands it over.
        private static void Key(Control bar, Keys key)
        {
            // 0x100 is the Windows key-down message; PreProcessMessage is where a form's loop
            // offers keys to a control before dispatching them.
            Message m = Message.Create(bar.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            bar.PreProcessMessage(ref m);
        }

        [Fact]
        public void TheThumbIsLargeChangeAsAShareOfTheRange()
        {
            WithBar((bar, events) =>
            {
                // Minimum is set before Maximum so the bounds never cross, which the bar rejects;
                // moving to -100..0 shows that the geometry follows the width of the range, not
                // its position.
                bar.Minimum = -100;
                bar.Maximum = 0;
                bar.Value = -50;
                bar.Refresh();
                // Thumb width is 10 / 100 * 200 = 20; X is (-50 - -100) / 100 * (200 - 20) = 90,
                // the middle of the free travel.
                Assert.Equal(20, bar.ThumbRect.Width);
                Assert.Equal(90, bar.ThumbRect.X);
            });
        }

        [Fact]
        public void ValueStaysWithinMinimumAndMaximum()
        {
            WithBar((bar, events) =>
            {
                bar.Value = 60;
                // Out-of-range values throw, leave Value at 60 and raise no event.
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Value = 101);
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Value = -1);
                Assert.Equal(60, bar.Value);
                // Lowering Maximum below Value pulls Value down to 40 with a ValueChanged; raising
                // Minimum above Value later pulls it up to 30 the same way.
                bar.Maximum = 40;
                Assert.Equal(40, bar.Value);
                bar.Value = 25;
                bar.Minimum = 30;
                Assert.Equal(30, bar.Value);
                // A bound set equal to the other one throws: Maximum 30 equals Minimum 30, and
                // Minimum 40 equals Maximum 40.
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Maximum = 30);
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Minimum = 40);
                // Only these four changes appear: failed sets add nothing, and setting properties
                // raises no Scroll event.
                Assert.Equal(new[] { "ValueChanged 60", "ValueChanged 40", "ValueChanged 25", "ValueChanged 30" }, events);
            });
        }
    }
}
