using System;
using System.IO;
using System.Threading;
using Fiddler;

namespace RulesTab2.Tests
{
    /// <summary>
    /// Runs the host with the plug-in, as its users start it, once for all tests, and closes
    /// its window at the end.
    /// </summary>
    public class HostFixture : IDisposable
    {
        private readonly Thread oHostThread;

        /// <summary>The RulesEditor on the host window's tab.</summary>
        public readonly RulesEditor Editor;

        /// <summary>Starts the host and waits for its window.</summary>
        public HostFixture()
        {
            // The test runner loads shadow copies, so the files are found in the build's output.
            string sPlugin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RulesTab2.dll");
            string sHost = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Host.exe");
            // The editor must start from the sample script.
            File.Delete(CONFIG.GetPath("CustomRules"));
            oHostThread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(sHost, new[] { sPlugin }));
            oHostThread.SetApartmentState(ApartmentState.STA);
            oHostThread.Start();
            for (int iWait = 0; (FiddlerApplication.UI == null) || !FiddlerApplication.UI.IsHandleCreated; iWait++)
            {
                if (iWait > 300) throw new TimeoutException("The host window did not open.");
                Thread.Sleep(100);
            }
            Editor = Run(() => (RulesEditor)FiddlerApplication.UI.tabsPlugins.TabPages[0].Controls[0]);
        }

        /// <summary>Runs fnWork on the host window's thread.</summary>
        public T Run<T>(Func<T> fnWork)
        {
            return (T)FiddlerApplication.UI.Invoke(fnWork);
        }

        /// <summary>Runs actWork on the host window's thread.</summary>
        public void Run(Action actWork)
        {
            FiddlerApplication.UI.Invoke(actWork);
        }

        /// <summary>Closes the host window, which ends the host.</summary>
        public void Dispose()
        {
            Run(() => FiddlerApplication.UI.Close());
            oHostThread.Join();
        }
    }
}
