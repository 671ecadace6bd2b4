using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using emFE_api_Server;
using Microsoft.Win32;

// Shared fixture for GUI screen tests (009 panels against a service).
//
// GuiFixture.Run(body) makes a temp folder, points MONO_REGISTRY_PATH (PortNo = a free port) and
// ProgramData (the service's data folder) into it, and runs `body` (a static method) in a new
// AppDomain (Mono reads MONO_REGISTRY_PATH once per domain) with a CServer started in-process.
// Inside the body:
//   GuiFixture.Dir                  the temp folder (make test folders below it)
//   GuiFixture.Log(text)            record a result; Run returns all records joined by "\n"
//   GuiFixture.Call(obj, "m", args) call a (non-public) method, e.g. a button handler
//   GuiFixture.Field<T>(obj, "f")   read a (non-public) field, e.g. a control of a panel
//   GuiFixture.Dialogs              "caption: text" of every modal dialog the code showed (the
//                                   text is a message box's text; for other forms the caption only)
//   GuiFixture.Reply                how message boxes are answered (default OK)
//   GuiFixture.OnDialog             optional hook for other forms (Form_name_reg, ...): fill and
//                                   close the form yourself and return true; otherwise it is closed.
//                                   It runs posted to the form (BeginInvoke), so it may click
//                                   buttons that open message boxes; those are answered too
//   GuiFixture.Server               the CServer of this run
// Needs a display (xvfb-run) and MONO_IOMAP=all. Use [Collection("emFE process state")].
public static class GuiFixture
{
    public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

    public static string Dir { get { return (string)AppDomain.CurrentDomain.GetData("dir"); } }
    public static List<string> Dialogs = new List<string>();
    public static DialogResult Reply = DialogResult.OK;
    public static Func<Form, bool> OnDialog;
    public static CServer Server;

    public static string Run(CrossAppDomainDelegate body)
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
            domain.SetData("dir", dir);
            domain.SetData("log", "");
            domain.SetData("body", body);
            domain.DoCallBack(Start);
            return (string)domain.GetData("log");
        }
        finally
        {
            AppDomain.Unload(domain);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", oldReg);
            Environment.SetEnvironmentVariable("ProgramData", oldData);
            Directory.Delete(dir, true);
        }
    }

    public static void Log(string text)
    {
        string log = (string)AppDomain.CurrentDomain.GetData("log");
        AppDomain.CurrentDomain.SetData("log", log.Length == 0 ? text : log + "\n" + text);
    }

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    public static T Field<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    static void Start()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\MeltaTra\\ecoMinder-FE"))
        {
            key.SetValue("PortNo", port, RegistryValueKind.DWord);
        }
        CServer server = Server = new CServer();
        Log("init " + server.Initialyze());
        // answers the modal dialogs (the timer ticks in their message loop)
        Timer answer = new Timer { Interval = 100 };
        HashSet<Form> seen = new HashSet<Form>();
        answer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    Dialogs.Add(f.Text + ": " + text.GetValue(f));
                    f.DialogResult = Reply;
                }
                else
                {
                    Dialogs.Add(f.Text);
                    Form form = f;
                    form.BeginInvoke((MethodInvoker)delegate { if (OnDialog == null || !OnDialog(form)) form.Close(); });
                }
            }
        };
        answer.Start();
        try
        {
            ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
        }
        finally
        {
            answer.Stop();
            server.Finalize();
        }
    }
}
