/*
 * Holds the settings and progress state of a file arrangement job, and builds CSV listings of the
 * files under a target folder and a storage folder. MakeAnalysisData drives the scan. For each
 * folder it opens a CFileInfoOpt writer and calls MakeFileData, which walks the tree depth first
 * and hands each file to FileDataEx, which writes one record and bumps WorkFileCounter. It then
 * saves both file counts to a third CSV. StopFlag is read and written under a lock and is polled
 * throughout the walk; a stop makes MakeAnalysisData return -100 and delete the CSV files. The
 * static SetProcData fills the process owner's user and domain through WMI, and the remaining
 * methods are filters, a path joiner and progress text helpers.
 */
using System;
using System.Collections;
using System.IO;
using System.Management;
using System.Windows.Forms;

using obroBex;
using emFE_com_Trace;
using emFE_com_ProcSpeed;

namespace evteLix
{
	public class CFileOptData
	{
		/// <summary>
		/// Class name passed to every CTrace so trace lines show where they came from.
		/// </summary>
		private const string m_strClassName = "CFileOptData";

		public enum E_SAVEFILE_TYPE			// 保存ファイルタイプ
		{
			TYPE1 = 1,			// お客様のもの流用タイプ
			TYPE2 = 2,			// 提供のそのまま流用タイプ　※独自の新しいやり方
			TYPE3 = 3,			// 情報公開クライアントのフォルダ流用タイプ
		}

		public enum E_BORDERDATE_CONDITION		// 抽出判定条件
		{
			UPPER = 1 ,			// ～以降
			LOWER = 2 ,			// ～以前
		}

		public enum E_BORDERDATE_TYPE			// 抽出判定日付種類
		{
			CREATE = 1,			// 作成日時
			ACCESS = 2,			// アクセス日時
			WRITE = 3,			// 更新日時
		}

		public enum E_FILE_OPT_TYPE				// ファイル操作種類
		{
			Shortcut_MOVE = 1,	// ショートカットを作成して移動
			SynbolicLink_MOVE = 2,	// シンボリックリンクを作成して移動
			MOVE = 3,			// ファイル移動
			COPY = 4,			// ファイルコピー
		}

		public enum E_PROCESS_FLAG				// 処理フラグ
		{
			/// <summary>
			/// StopFlag is an int and the scan loops test it against 0, so any non-zero value stops
			/// the work, not only STOP.
			/// </summary>
			STOP = 1,			// 停止要求
		}

		public enum E_TARGETDIR_TYPE			// 転送対象ディレクトリ種類
		{
			TARGET_DIR = 1,			// 対象ディレクトリ
			DEST_DIR = 2,			// 保存ディレクトリ
		}

		// 共通入力データ
		private E_SAVEFILE_TYPE m_nSaveFileType = E_SAVEFILE_TYPE.TYPE1;		// 保存できるフォルダの種類
		// ファイル保存ファイル名
		private string m_strSaveFileName = "";
		// 対象ディレクトリパス
		private string m_strTargetFolderPath;
		// 保管ディレクトリパス
		private string m_strDestFolderPath;
		// 保管ディレクトリ容量
		private UInt64 m_nDestFolerMaxSize;
		// 境界日付
		private DateTime m_BorderDate;
		// 境界日付条件
		private E_BORDERDATE_CONDITION m_BorderDateCondition = E_BORDERDATE_CONDITION.UPPER;
		// 境界日付種類
		private E_BORDERDATE_TYPE m_BorderDateType = E_BORDERDATE_TYPE.ACCESS;
		// ファイル操作種類
		private E_FILE_OPT_TYPE m_FileOptType = E_FILE_OPT_TYPE.Shortcut_MOVE;
		// ファイル復元時の種類（true:全てのファイル false:境界日付ファイルのみ
		private bool m_bFileRestoreType = true;
		// 小さいファイルの容量
		private UInt64 m_nNonFileSizeMin;
		// 大きいファイルの容量
		private UInt64 m_nNonFileSizeMax;
		// ファイル拡張子リスト
		private ArrayList m_ExtensionList = new ArrayList();

		// 圧縮ファイル対象
		private ArrayList m_CompressExtensionList = new ArrayList();
		// 圧縮ファイルを移動するか(移動:true,移動しない:false)
		private bool m_CompressFileMoveFlag;
		// ローカルファイルを整理終了後に削除するか
		private bool m_FileArrangeDeleteFlag;

