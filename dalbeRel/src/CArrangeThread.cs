/*
 * Runs one arrange job for a settings Id on a worker thread. After the license check and the
 * network folder login, it loads the settings into the shared FileOperationObj and then deletes or
 * arranges files, depending on the arrange type chosen at construction. When the config records a
 * last analysis for this Id, the per-Id analysis database is backed up first. That backup is
 * restored if the file work fails or throws. On success the backup is deleted and the Id's
 * last-analysis fields in the saved config are cleared. StopForce sets the file operation's
 * StopFlag, and UpdateProgress turns its stage text into a 0–100 value in m_progress.
 */
using System;
using System.Threading;
using System.Globalization;
using System.IO;

using evteLix;
using emFE_com_License;
using emFE_com_Message;
using emFE_com_Trace;
using talleLia;

using emFE_api_Config;
using emFE_api_InterfaceObj;


namespace dalbeRel
{
    public class CArrangeThread : CThreadObj
    {
        private const string m_className = "CArrangeThread";
#region ----- 変数定義 -----
        /// <summary>
        /// Set at construction. Run uses it to choose between deleting and arranging, and
        /// UpdateProgress uses it to choose the progress scale.
        /// </summary>
        CThreadObj.E_ArrangeType m_arrangeType;
#endregion


#region ----- CArrangeThreadの関数 -----
        /// <summary>
        /// Fixes the function type to Arrange and passes a fixed display label to the base; only
        /// the arrange type is stored here.
        /// </summary>
        public CArrangeThread(E_SettingsID id, CConfig.CConfigElement configElm, CThreadObj.E_ArrangeType arrangeType, E_ExecuteType executeType)
            : base(id, configElm, E_FunctionType.Arrange, executeType, "整理")
        {
            this.m_arrangeType = arrangeType;
        }
#endregion        

#region ----- CArrangeThreadの仮想関数 -----
        public override void Run()
        {
            CTrace log = new CTrace(m_className, "Run");

            //ライセンスチェック
            if (CLicense.CS_IsValidLicense() == false)
            {
                // This return happens before the try block, so the finally block does not run:
                // there is no network logout, no end log and no AccessAbortFileClose.
                log.Warning(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_IS_NOT_LICENSE, this.TypeName));
                this.Status = CThreadObj.E_Status.Aborted;
                return;
            }         

            // Non-null only while a backup exists that the catch block should restore. It is
            // cleared once that backup is restored or deleted, so a later exception cannot restore
            // stale data.
            CConfig backupConfigObj = null;
            try
            {
                log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_ARRANGE_START, this.TypeName));

                //ネットワークフォルダへのログイン
                if (LoginNetworkFolder() != 0)
                {
                    // This return is inside the try block, so the finally block still logs out and
                    // writes the end log even though the login failed.
                    this.Status = CThreadObj.E_Status.Aborted;
                    return;
                }

                //FileOperationにパラメータをセット
                this.FileOperationObj.TargetFolderPath = this.TargetDir;
                this.FileOperationObj.DestFolderPath = this.KeepDir;
                // Maps the configured move method to a file operation type; any method not listed
                // leaves FileOptType unchanged.
                switch (this.ConfigObj.FileMoveMethod)
                {
                    case CConfig.E_FileMoveMethod.ShotcutMove:
                        this.FileOperationObj.FileOptType = CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE;
                        break;
                    case CConfig.E_FileMoveMethod.Copy:
                        this.FileOperationObj.FileOptType = CFileOptData.E_FILE_OPT_TYPE.COPY;
                        break;
                    case CConfig.E_FileMoveMethod.MoveOnly:
                        this.FileOperationObj.FileOptType = CFileOptData.E_FILE_OPT_TYPE.MOVE;
                        break;
                    case CConfig.E_FileMoveMethod.SymbolicLinkMove:
                        this.FileOperationObj.FileOptType = CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE;
                        break;
                }

                //分析先の分析用データベースフォルダを作成する
                CConfig configObj = new CConfig();
                CConfigAccess.CS_GetConfig(ref configObj);

                // There is one analysis database folder per settings Id, named by the Id's numeric
                // value. For example, Id 3 gives the base path plus a backslash plus "3".
                string analyzeDatabaseFolderPath = configObj.StrAnalyzeDatabasePath + "\\" + ((int)this.Id).ToString("D");
                if (Directory.Exists(analyzeDatabaseFolderPath) == false)
                {
                    Directory.CreateDirectory(analyzeDatabaseFolderPath);
                }

