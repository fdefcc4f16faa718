/*
 * Startup runs visual styles, then SystemArguments.Load, then the modal Logon dialog; only a
 * DialogResult of OK creates Main, stores it in Program.main for other forms, and runs the message
 * loop.
 */
using System;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    static partial class Program
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public static ConsoleApplication1.Main main;

        /// <summary>
        /// 应用程序的主入口点：登录成功后打开主窗体，关闭主窗体即退出
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 数据库路径 ./D/default.luck 相对于当前目录
            Environment.CurrentDirectory = Application.StartupPath;
            // Both calls must come before any window is created, so they precede the Logon dialog.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SystemArguments.Load();
            if (new Logon().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            main = new ConsoleApplication1.Main();
            Application.Run(main);
        }
    }
}
