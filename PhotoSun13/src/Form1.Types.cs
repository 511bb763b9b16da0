namespace PhotoSun_13
{
    public partial class Form1
    {
        /// <summary>
        /// Carries a thumbnail's file name from the controller's thread to AddImage on the UI thread.
        /// </summary>
        public delegate void DelegateAddImage(string imageFilename);

        /// <summary>
        /// How Set lays the wallpaper on the desktop.
        /// </summary>
        public enum Style
        {
            Tiled,
            Centered,
            Stretched
        }
    }
}
