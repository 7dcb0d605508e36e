using Microsoft.Win32;

namespace Wellazo.Exams.Dratetra.Scores
{
    /// <summary>
    /// Whether Microsoft Excel is installed, which the Excel subjects' operation questions need.
    /// </summary>
    public static class ExcelPingAdapter
    {
        public static bool CheckEnvironment()
        {
            using (var key = Registry.ClassesRoot.OpenSubKey("Excel.Application"))
            {
                return key != null;
            }
        }
    }

    /// <summary>
    /// Whether Microsoft Access is installed, which the Access subject's operation questions need.
    /// </summary>
    public static class AccessPingAdapter
    {
        public static bool CheckEnvironment()
        {
            using (var key = Registry.ClassesRoot.OpenSubKey("Access.Application"))
            {
                return key != null;
            }
        }
    }
}
