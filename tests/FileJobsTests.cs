using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using emFE_api_Config;
using emFE_api_InterfaceObj;
using emFE_com_ProcSpeed;
using evteLix;
using Xunit;

// The file jobs of 005 (scan, reports, simulation, move, restore, delete, arrange), called the way
// the 011 threads and 003 CServerObj call them, on a folder tree made per test. Needs
// MONO_IOMAP=all (the engine joins paths with '\'). ProcUserID and the ProcSpeed settings are
// process-wide, hence the shared collection.
[Collection("emFE process state")]
public class FileJobsTests
{
    /// <summary>
    /// This is computed once, from midnight today. 400 days back lies well before Op's 30-day
    /// border, so "old" files always qualify.
    /// </summary>
    static readonly DateTime Old = DateTime.Now.Date.AddDays(-400);

    // as CServer.Initialyze does before any job: the fallback owner of scanned files
    public FileJobsTests()
    {
        // xUnit builds a new instance for each test, so the fallback owner is set before every
        // test. Scan rows show it as Environment.UserName.
        CFileOptData.SetProcData();
    }

    // target: a.txt 5000 B, sub/b.txt 70000 B, 日本語.txt 10 B, c.doc 300 B, noext 300 B (all old),
    // new.txt 100 B (today); keep and work empty.
    static string NewTree()
    {
        string root = Path.Combine(Path.GetTempPath(), "emFE_jobs_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root + "/target/sub");
        Directory.CreateDirectory(root + "/keep");
        Directory.CreateDirectory(root + "/work");
        Put(root + "/target/a.txt", 5000, true);
        Put(root + "/target/sub/b.txt", 70000, true);
        Put(root + "/target/日本語.txt", 10, true);
        Put(root + "/target/c.doc", 300, true);
        Put(root + "/target/noext", 300, true);
        Put(root + "/target/new.txt", 100, false);
        return root;
    }

    static void Put(string path, int size, bool old)
    {
        File.WriteAllBytes(path, new byte[size]);
        if (old)
        {
            // The times are set after writing, because writing the bytes updates them. Op filters
            // on the access time.
            File.SetLastWriteTime(path, Old);
            File.SetLastAccessTime(path, Old);
        }
    }

    // Set up as CDistinguishThread does for "not accessed for 30 days", extension txt, any size.
    static CFileOperation Op(string root, CFileOptData.E_FILE_OPT_TYPE type)
    {
        CFileOperation op = new CFileOperation();
        op.TargetFolderPath = root + "/target";
        op.DestFolderPath = root + "/keep";
        op.SaveFileName = "設定A";
        op.DestFolerMaxSize = 0;
        // LOWER means on or before the border day, going by calendar day only. The 400-day-old
        // files pass and new.txt (today) does not.
        op.BorderDate = DateTime.Now.Date.AddDays(-30);
        op.BorderDateCondition = CFileOptData.E_BORDERDATE_CONDITION.LOWER;
        op.BorderDateType = CFileOptData.E_BORDERDATE_TYPE.ACCESS;
        op.FileOptType = type;
        op.FileRestoreType = true;
        op.NonFileSizeMin = 0;
        // 100 * 1024 * 1024 = 104857600 bytes, computed as ulong. The minimum 0 is exclusive, so
        // every non-empty file passes.
        op.NonFileSizeMax = 100UL * 1024 * 1024;
        // Upper case on purpose: the extension match ignores case.
        op.ExtensionList.Add("TXT");
        return op;
    }

    static string[] Move(string root, CFileOptData.E_FILE_OPT_TYPE type)
    {
        string move, comp, non;
        Assert.Equal(0, Op(root, type).ExecFileMove(root + "/work", true, out move, out comp, out non));
        return new[] { File.ReadAllText(move), File.ReadAllText(non) };
    }

    static string[] Files(string dir)
    {
        // Substring drops the folder and its separator. Ordinal ordering keeps the expected arrays
        // fixed, with the Japanese name after the ASCII names.
        return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
            .Select(f => f.Substring(dir.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
    }

    // the engine's '\' joins read back as "dir\/name" on Linux
    static string Norm(string path)
    {
        // Backslashes become '/' first, then doubles collapse: "keep\/sub" -> "keep//sub" ->
        // "keep/sub".
        return path.Replace('\\', '/').Replace("//", "/");
    }

    static string[] Rows(string csv, int header)
    {
        return File.ReadAllLines(csv).Skip(header).ToArray();
    }

    [Fact]
    public void Scan_WritesOneRowPerFile_StopRequestReturnsMinus100()
    {
        string root = NewTree();
        Put(root + "/keep/k.txt", 1, true);
        CFileOptData op = Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        string t, d, c;

        Assert.Equal(0, op.MakeAnalysisData(root + "/work", true, op.TargetFolderPath, op.DestFolderPath,
            CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE, out t, out d, out c));
        string[] rows = File.ReadAllLines(t);
        // Six target files give six rows. keep/k.txt is the single row of the second file.
        Assert.Equal(6, rows.Length);
        Assert.Single(File.ReadAllLines(d));
        Assert.Equal("1,6", File.ReadAllText(c).Trim());
        // size rounded up to whole clusters (free space through the Win32 stand-in), no error flag
        string a = rows.Single(r => r.Contains("a.txt"));
        Assert.EndsWith(",TXT," + Environment.UserName + ",0,0", a);
        ulong size = ulong.Parse(a.Split(',')[3]);
        // Only a multiple of 512 is required, because cluster sizes vary. For example, 5000
        // becomes 5120 with 512-byte clusters, or 8192 with 4096-byte ones.
        Assert.True(size >= 5000 && size % 512 == 0);

        // The stop request is set before the call. The job answers -100 and leaves no file
        // directly in work.
        op.StopFlag = (int)CFileOptData.E_PROCESS_FLAG.STOP;
        Assert.Equal(-100, op.MakeAnalysisData(root + "/work", true, op.TargetFolderPath, op.DestFolderPath,
            CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE, out t, out d, out c));
        Assert.Empty(Directory.GetFiles(root + "/work"));
    }

    [Fact]
    public void SetProcData_AnswersTheUserOfThisProcess()
    {
        Assert.Equal(0, CFileOptData.SetProcData());
        Assert.Equal(Environment.UserName, CFileOptData.ProcUserID);
        Assert.Equal(Environment.MachineName, CFileOptData.ProcDomain);
    }

    [Fact]
    public void Reports1To6_TotalsPerOwnerAndExtension_LargestFiles_BrokenLinks()
    {
        string root = NewTree();
        Move(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        File.Delete(root + "/keep/sub/b.txt");       // link left pointing at nothing -> code 1
        File.Delete(root + "/target/日本語.txt.lnk"); // kept file without link -> code 2
        CFileAnalysisReport op = Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        string w = root + "/work", o;
        string u = Environment.UserName;

        Assert.Equal(0, op.MakeReport1(w, true, "2024/01/01", out o));
        Assert.Equal("対象フォルダ,\"" + root + "/target\"", File.ReadAllLines(o)[1]);
        // target: new, c.doc, noext, a.lnk, b.lnk (5); keep: a.txt, 日本語.txt (2)
        Assert.Matches("^" + u + ",[0-9.]+,5,[0-9.]+,2,[0-9.]+,7$", Rows(o, 6).Single());
        Assert.Equal(0, op.MakeReport2(w, false, "2024/01/01", out o));
        // Each row is reduced to its first, third and fifth fields. "txt,1,2" is new.txt in target
        // and a.txt plus 日本語.txt in keep. The empty extension is noext.
        Assert.Equal(new[] { ",1,0", "doc,1,0", "lnk,2,0", "txt,1,2" },
            Rows(o, 6).Select(r => r.Split(',')).Select(f => f[0] + "," + f[2] + "," + f[4]).OrderBy(s => s, StringComparer.Ordinal).ToArray());
        Assert.Equal(0, op.MakeReport3(w, false, "2024/01/01", out o));
        Assert.StartsWith("1," + u + ",", Rows(o, 6).Single());
        Assert.Equal(0, op.MakeReport4(w, false, "2024/01/01", out o));
        Assert.Equal(4, Rows(o, 6).Length);
        Assert.Equal(0, op.MakeReport5(w, false, "2024/01/01", out o));
        string[] big = Rows(o, 6);
        // 5 in target plus 2 in keep gives 7. Largest comes first, so keep/a.txt (5000 B) leads
        // now that b.txt is gone.
        Assert.Equal(7, big.Length);
        Assert.Contains("keep/a.txt", Norm(big[0]));
        Assert.Equal(0, op.MakeReport6(w, false, "2024/01/01", out o));
        // Ordering by the last character puts code 1 before code 2.
        string[] bad = Rows(o, 6).OrderBy(r => r.Last()).ToArray();
        Assert.Equal(2, bad.Length);
        Assert.Matches("^\"" + root + "/keep/sub/b.txt\",不明,.*,1$", Norm(bad[0]));
        Assert.Matches("日本語.txt\",.*," + u + ",2$", bad[1]);
    }

    [Fact]
    public void SimulationReport_FlagsEachFileAndTotals()
    {
        string root = NewTree();
        string d, t, sim;
        Assert.Equal(0, Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
            .ExecFileSimuration(root + "/work", true, "2024/01/01", out d, out t, out sim));
        string[] lines = File.ReadAllLines(sim);
        // MOVE = 1 (old txt), NOMOVE = 2 (new.txt), ETC = 5 (other extension)
        Assert.Equal(new[] { "a.txt:1", "b.txt:1", "c.doc:5", "new.txt:2", "noext:5", "日本語.txt:1" },
            lines.Skip(6).Take(6).Select(l => Path.GetFileName(l.Split(',')[0].Trim('"').Replace('\\', '/')) + ":" + l.Split(',').Last())
                .OrderBy(s => s, StringComparer.Ordinal).ToArray());
        // The totals sit on fixed lines: 3 MOVE + 1 NOMOVE + 2 ETC = 6.
        Assert.StartsWith("移動対象ファイル,3,", lines[13]);
        Assert.StartsWith("移動対象外ファイル,1,", lines[14]);
        Assert.StartsWith("対象条件外ファイル,2,", lines[17]);
        Assert.StartsWith("合計,6,", lines[18]);
        // A simulation leaves every target file in place.
        Assert.Equal(6, Files(root + "/target").Length);
    }

    [Fact]
    public void Move_Shortcut_LeavesLnkThatReadsBackToTheKeptFile()
    {
        string root = NewTree();
        string[] rep = Move(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);

        Assert.Equal(new[] { "a.txt", "sub/b.txt", "日本語.txt" }, Files(root + "/keep"));
        Assert.Equal(new[] { "a.txt.lnk", "c.doc", "new.txt", "noext", "sub/b.txt.lnk", "日本語.txt.lnk" }, Files(root + "/target"));
        using (ShellLink lnk = new ShellLink(root + "/target/sub/b.txt.lnk"))
        {
            // TargetPath carries the engine's '\' joins, so it is normalised only for the
            // comparison. File.Exists takes it unchanged.
            Assert.Equal(root + "/keep/sub/b.txt", Norm(lnk.TargetPath));
            Assert.True(File.Exists(lnk.TargetPath));
        }
        Assert.Equal(3, Rows2(rep[0]).Length);
        Assert.Contains("日本語.txt", rep[0]);
        // not moved: new.txt date (5), c.doc and noext extension (3)
        Assert.Equal(new[] { "3", "3", "5" }, Rows2(rep[1]).Select(r => r.Split(',').Last()).OrderBy(s => s).ToArray());
    }

    static string[] Rows2(string text)
    {
        // The first four non-empty lines of the move reports are headers.
        return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(4).ToArray();
    }

    [Theory]
    [InlineData(CFileOptData.E_FILE_OPT_TYPE.COPY, true)]
    [InlineData(CFileOptData.E_FILE_OPT_TYPE.MOVE, false)]
    public void Move_CopyKeepsTheOriginal_MoveOnlyRemovesIt_NoLinks(CFileOptData.E_FILE_OPT_TYPE type, bool kept)
    {
        string root = NewTree();
        string[] rep = Move(root, type);

        Assert.Equal(new[] { "a.txt", "sub/b.txt", "日本語.txt" }, Files(root + "/keep"));
        // COPY leaves a.txt in target and MOVE removes it. Neither one writes .lnk files.
        Assert.Equal(kept, File.Exists(root + "/target/a.txt"));
        Assert.Empty(Directory.GetFiles(root + "/target", "*.lnk", SearchOption.AllDirectories));
        Assert.Equal(5000, new FileInfo(root + "/keep/a.txt").Length);
        Assert.Equal(3, Rows2(rep[0]).Length);
    }

    [Fact]
    public void Restore_ExecFileBack_PutsFilesBackAndDropsLinks()
    {
        string root = NewTree();
        Move(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);

        Assert.Equal(0, Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE).ExecFileBack(root + "/work", true));
        Assert.Equal(new[] { "a.txt", "c.doc", "new.txt", "noext", "sub/b.txt", "日本語.txt" }, Files(root + "/target"));
        Assert.Empty(Files(root + "/keep"));
        Assert.Equal(70000, new FileInfo(root + "/target/sub/b.txt").Length);
    }

    [Fact]
    public void Delete_ExecFileDelete_RemovesKeptFilesWithTheirLinks()
    {
        string root = NewTree();
        Move(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        Put(root + "/keep/unlinked.txt", 10, true);   // no link in target: kept

        Assert.Equal(0, Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE).ExecFileDelete(root + "/work", true));
        Assert.Equal(new[] { "unlinked.txt" }, Files(root + "/keep"));
        // Only the three moved files go away, together with their links. Files that were never
        // moved stay.
        Assert.Equal(new[] { "c.doc", "new.txt", "noext" }, Files(root + "/target"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Arrange_RemakesOrDeletesUnlinkedKeptFiles_DropsLinksToGoneFiles(bool deleteUnlinked)
    {
        string root = NewTree();
        Move(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        // a.txt is now kept without a link, and the link to b.txt points at nothing.
        File.Delete(root + "/target/a.txt.lnk");
        File.Delete(root + "/keep/sub/b.txt");
        CFileOperation op = Op(root, CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE);
        op.FileArrangeDeleteFlag = deleteUnlinked;

        Assert.Equal(0, op.ExecFileArrange(root + "/work", true));
        Assert.False(File.Exists(root + "/target/sub/b.txt.lnk"));
        // Without the delete flag, the link to a.txt is made again and the kept file stays.
        Assert.Equal(!deleteUnlinked, File.Exists(root + "/keep/a.txt"));
        Assert.Equal(!deleteUnlinked, File.Exists(root + "/target/a.txt.lnk"));
        if (!deleteUnlinked)
        {
            using (ShellLink lnk = new ShellLink(root + "/target/a.txt.lnk"))
            {
                Assert.True(File.Exists(lnk.TargetPath));
            }
        }
    }

    [Fact]
    public void BorderDate_ComparesCalendarDays_UpperIsStrictlyAfter_LowerIsOnOrBefore()
    {
        CFileOptData op = new CFileOptData();
        // The border is 23:00 and the write time 01:00 of the same day. Only the calendar day
        // counts.
        op.BorderDate = new DateTime(2024, 3, 10, 23, 0, 0);
        CFileInfo f = new CFileInfo();
        f.WriteTime = new DateTime(2024, 3, 10, 1, 0, 0);
        f.AccessTime = new DateTime(2024, 3, 11);
        f.CreateTime = new DateTime(2024, 3, 9);
        op.BorderDateType = CFileOptData.E_BORDERDATE_TYPE.WRITE;

        op.BorderDateCondition = CFileOptData.E_BORDERDATE_CONDITION.UPPER;
        Assert.False(op.CheckFileDate(ref f));            // border day itself
        op.BorderDateCondition = CFileOptData.E_BORDERDATE_CONDITION.LOWER;
        Assert.True(op.CheckFileDate(ref f));

        op.BorderDateType = CFileOptData.E_BORDERDATE_TYPE.ACCESS;   // the day after
        Assert.False(op.CheckFileDate(ref f));
        op.BorderDateCondition = CFileOptData.E_BORDERDATE_CONDITION.UPPER;
        Assert.True(op.CheckFileDate(ref f));
        op.BorderDateType = CFileOptData.E_BORDERDATE_TYPE.CREATE;   // the day before
        Assert.False(op.CheckFileDate(ref f));
    }

    [Fact]
    public void SizeFilter_MovesAboveMinimumUpToMaximum()
    {
        string root = NewTree();
        ulong small, mid, big;
        Assert.Equal(0, CFileFunc.CS_GetFileSize(root + "/target/日本語.txt", out small));
        Assert.Equal(0, CFileFunc.CS_GetFileSize(root + "/target/a.txt", out mid));
        Assert.Equal(0, CFileFunc.CS_GetFileSize(root + "/target/sub/b.txt", out big));
        Assert.True(small < mid && mid < big);
        CFileOperation op = Op(root, CFileOptData.E_FILE_OPT_TYPE.MOVE);
        op.NonFileSizeMin = small;    // equal to the minimum: not moved
        op.NonFileSizeMax = mid;      // equal to the maximum: moved
        string move, comp, non;

        Assert.Equal(0, op.ExecFileMove(root + "/work", true, out move, out comp, out non));
        Assert.Equal(new[] { "a.txt" }, Files(root + "/keep"));
        Assert.Equal(3, File.ReadAllLines(non).Count(l => l.EndsWith(",2")));   // SIZE: 日本語.txt, new.txt, b.txt
    }

    [Fact]
    public void ExtensionFilter_IgnoresCase_FileWithoutExtensionNeverMatches()
    {
        string root = NewTree();
        // Mixed case must still match the lower-case "doc" below.
        Put(root + "/target/up.DoC", 10, true);
        CFileOperation op = Op(root, CFileOptData.E_FILE_OPT_TYPE.MOVE);
        op.ExtensionList = new System.Collections.ArrayList { "doc" };
        string move, comp, non;

        Assert.Equal(0, op.ExecFileMove(root + "/work", true, out move, out comp, out non));
        Assert.Equal(new[] { "c.doc", "up.DoC" }, Files(root + "/keep"));
        Assert.Equal(5, File.ReadAllLines(non).Count(l => l.EndsWith(",3")));   // EXT: 4 txt + noext
    }

    [Fact]
    public void ProcSpeed_BalanceSleepsProcTimePerFile_NormalDoesNot()
    {
        string old = Environment.GetEnvironmentVariable("ProgramData");
        // A fresh ProgramData keeps this saved config out of the folder used by other tests.
        Environment.SetEnvironmentVariable("ProgramData", Path.Combine(Path.GetTempPath(), "emFE_speed_" + Guid.NewGuid().ToString("N")));
        try
        {
            CConfig config = new CConfig();
            config.OpeSpeedType = CConfig.E_OpeSpeedType.Balance;
            config.ProcTime = 120;
            Assert.Equal(0, CConfigAccess.CS_SaveConfig(config));
            Stopwatch sw = Stopwatch.StartNew();
            new CProcSpeed().AdjustProcSpeed(1);
            new CProcSpeed().AdjustProcSpeed(2);
            // Balance sleeps ProcTime (120 ms) on each call, so two calls take at least 240 ms.
            Assert.True(sw.ElapsedMilliseconds >= 240, sw.ElapsedMilliseconds.ToString());

            config.OpeSpeedType = CConfig.E_OpeSpeedType.Normal;
            Assert.Equal(0, CConfigAccess.CS_SaveConfig(config));
            sw.Restart();
            new CProcSpeed().AdjustProcSpeed(1);
            new CProcSpeed().AdjustProcSpeed(2);
            // Normal does not sleep, so two calls stay under 100 ms.
            Assert.True(sw.ElapsedMilliseconds < 100, sw.ElapsedMilliseconds.ToString());
        }
        finally
        {
            Environment.SetEnvironmentVariable("ProgramData", old);
        }
    }
}
