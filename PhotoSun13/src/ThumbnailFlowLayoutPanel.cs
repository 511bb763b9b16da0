using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PhotoSun_13
{
    /// <summary>
    /// A FlowLayoutPanel for thumbnails
    /// </summary>
    public class ThumbnailFlowLayoutPanel : FlowLayoutPanel
    {

        #region --- Member Variables ---

        PictureThumbCollection _pictures;
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region --- Construction and Disposal ---

        /// <summary>
        /// Constructs a new ThumbnailFlowLayoutPanel
        /// </summary>
        public ThumbnailFlowLayoutPanel()
        {
            InitializeComponent();
            // Created once, after InitializeComponent, and never reassigned, so PictureThumbs
            // always returns this same instance.
            _pictures = new PictureThumbCollection(this);
        }

        /// <summary>
        /// Frees all resources used by the component
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose. On the finalizer path,
            // where disposing is false, only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion


        #region --- Public Properties ---

        /// <summary>
        /// Gets the collection of <see cref="PictureThumb"/> objects
        /// </summary>
        public PictureThumbCollection PictureThumbs
        {
            get { return _pictures; }
        }

        #endregion


        #region --- Member Functions ---

        /// <summary>
        /// Prevents the controls being moved to view
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus 
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// Implements painting and event handling
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion

    }

}
