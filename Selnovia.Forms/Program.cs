/*
 * Starts the Windows Forms app with visual styles and runs frmMain as the main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Forms
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。frmMain 在 Load 时打开登录窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
