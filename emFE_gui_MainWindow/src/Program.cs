/*
 * Enforces a single running instance, then checks execution info through a CClient before opening
 * Form_main. A second launch hands focus to the existing window and exits, and a -1 result shows
 * an error and exits.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

using emFE_api_Client;
using emFE_gui_MainWindow.Properties;
using emFE_api_InterfaceObj;

using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    static class Program
    {


        /// <summary>
        /// Used with SetForegroundWindow to restore and focus the window of an already running
        /// instance.
        /// </summary>
        [DllImport("USER32.DLL")]
        private static extern int ShowWindow(System.IntPtr hWnd, int nCmdShow);

        [DllImport("USER32.DLL")]
        private static extern bool SetForegroundWindow(System.IntPtr hWnd);

        private const int SW_NORMAL = 1;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //******************************
            // check for running process
            //******************************
            // get all with same name
            Process proc = Process.GetCurrentProcess();
            // Matching by name also returns this process, so its own Id is skipped below.
            Process[] running = Process.GetProcessesByName(proc.ProcessName);

            // get worked id
            int WorkingID = proc.Id;
            // bring an already running instance to the front and exit
            foreach (Process SelProc in running)
            {
                if (SelProc.Id != WorkingID)
                {
                    ShowWindow(SelProc.MainWindowHandle, SW_NORMAL);
                    SetForegroundWindow(SelProc.MainWindowHandle);
                    // Stops at the first other instance found, so this launch never shows a
                    // window.
                    return;
                }
            }

            //******************************
            // check for server session
            //******************************
            CClient TmpClient = new CClient();
            E_ServerStatus ServerStatus = E_ServerStatus.None;
            E_SettingsID SettingsID = E_SettingsID.None;
            int err = TmpClient.GetExecutionInfo(ref SettingsID, ref ServerStatus);

            // Only -1 counts as failure; any other value continues to startup.
            if (err == -1)
            {
                MessageBox.Show(CMessage.CS_GetMessage(2069), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // These settings must be applied before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_main());

        }
    }
}
