// Stand-in for the maker's Startup library (not available here): prepares the process before the
// first window, so that relative paths in the settings resolve against the program's folder.
using System;

namespace Startup
{
    public static class Bootstrap
    {
        public static void Initialize()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