		// 停止用フラグ
		private object				m_StopLockOBJ = new object();
		/// <summary>
		/// Read and written only through StopFlag, under m_StopLockOBJ, so a stop request can be
		/// set while a scan loop is polling it.
		/// </summary>
		private int					m_nStopFlag;
		// 作業ファイルカウンタ
		private UInt64				m_nWorkFileCounter;
		// 保管フォルダのファイル数(上記の作業ファイルカウンタから設定する為、結局本メソッドの引数で渡されるので、ここでプロパティにしなくても良かったが、分りやすいように別途用意してある)
		private UInt64				m_nDestFileNum;
		// 対象フォルダのファイル数(上記の作業ファイルカウンタから設定する為、結局本メソッドの引数で渡されるので、ここでプロパティにしなくても良かったが、分りやすいように別途用意してある)
		private UInt64				m_nTargetFileNum;
		// 処理内容
		private string				m_strProcContents = "";
		/// <summary>
		/// Progress texts for ProcContents; MakeAnalysisData sets the MakeAnalysisData one before
		/// it starts scanning.
		/// </summary>
		public	const string		m_strProcContent_Start				= "開始";
		public	const string		m_strProcContent_MakeAnalysisData	= "分析ファイル作成中";
		public const string			m_strProcContent_ExecDestFile		= "保管フォルダ処理中";
		public const string			m_strProcContent_ExecTargetFile		= "対象フォルダ処理中";
		public const string			m_strProcContent_End				= "終了";
		// 速度調整用カウンタ
		private UInt64				m_nSpeedCounter;

		// 処理のユーザID
		private static string		m_strProcUserID = "";
		// 処理のドメイン
		private static string		m_strProcDomain = "";

		/// <summary>
		/// 保存できるフォルダの種類
		/// </summary>
		public E_SAVEFILE_TYPE SaveFileType
		{
			set
			{
				m_nSaveFileType = value;
			}
			get
			{
				return m_nSaveFileType;
			}
		}

		/// <summary>
		/// ファイル保存ファイル名
		/// </summary>
		public string SaveFileName
		{
			set
			{
				m_strSaveFileName = value;
			}
			get
			{
				return m_strSaveFileName;
			}
		}

		/// <summary>
		/// 対象ディレクトリパス
		/// </summary>
		public string TargetFolderPath
		{
			set
			{
				m_strTargetFolderPath = value;
			}
			get
			{
				return m_strTargetFolderPath;
			}
		}

		/// <summary>
		/// 保管ディレクトリパス
		/// </summary>
		public string DestFolderPath
		{
			set
			{
				m_strDestFolderPath = value;
			}
			get
			{
				return m_strDestFolderPath;
			}
		}

		/// <summary>
		/// 保管ディレクトリ容量
		/// </summary>
		public UInt64 DestFolerMaxSize
		{
			set
			{
				m_nDestFolerMaxSize = value;
			}
			get
			{
				return m_nDestFolerMaxSize;
			}
		}

		/// <summary>
		/// 境界日付
		/// </summary>
		public DateTime BorderDate
		{
			set
			{
				m_BorderDate = value;
			}
			get
			{
				return m_BorderDate;
			}
		}

		/// <summary>
		/// 境界日付条件
		/// </summary>
		public E_BORDERDATE_CONDITION BorderDateCondition
		{
			set
			{
				m_BorderDateCondition = value;
			}
			get
			{
				return m_BorderDateCondition;
			}
		}

		/// <summary>
		/// 境界日付種類
		/// </summary>
		public E_BORDERDATE_TYPE BorderDateType
		{
			set
			{
				m_BorderDateType = value;
			}
			get
			{
				return m_BorderDateType;
			}
		}

		/// <summary>
		/// ファイル操作種類
		/// </summary>
		public E_FILE_OPT_TYPE FileOptType
		{
			set
			{
				m_FileOptType = value;
			}
			get
			{
				return m_FileOptType;
			}
		}

		/// <summary>
		/// ファイル復元時の種類（true:全てのファイル false:境界日付ファイルのみ
		/// </summary>
		public bool FileRestoreType
		{
			set
			{
				m_bFileRestoreType = value;
			}
			get
			{
				return m_bFileRestoreType;
			}
		}

		/// <summary>
		/// 小さいファイルの容量
		/// </summary>
		public UInt64 NonFileSizeMin
		{
			set
			{
				m_nNonFileSizeMin = value;
			}
			get
			{
				return m_nNonFileSizeMin;
			}
		}

		/// <summary>
		/// 大きいファイルの容量
		/// </summary>
		public UInt64 NonFileSizeMax
		{
			set
			{
				m_nNonFileSizeMax = value;
			}
			get
			{
				return m_nNonFileSizeMax;
			}
		}

