/*
 * Starts the Windows Forms application with visual styles and runs FormMain on an STA thread until
 * it closes.
 */
using System;
using System.Windows.Forms;
namespace _norroRix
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
            Application.Run(new FormMain());
        }
    }
}
