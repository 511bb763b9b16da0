using System.Drawing;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// A 100x100 choice tile (frames and collages of the Effects dialog, size choice of the mail
    /// dialog): Image over the caption TextBottom. The tile's Paint handlers draw over Image on the
    /// inner pictureBox1. Selects is set by the owning dialog and shows as a coloured border.
    /// </summary>
    public class mailpreview : UserControl
    {
        public PictureBox pictureBox1 = new PictureBox();
        private Label label1 = new Label();
        private bool selects;

        public mailpreview()
        {
            label1.Dock = DockStyle.Bottom;
            label1.Height = 18;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(e); };
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Paint += pictureBox1_Paint;
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Size = new Size(100, 100);
        }

        public Image Image
        {
            get { return pictureBox1.Image; }
            set { pictureBox1.Image = value; }
        }

        public string TextBottom
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public bool Selects
        {
            get { return selects; }
            set { selects = value; pictureBox1.Invalidate(); }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
            if (selects)
                using (Pen p = new Pen(Color.FromArgb(245, 0, 87), 4))
                    e.Graphics.DrawRectangle(p, 2, 2, pictureBox1.Width - 4, pictureBox1.Height - 4);
        }
    }
}