		/// <summary>
		/// ファイル拡張子リスト
		/// </summary>
		public ArrayList ExtensionList
		{
			set
			{
				// Copies each element upper-cased into the list this object already owns, so later
				// changes to the caller's list have no effect here. Each element must be a string,
				// or the cast throws. CheckExtensionList compares against these entries without
				// the leading dot, so {"txt","Doc"} is stored as {"TXT","DOC"} and matches "a.txt"
				// and "b.DOC".
				m_ExtensionList.Clear();
				for(int n=0;n<value.Count;n++)
				{
					m_ExtensionList.Add(((string)value[n]).ToUpper());
				}
			}
			get
			{
				return m_ExtensionList;
			}
		}

		/// <summary>
		/// 圧縮ファイル拡張子リスト
		/// </summary>
		public ArrayList CompressExtensionList
		{
			set
			{
				// Same copy-and-upper-case rule as ExtensionList, applied to the compressed-file
				// extensions.
				m_CompressExtensionList.Clear();
				for(int n=0;n<value.Count;n++)
				{
					m_CompressExtensionList.Add(((string)value[n]).ToUpper());
				}
			}
			get
			{
				return m_CompressExtensionList;
			}
		}

		/// <summary>
		/// 圧縮ファイルを移動するか(移動:true,移動しない:false)
		/// </summary>
		public bool CompressFileMoveFlag
		{
			set
			{
				m_CompressFileMoveFlag = value;
			}
			get
			{
				return m_CompressFileMoveFlag;
			}
		}

		/// <summary>
		/// ローカルファイルを整理終了後に削除するか
		/// </summary>
		public bool FileArrangeDeleteFlag
		{
			set
			{
				m_FileArrangeDeleteFlag = value;
			}
			get
			{
				return m_FileArrangeDeleteFlag;
			}
		}

		/// <summary>
		/// 停止用フラグ取得
		/// </summary>
		public int StopFlag
		{
			set
			{
				// ロック取得
				lock(m_StopLockOBJ)
				{	
					m_nStopFlag = value;
				}
			}
			get
			{
				int nRes;

				// ロック取得
				lock(m_StopLockOBJ)
				{	
					nRes = m_nStopFlag;
				}

				return nRes;
			}
		}

		/// <summary>
		/// 作業ファイルカウンタ
		/// </summary>
		public UInt64 WorkFileCounter
		{
			set
			{
				m_nWorkFileCounter = value;
			}
			get
			{
				return m_nWorkFileCounter;
			}
		}

		/// <summary>
		/// 保管フォルダのファイル数(上記の作業ファイルカウンタから設定する為、結局本メソッドの引数で渡されるので、ここでプロパティにしなくても良かったが、分りやすいように別途用意してある)
		/// </summary>
		public UInt64 DestFileNum
		{
			set
			{
				m_nDestFileNum = value;
			}
			get
			{
				return m_nDestFileNum;
			}
		}

		/// <summary>
		/// 対象フォルダのファイル数(上記の作業ファイルカウンタから設定する為、結局本メソッドの引数で渡されるので、ここでプロパティにしなくても良かったが、分りやすいように別途用意してある)
		/// </summary>
		public UInt64 TargetFileNum
		{
			set
			{
				m_nTargetFileNum = value;
			}
			get
			{
				return m_nTargetFileNum;
			}
		}

		/// <summary>
		/// 処理内容
		/// </summary>
		public string ProcContents
		{
			set
			{
				// Non-empty text is also written to the debug trace, so every progress change is
				// logged; an empty string is stored silently.
				m_strProcContents = value;
				// デバッグ情報にも出力させる
				if(0<m_strProcContents.Length)
				{
					emFE_com_Trace.CTrace.CS_DebugInfo(m_strProcContents);
				}
			}

			get
			{
				return m_strProcContents;
			}
		}

		/// <summary>
		/// 処理内容をカウンタあり(現在、0〜100%)表示
		/// </summary>
		/// <param name="strProcContents">表示する文字列</param>
		/// <param name="nNo">現在の行番号</param>
		/// <param name="nNum">最大行数</param>
		public void SetProcContentsCounter(string strProcContents, UInt64 nNo, UInt64 nNum)
		{
			// Appends a percentage only when both counts are non-zero and the truncated result is
			// above 0. Example: nNo 3 and nNum 8 give 3/8*100 = 37.5, cut to 37, so the text
			// becomes "text 37%". nNo 1 and nNum 300 give 0.33, cut to 0, so the text is left
			// without a suffix.
			if(0<nNo && 0<nNum)
			{
				int nPer = (int)((double)nNo / (double)nNum * 100.0);

				if(0<nPer)
				{
					strProcContents += " " + nPer.ToString() + "%";
				}
			}

			ProcContents = strProcContents;
		}

