using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using emFE_api_Server;
using emFE_com_Message;
using evteLix;
using emFE_api_InterfaceObj; 

namespace emFE_api_Client
{
	/// <summary>
	/// システム操作モジュールクライアント
	/// </summary>
	public class CClient : ICClient
	{
		// クラス名
	    private const string m_className = nameof(CClient);

		// 通信チャンネル
		private TcpClientChannel m_Channel;
		// URL文字列
		private string m_strServerURL;

		/// <summary>
		/// クラスコンストラクタ
		/// </summary>
		public CClient()
		{
			// Sets up the channel and m_strServerURL, which every remote call below reads, so this
			// must finish before any public method runs.
			Initialyze();
		}
		~CClient()
		{
			// Runs only when the garbage collector finalizes the instance, so the channel stays
			// registered until then; the status code from Finalyze is not used here.
			Finalyze();
		}

		/// <summary>
		/// 例外メッセージを出力
		/// </summary>
		/// <param name="ex">例外オブジェクト</param>
		public static void PutExceptionMessage(Exception ex)
		{
            // The format text for message number 1001 is looked up from CMessage, and ex.Message
            // is passed as its {0} argument before being written to the console.
            Console.WriteLine(CMessage.CS_GetMessage(1001), ex.Message);
		}

		/// <summary>
		/// クラス を初期化します
		/// </summary>
		/// <returns>int(0:成功、-1:クライアント作成失敗、-2:セキュリティエラー)</returns>
		private int Initialyze()
		{
			// パラメータ設定
			// サーバーＩＰアドレス
			string serverAddress = "localhost"; 
			// ポート番号
			int portNum = CServer.CS_PortNum;
			// サーバ名称
			string serverName = CServer.CS_ServerName;

			// A SecurityException from creating or registering the channel is matched by the first
			// catch and gives -2; any other exception falls to the second catch and gives -1.
			try
			{
				// チャネル作成
				m_Channel = new TcpClientChannel("", null);
				// Registration is process-wide through ChannelServices, not tied to this object;
				// passing false registers the channel without asking the remoting layer for secure
				// transport.
				ChannelServices.RegisterChannel(m_Channel, false);
				
				// URL作成
				m_strServerURL = string.Format(CultureInfo.InvariantCulture,
					"tcp://{0}:{1}/{2}",
					serverAddress,
					portNum,
					serverName);

			}
			catch(System.Security.SecurityException ex)
			{
				PutExceptionMessage(ex);
				// The URL was not built yet, so m_strServerURL stays null and later proxy requests
				// fail into their own catch blocks.
				return -2;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				// Same early exit as the security case, with the general failure code.
				return -1;
			}

			return 0;
		}
		/// <summary>
		/// クラス を解放します
		/// </summary>
		/// <returns>int(0:成功、-1:クライアント解放失敗)</returns>
		private int Finalyze()
		{
			// Undoes the registration made in Initialyze; any exception is printed and reported as
			// -1.
			try
			{
				// チャネル解放
				if (m_Channel != null)
				{
					// Skipped when Initialyze failed before the channel object was created.
					ChannelServices.UnregisterChannel(m_Channel);
				}
				// Clearing the field makes a second Finalyze call skip the unregister step.
				m_Channel = null;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				// On failure m_Channel is left as it was, because the exception is thrown before
				// the assignment.
				return -1;
			}
			// 0 means the channel was unregistered or there was none.
			return 0;
		}
		/// <summary>
		/// システム情報を設定します
		/// </summary>
		/// <param name="config">システム情報データ</param>
		/// <returns>int(0:成功、-1:サーバーアクセス失敗)</returns>
		public int PutConfiguration(CConfig config)
		{
			// The proxy from Activator.GetObject does not contact the server by itself; the
			// connection is made by the method call on it, so a server that is not running shows
			// up as an exception there and ends as -1.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// システム情報設定
				iRtn = serverObj.PutConfiguration(config);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			// On success the server's own code is returned unchanged; the client adds only -1.
			return iRtn;
		}

		/// <summary>
		/// システム情報を取得します
		/// </summary>
		/// <param name="config">システム情報データ</param>
		/// <returns>int(0:成功、-1:サーバーアクセス失敗)</returns>
		public int GetConfiguration(ref CConfig config)
		{
			// The config passed by ref is replaced by the object the server hands back through
			// remoting, so the caller reads the result from the same variable.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// システム情報取得
				iRtn = serverObj.GetConfiguration(ref config);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			// GetAnalyzeResult calls this method, so its failures there have already been printed
			// when they reach that caller.
			return iRtn;		
		}

