/*
 * Enables visual styles and GDI+ text rendering, then runs loggin as the main form. Both settings
 * must come before any window is created.
 */
using System;
using System.Windows.Forms;

namespace PrileRex
{
    static class Program
    {
        /// <summary>
        /// 程序入口，运行主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new logginNameSpace.loggin());
        }
    }
}
