using System.Drawing;
using System.Resources;

namespace Wellazo.Exams.Dratetra.Properties
{
    /// <summary>
    /// The images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly);

        internal static Bitmap BitmapImage02
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage02"); }
        }

        internal static Bitmap BitmapImage03
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage03"); }
        }

        internal static Bitmap BitmapImage12
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage12"); }
        }

        internal static Bitmap BitmapImage13
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage13"); }
        }

        internal static Bitmap BitmapImage16
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage16"); }
        }

        internal static Bitmap BitmapImage17
        {
            get { return (Bitmap)resourceManager.GetObject("BitmapImage17"); }
        }
    }
}
