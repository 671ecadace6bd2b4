/*
 * Runs timed jobs for each settings entry. A timer calls Check every WatchInterval seconds. Check
 * hands due move (Distinguish) and analysis jobs to the thread manager, stops a specified-date
 * move at its end time, and writes the next due time back to the stored configuration. The
 * in-memory list holds three elements per settings ID in fixed slots; Initialyze builds it and the
 * constructor seeds it from the stored configuration. UpdateSchedule recomputes those slots from a
 * new configuration and saves only its schedule part, and CalcDayOfWeekSchedule with GetDayOfWeek
 * handles the weekly case. DateTime(0) marks a slot or config time as unset throughout.
 */
using System;
using System.Collections.Generic;

namespace emFE_srv_Schedule
{
    
    public sealed class CSchedule : IDisposable, ISchedule
    {
        // 監視間隔は間隔(秒)
        private const int m_CS_WatchInterval = 30;
        /// <summary>
        /// Exposes the same constant, so changing the period means editing the const, which also
        /// changes the due window.
        /// </summary>
        public int WatchInterval {
            get { return m_CS_WatchInterval; }
        }

        /// <summary>
        /// スケジュールクラス
        /// </summary>
        public class CScheduleElm
        {
            /// <summary>
            /// Selects what Check does when the element is due: Distinguish elements compute the
            /// next move, and Analyze elements refresh the analysis time.
            /// </summary>
            private dalbeRel.E_FunctionType m_scheduleType;
            /// <summary>
            /// スケジュール種別
            /// </summary>
            public dalbeRel.E_FunctionType ScheduleType {
                get { return m_scheduleType; }
                set { m_scheduleType = value; }
            }

            /// <summary>
            /// Used together with ScheduleType as the thread manager's key, and on its own as the
            /// index into CConfig.Configs.
            /// </summary>
            private emFE_api_InterfaceObj.E_SettingsID m_settingsId;
            /// <summary>
            /// 設定ID
            /// </summary>
            public emFE_api_InterfaceObj.E_SettingsID SettingsId {
                get { return m_settingsId; }
                set { m_settingsId = value; }
            }

            /// <summary>
            /// Next due time; DateTime(0) means unscheduled, which sends Check into its unscheduled
            /// branch instead of the due-window test.
            /// </summary>
            private DateTime m_startDateTime;
            /// <summary>
            /// 開始時刻
            /// </summary>
            public DateTime StartDateTime {
                get { return m_startDateTime; }
                set { m_startDateTime = value; }
            }

            /// <summary>
            /// Time at which Check calls StopThread. Only the move slot of a SpecifyDate setting
            /// whose end is after its start ever gets a nonzero value; DateTime(0) never matches
            /// the window.
            /// </summary>
            private DateTime m_endDateTime;
            /// <summary>
            /// 停止時刻
            /// </summary>
            public DateTime EndDateTime {
                get { return m_endDateTime; }
                set { m_endDateTime = value; }
            }

            /// <summary>
            /// スケジュール設定
            /// </summary>
            /// <param name="id">設定ID</param>
            /// <param name="scheduleType">スケジュール種別</param>
            /// <param name="schedule">実行予定時刻</param>
            public CScheduleElm(emFE_api_InterfaceObj.E_SettingsID id, dalbeRel.E_FunctionType scheduleType, DateTime schedule)
            {
                m_settingsId = id;
                m_scheduleType = scheduleType;
                m_startDateTime = schedule;
                // Every element starts with no end time; the constructor or UpdateSchedule sets
                // one later for a specified-date move.
                m_endDateTime = new DateTime(0);
            }
        }

