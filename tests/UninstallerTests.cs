/*
 * Runs the cyroVia program's entry point against a throwaway data folder and answers its dialog
 * with OK or Cancel. OK must delete the folder and start a script that writes uninst.log; Cancel
 * must leave both untouched. The constructor and Dispose save and restore the environment variable
 * and the working directory around each test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class UninstallerTests : IDisposable
    {
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string currentDirectory = Environment.CurrentDirectory;
        private readonly string dataFolder;
        private readonly string trace;

        public UninstallerTests()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // On Unix, .NET resolves the application-data folder from XDG_CONFIG_HOME, so the
            // program finds the data folder under this random temp path.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            this.dataFolder = Path.Combine(home, "SOLVELOR", "assistant");
            Directory.CreateDirectory(this.dataFolder);
            File.WriteAllText(Path.Combine(this.dataFolder, "config.dat"), "");
            // The test's folder holds the uninst.bat stand-in.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            this.trace = Path.Combine(Environment.CurrentDirectory, "uninst.log");
            // Deleted up front so that the log's presence later proves this run started the
            // script.
            File.Delete(this.trace);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.configHome);
            Environment.CurrentDirectory = this.currentDirectory;
        }

        private static void RunAnswering(DialogResult answer)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // The modal dialog's message loop dispatches these ticks. The first open form
                // receives the answer, which closes it.
                timer.Tick += delegate
                {
                    if (Application.OpenForms.Count > 0)
                    {
                        timer.Stop();
                        Application.OpenForms[0].DialogResult = answer;
                    }
                };
                timer.Start();
                Assembly.Load("cyroVia").EntryPoint.Invoke(null, null);
            }
        }

        [Fact]
        public void OkRemovesTheDataFolderAndRunsTheScript()
        {
            RunAnswering(DialogResult.OK);

            Assert.False(Directory.Exists(this.dataFolder));
            // The log is polled for up to five seconds because the script may finish after the
            // entry point returns.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(this.trace), 5000));
        }

        [Fact]
        public void CancelChangesNothing()
        {
            RunAnswering(DialogResult.Cancel);
            Thread.Sleep(500);

            Assert.True(Directory.Exists(this.dataFolder));
            Assert.False(File.Exists(this.trace));
        }
    }
}
