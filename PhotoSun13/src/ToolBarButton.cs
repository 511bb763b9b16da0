/*
 * A label-based toolbar button that paints its own caption and icon and shades its background by
 * hover, press and selection state. The mouse handlers wired in InitializeComponent, plus the
 * LostFocus handler, only set the enter, down and selected flags and call Invalidate; OnPaint
 * reads those flags, Enabled and Preferences.Default.material to choose fills and text colours.
 * Each paint draws layers in a fixed order: plain caption, hover fill, pressed fill, selection
 * fill, then the icon on top. The caption lives in TextS, not Label.Text, and OnPaint fixes the
 * width and shortens long captions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    public class ToolBarButton : Label
    {
        /// <summary>
        /// Backing value for Selectable; when true, each mouse release toggles selected instead of
        /// returning to the hover state.
        /// </summary>
        private bool selectable;
        /// <summary>
        /// Fill brush reused across paint layers; each layer creates a fresh one and disposes it
        /// before the next layer starts.
        /// </summary>
        System.Drawing.SolidBrush brsM;
        /// <summary>
        /// The caption actually painted. Null is allowed and skips all text drawing; OnPaint
        /// overwrites it in place when it is longer than 10 characters.
        /// </summary>
        private string stext = "";
        private System.Drawing.Image sImage = null;
        /// <summary>
        /// Hover flag: set on enter, press and non-selectable release, cleared on leave and focus
        /// loss; drives the hover fill.
        /// </summary>
        private bool enter;
        /// <summary>
        /// Public field. The selection fill is drawn only when this and Selectable are both true.
        /// </summary>
        public  bool selected = false;
        /// <summary>
        /// Pressed flag: set only by a left-button press and cleared by leave, focus loss or a
        /// non-selectable release; its fill is drawn over the hover fill.
        /// </summary>
        private bool down;
        private System.ComponentModel.IContainer components = null;

        public ToolBarButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Label.Text stays empty so the base Label paint draws no caption of its own; visible
            // text comes only from TextS.
            this.Text = "";
            // LostFocus is wired here rather than in InitializeComponent; its handler clears hover
            // and press the same way MouseLeave does.
            this.LostFocus += new EventHandler(ToolBarButton_LostFocus);
        }
        /// <summary>
        /// Setting repaints at once. Reading after a paint can return a shortened value, because
        /// OnPaint rewrites the backing field.
        /// </summary>
        public string TextS
        {
            get
            {
                return stext;
            }
            set
            {
                stext = value;
                this.Invalidate();
            }
        }
        public System.Drawing.Image ImageS
        {
            get
            {
                return sImage;
            }
            set
            {
                // Setting the image does not repaint, unlike TextS and Selectable; the new icon
                // appears at the next paint.
                sImage = value;
            }
        }
        /// <summary>
        /// Changing this repaints but leaves selected untouched, so turning it back on shows
        /// whatever selection state was last set.
        /// </summary>
        public bool Selectable
        {
            get
            {
                return selectable;
            }
            set
            {
                selectable = value;
                this.Invalidate();
            }
        }
 
        // Create the rounded rectangle
        private static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            int d = radius << 1;

            roundedRect.AddArc(l, t, d, d, 180, 90);
            roundedRect.AddLine(l + radius, t, l + w - radius, t);


            roundedRect.AddArc(l + w - d, t, d, d, 270, 90);
            roundedRect.AddLine(l + w, t + radius, l + w, t + h - radius);

            roundedRect.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            roundedRect.AddLine(l + w - radius, t + h, l + radius, t + h);


            roundedRect.AddArc(l, t + h - d, d, d, 90, 90);
            roundedRect.AddLine(l, t + h - radius, l, t + radius);

            roundedRect.CloseFigure();

            return roundedRect;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            // Smoothing mode
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // High quality compositing
            g.CompositingQuality = CompositingQuality.HighQuality;
            // ClearType rendering
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Width is forced to 61 on every paint whatever the designer or caller set; only the
            // height is kept.
            this.Size = new Size(61, this.Size.Height);
            // The check uses more than 10 so a shortened caption is stable: "Open Folders" (12
            // chars) becomes "Open Fol..." (7 + 3 = 10) and is left alone on later paints.
            if (stext != null && stext.Length > 10)
            {
                stext = stext.Substring(0, 7) + "...";
            }
            // Enabled state draws the normal caption first and then any fills over it; disabled
            // skips fills and greys out both icon and caption.
            if (this.Enabled == true)
            {
                if (stext != null)
                {
                    SizeF strSize = g.MeasureString(stext, this.Font);
                    // Work out where the text should be
                    if (sImage != null)
                    {
                        System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(this.ForeColor);
                        // Centred horizontally: with Width 61 and text 40 wide, x = 61/2 - 20 = 30
                        // - 20 = 10 (integer halving of the width). With an icon, the text sits 3
                        // px above the bottom, leaving the top for the image.
                        g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Bottom - strSize.Height - 3, System.Drawing.StringFormat.GenericDefault);
                    }
                    else
                    {
                        System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(this.ForeColor);
                        // Without an icon the text is centred vertically as well, using half the
                        // client height minus half the text height.
                        g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Height / 2 - strSize.Height / 2, System.Drawing.StringFormat.GenericDefault);
                    }
                }
                // The hover fill covers the whole client area, so the caption drawn above is
                // repainted in a light colour on top of it.
                if (enter == true)
                {
                    // The material preference picks one of two fixed fill colours for each state;
                    // the same test appears in the pressed and selected layers.
                    if (Preferences.Default.material)
                    {
                        brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 64, 129));
                    }
                    else
                    {
                        brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(90, 90, 90));
                    }
                    g.FillRectangle(brsM, this.ClientRectangle);
                    if (stext != null)
                    {
                        SizeF strSize = g.MeasureString(stext, this.Font);
                        // Work out where the text should be
                        if (sImage != null)
                        {
                            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.WhiteSmoke);
                            g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Bottom - strSize.Height - 3, System.Drawing.StringFormat.GenericDefault);
                        }
                        else
                        {
                            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.WhiteSmoke);
                            g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Height / 2 - strSize.Height / 2, System.Drawing.StringFormat.GenericDefault);
                        }
                    }
                    brsM.Dispose();
                }
                // MouseDown sets both enter and down, so a pressed button paints the hover layer
                // first and this layer over it.
                if (down == true)
                {
                    if (Preferences.Default.material)
                    {
                        brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(197, 17, 98));
                    }
                    else
                    {
                        brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(150, 150, 150));
                    }
                    g.FillRectangle(brsM, this.ClientRectangle);
                    if (stext != null)
                    {
                        SizeF strSize = g.MeasureString(stext, this.Font);
                        // Work out where the text should be
                        if (sImage != null)
                        {
                            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(this.ForeColor);
                            g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Bottom - strSize.Height - 3, System.Drawing.StringFormat.GenericDefault);
                        }
                        else
                        {
                            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(this.ForeColor);
                            g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Height / 2 - strSize.Height / 2, System.Drawing.StringFormat.GenericDefault);
                        }
                    }
                    brsM.Dispose();
                }
                // The selection fill comes after hover and press, so a selected button shows the
                // selection colour whatever the pointer is doing.
                if (selectable == true)
                {
                    if (selected == true)
                    {
                        if (Preferences.Default.material)
                        {
                            brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 64, 129));
                        }
                        else
                        {
                            brsM = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64));
                        }
                        g.FillRectangle(brsM, this.ClientRectangle);
                        if (stext != null)
                        {
                            SizeF strSize = g.MeasureString(stext, this.Font);
                            // Work out where the text should be
                            if (sImage != null)
                            {
                                System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                                g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Bottom - strSize.Height - 3, System.Drawing.StringFormat.GenericDefault);
                            }
                            else
                            {
                                System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                                g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Height / 2 - strSize.Height / 2, System.Drawing.StringFormat.GenericDefault);
                            }
                        }
                        brsM.Dispose();
                    }
                }
                // The icon is drawn last in the enabled branch so no fill hides it.
                if (sImage != null)
                {
                    // Centred horizontally at its own size, 8 px below the top: a 32-wide icon on
                    // the 61-wide button lands at x = 30 - 16 = 14.
                    g.DrawImage(sImage, this.Width / 2 - sImage.Width / 2, this.ClientRectangle.Y + 8, sImage.Width, sImage.Height);
                }
            }
            else
            {
                // Disabled icons go through ControlPaint.DrawImageDisabled at the same position as
                // enabled ones, so the layout does not shift when Enabled changes.
                if (sImage != null)
                {
                    ControlPaint.DrawImageDisabled(g, sImage, this.Width / 2 - sImage.Width / 2, this.ClientRectangle.Y + 8, System.Drawing.Color.Transparent);
                }
                if (stext != null)
                {
                    SizeF strSize = g.MeasureString(stext, this.Font);
                    // Work out where the text should be
                    if (sImage != null)
                    {
                        System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.DimGray);
                        g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Bottom - strSize.Height - 3, System.Drawing.StringFormat.GenericDefault);
                    }
                    else
                    {
                        System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(System.Drawing.Color.DimGray);
                        g.DrawString(stext, this.Font, stringBrush, this.Width / 2 - (strSize.Width / 2), this.ClientRectangle.Height / 2 - strSize.Height / 2, System.Drawing.StringFormat.GenericDefault);
                    }
                }
            }
        }

        /// <summary>
        /// Entering always clears the pressed flag, so a press carried out of the button and back
        /// in shows only the hover fill.
        /// </summary>
        private void ToolBarButton_MouseEnter(object sender, EventArgs e)
        {
            enter = true;
            down = false;
            // Focus is requested on hover; any later focus loss clears the hover and press flags
            // through the LostFocus handler.
            this.Focus();
            this.Invalidate();
        }

        private void ToolBarButton_MouseLeave(object sender, EventArgs e)
        {
            enter = false;
            down = false;
            this.Invalidate();
        }

        private void ToolBarButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button sets the pressed state; other buttons leave the flags unchanged
            // here but still reach MouseUp.
            if (e.Button == MouseButtons.Left)
            {
                down = true;
                enter = true;
                this.Invalidate();
            }
        }

        private void ToolBarButton_MouseUp(object sender, MouseEventArgs e)
        {
            // While Selectable is set, each release toggles selected, so alternate clicks show and
            // hide the selection fill; the press flag is left as it is. A release of any mouse
            // button reaches here.
            if (selectable)
            {
                if (selected)
                {
                    selected = false;
                }
                else
                {
                    selected = true;
                }
            }
            else
            {
                // A non-selectable button returns from the pressed look to the hover look, since
                // the pointer is assumed still over it.
                enter = true;
                down = false;
            }
            this.Invalidate();
        }

        private void ToolBarButton_LostFocus(object sender, EventArgs e)
        {
            enter = false;
            down = false;
            this.Invalidate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the paint brushes are created and
            // disposed inside OnPaint.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.UseCompatibleTextRendering = true;
            this.MouseLeave += new System.EventHandler(this.ToolBarButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolBarButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ToolBarButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.ToolBarButton_MouseEnter);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
