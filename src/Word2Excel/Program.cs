/*
 * Starts the Windows Forms message loop with visual styles and GDI+ text rendering off, running
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace Word2Excel
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
