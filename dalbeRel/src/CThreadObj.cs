/*
 * Serves as the base class for the worker-thread objects: it holds one setting's Id, configuration
 * element, folder paths and share credentials, the CFileOperation instance that subclasses
 * configure, and a lock-guarded Status. CreateThread runs the subclass's Run on a new thread,
 * StopForceWait calls the subclass's StopForce and then joins that thread, and each read of
 * Progress calls UpdateProgress first. Protected helpers connect to and disconnect from the keep
 * folder's network share, tracked by m_isLogin. Others rename, restore or delete the .bk copies of
 * the last analysis files recorded for this Id in a CConfig.
 */
using System;
using System.Linq;
using evteLix;
using emFE_api_InterfaceObj;
using emFE_com_Trace;
using emFE_api_Config;
using emFE_com_Message;

namespace dalbeRel
{
	/// <summary>
	/// 実行中Thread情報を管理するクラスのベースクラス
	/// </summary>
	public abstract class CThreadObj
	{
		/// <summary>
		/// 古いファイル移動方法
		/// </summary>
		public enum E_ArrangeType
		{
			/// <summary>
			/// 移動処理可能対象フォルダなし
			/// </summary>
			None = 0,
			/// <summary>
			/// 古いファイル移動はせず、_MOVEフォルダいかはすべて削除
			/// </summary>
			DeleteMoveFile,
			/// <summary>
			/// 移動したファイルはショートカットにし、空のフォルダもショートカットにし__MOVEフォルダ以下で存在している状態にしない。
			/// </summary>
			Arrange,
			/// <summary>
			/// 移動したファイルはショートカットにし、移動したショートカットを削除する。
			/// </summary>
			ArrageWithDeleteNoShortCutFile
		}
		/// <summary>
		/// Thread関連のクラスで使用するクラスでのメソッド名称
		/// </summary>
		private string m_className = "CThreadObj";
		/// <summary>
		/// Threadオブジェクトに与えた一意な値
		/// </summary>
		private int m_threadId = -1;
		/// <summary>
		/// Thread状態
		/// </summary>
		public enum E_Status
		{
			/// <summary>
			/// Thread実行待ち
			/// </summary>
			Wait = 0,
			/// <summary>
			/// Thread実行中
			/// </summary>
			Running,
			/// <summary>
			/// Thread正常終了
			/// </summary>
			Executed,
			/// <summary>
			/// Thread異常終了
			/// </summary>
			Aborted
		}
		/// <summary>
		/// Read and written only through Status, which takes m_lockObj, so the worker thread and
		/// callers on other threads see a consistent value.
		/// </summary>
		private CThreadObj.E_Status m_status;
		/// <summary>
		/// ステータスへの排他制御用オブジェクト
		/// </summary>
		private object m_lockObj = new object();
		/// <summary>
		/// 機能区分
		/// </summary>
		private E_FunctionType m_functionType;
		/// <summary>
		/// 保管元情報
		/// </summary>
		private string m_targetDir;
		/// <summary>
		/// 保管先情報
		/// </summary>
		private string m_keepDir;
		/// <summary>
		/// ユーザー名情報
		/// </summary>
		private string m_loginId;
		/// <summary>
		/// パスワード情報
		/// </summary>
		private string m_passwd;
		/// <summary>
		/// ドメイン情報
		/// </summary>
		private string m_domainName;
		/// <summary>
		/// 設定ID
		/// </summary>
		private E_SettingsID m_id;
		/// <summary>
		/// 保管サーバ参照先状態
		/// </summary>
		protected int m_progress;
		/// <summary>
		/// 実行可能か
		/// </summary>
		private volatile bool m_isExecutable = true;
		/// <summary>
		/// Thread情報
		/// </summary>
		private System.Threading.Thread m_myThread;
		/// <summary>
		/// 開始時間
		/// </summary>
		private DateTime m_startTime;
		/// <summary>
		/// 終了時間
		/// </summary>
		private DateTime m_endTime;
		/// <summary>
		/// 手動/スケジュール登録区分
		/// </summary>
		private E_ExecuteType m_executeType;
		/// <summary>
		/// 種類名
		/// </summary>
		private string m_typeName = "";

