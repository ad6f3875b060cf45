/*
 * Starts the configuration window as a single instance. Main wraps MainProc so that any failure is
 * shown in a message box and written to a log file. MainProc opens frmTest only when
 * CheckExistingProcess finds no other process of the same name. Otherwise that process's main
 * window is restored and brought forward, and this process exits.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Config {
    static class Program
    {
        private const int SW_NORMAL = 1;

        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [STAThread]
        static void Main()
        {
            try
            {
                MainProc();
            }
            catch (ConfigException ex)
            {
                // A ConfigException's message is shown as written, while other exceptions get only
                // a generic message; both write their full details to the log.
                MessageBox.Show(ex.Message);
                string str = ex.ToString();
                // The relative path resolves against the current directory, and each failure
                // overwrites the previous log.
                File.WriteAllText("config_error.log",str);
            }
            catch (Exception ex)
            {
                MessageBox.Show("error.");
                string str = ex.ToString();
                File.WriteAllText("config_error.log",str);
            }
        }

        private static void MainProc()
        {
            if (CheckExistingProcess())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmTest());
            }
        }

        public static bool CheckExistingProcess()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] processByNames = Process.GetProcessesByName(currentProcess.ProcessName);

            int id = currentProcess.Id;
            bool isOnlyInstance = true;

            foreach (Process process in processByNames)
            {
                // Stops at the first other process with the same name, so only one existing window
                // is restored and focused.
                if (process.Id != id)
                {
                    ShowWindow(process.MainWindowHandle, SW_NORMAL);
                    SetForegroundWindow(process.MainWindowHandle);
                    isOnlyInstance = false;
                    break;
                }
            }
            return isOnlyInstance;
        }
    }
}
