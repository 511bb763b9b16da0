namespace PhotoSun_13
{
    public delegate void ThumbSizeComb(ThumbnailFlowLayoutPanel panel, System.Windows.Forms.Panel host);

    /// <summary>
    /// The thumbnails of a ThumbnailFlowLayoutPanel. It reads the panel's Controls, so index i is
    /// always the i-th control of the panel, also after Controls.Clear or a thumb's Dispose.
    /// </summary>
    public class PictureThumbCollection
    {
        private readonly ThumbnailFlowLayoutPanel panel;

        public PictureThumbCollection(ThumbnailFlowLayoutPanel panel)
        {
            this.panel = panel;
        }

        public PictureThumb this[int index]
        {
            get { return (PictureThumb)panel.Controls[index]; }
        }

        public void Add(PictureThumb thumb)
        {
            panel.Controls.Add(thumb);
        }
    }
}
