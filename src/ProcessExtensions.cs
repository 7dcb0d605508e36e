/*
 * Finds a process's parent through Windows performance counters. The "Process" counter category
 * names instances by process name, adding "#1", "#2" and so on for duplicates. The PID is first
 * mapped to that instance name, and then the instance's "Creating Process ID" counter is read.
 */
using System.Diagnostics;

namespace Wellazo.Exams.Dratetra
{
    public static class ProcessExtensions
    {
        private static string FindIndexedProcessName(int pid)
        {
            var processName = Process.GetProcessById(pid).ProcessName;
            var processesByName = Process.GetProcessesByName(processName);
            string processIndexdName = null;

            for (var index = 0; index < processesByName.Length; index++)
            {
                // For example, three processes named app are tried as app, app#1 and app#2 until
                // one's "ID Process" counter equals pid.
                processIndexdName = index == 0 ? processName : processName + "#" + index;
                using (var processId = new PerformanceCounter("Process", "ID Process", processIndexdName))
                {
                    if ((int)processId.NextValue() == pid)
                    {
                        return processIndexdName;
                    }
                }
            }

            // If no instance matches, the last name tried is returned. If no process shares the
            // name, this is null.
            return processIndexdName;
        }

        private static Process FindPidFromIndexedProcessName(string indexedProcessName)
        {
            using (var parentId = new PerformanceCounter("Process", "Creating Process ID", indexedProcessName))
            {
                // GetProcessById throws when no process has the returned ID, for example when the
                // parent has already exited.
                return Process.GetProcessById((int)parentId.NextValue());
            }
        }

        public static Process Parent(this Process process)
        {
            return FindPidFromIndexedProcessName(FindIndexedProcessName(process.Id));
        }
    }
}
