/*
 * Gives typed access to bitmaps embedded under a resource base name equal to this class's full
 * name. Each property looks its key up again through the shared ResourceManager and casts the
 * result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Wellazo.Exams.Dratetra.Properties
{
    /// <summary>
    /// The images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded .resources name, or GetObject throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly);

        internal static Bitmap HeaderBackground
        {
            // A key missing from the resources gives null.
            get { return (Bitmap)resourceManager.GetObject("HeaderBackground"); }
        }

        internal static Bitmap HeaderLeftBackground
        {
            get { return (Bitmap)resourceManager.GetObject("HeaderLeftBackground"); }
        }

        internal static Bitmap NextImage
        {
            get { return (Bitmap)resourceManager.GetObject("NextImage"); }
        }

        internal static Bitmap PreviousImage
        {
            get { return (Bitmap)resourceManager.GetObject("PreviousImage"); }
        }

        internal static Bitmap ExpandedIcon
        {
            get { return (Bitmap)resourceManager.GetObject("ExpandedIcon"); }
        }

        internal static Bitmap CollapsedIcon
        {
            get { return (Bitmap)resourceManager.GetObject("CollapsedIcon"); }
        }
    }
}
