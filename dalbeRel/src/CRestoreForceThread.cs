/*
 * Runs a forced restore for one settings Id on a worker thread, following the same steps as the
 * arrange job: license check, network login, FileOperationObj set up from the settings, and the
 * per-Id analysis database folder. The analysis database is always backed up before ExecFileBack
 * runs. It is restored on failure or exception only when the config records a last analysis. On
 * success the backup is deleted, the status becomes Executed, and the Id's last-analysis fields
 * are cleared under the config lock.
 */
using System;
using System.Threading;
using System.Globalization;
using System.IO;

using evteLix;
using emFE_com_License;
using emFE_com_Message;
using emFE_com_Trace;

using emFE_api_Config;
using emFE_api_InterfaceObj;

namespace dalbeRel
{
    public class CRestoreForceThread : CThreadObj
    {
        private const string m_className = "CRestoreForceThread";

#region ----- CRestoreForceThreadの関数 -----
        /// <summary>
        /// Fixes the function type to RestoreForce and passes a fixed display label to the base; no
        /// restore-specific state is kept.
        /// </summary>
        public CRestoreForceThread(E_SettingsID id, CConfig.CConfigElement configElm, E_ExecuteType executeType)
            : base(id, configElm, E_FunctionType.RestoreForce, executeType, "復元")
        {
        }


#endregion        

#region ----- CRestoreForceThreadの仮想関数 -----
        public override void Run()
        {
            CTrace log = new CTrace(m_className, "Run");

            //ライセンスチェック
            if (CLicense.CS_IsValidLicense() == false)
            {
                log.Warning(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_IS_NOT_LICENSE, this.TypeName));
                this.Status = CThreadObj.E_Status.Aborted;
                return;
            }       

            // Non-null only while the catch block should restore the backup; cleared after that
            // backup is restored or deleted.
            CConfig backupConfigObj = null;
            try
            {
                log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_RESTORE_FORCE_START, this.TypeName));

                //ネットワークフォルダへのログイン
                if (LoginNetworkFolder() != 0)
                {
                    // This return is inside the try block, so the finally block still logs out and
                    // writes the end log.
                    this.Status = CThreadObj.E_Status.Aborted;
                    return;
                }

                //FileOperationにパラメータをセット
                this.FileOperationObj.TargetFolderPath = this.TargetDir;
                this.FileOperationObj.DestFolderPath = this.KeepDir;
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

                // Same per-Id folder as the arrange job: Id 3 gives the base path plus a backslash
                // plus "3".
                string strAnalyzeDatabaseFolderPath = configObj.StrAnalyzeDatabasePath + "\\" + ((int)this.Id).ToString("D");
                if (Directory.Exists(strAnalyzeDatabaseFolderPath) == false)
                {
                    Directory.CreateDirectory(strAnalyzeDatabaseFolderPath);
                }

                //分析フォルダとDBに最後に実行した結果が保存されているか確認
                bool analyzeFlag = configObj.Results[(int)this.Id].IsLastAbalisys;
                // The backup is taken whether or not a last analysis is recorded, but
                // backupConfigObj is set only when one is. Only that case is restored on failure
                // or exception.
                BackupAnalyzeDatabase(configObj);
                if (analyzeFlag == true)
                {
                    backupConfigObj = configObj;
                }

                //復元処理の実行
                int procRetVal = this.FileOperationObj.ExecFileBack(strAnalyzeDatabaseFolderPath, !analyzeFlag);
                if (procRetVal != 0)
                {
                    if (analyzeFlag == true)
                    {
                        //分析用データベースのリストア
                        RestoreAnalyzeDatabase(configObj);
                        backupConfigObj = null;
                    }

                    // -100 is logged as a stop event, any other non-zero value as an error; both
                    // end with the status Aborted.
                    if (procRetVal == -100)
                    {
                        log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_RESTORE_FORCE_STOP, this.TypeName));
                    }
                    else
                    {
                        log.Error(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_RESTORE_FORCE_ERROR, this.TypeName));
                    }

                    //実行結果情報を未完了にする
                    this.Status = CThreadObj.E_Status.Aborted;
                    return;
                }

                //分析用データベースのバックアップを削除
                DeleteAnalyzeDatabaseBackup(configObj);
                // Cleared after the delete so a later exception does not restore the removed
                // backup.
                backupConfigObj = null;

                //実行結果情報を完了にする
                this.Status = CThreadObj.E_Status.Executed;

                //DBの最終分析に関するデータを初期化しておく
                CConfig resultConfig = new CConfig();
                // The read and the save happen under the same lock as other config writers. An
                // exception here changes the status from Executed to Aborted in the catch block.
                lock (CConfigAccess.m_lockObj)
                {
                    CConfigAccess.CS_GetConfigNoLock(ref resultConfig);

                    resultConfig.Results[(int)this.Id].IsLastAbalisys = false;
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
                // Any exception in the try block is logged and ends with the status Aborted.
                log.Exception(e);
                // An exception during the file work restores the analysis backup made earlier.
                if (backupConfigObj != null)
                {
                    RestoreAnalyzeDatabase(backupConfigObj);
                }
                this.Status = CThreadObj.E_Status.Aborted;      //実行結果情報を未完了にする
            }
            finally
            {
                // Runs on every exit after the license check, including a failed login.
                LogoutNetworkFolder();
                log.Event(CMessage.CS_GetMessage(CMessage.E_PRGMSG_ID.THREAD_MANAGE_RESTORE_FORCE_END, this.TypeName));
                AccessAbortFileClose();
            }
        }

        // [ 概 要 ] スレッドの実行を停止させる関数（キャンセルボタン用）
        // [ 引 数 ] なし
        // [ 戻り値 ] なし
        public override void StopForce()
        {
            CTrace log = new CTrace(m_className, "Stop");

            // With no thread created, the status is set to Aborted directly. Otherwise only the
            // stop flag is set, and only in these two thread states.
            if (this.MyThread != null)
            {
                if (this.MyThread.ThreadState == ThreadState.Running ||
                    this.MyThread.ThreadState == ThreadState.WaitSleepJoin)
                {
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
            // The restore reports four stages; text that matches none of them leaves m_progress
            // unchanged.
            String procContents = this.FileOperationObj.ProcContents;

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
                // The label alone counts as 0%. Otherwise the label and one following character
                // are removed, and the number before '%' is read, e.g. "50%" gives 50.
                strTemp = (procContents == "保管フォルダ処理中" ? "0" : procContents.Remove(0, "保管フォルダ処理中".Length + 1)).Split(seps);
                // The restore has a single keep-folder stage scaled into 20–100: 50% gives 20 + 40
                // = 60.
                this.m_progress = 20 + (int)(Convert.ToInt32(strTemp[0], CultureInfo.InvariantCulture) * 0.8);
                return;
            }
            
            //終了
            if (procContents.StartsWith("終了", StringComparison.CurrentCulture))
            {
                this.m_progress = 100;
            }
        }
#endregion
    }
}
