/*
 * Holds the tool's serializable settings: a pair of per-setting condition objects (CConfigElement)
 * and a matching pair of last-run result records (CResult) at the same indices, plus shared mail,
 * SMTP, speed, path and license values. The constructor builds both pairs with defaults. After
 * stored data is loaded, SyncronizedSettingNum trims or pads the two arrays back to length 2, so
 * code that works by index can rely on that length. CopyBasicConfiguration and
 * CopyScheduleConfiguration merge selected parts of another CConfig into this one, and the first
 * also deletes stale result files when folders change. The Equals overrides compare field by
 * field, going from CConfig down into each element and result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace emFE_api_InterfaceObj
{
	/// <summary>
	/// ツールの設定クラス
	/// </summary>
	[ Serializable ]
	public class CConfig
	{
		#region List

		/// <summary>
		/// ファイル種別条件
		/// </summary>
		public enum E_FileType
		{
			/// <summary>
			/// Members take integers in declaration order from 0, so NotAccess is 0 and Create is
			/// 5. A serializer writing these fields stores those integers, so inserting or
			/// reordering members changes what saved settings mean.
			/// </summary>
			NotAccess   ,
			Access      ,
			NotUpdate   ,
			Update      ,
			NotCreate   ,
			Create
		} ;

		/// <summary>
		/// 日付条件
		/// </summary>
		public enum E_DateCondition
		{
			Access		,
			Update		,
			Create
		} ;

		/// <summary>
		/// ファイル転送方法
		/// </summary>
		public enum E_FileMoveMethod
		{
			/// <summary>
			/// ShotcutMove is the first member, so it is both the integer 0 and the transfer method
			/// the CConfigElement constructor assigns by default.
			/// </summary>
			ShotcutMove			,
			Copy				,
			MoveOnly			,
			SymbolicLinkMove
		} ;

		/// <summary>
		/// ファイル復元情報
		/// </summary>
		public enum E_FileRestoration
		{
			Restore		,
			NotRestore
		} ;

		/// <summary>
		/// 実行スケジュール種別
		/// </summary>
		public enum E_ScheduleType
		{
			/// <summary>
			/// None is the schedule type a new CConfigElement starts with. Nothing in this class
			/// branches on these members.
			/// </summary>
			FromCommand	,
			EveryDay	,
			EveryWeek	,
			SpecifyDate	,
			Always		,
			Now			,
			None
		} ;

		/// <summary>
		/// 期間単位値
		/// </summary>
		public enum E_TermVal
		{
			/// <summary>
			/// Year is the default term unit set by the CConfigElement constructor, where it is
			/// paired with a PastVal of 1.
			/// </summary>
			Year	,
			Month	,
			Day
		} ;

		#endregion

		/// <summary>
		/// The constructor fills this with the folder returned by CDefinition.CS_GetWorkFolder.
		/// CopyBasicConfiguration copies it from the incoming config, and Equals compares it.
		/// </summary>
		private string m_strAnalyzeDatabasePath ;	// 解析情報データベースフォルダパス

		/// <summary>
		/// 移動先・復元元フォルダ操作速度タイプ
		/// </summary>
		public enum E_OpeSpeedType
		{
			/// <summary>
			/// Normal is the integer 0, so it is also what m_opeSpeedType holds when nothing
			/// assigns it, as in the constructor.
			/// </summary>
			Normal		,	// 通常速度
			Balance			// 負荷軽減速度
		}

		/// <summary>
		/// The constructor does not set this, so a new object starts at Normal.
		/// CopyBasicConfiguration does not copy it, so a merge keeps the current speed type.
		/// </summary>
		E_OpeSpeedType	m_opeSpeedType ;	// 処理速度タイプ
		/// <summary>
		/// The constructor default is 75. Equals compares it, but CopyBasicConfiguration leaves it
		/// unchanged.
		/// </summary>
		int m_procTime ;			// frmMainで使うポーリングのスリープタイム
		/// <summary>
		/// The constructor default is 2. Like ProcTime, it is compared in Equals but not taken over
		/// by CopyBasicConfiguration.
		/// </summary>
		int m_diskQueueLength ;		// 移動先，復元元のディスクビジー率監視のパフォーマンスデータ取得用インスタンス
		/// <summary>
		/// The mail flags below start false because the constructor does not assign them.
		/// CopyBasicConfiguration copies every one of them from the incoming config.
		/// </summary>
		bool m_isSendMail ;			// メールを送信する
		bool m_isCompleteMail ;		// ここまで正常終了した時は成功メールを送信する
		bool m_isWarningMail ;		// 警告が出たときは警告メールを送信する
		bool m_isErrorMail ;		// エラーが出たときはエラーメールを送信する
		bool m_isLicenseMail ;		// 異常終了したときは警告メールを送信する
		string m_fromMailAddress ;	// メールを送信するときの送信者
		string m_toMailAdress1 ;	// メールを送信するときの宛先１
		string m_toMailAdress2 ;	// メールを送信するときの宛先２
		string m_toMailAdress3 ;	// メールを送信するときの宛先３
		string m_SMTPServerName ;	// メール送信サーバーSMTP
		/// <summary>
		/// The initializer sets 25 and the constructor assigns 25 again. CopyBasicConfiguration
		/// overwrites it with the incoming port number.
		/// </summary>
		int m_SMTPPortNo = 25 ;		// メール送信サーバー接続ポート：通常は25
		bool m_isSMTPAuth ;			// SMTPSSL
		string m_SMTPLoginID ;		// メール送信サーバーログインID
		string m_SMTPPasswd ;		// メール送信サーバーパスワード
		/// <summary>
		/// Neither copy method takes the license from another config, so a merged session keeps its
		/// own key. Equals does include it.
		/// </summary>
		string m_license = "" ;		// ライセンスキー

		/// <summary>
		/// 解析情報データベースフォルダパスプロパティ
		/// </summary>
		public string StrAnalyzeDatabasePath
		{
			get{ return( m_strAnalyzeDatabasePath ) ;}
			set{ m_strAnalyzeDatabasePath = value ;}
		}

		/// <summary>
		/// 処理速度タイププロパティ
		/// </summary>
		public E_OpeSpeedType OpeSpeedType
		{
			get { return m_opeSpeedType ; }
			set { m_opeSpeedType = value ; }
		}

		/// <summary>
		/// frmMainで使うポーリングのスリープタイムプロパティ
		/// </summary>
		public int ProcTime
		{
			get { return m_procTime ; }
			set { m_procTime = value ; }
		}

		/// <summary>
		/// 移動先，復元元のディスクビジー率監視のパフォーマンスデータ取得用インスタンスプロパティ
		/// </summary>
		public int DiskQueueLength
		{
			get { return m_diskQueueLength ; }
			set { m_diskQueueLength = value ; }
		}

		/// <summary>
		/// メールを送信するプロパティ
		/// </summary>
		public bool IsSendMail
		{
			get { return m_isSendMail ; }
			set { m_isSendMail = value ; }
		}

		/// <summary>
		/// ここまで正常終了した時は成功メールを送信するプロパティ
		/// </summary>
		public bool IsCompleteMail
		{
			get { return m_isCompleteMail ; }
			set { m_isCompleteMail = value ; }
		}

		/// <summary>
		/// 警告が出たときは警告メールを送信するプロパティ
		/// </summary>
		public bool IsWarningMail
		{
			get { return m_isWarningMail ; }
			set { m_isWarningMail = value ; }
		}

		/// <summary>
		/// エラーが出たときはエラーメールを送信するプロパティ
		/// </summary>
		public bool IsErrorMail
		{
			get { return m_isErrorMail ; }
			set { m_isErrorMail = value ; }
		}

		/// <summary>
		/// 異常終了したときは警告メールを送信するプロパティ
		/// </summary>
		public bool IsLicenseMail
		{
			get { return m_isLicenseMail ; }
			set { m_isLicenseMail = value ; }
		}

		/// <summary>
		/// メールを送信するときの送信者プロパティ
		/// </summary>
		public string FromMailAddress
		{
			get { return m_fromMailAddress ; }
			set { m_fromMailAddress = value ; }
		}

		/// <summary>
		/// メールを送信するときの宛先１プロパティ
		/// </summary>
		public string ToMailAdress1
		{
			get { return m_toMailAdress1 ; }
			set{ m_toMailAdress1 = value ;}
		}

		/// <summary>
		/// メールを送信するときの宛先２プロパティ
		/// </summary>
		public string ToMailAdress2
		{
			get { return m_toMailAdress2 ; }
			set{ m_toMailAdress2 = value ;}
		}

		/// <summary>
		/// メールを送信するときの宛先３プロパティ
		/// </summary>
		public string ToMailAdress3
		{
			get { return m_toMailAdress3 ; }
			set { m_toMailAdress3 = value ; }
		}

		/// <summary>
		/// メール送信サーバーSMTPプロパティ
		/// </summary>
		public string SMTPServerName
		{
			get { return m_SMTPServerName ; }
			set { m_SMTPServerName = value ; }
		}

		/// <summary>
		/// メール送信サーバー.SMTP認証プロパティ
		/// </summary>
		public bool  IsSMTPAuth
		{
			get { return m_isSMTPAuth ; }
			set { m_isSMTPAuth = value ; }
		}

		/// <summary>
		/// メール送信サーバーログインIDプロパティ
		/// </summary>
		public string SMTPLoginID
		{
			get { return m_SMTPLoginID ; }
			set { m_SMTPLoginID = value ; }
		}

		/// <summary>
		/// メール送信サーバーパスワードプロパティ
		/// </summary>
		public string SMTPPasswd
		{
			get { return m_SMTPPasswd ; }
			set { m_SMTPPasswd = value ; }
		}

		/// <summary>
		/// メール送信サーバー接続ポートプロパティ
		/// </summary>
		public int SMTPPortNo
		{
			get{ return( m_SMTPPortNo ) ;}
			set{ m_SMTPPortNo = value;}
		}

		/// <summary>
		/// 設定情報配列プロパティ
		/// </summary>
		public CConfigElement[] Configs
		{
			// The setter swaps the array reference without resizing. An array of another length
			// breaks the two-entry assumption of the index loops until SyncronizedSettingNum runs.
			get{ return( m_Configs ) ;}
			set{ m_Configs = value ;}
		}

		/// <summary>
		/// ライセンスキープロパティ
		/// </summary>
		public string License{
			get { return m_license ; }
			set { m_license = value ; }
		}

		/// <summary>
		/// Builds two CConfigElement entries named by index and two empty CResult entries, then
		/// sets the scalar defaults. The mail and SMTP strings start as empty strings rather than
		/// null.
		/// </summary>
		public CConfig()					// 設定のデフォルトコンストラクタ
		{
			// Index ii of m_results holds the last-run record for m_Configs[ii].
			// CopyBasicConfiguration relies on that pairing when it clears results one index at a
			// time.
			m_Configs = new CConfigElement[ 2 ] ;
			m_results = new CResult[ 2 ] ;
			for ( int ii = 0 ; ii < 2 ; ii ++ ) {
				m_Configs[ ii ] = new CConfigElement() ;
				// The name is the fixed prefix followed by the index, so the two entries end in 0
				// and 1.
				m_Configs[ ii ].EditName = "ユーザ設定" + ii.ToString() ;
				m_results[ ii ] = new CResult() ;
			}
			// frmMainで使うポーリングのスリープタイムの初期化
			m_procTime = 75 ;
			// 移動先，復元元のディスクビジー率監視のパフォーマンスデータ取得用インスタンスの初期化
			m_diskQueueLength = 2 ;
			// メールを送信する設定の初期化
			m_strAnalyzeDatabasePath = CDefinition.CS_GetWorkFolder() ;	// 解析情報データベースフォルダパス：初期値はワークフォルダ
			// for Web
			m_fromMailAddress = "" ;
			// These start empty, not null. Equals compares strings by value, so an empty string
			// and null count as different.
			m_toMailAdress1 = "" ;
			m_toMailAdress2 = "" ;
			m_toMailAdress3 = "" ;
			m_SMTPLoginID = "" ;
			m_SMTPPasswd = "" ;
			m_SMTPServerName = "" ;
			m_SMTPPortNo = 25 ;
			m_license = "" ;
		}

		// ユーザ設定数設定の変更をフォローして，設定配列・結果配列のサイズを変更する
		public void	SyncronizedSettingNum()
		{
			// Pads a shorter settings array: existing elements keep their positions, and new
			// elements are created only for the missing indices. Example: a loaded array of length
			// 1 becomes length 2, with the old element at index 0 and a fresh element named with
			// suffix 1 at index 1.
			if ( m_Configs.GetLength( 0 ) < 2 ) {
				CConfigElement[]	tmpSetting = new CConfigElement[ 2 ] ;
				for ( int ii = 0 ; ii < m_Configs.GetLength( 0 ) ; ii ++ ) {
					// Element references are copied, not cloned, so the same CConfigElement
					// objects move into the new array.
					tmpSetting[ ii ] = m_Configs[ ii ] ;
				}
				for ( int ii = m_Configs.GetLength( 0 ) ; ii < 2 ; ii ++ ) {
					tmpSetting[ ii ] = new CConfigElement() ;
					tmpSetting[ ii ].EditName = "ユーザ設定" + ii.ToString() ;
				}
				m_Configs = tmpSetting ;
			}
			else if ( m_Configs.GetLength( 0 ) > 2 ) {
				// Trims a longer array to its first two entries. Elements at index 2 and above are
				// dropped, not merged. Example: an array of length 3 keeps indices 0 and 1 and
				// discards index 2.
				CConfigElement[]	tmpSetting = new CConfigElement[ 2 ] ;
				for ( int ii = 0 ; ii < tmpSetting.GetLength( 0 ) ; ii ++ ) {
					tmpSetting[ ii ] = m_Configs[ ii ] ;
				}
				m_Configs = tmpSetting ;
			}

			// Results get the same pad-or-trim treatment, independently of m_Configs. After this
			// call both arrays have length 2 and their indices pair up again. New CResult slots
			// carry no name and have empty file names.
			if ( m_results.GetLength( 0 ) < 2 ) {
				CResult[]	tmpSetting = new CResult[ 2 ] ;
				for ( int ii = 0 ; ii < m_results.GetLength( 0 ) ; ii ++ ) {
					tmpSetting[ ii ] = m_results[ ii ] ;
				}
				for ( int ii = m_results.GetLength( 0 ) ; ii < 2 ; ii ++ ) {
					tmpSetting[ ii ] = new CResult() ;
				}
				m_results = tmpSetting ;
			}
			else if ( m_results.GetLength( 0 ) > 2 ) {
				CResult[]	tmpSetting = new CResult[ 2 ] ;
				for ( int ii = 0 ; ii < tmpSetting.GetLength( 0 ) ; ii ++ ) {
					tmpSetting[ ii ] = m_results[ ii ] ;
				}
				m_results = tmpSetting ;
			}
		}

		/// <summary> 
		/// 基本設定のみをコピーする．
		/// </summary>
		/// <param name="newConfig">開いているセッションと違う内容を含む，新規または開いた設定ファイルのObject</param>
		/// <returns>処理完了ステータス (+: 警告, -: エラー, 0: 正常)</returns>
		public int CopyBasicConfiguration( CConfig newConfig )
		{
			// This stays 0, so the method only ever returns 0 for success or -2 for failure.
			int		iStatus = 0 ;

			// Any exception, such as a failed file deletion or a null or too-short
			// newConfig.Configs, ends in -2. Steps already done, such as deleted files or replaced
			// Results entries, are not undone.
			try {
				// 移動タスクだけ分岐してコピー
				for ( E_SettingsID ii = E_SettingsID.Settings1 ; (int)ii < 2 ; ii ++ ) {
					// String != compares by value, so a change in either the target folder or the
					// keep folder, including null versus empty, marks the stored results for that
					// index as stale.
					if ( newConfig.Configs[ (int)ii ].TargetDir != Configs[ (int)ii ].TargetDir || 
							newConfig.Configs[ (int)ii ].KeepDir != Configs[ (int) ii ].KeepDir ) {
						// File.Exists returns false for an empty or null path, so a fresh CResult
						// with all-empty names deletes nothing here.
						if ( System.IO.File.Exists( Results[ (int)ii ].LastAnalisysKeepDatabaseFile ) ) {
							System.IO.File.Delete( Results[ (int)ii ].LastAnalisysKeepDatabaseFile ) ;
						}
						if ( System.IO.File.Exists( Results[ (int)ii ].LastAnalisysTargetDatabaseFile ) ) {
							System.IO.File.Delete( Results[ (int)ii ].LastAnalisysTargetDatabaseFile ) ;
						}
						if ( System.IO.File.Exists( Results[ (int)ii ].LastCompMoveReportFileName ) ) {
							System.IO.File.Delete( Results[ (int)ii ].LastCompMoveReportFileName ) ;
						}
						if ( System.IO.File.Exists( Results[ (int)ii ].LastMoveReportFileName ) ) {
							System.IO.File.Delete( Results[ (int)ii ].LastMoveReportFileName ) ;
						}
						if ( System.IO.File.Exists( Results[ (int)ii ].LastNonMoveReportFileName ) ) {
							System.IO.File.Delete( Results[ (int)ii ].LastNonMoveReportFileName ) ;
						}
						// Replacing the entry resets the flags, times and every file name for this
						// index only; the other index keeps its results. Only the five files above
						// are deleted from disk. The count file and the two extension text files
						// lose their names in the record but stay on disk.
						Results[ (int)ii ] = new emFE_api_InterfaceObj.CConfig.CResult();
					}
				}

				// Takes newConfig's array by reference, not as a copy. Afterwards both objects
				// share the same element objects, so edits through either one show in the other.
				// An array of another length is taken as it is.
				this.Configs				= newConfig.Configs				;

				// The mail, SMTP and analyze database path settings follow. ProcTime,
				// DiskQueueLength, OpeSpeedType, License and Results are not taken from newConfig.
				this.IsSendMail				= newConfig.IsSendMail			;
				this.IsCompleteMail			= newConfig.IsCompleteMail		;
				this.IsErrorMail			= newConfig.IsErrorMail			;
				this.IsLicenseMail			= newConfig.IsLicenseMail		;
				this.IsWarningMail			= newConfig.IsWarningMail		;
				this.IsSMTPAuth				= newConfig.IsSMTPAuth			;
				this.SMTPLoginID			= newConfig.SMTPLoginID			;
				this.SMTPPasswd				= newConfig.SMTPPasswd			;
				this.SMTPPortNo				= newConfig.SMTPPortNo			;
				this.SMTPServerName			= newConfig.SMTPServerName		;
				this.FromMailAddress		= newConfig.FromMailAddress		;
				this.ToMailAdress1			= newConfig.ToMailAdress1		;
				this.ToMailAdress2			= newConfig.ToMailAdress2		;
				this.ToMailAdress3			= newConfig.ToMailAdress3		;
				this.StrAnalyzeDatabasePath	= newConfig.StrAnalyzeDatabasePath	;
			}
			catch( Exception ) {
				return( -2 ) ;
			}

			return( iStatus ) ;
		}

		/// <summary> 
		/// 解析・移動の実行予約のみをコピーする．
		/// </summary>
		/// <param name="newConfig">開いているセッションと違う内容を含む，新規または開いた設定ファイルのObject</param>
		/// <returns>処理完了ステータス (+: 警告, -: エラー, 0: 正常)</returns>
		public int CopyScheduleConfiguration( CConfig newConfig )
		{
			// This stays 0, so the method returns 0 on success and -2 if any step throws.
			int		iStatus = 0 ;

			try {
				// ユーザ設定１は予約しない設定
				for ( int ii = 1 ; ii < 2 ; ii ++ ) {
					// Only the four reservation fields are copied. ScheduleType, the start times
					// and the day-of-week choices stay as they are in this config.
					Configs[ ii ].IsAnalysisScheduled		= newConfig.Configs[ ii ].IsAnalysisScheduled	;
					Configs[ ii ].NextAnalisys				= newConfig.Configs[ ii ].NextAnalisys			;
					Configs[ ii ].NextMove					= newConfig.Configs[ ii ].NextMove				;
					Configs[ ii ].IsMoveScheduled			= newConfig.Configs[ ii ].IsMoveScheduled		;
				}
			}
			catch( Exception ) {
				return( -2 ) ;
			}

			return( iStatus ) ;
		}

		/// <summary>
		/// 解析条件設定クラス
		/// </summary>
		[ Serializable ]
		public class CConfigElement
		{
			#region 変数ここから
			private string m_editName ;					// ユーザ設定名称
			private bool m_isSettingInvalid ;			// 設定無効
			private string m_targetDir ;				// 解析対象先フォルダ名
			private string m_keepDir ;					// 戻す期間のファイルを移動するフォルダ名
			private string m_servUsrName ;				// サーバユーザ名
			private string m_servPassword ;				// サーバパスワード
			private string m_servDomain ;				// サーバドメイン
			/// <summary>
			/// The constructor sets the lower bound to 4 and the upper bound to 4096.
			/// IsSizeUnlimited starts false.
			/// </summary>
			private int m_fileSizeFromKB ;				// ファイルサイズ（ｋＢ）。１以上
			private int m_fileSizeToMB ;				// ファイルサイズ（ＭＢ）。以下
			private int m_keepMaxSizeMB ;				// 戻す期間リストに含めてよいファイルの最大遡行バイト（ＭＢ）
			private bool m_isSizeUnlimited ;			// サイズ制限を無くすフラグ
			private E_DateCondition m_dateCondition ;	// 日付条件
			private int m_pastVal ;						// 戻す期間（日数）
			private E_TermVal m_termVal ;				// 期間単位値
			private E_FileType m_fileType ;				// ファイル種別条件
			private E_FileMoveMethod m_fileMoveMethod ;	// ファイル転送方法
			/// <summary>
			/// This is set to true both here and again in the constructor.
			/// </summary>
			private bool m_isFileRestoration = true ;	// ファイル復元情報を残す
			private bool m_isRefIventLog ;				// イベントログ
			/// <summary>
			/// The default keys are upper-case extensions without a dot. SortedList keeps keys in
			/// comparer order, and Equals relies on that order when it compares the entries
			/// position by position.
			/// </summary>
			private SortedList<string,bool> m_objExtensions ;		// 拡張子条件（8ビットＬＴＳコード値文字列）、HashTableだったがC#に移行したとき、代替オブジェクトに置き換え
			private SortedList<string,bool> m_aryArchiveExt ;	// 圧縮ファイル拡張子配列
			private bool m_isCompulsionMovement ;		// 強制移動
			private bool m_isFileIntegration ;			// ファイル結合
			/// <summary>
			/// Always seven entries after construction. CheckDayOfWeek returns this array itself
			/// and has no setter, so callers change days by writing into its elements.
			/// </summary>
			private bool[] m_checkDayOfWeek = new bool[ 7 ] ;	// 曜日
			private E_ScheduleType m_scheduleType ;		// 実行スケジュール種別
			private DateTime m_everydayStartTime ;		// 毎日 開始時刻
			/// <summary>
			/// Seven start times, the same count as m_checkDayOfWeek. Equals walks both arrays by
			/// index.
			/// </summary>
			private DateTime[] m_everyWeekStartTimes ;	// 毎週 開始時刻配列
			private DateTime m_specifiedStartDateTime ;	// 日付指定 開始日時
			private DateTime m_specifiedEndDateTime ;	// 日付指定 終了日時
			private bool m_isAnalysisScheduled ;		// 解析予約
			/// <summary>
			/// The constructor sets DateTime(0), which equals DateTime.MinValue.
			/// </summary>
			private DateTime m_NextAnalisys ;			// 次回解析予定日時
			private bool m_isMoveScheduled ;			// 移動予約
			private DateTime m_NextMove ;				// 次回移動予定日時
			/// <summary>
			/// Kept as strings, not DateTime. Equals does not compare these two fields.
			/// </summary>
			private string m_strSimurationStartDate ;	// シミュレーション開始日
			private string m_strSimurationEndDate ;		// シミュレーション終了日
			#endregion 変数

			/// <summary>
			/// ユーザ設定名称プロパティ
			/// </summary>
			public string EditName
			{
				get{ return( m_editName ) ;}
				set{ m_editName = value ;}
			}

			/// <summary>
			/// 設定無効プロパティ
			/// </summary>
			public bool IsSettingInvalid
			{
				get{ return( m_isSettingInvalid ) ;}
				set{ m_isSettingInvalid = value ;}
			}

			/// <summary>
			/// 解析対象先フォルダ名プロパティ
			/// </summary>
			public string TargetDir
			{
				get{ return( m_targetDir ) ;}
				set{ m_targetDir = value ;}
			}

			/// <summary>
			/// 戻す期間のファイルを移動するフォルダ名プロパティ
			/// </summary>
			public string KeepDir
			{
				get{ return( m_keepDir ) ;}
				set{ m_keepDir = value ;}
			}

			/// <summary>
			/// サーバユーザ名プロパティ
			/// </summary>
			public string ServUsrName
			{
				get{ return( m_servUsrName ) ;}
				set{ m_servUsrName = value ;}
			}

			/// <summary>
			/// サーバパスワードプロパティ
			/// </summary>
			public string ServPassword
			{
				get{ return( m_servPassword ) ;}
				set{ m_servPassword = value ;}
			}

			/// <summary>
			/// サーバドメインプロパティ
			/// </summary>
			public string ServDomain
			{
				get{ return( m_servDomain ) ;}
				set{ m_servDomain = value ;}
			}

			/// <summary>
			/// ファイルサイズ（ｋＢ）。１以上プロパティ
			/// </summary>
			public int FileSizeFromKB
			{
				get{ return( m_fileSizeFromKB ) ;}
				set{ m_fileSizeFromKB = value ;}
			}

			/// <summary>
			/// ファイルサイズ（ＭＢ）。以下プロパティ
			/// </summary>
			public int FileSizeToMB
			{
				get{ return( m_fileSizeToMB ) ;}
				set{ m_fileSizeToMB = value ;}
			}

			/// <summary>
			/// 戻す期間リストに含めてよいファイルの最大遡行バイト（ＭＢ）プロパティ
			/// </summary>
			public int KeepMaxSizeMB
			{
				get{ return( m_keepMaxSizeMB ) ;}
				set{ m_keepMaxSizeMB = value ;}
			}

			/// <summary>
			/// サイズ制限を無くすフラグプロパティ
			/// </summary>
			public bool IsSizeUnlimited
			{
				get{ return( m_isSizeUnlimited ) ;}
				set{ m_isSizeUnlimited = value ;}
			}

			/// <summary>
			/// 日付条件プロパティ
			/// </summary>
			public E_DateCondition DateCondition
			{
				get{ return( m_dateCondition ) ;}
				set{ m_dateCondition = value ;}
			}

			/// <summary>
			/// 戻す期間（日数）プロパティ
			/// </summary>
			public int PastVal
			{
				get{ return( m_pastVal ) ;}
				set{ m_pastVal = value ;}
			}

			/// <summary>
			/// 期間単位値プロパティ
			/// </summary>
			public E_TermVal TermVal
			{
				get{ return( m_termVal ) ;}
				set{ m_termVal = value ;}
			}

			/// <summary>
			/// ファイル種別条件プロパティ
			/// </summary>
			public E_FileType FileType
			{
				get{ return( m_fileType ) ;}
				set{ m_fileType = value ;}
			}

			/// <summary>
			/// ファイル転送方法プロパティ
			/// </summary>
			public E_FileMoveMethod FileMoveMethod
			{
				get{ return( m_fileMoveMethod ) ;}
				set{ m_fileMoveMethod = value ;}
			}

			/// <summary>
			/// ファイル復元情報を残すプロパティ
			/// </summary>
			public bool IsFileRestoration
			{
				get{ return( m_isFileRestoration ) ;}
				set{ m_isFileRestoration = value ;}
			}

			/// <summary>
			/// イベントログプロパティ
			/// </summary>
			public bool IsRefIventLog
			{
				get{ return( m_isRefIventLog ) ;}
				set{ m_isRefIventLog = value ;}
			}

			/// <summary>
			/// 拡張子条件（8ビットＬＴＳコード値文字列ハッシュ）プロパティ
			/// </summary>
			public SortedList<string,bool> ObjExtensions
			{
				get{ return( m_objExtensions ) ;}
				set{ m_objExtensions = value ;}
			}

			/// <summary>
			/// 圧縮ファイル拡張子配列プロパティ
			/// </summary>
			public SortedList<string,bool> AryArchiveExt
			{
				get{ return( m_aryArchiveExt ) ;}
				set{ m_aryArchiveExt = value ;}
			}

			/// <summary>
			/// 強制移動プロパティ
			/// </summary>
			public bool IsCompulsionMovement
			{
				get{ return( m_isCompulsionMovement ) ;}
				set{ m_isCompulsionMovement = value ;}
			}

			/// <summary>
			/// ファイル結合プロパティ
			/// </summary>
			public bool IsFileIntegration
			{
				get{ return( m_isFileIntegration ) ;}
				set{ m_isFileIntegration = value ;}
			}

			/// <summary>
			/// 実行スケジュールプロパティ
			/// </summary>
			public E_ScheduleType ScheduleType
			{
				get{ return( m_scheduleType ) ;}
				set{ m_scheduleType = value ;}
			}

			/// <summary>
			/// 毎日 開始時刻プロパティ
			/// </summary>
			public DateTime EverydayStartTime
			{
				get{ return( m_everydayStartTime ) ;}
				set{ m_everydayStartTime = value ;}
			}

			/// <summary>
			/// 曜日プロパティ
			/// </summary>
			public bool[] CheckDayOfWeek
			{
				// Get-only: the property cannot swap the array reference, but its elements can be
				// written.
				get{ return( m_checkDayOfWeek ) ;}
			}

			/// <summary>
			/// 毎週 開始時刻配列プロパティ
			/// </summary>
			public DateTime[] EveryWeekStartTimes
			{
				get{ return( m_everyWeekStartTimes ) ;}
				set{ m_everyWeekStartTimes = value ;}
			}

			/// <summary>
			/// 日付指定 開始日時プロパティ
			/// </summary>
			public DateTime SpecifiedStartDateTime
			{
				get{ return( m_specifiedStartDateTime ) ;}
				set{ m_specifiedStartDateTime = value ;}
			}

			/// <summary>
			/// 日付指定 終了日時プロパティ
			/// </summary>
			public DateTime SpecifiedEndDateTime
			{
				get{ return( m_specifiedEndDateTime ) ;}
				set{ m_specifiedEndDateTime = value ;}
			}

			/// <summary>
			/// 解析予約プロパティ
			/// </summary>
			public bool IsAnalysisScheduled
			{
				get{ return( m_isAnalysisScheduled ) ;}
				set{ m_isAnalysisScheduled = value ;}
			}

			/// <summary>
			/// 次回解析予定日時プロパティ
			/// </summary>
			public DateTime NextAnalisys
			{
				get{ return( m_NextAnalisys ) ;}
				set{ m_NextAnalisys = value ;}
			}

			/// <summary>
			/// 移動予約プロパティ
			/// </summary>
			public bool IsMoveScheduled
			{
				get{ return( m_isMoveScheduled ) ;}
				set{ m_isMoveScheduled = value ;}
			}

			/// <summary>
			/// 次回移動予定日時プロパティ
			/// </summary>
			public DateTime NextMove
			{
				get{ return( m_NextMove ) ;}
				set{ m_NextMove = value ;}
			}

			/// <summary>
			/// シミュレーション開始日プロパティ
			/// </summary>
			public string SimurationStartDate
			{
				get{ return( m_strSimurationStartDate ) ;}
				set{ m_strSimurationStartDate = value ;}
			}

			/// <summary>
			/// シミュレーション終了日プロパティ
			/// </summary>
			public string SimurationEndDate
			{
				get{ return( m_strSimurationEndDate ) ;}
				set{ m_strSimurationEndDate = value ;}
			}

			/// <summary>
			/// Fills both extension lists and every filter and scheduling field with defaults.
			/// SortedList.Add throws on a duplicate key, so each extension may appear only once in
			/// these lists.
			/// </summary>
			public CConfigElement()					// 設定のデフォルトコンストラクタ
			{
				// 圧縮ファイル拡張子は同一の条件で固定
				m_aryArchiveExt = new SortedList<string, bool>();
				// Eight archive extensions. The order they are added in does not matter, because
				// SortedList orders its keys with the default string comparer.
				m_aryArchiveExt.Add("CAB", true ) ;
				m_aryArchiveExt.Add("GZ", true ) ;
				m_aryArchiveExt.Add("ISO", true ) ;
				m_aryArchiveExt.Add("LZH", true ) ;
				m_aryArchiveExt.Add("RAR", true ) ;
				m_aryArchiveExt.Add("TAR", true ) ;
				m_aryArchiveExt.Add("TGZ", true ) ;
				m_aryArchiveExt.Add("ZIP", true ) ;

				m_objExtensions = new SortedList<string, bool>();
				// 34 default target extensions, each flagged true. XLSX is added after XPS but is
				// stored before it in key order, and XDW and XBD likewise move ahead of XLA.
				m_objExtensions.Add("AI", true ) ;
				m_objExtensions.Add("AVI", true ) ;
				m_objExtensions.Add("BAK", true ) ;
				m_objExtensions.Add("BMP", true ) ;
				m_objExtensions.Add("CSV", true ) ;
				m_objExtensions.Add("DOC", true ) ;
				m_objExtensions.Add("DOCX", true ) ;
				m_objExtensions.Add("DOT", true ) ;
				m_objExtensions.Add("DRW", true ) ;
				m_objExtensions.Add("EPS", true ) ;
				m_objExtensions.Add("GIF", true ) ;
				m_objExtensions.Add("JPG", true ) ;
				m_objExtensions.Add("LOG", true ) ;
				m_objExtensions.Add("MDB", true ) ;
				m_objExtensions.Add("MOV", true ) ;
				m_objExtensions.Add("MP3", true ) ;
				m_objExtensions.Add("MPG", true ) ;
				m_objExtensions.Add("PDF", true ) ;
				m_objExtensions.Add("PNG", true ) ;
				m_objExtensions.Add("PPT", true ) ;
				m_objExtensions.Add("PPTX", true ) ;
				m_objExtensions.Add("RTF", true ) ;
				m_objExtensions.Add("TIF", true ) ;
				m_objExtensions.Add("TXT", true ) ;
				m_objExtensions.Add("WAV", true ) ;
				m_objExtensions.Add("WMF", true ) ;
				m_objExtensions.Add("WMV", true ) ;
				m_objExtensions.Add("WRI", true ) ;
				m_objExtensions.Add("XLA", true ) ;
				m_objExtensions.Add("XLS", true ) ;
				m_objExtensions.Add("XPS", true ) ;
				m_objExtensions.Add("XLSX", true ) ;
				m_objExtensions.Add("XDW", true ) ;
				m_objExtensions.Add("XBD", true ) ;

				m_isAnalysisScheduled = false ;			// 解析予約
				// Tick 0 is DateTime.MinValue. Both next-run times start there, with their
				// reservations off.
				m_NextAnalisys = new DateTime( 0 ) ;	// 次回解析予定日時
				m_isMoveScheduled = false ;				// 移動予約
				m_NextMove = new DateTime( 0 ) ;		// 次回移動予定日時

				// Tick 0 plus 23 h 55 min gives a value whose time of day is 23:55 on the
				// DateTime.MinValue day. The same value also seeds all seven weekly times and both
				// specified start and end times.
				m_everydayStartTime = new DateTime( 0 ).Add( new TimeSpan( 23, 55, 0 ) ) ;	// 毎日 開始時刻
				m_everyWeekStartTimes = new DateTime[ 7 ] ;	// 毎週 開始時刻配列
				// Replaces the array from the field initializer with a new all-false array of
				// seven.
				m_checkDayOfWeek = new bool[ 7 ] ;
				for ( int ii = 0 ; ii < 7 ; ii ++ ) {
					m_everyWeekStartTimes[ ii ] = new DateTime( 0 ).Add( new TimeSpan( 23, 55, 0 ) ) ;	// 毎週 開始時刻配列
				}
				m_specifiedStartDateTime = new DateTime( 0 ).Add( new TimeSpan( 23, 55, 0 ) ) ;		// 日付指定 開始日時
				m_specifiedEndDateTime = new DateTime( 0 ).Add( new TimeSpan( 23, 55, 0 ) ) ;		// 日付指定 終了日時

				m_dateCondition = E_DateCondition.Access ;		// 日付条件
				m_fileMoveMethod = E_FileMoveMethod.ShotcutMove ;	// ファイル転送方法
				// NotAccess is the first E_FileType member, just as Access above is the first
				// E_DateCondition member.
				m_fileType = E_FileType.NotAccess ;				// ファイル種別条件
				m_isCompulsionMovement = false ;				// 強制移動
				m_isFileIntegration = false ;					// ファイル結合
				m_isFileRestoration = true ;					// ファイル復元情報を残す
				m_isRefIventLog = false ;						// イベントログ
				m_isSettingInvalid = false ;					// 設定無効
				m_isSizeUnlimited = false ;						// サイズ制限を無くすフラグ
				m_keepDir = "" ;								// 戻す期間のファイルを移動するフォルダ名
				m_keepMaxSizeMB = 500 ;							// 戻す期間リストに含めてよいファイルの最大遡行バイト（ＭＢ）
				// The default of 1 is paired with the Year unit set below.
				m_pastVal = 1 ;									// 戻す期間（日数）
				m_scheduleType = E_ScheduleType.None ;			// 実行スケジュール種別
				m_targetDir = "" ;								// 解析対象先フォルダ名
				m_termVal = E_TermVal.Year ;					// 期間単位値
				m_servUsrName = "" ;							// サーバユーザ名
				m_servPassword = "" ;							// サーバパスワード
				m_servDomain = "" ;								// サーバドメイン
				m_fileSizeFromKB = 4 ;							// ファイルサイズ（ｋＢ）
				m_fileSizeToMB = 4096 ;							// ファイルサイズ（ＭＢ）
				m_strSimurationStartDate = "" ;					// シミュレーション開始日
				m_strSimurationEndDate = "" ;					// シミュレーション終了日
			}

			#region Equals

			/// <summary>
			/// Compares every field except the two simulation date strings. Collections are
			/// compared by content, other fields by value with !=.
			/// </summary>
			public override bool Equals(object obj)
			{
				// 比較対象がnullでないこと
				if( obj == null )	return false;

				// 比較対象がこの値クラスにキャスト可能であること。以下でint型変数の値型にキャスト可能かどうかも比較
				if( !(obj is CConfigElement) )	return false;

				CConfigElement		tmpObj = (CConfigElement)obj ;
				// 配列
				if( this.m_aryArchiveExt.Count != tmpObj.m_aryArchiveExt.Count )		return( false ) ;
				if( this.m_aryArchiveExt.Count > 0 ) {
					for( int ii = 0 ; ii < this.m_aryArchiveExt.Count ; ii ++ ) {
						if( this.m_aryArchiveExt.Keys[ ii ] != tmpObj.m_aryArchiveExt.Keys[ ii ] || 
							this.m_aryArchiveExt.Values[ ii ] != tmpObj.m_aryArchiveExt.Values[ ii ] )
							return( false ) ;
					}
				}

				// ハッシュ
				if( this.m_objExtensions.Count != tmpObj.m_objExtensions.Count )		return( false ) ;
				// Same positional check for the target extension list. Example: if the other list
				// lacks only PDF, the counts already differ and the method returns false before
				// the loop.
				if( this.m_objExtensions.Count > 0 ) {
					for( int ii = 0 ; ii < this.m_objExtensions.Count ; ii ++ ) {
						if( this.m_objExtensions.Keys[ ii ] != tmpObj.m_objExtensions.Keys[ ii ] || 
							this.m_objExtensions.Values[ ii ] != tmpObj.m_objExtensions.Values[ ii ] )
							return( false ) ;
					}
				}

				// 配列
				for( int ii = 0 ; ii < this.m_checkDayOfWeek.Length ; ii ++ ) {
					// Walks this object's length and indexes the other array at the same
					// positions. The constructor gives both arrays seven entries; a shorter array
					// on the other side would throw here.
					if( this.m_checkDayOfWeek[ ii ] != tmpObj.m_checkDayOfWeek[ ii ] )	return( false ) ;
				}

				// 配列
				for( int ii = 0 ; ii < this.m_everyWeekStartTimes.Length ; ii ++ ) {
					// Weekly times follow the same index walk as the day-of-week flags above.
					if( this.m_everyWeekStartTimes[ ii ] != tmpObj.m_everyWeekStartTimes[ ii ] )	return( false ) ;
				}


				if( this.m_dateCondition			!= tmpObj.m_dateCondition			)	return( false ) ;
				// String fields compare by value, and null and empty are unequal.
				if( this.m_editName					!= tmpObj.m_editName				)	return( false ) ;
				// DateTime != compares ticks only, so two values with the same ticks but a
				// different Kind count as equal.
				if( this.m_everydayStartTime		!= tmpObj.m_everydayStartTime		)	return( false ) ;
				if( this.m_fileMoveMethod			!= tmpObj.m_fileMoveMethod			)	return( false ) ;
				if( this.m_fileSizeFromKB			!= tmpObj.m_fileSizeFromKB			)	return( false ) ;
				if( this.m_fileSizeToMB				!= tmpObj.m_fileSizeToMB			)	return( false ) ;
				if( this.m_fileType					!= tmpObj.m_fileType				)	return( false ) ;
				if( this.m_isAnalysisScheduled		!= tmpObj.m_isAnalysisScheduled		)	return( false ) ;
				if( this.m_isCompulsionMovement		!= tmpObj.m_isCompulsionMovement	)	return( false ) ;
				if( this.m_isFileIntegration		!= tmpObj.m_isFileIntegration		)	return( false ) ;
				if( this.m_isFileRestoration		!= tmpObj.m_isFileRestoration		)	return( false ) ;
				if( this.m_isMoveScheduled			!= tmpObj.m_isMoveScheduled			)	return( false ) ;
				if( this.m_isRefIventLog			!= tmpObj.m_isRefIventLog			)	return( false ) ;
				if( this.m_isSettingInvalid			!= tmpObj.m_isSettingInvalid		)	return( false ) ;
				if( this.m_isSizeUnlimited			!= tmpObj.m_isSizeUnlimited			)	return( false ) ;
				if( this.m_keepDir					!= tmpObj.m_keepDir					)	return( false ) ;
				if( this.m_keepMaxSizeMB			!= tmpObj.m_keepMaxSizeMB			)	return( false ) ;
				if( this.m_NextAnalisys				!= tmpObj.m_NextAnalisys			)	return( false ) ;
				if( this.m_NextMove					!= tmpObj.m_NextMove				)	return( false ) ;
				if( this.m_pastVal					!= tmpObj.m_pastVal					)	return( false ) ;
				if( this.m_scheduleType				!= tmpObj.m_scheduleType			)	return( false ) ;
				if( this.m_servDomain				!= tmpObj.m_servDomain				)	return( false ) ;
				if( this.m_servPassword				!= tmpObj.m_servPassword			)	return( false ) ;
				if( this.m_servUsrName				!= tmpObj.m_servUsrName				)	return( false ) ;
				if( this.m_specifiedEndDateTime		!= tmpObj.m_specifiedEndDateTime	)	return( false ) ;
				if( this.m_specifiedStartDateTime	!= tmpObj.m_specifiedStartDateTime	)	return( false ) ;
				if( this.m_targetDir				!= tmpObj.m_targetDir				)	return( false ) ;
				if( this.m_termVal					!= tmpObj.m_termVal					)	return( false ) ;

				return true;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode() ;
			}

			#endregion
		}

		/// <summary>
		/// The constructor and SyncronizedSettingNum keep both arrays at length 2, and each index
		/// position pairs a setting with its result record.
		/// </summary>
		private CConfigElement[] m_Configs ;					// 設定情報配列
		private CResult[] m_results ;							// 設定結果配列

		/// <summary>
		/// There is no setter, so the array itself is replaced only inside this class. Entries can
		/// still be reassigned through the indexer, as CopyBasicConfiguration does.
		/// </summary>
		public CResult[] Results
		{
			get{ return( m_results ) ;}
		}

		/// <summary>
		/// 解析結果一時格納クラス
		/// </summary>
		[ Serializable ]
		public class CResult
		{
			private bool m_isLastAbalisys ;						// 最終解析完了フラグ
			private DateTime m_LastAnalisysStart ;				// 最終解析開始時刻
			private DateTime m_LastAnalisysEnd ;				// 最終解析終了時刻
			private bool m_isLastMove ;							// 最終移動完了フラグ
			private DateTime m_LastMoveStart ;					// 最終移動開始時刻
			private DateTime m_LastMoveEnd ;					// 最終移動終了時刻
			/// <summary>
			/// CopyBasicConfiguration deletes this file from disk when the paired setting's target
			/// or keep folder changes. The keep database and three report files go with it.
			/// </summary>
			private string m_LastAnalisysTargetDatabaseFile ;	// 最終解析時の移動先解析情報データベースファイル
			private string m_LastAnalisysKeepDatabaseFile ;		// 最終解析時の移動元解析情報データベースファイル
			/// <summary>
			/// OptionalField lets serialized data that lacks this field still deserialize. The
			/// field then stays at its default rather than the empty string the constructor sets,
			/// because deserialization does not run the constructor.
			/// </summary>
			[OptionalFieldAttribute()]
			private string m_LastAnalisysCountFile ;			// 最終解析時の移動元ファイル数及び移動先ファイル数
			private string m_LastAnalyzeTargetExtFile ;			// 最終解析時の移動先拡張子テキストファイル
			private string m_LastAnalyzeKeepExtFile ;			// 最終解析時の移動元拡張子テキストファイル
			private string m_lastMoveReportFileName ;			// 最終移動レポートファイル名
			private string m_lastCompMoveReportFileName ;		// 最終相互移動レポートファイル名
			private string m_lastNonMoveReportFileName ;		// 最終移動対象なしレポートファイル名

			/// <summary>
			/// 最終解析完了フラグプロパティ
			/// </summary>
			public bool IsLastAbalisys
			{
				get{ return( m_isLastAbalisys ) ;}
				set{ m_isLastAbalisys = value ;}
			}

			/// <summary>
			/// 最終解析開始時刻プロパティ
			/// </summary>
			public DateTime LastAnalisysStart
			{
				get{ return( m_LastAnalisysStart ) ;}
				set{ m_LastAnalisysStart = value ;}
			}

			/// <summary>
			/// 最終解析終了時刻プロパティ
			/// </summary>
			public DateTime LastAnalisysEnd
			{
				get{ return( m_LastAnalisysEnd ) ;}
				set{ m_LastAnalisysEnd = value ;}
			}

			/// <summary>
			/// 最終移動完了フラグプロパティ
			/// </summary>
			public bool IsLastMove
			{
				get{ return( m_isLastMove ) ;}
				set{ m_isLastMove = value ;}
			}

			/// <summary>
			/// 最終移動開始時刻プロパティ
			/// </summary>
			public DateTime LastMoveStart
			{
				get{ return( m_LastMoveStart ) ;}
				set{ m_LastMoveStart = value ;}
			}

			/// <summary>
			/// 最終移動終了時刻プロパティ
			/// </summary>
			public DateTime LastMoveEnd
			{
				get{ return( m_LastMoveEnd ) ;}
				set{ m_LastMoveEnd = value ;}
			}

			/// <summary>
			/// 最終解析時の移動先解析情報データベースファイルプロパティ
			/// </summary>
			public string LastAnalisysTargetDatabaseFile
			{
				get{ return( m_LastAnalisysTargetDatabaseFile ) ;}
				set{ m_LastAnalisysTargetDatabaseFile = value ;}
			}

			/// <summary>
			/// 最終解析時の移動元解析情報データベースファイルプロパティ
			/// </summary>
			public string LastAnalisysKeepDatabaseFile
			{
				get{ return( m_LastAnalisysKeepDatabaseFile ) ;}
				set{ m_LastAnalisysKeepDatabaseFile = value ;}
			}

			/// <summary>
			/// 最終解析時の移動元ファイル数及び移動先ファイル数プロパティ
			/// </summary>
			public string LastAnalisysCountFile
			{
				get{ return( m_LastAnalisysCountFile ) ;}
				set{ m_LastAnalisysCountFile = value ;}
			}

			/// <summary>
			/// 最終解析時の移動先拡張子テキストファイルプロパティ
			/// </summary>
			public string LastAnalyzeTargetExtFile
			{
				get{ return( m_LastAnalyzeTargetExtFile ) ;}
				set{ m_LastAnalyzeTargetExtFile = value ;}
			}

			/// <summary>
			/// 最終解析時の移動元拡張子テキストファイルプロパティ
			/// </summary>
			public string LastAnalyzeKeepExtFile
			{
				get{ return( m_LastAnalyzeKeepExtFile ) ;}
				set{ m_LastAnalyzeKeepExtFile = value ;}
			}

			/// <summary>
			/// 最終移動レポートファイル名プロパティ
			/// </summary>
			public string LastMoveReportFileName
			{
				get{ return( m_lastMoveReportFileName ) ;}
				set{ m_lastMoveReportFileName = value ;}
			}

			/// <summary>
			/// 最終相互移動レポートファイル名プロパティ
			/// </summary>
			public string LastCompMoveReportFileName
			{
				get{ return( m_lastCompMoveReportFileName ) ;}
				set{ m_lastCompMoveReportFileName = value ;}
			}

			/// <summary>
			/// 最終移動対象なしレポートファイル名プロパティ
			/// </summary>
			public string LastNonMoveReportFileName
			{
				get{ return( m_lastNonMoveReportFileName ) ;}
				set{ m_lastNonMoveReportFileName = value ;}
			}

			/// <summary>
			/// All flags start false, all times start at DateTime.MinValue and all file names start
			/// empty. CopyBasicConfiguration installs this same state when it discards stale
			/// results.
			/// </summary>
			public CResult()
			{
				m_isLastAbalisys = false ;				// 最終解析完了フラグ
				m_isLastMove = false ;					// 最終移動完了フラグ
				m_LastAnalisysEnd = new DateTime( 0 ) ;	// 最終解析終了時刻
				m_LastAnalisysKeepDatabaseFile = "" ;	// 最終解析時の移動元解析情報データベースファイル
				m_LastAnalisysStart = new DateTime( 0 ) ;	// 最終解析開始時刻
				m_LastAnalisysTargetDatabaseFile = "" ;	// 最終解析時の移動先解析情報データベースファイル
				m_LastAnalyzeKeepExtFile = "" ;			// 最終解析時の移動元拡張子テキストファイル
				m_LastAnalyzeTargetExtFile = "" ;		// 最終解析時の移動先拡張子テキストファイル
				m_lastCompMoveReportFileName = "" ;		// 最終相互移動レポートファイル名
				m_LastMoveEnd = new DateTime( 0 ) ;		// 最終移動終了時刻
				m_lastMoveReportFileName = "" ;			// 最終移動レポートファイル名
				m_LastMoveStart = new DateTime( 0 ) ;	// 最終移動開始時刻
				m_lastNonMoveReportFileName = "" ;		// 最終移動対象なしレポートファイル名
				m_LastAnalisysCountFile = "" ;			// 最終解析時の移動元ファイル数及び移動先ファイル数
			}

			#region Equals

			/// <summary>
			/// Compares all fourteen fields: file names by string value, times by ticks.
			/// </summary>
			public override bool Equals(object obj)
			{
				// 比較対象がnullでないこと
				if( obj == null )	return false;

				// 比較対象がこの値クラスにキャスト可能であること。以下でint型変数の値型にキャスト可能かどうかも比較
				if( !(obj is CResult) )	return false;

				CResult		tmpObj = (CResult)obj ;

				if( this.m_isLastAbalisys						!= tmpObj.m_isLastAbalisys						)	return( false ) ;
				if( this.m_isLastMove							!= tmpObj.m_isLastMove							)	return( false ) ;
				if( this.m_LastAnalisysStart					!= tmpObj.m_LastAnalisysStart					)	return( false ) ;
				if( this.m_LastAnalisysEnd						!= tmpObj.m_LastAnalisysEnd						)	return( false ) ;
				if( this.m_LastAnalisysKeepDatabaseFile			!= tmpObj.m_LastAnalisysKeepDatabaseFile		)	return( false ) ;
				if( this.m_LastAnalisysTargetDatabaseFile		!= tmpObj.m_LastAnalisysTargetDatabaseFile		)	return( false ) ;
				if( this.m_LastAnalyzeKeepExtFile				!= tmpObj.m_LastAnalyzeKeepExtFile				)	return( false ) ;
				if( this.m_LastAnalyzeTargetExtFile				!= tmpObj.m_LastAnalyzeTargetExtFile			)	return( false ) ;
				if( this.m_lastCompMoveReportFileName			!= tmpObj.m_lastCompMoveReportFileName			)	return( false ) ;
				if( this.m_LastMoveEnd							!= tmpObj.m_LastMoveEnd							)	return( false ) ;
				if( this.m_lastMoveReportFileName				!= tmpObj.m_lastMoveReportFileName				)	return( false ) ;
				if( this.m_LastMoveStart						!= tmpObj.m_LastMoveStart						)	return( false ) ;
				if( this.m_lastNonMoveReportFileName			!= tmpObj.m_lastNonMoveReportFileName			)	return( false ) ;
				if( this.m_LastAnalisysCountFile				!= tmpObj.m_LastAnalisysCountFile				)	return( false ) ;

				return true;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode() ;
			}

			#endregion
		}

		#region Equals

		/// <summary>
		/// Compares every field and descends into each CConfigElement and CResult through their own
		/// Equals. The loops use this object's array lengths, so both sides are expected to hold
		/// two entries, as SyncronizedSettingNum ensures.
		/// </summary>
		public override bool Equals(object obj)
		{
			// 比較対象がnullでないこと
			if( obj == null )	return false;

			// 比較対象がこの値クラスにキャスト可能であること。以下でint型変数の値型にキャスト可能かどうかも比較
			if( !(obj is CConfig) )	return false;

			CConfig		tmpObj = (CConfig)obj ;
			// 配列
			for( int ii = 0 ; ii < this.m_Configs.Length ; ii ++ ) {
				// A null entry in this array throws here, while a null entry in the other array
				// makes the element's Equals return false.
				if( !this.m_Configs[ ii ].Equals( tmpObj.m_Configs[ ii ] ) )	return( false ) ;
			}

			if( this.m_diskQueueLength		!= tmpObj.m_diskQueueLength			)	return( false ) ;
			if( this.m_fromMailAddress		!= tmpObj.m_fromMailAddress			)	return( false ) ;
			if( this.m_isCompleteMail		!= tmpObj.m_isCompleteMail			)	return( false ) ;
			if( this.m_isErrorMail			!= tmpObj.m_isErrorMail				)	return( false ) ;
			if( this.m_isLicenseMail		!= tmpObj.m_isLicenseMail			)	return( false ) ;
			if( this.m_isSendMail			!= tmpObj.m_isSendMail				)	return( false ) ;
			if( this.m_isSMTPAuth			!= tmpObj.m_isSMTPAuth				)	return( false ) ;
			if( this.m_isWarningMail		!= tmpObj.m_isWarningMail			)	return( false ) ;
			if( this.m_license				!= tmpObj.m_license					)	return( false ) ;
			if( this.m_opeSpeedType			!= tmpObj.m_opeSpeedType			)	return( false ) ;
			if( this.m_procTime				!= tmpObj.m_procTime				)	return( false ) ;
			// 配列
			for( int ii = 0 ; ii < this.m_results.Length ; ii ++ ) {
				// Results take part in equality, so two configs with identical settings but
				// different last-run records are unequal.
				if( !this.m_results[ ii ].Equals( tmpObj.m_results[ ii ] ) )	return( false ) ;
			}
			if( this.m_SMTPLoginID			!= tmpObj.m_SMTPLoginID				)	return( false ) ;
			if( this.m_SMTPPasswd			!= tmpObj.m_SMTPPasswd				)	return( false ) ;
			if( this.m_SMTPPortNo			!= tmpObj.m_SMTPPortNo				)	return( false ) ;
			if( this.m_SMTPServerName		!= tmpObj.m_SMTPServerName			)	return( false ) ;
			// The analyze database path is compared by string value, like the other text fields.
			if( this.m_strAnalyzeDatabasePath !=tmpObj.m_strAnalyzeDatabasePath	)	return( false ) ;
			if( this.m_toMailAdress1		!= tmpObj.m_toMailAdress1			)	return( false ) ;
			if( this.m_toMailAdress2		!= tmpObj.m_toMailAdress2			)	return( false ) ;
			if( this.m_toMailAdress3		!= tmpObj.m_toMailAdress3			)	return( false ) ;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		#endregion
	}
}
