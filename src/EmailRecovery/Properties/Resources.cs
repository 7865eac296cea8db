/*
 * Gives typed access to embedded bitmaps. One shared ResourceManager, made on first use, looks up
 * each image by its resource name for the current Culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EmailRecovery.Properties
{
    /// <summary>
    /// The converter's images, read from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created once on first access and reused after that. The base name must match the
                // embedded resources name, or lookups fail.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EmailRecovery.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes lookups use the thread's current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A missing name gives null, and a resource that isn't a bitmap makes the cast throw.
        /// </summary>
        internal static Bitmap save { get { return (Bitmap)ResourceManager.GetObject("save", Culture); } }
        internal static Bitmap outlook_logo { get { return (Bitmap)ResourceManager.GetObject("outlook_logo", Culture); } }
        internal static Bitmap mail_32x32 { get { return (Bitmap)ResourceManager.GetObject("mail_32x32", Culture); } }
        internal static Bitmap Email { get { return (Bitmap)ResourceManager.GetObject("Email", Culture); } }
        internal static Bitmap buy { get { return (Bitmap)ResourceManager.GetObject("buy", Culture); } }
        internal static Bitmap Settings { get { return (Bitmap)ResourceManager.GetObject("Settings", Culture); } }
    }
}