		/// <summary>
		/// 速度調整用カウンタ
		/// </summary>
		public UInt64 SpeedCounter
		{
			set
			{
				m_nSpeedCounter = value;
			}
			get
			{
				return m_nSpeedCounter;
			}
		}

		/// <summary>
		/// 処理のユーザID
		/// </summary>
		public static string ProcUserID
		{
			get
			{
				// Stays empty until SetProcData succeeds, because only that method assigns it.
				return m_strProcUserID;
			}
		}

		/// <summary>
		/// 処理のドメイン
		/// </summary>
		public static string ProcDomain
		{
			get
			{
				return m_strProcDomain;
			}
		}


		/// <summary>
		/// 本アプリケーションのプロセス情報を取得する
		/// </summary>
		/// <returns>0:正常 -1:NG</returns>
		public static int SetProcData()
		{
			// Gets the current process id, asks WMI Win32_Process for that id, invokes GetOwner on
			// the first match and stores its User and Domain in the static fields. Returns 0 on
			// success and -1 otherwise. The finally block logs an error for both failure routes,
			// whether no process matched or an exception was caught.
			CTrace Trace = new CTrace(m_strClassName, "SetProcData");
			int nRes = -1;

			try
			{
				// プロセスIDの取得
				System.Diagnostics.Process cProcess = System.Diagnostics.Process.GetCurrentProcess();

				SelectQuery sq = new SelectQuery("Select * from Win32_Process WHERE processID=" + cProcess.Id);
            
				// 関連付けられたプロセスの情報を取得
				ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(sq);
				foreach

				(ManagementObject oReturn in objSearcher.Get())
				{
					ManagementBaseObject inPar = null;
					ManagementBaseObject outPar = null;

					inPar = oReturn.GetMethodParameters("GetOwner");
				
					// WMIメソッド GetOwner を実行
					outPar = oReturn.InvokeMethod("GetOwner", inPar, null);						
				
					m_strProcUserID	= outPar["User"].ToString();
					m_strProcDomain	= outPar["Domain"].ToString();

					nRes = 0;

					// The query selects by process id, so the first object is the process itself
					// and the loop stops there.
					break;
				}
			}
			catch(Exception ex)
			{
				Trace.Exception(ex);
			}
			finally
			{
				if(nRes == -1)
				{
					Trace.Error("プロセス情報を取得できません");
				}
			}

			return nRes;
		}


		/// <summary>
		/// 再起動時のデータコピーを行う
		/// </summary>
		/// <param name="CopyOBJ" >(out)セットするCFileOptData</param>
		public void CopyTo(CFileOptData CopyOBJ)
		{
			// Copies through the property setters. CopyOBJ therefore gets its own upper-cased
			// copies of both extension lists, the ProcContents setter traces the text again, and
			// StopFlag is written under CopyOBJ's lock. The static user and domain are shared and
			// need no copy.
			CopyOBJ.SaveFileType		= SaveFileType;
			CopyOBJ.SaveFileName		= SaveFileName;
			CopyOBJ.TargetFolderPath	= TargetFolderPath;
			CopyOBJ.DestFolderPath		= DestFolderPath;
			CopyOBJ.DestFolerMaxSize	= DestFolerMaxSize;
			CopyOBJ.BorderDate			= BorderDate;
			CopyOBJ.BorderDateCondition = BorderDateCondition;
			CopyOBJ.BorderDateType		= BorderDateType;
			CopyOBJ.FileOptType			= FileOptType;
			CopyOBJ.FileRestoreType		= FileRestoreType;
			CopyOBJ.NonFileSizeMin		= NonFileSizeMin;
			CopyOBJ.NonFileSizeMax		= NonFileSizeMax;
			CopyOBJ.ExtensionList		= ExtensionList;
			CopyOBJ.CompressExtensionList = CompressExtensionList;
			CopyOBJ.CompressFileMoveFlag = CompressFileMoveFlag;
			CopyOBJ.FileArrangeDeleteFlag = FileArrangeDeleteFlag;
			CopyOBJ.StopFlag			= StopFlag;
			CopyOBJ.WorkFileCounter		= WorkFileCounter;
			CopyOBJ.DestFileNum			= DestFileNum;
			CopyOBJ.TargetFileNum		= TargetFileNum;
			CopyOBJ.ProcContents		= ProcContents;
			CopyOBJ.SpeedCounter		= SpeedCounter;

			return;
		}

