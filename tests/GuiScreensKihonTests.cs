/*
 * Runs each screen test body through the GUI fixture's separate AppDomain and compares the lines
 * it logs with an expected array. Open puts a panel in front and clears the recorded dialogs, so
 * Said reports only the message boxes raised by the clicks that follow. Stored, Mk and Analyse set
 * up the service state through CClient and real folders. Most checks compare what a screen saved
 * with a fresh read of the service's configuration, not with the screen's own fields.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using emFE_api_Client;
using emFE_api_Config;
using emFE_api_InterfaceObj;
using emFE_com_Message;
using emFE_gui_MainWindow;
using Xunit;
using F = GuiFixture;

// The basic settings, move settings, summary and licence screens (009) as Form_main joins them
// (panel switched by its side-button handler, then loaded), against a CServer in the test
// (GuiFixture). Buttons are clicked by calling their handlers; dialogs are answered by the fixture.
[Collection("emFE process state")]
public class GuiScreensKihonTests
{
    /// <summary>
    /// Static fields belong to one AppDomain, and each Run executes its body in a new domain. Every
    /// test therefore starts with this null, Open builds the window once, and later Open calls in
    /// the same body reuse it.
    /// </summary>
    static Form_main main;

    /// <summary>
    /// Expected texts come from the same message table the screens use, looked up by number or by
    /// E_Msg, so they follow any change in wording.
    /// </summary>
    static string M(int id) { return CMessage.CS_GetMessage(id); }
    static string M(E_Msg id) { return CMessage.CS_GetMessage(id); }

    // windir / systemDrive as run-gui.sh sets them
    static string[] Run(CrossAppDomainDelegate body)
    {
        // Environment variables are process-wide, so the fixture's AppDomain sees these values;
        // the finally block puts the caller's values back even when the body or the assertion
        // throws.
        string windir = Environment.GetEnvironmentVariable("windir"), drive = Environment.GetEnvironmentVariable("systemDrive");
        Environment.SetEnvironmentVariable("windir", "/usr");
        Environment.SetEnvironmentVariable("systemDrive", "/");
        try
        {
            // The fixture writes "init <Initialyze result>" before the body runs, so element 0 is
            // always that record. A message text holding "\n" would split into extra elements,
            // which is why Said turns "\r\n" into "/".
            string[] log = F.Run(body).Split('\n');
            Assert.Equal("init 0", log[0]);
            return log.Skip(1).ToArray();
        }
        finally
        {
            Environment.SetEnvironmentVariable("windir", windir);
            Environment.SetEnvironmentVariable("systemDrive", drive);
        }
    }

    /// <summary>
    /// With a handler name, that side button's handler runs with main as the sender, and DoEvents
    /// lets the queued window messages run. The cast throws if panel1 does not then hold a T. With
    /// null, the panel already shown is returned.
    /// </summary>
    static T Open<T>(string sideButton) where T : Control
    {
        if (main == null) { main = new Form_main(); main.Show(); }
        if (sideButton != null) F.Call(main, sideButton, main, EventArgs.Empty);
        Application.DoEvents();
        F.Dialogs.Clear();
        return (T)F.Field<Panel>(main, "panel1").Controls[0];
    }

    // texts of the message boxes shown since the last call (line breaks as "/")
    static string Said()
    {
        // Only message boxes are recorded as "caption: text"; other forms record just their
        // caption and are dropped here. For example, "X: A\r\nB" and "X: C" give "A/B|C".
        string s = string.Join("|", F.Dialogs.Where(d => d.Contains(": ")).Select(d => d.Substring(d.IndexOf(": ") + 2).Replace("\r\n", "/")));
        F.Dialogs.Clear();
        return s;
    }

    static void Click(object target, string handler) { F.Call(target, handler, target, EventArgs.Empty); }
    /// <summary>
    /// Each call asks the service again, so it sees writes made by any client, and also by the
    /// service itself during an analysis.
    /// </summary>
    static CConfig Stored() { CConfig c = new CConfig(); new CClient().GetConfiguration(ref c); return c; }
    /// <summary>
    /// CreateDirectory returns an existing folder unchanged, so Mk("t") gives the same path however
    /// often a body calls it.
    /// </summary>
    static string Mk(string name) { return Directory.CreateDirectory(Path.Combine(F.Dir, name)).FullName; }

    // target (two files) and keep folder stored through the service, then an analysis run to its end
    static void Analyse()
    {
        string t = Mk("t");
        // The extensions foo and txt reappear after the analysis as "FOO,TXT" in the extension
        // dialog's list.
        File.WriteAllBytes(t + "/a.foo", new byte[8192]);
        File.WriteAllBytes(t + "/b.txt", new byte[8192]);
        CConfig c = Stored();
        c.Configs[1].TargetDir = t;
        c.Configs[1].KeepDir = Mk("k");
        new CClient().PutConfiguration(c);
        new CClient().AnalyzeImmediate(E_SettingsID.Settings1);
        // This polls at most 300 times at 100 ms, about 30 seconds. If the analysis is still not
        // done, it returns silently and the later assertions fail instead.
        for (int i = 0; i < 300 && !Stored().Results[1].IsLastAbalisys; i++) Thread.Sleep(100);
    }

    const string Unregistered = "ライセンスが未登録です。";

    [Fact]
    public void BasicSettings_LoadsChecksTheDbFolder_SavesOrSaysItFailed()
    {
        // After "loaded True" come the three refusals, in the order blank, bad character and
        // missing folder, then the success text with two checks, and last the failure text once
        // the config file is broken.
        Assert.Equal(new[] { "loaded True", M(2046), M(2059), M(2048), M(2051) + M(2037) + " True True", M(2051) + M(2038) }, Run(Kihon));
    }

    static void Kihon()
    {
        uc_kihon kihon = Open<uc_kihon>(null);
        TextBox path = F.Field<TextBox>(F.Field<uc_kihon_sub>(kihon, "sub"), "textBox_BunsekiDbPath");
        // An empty text box would also equal an empty stored path, so a non-empty text is required
        // as well.
        F.Log("loaded " + (path.Text != "" && path.Text == Stored().StrAnalyzeDatabasePath));
        // a target folder saved elsewhere after the screen was made, then back to this screen
        CConfig c = Stored();
        // Another client stores a target folder while this screen is open. The third value logged
        // after the good save shows that saving the basic settings kept that folder.
        c.Configs[1].TargetDir = Mk("t");
        new CClient().PutConfiguration(c);
        Open<uc_idou>("btn_idousettei_Click");
        Open<uc_kihon>("btn_kihon1_Click");
        // blank, a character the check refuses, a folder that does not exist
        foreach (string p in new[] { " ", F.Dir + "/a%b", F.Dir + "/none" })
        {
            path.Text = p;
            Click(kihon, "button_save_Click");
            F.Log(Said());
        }
        path.Text = Mk("db");
        Click(kihon, "button_save_Click");
        F.Log(Said() + " " + (Stored().StrAnalyzeDatabasePath == path.Text) + " " + (Stored().Configs[1].TargetDir != ""));
        // the service cannot read its stored config → PutConfiguration fails
        File.WriteAllText(CConfigAccess.CS_GetConfigFilePath(), "broken");
        Click(kihon, "button_save_Click");
        F.Log(Said());
    }

    [Fact]
    public void BasicSettings_DeleteAnalysisDb_AsksFirst_ThenTheServiceRemovesTheFiles()
    {
        // "1 True" means the Cancel reply left one dialog recorded (the confirmation) and the
        // database file still there.
        Assert.Equal(new[] { "True", "1 True", M(2110) + " False" }, Run(DeleteDb));
    }

    static void DeleteDb()
    {
        Analyse();
        string db = Stored().Results[1].LastAnalisysTargetDatabaseFile;
        F.Log(File.Exists(db).ToString());
        uc_kihon_sub sub = F.Field<uc_kihon_sub>(Open<uc_kihon>(null), "sub");
        F.Reply = DialogResult.Cancel;
        Click(sub, "button_clear_Click");
        F.Log(F.Dialogs.Count + " " + File.Exists(db));
        F.Dialogs.Clear();
        F.Reply = DialogResult.OK;
        Click(sub, "button_clear_Click");
        // The first entry is the confirmation box, answered OK. Removing it leaves only the box
        // shown after the deletion for Said.
        F.Dialogs.RemoveAt(0);
        F.Log(Said() + " " + File.Exists(db));
    }

    [Fact]
    public void MoveSettings_FolderChecks_ThenAllFieldsSaved()
    {
        // Message texts written one after another with a "\r\n" before chk_save are compared here
        // as one box's text, with that break shown as "/".
        string warn = M(E_Msg.idou_yhyknsk_warning1) + M(E_Msg.idou_hkyknsk_warning1) + M(E_Msg.q_ksn_Write) + "/" + M(E_Msg.chk_save);
        Assert.Equal(new[] { "loaded |4096", M(E_Msg.config_taisyou_warning), M(E_Msg.config_fld_befor_warning),
            M(E_Msg.config_fld_befor_attach_warning), warn + "|" + M(E_Msg.com_Write) + M(E_Msg.com_Sucsess),
            "True 1 100 Update 3 Month Update MoveOnly False" }, Run(Idou));
    }

    static void Idou()
    {
        uc_idou idou = Open<uc_idou>("btn_idousettei_Click");
        uc_idou_sub sub = F.Field<uc_idou_sub>(idou, "sub");
        F.Log("loaded " + sub.textBox_TaisyoFldPath.Text + "|" + F.Field<TextBox>(sub, "textBox_TaisyoMaxFileSize").Text);
        string t = Mk("t"), k = Mk("k");
        // empty target, keep inside target, target that does not exist
        foreach (string[] p in new[] { new[] { "", k }, new[] { t, t + "/keep" }, new[] { F.Dir + "/none", k } })
        {
            sub.textBox_TaisyoFldPath.Text = p[0];
            sub.textBox_HokanFldPath.Text = p[1];
            Click(idou, "button_save_Click");
            F.Log(Said());
        }
        sub.textBox_TaisyoFldPath.Text = t;
        F.Field<TextBox>(sub, "textBox_TaisyoMinFileSize").Text = "1";
        F.Field<TextBox>(sub, "textBox_TaisyoMaxFileSize").Text = "100";
        F.Field<ComboBox>(sub, "comboBox_dousa1_JokenNichiji").SelectedIndex = 1;   // update date
        F.Field<ComboBox>(sub, "comboBox_dousa1_Joken").SelectedIndex = 1;          // updated within
        F.Field<TextBox>(sub, "textBox_dousa1_suuchi").Text = "3";
        F.Field<ComboBox>(sub, "comboBox_dousa1_tanyi").SelectedIndex = 1;          // months
        F.Field<ComboBox>(sub, "comboBox_housiki").SelectedIndex = 2;               // move only
        F.Field<CheckedListBox>(sub, "checkedListBox_Ext").SetItemChecked(0, false); // "ai"
        // both folders on the drive of %windir% ("/"): warning 3, answered OK
        Click(idou, "button_save_Click");
        F.Log(Said());
        CConfig.CConfigElement e = Stored().Configs[1];
        // Logged values in order: both folders match, min KB 1, max MB 100, date condition, past
        // value 3, term unit, file type, move method, and the unchecked first extension stored as
        // false under "AI".
        F.Log(string.Join(" ", e.TargetDir == t && e.KeepDir == k, e.FileSizeFromKB, e.FileSizeToMB, e.DateCondition,
            e.PastVal, e.TermVal, e.FileType, e.FileMoveMethod, e.ObjExtensions["AI"]));
    }

    [Fact]
    public void MoveSettings_NameRegistration_RefusesEmptyAndOver40_SavesTheName()
    {
        Assert.Equal(new[] { M(2041) + "|" + M(2041) + " 設定A", "設定A" }, Run(NameReg));
    }

    static void NameReg()
    {
        uc_idou idou = Open<uc_idou>("btn_idousettei_Click");
        uc_idou_sub sub = F.Field<uc_idou_sub>(idou, "sub");
        sub.textBox_TaisyoFldPath.Text = Mk("t");
        sub.textBox_HokanFldPath.Text = Mk("k");
        // Returning true stops the fixture from closing the form. Each OK click runs inside the
        // one open form: the blank and the 41-character names each raise M(2041), and the third
        // name is taken.
        F.OnDialog = f =>
        {
            foreach (string name in new[] { " ", new string('x', 41), "設定A" })
            {
                F.Field<TextBox>(f, "textBox_NameEdit").Text = name;
                Click(f, "button_ok_Click");
            }
            return true;
        };
        Click(idou, "btn_name_Click");
        F.Log(Said() + " " + F.Field<ComboBox>(idou, "comboBox_settei").Text);
        Click(idou, "button_save_Click");
        F.Log(Stored().Configs[1].EditName);
    }

    [Fact]
    public void MoveSettings_CredentialsDialog_ChecksTheLogin_AndTheSavedSettingKeepsThem()
    {
        Assert.Equal(new[] { M(2104) + "|" + M(2102), "alice/pw/WG" }, Run(Ninsyo));
    }

    static void Ninsyo()
    {
        uc_idou idou = Open<uc_idou>("btn_idousettei_Click");
        uc_idou_sub sub = F.Field<uc_idou_sub>(idou, "sub");
        sub.textBox_TaisyoFldPath.Text = Mk("t");
        sub.textBox_HokanFldPath.Text = Mk("k");
        F.OnDialog = f =>
        {
            // The login check and the OK click each show one message box, which gives the two
            // texts expected in the first logged line.
            F.Field<TextBox>(f, "textBox_UserId").Text = "alice";
            F.Field<TextBox>(f, "textBox_Pasword").Text = "pw";
            F.Field<TextBox>(f, "textBox_Domain").Text = "WG";
            Click(f, "button_ninsyo_Click");
            Click(f, "button_ok_Click");
            return true;
        };
        Click(sub, "hokan_ninsyo_Click");
        F.Log(Said());
        // OK with the confirmation declined, then Cancel: the held credentials stay
        F.OnDialog = f =>
        {
            // Reply goes back to OK before the second click, so any box that click raises is
            // accepted rather than declined.
            F.Reply = DialogResult.Cancel;
            Click(f, "button_ok_Click");
            F.Reply = DialogResult.OK;
            Click(f, "button2_Click");
            return true;
        };
        Click(sub, "hokan_ninsyo_Click");
        Click(idou, "button_save_Click");
        CConfig.CConfigElement e = Stored().Configs[1];
        F.Log(e.ServUsrName + "/" + e.ServPassword + "/" + e.ServDomain);
    }

    [Fact]
    public void MoveSettings_ExtensionDialog_RefusesEmptyAndInvalid_ListsTheLastAnalysis()
    {
        Assert.Equal(new[] { M(2043) + "|" + M(2070) + "|" + M(2042), "FOO,TXT", " foo" }, Run(Extension));
    }

    static void Extension()
    {
        uc_idou idou = Open<uc_idou>("btn_idousettei_Click");
        uc_idou_sub sub = F.Field<uc_idou_sub>(idou, "sub");
        F.OnDialog = f =>
        {
            F.Field<RadioButton>(f, "radioButton_AddBunseki").Checked = true;   // no analysis yet
            foreach (string ext in new[] { "", "tar.gz" })
            {
                F.Field<TextBox>(f, "textBox_Shitei").Text = ext;
                Click(f, "button_Add_Click");
            }
            // The hook returns true, so the fixture will not close this form itself and it must be
            // closed here.
            f.Close();
            return true;
        };
        Click(sub, "button_KakutyoshiAdd_Click");
        F.Log(Said());
        Analyse();
        idou.myLoad();
        F.OnDialog = f =>
        {
            F.Field<RadioButton>(f, "radioButton_AddBunseki").Checked = true;
            CheckedListBox list = F.Field<CheckedListBox>(f, "checkedListBox_Bunseki");
            F.Log(string.Join(",", list.Items.Cast<object>()));
            // Checking FOO and adding it shows no message box, so the logged line is " foo": an
            // empty Said, then the item appended at the end of the screen's list.
            list.SetItemChecked(list.Items.IndexOf("FOO"), true);
            Click(f, "button_Add_Click");
            return true;
        };
        Click(sub, "button_KakutyoshiAdd_Click");
        CheckedListBox exts = F.Field<CheckedListBox>(sub, "checkedListBox_Ext");
        F.Log(Said() + " " + exts.Items[exts.Items.Count - 1]);
    }

    [Fact]
    public void Summary_ShowsStatusAndSpaceOfTargetAndKeep()
    {
        Assert.Equal(new[] { "待機中...", "True True", "False" }, Run(Summary));
    }

    static void Summary()
    {
        string t = Mk("t");
        CConfig c = Stored();
        c.Configs[1].TargetDir = t;
        // The target folder does exist, so its used and free figures are shown and checked below,
        // unlike the keep folder's.
        c.Configs[1].KeepDir = F.Dir + "/none";   // a keep folder that does not exist shows no figures
        new CClient().PutConfiguration(c);
        uc_summary s = Open<uc_summary>("btn_summary_Click");
        F.Log(s.lbCurrentStatus.Text);
        // Parses label text with the current culture's grouping, such as "1,234,567" → 1234567.
        // Used plus free must equal the total size of the drive holding the target folder.
        Func<string, long> n = l => long.Parse(F.Field<Label>(s, l).Text, NumberStyles.AllowThousands);
        F.Log((F.Field<TextBox>(s, "txTargetFolderPath").Text == t) + " "
            + (n("lbTargetUseBytes") + n("lbTargetFreeBytes") == new DriveInfo(new DirectoryInfo(t).Root.FullName).TotalSize));
        F.Log(F.Field<Label>(s, "lbKeepFreeBytes").Enabled.ToString());
    }

    [Fact]
    public void Licence_ShowsUnregistered_RefusesAMadeUpKeyAndTheCancel()
    {
        // Both the term label and the status bar show the unregistered text. The made-up key gives
        // M(3002), and cancelling gives M(3005) with the label unchanged.
        Assert.Equal(new[] { Unregistered + "|" + Unregistered, M(3002), M(3005) + "|" + Unregistered }, Run(Licence));
    }

    static void Licence()
    {
        uc_license l = Open<uc_license>("btn_licence_Click");
        Label term = F.Field<Label>(l, "lbLicenseTerm");
        F.Log(term.Text + "|" + main.toolStripStatusLabel_licence.Text);
        F.OnDialog = f =>
        {
            F.Field<TextBox>(f, "txLicenseKey").Text = "ABCDE-12345-FGHIJ-67890";
            // One hook serves both dialogs: a registration form gets the register click, and any
            // other form gets the unregister click.
            Click(f, f is UserControl_licenseRegist ? "btRegist_Click" : "btUnregist_Click");
            f.Close();
            return true;
        };
        Click(l, "btRegisterLicense_Click");
        F.Log(Said());
        Click(l, "btCancelLicense_Click");
        F.Log(Said() + "|" + term.Text);
    }
}