                int procRetVal = 0;
                // Results is indexed by the same numeric Id. When this flag is true the stored
                // analysis is backed up, and the inverse of the flag is passed to the file
                // operation.
                bool analyzeFlag = configObj.Results[(int)this.Id].IsLastAbalisys;
                if (analyzeFlag == true)
                {
                    //分析用データベースのバックアップ
                    BackupAnalyzeDatabase(configObj);
                    backupConfigObj = configObj;
                }

                switch (this.m_arrangeType)
                {
                    case CThreadObj.E_ArrangeType.DeleteMoveFile:
                        //保管フォルダに移動するファイルを削除
                        procRetVal = this.FileOperationObj.ExecFileDelete(analyzeDatabaseFolderPath, !analyzeFlag);
                        break;
                    case CThreadObj.E_ArrangeType.Arrange:
                    case CThreadObj.E_ArrangeType.ArrageWithDeleteNoShortCutFile:
                        //ファイルアレンジ
                        this.FileOperationObj.FileArrangeDeleteFlag = (this.m_arrangeType == CThreadObj.E_ArrangeType.ArrageWithDeleteNoShortCutFile) ? true : false;
                        procRetVal = this.FileOperationObj.ExecFileArrange(analyzeDatabaseFolderPath, !analyzeFlag);
                        break;
                    // Any other arrange type does no file work and leaves procRetVal at 0, so the
                    // job is completed as a success.
                    default:
                        break;
                }

