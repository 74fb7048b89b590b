/*
 * Enables visual styles and sets the config path to ePaperDemo.ini in the startup folder. It reads
 * the database name from that file, shows the login dialog, and runs the main window only if the
 * login returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Common;

namespace ePaperDemo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录后打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GlobalConstants.ConfigFile = Path.Combine(Application.StartupPath, "ePaperDemo.ini");
            GlobalConstants.DBaseName = IniFile.IniReadValue(GlobalConstants.ConfigFile, "ConnectionInfo", "DBName", "ePaper");

            LoginDialog loginDialog = new LoginDialog();
            // Any result other than OK ends the program without opening MainForm.
            if (loginDialog.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
