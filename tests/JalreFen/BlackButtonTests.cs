/*
 * Checks the two black button types side by side: every theory runs once for each type, creates it
 * through Activator and reaches the members they share without an interface by name. Mouse drives
 * a control by invoking its protected OnMouse handlers through reflection and renders it with
 * DrawToBitmap, so most tests need no visible window. Only the dialog click test and the focus
 * test put the button on a form that is shown. Looks are compared by sampling single pixels of the
 * rendered face, so the pixel positions depend on the fixed 90x40 size that New sets.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalreFen;
using Xunit;

namespace JalreFenTests
{
    /// <summary>Runs a control's protected mouse handlers, the way its window would on mouse input.</summary>
    static class Mouse
    {
        /// <summary>
        /// The handler is looked up on the control's runtime type, so a name such as "OnMouseDown"
        /// reaches that type's override if it has one; x and y are client coordinates and delta is
        /// the wheel amount, 120 per notch in the scroll bar tests.
        /// </summary>
        public static void Send(Control control, string handler, MouseButtons button, int x, int y, int delta = 0)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
        }

        // The two buttons share their members but no interface.
        public static void Set(Control control, string property, object value)
        {
            control.GetType().GetProperty(property).SetValue(control, value);
        }

        public static object Get(Control control, string property)
        {
            return control.GetType().GetProperty(property).GetValue(control);
        }

        /// <summary>
        /// Renders at the control's current size, even for a control that was never shown; the
        /// caller owns the returned bitmap and disposes it.
        /// </summary>
        public static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }
    }

    public class BlackButtonTests
    {
        /// <summary>
        /// The drawing tests work their probe positions out from this 90x40 size: x 45 is the
        /// middle, x 74 is 90 minus a 16 px image.
        /// </summary>
        private static Control New(Type type)
        {
            Control button = (Control)Activator.CreateInstance(type);
            button.Size = new Size(90, 40);
            return button;
        }

        // A pixel in the upper half of the button's face.
        private static Color Face(Control button)
        {
            using (Bitmap bitmap = Mouse.Draw(button))
                return bitmap.GetPixel(button.Width / 2, 10);
        }

        [Theory]
        [InlineData(typeof(BlackButton))]
        [InlineData(typeof(BlackRibbonButton))]
        public void PerformClickRaisesClickAndHandsItsDialogResultToTheForm(Type type)
        {
            using (Form dialog = new Form())
            using (Timer timer = new Timer())
            {
                // Created bare, without New, because only the click and the dialog result matter
                // here, not the size.
                Control button = (Control)Activator.CreateInstance(type);
                ((IButtonControl)button).DialogResult = DialogResult.Retry;
                int clicks = 0, ticks = 0;
                button.Click += delegate { clicks++; };
                dialog.Controls.Add(button);
                // The timer ticks on the dialog's own message loop, which runs only while
                // ShowDialog blocks, so the click happens inside the modal call.
                timer.Interval = 50;
                // The first tick clicks; a second one only comes if the click left the dialog open.
                timer.Tick += delegate { if (ticks++ == 0) ((IButtonControl)button).PerformClick(); else dialog.Close(); };
                timer.Start();
                // Retry comes back only if PerformClick handed the button's DialogResult to the
                // form; a close from the second tick would return a different result and fail
                // here.
                Assert.Equal(DialogResult.Retry, dialog.ShowDialog());
                // PerformClick must raise Click exactly once.
                Assert.Equal(1, clicks);
            }
        }

        [Theory]
        [InlineData(typeof(BlackButton))]
        [InlineData(typeof(BlackRibbonButton))]
        public void DisabledButtonRaisesNoClick(Type type)
        {
            using (Form form = new Form())
            {
                Control button = (Control)Activator.CreateInstance(type);
                ((IButtonControl)button).DialogResult = DialogResult.OK;
                int clicks = 0;
                button.Click += delegate { clicks++; };
                form.Controls.Add(button);
                // Disabled after it joins the form, so the check covers a button that has a form
                // to pass a result to.
                button.Enabled = false;
                ((IButtonControl)button).PerformClick();
                Assert.Equal(0, clicks);
                // The form's DialogResult stays at its initial None, so a disabled button hands
                // nothing on.
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Theory]
        [InlineData(typeof(BlackButton))]
        [InlineData(typeof(BlackRibbonButton))]
        public void EachStateHasItsOwnLook(Type type)
        {
            using (Control button = New(type))
            {
                Color normal = Face(button);
                // Moving to the centre (45, 20) with no button held gives the hover look.
                Mouse.Send(button, "OnMouseMove", MouseButtons.None, 45, 20);
                Color over = Face(button);
                Mouse.Send(button, "OnMouseDown", MouseButtons.Left, 45, 20);
                Color pushed = Face(button);
                // Releasing while the pointer is still over the button must bring back the hover
                // look, not the normal one.
                Mouse.Send(button, "OnMouseUp", MouseButtons.Left, 45, 20);
                Assert.Equal(over, Face(button));
                button.Enabled = false;
                Color disabled = Face(button);
                // Four distinct colours show that normal, hover, pressed and disabled each paint
                // differently at the probe pixel.
                Assert.Equal(4, new[] { normal, over, pushed, disabled }.Distinct().Count());
            }
        }

        [Theory]
        [InlineData(typeof(BlackButton))]
        [InlineData(typeof(BlackRibbonButton))]
        public void ImageAndTextSitWhereTheirAlignmentsSay(Type type)
        {
            using (Control button = New(type))
            using (Bitmap red = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                // A solid red 16x16 image lets the test find the image by exact colour equality.
                Mouse.Set(button, "Image", red);
                button.Text = "MMM";
                // Lime text is what GreenPixels counts: G above 180 with R and B below 100 picks
                // out text pixels and never the red image.
                button.ForeColor = Color.Lime;
                Mouse.Set(button, "ImageAlign", ContentAlignment.MiddleLeft);
                Mouse.Set(button, "TextAlign", ContentAlignment.MiddleRight);
                using (Bitmap bitmap = Mouse.Draw(button))
                {
                    // With MiddleLeft the pixel at x 16, mid height, must be red, so the image
                    // sits at the left.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(16, 20).ToArgb());
                    // Text must appear somewhere in columns 45 to 89 and nowhere in 0 to 39;
                    // columns 40 to 44 are left unchecked as slack.
                    Assert.True(GreenPixels(bitmap, 45, 90) > 0 && GreenPixels(bitmap, 0, 40) == 0);
                }
                Mouse.Set(button, "ImageAlign", ContentAlignment.MiddleRight);
                Mouse.Set(button, "TextAlign", ContentAlignment.MiddleLeft);
                using (Bitmap bitmap = Mouse.Draw(button))
                {
                    // x 74 is 90 minus the image width, so it lies inside a right-aligned 16 px
                    // image.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(74, 20).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(16, 20).ToArgb());
                    // Mirrored check: text only in 0 to 44, none in 50 to 89.
                    Assert.True(GreenPixels(bitmap, 0, 45) > 0 && GreenPixels(bitmap, 50, 90) == 0);
                }
            }
        }

        /// <summary>
        /// Counts strongly green pixels over the full height in the columns from fromX up to, but
        /// not including, toX.
        /// </summary>
        private static int GreenPixels(Bitmap bitmap, int fromX, int toX)
        {
            int n = 0;
            for (int x = fromX; x < toX; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.G > 180 && c.R < 100 && c.B < 100) n++;
                }
            return n;
        }

        [Theory]
        [InlineData(typeof(BlackButton))]
        [InlineData(typeof(BlackRibbonButton))]
        public void FocusedButtonPaintsTheFocusFaceUntilTheMouseMovesOverIt(Type type)
        {
            using (Form form = new Form())
            {
                // Created through New for the 90x40 size the face probe relies on; the text box
                // placed at y 60 gives focus somewhere else to go.
                Control button = New(type);
                Control other = new TextBox();
                other.Top = 60;
                form.Controls.Add(button);
                form.Controls.Add(other);
                form.Show();
                // Focusing the other control first makes the later button.Focus a real change,
                // which raises GotFocus.
                other.Focus();
                Application.DoEvents();
                // The overrides still raise the events that handlers listen to.
                string events = "";
                button.GotFocus += delegate { events += "got "; };
                button.LostFocus += delegate { events += "lost "; };
                button.MouseLeave += delegate { events += "leave "; };
                button.Focus();
                Application.DoEvents();
                Assert.True(button.Focused);
                Color focused = Face(button);
                Mouse.Send(button, "OnMouseMove", MouseButtons.None, 45, 20);
                // Hovering turns PaintFocus off even though the button keeps keyboard focus.
                Assert.False((bool)Mouse.Get(button, "PaintFocus"));
                Color over = Face(button);
                Mouse.Send(button, "OnMouseLeave", MouseButtons.None, 0, 0);
                // Leaving turns PaintFocus back on; the next asserts check that the face returns
                // to the focused look, which differs from the hover look.
                Assert.True((bool)Mouse.Get(button, "PaintFocus"));
                Assert.NotEqual(over, focused);
                Assert.Equal(focused, Face(button));
                other.Focus();
                Application.DoEvents();
                // The exact order is GotFocus from Focus, MouseLeave from the sent OnMouseLeave,
                // and LostFocus when the text box takes focus; the mouse move adds nothing because
                // no handler listens to it.
                Assert.Equal("got leave lost ", events);
            }
        }
    }
}
