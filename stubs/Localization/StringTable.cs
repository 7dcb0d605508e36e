// Stand-in for the maker's Localization library (not available here). Its table of hidden strings
// is not part of this program: no id is decoded and every id reads as an empty string.
namespace Localization
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
