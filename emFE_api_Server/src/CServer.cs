/*
 * Runs a .NET Remoting TCP server whose state lives in one instance and is reached through static
 * members. Initialyze first tears down earlier state with Finalize and sets up tracing. It then
 * retries process data setup, starts the thread manager and then the scheduler, which is built on
 * it. Last, it opens a binary TCP channel and publishes CServerObj as a single-call service.
 * Finalize undoes these steps in reverse, and GetInstance returns the most recently constructed
 * instance, through which the scheduler and thread manager can be reached.
 */
using System;
using System.Diagnostics;

//リモート
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

//Ep独自
using emFE_api_InterfaceObj;

// その他の
using emFE_com_Trace;
using emFE_com_Message;
using evteLix;

namespace emFE_api_Server
{
    /// サーバー情報
    /// サーバーのインスタンスを保持する
    public class CServer
    {
        /// ポートチャンネル
        private TcpServerChannel m_Channel;

        /// Config情報
        private CConfig m_configOBJ;

        /// 本オブジェクト
        private static CServer m_serverObj;

        /// サーバーの名称
        public static string CS_ServerName
        {
            get
            {
                return m_serverName;
            }
        }
        /// <summary>
        /// Used both as the channel name and as the object URI under which the service is
        /// registered.
        /// </summary>
        private static string m_serverName = "ecoMinder/FE Server";

        /// ポート番号
        public static int CS_PortNum
        {
            get
            {
                return m_portNum;
            }
        }
        /// <summary>
        /// Read from CDefinition once, when static fields are initialized, so later changes to that
        /// setting are not seen.
        /// </summary>
        private static int m_portNum = CDefinition.CS_GetPortNum();

        /// Configオブジェクト
        public CConfig CS_ConfigOBJ
        {
            get
            {
                return m_configOBJ;
            }
            set
            {
                m_configOBJ = value;
            }
        }

        /// サーバスレッド管理オブジェクト
		private dalbeRel.IThreadManage m_threadManager;
        /// サーバスケジュール管理オブジェクト
        private emFE_srv_Schedule.ISchedule m_scheduler;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CServer()
        {
            // サービスのオブジェクトを代入
            CServer.m_serverObj = this;
        }

        /// <summary>
        /// 例外メッセージ出力
        /// </summary>
        /// <param name="e">例外オブジェクト</param>
        public void PutExceptionMessage(Exception e)
        {
            // The text for message 1001 is the composite format string, with the exception message
            // as its first argument.
            Console.WriteLine(CMessage.CS_GetMessage(1001), e.Message);
        }

