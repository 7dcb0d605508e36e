// Stand-in for the maker's Wellazo.Diagnostics library (not available here).
using System.Diagnostics;
using System.Security.Principal;

namespace Wellazo.Diagnostics
{
    public static class ProcessHelper
    {
        /// <summary>
        /// True when the process runs with administrator rights (root under Mono).
        /// </summary>
        public static bool RunAsAdministrator(Process process)
        {
            using (var identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
