/*
 * Uninstalls a product once the user confirms in a dialog. It removes a shortcut from the current
 * user's Startup folder, deletes the product's folder under roaming application data, then starts
 * uninst.bat in a hidden window. Cancelling does nothing.
 */
using System;
using System.Windows.Forms;

namespace _cyroVia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (MessageBox.Show("确定要卸载51poll在线调查助手吗", "产品卸载", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Errors here are swallowed so the batch file still runs, but a failed shortcut
                // delete also skips the folder delete.
                try
                {
                    if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Startup)+@"\51poll调查助手.lnk"))
                    {
                        System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\51poll调查助手.lnk");
                    }

                    if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SOLVELOR\assistant"))
                    {
                        // Passing true deletes the folder's files and subfolders too.
                        System.IO.Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SOLVELOR\assistant",true);
                    }
                    
                }
                catch { }

                try
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                    // This relative name resolves against the current working directory.
                    startInfo.FileName = @"uninst.bat";
                    startInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden;
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    // Only launch errors are shown, and the batch file's outcome is neither
                    // awaited nor checked.
                    MessageBox.Show(ex.Message, "产品卸载");
                }
               
            }
        }
    }
}
