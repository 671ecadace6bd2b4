/*
 * Drives the analysis, simulation, schedule and mail panels through their non-public handlers and
 * fields, each against a service that GuiFixture.Run starts in a fresh AppDomain. Each Fact runs a
 * static body, which logs one line per step, and compares the lines Run returns, joined by "\n",
 * with one expected string. The bodies share small helpers: Configure and Stored write and read
 * setting 1 through CClient, OpenMain and Show bring a panel up, Click invokes a handler and then
 * pumps the message loop, Until polls, and Dialogs drains the captured dialog texts. The bodies
 * are static methods because Run passes them as a CrossAppDomainDelegate.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_gui_MainWindow;
using Xunit;
using F = GuiFixture;

// Analysis, simulation, schedule and mail screens (009) and the unsaved-change prompts, driven
// through their panels against a service started in the test (GuiFixture). Schedule and mail sit
// behind the licence (the stand-in refuses), so those tests create the panels directly.
[Collection("emFE process state")]
public class GuiScreensTests
{
    /// <summary>
    /// One empty EventArgs, passed as the second argument to every handler that Click invokes.
    /// </summary>
    static readonly EventArgs No = EventArgs.Empty;

    // target/keep folders of setting 1 (the screens stay disabled without them)
    static string Configure(int files)
    {
        // The keep folder is created here. The target folder is filled by the loop below, or
        // created empty afterwards.
        string target = Path.Combine(F.Dir, "target"), keep = Path.Combine(F.Dir, "keep");
        Directory.CreateDirectory(keep);
        for (int i = 0; i < files; i++)
        {
            // i / 500 puts at most 500 files in each subfolder: files = 8000 gives d0 to d15, and
            // file 1234 lands in d2.
            string dir = Path.Combine(target, "d" + i / 500);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, i + ".txt"), "");
        }
        // This is needed when files is 0, because then the loop never creates the target folder.
        Directory.CreateDirectory(target);
        // Reads the whole configuration, changes only setting 1's two folders and writes it back,
        // so every other value stays as the service holds it.
        CClient client = new CClient();
        CConfig config = new CConfig();
        client.GetConfiguration(ref config);
        config.Configs[1].TargetDir = target;
        config.Configs[1].KeepDir = keep;
        client.PutConfiguration(config);
        return target;
    }

    static CConfig.CConfigElement Stored()
    {
        // A new CConfig on each call, so the result shows what the service stored, not what a
        // panel still holds.
        CConfig config = new CConfig();
        new CClient().GetConfiguration(ref config);
        return config.Configs[1];
    }

    static Form_main OpenMain()
    {
        Form_main form = new Form_main();
        form.Show();
        // Lets the form's load run. The following Clear then drops any dialog raised while
        // loading, so the first logged Dialogs() call sees only the test's own steps.
        Application.DoEvents();
        F.Dialogs.Clear();
        return form;
    }

    // a panel behind the licence, shown in a form of its own as Form_main's panel1 would hold it
    static void Show(Control panel)
    {
        // A bare form whose only child is the panel, so the panel gets a handle and loads as it
        // would inside Form_main.
        Form host = new Form();
        host.Controls.Add(panel);
        host.Show();
        Application.DoEvents();
    }

    static void Click(object panel, string handler)
    {
        // Handlers take (sender, EventArgs), and the panel itself is passed as the sender. Modal
        // dialogs opened by the handler are answered by the fixture's timer inside their own loop.
        // DoEvents then runs whatever the handler posted.
        F.Call(panel, handler, panel, No);
        Application.DoEvents();
    }

    // pumps the message loop (status timers) until the condition holds or 20 s pass
    static void Until(Func<bool> done)
    {
        // 400 rounds of 50 ms make at most 20 s. A timeout returns without an error, so it shows
        // up as a wrong label in the logged line.
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    static string Dialogs()
    {
        // Removes CR and LF so a multi-line message box stays on one log record. Otherwise it
        // would add extra "\n" breaks to the joined result.
        string text = string.Join(" | ", F.Dialogs).Replace("\r", "").Replace("\n", "");
        F.Dialogs.Clear();
        return text;
    }

    [Fact]
    public void Analysis_AnalyseNow_StatusIsWatched_StopEndsIt()
    {
        // "init 0" is the service's Initialyze result, which the fixture logs before the body
        // runs.
        Assert.Equal("init 0\nstart: stop=True now=False watching=True\nwatched: 分析中...\nstopped: 待機中... stop=False now=True lastAnalysis=False\ndialogs: ",
            F.Run(AnalyseNowAndStop));
    }

    static void AnalyseNowAndStop()
    {
        // Creates 8000 empty files spread over d0 to d15 of the target folder.
        Configure(8000);
        Form_main form = OpenMain();
        Click(form, "btn_bunseki_Click");
        uc_bunseki panel = F.Field<uc_bunseki>(form, "objBunseki");
        object sub = F.Field<object>(panel, "sub");
        Label state = F.Field<Label>(sub, "label_Jotai");
        Button stop = F.Field<Button>(sub, "button_BunsekiStop"), now = F.Field<Button>(sub, "button_startnow");
        Click(sub, "button_startnow_Click");
        // Read straight after the start click: the expected line has stop enabled, start-now
        // disabled and the panel polling status.
        F.Log("start: stop=" + stop.Enabled + " now=" + now.Enabled + " watching=" + panel.m_IsInquiry);
        Until(() => state.Text == "分析中...");
        F.Log("watched: " + state.Text);
        Click(sub, "button_BunsekiStop_Click");
        Until(() => state.Text == "待機中...");
        CConfig config = new CConfig();
        new CClient().GetConfiguration(ref config);
        // IsLastAbalisys is read from the service's Results for setting 1, not from the panel.
        F.Log("stopped: " + state.Text + " stop=" + stop.Enabled + " now=" + now.Enabled + " lastAnalysis=" + config.Results[1].IsLastAbalisys);
        F.Log("dialogs: " + Dialogs());
        form.Dispose();
    }

    [Fact]
    public void Analysis_ScheduledTime_IsSaved_PastTimeRefused()
    {
        // Tomorrow at 10:30 matches the picks below. Hour index 10 is 10, and minute index 6 is 6
        // × 5 = 30 on a five-minute list.
        DateTime planned = DateTime.Today.AddDays(1).AddHours(10).AddMinutes(30);
        Assert.Equal("init 0\npast: エラー: 分析予定日時には現在より後の日時を指定してください。 stored=False\n"
            + "future: 確認: 分析設定の保存に成功しました。 stored=True " + planned.ToString("yyyy/MM/dd HH:mm")
            + " label=" + planned.ToString("yyyy/MM/dd HH:mm") + "に分析を行います。",
            F.Run(ScheduleAnalysis));
    }

    static void ScheduleAnalysis()
    {
        Configure(0);
        Form_main form = OpenMain();
        Click(form, "btn_bunseki_Click");
        uc_bunseki panel = F.Field<uc_bunseki>(form, "objBunseki");
        object sub = F.Field<object>(panel, "sub");
        F.Field<CheckBox>(sub, "checkBox_yoteistart").Checked = true;
        DateTimePicker day = F.Field<DateTimePicker>(sub, "dateTimePicker1");
        F.Field<ComboBox>(sub, "comboBox_h").SelectedIndex = 10;
        F.Field<ComboBox>(sub, "comboBox_m").SelectedIndex = 6;
        // Yesterday is tried first, so the save is refused with an error and IsAnalysisScheduled
        // stays False. Only the second save, for tomorrow, is stored.
        day.Value = DateTime.Today.AddDays(-1);
        Click(panel, "button_save_Click");
        F.Log("past: " + Dialogs() + " stored=" + Stored().IsAnalysisScheduled);
        day.Value = DateTime.Today.AddDays(1);
        Click(panel, "button_save_Click");
        CConfig.CConfigElement stored = Stored();
        F.Log("future: " + Dialogs() + " stored=" + stored.IsAnalysisScheduled + " " + stored.NextAnalisys.ToString("yyyy/MM/dd HH:mm")
            + " label=" + F.Field<Label>(sub, "label_JikaiBun").Text);
        form.Dispose();
    }

    [Fact]
    public void Simulation_AfterAnalysis_TotalsForBorder_AppliedToMoveSettings_ReportWritten()
    {
        Assert.Equal("init 0\nanalysed 待機中...\nlast analysis shown: True\nlist 1,0.10 1,0.05 0,0.00 0,0.00 0,0.00 2,0.14\n"
            + "applied FileType=NotAccess Past=366 Day start=True end=True report=True\n"
            + "report: Browse For Folder | 確認: シミュレーション結果を出力しました。 1 file(s) 移動対象ファイル,1,0.098MB 移動対象外ファイル,1,0.047MB 合計,2,0.145MB",
            F.Run(Simulate));
    }

    static void Simulate()
    {
        string target = Configure(0);
        string recent = Path.Combine(target, "recent.txt"), old = Path.Combine(target, "old.txt");
        // 12 × 4096 = 49152 bytes and 25 × 4096 = 102400 bytes. In MB that is 0.047 and 0.098, and
        // 0.145 together. The list rounds these to 0.05, 0.10 and 0.14.
        File.WriteAllBytes(recent, new byte[12 * 4096]);
        File.WriteAllBytes(old, new byte[25 * 4096]);
        foreach (string file in new[] { recent, old })
        {
            // All three timestamps are set, so whichever one the analysis reads, recent.txt is 10
            // days old and old.txt is years old.
            DateTime when = file == old ? new DateTime(2020, 3, 1) : DateTime.Today.AddDays(-10);
            File.SetCreationTime(file, when);
            File.SetLastWriteTime(file, when);
            File.SetLastAccessTime(file, when);
        }
        Form_main form = OpenMain();
        Click(form, "btn_bunseki_Click");
        object bunseki = F.Field<object>(F.Field<uc_bunseki>(form, "objBunseki"), "sub");
        Label state = F.Field<Label>(bunseki, "label_Jotai");
        Click(bunseki, "button_startnow_Click");
        // Right after the click the state label may still show the idle text. The pause keeps
        // Until from returning before the analysis has begun.
        Thread.Sleep(500);
        Until(() => state.Text == "待機中...");
        F.Log("analysed " + state.Text);

        Click(form, "btn_simulation_Click");
        object sub = F.Field<object>(F.Field<object>(form, "objSimulation"), "sub");
        Button apply = F.Field<Button>(sub, "button_update"), report = F.Field<Button>(sub, "button_syuturyoku");
        F.Log("last analysis shown: " + F.Field<Label>(sub, "label_ZenkaiBun").Text.EndsWith("の分析結果"));
        Click(sub, "button_StartSimulate_Click");
        ListView list = F.Field<ListView>(sub, "listView1");
        // Columns 1 and 2 of each row are the file count and the size. In the expected list the
        // first two rows hold one file each, and the last row holds the total of 2.
        F.Log("list " + string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "," + i.SubItems[2].Text)));
        // Applies the simulated border to setting 1's move settings. The expected line shows
        // FileType NotAccess and 366 days, with the simulation start and end dates stored.
        Click(sub, "button1_Click");
        CConfig.CConfigElement stored = Stored();
        F.Log("applied FileType=" + stored.FileType + " Past=" + stored.PastVal + " " + stored.TermVal
            + " start=" + (stored.SimurationStartDate == F.Field<TextBox>(sub, "textBox_StartDay").Text)
            + " end=" + (stored.SimurationEndDate == F.Field<TextBox>(sub, "textBox_EndDay").Text) + " report=" + report.Enabled);

        string output = Path.Combine(F.Dir, "out");
        Directory.CreateDirectory(output);
        // The browse dialog opens preset to this folder. OnDialog clicks its accept button, so it
        // returns with that path. The confirmation box that follows is answered with the default
        // OK.
        F.Field<FolderBrowserDialog>(sub, "folderBrowserDialog1").SelectedPath = output;
        F.OnDialog = f => { ((Button)f.AcceptButton).PerformClick(); return true; };
        Click(sub, "button_syuturyoku_Click");
        string[] written = Directory.GetFiles(output, "*.csv", SearchOption.AllDirectories);
        // the screen's 移動対象 row must count what the service's report flags as move targets
        F.Log("report: " + Dialogs() + " " + written.Length + " file(s) " + (written.Length == 1
            ? string.Join(" ", File.ReadAllLines(written[0]).Where(l => l.StartsWith("移動対象") || l.StartsWith("合計"))) : ""));
        form.Dispose();
    }

    [Fact]
    public void Schedule_BehindLicence_EveryDaySaved_GivesNextMove_DateRangeAccepted()
    {
        // 07:15 today, or tomorrow if that time has already passed. Hour index 7 is 7, and minute
        // index 3 is 3 × 5 = 15.
        DateTime next = DateTime.Today.AddHours(7).AddMinutes(15);
        if (next < DateTime.Now) next = next.AddDays(1);
        DateTime start = DateTime.Today.AddDays(3).AddHours(22);
        Assert.Equal("init 0\nloaded None\neveryday: 確認: スケジュールの保存に成功しました。 EveryDay 07:15 move=True " + next.ToString("yyyy/MM/dd HH:mm")
            + " label=" + next.ToString("yyyy/MM/dd HH:mm") + "にファイル移動を行います。\n"
            + "range: 確認: スケジュールの保存に成功しました。 SpecifyDate move=True " + start.ToString("yyyy/MM/dd HH:mm") + " changed=False\n"
            + "off-step everyday: 確認: スケジュールの保存に成功しました。 12:05 weekly 12:05\n"
            + "off-step range: 確認: スケジュールの保存に成功しました。 22:05 01:05",
            F.Run(ScheduleMove));
    }

    static void ScheduleMove()
    {
        Configure(0);
        F.Dialogs.Clear();
        // The panel reads which setting is shown from this static, and only Form_main assigns it
        // otherwise.
        emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo = emFE_gui_MainWindow.Class.E_Settei.setting1; // as Form_main sets it
        uc_jikkou panel = new uc_jikkou();
        Show(panel);
        // Loads setting 1 into the panel. The panel is shown first, so its controls exist.
        panel.myLoad();
        object sub = F.Field<object>(panel, "sub");
        F.Log("loaded " + Stored().ScheduleType);
        F.Field<RadioButton>(sub, "radioButton_mainichi").Checked = true;
        object everyday = F.Field<object>(sub, "uc_mainichi");
        F.Field<ComboBox>(everyday, "comboBox_mainichi_h").SelectedIndex = 7;
        F.Field<ComboBox>(everyday, "comboBox_mainichi_m").SelectedIndex = 3;
        Click(panel, "button_save_Click");
        CConfig.CConfigElement stored = Stored();
        F.Log("everyday: " + Dialogs() + " " + stored.ScheduleType + " " + stored.EverydayStartTime.ToString("HH:mm") + " move=" + stored.IsMoveScheduled
            + " " + stored.NextMove.ToString("yyyy/MM/dd HH:mm") + " label=" + F.Field<Label>(sub, "label_JikaiYotei").Text);

        // date range a few days ahead (the pickers used to end at 2025-12-31)
        F.Field<RadioButton>(sub, "radioButton_nichiji").Checked = true;
        object range = F.Field<object>(sub, "uc_nichiji");
        // The start is three days ahead at 22:00, since minute index 0 is 0.
        F.Field<DateTimePicker>(range, "dateTimePicker_start").Value = DateTime.Today.AddDays(3);
        F.Field<ComboBox>(range, "comboBox_nichijistart_h").SelectedIndex = 22;
        F.Field<ComboBox>(range, "comboBox_nichijistart_m").SelectedIndex = 0;
        Click(panel, "button_save_Click");
        stored = Stored();
        F.Log("range: " + Dialogs() + " " + stored.ScheduleType + " move=" + stored.IsMoveScheduled + " " + stored.NextMove.ToString("yyyy/MM/dd HH:mm")
            + " changed=" + panel.checkConfigChange());

        // stored times off the five-minute lists (such as 12:07) load as the step below and save
        CClient client = new CClient();
        CConfig config = new CConfig();
        client.GetConfiguration(ref config);
        config.Configs[1].ScheduleType = CConfig.E_ScheduleType.EveryDay;
        // new DateTime(0) plus 12:07 holds only a time. 07 is not on the five-minute list, so it
        // loads as 12:05 and is saved back as 12:05. The weekly times get the same value, so day 6
        // shows 12:05 as well.
        config.Configs[1].EverydayStartTime = new DateTime(0).AddHours(12).AddMinutes(7);
        for (int day = 0; day < 7; day++) config.Configs[1].EveryWeekStartTimes[day] = config.Configs[1].EverydayStartTime;
        client.PutConfiguration(config);
        panel.myLoad();
        Click(panel, "button_save_Click");
        stored = Stored();
        F.Log("off-step everyday: " + Dialogs() + " " + stored.EverydayStartTime.ToString("HH:mm") + " weekly " + stored.EveryWeekStartTimes[6].ToString("HH:mm"));
        client.GetConfiguration(ref config);
        config.Configs[1].ScheduleType = CConfig.E_ScheduleType.SpecifyDate;
        // A range from 22:07 to 01:07 the next day loads and saves as 22:05 and 01:05.
        config.Configs[1].SpecifiedStartDateTime = DateTime.Today.AddDays(3).AddHours(22).AddMinutes(7);
        config.Configs[1].SpecifiedEndDateTime = DateTime.Today.AddDays(4).AddHours(1).AddMinutes(7);
        client.PutConfiguration(config);
        panel.myLoad();
        Click(panel, "button_save_Click");
        stored = Stored();
        F.Log("off-step range: " + Dialogs() + " " + stored.SpecifiedStartDateTime.ToString("HH:mm") + " " + stored.SpecifiedEndDateTime.ToString("HH:mm"));
        panel.Dispose();
    }

    [Fact]
    public void Mail_BehindLicence_SavedSettingsReachTheConfig()
    {
        Assert.Equal("init 0\nloaded False :25\nsaved 確認: 設定の保存に成功しました。 True True False True False from@example.com to1@example.com,,to3@example.com "
            + "smtp.example.com:587 True user pw\nbad port エラー: 設定の保存に失敗しました。 587",
            F.Run(SaveMail));
    }

    static void SaveMail()
    {
        // Configure is not called here, because the mail values are top-level fields of CConfig
        // and not part of setting 1.
        F.Dialogs.Clear();
        uc_mail panel = new uc_mail();
        Show(panel);
        object sub = F.Field<object>(panel, "sub");
        TextBox port = F.Field<TextBox>(sub, "txPortNo");
        // The expected result is sending off, an empty server name and port 25.
        F.Log("loaded " + F.Field<CheckBox>(sub, "cbSendMail").Checked + " " + F.Field<TextBox>(sub, "txServerName").Text + ":" + port.Text);
        // The warning and licence boxes stay unchecked, so IsWarningMail and IsLicenseMail are
        // expected False. The second address box stays empty, which shows as ",," in the logged
        // line.
        foreach (string box in new[] { "cbSendMail", "cbMailComplete", "cbMailError", "cbSMTPAuth" })
        {
            F.Field<CheckBox>(sub, box).Checked = true;
        }
        F.Field<TextBox>(sub, "txFromMailAddress").Text = "from@example.com";
        F.Field<TextBox>(sub, "txToMailAddress1").Text = "to1@example.com";
        F.Field<TextBox>(sub, "txToMailAddress3").Text = "to3@example.com";
        F.Field<TextBox>(sub, "txServerName").Text = "smtp.example.com";
        port.Text = "587";
        F.Field<TextBox>(sub, "txLoginId").Text = "user";
        F.Field<TextBox>(sub, "txLoginPassword").Text = "pw";
        Click(panel, "button_save_Click");
        CConfig c = new CConfig();
        new CClient().GetConfiguration(ref c);
        F.Log("saved " + Dialogs() + " " + c.IsSendMail + " " + c.IsCompleteMail + " " + c.IsWarningMail + " " + c.IsErrorMail + " " + c.IsLicenseMail
            + " " + c.FromMailAddress + " " + c.ToMailAdress1 + "," + c.ToMailAdress2 + "," + c.ToMailAdress3
            + " " + c.SMTPServerName + ":" + c.SMTPPortNo + " " + c.IsSMTPAuth + " " + c.SMTPLoginID + " " + c.SMTPPasswd);
        // A port that is not a number makes the save fail with an error, and the stored port stays
        // 587.
        port.Text = "smtp";
        Click(panel, "button_save_Click");
        new CClient().GetConfiguration(ref c);
        F.Log("bad port " + Dialogs() + " " + c.SMTPPortNo);
        panel.Dispose();
    }

    [Fact]
    public void UnsavedChanges_SwitchingAndClosing_AskFirst()
    {
        Assert.Equal("init 0\nswitch cancelled: uc_bunseki edits=True 警告: 表示中の画面情報は確定しておりません。このまま次の画面に遷移しますか？\n"
            + "close cancelled: visible=True 警告: 変更内容は確定されていません。確定しますか？\n"
            + "switch confirmed: uc_simulation 警告: 表示中の画面情報は確定しておりません。このまま次の画面に遷移しますか？\n"
            + "unchanged: uc_bunseki ",
            F.Run(AskBeforeLeaving));
    }

    static void AskBeforeLeaving()
    {
        Configure(0);
        Form_main form = OpenMain();
        Panel panel1 = F.Field<Panel>(form, "panel1");
        Click(form, "btn_bunseki_Click");
        uc_bunseki bunseki = F.Field<uc_bunseki>(form, "objBunseki");
        // Ticking the scheduled-start box is an unsaved edit, which is what makes the switch and
        // the close below ask first.
        F.Field<CheckBox>(F.Field<object>(bunseki, "sub"), "checkBox_yoteistart").Checked = true;
        F.Dialogs.Clear();
        // With Cancel as the answer, both the switch and the close are declined. The analysis
        // panel stays in panel1, and the form stays visible.
        F.Reply = DialogResult.Cancel;
        Click(form, "btn_simulation_Click");
        // checkConfigChange still reports the edit, so cancelling kept it.
        F.Log("switch cancelled: " + panel1.Controls[0].GetType().Name + " edits=" + bunseki.checkConfigChange() + " " + Dialogs());
        form.Close();
        Application.DoEvents();
        F.Log("close cancelled: visible=" + form.Visible + " " + Dialogs());
        // OK lets the same switch go through to the simulation panel.
        F.Reply = DialogResult.OK;
        Click(form, "btn_simulation_Click");
        F.Log("switch confirmed: " + panel1.Controls[0].GetType().Name + " " + Dialogs());
        // the analysis panel is reloaded from the service, so coming back does not ask
        Click(form, "btn_bunseki_Click");
        // The analysis panel is entered and left again with no edits, so no prompt appears.
        Click(form, "btn_simulation_Click");
        Click(form, "btn_bunseki_Click");
        // The expected line has no dialogs after the final switch back to the analysis panel.
        F.Log("unchanged: " + panel1.Controls[0].GetType().Name + " " + Dialogs());
        form.Dispose();
    }
}