		/// <summary>
		/// 即時で解析を開始
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗、-3:ディレクトリ不存在、-4:ネットワーク接続エラー、-99:不明エラー)</returns>
		public int AnalyzeImmediate(E_SettingsID id)
		{
			// The codes -3, -4 and -99 listed above come from the server; this client itself only
			// produces -1.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 解析開始
				iRtn = serverObj.AnalyzeImmediate(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

		/// <summary>
		/// 指定時刻で解析開始を予約する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="scheduleDate">解析時間</param>
		/// <returns>int(0:成功、-1:失敗、-3:ディレクトリ不存在、-4:ネットワーク接続エラー、-99:不明エラー)</returns>
		public int AnalyzeScheduling(E_SettingsID id, DateTime scheduleDate)
		{
			// The schedule time is forwarded exactly as given; no check is done here that it lies
			// in the future.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 解析予約
				iRtn = serverObj.AnalyzeScheduling(id, scheduleDate);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

		/// <summary>
		/// 解析を中断する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗、-99:不明エラー)</returns>
		public int StopAnalize(E_SettingsID id)
		{
			// Makes the same remote call, serverObj.StopAnalyze, as the StopAnalyze method further
			// down, so both entry points behave alike.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 解析キャンセル
				iRtn = serverObj.StopAnalyze(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 解析結果を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="simulationData">アクセス日サマリファイルアドレス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetAnalyzeResult(E_SettingsID id, ref CSimulation simulationData)
		{
			// Runs in order: ask the server for the source and keep result file paths, load the
			// configuration, clear simulationData, read the source file, then read the keep file
			// only for copy mode with restoration on; the first nonzero code stops the chain.
			int iRtn = 0;
			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// Both paths start empty and are filled by the server through ref.
				string sourceFile = "";
				string keepFile = "";

				// 解析結果ファイル取得
				iRtn = serverObj.GetAnalyzeResult(id, ref sourceFile, ref keepFile);
				// A server failure returns before simulationData is cleared, so the caller's
				// previous data is kept.
				if (iRtn != 0) return iRtn;

				// システム情報取得
				CConfig systemInfo = new CConfig();
				// Goes through this class's own GetConfiguration wrapper, so it opens a second
				// proxy and any exception there is already mapped to -1.
				iRtn = GetConfiguration(ref systemInfo);
				// The configuration is needed before reading, because it supplies the extension
				// lists and size limits used to classify each record.
				if (iRtn != 0) return iRtn;

				// オブジェクト切り抜き
				CConfig.CConfigElement config = systemInfo.Configs[(int)id];

				// 結果読込み
				simulationData.Clear();
				// The limits are cast to ulong before multiplying, so large settings do not
				// overflow int; for example FileSizeFromKB 4 gives 4096 bytes and FileSizeToMB 2
				// gives 2097152 bytes; type 0 fills the Target date lists.
				iRtn = CS_ReadAnalysisData(sourceFile, config.ObjExtensions,
					config.IsCompulsionMovement, config.AryArchiveExt,
					((ulong)config.FileSizeFromKB * 1024),
					((ulong)config.FileSizeToMB * 1024 * 1024),
					ref simulationData, 0);
				// A failed source read returns its code; counts gathered before the failure stay
				// in simulationData.
				if (iRtn != 0) return iRtn;

				// Keep側設定ファイル取得
				if (config.FileMoveMethod == CConfig.E_FileMoveMethod.Copy
				    && config.IsFileRestoration == true)
				{
					// Type 1 fills the Keep date lists, but the system, error, compress and
					// exception counters are shared, so this pass adds to the totals from the
					// source pass.
					iRtn = CS_ReadAnalysisData(keepFile, config.ObjExtensions,
					                           config.IsCompulsionMovement, config.AryArchiveExt,
					                           ((ulong)config.FileSizeFromKB * 1024),
					                           ((ulong)config.FileSizeToMB * 1024 * 1024),
					                           ref simulationData, 1);
					// Same early return as the source pass.
					if (iRtn != 0) return iRtn;
				}
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			// Reached with 0 when every step succeeded, or with -1 from a catch block.
			return iRtn;		

		}
		/// <summary>
		/// アクセス日から判別日を計算する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="fileType">ファイルタイプ</param>
		/// <param name="boundaryDate">保存日数未満の境界シミュレーション日</param>
		/// <param name="strStartDate">採用期間開始日</param>
		/// <param name="strEndDate">採用期間終了日</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int AllowSimulationResult(E_SettingsID id, CConfig.E_FileType fileType,
			DateTime boundaryDate, string strStartDate, string strEndDate)
		{
			// Only forwards the arguments; the start and end dates go to the server as strings
			// without being parsed here.
			int iRtn = 0;
			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 判別日算出
				iRtn = serverObj.AllowSimulationResult(id, fileType, boundaryDate, strStartDate, strEndDate);
				// Returning here gives the same value as falling through to the final return.
				if (iRtn != 0) return iRtn;
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			return iRtn;		

		}
		/// <summary>
		/// 判別対象となる判別日を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="plannedDay">判別対象の判別日</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetPlannedDayForDistinguish(E_SettingsID id, ref DateTime plannedDay)
		{
			// plannedDay is written by the server through ref and is meaningful only when 0 comes
			// back.
			int iRtn = 0;
			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 判別日算出
				iRtn = serverObj.GetPlannedDayForDistinguish(id, ref plannedDay);
				// The early return and the final return give the same result.
				if (iRtn != 0) return iRtn;
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			return iRtn;		
		}
		/// <summary>
		/// 即時で判別処理を開始する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int ExecuteDistinguishImmediate(E_SettingsID id)
		{
			// Starts distinguish processing with no date argument; ExecuteDistinguish below takes
			// an explicit date.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 判別処理開始
				iRtn = serverObj.ExecuteDistinguishImmediate(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

		/// <summary>
		/// 指定判別日で判別処理を開始する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="plannedDay">判別日</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int ExecuteDistinguish(E_SettingsID id, DateTime plannedDay)
		{
			// The planned day is passed through unchanged, for example a value obtained from
			// GetPlannedDayForDistinguish.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 判別処理開始
				iRtn = serverObj.ExecuteDistinguish(id, plannedDay);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 不要ファイルを削除
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int DeleteUnnecessaryFiles(E_SettingsID id)
		{
			// Forwarded to the server's DeleteUnnecessaryFiles; which files count as unnecessary
			// is decided there.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 不要ファイル削除
				iRtn = serverObj.DeleteUnnecessaryFiles(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
        /// <summary>
        /// 強制復元を実施する
        /// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int RestoreForce(E_SettingsID id)
		{
			// Starts the forced restore on the server; its state can be polled with
			// GetRestoreStatus and GetProgressRestore, and it can be stopped with
			// StopRestoreForce.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 強制復元
				iRtn = serverObj.RestoreForce(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
        /// <summary>
        /// 対象外ファイルを整理する
        /// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="isDeleteNotExistShortcut">ショートカット対象外ファイル削除オプション</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int ArrangeNoAdjustmentFiles(E_SettingsID id, bool isDeleteNotExistShortcut)
		{
			// The shortcut option flag is forwarded as given; its progress is read with
			// GetProgressArrange and it can be stopped with StopArrange.
			int iRtn = 0;
			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // 対象外ファイル整理
				iRtn = serverObj.ArrangeNoAdjustmentFiles(id, isDeleteNotExistShortcut);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			return iRtn;		
		}

        /// <summary>
        /// レポートをダンプに出力する
        /// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="reportType">レポート種別</param>
		/// <param name="outputPath">出力先ファイル</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetReports(
			E_SettingsID id,
			ReportType reportType,
			string outputPath)
		{
            // The output path is handed to the server, which writes the report, so the path is
            // used from the server process's point of view.
            int iRtn = 0;

            try
            {
                // サーバ取得
                CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // レポート出力
                iRtn = serverObj.GetReports(id, reportType, outputPath);
            }
            catch (RemotingException ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }
            catch (Exception ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }
            return iRtn;		
		}

        /// <summary>
        /// ログを取得する
        /// </summary>
        /// <param name="outputPath">開いているログファイルのパス(ローカルパス)</param>
        /// <returns>int(0:成功、-1:失敗)</returns>
        public int GetLoggs(ref string outputPath)
        {
            // outputPath is passed by value to the server call and is not reassigned here, so the
            // caller's variable is returned unchanged.
            int iRtn = 0;

            try
            {
                // サーバ取得
                CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);

                // ダンプ作成（設定１）
                ReportType reportType = new ReportType() { IsDebugReport = true };
                // Uses a report type whose only set flag is IsDebugReport and always the first
                // setting number, whatever setting the caller is working on.
                iRtn = serverObj.GetReports(E_SettingsID.Settings1, reportType, outputPath);
            }
            catch (RemotingException ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }
            catch (Exception ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// バージョン情報を取得する
        /// </summary>
        /// <param name="version">バージョン情報</param>
        /// <returns>int(0:成功、-1:失敗)</returns>
        public int GetVersionInfo(ref string version)
        {
            // Purely local: no proxy is created, and there is no try/catch, so an exception while
            // reading the version resource reaches the caller.
            int iRtn = 0;

            Assembly asm = Assembly.GetExecutingAssembly();
            // Reads the version resource of the file the executing assembly was loaded from.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(asm.Location);
            // For example, a product name N and product version 2.1 give "N V2.1".
            version = fvi.ProductName + " V" + fvi.ProductVersion;

            // Always 0 when the method returns normally.
            return iRtn;
        }

		/// <summary>
		/// 実行中の処理状態を取得する
		/// </summary>
		/// <param name="id">実行中の処理が行われている設定番号</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetExecutionInfo(ref E_SettingsID id, ref E_ServerStatus status)
		{
			// Both id and status come back by ref, so the caller learns which setting number is
			// running as well as its state.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetExecutionInfo(ref id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 指定した設定番号の処理状態を取得する
		/// </summary>
		/// <param name="id">処理状態が取得される設定番号</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetExecutionInfoByID(E_SettingsID id, ref E_ServerStatus status)
		{
			// Unlike GetExecutionInfo, the setting number is an input here and only the status is
			// returned.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetExecutionInfoByID(id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 解析処理状態を取得する
		/// </summary>
		/// <param name="id">指定の設定番号が実施している場合のみ状態が返される</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetAnalyzeStatus(E_SettingsID id, ref E_ServerStatus status)
		{
			// Per the parameter note, the server returns a status only when the given setting is
			// the one running analysis.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetAnalyzeStatus(id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 判別処理状態を取得する
		/// </summary>
		/// <param name="id">指定の設定番号が実施している場合のみ状態が返される</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetDistinguishStatus(E_SettingsID id, ref E_ServerStatus status)
		{
			// Same pattern as GetAnalyzeStatus for distinguish processing.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetDistinguishStatus(id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 強制復元処理状態を取得する
		/// </summary>
		/// <param name="id">指定の設定番号が実施している場合のみ状態が返される</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetRestoreStatus(E_SettingsID id, ref E_ServerStatus status)
		{
			// Same pattern for the forced restore started by RestoreForce.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetRestoreStatus(id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 対象外ファイルの移動処理状態を取得する
		/// </summary>
		/// <param name="id">指定の設定番号が実施している場合のみ状態が返される</param>
		/// <param name="status">ステータス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetArrangeStatus(E_SettingsID id, ref E_ServerStatus status)
		{
			// Same pattern for the arrangement started by ArrangeNoAdjustmentFiles.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ステータス取得
				iRtn = serverObj.GetArrangeStatus(id, ref status);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// スケジューリング処理情報を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="analyzeDate">解析処理の予約日時</param>
		/// <param name="distinguishDate">判別処理の予約日時</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetSchedulingInfo(E_SettingsID id, ref DateTime analyzeDate, ref DateTime distinguishDate)
		{
			// Both reservation times come back by ref; they are meaningful only when 0 is
			// returned.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// スケジューリング処理情報取得
				iRtn = serverObj.GetSchedulingInfo(id, ref analyzeDate, ref distinguishDate);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// スケジューリング処理結果を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="analyzeResult">解析処理の結果</param>
		/// <param name="distinguishResult">判別処理の結果</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetSchedulingResult(E_SettingsID id, ref ArrayList analyzeResult, ref ArrayList distinguishResult)
		{
			// The two lists are passed by ref, so the server can hand back new list objects.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// スケジューリング処理結果取得
				iRtn = serverObj.GetSchedulingResult(id, ref analyzeResult, ref distinguishResult);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
        /// <summary>
        /// 対象拡張子リストを設定する
        /// </summary>
        /// <param name="id">設定番号</param>
        /// <param name="extList">拡張子リスト</param>
        /// <returns>0(成功)、-1(サーバーアクセス失敗)、-2(セキュリティエラー)</returns>
        public int SetExtentionsList(E_SettingsID id, SortedList<string, bool> extList)
        {
			// Each key is an extension and its bool is its on/off flag; CS_ReadAnalysisData treats
			// an extension as enabled only when its key is present with the value true.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// リスト設定
				iRtn = serverObj.SetTargetExtentions(id, extList);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			// The -2 in the summary is not produced here; exceptions give -1 and any other value
			// comes from the server.
			return iRtn;
        }

        /// <summary>
        /// アーカイブ対象拡張子リストを設定する
        /// </summary>
        /// <param name="id">設定番号</param>
        /// <param name="extList">拡張子リスト</param>
        /// <returns>0(成功)、-1(サーバーアクセス失敗)、-2(セキュリティエラー)</returns>
        public int SetArchiveExtentionsList(E_SettingsID id, SortedList<string, bool> extList)
        {
            // Same shape as SetExtentionsList, but forwarded to the server's archive extension
            // setter.
            int iRtn = 0;

            try
            {
                // サーバ取得
                CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
                // リスト設定
                iRtn = serverObj.SetArchiveExtentions(id, extList);
            }
            catch (RemotingException ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }
            catch (Exception ex)
            {
                PutExceptionMessage(ex);
                iRtn = -1;
            }

            return iRtn;
        }
		/// <summary>
		/// 拡張子リストを取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="extList">拡張子リスト(ソート済み)</param>
		/// <returns>0(成功)、-1(失敗)</returns>
		public int GetExtentionsList(E_SettingsID id, ref ArrayList extList)
		{
			// The result is built in a SortedList keyed by extension, so duplicates across the two
			// files collapse and the output is ordered by key.
			int iRtn = 0;
			
			// Cleared before anything else, and refilled only after both files have been read, so
			// any failure before the final copy leaves the caller with an empty list.
			extList.Clear();
			
			try
			{
				string sourceFile = "";
				string keepFile = "";
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 拡張子リストファイルパス取得
				iRtn = serverObj.GetExtFiles(id, ref sourceFile, ref keepFile);
				// A server failure returns before either file is opened.
				if (iRtn != 0) return iRtn;

				SortedList<string, string> sortedExtList = new SortedList<string, string>();

				// FROM側拡張子リストファイル読込み
				iRtn = CS_ReadExtFile(sourceFile, ref sortedExtList);
				// Stops before the keep file when the source file cannot be read.
				if (iRtn != 0) return iRtn;

				// TO側拡張子リストファイル読込み
				iRtn = CS_ReadExtFile(keepFile, ref sortedExtList);
				// Adds to the same sorted list; for example, a source file with doc and txt and a
				// keep file with txt and xls give doc, txt, xls.
				if (iRtn != 0) return iRtn;

				foreach (KeyValuePair<string, string> kv in sortedExtList)
				{
					// Keys and values are the same string, so copying the values gives the sorted
					// extensions.
					extList.Add(kv.Value);
				}
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			
			return iRtn;		
		}
		/// <summary>
		/// ソート済み拡張子リストの取得
		/// </summary>
		/// <param name="analyzeFile">アクセス日タブ区切りファイルのパス</param>
		/// <param name="extList">ソート済み拡張子リスト</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		private static int CS_ReadExtFile(string analyzeFile, ref SortedList<string, string> extList)
		{
			// 戻り値
			int iRtn = 0;
			// ファイル情報
			CFileInfo fileInfo = new CFileInfo();
			// Any exception while opening or reading is printed and turned into -1; extensions
			// added before the failure remain in extList.
			try
			{
				// The using block disposes the reader even when an exception leaves the loop.
				using(CFileInfoOpt fileInfoOpt = new CFileInfoOpt())
				{
					// 解析情報ファイル読込み
					fileInfoOpt.OpenReader(analyzeFile);
					// Reads records until ReadFileInfo returns something other than 1, and
					// collects each non-empty extension that is not already a key.
					while(fileInfoOpt.ReadFileInfo(out fileInfo) == 1)
					{
						// 拡張子リスト検索
						if(string.IsNullOrEmpty(fileInfo.Ext) == false && extList.ContainsKey(fileInfo.Ext) == false)
						{
							// 対象リストに無ければ新規追加
							extList.Add(fileInfo.Ext, fileInfo.Ext);
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Unlike CS_ReadAnalysisData, this reader prints the exception before returning
				// -1.
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;
		}

		/// <summary>
		/// 解析中止
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int StopAnalyze(E_SettingsID id)
		{
			// Calls the same server method as StopAnalize above.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 解析中止
				iRtn = serverObj.StopAnalyze(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 強制復元中止
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int StopRestoreForce(E_SettingsID id)
		{
			// The client name differs from the server's: StopRestoreForce calls
			// serverObj.StopRestore.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 強制復元中止
				iRtn = serverObj.StopRestore(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 対象外ファイルの移動中止
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int StopArrange(E_SettingsID id)
		{
			// Stops the arrangement started by ArrangeNoAdjustmentFiles.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 対象外ファイルの移動中止
				iRtn = serverObj.StopArrange(id);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 解析の進捗率を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="progress">進捗率</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetProgressAnalyze(E_SettingsID id, ref Decimal progress)
		{
			// progress is written by the server through ref and is meaningful only when 0 is
			// returned.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 解析進捗取得
				iRtn = serverObj.GetProgressAnalyze(id, ref progress);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// ファイル整理の進捗率を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="progress">進捗率</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetProgressArrange(E_SettingsID id, ref Decimal progress)
		{
			// Same pattern for arrangement progress.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// ファイル整理進捗取得
				iRtn = serverObj.GetProgressArrange(id, ref progress);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 移動処理の進捗率を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="progress">進捗率</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetProgressMove(E_SettingsID id, ref Decimal progress)
		{
			// Same pattern for move progress.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 移動処理進捗取得
				iRtn = serverObj.GetProgressMove(id, ref progress);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 強制復元の進捗率を取得する
		/// </summary>
		/// <param name="id">設定番号</param>
		/// <param name="progress">進捗率</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetProgressRestore(E_SettingsID id, ref Decimal progress)
		{
			// Same pattern for forced restore progress.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 強制復元進捗取得
				iRtn = serverObj.GetProgressRestore(id, ref progress);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
		/// <summary>
		/// 解析情報DBパスを取得する
		/// </summary>
		/// <param name="path">解析情報DBパス</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetDirectoryForAnalyzeDB(ref string path)
		{
			// Calls the server's GetConfiguration directly rather than this class's wrapper, and
			// takes just the database path from the result.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// システム情報取得
				CConfig systemInfo = new CConfig();
				iRtn = serverObj.GetConfiguration(ref systemInfo);
				if(iRtn == 0)
				{
					// path is assigned only on success; on any other code the caller's value is
					// left as it was.
					path = systemInfo.StrAnalyzeDatabasePath;
				}
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

        /// <summary>
        /// フォルダチェックを行う
        /// </summary>
        /// <param name="folderPath">フォルダパス</param>
		/// <param name="userId">ユーザID</param>
		/// <param name="password">パスワード</param>
		/// <param name="domainName">ドメイン名</param>
		/// <returns>int(0:フォルダチェック正常完了、-1:失敗、１：フォルダパス記述誤り、２：不正なパスの指定）</returns>
		public int CheckNetworkFolder(string folderPath, string userId, string password, string domainName)
		{
			// The credentials are forwarded to the server, which performs the folder check.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);

				// フォルダチェック
				iRtn = serverObj.CheckNetworkFolder(folderPath, userId, password, domainName);
                // Remaps two server codes to the positive codes in the summary; 0, -1 and any
                // other value pass through unchanged, for example -3 becomes 1 and -1 stays -1.
                switch (iRtn)
				{
					// Server -2 becomes 2.
					case -2:
						{
							// 不正なパスの指定
							iRtn = 2;
							break;
						}
					// Server -3 becomes 1.
					case -3:
						{
							// フォルダパス記述誤り
							iRtn = 1;
							break;
						}

				}
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

		/// <summary>
		/// ライセンスキーを取得する
		/// </summary>
		/// <param name="licenseKey">ライセンスキー</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int GetLicenseKey(ref string licenseKey)
		{
			// The key is written by the server through ref and is meaningful only when 0 is
			// returned.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				iRtn = serverObj.GetLicenseKey(ref licenseKey);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

		/// <summary>
		/// ライセンスキーを設定する
		/// </summary>
		/// <param name="licenseKey">ライセンスキー</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int SetLicenseKey(string licenseKey)
		{
			// The key is sent as given; whether it is accepted is decided by the server's return
			// code.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				iRtn = serverObj.SetLicenseKey(licenseKey);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}

        /// <summary>
        /// シミュレーションレポート出力処理
        /// </summary>
        /// <param name="id">設定ID</param>
        /// <param name="type">ファイルタイプ</param>
        /// <param name="borderDate">境界日</param>
        /// <param name="outputPath">フルパス</param>
        /// <returns>成否フラグ (0正常、-1エラー)</returns>
        public int GetSimulationReport(E_SettingsID id, CConfig.E_FileType type, DateTime borderDate, string outputPath)
        {
			// The output path is given to the server, which builds and writes the report.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// サーバ処理へ丸投げ
				iRtn = serverObj.GetSimulationReport(id, type, borderDate, outputPath);
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

            // 戻す
            return iRtn;
        }

		/// <summary>
		/// アクセス日タブ区切りファイルよりＮＵＭＭＥＲ対象の解析情報を取得する
		/// </summary>
		/// <param name="analyze_source_file">アクセス日タブ区切りファイルのパス</param>
		/// <param name="extList">対象拡張子リスト</param>
		/// <param name="bMove">アーカイブ処理フラグ</param>
		/// <param name="arcList">アーカイブ対象拡張子リスト</param>
		/// <param name="targetSizeMin">対象最小サイズ</param>
		/// <param name="targetSizeMax">対象最大サイズ</param>
		/// <param name="simulationData">各種情報</param>
		/// <param name="nType">FROM:0、KEEP:1</param>
		/// <returns>int(0:成功、-1:失敗)</returns>
		private static int CS_ReadAnalysisData(string analyze_source_file,
			SortedList<string,bool> extList,
			bool bMove, SortedList<string,bool> arcList,
			UInt64 targetSizeMin, UInt64 targetSizeMax,
			ref CSimulation simulationData, int nType)
		{
			// Sorts each record of one analysis file into CSimulation in a fixed order of tests,
			// and the first test that matches decides where the record is counted.
			CFileInfo fileInfo = new CFileInfo();	// ファイル情報
			int iRtn = 0;

            // The three date lists are picked once by nType, so the loop below writes through
            // these references into either the Target or the Keep lists of simulationData.
            SortedList<DateTime, CSimulationData> targetSimulationListAccess, targetSimulationListUpdate, targetSimulationListCreate;
            // Any nType other than 0 selects the Keep lists.
            if (nType == 0)
            {
                targetSimulationListAccess = simulationData.TargetSimulationListAccess;
                targetSimulationListUpdate = simulationData.TargetSimulationListUpdate;
                targetSimulationListCreate = simulationData.TargetSimulationListCreate;
            }
            else
            {
                targetSimulationListAccess = simulationData.KeepSimulationListAccess;
                targetSimulationListUpdate = simulationData.KeepSimulationListUpdate;
                targetSimulationListCreate = simulationData.KeepSimulationListCreate;
            }
            // The using disposes the reader on every exit, including the early return after a
            // failed open.
            try
			{
				using(CFileInfoOpt fileInfoOpt = new CFileInfoOpt())
				{
					// 解析情報ファイル読込み
					iRtn = fileInfoOpt.OpenReader(analyze_source_file);
					// A nonzero open code is returned before any record is counted.
					if(iRtn != 0) return iRtn;
					// Each record read while ReadFileInfo returns 1 goes through the tests below.
					while(fileInfoOpt.ReadFileInfo(out fileInfo) == 1)
					{
						// The extension is compared in upper case, so lnk and Lnk match too; in
						// the source pass these shortcut records are not counted anywhere, while
						// in the keep pass they go through the tests.
						if(fileInfo.Ext.ToUpper() == "LNK" && nType == 0)
						{
							// 移動対象なら対象外ファイルに集計しない
						}
						else
						{
							// Test order: system flag, then error flag, then a sibling shortcut in
							// the source pass, then archive extension when moving, then size
							// limits, then the extension lists; only records that pass all of them
							// reach the date lists.
							if(fileInfo.SystemFlag == 1)
							{
								// システム領域ファイルは対象外ファイル(システム領域ファイル)に集計
								simulationData.SystemFileNum += 1;
								simulationData.SystemFileSizeB += fileInfo.FileSize;
							}
							else if(fileInfo.ErrorFlag == 1)
							{
								// アクセス不可能なファイルは対象外ファイル(アクセス不可ファイル)に集計
								simulationData.ErrorFileNum += 1;
								simulationData.ErrorFileSizeB += fileInfo.FileSize;
							}
							else if(nType == 0 && File.Exists(fileInfo.FilePath + ".LNK"))
							{
								// ダミーファイルは対象外ファイル(アクセス不可能ファイル)に集計
								simulationData.ErrorFileNum += 1;
								// In the source pass a file whose path plus .LNK exists, for
								// example a.doc next to a.doc.LNK, is added to the error counters
								// too.
								simulationData.ErrorFileSizeB += fileInfo.FileSize;
							}
							else if(bMove && arcList.ContainsKey(fileInfo.Ext) && arcList[fileInfo.Ext] == true)
							{
								// アーカイブ対象なら対象外ファイル(圧縮ファイル)に集計
								simulationData.CompressFileNum += 1;
								// Reached only when bMove is true and the archive list holds the
								// extension with the value true.
								simulationData.CompressFileSizeB += fileInfo.FileSize;
							}
							else if(fileInfo.FileSize <= targetSizeMin || fileInfo.FileSize > targetSizeMax)
							{
								// サイズ条件を満たしていなければ例外ファイル
								simulationData.ExceptionNum += 1;
								// The lower bound is exclusive and the upper inclusive: with 4096
								// and 2097152, a 4096-byte file is counted here, 4097 passes,
								// 2097152 passes and 2097153 is counted here; with a lower bound
								// of 0 an empty file is counted here as well.
								simulationData.ExceptionSizeB += fileInfo.FileSize;
							}
							else
							{
								// 拡張子が対象外ファイルなら対象外ファイル(例外ファイル)に集計
								if(!((extList.ContainsKey(fileInfo.Ext) && extList[fileInfo.Ext] == true) ||
								   (bMove == false && arcList.ContainsKey(fileInfo.Ext) && arcList[fileInfo.Ext] == true)))
								{
									// 拡張子が対象リストに含まれていない、または、OFF
									simulationData.ExceptionNum += 1;
									simulationData.ExceptionSizeB += fileInfo.FileSize;
									// Skips the date lists for this record and moves to the next
									// one; a file passes the test when it is enabled in extList,
									// or when bMove is false and it is enabled in arcList.
									continue;
								}
							    // Every record that gets here is counted once in each of the three
							    // lists, keyed by its exact access, write and create time.
							    CSimulationData simulation;
								// Records with equal keys share one entry; for example, two files
								// of 100 and 300 bytes with the same access time give one entry
								// with FileNum 2 and FileSizeB 400.
								if(targetSimulationListAccess.ContainsKey(fileInfo.AccessTime))
								{
                                    simulation = targetSimulationListAccess[fileInfo.AccessTime];
									simulation.FileNum += 1;
									simulation.FileSizeB += fileInfo.FileSize;
								}
								else
								{
									simulation = new CSimulationData();
									simulation.FileDate = fileInfo.AccessTime;
									simulation.FileNum = 1;
									simulation.FileSizeB = fileInfo.FileSize;
									// A new key starts its entry with this record's count and
									// size.
									targetSimulationListAccess.Add(fileInfo.AccessTime, simulation);
								}
								// 更新日
								if(targetSimulationListUpdate.ContainsKey(fileInfo.WriteTime))
								{
                                    // The write-time list is merged in the same way as the
                                    // access-time list.
                                    simulation = targetSimulationListUpdate[fileInfo.WriteTime];
									simulation.FileNum += 1;
									simulation.FileSizeB += fileInfo.FileSize;
								}
								else
								{
									simulation = new CSimulationData();
									simulation.FileDate = fileInfo.WriteTime;
									simulation.FileNum = 1;
									simulation.FileSizeB = fileInfo.FileSize;
									targetSimulationListUpdate.Add(fileInfo.WriteTime, simulation);
								}
								// 作成日
								if(targetSimulationListCreate.ContainsKey(fileInfo.CreateTime))
								{
                                    // The create-time list is merged in the same way.
                                    simulation = targetSimulationListCreate[fileInfo.CreateTime];
									simulation.FileNum += 1;
									simulation.FileSizeB += fileInfo.FileSize;
								}
								else
								{
									simulation = new CSimulationData();
									simulation.FileDate = fileInfo.CreateTime;
									simulation.FileNum = 1;
									simulation.FileSizeB = fileInfo.FileSize;
									targetSimulationListCreate.Add(fileInfo.CreateTime, simulation);
								}
							}
						}
					}
				}
			}
			catch(Exception)
			{
				// Any exception gives -1 with no console message, and counts added before it
				// remain in simulationData.
				iRtn = -1;
			}

			// 0 when the whole file was read.
			return iRtn;
		}
		/// <summary>
		/// 解析情報DBファイルを削除する
		/// </summary>
		/// <returns>int(0:成功、-1:失敗)</returns>
		public int DeleteAnalyzeDB()
		{
			// Takes no setting number; the server's DeleteAnalyzeDB decides which database file it
			// removes.
			int iRtn = 0;

			try
			{
				// サーバ取得
				CServerObj serverObj = (CServerObj)Activator.GetObject(typeof(CServerObj), m_strServerURL);
				// 解析情報DBファイル削除
				iRtn = serverObj.DeleteAnalyzeDB();
			}
			catch(RemotingException ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}
			catch(Exception ex)
			{
				PutExceptionMessage(ex);
				iRtn = -1;
			}

			return iRtn;		
		}
	}	
}