                if (procRetVal != 0)
                {
                    if (analyzeFlag == true)
                    {
                        //分析用データベースのリストア
                        RestoreAnalyzeDatabase(configObj);
                        backupConfigObj = null;
                    }
                    // -100 is logged as a stop event instead of an error; both results end with
                    // the status Aborted.
                    if (procRetVal == -100)
                    {
                        log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_ARRANGE_STOP, this.TypeName));
                    }
                    else
                    {
                        log.Error(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_ARRANGE_ERROR, this.TypeName));
                    }

                    //実行結果情報を未完了にする
                    this.Status = E_Status.Aborted;
                    return;
                }

                //分析用データベースのバックアップを削除
                DeleteAnalyzeDatabaseBackup(configObj);
                // Cleared after the delete so the catch block cannot restore a removed backup. The
                // delete call runs even when the flag was false and no backup was taken.
                backupConfigObj = null;

                //実行結果情報を完了にする
                this.Status = CThreadObj.E_Status.Executed;

                //DBの最終分析に関するデータを初期化しておく
                CConfig resultConfig = new CConfig();
                // The config is read and saved inside one lock on CConfigAccess.m_lockObj, so
                // other code holding that lock cannot interleave with this read-modify-write.
                // Status is already Executed here; if this block throws, the catch block sets it
                // to Aborted.
                lock (CConfigAccess.m_lockObj)
                {
                    CConfigAccess.CS_GetConfigNoLock(ref resultConfig);

                    resultConfig.Results[(int)this.Id].IsLastAbalisys = false;
                    // The time fields are reset to DateTime's zero-tick value and the file names
                    // to empty strings.
                    resultConfig.Results[(int)this.Id].LastAnalisysStart = new DateTime(0);
                    resultConfig.Results[(int)this.Id].LastAnalisysEnd = new DateTime(0);
                    resultConfig.Results[(int)this.Id].LastAnalisysTargetDatabaseFile = "";
                    resultConfig.Results[(int)this.Id].LastAnalisysKeepDatabaseFile = "";
                    resultConfig.Results[(int)this.Id].LastAnalyzeTargetExtFile = "";
                    resultConfig.Results[(int)this.Id].LastAnalyzeKeepExtFile = "";

                    CConfigAccess.CS_SaveConfigNoLock(resultConfig);
                }
            }
            catch (Exception e)
            {
                // Any exception in the try block, including from directory creation or the config
                // save, is logged and ends with the status Aborted.
                log.Exception(e);
                // An exception during the file work restores the analysis backup made earlier.
                if (backupConfigObj != null)
                {
                    RestoreAnalyzeDatabase(backupConfigObj);
                }
                this.Status = E_Status.Aborted;     //実行結果情報を未完了にする
            }
            finally
            {
                // Runs on every exit after the license check, including a failed login and the
                // error return.
                LogoutNetworkFolder();
                log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_ARRANGE_END, this.TypeName));
                AccessAbortFileClose();
            }
        }

        // [ 概 要 ] スレッドの実行を停止させる関数（キャンセルボタン用）
        // [ 引 数 ] なし
        // [ 戻り値 ] なし
        public override void StopForce()
        {
            CTrace log = new CTrace(m_className, "Stop");

            // A null MyThread means no thread was created, so the status is set to Aborted
            // directly.
            if (this.MyThread != null)
            {
                if (this.MyThread.ThreadState == ThreadState.Running ||
                    this.MyThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    // Stopping only sets the flag, and Run ends once the file operation returns.
                    // In any state other than these two, nothing is done.
                    this.FileOperationObj.StopFlag = (int)CFileOptData.E_PROCESS_FLAG.STOP;
                }
            }
            else
            {
                this.Status = CThreadObj.E_Status.Aborted;                  //実行結果情報を未完了にする
            }
        }

        // [ 概 要 ] プログレスバーの進捗度を更新する関数
        // [ 引 数 ] なし
        // [ 戻り値 ] なし
        public override void UpdateProgress()
        {
            String[] strTemp;
            char[] seps = { '%' };
            // The text is matched by stage prefix in order; text that matches no prefix leaves
            // m_progress unchanged.
            String procContents = this.FileOperationObj.ProcContents;

            switch (this.m_arrangeType)
            {
                case CThreadObj.E_ArrangeType.DeleteMoveFile:
                    //保管フォルダ整理の場合 ********************

                    //開始
                    if (procContents.StartsWith("開始", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 0;
                        return;
                    }

                    //分析ファイル作成・更新
                    if (procContents.StartsWith("分析ファイル作成中", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 0;
                        return;
                    }

                    //保管フォルダ処理中
                    if (procContents.StartsWith("保管フォルダ処理中", StringComparison.CurrentCulture))
                    {
                        // The label alone counts as 0%. Otherwise the label and the one character
                        // after it are removed, and the text before the first '%' is the number:
                        // label, one character, then "50%" gives 50. Convert.ToInt32 throws on a
                        // non-numeric value.
                        strTemp = (procContents == "保管フォルダ処理中" ? "0" : procContents.Remove(0, "保管フォルダ処理中".Length + 1)).Split(seps);
                        // Maps the keep-folder percentage into the range 20–100: 50% gives 20 + 40
                        // = 60, and 100% gives 100.
                        this.m_progress = 20 + (int)(Convert.ToInt32(strTemp[0], CultureInfo.InvariantCulture) * 0.8);
                        return;
                    }

                    //終了
                    if (procContents.StartsWith("終了", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 100;
                        return;
                    }
                    break;

                // Both arrange variants use a two-stage scale: the keep-folder stage covers 20–60
                // and the target-folder stage covers 60–100.
                default:
                    //整理移動の場合 ********************

                    //開始
                    if (procContents.StartsWith("開始", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 0;
                        return;
                    }

                    //分析ファイル作成・更新
                    if (procContents.StartsWith("分析ファイル作成中", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 0;
                        return;
                    }

                    //保管フォルダ処理中
                    if (procContents.StartsWith("保管フォルダ処理中", StringComparison.CurrentCulture))
                    {
                        strTemp = (procContents == "保管フォルダ処理中" ? "0" : procContents.Remove(0, "保管フォルダ処理中".Length + 1)).Split(seps);
                        // 50% gives 20 + 20 = 40, and 100% gives 60, where the target-folder stage
                        // begins.
                        this.m_progress = 20 + (int)(Convert.ToInt32(strTemp[0], CultureInfo.InvariantCulture) * 0.4);
                        return;
                    }

                    //対象フォルダ処理中
                    if (procContents.StartsWith("対象フォルダ処理中", StringComparison.CurrentCulture))
                    {
                        strTemp = (procContents == "対象フォルダ処理中" ? "0" : procContents.Remove(0, "対象フォルダ処理中".Length + 1)).Split(seps);
                        // 50% gives 60 + 20 = 80, and 100% gives 100.
                        this.m_progress = 60 + (int)(Convert.ToInt32(strTemp[0], CultureInfo.InvariantCulture) * 0.4);
                        return;
                    }

                    //終了
                    if (procContents.StartsWith("終了", StringComparison.CurrentCulture))
                    {
                        this.m_progress = 100;
                        return;
                    }
                    break;
            }
        }
#endregion
    }
}