		/// <summary>
		/// 設定ファイルから取得した設定ファイル
		/// </summary>
		private CConfig.CConfigElement m_configObj;
		/// <summary>
		/// ファイル操作の基底クラス
		/// </summary>
		private CFileOperation m_opeObj;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected CThreadObj()
		{
			// With this constructor ConfigObj stays null and Id keeps its default, so members that
			// read them need the other constructor.
			m_opeObj = new CFileOperation();
			m_isExecutable = true;
			m_startTime = new System.DateTime(0);
			m_endTime = new System.DateTime(0);
			m_keepDir = "";
			m_targetDir = "";
			m_domainName = "";
			m_loginId = "";
			m_passwd = "";
		}
		/// <summary>
		/// 種類名
		/// </summary>
		public string TypeName {
			get { return m_typeName; }
			set { m_typeName = value; }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">設定ID</param>
		/// <param name="configElm">設定ファイル値</param>
		/// <param name="type">機能区分</param>
		/// <param name="executeType">手動/スケジュール登録区分</param>
		protected CThreadObj(E_SettingsID id, CConfig.CConfigElement configElm, E_FunctionType type, E_ExecuteType executeType,string typeName)
		{
			/// ファイル操作の基底クラスのインスタンス化
			m_opeObj = new CFileOperation();
			// configElm must be non-null; its directory and credential values are read once here
			// into the fields, so TargetDir, KeepDir and the credentials keep these values even if
			// configElm's properties change later, while ConfigObj keeps the element itself.
			Id = id;
			FunctionType = type;
			// Wait is the starting state until Run sets Executed or Aborted.
			Status = E_Status.Wait;
			ExecuteType = executeType;
			m_configObj = configElm;
			m_isExecutable = true;
			m_startTime = new System.DateTime(0);
			m_endTime = new System.DateTime(0);
			m_keepDir = configElm.KeepDir;
			m_targetDir = configElm.TargetDir;
			m_domainName = configElm.ServDomain;
			m_loginId = configElm.ServUsrName;
			m_passwd = configElm.ServPassword;
			m_typeName = typeName;
		}
		#region プロパティ
		/// <summary>
		/// Thraed状態プロパティ
		/// </summary>
		/// <value>Thread状態プロパティ</value>
		public E_Status Status
		{
			get
			{
				// The same lock is taken on get and set, so a status change made on the worker
				// thread is seen by the thread that polls it.
				lock (m_lockObj)
				{
					return this.m_status;
				}
			}
			set
			{
				lock (m_lockObj)
				{
					this.m_status = value;
				}
			}
		}
		/// <summary>
		/// 機能区分属性
		/// </summary>
		public E_FunctionType FunctionType
		{
			get { return m_functionType; }
			set { m_functionType = value; }
		}
		/// <summary>
		/// 保管元のフォルダパスのプロパティ
		/// </summary>
		public string TargetDir
		{
			get { return m_targetDir; }
			set { m_targetDir = value; }
		}
		/// <summary>
		/// 保管先のフォルダパスのプロパティ
		/// </summary>
		public string KeepDir
		{
			get { return m_keepDir; }
			set { m_keepDir = value; }
		}
		/// <summary>
		/// ユーザID属性
		/// </summary>
		public string LoginId
		{
			get { return m_loginId; }
			set { m_loginId = value; }
		}
		/// <summary>
		/// パスワード属性
		/// </summary>
		public string Passwd
		{
			get { return m_passwd; }
			set { m_passwd = value; }
		}
		/// <summary>
		/// ドメイン属性
		/// </summary>
		public string DomainName
		{
			get { return m_domainName; }
			set { m_domainName = value; }
		}
		/// <summary>
		/// 設定ID属性
		/// </summary>
		public E_SettingsID Id
		{
			get { return m_id; }
			set { m_id = value; }
		}
		/// <summary>
		/// プログレス属性
		/// </summary>
		public decimal Progress
		{
			// Every read first recomputes m_progress from the current file-operation status, so
			// polling Progress is what keeps the value current; the stored int is returned as a
			// decimal.
			get
			{
				//処理中の割合を更新する。
				UpdateProgress();
				return Convert.ToDecimal(m_progress);
			}
		}
		/// <summary>
		/// Threadオブジェクトに与えた一意な値を取得、設定します。
		/// </summary>
		public int ThreadId
		{
			get { return m_threadId; }
			set { m_threadId = value; }
		}
		/// <summary>
		/// Threadオブジェクト
		/// </summary>
		protected System.Threading.Thread MyThread
		{
			get { return m_myThread; }
			set { m_myThread = value; }
		}
		/// <summary>
		/// 開始時間取得・設定
		/// </summary>
		public DateTime StartTime
		{
			get { return m_startTime; }
			set { m_startTime = value; }
		}
		/// <summary>
		/// 終了時間取得・設定
		/// </summary>
		public DateTime EndTime
		{
			get { return m_endTime; }
			set { m_endTime = value; }
		}
		/// <summary>
		/// 手動/スケジュール登録区分
		/// </summary>
		public E_ExecuteType ExecuteType
		{
			get { return m_executeType; }
			set { m_executeType = value; }
		}
		/// <summary>
		/// 設定ファイル属性のInstance属性
		/// </summary>
		public CConfig.CConfigElement ConfigObj
		{
			get { return m_configObj; }
			set { m_configObj = value; }
		}
		/// <summary>
		/// 実行可能か
		/// </summary>
		public bool IsExecutable
		{
			get { return m_isExecutable; }
			set { m_isExecutable = value; }
		}
		/// <summary>
		/// ファイル操作の基本クラスのインスタンス属性
		/// </summary>
		protected CFileOperation FileOperationObj
		{
			get { return m_opeObj; }
			set { m_opeObj = value; }
		}
		#endregion
		/// <summary>
		/// 抽象メソッド
		/// Runを各継承クラスにて実装させる
		/// </summary>
		public abstract void Run();

		/// <summary>
		/// 抽象メソッド
		/// 停止処理を各継承クラスにて実装させる
		/// </summary>
		public abstract void StopForce();
		/// <summary>
		/// 実行中Threadの中より状態の分を取得する抽象メソッドです。
		/// </summary>
		public abstract void UpdateProgress();
		/// <summary>
		/// Threadを作成します。
		/// </summary>
		/// <returns>実行の成否</returns>
		public int CreateThread()
		{
			// Returns 0 once the thread has started, or -1 when construction or Start throws;
			// out-of-memory gets its own message.
			emFE_com_Trace.CTrace trace = new CTrace(m_className, "CreateThread");
			int result = 0;
			try
			{
				//Thread生成
				m_myThread = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
				// Run executes on the new thread and this call returns without waiting; each call
				// replaces m_myThread, so StopForce and StopForceWait act only on the most
				// recently created thread.
				m_myThread.Start();
			}
			catch (OutOfMemoryException)
			{
				trace.Error("メモリが不足しています。");
				result = -1;
			}
			catch (Exception exp)
			{
				trace.Error(emFE_com_Message.CMessage.CS_GetMessage(1001, exp.Message));
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Threadを停止させる処理です。
		/// </summary>
		public void StopForceWait()
		{
			// StopForce only requests the stop; Join then blocks the caller with no timeout until
			// Run returns. If no thread was created, StopForce marks Aborted and nothing is
			// joined.
			StopForce();

			if (MyThread != null)
			{
				// Any started thread that has not yet ended is joined, whatever ThreadState flags
				// it carries.
				if (MyThread.IsAlive)
				{
					MyThread.Join();
				}
			}
		}
		#region 追加
		/// <summary>
		/// ネットワークフォルダへログインするかのフラグ
		/// </summary>
		private bool m_isLogin;
		/// <summary>
		/// ネットワークフォルダにログインする
		/// </summary>
		/// <returns>0:正常</returns>
		protected int LoginNetworkFolder()
		{
			int result = 0;
			emFE_com_Trace.CTrace trace = new CTrace(m_className, "LoginNetworkFolder");
			// Returns 0 without connecting when no login ID is set or KeepDir is not a UNC path;
			// only KeepDir is examined, and TargetDir never causes a login.
			if (LoginId == "")
			{
				//ログインIDの指定ない時は無条件正常終了
				return 0;
			}
			//ネットワークパスかどうか
			if (!KeepDir.StartsWith(@"\\"))
			{
				//無条件で正常終了
				return 0;
			}

			//ログインしていないフォルダパスに対する処理
			try
			{
				// The connection is made to the share root, not to KeepDir itself; dwType 1 is
				// RESOURCETYPE_DISK, and the user is passed as DomainName\LoginId.
				string networkFolderPath = GetNetworkFolderName(KeepDir);
				NativeMethods.NETRESOURCE ns = new NativeMethods.NETRESOURCE();
				ns.dwScope = 0;
				ns.dwType = 1;
				ns.dwDisplayType = 0;
				ns.dwUsage = 0;
				ns.lpLocalName = "";
				ns.lpRemoteName = networkFolderPath;
				ns.lpProvider = null;
				// ネットワーク共有のログインを行う。
				int retCode = NativeMethods.WNetAddConnection2(ref ns, Passwd, DomainName + @"\" + LoginId, 0);
				// A nonzero return code is traced and -1 returned; m_isLogin stays false, so the
				// later logout does nothing.
				if (retCode != 0)
				{
					//ログインエラー
					trace.Error(
						string.Format("ネットワークへのログイン時にエラーが発生しました。{0}",retCode)
						);
					result = -1;
				}
				else
				{
					// Set only on success, so LogoutNetworkFolder cancels only a connection this
					// object made.
					m_isLogin = true;
				}
			}
			catch (Exception exp)
			{
				trace.Error(emFE_com_Message.CMessage.CS_GetMessage(1001, exp.Message));
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// ネットワークフォルダからログアウトする
		/// </summary>
		/// <returns>0:正常</returns>
		protected int LogoutNetworkFolder()
		{
			emFE_com_Trace.CTrace trace = new CTrace(m_className, "LogoutNetworkFolder");
			int result = 0;
			if (!m_isLogin)
			{
				return 0;
			}
			// Cleared before the cancel call, so a failed cancel is reported once and not repeated
			// by a later call; the force argument true closes the connection even if files on it
			// are still open.
			m_isLogin = false;
			//ネットワークパスを取得
			string networkFolderPath = GetNetworkFolderName(KeepDir);
			//ネットワーク共有のログアウトを行う。
			result = NativeMethods.WNetCancelConnection2(networkFolderPath, 0, true);
			// A nonzero result is traced and returned to the caller as it is.
			if (result != 0)
			{
				//ログアウトエラー
				trace.Error(
					string.Format("ネットワークからのログアウト時にエラーが発生しました。{0}", result)
					);
			}
			return result;
		}

		/// <summary>
		/// フォルダパスからネットワークホーム名を取得
		/// </summary>
		/// <param name="folderPath">フォルダパス</param>
		/// <returns>ネットワークホーム名</returns>
		private string GetNetworkFolderName(string folderPath)
		{
			// Climbs DirectoryInfo.Parent until it is null and returns the topmost directory; for
			// a UNC path such as \\srv\share\keep\sub the root is \\srv\share.
			System.IO.DirectoryInfo currentDir = new System.IO.DirectoryInfo(folderPath);
			System.IO.DirectoryInfo top = currentDir.Parent;
			System.IO.DirectoryInfo result = currentDir;
			while (top != null)
			{
				result = top;
				top = result.Parent;
			}
			return result.FullName;
		}
		/// <summary>
		/// 分析元ファイル用退避処理
		/// </summary>
		/// <param name="config"></param>
		protected void BackupAnalyzeDatabase(CConfig config)
		{
			// Each recorded analysis file that exists is renamed to its own name plus ".bk", in
			// the order count, keep, target; any exception, such as an existing .bk file, ends the
			// method silently and skips the files after it.
			try
			{
				//バックアップ作成
				//フォルダ一覧データベース
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysCountFile))
				{
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysCountFile, config.Results[(int)Id].LastAnalisysCountFile + ".bk");
				}
				//保管フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysKeepDatabaseFile))
				{
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysKeepDatabaseFile, config.Results[(int)Id].LastAnalisysKeepDatabaseFile + ".bk");
				}
				//対象フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysTargetDatabaseFile))
				{
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysTargetDatabaseFile, config.Results[(int)Id].LastAnalisysTargetDatabaseFile + ".bk");
				}
			}
			catch (Exception )
			{
				// 無視
			}
		}
		/// <summary>
		/// 分析元ファイル用アイルのリストア処理
		/// </summary>
		protected void RestoreAnalyzeDatabase(CConfig config)
		{
			// For each .bk file that exists, the current file of that name is deleted and the
			// backup renamed back, in the order target, keep, count; exceptions are swallowed, so
			// a failure leaves the remaining files as they were.
			try
			{
				//対象フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysTargetDatabaseFile + ".bk"))
				{
					if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysTargetDatabaseFile))
					{
						System.IO.File.Delete(config.Results[(int)Id].LastAnalisysTargetDatabaseFile);
					}
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysTargetDatabaseFile + ".bk", config.Results[(int)Id].LastAnalisysTargetDatabaseFile);
				}
				//保管フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysKeepDatabaseFile + ".bk"))
				{
					if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysKeepDatabaseFile))
					{
						System.IO.File.Delete(config.Results[(int)Id].LastAnalisysKeepDatabaseFile);
					}
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysKeepDatabaseFile + ".bk", config.Results[(int)Id].LastAnalisysKeepDatabaseFile);
				}
				//フォルダ一覧データベース
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysCountFile + ".bk"))
				{
					if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysCountFile))
					{
						System.IO.File.Delete(config.Results[(int)Id].LastAnalisysCountFile);
					}
					System.IO.File.Move(config.Results[(int)Id].LastAnalisysCountFile + ".bk", config.Results[(int)Id].LastAnalisysCountFile);
				}
			}
			catch (Exception )
			{
				// 無視
			}
		}
		/// <summary>
		/// ファイル移動分析退避ファイル削除
		/// </summary>
		/// <param name="config"></param>
		protected void DeleteAnalyzeDatabaseBackup(CConfig config)
		{
			// Deletes whichever of the three .bk files exist; errors are ignored, and after this
			// call RestoreAnalyzeDatabase has nothing left to put back.
			try
			{
				//対象フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysTargetDatabaseFile + ".bk"))
				{
					System.IO.File.Delete(config.Results[(int)Id].LastAnalisysTargetDatabaseFile + ".bk");
				}
				//保管フォルダデータファイル
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysKeepDatabaseFile + ".bk"))
				{
					System.IO.File.Delete(config.Results[(int)Id].LastAnalisysKeepDatabaseFile + ".bk");
				}
				//フォルダ一覧データベース
				if (System.IO.File.Exists(config.Results[(int)Id].LastAnalisysCountFile + ".bk"))
				{
					System.IO.File.Delete(config.Results[(int)Id].LastAnalisysCountFile + ".bk");
				}
			}
			catch (Exception )
			{
				// 無視
			}
		}
		/// <summary>
		/// 中断・異常終了時に開いたままのレポートファイルを閉じる
		/// </summary>
		protected void AccessAbortFileClose()
		{
			// Closes the four report outputs held by FileOperationObj: move, compressed move,
			// non-move and simulation.
			FileOperationObj.CloseExecMoveReport();
			FileOperationObj.CloseExecCompMoveReport();
			FileOperationObj.CloseExecNonMoveReport();
			FileOperationObj.CloseSimulationReport();
		}

		#endregion
	}
}
