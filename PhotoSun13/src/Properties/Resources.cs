/*
 * Gives named bitmaps from the assembly's embedded Resources resource set through one
 * ResourceManager, which is created on first use. Each property passes its own name to Get, which
 * looks the object up for the current UI culture and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace PhotoSun_13.Properties
{
    /// <summary>
    /// The frame and collage artwork of the Effects dialog, from Resources.resx (blank
    /// placeholders, transparent where the picture goes). Each read gives a new Bitmap.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resource's name; otherwise GetObject throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PhotoSun_13.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A name absent from the resources gives null, because casting null succeeds. A resource
        /// that is not a bitmap throws InvalidCastException.
        /// </summary>
        private static Bitmap Get(string name) { return (Bitmap)ResourceManager.GetObject(name); }

        internal static Bitmap wood { get { return Get("wood"); } }
        internal static Bitmap Inlaid { get { return Get("Inlaid"); } }
        internal static Bitmap Classic { get { return Get("Classic"); } }
        internal static Bitmap White { get { return Get("White"); } }
        internal static Bitmap Tablet { get { return Get("Tablet"); } }
        internal static Bitmap silver { get { return Get("silver"); } }
        internal static Bitmap old { get { return Get("old"); } }
        internal static Bitmap Colored { get { return Get("Colored"); } }
        internal static Bitmap gold { get { return Get("gold"); } }
        internal static Bitmap Nature { get { return Get("Nature"); } }
        internal static Bitmap dvdbox { get { return Get("dvdbox"); } }
        internal static Bitmap elephant { get { return Get("elephant"); } }
        internal static Bitmap hand { get { return Get("hand"); } }
        internal static Bitmap Street { get { return Get("Street"); } }
        internal static Bitmap polaroid { get { return Get("polaroid"); } }
        internal static Bitmap romantic { get { return Get("romantic"); } }
        internal static Bitmap Wall { get { return Get("Wall"); } }
        internal static Bitmap Wedding { get { return Get("Wedding"); } }
    }
}
