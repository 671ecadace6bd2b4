/*
 * Runs one analysis pass for a single settings entry on a worker thread. It logs into the network
 * folder, maps the configured file move method to a file operation type and backs up the current
 * analysis database. It then asks the file operation object to write the target, keep and count
 * files under a folder for this ID. On failure it deletes those files and restores the backup; on
 * success it drops the backup, deletes the previous run's files, records the new paths in the
 * config under the config lock and sends a completion mail. StopForce only sets a stop flag on the
 * same file operation object, and UpdateProgress turns its progress text into a percentage.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using emFE_api_Config;
using emFE_api_InterfaceObj;
using evteLix;
using talleLia;
using emFE_com_Message;
using emFE_com_Trace;
using dalbeRel;

namespace dalbeRel
{
    /// <summary>
    /// 分析スレッド
    /// </summary>
    public class CAnalyzeThread : CThreadObj
    {
        #region Private定数

        private const string m_className = "CAnalyzeThread";
        #endregion

        #region Public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAnalyzeThread(E_SettingsID id, CConfig.CConfigElement configElm, E_ExecuteType executeType)
            : base(id, configElm, E_FunctionType.Analyze, executeType, "分析")
        {
        }

        /// <summary>
        /// スレッド起動スタートメソッド
        /// </summary>
        public override void Run()
        {
            CTrace trace = new CTrace(m_className, "Run");

            // Stays non-null only while a backup exists that has been neither restored nor
            // deleted; the catch block uses it to decide whether a restore is still needed.
            CConfig backupConfig = null;
            try
            {
                trace.Event(CMessage.CS_GetMessage(1027, TypeName));

                // 自スレッドと、分析スレッドIDと、ステータスの登録を行います。
                lock (this)
                {
                    ThreadId = Thread.CurrentThread.ManagedThreadId;
                }

                // A nonzero login result aborts before any file work; because the return is inside
                // the try, the finally block still logs out.
                if (LoginNetworkFolder() != 0)
                {
                    Status = E_Status.Aborted;
                    return;
                }

                CFileOptData.E_FILE_OPT_TYPE optType;
                // Any move method without a case here aborts the run before the database is backed
                // up.
                switch (ConfigObj.FileMoveMethod)
                {
                    case CConfig.E_FileMoveMethod.ShotcutMove:
                        optType = CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE;
                        break;
                    case CConfig.E_FileMoveMethod.Copy:
                        optType = CFileOptData.E_FILE_OPT_TYPE.COPY;
                        break;
                    case CConfig.E_FileMoveMethod.MoveOnly:
                        optType = CFileOptData.E_FILE_OPT_TYPE.MOVE;
                        break;
                    case CConfig.E_FileMoveMethod.SymbolicLinkMove:
                        optType = CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE;
                        break;
                    default:
                        Status = E_Status.Aborted;
                        return;
                }

                // Captured before the config is read, so the recorded start time and the mail
                // start time include config loading and the backup.
                DateTime ExecuteTime = DateTime.Now;
                string DBListPath_T = "";
                string DBListPath_K = "";
                string CountFile = "";
                CConfig config = new CConfig();
                // A negative result aborts; no backup has been made yet, so there is nothing to
                // restore.
                int ret = CConfigAccess.CS_GetConfig(ref config);
                if (ret < 0)
                {
                    trace.Error("コンフィグの取得に失敗しました。");
                    Status = E_Status.Aborted;
                    return;
                }

                // 今の処分・保存判定データベースファイルのバックアップを作ります。
                BackupAnalyzeDatabase(config);
                // Set only after the backup call returns, so an exception thrown inside the backup
                // leaves this null and skips the restore.
                backupConfig = config;

                // File作成フォルダがなければ作成
                string analyzeOutDir = config.StrAnalyzeDatabasePath + "\\" + ((int)this.Id).ToString("D");
                // The output folder is the analysis database path plus the numeric settings ID,
                // for example ID 3 gives "<path>\3".
                if (!Directory.Exists(analyzeOutDir))
                    Directory.CreateDirectory(analyzeOutDir);

                // On failure the out paths may point to partial files; each is deleted only if it
                // exists. A result of -100 is traced as an event (message 1030) and any other
                // nonzero value as an error (message 1031).
                ret = FileOperationObj.MakeAnalysisData(analyzeOutDir, true, TargetDir, KeepDir, optType, out DBListPath_T, out DBListPath_K, out CountFile);
                if (ret != 0)
                {
                    if (File.Exists(DBListPath_T))
                        File.Delete(DBListPath_T);
                    if (File.Exists(DBListPath_K))
                        File.Delete(DBListPath_K);
                    if (File.Exists(CountFile))
                        File.Delete(CountFile);

                    // 今の処分・保存判定データベースファイルのリストアを行います。
                    RestoreAnalyzeDatabase(config);
                    // Cleared after the restore so that a later exception cannot trigger a second
                    // restore.
                    backupConfig = null;
                    if (ret == -100)
                        trace.Event(CMessage.CS_GetMessage(1030, TypeName));
                    else
                        trace.Error(CMessage.CS_GetMessage(1031, TypeName));

                    Status = E_Status.Aborted;
                    return;
                }

                // 今の処分・保存判定データベースファイルのバックアップを削除をします。
                DeleteAnalyzeDatabaseBackup(config);
                // Cleared after the backup is deleted so that an exception from here on, such as
                // in the config update or the mail, does not try to restore a backup that is gone.
                backupConfig = null;

                DateTime endTime = DateTime.Now;

                // The config is reread and saved with the NoLock variants while m_lockObj is held,
                // so this read-modify-save is not interleaved with other code that takes the same
                // lock.
                lock (CConfigAccess.m_lockObj)
                {
                    CConfig Config = new CConfig();
                    CConfigAccess.CS_GetConfigNoLock(ref Config);

                    //以前の解析ファイルを削除する
                    if (Config.Results[(int)this.Id].LastAnalisysTargetDatabaseFile != DBListPath_T)
                    {
                        // Previous files are deleted only when their path differs from the new
                        // one, so a run that produces the same file name keeps its fresh output.
                        if (File.Exists(Config.Results[(int)this.Id].LastAnalisysTargetDatabaseFile))
                            File.Delete(Config.Results[(int)this.Id].LastAnalisysTargetDatabaseFile);
                    }
                    if (Config.Results[(int)this.Id].LastAnalisysKeepDatabaseFile != DBListPath_K)
                    {
                        if (File.Exists(Config.Results[(int)this.Id].LastAnalisysKeepDatabaseFile))
                            File.Delete(Config.Results[(int)this.Id].LastAnalisysKeepDatabaseFile);
                    }
                    if (Config.Results[(int)this.Id].LastAnalisysCountFile != CountFile)
                    {
                        if (File.Exists(Config.Results[(int)this.Id].LastAnalisysCountFile))
                            File.Delete(Config.Results[(int)this.Id].LastAnalisysCountFile);
                    }

                    // Each path is stored in two fields, the database file and the ext file, which
                    // receive the same value.
                    Config.Results[(int)this.Id].IsLastAbalisys = true;
                    Config.Results[(int)this.Id].LastAnalisysStart = ExecuteTime;
                    Config.Results[(int)this.Id].LastAnalisysEnd = endTime;
                    Config.Results[(int)this.Id].LastAnalisysTargetDatabaseFile = DBListPath_T; //解析フォルダが設定したフォルダでない恐れもあり
                    Config.Results[(int)this.Id].LastAnalyzeTargetExtFile = DBListPath_T;
                    Config.Results[(int)this.Id].LastAnalisysKeepDatabaseFile = DBListPath_K; //解析フォルダが設定したフォルダでない恐れもあり
                    Config.Results[(int)this.Id].LastAnalyzeKeepExtFile = DBListPath_K;
                    Config.Results[(int)this.Id].LastAnalisysCountFile = CountFile;
                    CConfigAccess.CS_SaveConfigNoLock(Config);
                }

                // Status becomes Executed before the mail is sent; if the mail throws, the catch
                // block resets it to Aborted without a restore, because backupConfig is already
                // null.
                Status = E_Status.Executed;

                //メール通知
                CMailSend mailSend = new CMailSend();
                mailSend.KeepFolder = KeepDir;
                mailSend.TargetFolder = TargetDir;
                mailSend.StartTime = ExecuteTime;
                mailSend.EndTime = endTime;

                mailSend.SendMailComplete();
            }
            catch (Exception ex)
            {
                trace.Error(CMessage.CS_GetMessage(1001, ex.Message));
                // 今の処分・保存判定データベースファイルのリストアを行います。
                if (backupConfig != null)
                {
                    RestoreAnalyzeDatabase(backupConfig);
                }
                Status = E_Status.Aborted;
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the logout always pairs
                // with the login attempt.
                LogoutNetworkFolder();

                trace.Event(CMessage.CS_GetMessage(1028, TypeName));
            }
        }

        /// <summary>
        /// 強制停止メソッド
        /// </summary>
        public override void StopForce()
        {
            CTrace trace = new CTrace(m_className, "Stop");

            if (MyThread != null)
            {
                // When a thread object exists, only a Running or WaitSleepJoin thread is signalled
                // through StopFlag, and Status is left unchanged. Any other thread state does
                // nothing, and only when there is no thread is the status set to Aborted directly.
                if (MyThread.ThreadState == ThreadState.Running || MyThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    FileOperationObj.StopFlag = (int)CFileOptData.E_PROCESS_FLAG.STOP;
                    return;
                }
            }

            else
            {
                Status = E_Status.Aborted;
            }
        }

        /// <summary>
        /// 進捗のみを更新するメソッド
        /// </summary>
        public override void UpdateProgress()
        {
            // Text that matches none of the three prefixes leaves m_progress unchanged.
            string ProcContents = this.FileOperationObj.ProcContents;
            if (ProcContents.StartsWith("開始", StringComparison.CurrentCulture))
            {
                m_progress = 0;
            }
            else if (ProcContents.StartsWith("分析ファイル作成中", StringComparison.CurrentCulture))
            {
                if (ProcContents == "分析ファイル作成中")
                {
                    m_progress = 0;
                }
                else
                {
                    char[] chDelimiter = new char[] { '%' };
                    // The prefix and the one character after it are removed, then the text is
                    // split on '%'. For example "分析ファイル作成中:45%" becomes "45", giving 45. A
                    // non-numeric first piece makes Convert.ToInt32 throw.
                    string[] strContents = ProcContents.Remove(0, "分析ファイル作成中".Length + 1).Split(chDelimiter);
                    if (strContents != null)
                    {
                        m_progress = Convert.ToInt32(strContents[0], CultureInfo.InvariantCulture);
                    }
                }
            }
            else if (ProcContents.StartsWith("終了", StringComparison.CurrentCulture))
            {
                m_progress = 100;
            }
        }

        #endregion
    }
}