        /// <summary>
        /// .NETリモーティング用のインスタンス初期化
        /// </summary>
        /// <returns></returns>
        public int Initialyze()
        {
            string strLogFilePath; //ログ情報出力フォルダー
            CTrace.E_TRACE_LEVEL iTracelevel; //トレースレベル

            //トレース情報の取得、失敗した場合は、-1
            try
            {
                // Releases any channel and modules from an earlier run first, since
                // RegisterChannel throws when a channel with the same name is already registered.
                Finalize();

                // ログファイル出力フォルダを取得
                strLogFilePath = CDefinition.CS_GetLogFolder();

                // トレースレベルを取得
                iTracelevel = (CTrace.E_TRACE_LEVEL)CDefinition.CS_GetTraceLevel();

                // Trace Obj Create
                CTrace.CS_Initialize("srv", strLogFilePath, (int)iTracelevel, false);

            }
            catch (Exception)
            {
                // Returns without tracing because tracing may not be set up at this point.
                return -1;
            }

            CTrace cTrace = new CTrace("Initialyze");

            //.NETリモーティングの開始
            try
            {
                int iCnt = 3; //実行試行数
                int iTimeOut = 30; //実行試行感覚時間

                int iRet;
                iRet = CFileOptData.SetProcData();
                // The first call happens before the loop, and each failure sleeps 30 s before
                // calling again; with iCnt = 3 that is at most four calls and 90 s of waiting.
                for (int i = 0; (i < iCnt) && (iRet < 0); iRet = CFileOptData.SetProcData(), i++)
                {
                    System.Threading.Thread.Sleep(new System.TimeSpan(0, 0, iTimeOut));
                }

                //プロセス情報取得結果が正しくない場合はエラーを返す．
                if (iRet < 0) //成功:[0]/失敗:[0]以外
                {
                    cTrace.Error("プロセス情報の取得に失敗しました。");

                    return -1;
                }

                // Threadを作成
                cTrace.Event(CMessage.CS_GetMessage(1019));

                // スレッド管理モジュールの起動
                m_threadManager = new dalbeRel.CThreadManage();
                // Started before the scheduler because the scheduler is constructed with this
                // thread manager.
                m_threadManager.Run();

                // スケジューラモジュールの起動
                m_scheduler = new emFE_srv_Schedule.CSchedule(m_threadManager);
                m_scheduler.Run();

                //バイナリでやりとり
                BinaryServerFormatterSinkProvider pro = new BinaryServerFormatterSinkProvider();
                //.NETリモーティング時のシリアライズを変更
                pro.TypeFilterLevel = TypeFilterLevel.Low;

                // チャンネルを指定
                m_Channel = new TcpServerChannel(CServer.m_serverName, m_portNum, pro);

                // チャネル登録
                ChannelServices.RegisterChannel(m_Channel, false);

                // サービスを登録
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(emFE_api_Server.CServerObj), m_serverName, WellKnownObjectMode.SingleCall);

                
            }
            catch(Exception eExp)
            {
                cTrace.Exception(eExp);

                //スケジューラモジュールを止める             
                if( m_scheduler != null )
                {
                    // Modules are stopped in reverse start order and cleared, so a later Finalize
                    // will not stop them twice.
                    m_scheduler.Stop();
                    m_scheduler = null;
                }
                //スレッド管理モジュールを止める
                if( m_threadManager!=null )
                {
                    m_threadManager.Stop();
                    m_threadManager = null;
                }

                return -1;
            }

            return 0;
        }

        ///<summary>
        /// 終了処理
        ///</summary>
        /// <return>0:処理終了、-1:処理エラー</return>
        public int Finalize()
        {
            CTrace cTrace = new CTrace( "CServer", "Finalize" );
			
            try
            {
                // チャネルの登録解除
                if(m_Channel!=null)
                {
                    // Unregistered first so that no new remote calls arrive while the modules
                    // behind them are stopping.
                    ChannelServices.UnregisterChannel(m_Channel);
                    m_Channel = null;
                }

                //スケジューラモジュールを止める
                if( m_scheduler != null )
                {
                    // The scheduler goes before the thread manager it was constructed with.
                    m_scheduler.Stop();
                    m_scheduler = null;
                }
                //スレッド管理モジュールを止める
                if( m_threadManager!=null )
                {
                    m_threadManager.Stop();
                    m_threadManager = null;
                }
                                
                //トレース出力先が設定されている場合は終了イベントを出力
                if(CTrace.m_strPutTraceFilePath != "")
                {
                    cTrace.Event(CMessage.CS_GetMessage(1020));
                }

            }
            catch( Exception e )
            {
                cTrace.Exception(e);
                // On any exception, fields after the failing step keep their references, and a
                // later call retries them.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// スケジューラー取得
        /// </summary>
        /// <returns></returns>
        public emFE_srv_Schedule.ISchedule GetScheduleObj()
        {
            // Null until Initialyze has started the scheduler, and again after a failed Initialyze
            // or a Finalize.
            return m_scheduler;
        }

        /// <summary>
        /// スレッド管理取得
        /// </summary>
        /// <returns></returns>
        public dalbeRel.IThreadManage GetThreadManageObj()
        {
            return m_threadManager;
        }

        /// <summary>
        /// 本オブジェクト（CServer）を取得
        /// 本オブジェクトはアプリケーションに依存しない文字的バラメータを取得する目的で提供
        /// </summary>
        /// <returns></returns>
        public static CServer GetInstance()
        {
            // Null if no CServer has been constructed; otherwise the instance whose constructor
            // ran last.
            return CServer.m_serverObj;
        }
    }
}
