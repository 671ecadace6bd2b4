/*
 * Queues worker jobs of four function types and runs them one at a time, in arrival order.
 * AddQueue builds a job and enqueues it. Check inspects only the head of the queue: it removes
 * finished jobs, starts a waiting job, or force-stops a running one when the license lapses or a
 * Distinguish end time has passed. Check runs from the 30-second timer started by Run, and
 * AddQueue also calls it directly for immediate jobs. Every access to the shared queue is taken
 * under m_lockQueue, because the timer callback and the public queries run on different threads.
 * Stop disposes the timer and drains the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using emFE_api_InterfaceObj;
using emFE_com_Trace;
using emFE_com_Message;
using emFE_com_License;

namespace dalbeRel
{
    public sealed class CThreadManage : IDisposable , dalbeRel.IThreadManage
    {
        /// <summary>
        /// FIFO of jobs. Only the head is started or supervised by Check, so jobs behind it stay in
        /// Wait until everything ahead of them is dequeued.
        /// </summary>
        private Queue<CThreadObj> m_CS_Queue = new Queue<CThreadObj>();
        /// <summary>
        /// Guards every read and write of m_CS_Queue, including the foreach scans in the query
        /// methods, which would throw if the queue changed mid-enumeration.
        /// </summary>
        private object m_lockQueue = new object();

        private const string m_className = "CThreadManage";

        /// <summary>
        /// Run multiplies this by 1000, so Check fires every 30000 ms.
        /// </summary>
        private const int m_CS_WatchInterval = 30; //間隔(秒)

        /// <summary>
        /// Created by Run. Stop disposes it and sets it to null; Dispose disposes it but keeps the
        /// reference.
        /// </summary>
        private Timer m_timer;



        /// <summary>
        /// Returns 0 on success. Returns -1 when constructing or enqueuing throws, after logging
        /// message 1001 with the exception text. arrangeType is passed only to Arrange jobs.
        /// </summary>
        public int AddQueue(E_SettingsID id, CConfig.CConfigElement configElm, E_FunctionType threadType, CThreadObj.E_ArrangeType arrangeType, E_ExecuteType executeType)
        {
            CTrace trace = new CTrace(m_className, "CS_AddQueue");

            int nReturn = 0;

            try
            {
                CThreadObj thread = null;
                switch (threadType)
                {
                    case E_FunctionType.Distinguish:
                        thread = new CDistinguishThread(id, configElm, executeType);
                        break;
                    case E_FunctionType.Analyze:
                        thread = new CAnalyzeThread(id, configElm, executeType);
                        break;
                    case E_FunctionType.RestoreForce:
                        thread = new CRestoreForceThread(id, configElm, executeType);
                        break;
                    case E_FunctionType.Arrange:
                        thread = new CArrangeThread(id, configElm,arrangeType ,executeType);
                        break;
                }

                // Enqueued under the lock so a concurrent Check pass never sees the queue
                // mid-change.
                lock (m_lockQueue)
                {                    
                    m_CS_Queue.Enqueue(thread);
                }

                // Immediate jobs skip the wait for the next tick; Check runs on the caller's
                // thread. The new job starts at once only if it becomes the head, that is, when
                // nothing ahead of it is still Running or Wait. Check ignores its argument.
                if (executeType == E_ExecuteType.Immediate)
                {
                    Check(new object());
                }

            }
            catch (Exception e)
            {
                trace.Error(CMessage.CS_GetMessage(1001, e.Message));
                nReturn = -1;
            }


            return nReturn;
        }


        public void Run()
        {
            TimerCallback timerDelegate = new TimerCallback(Check);
            // Due time 0 runs the first Check immediately, then every 30 seconds on a thread-pool
            // thread.
            m_timer = new Timer(timerDelegate, null, 0,m_CS_WatchInterval * 1000);
        }

        public void Stop()
        {
            // Disposing the timer first stops further ticks from being scheduled while the queue
            // is drained.
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }

            CThreadObj thread;
            lock(m_lockQueue)
            {
                // Every entry is removed whatever its status, but only Running jobs are stopped.
                // StopForceWait is called while holding the queue lock, so Check and all queries
                // block until each call returns.
                while (m_CS_Queue.Count > 0)
                {
                    thread = m_CS_Queue.Dequeue();
                    if (thread.Status == CThreadObj.E_Status.Running)
                    {
                        thread.StopForceWait();            
                    }
                }
            }
        }

        /// <summary>
        /// The timer callback. Finished heads are dropped until a live head is found; that one is
        /// supervised if Running or started if Wait, and the pass ends.
        /// </summary>
        public void Check(object obj)
        {


            lock (m_lockQueue)
            {
                // Nothing to do for an empty queue.
                if (m_CS_Queue.Count == 0)
                {
                    return;
                }

                bool passDone;                
                CThreadObj thread;
                passDone = false;
                // The loop repeats only after an Aborted or Executed head is dequeued. Every other
                // branch sets passDone, so one pass acts on at most one live job.
                while (!passDone)
                {
                    if (m_CS_Queue.Count == 0)
                    {
                        passDone = true;
                        break;
                    }

                    thread = m_CS_Queue.Peek();

                    // The job is also locked, so its status is changed here only while no other
                    // code holds that job's lock.
                    lock (thread)
                    {
                        // A finished head is removed and the loop moves on to the next entry.
                        if (thread.Status == CThreadObj.E_Status.Aborted)
                        {
                            m_CS_Queue.Dequeue();
                        }
                        else if (thread.Status == CThreadObj.E_Status.Executed)
                        {
                            m_CS_Queue.Dequeue();                        
                        }  
                        else if (thread.Status == CThreadObj.E_Status.Running)                    
                        {
                            // The license is rechecked on every tick while a job runs, so an
                            // expiry mid-run stops it on the next pass.
                            if (!CLicense.CS_IsValidLicense())
                            {
                                if (thread.FunctionType != E_FunctionType.Analyze) //分析キャッシュのピープルはライセンス切れでも止まらないように
                                {
                                    // Analyze jobs are exempt and keep running.
                                    thread.StopForce();
                                }
                            }
                            else if ((thread.FunctionType == E_FunctionType.Distinguish)
                                && (thread.EndTime > thread.StartTime)
                                && (thread.EndTime < System.DateTime.Now))
                            {
                                // The end time counts only when it is later than the start time.
                                // For example, with StartTime at hour 9, EndTime at hour 17 and
                                // the check at hour 18, the job is stopped. If EndTime is not
                                // after StartTime, no deadline applies.
                                thread.StopForce();
                            }
                            // A running head blocks the queue, so later jobs stay waiting.
                            passDone = true;

                        }
                        else if (thread.Status == CThreadObj.E_Status.Wait)
                        {
                            if (!CLicense.CS_IsValidLicense())
                            {
                                if (thread.FunctionType != E_FunctionType.Analyze) //分析キャッシュのピープルはライセンス切れでも止まらないように
                                {
                                    // Marked Aborted but left at the head; the next Check pass
                                    // dequeues it, up to 30 seconds later unless an immediate
                                    // AddQueue triggers a pass sooner.
                                    thread.Status = CThreadObj.E_Status.Aborted;
                                }
                                else
                                {
                                    // Without a valid license, only an Analyze job may still
                                    // start.
                                    thread.Status = CThreadObj.E_Status.Running;
                                    thread.CreateThread();
                                }
                            }
                            else if (thread.FunctionType == E_FunctionType.Distinguish)
                            {                            
                                if ((thread.EndTime > thread.StartTime)
                                && (thread.EndTime < System.DateTime.Now))
                                {
                                    // An expired Distinguish window aborts the job without
                                    // starting it. Because passDone is already true, continue ends
                                    // the loop, and the entry is dequeued on the next pass.
                                    thread.Status = CThreadObj.E_Status.Aborted;
                                    passDone = true;
                                    continue;
                                }
                                else
                                {
                                    thread.Status = CThreadObj.E_Status.Running;
                                    thread.CreateThread();                                 
                                }

                            }
                            else
                            {
                                // Analyze, Arrange and RestoreForce jobs start without any
                                // time-window check.
                                thread.Status = CThreadObj.E_Status.Running;
                                thread.CreateThread();                            
                            }
                            // At most one job is started per pass.
                            passDone = true;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when a job with the same id and type is Running or Wait. Finished entries not yet
        /// dequeued do not count.
        /// </summary>
        public bool IsExistThreadQueue(E_SettingsID id, E_FunctionType type)
        {
            // The lock statement's body is the whole foreach, so the scan and the early return
            // both happen under the lock.
            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Id == id) && (thread.FunctionType == type))
                {
                    if ((thread.Status == CThreadObj.E_Status.Running) || (thread.Status == CThreadObj.E_Status.Wait))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports the first Running job in queue order, mapping its type to an Executing status.
        /// Waiting jobs are skipped. The result is (None, None) when nothing is running, and an
        /// unlisted type gives the job's id with None.
        /// </summary>
        public KeyValuePair<E_SettingsID, E_ServerStatus> GetServerStatus()
        {
            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Status == CThreadObj.E_Status.Aborted) || (thread.Status == CThreadObj.E_Status.Executed))
                {
                    continue;
                }
                else if (thread.Status == CThreadObj.E_Status.Running)
                {
                    switch (thread.FunctionType)
                    {
                        case E_FunctionType.Analyze:
                            return new KeyValuePair<E_SettingsID, E_ServerStatus>(thread.Id, E_ServerStatus.ExecutingAnalyze);

                        case E_FunctionType.Distinguish:
                            return new KeyValuePair<E_SettingsID, E_ServerStatus>(thread.Id, E_ServerStatus.ExecutingDistinguish);

                        case E_FunctionType.Arrange:
                            return new KeyValuePair<E_SettingsID, E_ServerStatus>(thread.Id, E_ServerStatus.ExecutingArragnge);

                        case E_FunctionType.RestoreForce:
                            return new KeyValuePair<E_SettingsID, E_ServerStatus>(thread.Id, E_ServerStatus.ExecutingRestore);

                        default:
                            return new KeyValuePair<E_SettingsID, E_ServerStatus>(thread.Id, E_ServerStatus.None);
                    }
                }
            }

            return new KeyValuePair<E_SettingsID, E_ServerStatus>(E_SettingsID.None, E_ServerStatus.None);
        }

        /// <summary>
        /// The first Running or Wait entry for the id decides the result. Running maps the job's
        /// type to an Executing status, and Wait gives Waiting. None is returned if there is no
        /// such entry.
        /// </summary>
        public E_ServerStatus GetServerStatusByID(E_SettingsID id)
        {
            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Status == CThreadObj.E_Status.Aborted) || (thread.Status == CThreadObj.E_Status.Executed))
                {
                    continue;
                }
                else
                {
                    if ((thread.Id == id) && (thread.Status == CThreadObj.E_Status.Running))
                    {
                        switch (thread.FunctionType)
                        {
                            case E_FunctionType.Analyze:
                                return E_ServerStatus.ExecutingAnalyze;

                            case E_FunctionType.Distinguish:
                                return E_ServerStatus.ExecutingDistinguish;

                            case E_FunctionType.Arrange:
                                return E_ServerStatus.ExecutingArragnge;

                            case E_FunctionType.RestoreForce:
                                return E_ServerStatus.ExecutingRestore;

                            default:
                                return E_ServerStatus.None;
                        }
                    }
                    else if ((thread.Id == id) && (thread.Status == CThreadObj.E_Status.Wait))
                    {
                        return E_ServerStatus.Waiting;
                    }
                }
            }

            return E_ServerStatus.None;
        }

        /// <summary>
        /// Like the one-argument overload, but it also matches the type. For example, an id with a
        /// running Analyze job and a waiting Arrange job gives Waiting when asked for Arrange, but
        /// ExecutingAnalyze from the one-argument overload when the Analyze job comes first in the
        /// queue.
        /// </summary>
        public E_ServerStatus GetServerStatusByID(E_SettingsID id , E_FunctionType type)
        {
            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Status == CThreadObj.E_Status.Aborted) || (thread.Status == CThreadObj.E_Status.Executed))
                {
                    continue;
                }
                else
                {
                    if ((thread.Id == id) && (thread.FunctionType == type)
                        && (thread.Status == CThreadObj.E_Status.Running))
                    {
                        switch (thread.FunctionType)
                        {
                            case E_FunctionType.Analyze:
                                return E_ServerStatus.ExecutingAnalyze;

                            case E_FunctionType.Distinguish:
                                return E_ServerStatus.ExecutingDistinguish;

                            case E_FunctionType.Arrange:
                                return E_ServerStatus.ExecutingArragnge;

                            case E_FunctionType.RestoreForce:
                                return E_ServerStatus.ExecutingRestore;

                            default:
                                return E_ServerStatus.None;
                        }
                    }
                    else if ((thread.Id == id) && (thread.FunctionType == type)
                        && (thread.Status == CThreadObj.E_Status.Wait))
                    {
                        return E_ServerStatus.Waiting;
                    }
                }
            }
            return E_ServerStatus.None;

        }

        /// <summary>
        /// Force-stops only the first Running or Wait job matching both id and type, and always
        /// returns 0. Without a match it does nothing. The job stays in the queue until Check
        /// dequeues it.
        /// </summary>
        public int StopThread(E_SettingsID id, E_FunctionType funcType)
        {
            int nReturn = 0;

            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Id == id) && (thread.FunctionType == funcType))
                {
                    if ((thread.Status == CThreadObj.E_Status.Running) || (thread.Status == CThreadObj.E_Status.Wait))
                    {
                        thread.StopForce();
                        break;
                    }
                }
            }

            return nReturn;
        }

        /// <summary>
        /// Only the first entry matching id and type is used. Running returns the job's own
        /// Progress, Executed and Aborted return 100, and Wait returns 0.
        /// </summary>
        public decimal GetProgress(E_SettingsID id, E_FunctionType funcType)
        {
            decimal dReturn = 0;

            lock (m_lockQueue)
            foreach (CThreadObj thread in m_CS_Queue)
            {
                if ((thread.Id == id) && (thread.FunctionType == funcType))
                {
                    switch (thread.Status)
                    {
                        case CThreadObj.E_Status.Running:
                            dReturn = thread.Progress;
                            break;
                        case CThreadObj.E_Status.Executed:
                        case CThreadObj.E_Status.Aborted:
                            dReturn = 100;
                            break;
                        default:
                            dReturn = 0;
                            break;
                    }
                    return dReturn;
                }
            }
            // No entry left means Check has already dequeued the job, so it is reported as
            // complete. An id that was never queued also yields 100.
            dReturn = 100;
           
            return dReturn;
        }

        /// <summary>
        /// Set by Dispose(bool) so repeated Dispose calls do nothing.
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// 領域の解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); //ファイナライザを呼び出さない
        }

        /// <summary>
        /// 領域の解放
        /// </summary>
        /// <param name="disposing">マネージリソースを開放するかどうか</param>
        private void Dispose(bool disposing)
        {
            if (m_disposed == false)
            {
                // Only the timer is released here. Queued jobs are neither stopped nor removed;
                // Stop does that.
                if (disposing == true)
                {
                    //マネージ状態を解放
                    if (m_timer != null)
                    {
                        m_timer.Dispose();
                    }
                }

                //解放済み
                m_disposed = true;
            }
        }
    }
}