        /// <summary>
        /// Three elements per settings ID in the order move, analysis, specified stop, so slot (id
        /// - 1) * 3 + k addresses them; the constructor and UpdateSchedule both index by this
        /// layout, and the shown code only ever gives the third slot a DateTime(0) start.
        /// </summary>
        private List<CScheduleElm> m_schedule;
        /// <summary>
        /// Created by Run; Stop disposes it and sets it back to null.
        /// </summary>
        private System.Threading.Timer m_timer;
        private bool m_disposed;
        /// <summary>
        /// Owns the job queues: Check asks it whether a job for an ID and type is already queued,
        /// adds jobs, and stops threads at end times.
        /// </summary>
        private dalbeRel.IThreadManage m_threadManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="threadObj">管理クラスを実装したオブジェクト</param>
        public CSchedule(dalbeRel.IThreadManage threadObj)
        {
            emFE_com_Trace.CTrace trc = new emFE_com_Trace.CTrace("CSchedule", "CSchedule");
            try
            {
                // Always true on a fresh instance, so the list exists before the loop below
                // indexes into it.
                if (m_schedule == null)
                {
                    Initialyze();
                }
                // ファイルから設定を取得する
                emFE_api_InterfaceObj.CConfig tmpConf = new emFE_api_InterfaceObj.CConfig();
                int ret = emFE_api_Config.CConfigAccess.CS_GetConfig(ref tmpConf);
                // A nonzero return means the configuration could not be read, and construction
                // fails with an exception.
                if (ret != 0)
                {
                    throw new NotFiniteNumberException();
                }
                // 各設定の配置転換時刻をセットする
                for (int id = (int)emFE_api_InterfaceObj.E_SettingsID.Settings1; id < (int)emFE_api_InterfaceObj.E_SettingsID.SettingsMax; id++)
                {
                    // Seeds the move slot with the stored NextMove, e.g. id 2 writes slot (2 - 1)
                    // * 3 = 3.
                    m_schedule[(id - 1) * 3].StartDateTime = tmpConf.Configs[id].NextMove;
                    // The end time is copied only for a specified-date schedule whose end is after
                    // its start; otherwise the slot keeps DateTime(0) and Check never stops it.
                    if (tmpConf.Configs[id].ScheduleType == emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate && tmpConf.Configs[id].SpecifiedEndDateTime > tmpConf.Configs[id].SpecifiedStartDateTime)
                    {
                        m_schedule[(id - 1) * 3].EndDateTime = tmpConf.Configs[id].SpecifiedEndDateTime;
                    }
                    // The analysis slot takes the stored NextAnalisys, while the third slot keeps
                    // its DateTime(0) start.
                    m_schedule[(id - 1) * 3 + 1].StartDateTime = tmpConf.Configs[id].NextAnalisys;
                }
                // スレッドマネージャオブジェクトを格納する
                m_threadManager = threadObj;
            }
            catch (Exception e)
            {
                // Construction failures are traced and then rethrown to the caller.
                trc.Exception(e);
                throw e;
            }
        }

