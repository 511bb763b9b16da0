/*
 * Shows a read-only help text of the program's commands, with one OK button that Enter and Esc
 * also trigger.
 */
using System.Windows.Forms;

namespace PhotoSun_13.Forms
{
    /// <summary>
    /// How to use the program's commands.
    /// </summary>
    public class Form_Help : Form
    {
        private TextBox textBox1;
        private Buttonum buttonum1;

        public Form_Help()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lines are joined with "\r\n" because a multiline TextBox starts a new line only at
        /// that pair.
        /// </summary>
        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            buttonum1 = new Buttonum();
            textBox1.Location = new System.Drawing.Point(12, 12);
            textBox1.Size = new System.Drawing.Size(536, 336);
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.TabStop = false;
            textBox1.Text = string.Join("\r\n", new string[] {
                "Open: choose a folder; its pictures fill the thumbnail strip and the first one is shown. Click a thumbnail to show it.",
                "Image: open one picture. You can also drop a picture or a folder onto the picture area, or give a picture on the command line.",
                "Save / Save As: write the picture back, or to a new file and format (JPEG, PNG, BMP, GIF, TIFF).",
                "Print: print the picture, or the folder's pictures, fitted to the page.",
                "Zoom: mouse wheel, the keypad + and - keys, or the picture's context menu (right click); Actual Pixels and Fit on Screen there too.",
                "Pan: drag the picture, or drag the rectangle in the preview panel.",
                "Rotate, Flip, Resize: from the toolbar and the Edit menu.",
                "Crop: drag the frame's handles, then Crop to apply or Cancel.",
                "Straighten: move the angle slider, then Straighten to apply or Cancel.",
                "Red Eye: drag a box over the red eyes.",
                "Adjust, Effect, Add Text: dialogs that change the picture.",
                "History: every change is listed; click an entry, or use Undo and Redo in the Edit menu.",
                "Metadata: shows and edits a JPEG's properties.",
                "Slide: shows the folder's pictures as a slideshow; Esc closes it.",
                "Mail, Facebook: send the picture.",
                "Window menu: show or hide the menu, toolbar and panels; screen modes (Esc leaves full screen)."
            });
            buttonum1.DialogResult = DialogResult.OK;
            buttonum1.Location = new System.Drawing.Point(456, 360);
            buttonum1.Models = Model.Blue;
            buttonum1.Size = new System.Drawing.Size(92, 23);
            buttonum1.Text = "OK";
            Controls.Add(textBox1);
            Controls.Add(buttonum1);
            AcceptButton = buttonum1;
            CancelButton = buttonum1;
            ClientSize = new System.Drawing.Size(560, 395);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "PhotoSun 14";
        }
    }
}
