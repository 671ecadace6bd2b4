using System;
using System.Windows.Forms;
using emFE_gui_MainWindow;
using Xunit;
using F = GuiFixture;

// The GUI main window (009 Form_main) against a CServer started in the test (GuiFixture).
[Collection("emFE process state")]
public class GuiTests
{
    [Fact]
    public void MainWindow_OpensOnBasicSettings_EnabledSideButtonsSwitchPanels()
    {
        // opens on the basic settings with the licence state (refusing stand-in: 3009 shown
        // first, then the unregistered text); the schedule and mail buttons (licence) and the
        // tidy-up and report buttons (off in this edition) leave the panel as it is
        Assert.Equal("init 0\nuc_kihon|ライセンスが未登録です。|エラー\n"
            + "btn_idousettei_Click:uc_idou btn_bunseki_Click:uc_bunseki btn_simulation_Click:uc_simulation "
            + "btn_jikkou_Click:uc_simulation btn_seiri_Click:uc_simulation btn_report_Click:uc_simulation "
            + "btn_licence_Click:uc_license btn_mail_Click:uc_license btn_summary_Click:uc_summary btn_kihon1_Click:uc_kihon",
            F.Run(RunMainWindow));
    }

    static void RunMainWindow()
    {
        Form_main form = new Form_main();
        Panel panel1 = F.Field<Panel>(form, "panel1");
        form.Show();
        Application.DoEvents();
        F.Log(panel1.Controls[0].GetType().Name + "|" + form.toolStripStatusLabel_licence.Text + "|"
            + string.Join(",", F.Dialogs.ConvertAll(d => d.Split(':')[0])));

        string switches = "";
        foreach (string handler in new[] { "btn_idousettei_Click", "btn_bunseki_Click", "btn_simulation_Click",
            "btn_jikkou_Click", "btn_seiri_Click", "btn_report_Click", "btn_licence_Click", "btn_mail_Click",
            "btn_summary_Click", "btn_kihon1_Click" })
        {
            F.Call(form, handler, form, EventArgs.Empty);
            Application.DoEvents();
            switches += (switches.Length > 0 ? " " : "") + handler + ":" + panel1.Controls[0].GetType().Name;
        }
        F.Log(switches);
        form.Dispose();
    }
}
