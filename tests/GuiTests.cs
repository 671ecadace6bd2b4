using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using emFE_api_Server;
using emFE_gui_MainWindow;
using Microsoft.Win32;
using Xunit;

// The GUI main window (009 Form_main) against a CServer started in the test on a free port. The
// port reaches both through the registry (PortNo), and Mono reads MONO_REGISTRY_PATH once per
// AppDomain, so the whole run is in a new domain. Needs a display (xvfb-run) and MONO_IOMAP=all.
[Collection("emFE process state")]
public class GuiTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    [Fact]
    public void MainWindow_OpensOnBasicSettings_EnabledSideButtonsSwitchPanels()
    {
        string dir = Path.Combine(Path.GetTempPath(), "emFE_gui_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string oldReg = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        string oldData = Environment.GetEnvironmentVariable("ProgramData");
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir + "/reg");
        Environment.SetEnvironmentVariable("ProgramData", dir + "/data");
        AppDomain domain = AppDomain.CreateDomain("gui", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            domain.DoCallBack(RunMainWindow);
            Assert.Equal(0, (int)domain.GetData("init"));
            // opens on the basic settings with the licence state (refusing stand-in: 3009 shown
            // first, then the unregistered text); the schedule and mail buttons (licence) and the
            // tidy-up and report buttons (off in this edition) leave the panel as it is
            Assert.Equal("uc_kihon|ライセンスが未登録です。|エラー", (string)domain.GetData("start"));
            Assert.Equal("btn_idousettei_Click:uc_idou btn_bunseki_Click:uc_bunseki btn_simulation_Click:uc_simulation "
                + "btn_jikkou_Click:uc_simulation btn_seiri_Click:uc_simulation btn_report_Click:uc_simulation "
                + "btn_licence_Click:uc_license btn_mail_Click:uc_license btn_summary_Click:uc_summary btn_kihon1_Click:uc_kihon",
                (string)domain.GetData("switches"));
        }
        finally
        {
            AppDomain.Unload(domain);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", oldReg);
            Environment.SetEnvironmentVariable("ProgramData", oldData);
            Directory.Delete(dir, true);
        }
    }

    static void RunMainWindow()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\MeltaTra\\ecoMinder-FE"))
        {
            key.SetValue("PortNo", port, RegistryValueKind.DWord);
        }
        CServer server = new CServer();
        AppDomain.CurrentDomain.SetData("init", server.Initialyze());
        try
        {
            Form_main form = new Form_main();
            Panel panel1 = (Panel)typeof(Form_main).GetField("panel1", Any).GetValue(form);
            ToolStripStatusLabel licence = form.toolStripStatusLabel_licence;
            // answers the dialogs the code shows (modal; the timer ticks in their message loop)
            List<string> dialogs = new List<string>();
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != form) { dialogs.Add(f.Text); f.Close(); }
                }
            };
            closer.Start();
            form.Show();
            Application.DoEvents();
            AppDomain.CurrentDomain.SetData("start", panel1.Controls[0].GetType().Name + "|" + licence.Text + "|" + string.Join(",", dialogs));

            string switches = "";
            foreach (string handler in new[] { "btn_idousettei_Click", "btn_bunseki_Click", "btn_simulation_Click",
                "btn_jikkou_Click", "btn_seiri_Click", "btn_report_Click", "btn_licence_Click", "btn_mail_Click",
                "btn_summary_Click", "btn_kihon1_Click" })
            {
                typeof(Form_main).GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });
                Application.DoEvents();
                switches += (switches.Length > 0 ? " " : "") + handler + ":" + panel1.Controls[0].GetType().Name;
            }
            AppDomain.CurrentDomain.SetData("switches", switches);
            closer.Stop();
            form.Dispose();
        }
        finally
        {
            server.Finalize();
        }
    }
}
