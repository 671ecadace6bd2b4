/*
 * Exposes the server's operations to client applications as a MarshalByRefObject, so remote
 * callers hold a proxy and each call runs inside the server process. Most public methods follow
 * one pattern. They check that the setting id lies in [Settings1, SettingsMax) and read the shared
 * configuration through CConfigAccess. Then they either hand work to the thread manager's queue,
 * read status or progress back from it, or change the configuration and save it. Read-modify-write
 * methods take CConfigAccess.m_lockObj and use the NoLock read and save calls inside it, so no
 * other locked writer can interleave. Report and simulation methods build evteLix objects from one
 * setting, log on to the keep folder's share when a user is configured, and move or copy the
 * output into dated folders under a caller-given path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using dalbeRel;

namespace emFE_api_Server
{
    /// <summary>
    /// サーバプログラム外部公開オブジェクトクラスの作成
    /// </summary>
    public class CServerObj : MarshalByRefObject
    {
        #region メンバ変数

        /// <summary>
        /// クラス名
        /// </summary>
        private const string m_className = "CServerObj";

        /// <summary>
        /// スケジュールオブジェクト
        /// </summary>
        private emFE_srv_Schedule.ISchedule m_scheduleObj;

        /// <summary>
        /// スレッド管理オブジェクト
        /// </summary>
        private dalbeRel.IThreadManage m_threadManage;

        #endregion メンバ変数

        #region コンストラクタ        
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CServerObj()
        {
            // Both collaborators come from the CServer singleton, so every instance of this class
            // shares one thread manager and one scheduler. CServer.GetInstance must already be
            // able to supply them when an instance is created, because nothing in this class
            // fetches them again later.
            this.m_threadManage = CServer.GetInstance().GetThreadManageObj();
            this.m_scheduleObj = CServer.GetInstance().GetScheduleObj();
        }

        #endregion コンストラクタ


        #region 下位アプリケーション向け公開メソッド

        #region 設定値関連メソッド

        /// <summary>
        /// 初期設定状態登録処理
        /// </summary>
        /// <param name="config">初期設定値</param>
        /// <returns>戻り値：0：正常</returns>
        /// <returns>戻り値：-1：異常</returns>
        /// <returns>戻り値：-2：エラー</returns>
        public int PutConfiguration(emFE_api_InterfaceObj.CConfig config)
        {
            // Reads the stored configuration, merges the caller's values into it with
            // CopyBasicConfiguration, saves it, and then hands the saved object to the scheduler.
            // The first nonzero code from the read, merge or save is logged and returned
            // unchanged. An exception anywhere, including one from the scheduler, becomes -2.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "PutConfiguration");
            int iRet = 0;

            try
            {
                emFE_api_InterfaceObj.CConfig nowConfig = new emFE_api_InterfaceObj.CConfig();
                // Holding m_lockObj across read, merge and save stops another locked writer from
                // saving between this read and this save, which would make one of the two changes
                // vanish. The NoLock variants are used because the lock is already held here.
                lock (emFE_api_Config.CConfigAccess.m_lockObj)
                {
                    iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref nowConfig);
                    if (0 != iRet)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001010));
                        return iRet;
                    }

                    // The caller's values are merged into the freshly read configuration rather
                    // than saved directly, so whatever CopyBasicConfiguration does not copy keeps
                    // its stored value. A nonzero code from the merge aborts before anything is
                    // saved.
                    iRet = nowConfig.CopyBasicConfiguration(config);
                    if (0 != iRet)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001010));
                        return iRet;
                    }
                    iRet = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(nowConfig);
                    if (0 != iRet)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001010));
                        return iRet;
                    }
                }

                // The scheduler update runs after the lock is released and only when the read,
                // merge and save all returned 0, so a failed save never reschedules. It receives
                // nowConfig, the merged object that was just saved.
                m_scheduleObj.UpdateSchedule(nowConfig);
            }
            catch (Exception ex)
            {
                // Any exception from the configuration calls or from UpdateSchedule is logged with
                // its message and reported as -2.
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                return -2;
            }

            return iRet;
        }

        /// <summary>
        /// 初期設定状態開示処理
        /// </summary>
        /// <param name="config">初期設定値</param>
        /// <returns>戻り値：0：正常</returns>
        /// <returns>戻り値：-2：エラー</returns>
        public int GetConfiguration(ref emFE_api_InterfaceObj.CConfig config)
        {
            // This is read-only access that takes no lock of its own. CS_GetConfig fills the
            // caller's object, its code is returned as is, and a nonzero code also writes a log
            // entry.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetConfiguration");

            int iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001010));
            }

            return iRet;
        }

        #endregion

        #region 分析実行関連メソッド

        /// <summary>
        /// すぐに分析処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int AnalyzeImmediate(emFE_api_InterfaceObj.E_SettingsID id)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "AnalyzeImmediate");
            int iRet = 0;

            // Valid ids lie in the half-open range [Settings1, SettingsMax), so SettingsMax itself
            // is rejected. The same check guards most methods below, because each of them later
            // indexes config.Configs or config.Results with (int)id.
            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            // A failed configuration read is returned without a log entry, and nothing is queued.
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }

            // The analysis is not run here. The setting's entry is queued on the shared thread
            // manager as an immediate Analyze job, and AddQueue's code becomes the result, so
            // success means the job was accepted, not that it finished. Progress and state are
            // read back later through GetProgressAnalyze and GetAnalyzeStatus, and StopAnalyze
            // cancels the job.
            iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.Analyze, dalbeRel.CThreadObj.E_ArrangeType.None, dalbeRel.E_ExecuteType.Immediate);
            return iRet;
        }

        /// <summary>
        /// 分析予約処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="scheduleDate">非同期実行処理を開始する日時</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int AnalyzeScheduling(emFE_api_InterfaceObj.E_SettingsID id, DateTime scheduleDate)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "AnalyzeScheduling");

            // Only the id range is checked. When it is valid, RET_NORMAL is returned without
            // reading the configuration or calling the thread manager or the scheduler.
            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 分析中止要求処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0</returns>
        public int StopAnalyze(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
            // Stops the running Analyze work for the id and then clears the stored references to
            // its last analysis, so the stopped analysis is no longer offered as a result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "StopAnalize");

            // 引数チェック
            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            // IDに紐付かれた処理を停止する・NG時終了する
            iRet = m_threadManage.StopThread(id, dalbeRel.E_FunctionType.Analyze);
            // If StopThread returns anything but RET_NORMAL, the configuration is left untouched,
            // so the previous analysis paths stay readable through GetAnalyzeResult.
            if (iRet != (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL)
            {
                return iRet;
            }
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            // The read, clear and save run under m_lockObj, so a concurrent locked writer cannot
            // save an older copy over the cleared fields.
            lock (emFE_api_Config.CConfigAccess.m_lockObj)
            {
                iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref config);
                if (0 != iRet)
                {
                    return iRet;
                }
                // The start time is reset to a DateTime of zero ticks and both database paths to
                // empty strings. The empty paths make GetAnalyzeResult return RET_ERROR instead of
                // pointing at the stopped analysis's files. Only these three fields change;
                // IsLastAbalisys and the end time keep their values.
                config.Results[(int)id].LastAnalisysStart = new DateTime(0);
                config.Results[(int)id].LastAnalisysTargetDatabaseFile = "";
                config.Results[(int)id].LastAnalisysKeepDatabaseFile = "";
                iRet = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(config);
            }

            // The debug entry is written whatever the save returned, and the save's code is the
            // method's result.
            trace.Debug(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001003));
            return iRet;
        }

        /// <summary>
        /// 分析結果パス取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="targetDbPath">移動対象フォルダ側の分析結果DbFullPath</param>
        /// <param name="keepDbPath">退避先フォルダ側の分析結果DbFullPath</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:-2：分析の実行</returns>
        public int GetAnalyzeResult(emFE_api_InterfaceObj.E_SettingsID id, ref string targetDbPath, ref string keepDbPath)
        {
            // Returns the two analysis database paths recorded for the id, after checking that
            // both are set and both files exist. The ref values are filled before those checks, so
            // on the two later failures the caller still receives whatever paths were stored.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetAnalyzeResult");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                targetDbPath = "";
                keepDbPath = "";
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            // 初期設定を取得
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            targetDbPath = config.Results[(int)id].LastAnalisysTargetDatabaseFile;
            keepDbPath = config.Results[(int)id].LastAnalisysKeepDatabaseFile;
                    
            //分析レポートファイルが存在しない場合はエラー
            if (targetDbPath.Length == 0 || keepDbPath.Length == 0)
            {
                // Empty paths are the state that StopAnalyze and DeleteAnalyzeDB leave behind, so
                // this branch means no analysis result is recorded for the id. It returns
                // RET_ERROR.
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001005, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            //分析レポートファイルが存在しない場合はエラー
            if (!File.Exists(targetDbPath) || !File.Exists(keepDbPath))
            {
                // Both paths are set but at least one file is gone from disk. RET_NOT_FIND lets a
                // caller tell a vanished file apart from the never-recorded case above.
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001007, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NOT_FIND;
            }

            return 0;
        }

        /// <summary>
        /// 前回分析データ利用可否登録処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="fileType">チェック設定日付条件</param>
        /// <param name="boundaryDate">チェック設定基準日付</param>
        /// <param name="strStartDate">シミュレーション対象期間最小日付</param>
        /// <param name="strEndDate">シミュレーション対象期間最大日付</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int AllowSimulationResult(emFE_api_InterfaceObj.E_SettingsID id, emFE_api_InterfaceObj.CConfig.E_FileType fileType, DateTime boundaryDate, string strStartDate, string strEndDate)
        {
            // Turns a boundary date and a file-date rule into stored day-count settings for the
            // id, records the simulation period strings, then saves. The whole body is inside a
            // try, so any exception, including one from indexing or from the save, is logged and
            // returned as RET_ERROR.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "AllowSimulationResult");

            try
            {
                // ID範囲チェック
                if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || (int)emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= (int)id)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                }

                // 指定日付が未来日付でないかチェック
                boundaryDate = boundaryDate.Date;
                // Only calendar days count. boundaryDate has been cut to its date part and is
                // compared with DateTime.Today, so a boundary later today is accepted but tomorrow
                // is rejected with RET_ERROR.
                DateTime nowDate = DateTime.Today;
                if (boundaryDate > nowDate)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001003, boundaryDate.ToString("yyyyMMdd")));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                }

                // パラメータセット
                int daysSinceBoundary = (nowDate - boundaryDate).Days;
                // daysSinceBoundary above is the number of whole days between the boundary and
                // today. It is zero or more because future dates were rejected; for a boundary
                // three days ago it is 3.
                emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
                emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
                config.Configs[(int)id].FileType = fileType;
                // Each Not variant stores one day more than its matching within-condition variant.
                // With a boundary three days ago, NotAccess, NotUpdate and NotCreate store PastVal
                // 4, while Access, Update and Create store 3. With a boundary of today they store
                // 1 and 0. DateCondition records which file timestamp the count applies to. A
                // fileType outside these six cases still sets FileType but leaves PastVal and
                // DateCondition as they were.
                switch (fileType)
                {
                    case emFE_api_InterfaceObj.CConfig.E_FileType.NotAccess:           // 最終アクセス日(条件以外)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 1;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Access;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileType.Access:            // 最終アクセス日(条件以内)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 0;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Access;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileType.NotUpdate:              // 更新日(条件以外)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 1;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Update;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileType.Update:               // 更新日(条件以内)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 0;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Update;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileType.NotCreate:              // 作成日(条件以外)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 1;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Create;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileType.Create:               // 作成日(条件以内)
                        config.Configs[(int)id].PastVal = daysSinceBoundary + 0;
                        config.Configs[(int)id].DateCondition = emFE_api_InterfaceObj.CConfig.E_DateCondition.Create;
                        break;
                }
                // TermVal is set to Day so that the PastVal written above is used as a period in
                // days.
                config.Configs[(int)id].TermVal = emFE_api_InterfaceObj.CConfig.E_TermVal.Day;
                config.Configs[(int)id].SimurationStartDate = strStartDate;
                config.Configs[(int)id].SimurationEndDate = strEndDate;
                // This uses the plain read and save pair, not the NoLock pair under m_lockObj that
                // the other read-modify-write methods use. The save's code does not feed the
                // result, so 0 is returned whenever no exception escaped.
                emFE_api_Config.CConfigAccess.CS_SaveConfig(config);
            }
            catch (Exception ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            return 0;
        }

        #endregion

        #region 移動実行関連メソッド

        /// <summary>
        /// 移動予定日時取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="plannedDay">移動の自動実行予定日時</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int GetPlannedDayForDistinguish(emFE_api_InterfaceObj.E_SettingsID id, ref DateTime plannedDay)
        {
            // Reports when the Distinguish job for the id is next due to run automatically, or a
            // DateTime of zero ticks when none is due.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "ExecuteDistinguish");
            int iRet = 0;

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 == iRet)
            {
                // A real date is returned only for a setting that is not marked invalid and has a
                // move schedule. In every other case plannedDay is zero ticks.
                if ((false == config.Configs[(int)id].IsSettingInvalid) && (true == config.Configs[(int)id].IsMoveScheduled))
                {
                    plannedDay = config.Configs[(int)id].NextMove;
                } else
                {
                    plannedDay = new DateTime(0);
                }
            } else
            {
                // On a failed read plannedDay is also zero ticks, but the read's nonzero code is
                // returned. Callers must check the code before treating zero as "not scheduled".
                plannedDay = new DateTime(0);
            }
            return iRet;
        }

        /// <summary>
        /// 処理対象分けすぐに実行処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int ExecuteDistinguishImmediate(emFE_api_InterfaceObj.E_SettingsID id)
        {
            // Same flow as AnalyzeImmediate with Distinguish as the function type: validate the
            // id, read the configuration, queue the setting's entry for immediate execution, and
            // return the queue's code.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "ExecuteDistinguishImmediate");
            int iRet = 0;

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.Distinguish, dalbeRel.CThreadObj.E_ArrangeType.None, dalbeRel.E_ExecuteType.Immediate);
            return iRet;
        }

        /// <summary>
        /// 処理対象分け予約実行処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="plannedDay">移動の実行予定日時</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int ExecuteDistinguish(emFE_api_InterfaceObj.E_SettingsID id, DateTime plannedDay)
        {
            // Checks the id range and that plannedDay lies strictly in the future. When both
            // checks pass it returns RET_NORMAL without storing or queueing anything.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "ExecuteDistinguish");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }
            // 現在日時より前の場合はエラー終了
            if (plannedDay <= DateTime.Now)
            {
                // A plannedDay equal to the current moment counts as past, because the comparison
                // above is <=. DateTime.Now is local time, so plannedDay is compared as local
                // time.
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001004, plannedDay.ToString()));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 不要ファイル自動削除実行処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int DeleteUnnecessaryFiles(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "DeleteUnnecessaryFiles");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }

            // Queued as an Arrange job with arrange type DeleteMoveFile. GetArrangeStatus,
            // GetProgressArrange and StopArrange pass only the id and E_FunctionType.Arrange, with
            // no arrange type, so they address this job and ArrangeNoAdjustmentFiles' jobs the
            // same way.
            iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.Arrange, dalbeRel.CThreadObj.E_ArrangeType.DeleteMoveFile, dalbeRel.E_ExecuteType.Immediate);
            return iRet;
        }

        /// <summary>
        /// 強制復元処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int RestoreForce(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "RestoreForce");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }

            // Queued under its own function type, RestoreForce, which is the type
            // GetRestoreStatus, GetProgressRestore and StopRestore pass to address it.
            iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.RestoreForce, dalbeRel.CThreadObj.E_ArrangeType.None, dalbeRel.E_ExecuteType.Immediate);
            return iRet;
        }

        /// <summary>
        /// 不整合ファイル整理実行処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="isDeleteNotExistShortcut">リソース存在なしのショートカット削除要否フラグ</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int ArrangeNoAdjustmentFiles(emFE_api_InterfaceObj.E_SettingsID id, bool isDeleteNotExistShortcut)
        {
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "ArrangeNoAdjustmentFiles");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }

            // The flag only selects the arrange type given to the queue:
            // ArrageWithDeleteNoShortCutFile when true and Arrange when false. Both are queued as
            // immediate Arrange jobs for the same setting entry.
            if (isDeleteNotExistShortcut)
            {
                iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.Arrange, dalbeRel.CThreadObj.E_ArrangeType.ArrageWithDeleteNoShortCutFile, dalbeRel.E_ExecuteType.Immediate);
            }
            else
            {
                iRet = m_threadManage.AddQueue(id, config.Configs[(int)id], dalbeRel.E_FunctionType.Arrange, dalbeRel.CThreadObj.E_ArrangeType.Arrange, dalbeRel.E_ExecuteType.Immediate);
            }
            return iRet;
        }

        #endregion

        #region 動作中アプリケーション情報取得処理

        /// <summary>
        /// 動作情報取得
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetExecutionInfo(ref emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetExecutionInfo");

            // Asks the thread manager for one id/status pair describing the server as a whole and
            // copies it into the ref parameters. The code is RET_NORMAL on every path, so callers
            // such as DeleteAnalyzeDB decide on the returned status alone.
            KeyValuePair<emFE_api_InterfaceObj.E_SettingsID, emFE_api_InterfaceObj.E_ServerStatus> retInfo = m_threadManage.GetServerStatus();

            id = retInfo.Key;
            status = retInfo.Value;
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 動作中の各スレッド情報取得
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetExecutionInfoByID(emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetExecutionInfo");
            // The id goes straight to the thread manager, and the result is RET_NORMAL on every
            // path, so the status value is the only outcome a caller receives.
            status = m_threadManage.GetServerStatusByID(id);
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 分析処理実行状態取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetAnalyzeStatus(emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetAnalyzeStatus");

            // Same as GetExecutionInfoByID but narrowed to one function type, here Analyze. The
            // three getters below differ only in the function type they pass: Distinguish, Arrange
            // and RestoreForce.
            status = m_threadManage.GetServerStatusByID(id, dalbeRel.E_FunctionType.Analyze);
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 分け処理実行状態取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetDistinguishStatus(emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetDistinguishStatus");

            status = m_threadManage.GetServerStatusByID(id, dalbeRel.E_FunctionType.Distinguish);
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 整理処理実行状態取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetArrangeStatus(emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetArrangeStatus");

            status = m_threadManage.GetServerStatusByID(id, dalbeRel.E_FunctionType.Arrange);
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 強制復元状態取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="status">ステータス</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:-2：エラー</returns>
        public int GetRestoreStatus(emFE_api_InterfaceObj.E_SettingsID id, ref emFE_api_InterfaceObj.E_ServerStatus status)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetRestoreStatus");

            status = m_threadManage.GetServerStatusByID(id,  dalbeRel.E_FunctionType.RestoreForce);
            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 前回分析日・次回実行日取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="analyzeDate">分析日時</param>
        /// <param name="distinguishDate">処理対象分け日時</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int GetSchedulingInfo(emFE_api_InterfaceObj.E_SettingsID id, ref DateTime analyzeDate, ref DateTime distinguishDate)
        {
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetSchedulingInfo");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                return iRet;
            }
            // 分析・処理対象分けがスケジューリング設定されていない場合は初期日時を返す
            analyzeDate = new DateTime(0);
            distinguishDate = new DateTime(0);
            if ((false == config.Configs[(int)id].IsSettingInvalid) && (true == config.Configs[(int)id].IsAnalysisScheduled))
            {
                analyzeDate = config.Configs[(int)id].NextAnalisys;
            }
            if ((false == config.Configs[(int)id].IsSettingInvalid) && (true == config.Configs[(int)id].IsMoveScheduled))
            {
                distinguishDate = config.Configs[(int)id].NextMove;
            }
            return iRet;
        }

        /// <summary>
        /// 最終実行結果の取得
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="analyzeResult">分析処理 結果</param>
        /// <param name="distinguishResult">処理対象分け 結果</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        public int GetSchedulingResult(emFE_api_InterfaceObj.E_SettingsID id, ref ArrayList analyzeResult, ref ArrayList distinguishResult)
        {
            // Each output list holds two DateTime values, start then end, taken from the setting's
            // recorded last analysis and last move. On an invalid id or a failed read, both lists
            // are replaced with new empty ones. Callers can therefore tell failure from success by
            // Count as well as by the code.
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetSchedulingResult");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                analyzeResult = new ArrayList();
                distinguishResult = new ArrayList();
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                analyzeResult = new ArrayList();
                distinguishResult = new ArrayList();
                return iRet;
            }
            analyzeResult = new ArrayList();
            analyzeResult.Add(config.Results[(int)id].LastAnalisysStart);
            analyzeResult.Add(config.Results[(int)id].LastAnalisysEnd);

            distinguishResult = new ArrayList();
            distinguishResult.Add(config.Results[(int)id].LastMoveStart);
            distinguishResult.Add(config.Results[(int)id].LastMoveEnd);

            return iRet;
        }

        #endregion

        #region 拡張子設定関連メソッド

        /// <summary>
        /// シミュレーション画面で設定されたターゲット拡張子の設定処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="extList">ユーザー設定リスト【Key：拡張子,Val:チェック有無】</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int SetTargetExtentions(emFE_api_InterfaceObj.E_SettingsID id, SortedList<string, Boolean> extList)
        {
            // Replaces the setting's target extension map with the caller's list and saves it.
            // Entries are stored with their checked flag, false ones included. GetReports and
            // GetSimulationReport later pass only the keys whose value is true to evteLix.
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "SetTargetExtentions");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            // The read, clear, refill and save happen under m_lockObj with the NoLock calls. If
            // extList is null the foreach throws, the lock statement still releases m_lockObj, and
            // the half-changed local config is never saved because the save line is not reached.
            lock (emFE_api_Config.CConfigAccess.m_lockObj)
            {
                emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
                iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref config);
                if (0 != iRet)
                {
                    return iRet;
                }
                config.Configs[(int)id].ObjExtensions.Clear();
                // Keys arrive unique and sorted because extList is a SortedList. They are added
                // after the Clear, so an empty list leaves the setting with no target extensions
                // at all.
                foreach (KeyValuePair<string, bool> pair in extList)
                {
                    config.Configs[(int)id].ObjExtensions.Add(pair.Key, pair.Value);
                }
                // The save's code is the result, so a caller learns of a failed write even though
                // the in-memory change was made.
                iRet = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(config);
            }

            return iRet;
        }

        /// <summary>
        /// シミュレーション画面で設定された圧縮対象拡張子の設定処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="extList">ユーザー設定リスト【Key：拡張子,Val:チェック有無】</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：エラー</returns>
        public int SetArchiveExtentions(emFE_api_InterfaceObj.E_SettingsID id, SortedList<string, Boolean> extList)
        {
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "SetArchiveExtentions");

            if (id < emFE_api_InterfaceObj.E_SettingsID.Settings1 || emFE_api_InterfaceObj.E_SettingsID.SettingsMax <= id)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001002, id));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            lock (emFE_api_Config.CConfigAccess.m_lockObj)
            {
                emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
                iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref config);
                if (0 != iRet)
                {
                    return iRet;
                }
                // Same read-clear-refill-save sequence as SetTargetExtentions, applied to
                // AryArchiveExt. The checked keys of this map become the compress extension lists
                // in GetSimulationReport and GetReports.
                config.Configs[(int)id].AryArchiveExt.Clear();
                foreach (KeyValuePair<string, bool> pair in extList)
                {
                    config.Configs[(int)id].AryArchiveExt.Add(pair.Key, pair.Value);
                }
                iRet = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(config);
            }

            return iRet;
        }

        /// <summary>
        /// 分析実施後、拡張子別ファイル数取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="targetExtFile">移動対象側分析データCSVファイル名</param>
        /// <param name="keepExtFile">移動先退避先側分析データCSVファイル名</param>
        /// <returns>戻り値: 0：正常</returns>
        /// <returns>戻り値:-1：エラー</returns>
        public int GetExtFiles(emFE_api_InterfaceObj.E_SettingsID id, ref string targetExtFile, ref string keepExtFile)
        {
            // Returns the two extension-count CSV file names recorded by the last analysis for the
            // id; whether those files exist is not checked.
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetExtFiles");
            // The id is used directly as an index. Any exception while reading the configuration
            // or indexing Results is caught, logged and turned into RET_ERROR. The ref outputs
            // then keep the caller's values unless an assignment had already run.
            try
            {
                emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
                emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
                targetExtFile = config.Results[(int)id].LastAnalyzeTargetExtFile;
                keepExtFile = config.Results[(int)id].LastAnalyzeKeepExtFile;
            }
            catch(Exception ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                iRet = (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }
            return iRet;
        }

        #endregion

        #region 実行停止処理

        /// <summary>
        /// 整理中止要求処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0</returns>
        public int StopArrange(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = 0;
            // The three stop methods pass the id and function type straight to StopThread and
            // return its code. Unlike StopAnalyze, they leave the stored configuration unchanged.
            iRet = m_threadManage.StopThread(id, dalbeRel.E_FunctionType.Arrange);
            return iRet;
        }

        /// <summary>
        /// 分け中止要求処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0</returns>
        public int StopDistinguish(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = 0;
            iRet = m_threadManage.StopThread(id, dalbeRel.E_FunctionType.Distinguish);
            return iRet;
        }

        /// <summary>
        /// 強制復元中止要求処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0</returns>
        public int StopRestore(emFE_api_InterfaceObj.E_SettingsID id)
        {
            int iRet = 0;
            iRet = m_threadManage.StopThread(id, dalbeRel.E_FunctionType.RestoreForce);
            return iRet;
        }

        #endregion

        #region 進捗率取得処理

        /// <summary>
        /// 分析進捗率取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="progress">進捗率</param>
        /// <returns>戻り値:-1：対象プロセス外</returns>
        /// <returns>戻り値:-2：前回分析取得エラー</returns>
        /// <returns>戻り値:-3：前回分析取得エラー</returns>
        /// <returns>戻り値:0：OK</returns>
        public int GetProgressAnalyze(emFE_api_InterfaceObj.E_SettingsID id, ref decimal progress)
        {
            // All four progress getters delegate to CS_GetProgress and differ only in the function
            // type they pass.
            return CS_GetProgress(id, dalbeRel.E_FunctionType.Analyze, ref progress);
        }

        /// <summary>
        /// 分け進捗率取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="progress">進捗率</param>
        /// <returns>-1：対象プロセス外</returns>
        /// <returns>0：OK</returns>
        public int GetProgressMove(emFE_api_InterfaceObj.E_SettingsID id, ref decimal progress)
        {
            return CS_GetProgress(id, dalbeRel.E_FunctionType.Distinguish, ref progress);
        }

        /// <summary>
        /// 復元進捗率取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="progress">進捗率</param>
        /// <returns>-1：対象プロセス外</returns>
        /// <returns>0：OK</returns>
        public int GetProgressRestore(emFE_api_InterfaceObj.E_SettingsID id, ref decimal progress)
        {
            return CS_GetProgress(id, dalbeRel.E_FunctionType.RestoreForce, ref progress);
        }

        /// <summary>
        /// 整理進捗率取得処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="progress">進捗率</param>
        /// <returns>戻り値:-1：対象プロセス外</returns>
        /// <returns>戻り値:-2：前回分析取得エラー</returns>
        /// <returns>戻り値:-3：前回分析取得エラー</returns>
        /// <returns>戻り値:0：OK</returns>
        public int GetProgressArrange(emFE_api_InterfaceObj.E_SettingsID id, ref decimal progress)
        {
            return CS_GetProgress(id, dalbeRel.E_FunctionType.Arrange, ref progress);
        }

        /// <summary>
        /// 進捗率取得共通処理
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="funcType">処理種別</param>
        /// <param name="progress">進捗率</param>
        /// <returns>戻り値:-1：対象プロセス外</returns>
        /// <returns>戻り値:-2：前回分析取得エラー</returns>
        /// <returns>戻り値:-3：前回分析取得エラー</returns>
        /// <returns>戻り値:0：OK</returns>
        private int CS_GetProgress(emFE_api_InterfaceObj.E_SettingsID id, dalbeRel.E_FunctionType funcType, ref decimal progress)
        {
            int iRet = 0;
            // progress is whatever GetProgress reports for this id and function type. The code
            // returned is 0 on every path, so the progress value carries the whole outcome.
            progress = m_threadManage.GetProgress(id, funcType);

            return iRet;
        }

        #endregion

        #region 補助処理

        /// <summary>
        /// ネットワークフォルダのログインを確認する
        /// </summary>
        /// <param name="folderPath">チェック対象フォルダのフルパス</param> 
        /// <param name="userId">ユーザーID</param>
        /// <param name="password">パスワード</param>
        /// <param name="domainName">ドメイン名</param>
        /// <returns>戻り値： 0：ネットワークフォルダのログインOK</returns>
        /// <returns>戻り値：-1：例外エラー</returns>
        /// <returns>戻り値：-2：ログインNG</returns>
        /// <returns>戻り値：-3：パス異常</returns>
        public int CheckNetworkFolder(string folderPath, string userId, string password, string domainName)
        {
            // Tests credentials against the share that holds folderPath: connect to the share
            // root, check the folder is visible, then disconnect. Results are 0 when connected and
            // the folder exists, and -3 when connected but the folder is missing. A refused
            // connection gives -2 and an exception gives -1.
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "CheckNetworkFolder");

            try
            {
                // フォルダ先をログイン
                string networkFolderName = GetNetworkFolderName(folderPath);
                // The connection targets the root returned by GetNetworkFolderName, not folderPath
                // itself. The local name is empty, so no drive letter is mapped for the test.
                NativeMethods.NETRESOURCE netResource = new NativeMethods.NETRESOURCE();
                netResource.dwScope = 0x00;
                netResource.dwType = 0x01;
                netResource.dwDisplayType = 0x00;
                netResource.dwUsage = 0x00;
                netResource.lpLocalName = "";
                netResource.lpRemoteName = networkFolderName;
                netResource.lpProvider = null;

                // The user name is the domain, a backslash, then the user id, so an empty domain
                // still produces a leading backslash. A return of 0 means the connection was made.
                int retCode = NativeMethods.WNetAddConnection2(ref netResource, password, domainName + "\\" + userId, 0);
                if (retCode == 0)
                {
                    // The folder check runs while the connection is open, so it tests the path
                    // with the supplied credentials in effect.
                    if (Directory.Exists(folderPath))
                    {
                        iRet = 0;
                    }
                    else
                    {
                        iRet = -3;
                        trace.Error("パスが正しくありません。");
                    }

                    // The connection is cancelled with force set to true whether or not the folder
                    // was found. A disconnect failure is only logged and does not change the 0 or
                    // -3 already chosen.
                    retCode = NativeMethods.WNetCancelConnection2(networkFolderName, 0, true);
                    if (retCode != 0) {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001026, retCode));
                    }
                }
                else
                {
                    // retCode is the Win32 error from WNetAddConnection2. It goes into the log
                    // message, and the caller only sees -2.
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001025, retCode));
                    iRet = -2;
                }
            }

            catch (Exception ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                iRet = -1; 
            }
            return iRet;
        }

        /// <summary>
        /// ネットワークフォルダの共有フォルダパスを取得
        /// </summary>
        /// <param name="folderPath">チェック対象フォルダのフルパス</param>
        /// <returns>共有フォルダパス</returns>
        private string GetNetworkFolderName(string folderPath)
        {
            // Climbs DirectoryInfo.Parent until it is null and returns the topmost directory's
            // FullName, which is the path root. For a local path such as C:\work\data this is the
            // drive root, and for a UNC path it is the server-and-share root, the resource the
            // WNet calls work on. A path with no parent returns its own FullName.
            DirectoryInfo dirParent = new DirectoryInfo(folderPath);
            DirectoryInfo dirParent2 = dirParent.Parent;
            DirectoryInfo dirResult = dirParent;
            while (dirParent2 != null)
            {
                dirResult = dirParent2;
                dirParent2 = dirResult.Parent;
            }

            return dirResult.FullName;
        }

        /// <summary>
        /// ライセンスキーを取得
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>戻り値： 0：正常, -1：例外エラー</returns>
        public int GetLicenseKey(ref string licenseKey)
        {
            int iRet = 0;
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            // A nonzero read code is returned and licenseKey keeps its incoming value.
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (iRet != 0)
            {
                return iRet;
            }
            licenseKey = config.License;
            return iRet;
        }

        /// <summary>
        /// ライセンスキーを設定
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>戻り値： 0：正常, -1：例外エラー</returns>
        public int SetLicenseKey(string licenseKey)
        {
            int iRet = 0;
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();

            lock (emFE_api_Config.CConfigAccess.m_lockObj)
            {
                iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref config);
                // A read returning 1 is accepted as well as 0, so the key is still written and
                // saved in that case; any other nonzero code aborts without saving. The save's
                // code becomes the result, so an accepted 1 from the read is not passed on.
                if((iRet != 0) && (iRet != 1))
                {
                    return iRet;
                }
                config.License = licenseKey;
                iRet = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(config);
            }
            return iRet;
        }

        /// <summary>
        /// 退避先ネットワークフォルダへログインする
        /// </summary>
        /// <param name="loginId">ログインユーザーID</param>
        /// <param name="passwd">パスワード</param>
        /// <param name="domainName">ドメイン名</param>
        /// <param name="keepFolderName">退避先フォルダパス</param>
        /// <param name="isLogin">ログインを行ったかどうか</param>
        /// <returns>戻り値： 0：正常</returns>
        /// <returns>戻り値：-1：エラー</returns>
        protected int LoginNetworkFolder(string loginId, string passwd, string domainName, string keepFolderName, ref bool isLogin)
        {
            // Connects to the share root of keepFolderName with the setting's credentials when
            // that is needed. isLogin is set to true only after a successful connect and is never
            // set back to false, so callers start it at false. Callers then pass it to
            // LogoutNetworkFolder, which disconnects only what this method connected.
            int iRet = 0;
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "LoginNetworkFolder");

            // ユーザー未指定またはネットワークパス以外の場合はログイン不要
            if (loginId == "")
            {
                // An empty loginId, or a keep folder that does not start with two backslashes,
                // needs no log on. Both return 0 with isLogin unchanged, so the matching
                // LogoutNetworkFolder call does nothing.
                return 0;
            }
            if (!keepFolderName.StartsWith("\\\\"))
            {
                return 0;
            }

            try
            {
                string networkFolderName = GetNetworkFolderName(keepFolderName);
                NativeMethods.NETRESOURCE netResource = new NativeMethods.NETRESOURCE();
                netResource.dwScope = 0x00;
                netResource.dwType = 0x01;
                netResource.dwDisplayType = 0x00;
                netResource.dwUsage = 0x00;
                netResource.lpLocalName = "";
                netResource.lpRemoteName = networkFolderName;
                netResource.lpProvider = null;

                // Same connection call as CheckNetworkFolder. A nonzero Win32 code is logged and
                // mapped to -1, and an exception also gives -1, so the caller cannot tell the two
                // apart.
                int retCode = NativeMethods.WNetAddConnection2(ref netResource, passwd, domainName + "\\" + loginId, 0);
                if (retCode != 0)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001025, retCode));
                    iRet = -1;
                }
                else
                {
                    isLogin = true;
                }
            }
            catch (Exception ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// 退避先ネットワークフォルダからログアウトする
        /// </summary>
        /// <param name="keepFolderName">退避先フォルダパス</param>
        /// <param name="isLogin">ログインを行ったかどうか</param>
        /// <returns>戻り値： 0：正常, 0以外：切断エラーコード</returns>
        protected int LogoutNetworkFolder(string keepFolderName, bool isLogin)
        {
            // Cancels, with force, the share connection made by LoginNetworkFolder, and only when
            // isLogin says one was made. The Win32 code is logged and returned; GetReports and
            // GetSimulationReport do not act on it.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "LogoutNetworkFolder");
            int iRet = 0;

            if (!isLogin)
            {
                return 0;
            }

            string networkFolderName = GetNetworkFolderName(keepFolderName);
            // The share root is worked out again from keepFolderName, so the same path must be
            // passed here as was given to LoginNetworkFolder.
            iRet = NativeMethods.WNetCancelConnection2(networkFolderName, 0, true);
            if (iRet != 0)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001026, iRet));
            }
            return iRet;
        }

        #endregion

        # region 強制移動結果取得
        /// <summary>
        /// 強制移動結果取得
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="fileType">利用可否条件</param>
        /// <param name="borderDate">強制移動実施基準日</param>
        /// <param name="outputReportPath">シミュレーションレポート格納先パス</param>
        /// <returns>戻り値：0：正常</returns>
        /// <returns>戻り値：1：正常（指定したディレクトリ下に意図した名称のシミュレーション実施に該当するフォルダがなく処理継続不可の場合）</returns>
        /// <returns>戻り値：-1：続行不可のエラー</returns>
        public int GetSimulationReport(emFE_api_InterfaceObj.E_SettingsID id, emFE_api_InterfaceObj.CConfig.E_FileType fileType, DateTime borderDate ,string outputReportPath)
        {
            // Runs a file-move simulation for the id through evteLix.CFileOperation and moves the
            // resulting report into a dated folder under outputPath. Most parameters come from the
            // stored configuration; the caller supplies only the boundary date, the date rule and
            // the output folder. The keep folder's share is logged on just before the simulation
            // and logged off straight after it.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetSimulationReport");

            int iRet = 0;
            //登録情報
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            // A failed read is logged, and the method carries on with whatever config holds after
            // the call.
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001006));
            }
            Boolean existsLastAnalyze = config.Results[(int)id].IsLastAbalisys;
 
            String strAnalysisTargetFilePath = "";
            String strAnalysisDestFilePath = "";
            // outputPath is created if missing. An exception from this creation is not caught in
            // this method and reaches the caller.
            if (!Directory.Exists(outputReportPath))
            {
                Directory.CreateDirectory(outputReportPath);
            }

            evteLix.CFileOperation obj = new evteLix.CFileOperation();

            obj.TargetFolderPath = config.Configs[(int)id].TargetDir;   //移動対象フォルダパス
            obj.DestFolderPath = config.Configs[(int)id].KeepDir;       //移動先フォルダパス
            // Unlimited size maps to 0. Otherwise megabytes become bytes in ulong arithmetic,
            // because the cast applies to KeepMaxSizeMB before either multiplication. For example,
            // 500 MB gives 500 × 1024 × 1024 = 524,288,000 bytes without passing through int.
            if (true == config.Configs[(int)id].IsSizeUnlimited)
            {
                obj.DestFolerMaxSize = 0;
            }
            else
            {
                obj.DestFolerMaxSize = (ulong)config.Configs[(int)id].KeepMaxSizeMB * 1024 * 1024;  //移動先フォルダ最大容量
            }
            obj.BorderDate = borderDate;
            // The Not variants use the LOWER condition and move the border one day earlier; the
            // within variants use UPPER and keep the date. For a border of day D, NotUpdate sets
            // WRITE, LOWER and D minus one day, while Update sets WRITE, UPPER and D. This
            // parallels AllowSimulationResult, where the Not variants store one extra day. An
            // unlisted fileType leaves the type and condition unassigned here.
            switch (fileType) 
            {
                case emFE_api_InterfaceObj.CConfig.E_FileType.NotAccess:           // 最終アクセス日(条件以外)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.ACCESS;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.LOWER;
                    obj.BorderDate = obj.BorderDate.AddDays(-1);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileType.NotUpdate:              // 更新日(条件以外)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.WRITE;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.LOWER;
                    obj.BorderDate = obj.BorderDate.AddDays(-1);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileType.NotCreate:              // 作成日(条件以外)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.CREATE;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.LOWER;
                    obj.BorderDate = obj.BorderDate.AddDays(-1);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileType.Access:            // 最終アクセス日(条件以内)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.ACCESS;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.UPPER;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileType.Update:               // 更新日(条件以内)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.WRITE;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.UPPER;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileType.Create:               // 作成日(条件以内)
                    obj.BorderDateType = evteLix.CFileOptData.E_BORDERDATE_TYPE.CREATE;
                    obj.BorderDateCondition = evteLix.CFileOptData.E_BORDERDATE_CONDITION.UPPER;
                    break;
            }

            // Maps each of the four stored move methods onto an evteLix operation type. GetReports
            // repeats the same mapping, so a new move method needs a case in both places.
            switch (config.Configs[(int)id].FileMoveMethod)
            {
                case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.ShotcutMove:
                    obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.Copy:
                    obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.COPY;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.MoveOnly:
                    obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.MOVE;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.SymbolicLinkMove:
                    obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE;
                    break;
            }
            obj.FileRestoreType = config.Configs[(int)id].IsFileRestoration;
            // Size bounds become bytes in ulong arithmetic: a FileSizeFromKB of 10 gives 10,240,
            // and a FileSizeToMB of 2 gives 2,097,152.
            obj.NonFileSizeMin = (ulong)config.Configs[(int)id].FileSizeFromKB * 1024;
            obj.NonFileSizeMax = (ulong)config.Configs[(int)id].FileSizeToMB * 1024 * 1024;
            // Only extensions whose stored flag is true are passed on, so unchecked entries saved
            // by SetTargetExtentions and SetArchiveExtentions do not reach the simulation.
            obj.ExtensionList.Clear();
            foreach (KeyValuePair<string, bool> pair in config.Configs[(int)id].ObjExtensions)
            {
                if (pair.Value == true)
                {
                    obj.ExtensionList.Add(pair.Key);
                }
            }
            obj.CompressExtensionList.Clear();
            foreach (KeyValuePair<string, bool> pair in config.Configs[(int)id].AryArchiveExt)
            {
                if (pair.Value == true)
                {
                    obj.CompressExtensionList.Add(pair.Key);
                }
            }
            obj.CompressFileMoveFlag = config.Configs[(int)id].IsCompulsionMovement;

            // Settings1 selects TYPE1 and SettingsMax selects TYPE2. For any other id,
            // SaveFileType is not assigned here.
            switch (id)
            {
                case emFE_api_InterfaceObj.E_SettingsID.Settings1:
                    obj.SaveFileType = evteLix.CFileOptData.E_SAVEFILE_TYPE.TYPE1;
                    break;
                case emFE_api_InterfaceObj.E_SettingsID.SettingsMax:
                    obj.SaveFileType = evteLix.CFileOptData.E_SAVEFILE_TYPE.TYPE2;
                    break;
            }
            // The period strings were written by AllowSimulationResult, so that call has to run
            // first for the simulation to use the caller's chosen period.
            obj.SaveFileName = config.Configs[(int)id].EditName;
            obj.SimurationMinDate = config.Configs[(int)id].SimurationStartDate;
            obj.SimurationMaxDate = config.Configs[(int)id].SimurationEndDate;

            //分析レポートフォルダを作成する
            String analyzeReportFolder = config.StrAnalyzeDatabasePath + "\\" + id.ToString("D");
            // The working folder is the analysis database path plus the id's numeric value in
            // decimal, from ToString("D"), so each setting gets its own subfolder. It is created
            // if missing and handed to ExecFileSimuration and to CS_MoveReportFile as the work
            // folder.
            if (!Directory.Exists(analyzeReportFolder))
            {
                Directory.CreateDirectory(analyzeReportFolder);
            }

            string date = "";
            // date stays empty when no last analysis is recorded. Otherwise it is the last
            // analysis start formatted as yyyy/MM/dd, where the slash is replaced by the culture's
            // date separator under .NET custom format rules.
            if (config.Results[(int)id].IsLastAbalisys)
            {
                DateTime objDate = config.Results[(int)id].LastAnalisysStart;
                date = objDate.ToString("yyyy/MM/dd");
            }

            // isLogin starts false, so the logoff below disconnects only when this call actually
            // connected. A failed log on returns -1 before any simulation runs.
            bool isLogin = false;
            iRet = LoginNetworkFolder(config.Configs[(int)id].ServUsrName, config.Configs[(int)id].ServPassword,
                                      config.Configs[(int)id].ServDomain, config.Configs[(int)id].KeepDir,
                                      ref isLogin);
            if (iRet != 0)
            {
                return iRet;
            }

            String simulationReportFilePath = null;
            // The second argument is the negation of CS_IsAlreadyAnalyzed, so it is true when the
            // analysed flag or either recorded database file is missing. Three paths come back
            // from evteLix, and only simulationReportFilePath is used afterwards.
            iRet = obj.ExecFileSimuration(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out strAnalysisDestFilePath, out strAnalysisTargetFilePath, out simulationReportFilePath);

            // Log off runs right after the simulation, before the report move, and its result does
            // not affect the return value.
            LogoutNetworkFolder(config.Configs[(int)id].KeepDir, isLogin);
            if (iRet==0)
            {
                // On success the report is moved (isMove is true) into the simulation report
                // folder dated by the last analysis start, and any nonzero move code becomes
                // RET_ERROR. A nonzero simulation code is returned unchanged, and no report is
                // moved.
                if (CS_MoveReportFile(outputReportPath, simulationReportFilePath, 
                    analyzeReportFolder, config.Configs[(int)id].EditName + "_シミュレーションレポート",
                    "シミュレーションレポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                {
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                }
            }
            return iRet;
        }
        #endregion

        #region DB削除処理

        /// <summary>
        /// 分析DBファイル削除処理
        /// </summary>
        /// <returns>戻り値：0：正常</returns>
        /// <returns>戻り値：1：Warning</returns>
        /// <returns>戻り値：-1：エラー</returns>
        public int DeleteAnalyzeDB()
        {
            // Deletes every setting's recorded analysis files and clears their result fields, but
            // only while the server reports no running work. It works one setting at a time under
            // m_lockObj and saves the configuration after each setting.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "DeleteAnalyzeDB");

            int iRet = 0;
            emFE_api_InterfaceObj.E_SettingsID id = emFE_api_InterfaceObj.E_SettingsID.None;
            emFE_api_InterfaceObj.E_ServerStatus status = emFE_api_InterfaceObj.E_ServerStatus.None;
            iRet = GetExecutionInfo(ref id, ref status);
            if (0 != iRet)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001016));
                return iRet;
            }

            if (status != emFE_api_InterfaceObj.E_ServerStatus.None)
            {
                // Any status other than None means work is running, so nothing is deleted and
                // RET_WARNING is returned. GetExecutionInfo returns RET_NORMAL on every path, so
                // this status test is what decides whether deletion goes ahead.
                trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001018));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_WARNING;
            }

            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            // The whole loop holds m_lockObj, so another locked writer cannot save between the
            // per-setting saves inside it.
            lock (emFE_api_Config.CConfigAccess.m_lockObj)
            {
                iRet = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref config);
                if (0 != iRet)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001016));
                    return iRet;
                }

                // The loop reuses id from above and walks every valid setting in [Settings1,
                // SettingsMax).
                for (id = emFE_api_InterfaceObj.E_SettingsID.Settings1; id < emFE_api_InterfaceObj.E_SettingsID.SettingsMax; id++)
                {
                    try
                    {
                        if (File.Exists(config.Results[(int)id].LastAnalisysTargetDatabaseFile))
                        {
                            try
                            {
                                // Each file is tested with File.Exists and then deleted. A
                                // FileNotFoundException, raised if the file disappears between the
                                // two calls, is ignored. The path field is cleared whether or not
                                // a file was there, and an empty path simply fails the existence
                                // test.
                                File.Delete(config.Results[(int)id].LastAnalisysTargetDatabaseFile);
                            }
                            catch (FileNotFoundException) { }
                        }
                        config.Results[(int)id].LastAnalisysTargetDatabaseFile = "";

                        if (File.Exists(config.Results[(int)id].LastAnalisysKeepDatabaseFile))
                        {
                            try
                            {
                                File.Delete(config.Results[(int)id].LastAnalisysKeepDatabaseFile);
                            }
                            catch (FileNotFoundException) { }
                        }
                        config.Results[(int)id].LastAnalisysKeepDatabaseFile = "";

                        if (File.Exists(config.Results[(int)id].LastAnalisysCountFile))
                        {
                            try
                            {
                                File.Delete(config.Results[(int)id].LastAnalisysCountFile);
                            }
                            catch (FileNotFoundException) { }
                        }
                        config.Results[(int)id].LastAnalisysCountFile = "";
                    }
                    catch (Exception ex)
                    {
                        // Any other exception, for example a locked file, ends the method with
                        // RET_ERROR. The finally block still runs first for this setting, so its
                        // flags are reset and the configuration is saved before returning.
                        // Settings later in the loop are left untouched.
                        trace.Exception(ex);
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                    finally
                    {
                        // Runs for every setting processed, including one whose deletion threw. It
                        // resets the last-analysis flag, times and extension file names, then
                        // saves. Path fields cleared in the try before an exception are saved as
                        // empty, while those after it keep their old values. A failed save is
                        // logged but does not change the result.
                        config.Results[(int)id].IsLastAbalisys = false;
                        config.Results[(int)id].LastAnalisysStart = new DateTime(0);
                        config.Results[(int)id].LastAnalisysEnd = new DateTime(0);
                        config.Results[(int)id].LastAnalyzeKeepExtFile = "";
                        config.Results[(int)id].LastAnalyzeTargetExtFile = "";

                        if (emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(config) != 0)
                        {
                            trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001016));
                        }
                    }
                }
            }

            // iRet still holds the 0 from the configuration read, so a completed loop returns 0.
            trace.Debug(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001017));
            return iRet;
        }

        #endregion 

        #endregion 下位アプリケーション向け公開メソッド


        #region 上位アプリケーション向け公開メソッド

        /// <summary>
        /// レポート出力処理 Public
        /// </summary>
        /// <param name="id">実行設定ID</param>
        /// <param name="reportType">出力レポート種別</param>
        /// <param name="outputPath">出力先フォルダパス</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        /// <returns>戻り値:1：Warning</returns>
        public int GetReports(emFE_api_InterfaceObj.E_SettingsID id, emFE_api_InterfaceObj.ReportType reportType, string outputPath)
        {
            // Produces each report selected in reportType in a fixed order and places it under
            // outputPath. The first failure or missing source file ends the method, and reports
            // already produced stay in the output folder. The keep share is logged on once before
            // the reports, and the finally block logs off whatever happens after that.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "GetReports");

            // 出力対象が指定されていない場合はエラー
            if (!reportType.IsChecked())
            {
                // A reportType with nothing selected is rejected before the configuration is read
                // or any folder is created.
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001006));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            int iRet = 0;
            //登録情報
            emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
            iRet = emFE_api_Config.CConfigAccess.CS_GetConfig(ref config);
            if (0 != iRet)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001006));
                return iRet;
            }

            // outputPath is created if missing. A failure here is logged and returns -2 directly,
            // before any network log on.
            if (!Directory.Exists(outputPath))
            {
                try
                {
                    Directory.CreateDirectory(outputPath);
                }
                catch (Exception ex)
                {
                    trace.Exception(ex);
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001022));
                    return -2;
                }
            }

            // Log on happens outside the try, so a failed log on returns before the finally is
            // armed. Once it succeeds, the finally ensures LogoutNetworkFolder runs on every
            // return below.
            bool isLogin = false;
            if (LoginNetworkFolder(config.Configs[(int)id].ServUsrName, config.Configs[(int)id].ServPassword,
                                   config.Configs[(int)id].ServDomain, config.Configs[(int)id].KeepDir,
                                   ref isLogin) != 0)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001023));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            try
            {
                // The report builder gets the same folder, save-type, move-type and
                // checked-extension settings as the simulation in GetSimulationReport, but no
                // border date or size bounds.
                evteLix.CFileAnalysisReport obj = new evteLix.CFileAnalysisReport();

                obj.TargetFolderPath = config.Configs[(int)id].TargetDir;   //移動対象フォルダパス
                obj.DestFolderPath = config.Configs[(int)id].KeepDir;       //移動先フォルダパス

                switch (id)
                {
                    case emFE_api_InterfaceObj.E_SettingsID.Settings1:
                        obj.SaveFileType = evteLix.CFileOptData.E_SAVEFILE_TYPE.TYPE1;
                        break;
                    case emFE_api_InterfaceObj.E_SettingsID.SettingsMax:
                        obj.SaveFileType = evteLix.CFileOptData.E_SAVEFILE_TYPE.TYPE2;
                        break;
                }
                obj.SaveFileName = config.Configs[(int)id].EditName;

                switch (config.Configs[(int)id].FileMoveMethod)
                {
                    case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.ShotcutMove:
                        obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.Copy:
                        obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.COPY;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.MoveOnly:
                        obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.MOVE;
                        break;
                    case emFE_api_InterfaceObj.CConfig.E_FileMoveMethod.SymbolicLinkMove:
                        obj.FileOptType = evteLix.CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE;
                        break;
                }

                foreach (KeyValuePair<string, bool> pair in config.Configs[(int)id].ObjExtensions)
                {
                    if (pair.Value == true)
                    {
                        obj.ExtensionList.Add(pair.Key);
                    }
                }
                foreach (KeyValuePair<string, bool> pair in config.Configs[(int)id].AryArchiveExt)
                {
                    if (pair.Value == true)
                    {
                        obj.CompressExtensionList.Add(pair.Key);
                    }
                }

                String retReportFileName = "";
                // Same per-setting work folder as in GetSimulationReport: the analysis database
                // path plus the id's decimal value.
                String analyzeReportFolder = config.StrAnalyzeDatabasePath + "\\" + id.ToString("D");

                //分析レポートフォルダを作成する
                if (!Directory.Exists(analyzeReportFolder))
                {
                    Directory.CreateDirectory(analyzeReportFolder);
                }

                String date = "";
                // Same date rule as in GetSimulationReport: empty when no last analysis is
                // recorded, otherwise the last analysis start as yyyy/MM/dd.
                if (config.Results[(int)id].IsLastAbalisys)
                {
                    date = config.Results[(int)id].LastAnalisysStart.ToString("yyyy/MM/dd");
                }

                //所有者別ファイル容量一覧出力
                if (reportType.IsFileCapacityByOwner)
                {
                    string reportName = "所有者別容量一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    // Each analysis report follows the same steps. MakeReportN builds it into
                    // analyzeReportFolder, given true when no usable previous analysis exists. It
                    // is then moved into outputPath's analysis-report folder dated by the last
                    // analysis start and named EditName_reportName. A nonzero build code is
                    // returned unchanged, and a failed move becomes RET_ERROR.
                    iRet = obj.MakeReport1(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                }

                //拡張子別ファイル容量一覧出力
                if (reportType.IsFileCapacityByExt)
                {
                    string reportName = "拡張子別容量一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    iRet = obj.MakeReport2(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                }

                //ベスト１０出力
                if (reportType.IsBest10)
                {
                    // The Best10 option produces three reports in turn, by owner, by extension and
                    // by file, from MakeReport3, MakeReport4 and MakeReport5. A failure in one of
                    // them stops the ones after it.
                    string reportName = "所有者別ファイル容量ベスト10";
                    trace.DebugInfo(reportName + "出力開始");
                    iRet = obj.MakeReport3(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                    reportName = "拡張子別ファイル容量ベスト10";
                    trace.DebugInfo(reportName + "出力開始");
                    iRet = obj.MakeReport4(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                    reportName = "ファイル容量ベスト10";
                    trace.DebugInfo(reportName + "出力開始");
                    iRet = obj.MakeReport5(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                }

                //不整合ファイル一覧
                if (reportType.IsNoAdjustmentFileList)
                {
                    string reportName = "不整合ファイル一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    iRet = obj.MakeReport6(analyzeReportFolder, !CS_IsAlreadyAnalyzed(id, config), date, out retReportFileName);
                    if (iRet != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return iRet;
                    }
                    if (CS_MoveReportFile(outputPath, retReportFileName, analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                        "分析レポート", config.Results[(int)id].LastAnalisysStart.Date, true) != 0)
                    {
                        trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                }

                //移動ファイル一覧レポート
                if (reportType.IsMoveFileList)
                {
                    string reportName = "移動ファイル一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    // The execution reports are copied (isMove is false) from the file recorded by
                    // the last move, so the recorded file stays in place for later requests. They
                    // go into an execution-report folder dated by the last move start. A missing
                    // recorded file returns RET_WARNING and skips every later selection.
                    if (File.Exists(config.Results[(int)id].LastMoveReportFileName))
                    {
                        if (CS_MoveReportFile(outputPath, config.Results[(int)id].LastMoveReportFileName,
                            analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                           "実行レポート", config.Results[(int)id].LastMoveStart.Date, false) != 0)
                        {
                            trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                        }
                    } else
                    {
                        trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001015));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_WARNING;
                    }
                }

                //同一ファイルレポート
                if (reportType.IsSameFileList)
                {
                    string reportName = "同一ファイル一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    // Selecting the same-file list logs an error and returns RET_ERROR at this
                    // point, after any reports selected earlier in the order have been produced.
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                }

                //圧縮ファイルレポート
                if (reportType.IsArchiveFileList)
                {
                    string reportName = "圧縮ファイル一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    if (File.Exists(config.Results[(int)id].LastCompMoveReportFileName))
                    {
                        if (CS_MoveReportFile(outputPath, config.Results[(int)id].LastCompMoveReportFileName,
                            analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                           "実行レポート", config.Results[(int)id].LastMoveStart.Date, false) != 0)
                        {
                            trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                        }
                    }
                    else
                    {
                        trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001015));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_WARNING;
                    }
                }

                //対象外ファイルレポート
                if (reportType.IsExceptionFileList)
                {
                    string reportName = "対象外ファイル一覧";
                    trace.DebugInfo(reportName + "出力開始");
                    if (File.Exists(config.Results[(int)id].LastNonMoveReportFileName))
                    {
                        if (CS_MoveReportFile(outputPath, config.Results[(int)id].LastNonMoveReportFileName,
                            analyzeReportFolder, config.Configs[(int)id].EditName + "_" + reportName,
                           "実行レポート", config.Results[(int)id].LastMoveStart.Date, false) != 0)
                        {
                            trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001024, reportName));
                            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                        }
                    }
                    else
                    {
                        trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001015));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_WARNING;
                    }
                }

                //デバッグレポート
                if (reportType.IsDebugReport)
                {
                    string reportName = "デバッグレポート";
                    trace.DebugInfo(reportName + "出力開始");
                    // The debug report is a copy of the current trace file into a debug-report
                    // folder dated today. A missing trace file logs a warning and returns
                    // RET_ERROR.
                    FileInfo objInfo = new FileInfo(emFE_com_Trace.CTrace.m_strPutTraceFilePath); 
                    if (!objInfo.Exists)
                    {
                        trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001015));
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                    // The work folder passed is the analysis database path, so the copy is skipped
                    // only if that path equals the destination folder that CS_MoveReportFile
                    // builds.
                    if (CS_MoveReportFile(outputPath, emFE_com_Trace.CTrace.m_strPutTraceFilePath,
                            config.StrAnalyzeDatabasePath, reportName,
                           "デバッグレポート", DateTime.Now.Date, false) != 0)
                    {
                        return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                    }
                }

            }
            catch (Exception ex)
            {
                trace.Exception(ex);
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }
            finally
            {
                // Runs after success, after any early return inside the try and after an
                // exception, so the connection made above is released in every case.
                LogoutNetworkFolder(config.Configs[(int)id].KeepDir,isLogin);
            }

            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// レポートファイル出力処理 Private
        /// </summary>
        /// <param name="outputPath">出力先フォルダパス</param>
        /// <param name="fileName">出力ファイルパス</param>
        /// <param name="workFolder">分析レポート格納フォルダパス</param>
        /// <param name="reportName">レポート名</param>
        /// <param name="reportTypeName">レポート種別名</param>
        /// <param name="folderDate">出力先フォルダ付与日</param>
        /// <param name="isMove">true：移動、false：コピー</param>
        /// <returns>戻り値:-1：error</returns>
        /// <returns>戻り値:0：OK</returns>
        private static int CS_MoveReportFile(string outputPath, String fileName, String workFolder, String reportName, String reportTypeName, DateTime folderDate, Boolean isMove)
        {
            // Ensures a folder named reportTypeName_yyyyMMdd exists under outputPath, then moves
            // or copies fileName into it as reportName_yyyyMMdd plus the source extension,
            // replacing any file of that name. For example, outputPath C:\out, type 分析レポート, name
            // Setup_拡張子別容量一覧 and source x.csv give
            // C:\out\分析レポート_yyyyMMdd\Setup_拡張子別容量一覧_yyyyMMdd.csv, with folderDate's digits filled
            // in.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, "CS_MoveReportFile");
            string reportFolderPath = outputPath + "\\" + reportTypeName + "_" + folderDate.ToString("yyyyMMdd");
            // The catch clauses run from specific to general. PathTooLongException and
            // DirectoryNotFoundException derive from IOException, so they must stay above the
            // IOException clause to keep their own return codes.
            try
            {
                if (!Directory.Exists(reportFolderPath))
                {
                    Directory.CreateDirectory(reportFolderPath);
                }
            }
            catch (PathTooLongException ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001013, ex.Message));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_DLL_PATHTORONG_EXCEPTION;
            }
            catch (DirectoryNotFoundException)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001014, outputPath));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_DLL_FILENORMALLY_EXCEPTION;
            }
            catch (IOException ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001011, ex.Message));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_FILE_IO_EXCEPTION;
            }
            catch (System.Security.SecurityException ex)
            {
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001012, ex.Message));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_FILE_AUTHORITY_EXCEPTION;
            }
            catch (Exception ex)
            {
                trace.Exception(ex);
                trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001001, ex.Message));
                return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
            }

            //フォルダが違うときだけレポートファイルを移動する。
            if (!workFolder.Equals(reportFolderPath))
            {
                // When workFolder already equals the destination folder, the file stays where it
                // is and RET_NORMAL is returned. The comparison is an exact, case-sensitive string
                // match, so a different spelling of the same folder still moves or copies.
                FileInfo fi = new FileInfo(fileName);
                string toFileName = reportFolderPath + "\\" + reportName + "_" + folderDate.ToString("yyyyMMdd") + fi.Extension;
                try
                {
                    // File.Move and the two-argument File.Copy fail when the destination exists,
                    // so an older report with the same name and date is deleted first and the
                    // newest request wins.
                    if (File.Exists(toFileName))
                    {
                        File.Delete(toFileName);
                    }
                    // Callers pass true for reports freshly built in the work folder, which
                    // removes the source. They pass false for recorded execution reports and the
                    // trace file, which stay where they are.
                    if (isMove)
                    {
                        File.Move(fileName, toFileName);
                    } else
                    {
                        File.Copy(fileName, toFileName);
                    }
                }
                catch (PathTooLongException ex)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001013, ex.Message));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_DLL_PATHTORONG_EXCEPTION;
                }
                catch (DirectoryNotFoundException)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001014, outputPath));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_DLL_FILENORMALLY_EXCEPTION;
                }
                catch (IOException ex)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001011, ex.Message));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_FILE_IO_EXCEPTION;
                }
                catch (System.Security.SecurityException ex)
                {
                    trace.Error(emFE_com_Message.CMessage.CS_GetMessage(emFE_com_Message.CMessage.C_MSG_CODE.CODE_20001012, ex.Message));
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_FILE_AUTHORITY_EXCEPTION;
                }
                catch (Exception ex)
                {
                    trace.Exception(ex);
                    trace.Error("レポート移動処理でエラーが発生しました。" + ex.Message);
                    return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_ERROR;
                }
            }

            return (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL;
        }

        /// <summary>
        /// 指定した設定IDに対して既に分析が行われているかを、指定した設定IDのログイン以前に保持した情報で判断する。
        /// </summary>
        /// <param name="id">対象設定ID</param>
        /// <param name="config">分析以前の設定情報</param>
        /// <returns>true：分析済み</returns>
        private static Boolean CS_IsAlreadyAnalyzed(emFE_api_InterfaceObj.E_SettingsID id, emFE_api_InterfaceObj.CConfig config)
        {
            // True only when the result's IsLastAbalisys flag is set and both recorded database
            // files exist. Callers pass the negation to evteLix, so a set flag with a deleted file
            // counts as not analysed. Empty paths fail File.Exists, so the state left by
            // StopAnalyze or DeleteAnalyzeDB also yields false.
            Boolean ret = config.Results[(int)id].IsLastAbalisys && (File.Exists(config.Results[(int)id].LastAnalisysKeepDatabaseFile)) && (File.Exists(config.Results[(int)id].LastAnalisysTargetDatabaseFile));
            return ret;
        }

        #endregion 上位アプリケーション向け公開メソッド
    }
}