		/// <summary>
		/// 処理速度調整を行う
		/// ファイル転送を行う際に、処理速度調整を行いたい所で使用する
		/// </summary>
		public void AdjustProcSpeed()
		{
			// A new CProcSpeed is made per call, but the count it receives persists in
			// SpeedCounter. That count is raised before the call, so the first call passes 1.
			CProcSpeed ProcSpeedOBJ = new CProcSpeed();

			// 速度調整用のカウンタを加算
			SpeedCounter++;

			// 速度調整を行う
			ProcSpeedOBJ.AdjustProcSpeed(SpeedCounter);
			return;
		}

		/// <summary>
		/// ファイルの拡張子が指定したファイル拡張子リストの
		/// ものと適合するかを調べる
		/// </summary>
		/// <returns>true:適合 false:非適合</returns>
		/// <param name="strFileName" >ファイル名</param>
		public bool CheckExtensionList(string strFileName)
		{
			// Path.GetExtension keeps the dot, so "report.Txt" gives ".TXT" and then "TXT" after
			// the Substring. Only the last extension counts ("a.tar.gz" gives "GZ"). A name with
			// no extension yields an empty string and returns false.
			string strExt = Path.GetExtension(strFileName).ToUpper();
			if(0<strExt.Length)
			{
				// .を抜く
				strExt = strExt.Substring(1);

				if(ExtensionList.Contains(strExt))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// ファイルの日付が指定した条件のものと適合するかを調べる
		/// </summary>
		/// <returns>true:適合 false:非適合</returns>
		/// <param name="FileInfoOBJ" >CFileInfoクラス</param>
		public bool CheckFileDate(ref CFileInfo FileInfoOBJ)
		{
			// The file date stays at the current time if BorderDateType holds none of the three
			// values, so such files are compared as if touched today.
			DateTime fileDate = DateTime.Now;

			switch(BorderDateType)
			{
				case E_BORDERDATE_TYPE.CREATE:
					fileDate		= FileInfoOBJ.CreateTime;
					break;
				case E_BORDERDATE_TYPE.ACCESS:
					fileDate		= FileInfoOBJ.AccessTime;
					break;
				case E_BORDERDATE_TYPE.WRITE:
					fileDate		= FileInfoOBJ.WriteTime;
					break;
				default:
					break;
			}

			// Both dates are reduced to yyyyMMdd integers, so the time of day is ignored. UPPER
			// needs a later day than the border, so a file from the border day itself fails. LOWER
			// accepts the border day and anything before it.
			int nfiledate	= Convert.ToInt32(fileDate.ToString("yyyyMMdd"));
			int nBorderDate	= Convert.ToInt32(BorderDate.ToString("yyyyMMdd"));
			
			if(BorderDateCondition == E_BORDERDATE_CONDITION.UPPER)
			{
				// ～からだから、not
				if(nBorderDate < nfiledate)
				{
					return true;
				}
			}
			else
			{
				// ～迄だから、include
				if(nfiledate <= nBorderDate)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 指定したディレクトリの下位ディレクトリ数を取得する
		/// </summary>
		/// <returns></returns>
		/// <param name="strBaseDir" >(in) ベースとなるディレクトリ</param>
		/// <param name="nGetLoopLevel" >(in)取得するディレクトリレベル</param>
		/// <param name="nLoopLevel" >処理対象のディレクトリ</param>
		/// <param name="nCount" >(out)そのディレクトリのファイル数</param>
		public int GetFileCount(string strBaseDir, int nGetLoopLevel, int nLoopLevel, out int nCount)
		{
			// Counts entries, meaning subdirectories plus files, at each level from nLoopLevel
			// down to nGetLoopLevel. Example with nGetLoopLevel 1 and nLoopLevel 0: the base's own
			// entries are added, then each direct subdirectory adds its entries at level 1 and
			// returns. If nGetLoopLevel starts below nLoopLevel, nothing is counted but the whole
			// tree is still walked.
			CTrace Trace = new CTrace(m_strClassName, "GetFileCount");
			int nRes = 0;

			nCount = 0;
			
			try
			{
				// 末尾に￥を付加する
				strBaseDir = CFileFunc.CheckDirectory(strBaseDir);

				// ベースディレクトリ内のディレクトリを全て得る
				string[] strDirList = Directory.GetDirectories(strBaseDir, "*.*");

				if(nGetLoopLevel>=nLoopLevel)
				{
					// ベースディレクトリ内のファイルを全て得る
					string[] strFileList = Directory.GetFiles(strBaseDir, "*.*");

					nCount = nCount + strDirList.Length;
					nCount = nCount + strFileList.Length;

					// 指定した取得レベルに達した場合は、終了する
					if(nGetLoopLevel==nLoopLevel)
					{
						return nRes;
					}
				}

				// ディレクトリ
				for (int nCnt=0; nCnt<strDirList.Length; nCnt++ )
				{
					int nChildCount = 0;
					// A negative child result is returned at once, so one failing subdirectory
					// aborts the whole count. nCount then holds only what was summed so far.
					nRes = GetFileCount(strDirList[nCnt], nGetLoopLevel, nLoopLevel + 1, out nChildCount);
					if(nRes < 0)
					{
						return nRes;
					}

					// 下位にあるディレクトリ分も加算
					nCount = nCount + nChildCount;
				}
			}
			catch(Exception ex)
			{
				Trace.Exception(ex);
				nRes = -1;
			}
			
			return nRes;
		}

		/// <summary>
		/// ファイルデータを作成する
		/// </summary>
		/// <returns>処理結果</returns>
		/// <param name="strBaseDir" >ベースディレクトリ</param>
		/// <param name="nFileOptType" >ファイル操作種類</param>
		/// <param name="nDirType" >転送対象ディレクトリ種類</param>
		/// <param name="nProgressLevel" >レベル</param>
		/// <param name="nProgressMaxLevel" >最大レベル</param>
		/// <param name="FileOptOBJ" >CFileInfoOptクラス</param>
		public int MakeFileData(string strBaseDir, E_FILE_OPT_TYPE nFileOptType, E_TARGETDIR_TYPE nDirType, int nProgressLevel, int nProgressMaxLevel, ref CFileInfoOpt FileOptOBJ)
		{
			// Visits every subdirectory before the files of the current directory, recursing with
			// the same writer, so a parent's files are listed after all its descendants. A stop
			// request returns the current nRes rather than an error. MakeAnalysisData detects the
			// stop afterwards by testing StopFlag again.
			CTrace Trace = new CTrace(m_strClassName, "MakeFileData");
			int nRes = 0;

			try
			{
				// 処理中断要求があったか調べる
				if(StopFlag!=0)
				{
					return nRes;
				}

				// 末尾に￥を付加する
				strBaseDir = CFileFunc.CheckDirectory(strBaseDir);

				// ベースディレクトリ内のディレクトリを全て得る
				string[] strDirList = Directory.GetDirectories(strBaseDir, "*.*");
				
				// ディレクトリ
				for (int nCnt=0; nCnt<strDirList.Length; nCnt++ )
				{
					// 処理中断要求があったか調べる
					if(StopFlag!=0)
					{
						return nRes;
					}

					nRes = MakeFileData(strDirList[nCnt], nFileOptType, nDirType, nProgressLevel + 1, nProgressMaxLevel, ref FileOptOBJ);

					if(nRes < 0)
					{
						return nRes;
					}
				}

				// ベースディレクトリ内のファイルを全て得る
				string[] strFileList = Directory.GetFiles(strBaseDir, "*.*");

				//*** ファイル ***
				for (int nCnt=0; nCnt<strFileList.Length; nCnt++ )
				{
					// 処理中断要求があったか調べる
					if(StopFlag!=0)
					{
						return nRes;
					}
						
					// ファイル操作
					nRes = FileDataEx(strFileList[nCnt], nFileOptType, nDirType, ref FileOptOBJ);

					if(nRes < 0)
					{
						Trace.Error(String.Format("ファイルデータ出力失敗({0})", strFileList[nCnt]));
						return nRes;
					}

					// 処理速度調整を行う
					nRes = 0;
					AdjustProcSpeed();
				}
			}
			catch(UnauthorizedAccessException)
			{
				// An unreadable directory is logged and returns without an error. The parent loop
				// then carries on with its siblings, and whatever was already written from that
				// directory stays in the CSV.
				Trace.Status(String.Format("アクセス権がありません({0})", strBaseDir));
				Trace.Status("処理を継続します");
			}
			catch(Exception ex)
			{
				Trace.Exception(ex);
				nRes = -1;
			}

			return nRes;
		}

		/// <summary>
		/// ファイルデータを作成する
		/// </summary>
		/// <returns>0:正常 other:エラー</returns>
		/// <param name="strFilePath" >ファイルパス</param>
		/// <param name="nFileOptType" >ファイル操作種類</param>
		/// <param name="nDirType" >転送対象ディレクトリ種類</param>
		/// <param name="FileOptOBJ" >CFileInfoOptクラス</param>
		public int FileDataEx(string strFilePath, E_FILE_OPT_TYPE nFileOptType, E_TARGETDIR_TYPE nDirType, ref CFileInfoOpt FileOptOBJ)
		{
			// A failure in SetFileInfo is only logged, and the record is still written.
			// WorkFileCounter counts only files whose WriteFileInfo did not fail.
			CTrace Trace = new CTrace(m_strClassName, "FileDataEx");
			int nRes = 0;

			try
			{
				CFileInfo	FileInfoOBJ = new CFileInfo();

				// ファイル情報取得
				nRes = FileInfoOBJ.SetFileInfo(strFilePath);
				if(nRes < 0)
				{
					Trace.Error(String.Format("ファイル情報取得失敗({0})", strFilePath));
				}

				// リストに書き込む
				nRes = FileOptOBJ.WriteFileInfo(ref FileInfoOBJ);
				if(nRes < 0)
				{
					return nRes;
				}
				
				WorkFileCounter ++;
			}
			catch(Exception ex)
			{
				Trace.Exception(ex);
				nRes = -1;
			}

			return nRes;
		}

		/// <summary>
		/// ファイルデータのCSVファイルを作成する
		/// </summary>
		/// <returns></returns>
		/// <param name="strWorkingFolder" >制御用作業フォルダ</param>
		/// <param name="bReMakeFlag" >true:操作範囲を参照ファイルを再作成する false:しない</param>
		/// <param name="strTargetFolderPath" >対象フォルダへのパス</param>
		/// <param name="strDestFolderPath" >保管フォルダへのパス</param>
		/// <param name="nFileOptType" >ファイル操作種類</param>
		/// <param name="strTargetFilePath" >(out)対象フォルダのファイル情報パス</param>
		/// <param name="strDestFilePath" >(out)保管フォルダのファイル情報パス</param>
		/// <param name="strCountFilePath" >(out)カウント情報（対象ファイル数、保管ファイル数）パス</param>
		public int MakeAnalysisData(string strWorkingFolder, bool bReMakeFlag, string strTargetFolderPath, string strDestFolderPath, E_FILE_OPT_TYPE nFileOptType, out string strTargetFilePath, out string strDestFilePath, out string strCountFilePath)
		{
			CTrace Trace = new CTrace(m_strClassName, "MakeAnalysisData");
			int nRes = 0;

			// 制御用作業フォルダより、ファイルを作成するファイルパスを作る
			strTargetFilePath	= strWorkingFolder + @"\TargetAnalysis.csv";
			strDestFilePath		= strWorkingFolder + @"\DestAnalysis.csv";
			strCountFilePath	= strWorkingFolder + @"\CountAnalysis.csv";

			try
			{
				// 作業ファイル数
				DestFileNum		= 0;
				TargetFileNum	= 0;

				// ファイル数取得で保管用、対象用フォルダを取得したかフラグ
				bool		bGetDestFlag = false;
				bool		bGetTargetFlag = false;

				// 処理内容 
				ProcContents = m_strProcContent_MakeAnalysisData;

				// 対象ファイル情報取得
				if((!File.Exists(strTargetFilePath)) || bReMakeFlag)
				{
					if(0<strTargetFolderPath.Length)
					{
						CFileInfoOpt FileOptOBJ = new CFileInfoOpt();
						nRes = FileOptOBJ.OpenWriter(strTargetFilePath);
						if(nRes < 0)
						{
							return nRes;
						}

						// カウント用の構造体を初期化する
						WorkFileCounter = 0;

						// WorkFileCounter was reset just before, so after the walk it holds this
						// folder's file count. The count and flag are stored and the writer is
						// closed even when nRes is negative, and only then does the error return.
						nRes = MakeFileData(strTargetFolderPath, nFileOptType, E_TARGETDIR_TYPE.TARGET_DIR, 0, 0, ref FileOptOBJ);
						// ファイル数を保存する
						TargetFileNum = WorkFileCounter;
						// 対象フォルダを取得した。
						bGetTargetFlag	= true;

						FileOptOBJ.Close();

						if(nRes < 0)
						{
							return nRes;
						}
					
					}
				}
				
				// 処理中止要求確認
				if(StopFlag!=0)
				{
					// A stop set during the walk made MakeFileData return 0 with a partial
					// listing. This check turns it into -100, and the finally block deletes the
					// partial files.
					nRes = -100;	//キャンセル
					return nRes;
				}

				// 保管先フォルダ情報確認
				if((!File.Exists(strDestFilePath)) || bReMakeFlag)
				{
					// 保存場所が設定されている時のみ、処理を行う
					if(0<strDestFolderPath.Length)
					{
						CFileInfoOpt FileOptOBJ = new CFileInfoOpt();
						nRes = FileOptOBJ.OpenWriter(strDestFilePath);
						if(nRes < 0)
						{
							return nRes;
						}

						// カウント用の構造体を初期化する
						WorkFileCounter = 0;

						nRes = MakeFileData(strDestFolderPath, nFileOptType, E_TARGETDIR_TYPE.DEST_DIR, 0, 0, ref FileOptOBJ);
						// ファイル数を保存する
						DestFileNum = WorkFileCounter;
						// 保管フォルダを取得した
						bGetDestFlag = true;

						FileOptOBJ.Close();

						if(nRes < 0)
						{
							return nRes;
						}
					}
				}
				
				// 処理中止要求確認
				if(StopFlag!=0)
				{
					nRes = -100;	//キャンセル
					return nRes;
				}

				// 計数用ファイルの取得フラグが、保管、対象用どちらかが無くファンクションで再生成されていないか
				if((!bGetDestFlag || !bGetTargetFlag))
				{
					// FunctionCountでカウント用のファイルが異常終了していた場合は不正になっている事が
					// あるので再取得するするかフラグでチェックする
					if(File.Exists(strCountFilePath))
					{
						// 計数用ファイルよりファイル数取得
						CFileInfoOpt FileOptOBJ = new CFileInfoOpt();
						nRes = FileOptOBJ.OpenReader(strCountFilePath);
						if(nRes < 0)
						{
							return nRes;
						}

						ulong nDestNum		= 0;
						ulong nTargetNum	= 0;
						ArrayList strLineData;
						
						if(2<=FileOptOBJ.CSVReadLineData(out strLineData))
						{
							// ファイル数を再取得;
							nDestNum	= Convert.ToUInt64(strLineData[0]);
							nTargetNum	= Convert.ToUInt64(strLineData[1]);
						}

						FileOptOBJ.Close();

						// ファイルから取得していない場合は、ファイル数を設定
						if(!bGetDestFlag)
						{
							DestFileNum = nDestNum;
						}

						if(!bGetTargetFlag)
						{
							TargetFileNum = nTargetNum;
						}
					}
				}

				// 制御用フォルダに保管フォルダ、対象フォルダのそれぞれのファイルの数を一行で記載しておく
				if(bGetDestFlag || bGetTargetFlag)
				{
						CFileInfoOpt FileOptOBJ = new CFileInfoOpt();
						FileOptOBJ.OpenWriter(strCountFilePath);
						FileOptOBJ.CSVWriteLineData(String.Format("{0},{1}", DestFileNum, TargetFileNum));
						FileOptOBJ.Close();
				}
			}
			catch(Exception ex)
			{
				Trace.Exception(ex);
				nRes = -1;
			}
			finally
			{
				//このエラーの時はファイルは無い
				if(nRes==-100)
				{
					Trace.Warning("処理を中断します。");
					// ファイルが削除されている場合もある
					if(File.Exists(strTargetFilePath))
					{
						File.Delete(strTargetFilePath);
						// 無い時はブランクにしておく
						strTargetFilePath	= "";
					}
					if(File.Exists(strDestFilePath))
					{
						File.Delete(strDestFilePath);
						// 無い時はブランクにしておく
						strDestFilePath	= "";
					}
					if(File.Exists(strCountFilePath))
					{
						File.Delete(strCountFilePath);
						strCountFilePath = "";
					}
				}
			}

			return nRes;
		}

		/// <summary>
		/// 2つのパスを結合します
		/// </summary>
		/// <returns>結合されたパス</returns>
		/// <param name="strPath" ></param>
		/// <param name="strPath2" >strPathの後に付ける文字列</param>
		public string StrCatFilePath(string strPath, string strPath2)
		{
			// Joins two paths with exactly one backslash at the seam. Examples: "dir" + "a.txt"
			// gives "dir\a.txt", "dir\" + "a.txt" gives "dir\a.txt", and "dir\" + "\a.txt" drops
			// one separator to give "dir\a.txt". "dir\" + "\" gives "dir\". If either part is
			// empty, the other is returned unchanged.
			string strConPath = "";

			if(strPath.Length==0 || strPath2.Length==0)
			{
				strConPath = strPath + strPath2;
			}
			else if(((strPath[strPath.Length-1]=='\\') && (strPath2[0]!='\\')) ||
				((strPath[strPath.Length-1]!='\\') && (strPath2[0]=='\\'))	)
			{
				strConPath = strPath + strPath2;
			}
			else if((strPath[strPath.Length-1]=='\\') && (strPath2[0]==('\\')))
			{
				if(1<strPath2.Length)
				{
					strConPath = strPath + strPath2.Substring(1);
				}
				else
				{
					strConPath = strPath;
				}
			}
			else
			{
				strConPath = strPath + '\\' + strPath2;
			}
			
			return strConPath;
		}
	}
}
