using System;
using System.IO;
using emFE_api_Config;
using emFE_api_InterfaceObj;
using emFE_com_Message;
using emFE_com_Trace;
using Microsoft.Win32;
using Xunit;

// CTrace, CDefinition (registry), CConfigAccess and CMessage. CTrace, the registry root and the
// data folder are process-wide, so these run in one collection.
[Collection("emFE process state")]
public class CoreTests
{
    static string NewTempDir()
    {
        // The GUID in "N" form gives each call its own empty folder, so tests never see files left
        // by another run.
        string dir = Path.Combine(Path.GetTempPath(), "emFE_core_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void Trace_WritesLinesAtOrBelowItsLevel_DropsAbove()
    {
        string dir = NewTempDir();
        // With level 30 the Error and Warning lines must appear, and Event_Detail, Debug and the
        // constructor's level-70 Enter line must not. The assertions below pin that threshold.
        CTrace.CS_Initialize("core", dir, (int)CTrace.E_TRACE_LEVEL.LEVEL_30, false);
        CTrace trace = new CTrace("CoreTests", "Trace");   // Enter line is level 70
        trace.Error("err-line");
        trace.Warning("wrn-line");
        trace.Event_Detail("inf-line");
        trace.Debug("trc-line");

        string log;
        // FileShare.ReadWrite lets the read open the file while the trace writer may still hold it
        // open for writing.
        using (FileStream fs = new FileStream(CTrace.m_strPutTraceFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (StreamReader sr = new StreamReader(fs))
        {
            log = sr.ReadToEnd();
        }
        Assert.StartsWith(dir, CTrace.m_strPutTraceFilePath);
        Assert.Contains("[ERR]:[CoreTests::Trace] err-line", log);
        Assert.Contains("[WRN]:[CoreTests::Trace] wrn-line", log);
        Assert.DoesNotContain("inf-line", log);
        Assert.DoesNotContain("trc-line", log);
        Assert.DoesNotContain("Enter Function:CoreTests::Trace", log);
    }

    [Fact]
    public void Definition_DefaultsWithoutRegistryValues_RegistryValuesWhenSet()
    {
        string dir = NewTempDir();
        string old = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
        // Mono reads MONO_REGISTRY_PATH once per AppDomain, at the first registry use, so a new
        // domain is sure to use the temporary store whatever ran before in this one.
        AppDomain domain = AppDomain.CreateDomain("registry", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            // The callback is static and hands back its result as a string through SetData, so
            // only that string crosses the domain boundary.
            domain.DoCallBack(ReadDefinitions);
            // no key; TraceLevel 30 + PortNo 12345; TraceLevel 55 is no E_TRACE_LEVEL -> 50
            Assert.Equal("50,24323;30,12345;50,12345", (string)domain.GetData("result"));
            // values.xml under the temporary folder shows the writes went to the temporary store
            // and not to the usual one.
            Assert.NotEmpty(Directory.GetFiles(dir, "values.xml", SearchOption.AllDirectories));
        }
        finally
        {
            AppDomain.Unload(domain);
            // Putting back a null old value removes the variable again.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", old);
            Directory.Delete(dir, true);
        }
    }

    static void ReadDefinitions()
    {
        // This is read before the key exists, so both values come from the defaults (50 and
        // 24323).
        string result = CDefinition.CS_GetTraceLevel() + "," + CDefinition.CS_GetPortNum();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\MeltaTra\\ecoMinder-FE"))
        {
            key.SetValue("TraceLevel", 30, RegistryValueKind.DWord);
            key.SetValue("PortNo", 12345, RegistryValueKind.DWord);
            result += ";" + CDefinition.CS_GetTraceLevel() + "," + CDefinition.CS_GetPortNum();
            // 55 is not an E_TRACE_LEVEL value and reads back as 50, while PortNo keeps 12345.
            key.SetValue("TraceLevel", 55, RegistryValueKind.DWord);
            result += ";" + CDefinition.CS_GetTraceLevel() + "," + CDefinition.CS_GetPortNum();
        }
        AppDomain.CurrentDomain.SetData("result", result);
    }

    [Fact]
    public void ConfigAccess_FirstReadGivesDefault_SavedConfigReadsBackEqual()
    {
        string dir = NewTempDir();
        string old = Environment.GetEnvironmentVariable("ProgramData");
        Environment.SetEnvironmentVariable("ProgramData", dir);   // CDefinition.CS_GetAppDataFolder root
        try
        {
            CConfig config = null;
            // With no config file yet, the first read still returns 0 and fills the null reference
            // with a default of two profiles.
            Assert.Equal(0, CConfigAccess.CS_GetConfig(ref config));
            Assert.Equal(2, config.Configs.Length);
            Assert.Equal(2, config.Results.Length);
            Assert.Equal("ユーザ設定1", config.Configs[1].EditName);
            Assert.StartsWith(dir, config.StrAnalyzeDatabasePath);

            config.SMTPServerName = "localhost";
            config.Configs[1].TargetDir = "\\\\localhost\\share\\target";
            config.Configs[1].ObjExtensions.Add(".txt", true);
            config.Configs[0].CheckDayOfWeek[3] = true;
            config.Results[0].LastMoveStart = new DateTime(2020, 1, 2, 3, 4, 5);
            Assert.Equal(0, CConfigAccess.CS_SaveConfig(config));
            Assert.StartsWith(dir, CConfigAccess.CS_GetConfigFilePath());

            CConfig read = null;
            Assert.Equal(0, CConfigAccess.CS_GetConfig(ref read));
            // The comparison is by value. The NotEqual check below guards against an equality that
            // answers true for any pair.
            Assert.Equal(config, read);
            Assert.NotEqual(new CConfig(), read);

            // A file holding one profile is brought back to two on read (SyncronizedSettingNum).
            config.Configs = new CConfig.CConfigElement[] { config.Configs[0] };
            Assert.Equal(0, CConfigAccess.CS_SaveConfig(config));
            Assert.Equal(0, CConfigAccess.CS_GetConfig(ref read));
            Assert.Equal(2, read.Configs.Length);
            Assert.Equal("ユーザ設定1", read.Configs[1].EditName);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ProgramData", old);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Message_TextForNumericIdEnumIdAndArguments()
    {
        Assert.Equal("強制復元に失敗しました。", CMessage.CS_GetMessage(2027));
        Assert.Equal("基本設定の保存に成功しました。",
            CMessage.CS_GetMessage(2051) + CMessage.CS_GetMessage((int)CMessage.E_Pos.Code2037__Seikou));
        Assert.Equal("対象フォルダを入力してください。", CMessage.CS_GetMessage(E_Msg.config_taisyou_warning));
        Assert.Equal("動作条件の期間は1～25年の範囲で入力してください。", CMessage.CS_GetMessage(E_Msg.config_dir_hozonnkikann, "1～25年"));
        Assert.Equal("分析処理を開始しました。", CMessage.CS_GetMessage(1027, "分析"));
        Assert.Equal(CMessage.CS_GetMessage(1027, "整理"), CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_ARRANGE_START, "整理"));
        Assert.Equal("設定IDが範囲外です。(ID:Settings1)", CMessage.CS_GetMessage(CMessage.C_MSG_CODE.CODE_20001002, E_SettingsID.Settings1));
        Assert.Contains("no access", CMessage.CS_GetMessage(6001, new UnauthorizedAccessException("no access")));

        // every enum id has its own text (an id without one comes back as its number)
        foreach (Type t in new[] { typeof(E_Msg), typeof(E_SYSTEM_CODE), typeof(CMessage.C_MSG_CODE), typeof(CMessage.E_PRGMSG_ID), typeof(CMessage.E_Pos) })
        {
            foreach (object id in Enum.GetValues(t))
            {
                // An id with no text of its own is answered with its decimal number, so a match
                // here means the text is missing.
                Assert.NotEqual(((int)id).ToString(), CMessage.CS_GetMessage((int)id));
            }
        }
    }

    [Fact]
    public void Message1001_AsFormatString_ShowsExceptionText()
    {
        Exception ex = new IOException("disk gone");
        StringWriter sw = new StringWriter();
        TextWriter old = Console.Out;
        // The call writes to Console.Out. The finally block restores it, so a throw does not leave
        // later output going into sw.
        Console.SetOut(sw);
        try
        {
            emFE_api_Client.CClient.PutExceptionMessage(ex);
        }
        finally
        {
            Console.SetOut(old);
        }
        Assert.Contains("例外が発生しました。disk gone", sw.ToString());
    }
}
