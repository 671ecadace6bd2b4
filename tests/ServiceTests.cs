/*
 * Starts the service as a separate mono-service process and drives it over TCP through CClient,
 * checking saved settings, analysis runs, stopping, reports, database deletion, schedules, queue
 * order, error codes and completion mail. ServiceFixture builds one temporary root per test class,
 * with file trees to analyse, a file-backed registry holding the port, and the service's data and
 * log folders. It starts the service and returns only once the port accepts connections. All tests
 * in the class share that one process and folder, and most of them first save setting 1 through
 * Configure so they do not inherit an earlier test's target, schedule or mail options. Stop and
 * Start may be called from tests, and Start must finish before any client call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_api_Server;
using emFE_com_Message;
using netDumbster.smtp;
using Xunit;

// The service (012 hosting 003 CServer with the 011 queue and the 010 scheduler) started as a
// child process under mono-service, called through 001 CClient as the GUI does. The child gets its
// own data folder (ProgramData), registry (MONO_REGISTRY_PATH, PortNo) and MONO_IOMAP=all.
public sealed class ServiceFixture : IDisposable
{
    /// <summary>
    /// Tree, Big, Keep and Out are folders the tests read or write; Work and Log sit under the pd
    /// folder that Start passes to the child as ProgramData, so the service's own files end up
    /// inside Root too.
    /// </summary>
    public readonly string Root, Tree, Big, Keep, Out, Work, Log;
    /// <summary>
    /// Port is the one port both the client in this process and the service child use; TreeFiles is
    /// the number of files Put writes under Tree.
    /// </summary>
    public readonly int Port, TreeFiles;
    /// <summary>
    /// Handle of the running service child; each Start replaces it, and Stop and Dispose act on it.
    /// </summary>
    Process m_service;

    public ServiceFixture()
    {
        // The "N" format gives 32 hex digits with no hyphens, so every fixture gets a root of its
        // own.
        Root = Path.Combine(Path.GetTempPath(), "emFE_svc_" + Guid.NewGuid().ToString("N"));
        Tree = Root + "/tree"; Big = Root + "/big"; Keep = Root + "/keep"; Out = Root + "/out";
        // After an analysis of setting 1 the tests expect files here, and expect it empty after
        // DeleteAnalyzeDB.
        Work = Root + "/pd/MeltaTra/ecoMinder/ecoMinderFE/work/1";
        Log = Root + "/pd/MeltaTra/ecoMinder/ecoMinderFE/log";
        // Keep must exist beforehand because Configure sets it as the keep folder of setting 1.
        Directory.CreateDirectory(Keep);

        // A free port as PortNo for both sides. CServer.CS_PortNum (the client's port) reads the
        // registry once; if this process used its registry before, the port found there is
        // given to the service instead.
        int free = FreePort();
        // Written before CS_PortNum is read, so a first registry read in this process finds the
        // free port.
        WritePortNo(free);
        string old = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        // Points this process at the fixture's registry only for the one read; the finally block
        // restores the old value even if the read throws.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Root + "/reg");
        try { Port = CServer.CS_PortNum; }
        finally { Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", old); }
        // Example: if CS_PortNum had already cached 5000 from an earlier read, Port is 5000 while
        // free differs, so the file is rewritten with 5000 and the service listens where the
        // client will connect.
        if (Port != free) WritePortNo(Port);

        // tree: 4 files with data and 3000 empty .dat (an analysis of ~0.5 s); big: 20000 files
        Put(Tree + "/a/doc1.txt", 20000); Put(Tree + "/a/b/img1.jpg", 9000);
        Put(Tree + "/c/data1.csv", 7000); Put(Tree + "/c/big.pdf", 50000);
        // Empty files add a count of files without adding bytes.
        for (int i = 0; i < 3000; i++) Put(Tree + "/many/f" + i + ".dat", 0);
        // 4 files with data plus 3000 empty ones; this must change together with the Put calls
        // above.
        TreeFiles = 3004;
        // i / 200 spreads the files over folders d0 to d99, 200 each, giving a tree large enough
        // that an analysis is still running when the stop and queue tests act on it.
        for (int i = 0; i < 20000; i++) Put(Big + "/d" + (i / 200) + "/f" + i + ".bin", 0);
        // The service is started in the constructor, so it is listening before the first test
        // runs.
        Start();
    }

    static void Put(string path, int size)
    {
        // Creates every missing parent folder of the file; folders that exist are left as they
        // are.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // A new byte array is zero-filled, so files hold only zeros; size 0 gives an empty file.
        File.WriteAllBytes(path, new byte[size]);
    }

    public static int FreePort()
    {
        // Port 0 lets the system choose a free loopback port; stopping the listener releases it so
        // the service or the SMTP receiver can bind it.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    void WritePortNo(int port)
    {
        // Mono's file-backed registry keeps each key as a folder with a values.xml file under the
        // folder named by MONO_REGISTRY_PATH.
        string dir = Root + "/reg/LocalMachine/software/meltatra/ecominder-fe";
        Directory.CreateDirectory(dir);
        // The whole file is rewritten, so PortNo is the only value the key holds.
        File.WriteAllText(dir + "/values.xml", "<values>\n<value name=\"PortNo\" type=\"int\">" + port + "</value>\n</values>\n");
    }

    /// <summary>mono-service in the foreground (the README command with --no-daemon); returns when the port listens.</summary>
    public void Start()
    {
        // The service executable is expected next to the test assembly.
        string exe = Path.Combine(Path.GetDirectoryName(typeof(ServiceFixture).Assembly.Location), "emFE_srv_Service.exe");
        // exec makes mono-service replace the shell, so m_service.Id is the service's own process
        // id that Stop signals; --no-daemon keeps it in the foreground, -l puts its lock file
        // under Root, and output is appended so service.out keeps the text of earlier starts.
        ProcessStartInfo psi = new ProcessStartInfo("sh", "-c \"exec mono-service --no-daemon -l:" + Root + "/lock " + exe + " >>" + Root + "/service.out 2>&1\"");
        // EnvironmentVariables is only honoured when UseShellExecute is false.
        psi.UseShellExecute = false;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Root + "/reg";
        // These variables apply only to the child; ProgramData moves the service's data and logs
        // under Root/pd.
        psi.EnvironmentVariables["ProgramData"] = Root + "/pd";
        m_service = Process.Start(psi);
        // Up to 300 attempts with a 100 ms pause each, about 30 seconds plus connect time.
        for (int i = 0; i < 300; i++)
        {
            // A successful connect means the service listens; the probe connection is disposed at
            // once.
            try { using (TcpClient t = new TcpClient("localhost", Port)) return; }
            catch (SocketException) { Assert.False(m_service.HasExited, "service exited: " + File.ReadAllText(Root + "/service.out")); Thread.Sleep(100); }
        }
        throw new TimeoutException("service did not listen on " + Port);
    }

    /// <summary>SIGTERM, as a service manager stops it: mono-service calls OnStop, then exits.</summary>
    public void Stop()
    {
        // WaitForExit here only waits for the kill command itself; the service's own exit is
        // awaited on the next line, for up to 20 seconds.
        Process.Start("kill", "-TERM " + m_service.Id).WaitForExit();
        Assert.True(m_service.WaitForExit(20000), "service did not stop");
    }

    /// <summary>
    /// The new process uses the same Root, registry and data folder, so saved settings and analysis
    /// files are kept across a restart.
    /// </summary>
    public void Restart() { Stop(); Start(); }

    public string ServiceLog()
    {
        string text = "";
        // Concatenates every log file; FileShare.ReadWrite allows reading while the service still
        // has the files open for writing.
        foreach (string f in Directory.GetFiles(Log))
            using (FileStream fs = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs)) text += sr.ReadToEnd();
        return text;
    }

    public void Dispose()
    {
        // A service that has already exited, such as after a failed Start, is not signalled again.
        if (m_service != null && !m_service.HasExited)
        {
            Stop();
        }
        // Errors while deleting the folder are ignored so teardown itself does not fail.
        try { Directory.Delete(Root, true); } catch (Exception) { }
    }
}

// Serial with the other process-state tests: the fixture briefly sets MONO_REGISTRY_PATH.
[Collection("emFE process state")]
public class ServiceTests : IClassFixture<ServiceFixture>
{
    /// <summary>
    /// Every test uses setting 1, which Configs[1] and Results[1] hold in the configuration.
    /// </summary>
    const E_SettingsID S1 = E_SettingsID.Settings1;
    /// <summary>
    /// The one fixture, and so the one service process, shared by all tests in this class.
    /// </summary>
    readonly ServiceFixture F;

    public ServiceTests(ServiceFixture fixture) { F = fixture; }

    static CConfig Get(CClient c)
    {
        // The client fills or replaces the object passed by ref; a return of 0 means the call
        // succeeded.
        CConfig cf = new CConfig();
        Assert.Equal(0, c.GetConfiguration(ref cf));
        return cf;
    }

    /// <summary>Setting 1 on target with keep F.Keep, plus an edit, saved as the GUI saves it.</summary>
    void Configure(CClient c, string target, Action<CConfig> edit = null)
    {
        // Reads the current configuration and changes only setting 1 and the mail switch, so other
        // values stay. Schedule and analysis planning are reset to off so a plan left by an
        // earlier test does not fire. edit runs last and can override any of these.
        CConfig cf = Get(c);
        cf.Configs[1].TargetDir = target;
        cf.Configs[1].KeepDir = F.Keep;
        cf.Configs[1].ScheduleType = CConfig.E_ScheduleType.None;
        cf.Configs[1].IsSettingInvalid = false;
        cf.Configs[1].IsAnalysisScheduled = false;
        cf.IsSendMail = false;
        if (edit != null) edit(cf);
        Assert.Equal(0, c.PutConfiguration(cf));
    }

    /// <summary>
    /// Matches the status getters such as GetAnalyzeStatus, so Status can take any of them as a
    /// method group.
    /// </summary>
    delegate int StatusCall(E_SettingsID id, ref E_ServerStatus status);

    static E_ServerStatus Status(StatusCall call)
    {
        // Starts from a value outside the named statuses, so a call that leaves it untouched does
        // not look like a real status.
        E_ServerStatus st = (E_ServerStatus)(-1);
        Assert.Equal(0, call(S1, ref st));
        return st;
    }

    /// <summary>Polls the analysis status and progress until idle; returns what was seen.</summary>
    static List<KeyValuePair<E_ServerStatus, decimal>> WaitAnalysis(CClient c, int seconds = 60)
    {
        // Keeps every polled pair, including the final idle one, so callers can check the first
        // status seen and the last progress.
        List<KeyValuePair<E_ServerStatus, decimal>> seen = new List<KeyValuePair<E_ServerStatus, decimal>>();
        Stopwatch sw = Stopwatch.StartNew();
        while (true)
        {
            E_ServerStatus st = Status(c.GetAnalyzeStatus);
            decimal p = 0;
            Assert.Equal(0, c.GetProgressAnalyze(S1, ref p));
            seen.Add(new KeyValuePair<E_ServerStatus, decimal>(st, p));
            // Returns on the first idle sample; if the analysis ended before the first poll, the
            // list has only that one entry.
            if (st == E_ServerStatus.None) return seen;
            // The time limit is checked only after a busy sample; the default is 60 seconds.
            Assert.True(sw.Elapsed.TotalSeconds < seconds, "analysis still running");
            Thread.Sleep(20);
        }
    }

    void AnalyseTree(CClient c)
    {
        // Gives the tests that need one a finished analysis of Tree for setting 1.
        Configure(c, F.Tree);
        Assert.Equal(0, c.AnalyzeImmediate(S1));
        WaitAnalysis(c);
    }

    static string[] Files(string dir)
    {
        // Sorted "path:length" entries, so two snapshots compare as equal arrays only when the
        // same files have the same sizes.
        return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f).Select(f => f + ":" + new FileInfo(f).Length).ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void Configuration_PutAndGet_SurvivesServiceRestart()
    {
        // A random suffix means a name left from an earlier run cannot satisfy the checks.
        string name = "restart " + Guid.NewGuid().ToString("N").Substring(0, 8);
        Configure(new CClient(), F.Tree, cf => { cf.Configs[1].EditName = name; cf.Configs[1].PastVal = 7; });
        Assert.Equal(name, Get(new CClient()).Configs[1].EditName);

        // The service is stopped here and started again below; Start waits for the port, so the
        // next Get finds it listening.
        F.Stop();
        CConfig none = new CConfig();
        Assert.Equal(-1, new CClient().GetConfiguration(ref none));   // no service: the client reports -1
        F.Start();

        CConfig back = Get(new CClient());
        Assert.Equal(name, back.Configs[1].EditName);
        Assert.Equal(7, back.Configs[1].PastVal);
        Assert.Equal(F.Tree, back.Configs[1].TargetDir);
    }

    [Fact]
    public void LicenceKey_SetThenGet_ReturnsTheKey()
    {
        CClient c = new CClient();
        Assert.Equal(0, c.SetLicenseKey("TEST-1234-ABCD"));
        string key = "";
        Assert.Equal(0, c.GetLicenseKey(ref key));
        Assert.Equal("TEST-1234-ABCD", key);
    }

    [Fact]
    public void AnalyseNow_StatusExecutingThenIdle_ProgressTo100_ResultAndExtensionsOfTheTree()
    {
        CClient c = new CClient();
        Configure(c, F.Tree);
        Assert.Equal(0, c.AnalyzeImmediate(S1));
        List<KeyValuePair<E_ServerStatus, decimal>> seen = WaitAnalysis(c);

        Assert.Equal(E_ServerStatus.ExecutingAnalyze, seen.First().Key);
        Assert.Equal(E_ServerStatus.None, seen.Last().Key);
        Assert.Equal(100m, seen.Last().Value);
        // Progress must never fall between two polls.
        for (int i = 1; i < seen.Count; i++) Assert.True(seen[i].Value >= seen[i - 1].Value, "progress went down");

        CSimulation sim = new CSimulation();
        Assert.Equal(0, c.GetAnalyzeResult(S1, ref sim));
        // The categories must together account for all 3004 files in Tree, none missed and none
        // counted twice.
        long counted = sim.SystemFileNum + sim.ErrorFileNum + sim.CompressFileNum + sim.ExceptionNum
            + sim.TargetSimulationListAccess.Values.Sum(d => d.FileNum);
        Assert.Equal(F.TreeFiles, counted);
        ArrayList ext = new ArrayList();
        Assert.Equal(0, c.GetExtentionsList(S1, ref ext));
        // Extensions come back upper-cased and sorted.
        Assert.Equal(new[] { "CSV", "DAT", "JPG", "PDF", "TXT" }, ext.Cast<string>().ToArray());
        ArrayList ana = null, move = null;
        Assert.Equal(0, c.GetSchedulingResult(S1, ref ana, ref move));
        // ana[0] and ana[1] are the start and end of the last analysis; the start must fall within
        // the last minute.
        Assert.True((DateTime)ana[1] >= (DateTime)ana[0] && (DateTime)ana[0] > DateTime.Now.AddMinutes(-1));
    }

    [Fact]
    public void StopAnalysis_OnLargeTree_StopsTheRunningScan()
    {
        CClient c = new CClient();
        Configure(c, F.Big);
        Assert.Equal(0, c.AnalyzeImmediate(S1));
        // The pause lets the scan begin; the 20000-file tree keeps it running long enough for the
        // check below.
        Thread.Sleep(300);
        Assert.Equal(E_ServerStatus.ExecutingAnalyze, Status(c.GetAnalyzeStatus));

        string stopped = CMessage.CS_GetMessage(1030, "分析");   // "stopped on request" in the service trace
        // Split gives one more piece than there are occurrences of the message, so comparing
        // before and after shows that exactly one stop was logged.
        int stopsBefore = F.ServiceLog().Split(new[] { stopped }, StringSplitOptions.None).Length;
        Stopwatch sw = Stopwatch.StartNew();
        Assert.Equal(0, c.StopAnalyze(S1));
        WaitAnalysis(c);
        // The stop has to take effect within 2 seconds.
        Assert.True(sw.Elapsed.TotalSeconds < 2, "stop took " + sw.Elapsed);
        Assert.Equal(stopsBefore + 1, F.ServiceLog().Split(new[] { stopped }, StringSplitOptions.None).Length);
        CSimulation sim = new CSimulation();
        Assert.Equal(-1, c.GetAnalyzeResult(S1, ref sim));                   // a stopped analysis leaves no result
    }

    [Fact]
    public void Simulation_AllowBorder_SimulationReportAndEachReportTypeLandInOutputFolder()
    {
        CClient c = new CClient();
        AnalyseTree(c);
        // The border date is three days before today.
        Assert.Equal(0, c.AllowSimulationResult(S1, CConfig.E_FileType.NotAccess, DateTime.Today.AddDays(-3), "", ""));
        CConfig cf = Get(c);
        Assert.Equal(CConfig.E_FileType.NotAccess, cf.Configs[1].FileType);
        Assert.Equal(CConfig.E_TermVal.Day, cf.Configs[1].TermVal);   // border 3 days back, "not accessed since" = 4 days
        Assert.Equal(4, cf.Configs[1].PastVal);

        string output = F.Out + "/" + Guid.NewGuid().ToString("N");
        // The simulation report writes exactly one file into the new output folder.
        Assert.Equal(0, c.GetSimulationReport(S1, CConfig.E_FileType.NotAccess, DateTime.Today.AddDays(-3), output));
        Assert.Single(Files(output));

        // report kind -> (result, files added): the move-run reports have no source before a move (warning)
        var kinds = new[] {
            new { Set = (Action<ReportType>)(r => r.IsFileCapacityByOwner = true), Ret = 0, Added = 1 },
            new { Set = (Action<ReportType>)(r => r.IsFileCapacityByExt = true), Ret = 0, Added = 1 },
            new { Set = (Action<ReportType>)(r => r.IsBest10 = true), Ret = 0, Added = 3 },
            new { Set = (Action<ReportType>)(r => r.IsNoAdjustmentFileList = true), Ret = 0, Added = 1 },
            new { Set = (Action<ReportType>)(r => r.IsMoveFileList = true), Ret = 1, Added = 0 },
            new { Set = (Action<ReportType>)(r => r.IsArchiveFileList = true), Ret = 1, Added = 0 },
            new { Set = (Action<ReportType>)(r => r.IsExceptionFileList = true), Ret = 1, Added = 0 },
            new { Set = (Action<ReportType>)(r => r.IsSameFileList = true), Ret = -1, Added = 0 },
            new { Set = (Action<ReportType>)(r => r.IsDebugReport = true), Ret = 0, Added = 1 },
        };
        // files tracks the expected count; each report kind must return its Ret value and add
        // exactly Added files, for example IsBest10 adds 3, and a warning (1) or an error (-1)
        // adds none.
        int files = Files(output).Length;
        foreach (var k in kinds)
        {
            ReportType rt = new ReportType();
            k.Set(rt);
            Assert.Equal(k.Ret, c.GetReports(S1, rt, output));
            Assert.Equal(files + k.Added, Files(output).Length);
            files += k.Added;
        }
        // Every file written, the simulation report included, must have data.
        Assert.All(Files(output), f => Assert.NotEqual(":0", f.Substring(f.LastIndexOf(':'))));
    }

    [Fact]
    public void DeleteAnalysisDb_RemovesTheDatabaseFilesAndTheResult()
    {
        CClient c = new CClient();
        AnalyseTree(c);
        // The analysis must have left database files before the deletion is checked.
        Assert.NotEmpty(Directory.GetFiles(F.Work));
        Assert.Equal(0, c.DeleteAnalyzeDB());
        Assert.Empty(Directory.GetFiles(F.Work));
        CSimulation sim = new CSimulation();
        Assert.Equal(-1, c.GetAnalyzeResult(S1, ref sim));
        // The result of setting 1 no longer counts as a completed last analysis.
        Assert.False(Get(c).Results[1].IsLastAbalisys);
    }

    [Fact]
    public void CheckNetworkFolder_ExistingPathIsOk_MissingPathIsReported()
    {
        // The share (here the root of the path) is reached through the mpr stand-in; then the
        // folder itself must exist: 0, else CServerObj gives -3 and CClient turns it into 1.
        CClient c = new CClient();
        Assert.Equal(0, c.CheckNetworkFolder(F.Tree, "user", "pass", "DOMAIN"));
        Assert.Equal(1, c.CheckNetworkFolder(F.Root + "/missing", "user", "pass", "DOMAIN"));
    }

    [Fact]
    public void MoveDeleteArrangeRestore_AcceptedThenStoppedAtLicenceCheck_NothingMoves()
    {
        CClient c = new CClient();
        AnalyseTree(c);
        // Snapshot of the target and keep folders, compared again after the requests.
        string[] before = Files(F.Root + "/tree").Concat(Files(F.Keep)).ToArray();

        // Each request is accepted with 0, yet the matching status reads None straight after, so
        // none of these jobs stays queued or running.
        Assert.Equal(0, c.ExecuteDistinguishImmediate(S1));
        Assert.Equal(E_ServerStatus.None, Status(c.GetDistinguishStatus));
        Assert.Equal(0, c.DeleteUnnecessaryFiles(S1));
        Assert.Equal(E_ServerStatus.None, Status(c.GetArrangeStatus));
        Assert.Equal(0, c.ArrangeNoAdjustmentFiles(S1, true));
        Assert.Equal(E_ServerStatus.None, Status(c.GetArrangeStatus));
        Assert.Equal(0, c.RestoreForce(S1));
        Assert.Equal(E_ServerStatus.None, Status(c.GetRestoreStatus));
        E_SettingsID id = S1;
        E_ServerStatus st = E_ServerStatus.Waiting;
        Assert.Equal(0, c.GetExecutionInfo(ref id, ref st));
        Assert.Equal(E_ServerStatus.None, st);

        // Allows half a second for any delayed work before the folders are compared.
        Thread.Sleep(500);
        Assert.Equal(before, Files(F.Root + "/tree").Concat(Files(F.Keep)).ToArray());
        ArrayList ana = null, move = null;
        Assert.Equal(0, c.GetSchedulingResult(S1, ref ana, ref move));
        Assert.Equal(new DateTime(0), (DateTime)move[0]);                  // no move ever ran
        Assert.True(Get(c).Results[1].IsLastAbalisys);                      // nor an arrange/restore (they reset it)
    }

    [Fact]
    public void Scheduler_AnalysisPlannedAhead_RunsAtThatTime()
    {
        CClient c = new CClient();
        // Twenty seconds ahead, so the plan is still in the future when it is saved.
        DateTime planned = DateTime.Now.AddSeconds(20);
        Configure(c, F.Tree, cf => { cf.Configs[1].IsAnalysisScheduled = true; cf.Configs[1].NextAnalisys = planned; });
        DateTime ana = new DateTime(0), move = new DateTime(0);
        // The planned analysis time is returned exactly as saved.
        Assert.Equal(0, c.GetSchedulingInfo(S1, ref ana, ref move));
        Assert.Equal(planned, ana);

        // checked every 30 s (scheduler), then started by the queue's own 30 s tick
        ArrayList result = null, moveResult = null;
        Stopwatch sw = Stopwatch.StartNew();
        // Polls once a second until the end of the last analysis reaches the planned time; 100
        // seconds covers the scheduler check and the queue tick, about 30 seconds each.
        do
        {
            Assert.True(sw.Elapsed.TotalSeconds < 100, "scheduled analysis did not run");
            Thread.Sleep(1000);
            Assert.Equal(0, c.GetSchedulingResult(S1, ref result, ref moveResult));
        } while ((DateTime)result[1] < planned);
        // The analysis must not have started before the planned time.
        Assert.True((DateTime)result[0] >= planned);
        WaitAnalysis(c);
        Assert.Equal(0, c.GetSchedulingInfo(S1, ref ana, ref move));
        Assert.Equal(new DateTime(0), ana);                                 // a one-off plan is used up
    }

    /// <summary>
    /// Drops seconds and fractions: 14:37:52.3 becomes 14:37:00 on the same day.
    /// </summary>
    static DateTime Minute(DateTime t) { return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0); }
    /// <summary>
    /// Keeps only the time of day on the zero date: 14:37:52 on any day becomes 0001-01-01
    /// 14:37:00.
    /// </summary>
    static DateTime TimeOf(DateTime t) { return new DateTime(0).Add(Minute(t).TimeOfDay); }
    /// <summary>
    /// DayOfWeek counts Sunday as 0, so adding 6 modulo 7 maps Monday (1) to 0 and Sunday (0) to 6.
    /// </summary>
    static int WeekIndex(DateTime t) { return ((int)t.DayOfWeek + 6) % 7; }   // Monday 0 .. Sunday 6

    /// <summary>Saves a move schedule through PutConfiguration; returns the planned move (0 = none).</summary>
    DateTime PlannedMove(CClient c, Action<CConfig.CConfigElement> edit)
    {
        // All seven days are cleared first, so days checked by an earlier call do not carry over.
        Configure(c, F.Tree, cf => { for (int i = 0; i < 7; i++) cf.Configs[1].CheckDayOfWeek[i] = false; edit(cf.Configs[1]); });
        // MaxValue as the start value makes a call that sets nothing visible in the result.
        DateTime planned = DateTime.MaxValue;
        Assert.Equal(0, c.GetPlannedDayForDistinguish(S1, ref planned));
        return planned;
    }

    static Action<CConfig.CConfigElement> Weekly(params DateTime[] days)
    {
        return e =>
        {
            e.ScheduleType = CConfig.E_ScheduleType.EveryWeek;
            // Example: a Wednesday date checks index 2 and sets that day's start time to its
            // minute.
            foreach (DateTime d in days) { e.CheckDayOfWeek[WeekIndex(d)] = true; e.EveryWeekStartTimes[WeekIndex(d)] = TimeOf(d); }
        };
    }

    [Fact]
    public void Scheduler_SavingDailyOrWeeklyMove_ComputesNextMoveTime()
    {
        CClient c = new CClient();
        DateTime later = DateTime.Now.AddHours(2);
        Assert.Equal(Minute(later), PlannedMove(c, e => { e.ScheduleType = CConfig.E_ScheduleType.EveryDay; e.EverydayStartTime = TimeOf(later); }));
        DateTime twoDays = DateTime.Now.AddDays(2);
        Assert.Equal(Minute(twoDays), PlannedMove(c, Weekly(twoDays)));
        // Resets the schedule to None so later tests start with no planned move.
        PlannedMove(c, e => e.ScheduleType = CConfig.E_ScheduleType.None);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void ScheduleRules_NextMoveTime()
    {
        CClient c = new CClient();
        DateTime now = DateTime.Now;
        // daily: a time already passed today runs tomorrow
        DateTime earlier = now.AddHours(-2);
        // Example: at 10:00 a daily time of 08:00 has passed, so the move is planned for 08:00
        // tomorrow.
        Assert.Equal(Minute(earlier).AddDays(1), PlannedMove(c, e => { e.ScheduleType = CConfig.E_ScheduleType.EveryDay; e.EverydayStartTime = TimeOf(earlier); }));
        // weekly: the checked day's time still ahead -> that time; passed -> same day next week
        DateTime soon = now.AddHours(1), past = now.AddHours(-1);
        Assert.Equal(Minute(soon), PlannedMove(c, Weekly(soon)));
        Assert.Equal(Minute(past).AddDays(7), PlannedMove(c, Weekly(past)));
        // weekly: the nearest checked day wins, also across the week's end
        Assert.Equal(Minute(now.AddDays(3)), PlannedMove(c, Weekly(now.AddDays(5), now.AddDays(3))));
        // Only yesterday's weekday is checked, so its next occurrence is six days ahead.
        Assert.Equal(Minute(now.AddDays(6)), PlannedMove(c, Weekly(now.AddDays(-1))));
        // specified date: only a future start is planned
        DateTime at = Minute(now.AddHours(3));
        Assert.Equal(at, PlannedMove(c, e => { e.ScheduleType = CConfig.E_ScheduleType.SpecifyDate; e.SpecifiedStartDateTime = at; e.SpecifiedEndDateTime = at.AddHours(1); }));
        // A start three hours in the past plans nothing, which reads back as the zero date.
        Assert.Equal(new DateTime(0), PlannedMove(c, e => { e.ScheduleType = CConfig.E_ScheduleType.SpecifyDate; e.SpecifiedStartDateTime = now.AddHours(-3); }));
        // from command, none, or a setting marked invalid: nothing planned
        Assert.Equal(new DateTime(0), PlannedMove(c, e => e.ScheduleType = CConfig.E_ScheduleType.FromCommand));
        // The weekly plan that would otherwise give soon is dropped because the setting is marked
        // invalid.
        Assert.Equal(new DateTime(0), PlannedMove(c, e => { Weekly(soon)(e); e.IsSettingInvalid = true; }));
        PlannedMove(c, e => e.ScheduleType = CConfig.E_ScheduleType.None);
    }

    [Fact]
    public void QueueOrder_JobQueuedBehindRunningAnalysis_WaitsAndDbDeletionIsRefused()
    {
        CClient c = new CClient();
        Configure(c, F.Big);
        Assert.Equal(0, c.AnalyzeImmediate(S1));
        try
        {
            // The restore is accepted while the analysis of the large tree is still running.
            Assert.Equal(0, c.RestoreForce(S1));
            Assert.Equal(E_ServerStatus.ExecutingAnalyze, Status(c.GetAnalyzeStatus));
            Assert.Equal(E_ServerStatus.Waiting, Status(c.GetRestoreStatus));    // one job at a time, in arrival order
            E_SettingsID id = E_SettingsID.None;
            E_ServerStatus st = E_ServerStatus.None;
            Assert.Equal(0, c.GetExecutionInfo(ref id, ref st));
            Assert.Equal(S1, id);
            Assert.Equal(E_ServerStatus.ExecutingAnalyze, st);
            Assert.Equal(1, c.DeleteAnalyzeDB());                                // RET_WARNING: a job is running
        }
        finally
        {
            // Stops the analysis and waits for idle so the restart below finds no job running.
            c.StopAnalyze(S1);
            WaitAnalysis(c);
            F.Restart();   // drops the waiting job, which would hold the queue until the next 30 s tick
        }
    }

    [Fact]
    public void ClientCalls_ErrorCodes()
    {
        CClient c = new CClient();
        Assert.Equal(-1, c.AnalyzeImmediate(E_SettingsID.SettingsMax));          // setting id out of range
        Assert.Equal(-1, c.AnalyzeImmediate(E_SettingsID.None));
        Assert.Equal(-1, c.ExecuteDistinguish(S1, DateTime.Now.AddMinutes(-1))); // planned move in the past
        Assert.Equal(0, c.ExecuteDistinguish(S1, DateTime.Now.AddMinutes(10)));
        Assert.Equal(-1, c.AllowSimulationResult(S1, CConfig.E_FileType.Access, DateTime.Today.AddDays(1), "", ""));
        Assert.Equal(-1, c.GetReports(S1, new ReportType(), F.Out));             // no report kind chosen

        AnalyseTree(c);
        // Deletes the database files while the service still records a result for setting 1.
        foreach (string f in Directory.GetFiles(F.Work)) File.Delete(f);
        CSimulation sim = new CSimulation();
        Assert.Equal(-2, c.GetAnalyzeResult(S1, ref sim));                       // recorded, but the files are gone
        Assert.Equal(0, c.DeleteAnalyzeDB());
        Assert.Equal(-1, c.GetAnalyzeResult(S1, ref sim));                       // nothing recorded
    }

    [Fact]
    public void Mail_FinishedAnalysis_SendsCompletionMailToSmtpReceiver()
    {
        CClient c = new CClient();
        // A local SMTP receiver on a free port; disposing it at the end of the block shuts it
        // down.
        using (SimpleSmtpServer smtp = SimpleSmtpServer.Start(ServiceFixture.FreePort()))
        {
            Configure(c, F.Tree, cf =>
            {
                cf.IsSendMail = true; cf.IsCompleteMail = true;
                // The second recipient is left empty; the mail must go to the first and third, in
                // that order.
                cf.FromMailAddress = "emfe@localhost"; cf.ToMailAdress1 = "admin@localhost"; cf.ToMailAdress3 = "ops@localhost";
                cf.SMTPServerName = "localhost"; cf.SMTPPortNo = smtp.Configuration.Port;
            });
            try
            {
                Assert.Equal(0, c.AnalyzeImmediate(S1));
                WaitAnalysis(c);
                // Waits up to 100 × 50 ms, 5 seconds, for the mail to arrive after the analysis
                // goes idle.
                for (int i = 0; i < 100 && smtp.ReceivedEmailCount == 0; i++) Thread.Sleep(50);
                Assert.Equal(1, smtp.ReceivedEmailCount);
                SmtpMessage m = smtp.ReceivedEmail[0];
                Assert.Equal("emfe@localhost", m.FromAddress.Address);
                Assert.Equal(new[] { "admin@localhost", "ops@localhost" }, m.ToAddresses.Select(a => a.Address).ToArray());
                Assert.Contains("処理完了", m.Subject);
                // The body of the first part must name the analysed folder.
                Assert.Contains(F.Tree, m.MessageParts[0].BodyData);
            }
            finally
            {
                // Runs in finally so later analyses in this class do not send mail even when an
                // assertion fails.
                Configure(c, F.Tree);   // mail off again
            }
        }
    }
}