        /// <summary>
        /// Only clears the slot list; the timer is left to Stop or Dispose.
        /// </summary>
        ~CSchedule()
        {
            Finalyze();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialyze()
        {
            emFE_com_Trace.CTrace trc = new emFE_com_Trace.CTrace("CSchedule", "Initialyze");
            try
            {
                // The guard makes a second call a no-op that keeps the existing slots.
                if (m_schedule == null)
                {
                    // Each id adds exactly three elements in a fixed order; slot (id - 1) * 3
                    // elsewhere matches this order when the loop's first id is 1.
                    m_schedule = new List<CScheduleElm>();

                    // 各設定の配置転換・解析について3つのスケジュールを作成する
                    // 1つ：設定ID　1つ：スケジュール種別(配置転換、解析)　1つ：開始、終了の切替
                    // 配列に入れる順番に注意
                    for (int id = (int)emFE_api_InterfaceObj.E_SettingsID.Settings1; id < (int)emFE_api_InterfaceObj.E_SettingsID.SettingsMax; id++)
                    {
                        // 配置転換開始
                        m_schedule.Add(new CScheduleElm((emFE_api_InterfaceObj.E_SettingsID)id, dalbeRel.E_FunctionType.Distinguish, new DateTime(0)));
                        // 解析開始
                        m_schedule.Add(new CScheduleElm((emFE_api_InterfaceObj.E_SettingsID)id, dalbeRel.E_FunctionType.Analyze, new DateTime(0)));
                        // 配置転換 指定日時による 配置転換終了時刻
                        m_schedule.Add(new CScheduleElm((emFE_api_InterfaceObj.E_SettingsID)id, dalbeRel.E_FunctionType.SpecifiedStop, new DateTime(0)));
                    }
                }
            }
            catch (Exception e)
            {
                // Traced here and rethrown, so the constructor's own catch traces it again before
                // failing construction.
                trc.Exception(e);
                throw e;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void Finalyze()
        {
            // Drops the slot list; the timer is not stopped here.
            if (m_schedule != null)
            {
                m_schedule.Clear();
                m_schedule = null;
            }
        }

        /// <summary>
        /// スケジュール監視実行
        /// </summary>
        public void Run()
        {
            // 監視開始
            System.Threading.TimerCallback callback = new System.Threading.TimerCallback(Check);
            // A due time of 0 runs Check at once on a thread-pool thread, then every 30 * 1000 =
            // 30000 ms.
            m_timer = new System.Threading.Timer(callback, null, 0, m_CS_WatchInterval * 1000);
        }

        /// <summary>
        /// スケジュール監視終了
        /// </summary>
        public void Stop()
        {
            // 監視終了
            if (m_timer != null)
            {
                // Disposing and clearing the field lets Run start a fresh timer later and makes a
                // repeated Stop harmless.
                m_timer.Dispose();
                m_timer = null;
            }
        }

        /// <summary>
        /// スケジュールチェック：監視時間経過後チェック呼び出し
        /// </summary>
        /// <param name="o">タイマー制御オブジェクト</param>
        public void Check(Object o)
        {
            // One timestamp is taken per tick, so every element is compared against the same now.
            DateTime curDateTime = DateTime.Now;
            DateTime dttime0 = new DateTime(0);

            // 各種スケジュールの実施時刻をチェックする
            foreach (CScheduleElm elem in m_schedule)
            {
                // An element whose job is already queued for this settings ID and type is skipped
                // entirely this tick, including its end-time check.
                if (m_threadManager.IsExistThreadQueue(elem.SettingsId, elem.ScheduleType) == false)
                {
                    // Unscheduled slot: only an Always schedule acts here, queuing a move on each
                    // tick where none is queued, so a continuous schedule is requeued once its
                    // previous job is no longer in the queue.
                    if (elem.StartDateTime == dttime0)
                    {
                        emFE_api_InterfaceObj.CConfig tmpConf = new emFE_api_InterfaceObj.CConfig();
                        int ret = emFE_api_Config.CConfigAccess.CS_GetConfig(ref tmpConf);
                        if (ret != 0)
                        {
                            // A failed read ends the whole tick, so the remaining elements wait
                            // for the next tick.
                            return;
                        }
                        // Settings flagged invalid are never queued from this branch.
                        if (tmpConf.Configs[(int)elem.SettingsId].IsSettingInvalid == false)
                        {
                            if (tmpConf.Configs[(int)elem.SettingsId].ScheduleType == emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always)
                            {
                                // 周期動作の場合
                                if (tmpConf.Configs[(int)elem.SettingsId].ScheduleType == emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always && elem.ScheduleType == dalbeRel.E_FunctionType.Distinguish)
                                {
                                    // Analyze and SpecifiedStop slots of an Always setting do
                                    // nothing in this branch.
                                    m_threadManager.AddQueue(elem.SettingsId, tmpConf.Configs[(int)elem.SettingsId], elem.ScheduleType, dalbeRel.CThreadObj.E_ArrangeType.None, dalbeRel.E_ExecuteType.Schedule);
                                }
                            }
                        }
                    }
                    // 動作確認時刻を超えているかチェック
                    else
                    {
                        // Due when the start lies in the last WatchInterval seconds. With start
                        // 10:00:00, a tick at 10:00:12 tests 09:59:42 <= 10:00:00 <= 10:00:12 and
                        // fires. The tick at 10:00:42 no longer matches, so a job fires once per
                        // start time.
                        if (curDateTime.AddSeconds(-m_CS_WatchInterval) <= elem.StartDateTime && curDateTime >= elem.StartDateTime)
                        {
                            emFE_api_InterfaceObj.CConfig tmpConf = new emFE_api_InterfaceObj.CConfig();
                            // The configuration is re-read, so the queued job gets the current
                            // settings and the next time is derived from the stored values.
                            int ret = emFE_api_Config.CConfigAccess.CS_GetConfig(ref tmpConf);
                            if (ret != 0)
                            {
                                return;
                            }
                            // スレッドキュー設定
                            m_threadManager.AddQueue(elem.SettingsId, tmpConf.Configs[(int)elem.SettingsId], elem.ScheduleType, dalbeRel.CThreadObj.E_ArrangeType.None, dalbeRel.E_ExecuteType.Schedule);

                            // 配置転換の場合
                            if (elem.ScheduleType == dalbeRel.E_FunctionType.Distinguish)
                            {
                                // The switch sets the next move both on the config entry and,
                                // where a next time is known, on the slot.
                                emFE_api_InterfaceObj.CConfig.CConfigElement tmpElm = tmpConf.Configs[(int)elem.SettingsId];
                                switch (tmpElm.ScheduleType)
                                {
                                    case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryDay:
                                        // 次の配置転換時刻をセットする
                                        // 設定ファイル
                                        DateTime nextTime = curDateTime.Date + tmpElm.EverydayStartTime.TimeOfDay;
                                        // Example: with a start time of 10:00 and a tick at
                                        // 10:00:12, today's 10:00 is already past, so the next
                                        // move becomes tomorrow at 10:00.
                                        if (nextTime < curDateTime)
                                        {
                                            // 今日の配置転換を行ったので、計算した時刻が、明日になるように調整する
                                            nextTime = nextTime.AddDays(1);
                                        }
                                        // The stored config and the slot get the same next time.
                                        tmpElm.NextMove = nextTime;
                                        // スケジュールリスト
                                        elem.StartDateTime = nextTime;
                                        break;
                                    // Weekly schedules get the next checked weekday after now from
                                    // CalcDayOfWeekSchedule.
                                    case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryWeek:
                                        // 設定ファイル
                                        tmpElm.NextMove = CalcDayOfWeekSchedule(curDateTime, tmpElm);
                                        // スケジュールリスト
                                        elem.StartDateTime = tmpElm.NextMove;
                                        break;
                                    // One-shot kinds clear the flag and the time in the config;
                                    // elem.StartDateTime keeps its past value, which the due
                                    // window stops matching after 30 seconds.
                                    case emFE_api_InterfaceObj.CConfig.E_ScheduleType.FromCommand:
                                        // 設定ファイル
                                        tmpElm.IsMoveScheduled = false;
                                        tmpElm.NextMove = new DateTime(0);
                                        break;
                                    case emFE_api_InterfaceObj.CConfig.E_ScheduleType.None:
                                        // 設定ファイル
                                        tmpElm.IsMoveScheduled = false;
                                        tmpElm.NextMove = new DateTime(0);
                                        break;
                                    case emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate:
                                        // If this tick is the specified start itself, the one-shot
                                        // move is marked done; otherwise the slot is pointed back
                                        // at the specified start. elem.StartDateTime stays nonzero
                                        // either way, so the end-time check below keeps running
                                        // for this slot.
                                        if (curDateTime.AddSeconds(-m_CS_WatchInterval) <= tmpElm.SpecifiedStartDateTime && curDateTime >= tmpElm.SpecifiedStartDateTime)
                                        {
                                            // 指定日時開始時刻の場合
                                            // 設定ファイル
                                            tmpElm.IsMoveScheduled = false;
                                            tmpElm.NextMove = new DateTime(0);
                                        }
                                        else
                                        {
                                            // 指定日時配置転換の終了時刻
                                            // 設定ファイル
                                            tmpElm.IsMoveScheduled = true;
                                            tmpElm.NextMove = tmpElm.SpecifiedStartDateTime;
                                            // スケジュールリスト
                                            elem.StartDateTime = tmpElm.SpecifiedStartDateTime;
                                        }
                                        break;
                                }
                                // 設定ファイルへ保存
                                emFE_api_Config.CConfigAccess.CS_SaveConfig(tmpConf);
                            }
                            else if (elem.ScheduleType == dalbeRel.E_FunctionType.Analyze)
                            {
                                emFE_api_InterfaceObj.CConfig.CConfigElement tmpElm = tmpConf.Configs[(int)elem.SettingsId];
                                // The same due window is applied to the stored NextAnalisys. If
                                // the stored time is the one just reached, the analysis is marked
                                // done and cleared. Otherwise the slot is reloaded from the stored
                                // value, so a stored time that differs from the slot replaces it.
                                if (curDateTime.AddSeconds(-m_CS_WatchInterval) <= tmpElm.NextAnalisys && curDateTime >= tmpElm.NextAnalisys)
                                {
                                    // 現在比較時刻が次の実解析開始時刻より大きい場合は、解析は行わない
                                    //  0時台が現在時刻より前の状態で、解析時刻のスケジュール変更を行うと、
                                    //  0時台に動作する設定となったとしても１分ズレた場合に、
                                    //  スケジュール時刻 <= 現在比較時刻 <= 現在時刻 となり、
                                    //  0時台を基準とするスケジュール出会っても複数回動作してしまうため
                                    // 設定ファイル
                                    tmpElm.IsAnalysisScheduled = false;
                                    tmpElm.NextAnalisys = new DateTime(0);
                                }
                                else
                                {
                                    // 設定ファイル
                                    tmpElm.IsAnalysisScheduled = true;
                                    // スケジュールリスト
                                    elem.StartDateTime = tmpElm.NextAnalisys;
                                }
                                // 設定ファイルへ保存
                                emFE_api_Config.CConfigAccess.CS_SaveConfig(tmpConf);
                            }
                        }
                        // Runs for each scheduled element after the start test. Only the move slot
                        // of a specified-date setting can have a nonzero EndDateTime, so only it
                        // triggers StopThread, once, inside the same 30-second window.
                        if (curDateTime.AddSeconds(-m_CS_WatchInterval) <= elem.EndDateTime && curDateTime >= elem.EndDateTime)
                        {
                            // 終了指定がある場合は指定時刻で終了をする
                            m_threadManager.StopThread(elem.SettingsId, elem.ScheduleType);
                        }
                    }
                }
            }
        }
        // スケジュール用
        // 指定された次の日時を算出する
        private DateTime CalcDayOfWeekSchedule(DateTime currentTime, emFE_api_InterfaceObj.CConfig.CConfigElement configElm)
        {
            // Day indexes run from Monday 0 to Sunday 6 via GetDayOfWeek; CheckDayOfWeek and
            // EveryWeekStartTimes are indexed the same way, and only the TimeOfDay of each start
            // time is used.
            if (configElm.CheckDayOfWeek[GetDayOfWeek(currentTime)])
            {
                // Strictly before today's time returns today; at or after it, the search moves to
                // later days.
                if (currentTime < currentTime.Date + configElm.EveryWeekStartTimes[GetDayOfWeek(currentTime)].TimeOfDay)
                {
                    // 本日の配置転換時刻より前の場合には、その時刻を返す
                    return currentTime.Date + configElm.EveryWeekStartTimes[GetDayOfWeek(currentTime)].TimeOfDay;
                }
                else
                {
                    // 本日が指定されていて、時刻が現在時刻より過ぎている場合
                    configElm.NextMove = new DateTime(0);

                    // The DateTime(0) written to configElm.NextMove above is overwritten by both
                    // callers, which assign the result to NextMove. The forward search stops at
                    // Sunday. Example: now is Wednesday (2) and Friday (4) is checked, so the
                    // result is today's date plus 2 days at Friday's time.
                    for (int i = GetDayOfWeek(currentTime) + 1; i < 7; i++)
                    {
                        // 本日より仮定後を順次比較して一番近い指定曜日を探す
                        if (configElm.CheckDayOfWeek[i])
                        {
                            // 見つかった場合は次の移転時刻として指定する
                            DateTime nextTime = currentTime.Date + configElm.EveryWeekStartTimes[i].TimeOfDay;
                            return nextTime.AddDays(i - GetDayOfWeek(currentTime));

                        }
                    }
                    // NextMove was just set to DateTime(0) and nothing in between changes it, so
                    // this test always passes and the wrap-around search runs.
                    if (configElm.NextMove == new DateTime(0))
                    {
                        // 本日より仮定後を順次比較して一番近い指定曜日を探したが、
                        // 触れた場合は次の週の曜日を指定する
                        for (int i = 0; i < GetDayOfWeek(currentTime); i++)
                        {
                            // 本日が一番後ろの週なため、再度指定する一周目はの曜日にチェックをする
                            if (configElm.CheckDayOfWeek[i])
                            {
                                // 見つかった場合は次の移転時刻として指定する
                                DateTime nextTime = currentTime.Date + configElm.EveryWeekStartTimes[i].TimeOfDay;
                                // Wrap-around into next week. Example: now is Saturday (5) and
                                // only Monday (0) is checked, so the result is 0 + 7 - 5 = 2 days
                                // ahead.
                                return nextTime.AddDays(i + 7 - GetDayOfWeek(currentTime));
                            }
                        }
                    }
                    if (configElm.NextMove == new DateTime(0))
                    {
                        // 念のため　本日しかなくかつ本日の時刻を過ぎていたら、翌週の本日にセット
                        DateTime nextTime = currentTime.Date + configElm.EveryWeekStartTimes[GetDayOfWeek(currentTime)].TimeOfDay;
                        // Reached only when today is the sole checked day and its time has passed:
                        // the result is the same time one week later.
                        return nextTime.AddDays(7);
                    }
                }
            }
            else // 現在時刻が移転日指定ではない場合
            {
                // Today is not a checked day, so the same forward and wrap-around searches run
                // without the today cases. With no day checked at all, both loops find nothing and
                // DateTime(0) is returned.
                configElm.NextMove = new DateTime(0);
                for (int i = GetDayOfWeek(currentTime) + 1; i < 7; i++)
                {
                    // 次の指定チェック
                    if (configElm.CheckDayOfWeek[i])
                    {
                        // 見つかった場合は次の移転時刻を指定する
                        DateTime nextTime = currentTime.Date + configElm.EveryWeekStartTimes[i].TimeOfDay;
                        return nextTime.AddDays(i - GetDayOfWeek(currentTime));

                    }
                }
                if (configElm.NextMove == new DateTime(0))
                {
                    // 本日より仮定後を順次比較して一番近い指定曜日を探したが、
                    // 触れた場合は次の週の曜日を指定する
                    for (int i = 0; i < GetDayOfWeek(currentTime); i++)
                    {
                        // 本日が一番後ろの曜日なため、再度指定する一周目はの曜日にチェックをする
                        if (configElm.CheckDayOfWeek[i])
                        {
                            // 次の指定チェック
                            // 見つかった場合は次の移転時刻として指定する
                            DateTime nextTime = currentTime.Date + configElm.EveryWeekStartTimes[i].TimeOfDay;
                            return nextTime.AddDays(i + 7 - GetDayOfWeek(currentTime));
                        }
                    }
                }
            }
            // システムバグが発生した場合には、初期値にセット
            return new DateTime(0);
        }

        /// <summary>
        /// 週単位スケジュール曜日取得
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>設定ボックス記載番号　月曜:0 から 日曜:6</returns>
        private int GetDayOfWeek(DateTime date)
        {
            // 指定日時の曜日を、月曜始まりで取得する
            // C#の定義では、日曜スタートのため、変換を行う
            if((int)date.DayOfWeek > 0)
            {
                // 月曜〜土曜は定義値からマイナス１した値とする
                return (int)date.DayOfWeek - 1;
            }
            // 日曜だけは月曜スタートだと、日曜は、６とする
            return 6;
        }

        /// <summary>
        /// スケジュール更新
        /// </summary>
        /// <param name="config">設定値</param>
        /// <remarks>スケジュールコンフィグデータを計算しセットする</remarks>
        public int UpdateSchedule(emFE_api_InterfaceObj.CConfig config)
        {
            // Holds the read or save status returned to the caller; it is 0 only when both
            // succeed.
            int ret = 0;
            // 各設定の配置転換・解析・終了スケジュールにNULLをセットして一旦削除する
            //  配置転換・解析時刻算出
            //  スケジュールに時刻セット
            //  スケジュールフラグの設定
            for (int id = (int)emFE_api_InterfaceObj.E_SettingsID.Settings1; id < (int)emFE_api_InterfaceObj.E_SettingsID.SettingsMax; id++)
            {
                // Each settings entry rewrites its own slots, (id - 1) * 3 through (id - 1) * 3 +
                // 2, and the matching flags and times in config.
                emFE_api_InterfaceObj.CConfig.CConfigElement tmpElm = config.Configs[id];

                // 配置転換・解析・終了スケジュールにNULLをセットして一旦削除する
                //  配置転換・解析時刻算出
                //  スケジュールに時刻セット
                //  スケジュールフラグの設定
                if (tmpElm.IsSettingInvalid)
                {
                    // 設定無効
                    tmpElm.NextMove = new DateTime(0);
                    tmpElm.NextAnalisys = new DateTime(0);
                    tmpElm.IsAnalysisScheduled = false;
                    tmpElm.IsMoveScheduled = false;
                    // An invalid setting clears all three slots, so Check finds DateTime(0) starts
                    // and never queues by time or stops anything for it. An Always schedule is
                    // skipped too, because Check tests IsSettingInvalid there.
                    m_schedule[(id - 1) * 3].StartDateTime = new DateTime(0);
                    m_schedule[(id - 1) * 3 + 1].StartDateTime = new DateTime(0);
                    m_schedule[(id - 1) * 3 + 2].StartDateTime = new DateTime(0);
                    m_schedule[(id - 1) * 3].EndDateTime = new DateTime(0);
                    m_schedule[(id - 1) * 3 + 1].EndDateTime = new DateTime(0);
                    m_schedule[(id - 1) * 3 + 2].EndDateTime = new DateTime(0);
                }
                else
                {
                    // 配置転換
                    tmpElm.NextMove = GetNextDistiguish(tmpElm);
                    // The move flag simply mirrors whether a next move time was found.
                    if (tmpElm.NextMove == new DateTime(0))
                    {
                        tmpElm.IsMoveScheduled = false;
                    }
                    else
                    {
                        tmpElm.IsMoveScheduled = true;
                    }
                    m_schedule[(id - 1) * 3].StartDateTime = tmpElm.NextMove;
                    // Any previous end time is cleared first, so a setting that is no longer
                    // specified-date loses its stop time.
                    m_schedule[(id - 1) * 3].EndDateTime = new DateTime(0);
                    if (tmpElm.ScheduleType == emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate && tmpElm.SpecifiedEndDateTime > tmpElm.SpecifiedStartDateTime)
                    {
                        // As in the constructor, only a specified-date setting whose end is after
                        // its start gets a stop time.
                        m_schedule[(id - 1) * 3].EndDateTime = tmpElm.SpecifiedEndDateTime;
                    }
                    // 解析
                    tmpElm.NextAnalisys = GetNextAnalisys(tmpElm);
                    // The analysis time is not computed here; GetNextAnalisys keeps the stored one
                    // only while it is flagged and still in the future.
                    m_schedule[(id - 1) * 3 + 1].StartDateTime = tmpElm.NextAnalisys;
                    if (tmpElm.NextAnalisys == new DateTime(0))
                    {
                        tmpElm.IsAnalysisScheduled = false;
                    }
                    else
                    {
                        tmpElm.IsAnalysisScheduled = true;
                    }
                    // The specified-stop slot is always reset to unscheduled.
                    m_schedule[(id - 1) * 3 + 2].StartDateTime = new DateTime(0);
                }
            }
            // ロックしつつ、解析スレッドおよび、UIプロセスからのアクセスを止める
            object lockObj = emFE_api_Config.CConfigAccess.m_lockObj;
            // The slots above are already updated before this lock is taken, whatever the save
            // result turns out to be. Holding the lock across the read and the save keeps other
            // users of the same lock from writing in between.
            System.Threading.Monitor.Enter(lockObj);
            try
            {
                emFE_api_InterfaceObj.CConfig tmpConfig = new emFE_api_InterfaceObj.CConfig();
                ret = emFE_api_Config.CConfigAccess.CS_GetConfigNoLock(ref tmpConfig);
                if (ret == 0)
                {
                    // スケジュールに関する部分以外は、上書きしない
                    tmpConfig.CopyScheduleConfiguration(config);
                    // A failed read skips the save, and the read's status is returned.
                    ret = emFE_api_Config.CConfigAccess.CS_SaveConfigNoLock(tmpConfig);
                }
            }
            finally
            {
                // Released in finally, so an exception during the read, copy or save does not
                // leave the lock held.
                System.Threading.Monitor.Exit(lockObj); 
            }
            return ret;
        }
        
        /// <summary>
        /// 次の配置転換実行予定時刻を算出
        /// </summary>
        /// <param name="configElm">設定値</param>
        /// <returns>次の配置転換実行予定時刻</returns>
        private DateTime GetNextDistiguish(emFE_api_InterfaceObj.CConfig.CConfigElement configElm)
        {
            // DateTime(0) is the result for every kind that is not given a time below.
            DateTime nextTime = new DateTime(0);
            DateTime curDateTime = DateTime.Now;
            switch (configElm.ScheduleType)
            {
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryDay:
                     // Same daily rule as in Check: today's time if it is still ahead, else
                     // tomorrow. Example: at 11:00 with a time of 10:00, the result is tomorrow at
                     // 10:00.
                     nextTime = curDateTime.Date + configElm.EverydayStartTime.TimeOfDay;
                    if (nextTime < curDateTime)
                    {
                        nextTime = nextTime.AddDays(1);
                    }
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryWeek:
                    nextTime = CalcDayOfWeekSchedule(curDateTime, configElm);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate:
                    // A specified start already in the past yields DateTime(0), so UpdateSchedule
                    // marks the move unscheduled.
                    if (configElm.SpecifiedStartDateTime >= curDateTime)
                    {
                        nextTime = configElm.SpecifiedStartDateTime;
                    }
                    break;
                // These kinds have no timed move and return DateTime(0); Always is handled by
                // Check's unscheduled branch instead.
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.None:
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always:
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.Now:
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.FromCommand:
                    break;
                default:
                    break;
            }

            return nextTime;
        }

        /// <summary>
        /// 次の解析実行予定時刻を算出
        /// </summary>
        /// <param name="configElm">設定値</param>
        /// <returns>次の解析実行予定時刻</returns>
        private DateTime GetNextAnalisys(emFE_api_InterfaceObj.CConfig.CConfigElement configElm)
        {
            DateTime nextTime = new DateTime(0);
            DateTime curDateTime = DateTime.Now;

            // Only a flagged analysis time still in the future survives; anything else, including
            // a past time, becomes DateTime(0).
            if (configElm.IsAnalysisScheduled && configElm.NextAnalisys > curDateTime)
            {
                nextTime = configElm.NextAnalisys;
            }

            return nextTime;
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless.
            if (!m_disposed)
            {
                if (disposing)
                {
                    // マネージリソースの解放
                    if (m_timer != null)
                    {
                        // Stops further Check callbacks; the slot list is left in place.
                        m_timer.Dispose();
                    }
                }

                // Note disposing is done.
                m_disposed = true;
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization means the finalizer's Finalyze is skipped for an instance
            // that was disposed explicitly.
            System.GC.SuppressFinalize(this);
        }

    }
}
