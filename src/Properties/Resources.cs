/*
 * Gives the program's images as properties, each fetched by its own name from the embedded
 * resources through one shared ResourceManager on every read.
 */
using System.Drawing;
using System.Resources;

namespace ZnHygl.Properties
{
    /// <summary>The program's images, from Properties/Resources.resx.</summary>
    internal static class Resources
    {
        /// <summary>
        /// This base name must match the embedded resources' name, or each GetObject call throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager Manager = new ResourceManager("ZnHygl.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// A name with no entry in the resources reads as null; an entry that is not an image makes
        /// the cast throw.
        /// </summary>
        internal static Bitmap tool => (Bitmap)Manager.GetObject(nameof(tool));
        internal static Bitmap a05896 => (Bitmap)Manager.GetObject(nameof(a05896));
        internal static Bitmap jbedit => (Bitmap)Manager.GetObject(nameof(jbedit));
        internal static Bitmap jbno => (Bitmap)Manager.GetObject(nameof(jbno));
        internal static Bitmap a07431 => (Bitmap)Manager.GetObject(nameof(a07431));
        internal static Bitmap jbprint => (Bitmap)Manager.GetObject(nameof(jbprint));
        internal static Bitmap jb988 => (Bitmap)Manager.GetObject(nameof(jb988));
        internal static Bitmap exit => (Bitmap)Manager.GetObject(nameof(exit));
        internal static Bitmap save => (Bitmap)Manager.GetObject(nameof(save));
        internal static Bitmap b1936 => (Bitmap)Manager.GetObject(nameof(b1936));
        internal static Bitmap jbhelp => (Bitmap)Manager.GetObject(nameof(jbhelp));
    }
}
