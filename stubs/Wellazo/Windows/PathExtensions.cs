// Stand-in for the maker's Wellazo.Windows library (not available here).
using System.IO;

namespace Wellazo.Windows
{
    public static class PathExtensions
    {
        /// <summary>
        /// The path with either kind of separator turned into this platform's separator.
        /// </summary>
        public static string WPath(this string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
