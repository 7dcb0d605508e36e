/*
 * Runs the start-up checks. The program must run as administrator and must not be installed
 * directly in a drive root, and an error box is shown for the first check that fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;
using Wellazo.Diagnostics;

namespace Wellazo.Exams.Dratetra
{
    public class Initliazer
    {
        public bool CheckAdministrator()
        {
            if (!ProcessHelper.RunAsAdministrator(Process.GetCurrentProcess()))
            {
                MessageBox.Show("请使用【管理员身份】启动程序。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }

        public bool CheckInistallFolder()
        {
            var path = Application.ExecutablePath;
            // For example, C:\App.exe has root C:\ and directory C:\, so it fails; lowercasing
            // makes the comparison ignore case.
            if (Path.GetPathRoot(path).ToLower() == Path.GetDirectoryName(path).ToLower())
            {
                MessageBox.Show("【子系统安装】程序发现错误的安装路径：安装目录到根路径，请修改安装该程序。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool Initliaze()
        {
            // Short-circuits, so the folder check and its message run only when the administrator
            // check passes.
            return CheckAdministrator() && CheckInistallFolder();
        }
    }
}
