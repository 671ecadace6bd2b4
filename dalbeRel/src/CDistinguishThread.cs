/*
 * Runs one sorting pass for a configured setting on a worker thread. After a license check and an
 * optional network-share login, Run reads the shared configuration, copies each option from
 * ConfigObj onto the inherited FileOperationObj, and calls ExecFileMove to do the work. When an
 * earlier analysis is flagged, its data files are renamed to backups first; they are renamed back
 * if the move fails and deleted if it succeeds. On success the result block for this Id is
 * rewritten and saved under CConfigAccess.m_lockObj, and a completion mail is sent. StopForce and
 * UpdateProgress act on the same FileOperationObj from other threads while Run is in progress.
 */
using System;
using System.Collections.Generic;
using emFE_api_InterfaceObj;
using evteLix;
using emFE_com_Trace;
using emFE_api_Config;
using talleLia;
using emFE_com_License;
using emFE_com_Message;
using System.Globalization;

namespace dalbeRel
{
	/// <summary>
	/// 峻別Threadを管理するクラス
	/// </summary>
	public class CDistinguishThread : CThreadObj
	{
		/// <summary>
		/// クラス名
		/// </summary>
		private const string m_className = "CDistinguishThread";
		/// <summary>
		/// 個別境界日付
		/// </summary>
		private DateTime m_boundaryDate;
		/// <summary>
		/// 個別境界日付を取得、設定します。
		/// </summary>
		public DateTime BoundaryDate
		{
			get { return m_boundaryDate; }
			set { m_boundaryDate = value; }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id"></param>
		/// <param name="configElm"></param>
		public CDistinguishThread(E_SettingsID id, CConfig.CConfigElement configElm, E_ExecuteType executeType)
			: base(id, configElm, E_FunctionType.Distinguish, executeType, "峻別")
		{

		}
		/// <summary>
		/// 峻別ThreadのRun処理
		/// </summary>
		public override void Run()
		{
			emFE_com_Trace.CTrace trace = new CTrace(m_className, "Run");
			// A failed license check returns before the try block, so no logout is attempted and
			// the closing 1028 message is not traced; the status is left Aborted.
			if (!CLicense.CS_IsValidLicense())
			{
				//ライセンスのチェック
				//使用できないので、処理しない。
				trace.Warning(emFE_com_Message.CMessage.CS_GetMessage(1029, TypeName));
				Status = E_Status.Aborted;
				return;
			}
			// Taken before login and configuration reading, so the recorded LastMoveStart and the
			// mail StartTime include that setup time.
			DateTime proceTime = DateTime.Now;
			// Non-null only while renamed analysis backups exist and have been neither restored
			// nor discarded; it is cleared where the backups are restored or deleted, so the catch
			// block never acts on them a second time.
			CConfig backupConfig = null;
			try
			{
				trace.Event(emFE_com_Message.CMessage.CS_GetMessage(1027, TypeName));
				//峻別スレッド処理開始。
				int ret = LoginNetworkFolder();
				// A nonzero code means the share login failed and was already traced; this return
				// still passes through finally, which logs out only if a login succeeded.
				if (ret != 0)
				{
					Status = E_Status.Aborted;
					return;
				}
				CConfig config = new CConfig();
				// This snapshot of the whole configuration supplies the analysis paths; it is
				// reloaded under the lock before the results are saved, so later saves by other
				// threads are not overwritten with stale values.
				CConfigAccess.CS_GetConfig(ref config);
				//設定ファイルの最終分析ファイルフラグが立っていたら、
				//分析用データベースのバックアップを作成する。
				bool isAnalyze = config.Results[(int)Id].IsLastAbalisys;
				// When an earlier analysis result is flagged, its data files are renamed to .bk
				// first so they can be put back if the move fails.
				if (isAnalyze)
				{
					//分析用データを退避させておく
					BackupAnalyzeDatabase(config);
					backupConfig = config;
				}
				// 保管先へコピー
				FileOperationObj.TargetFolderPath = ConfigObj.TargetDir;
				FileOperationObj.DestFolderPath = ConfigObj.KeepDir;

				FileOperationObj.SaveFileName = ConfigObj.EditName;

				if (ConfigObj.IsSizeUnlimited)
				{
					// Zero is the value passed on for the unlimited setting.
					FileOperationObj.DestFolerMaxSize = 0;
				}
				else
				{
					// The cast comes before the multiplications, so the byte count is computed in
					// UInt64; 2048 MB gives 2048 × 1024 × 1024 = 2147483648, which would not fit
					// in an int.
					FileOperationObj.DestFolerMaxSize = (UInt64)ConfigObj.KeepMaxSizeMB * 1024 * 1024;
				}

				// 日付関係処理
				DateTime nowDay = DateTime.Now.Date;
				// Years and months become fixed day counts of 365 and 30, counted back from
				// midnight today; PastVal 2 with Month gives a border date 60 days ago, and an
				// unrecognized term uses today itself.
				switch (ConfigObj.TermVal)
				{
					case CConfig.E_TermVal.Year:
						FileOperationObj.BorderDate = nowDay.AddDays(-ConfigObj.PastVal * 365);
						break;
					case CConfig.E_TermVal.Month:
						FileOperationObj.BorderDate = nowDay.AddDays(-ConfigObj.PastVal * 30);
						break;
					case CConfig.E_TermVal.Day:
						FileOperationObj.BorderDate = nowDay.AddDays(-ConfigObj.PastVal);
						break;
					default:
						FileOperationObj.BorderDate = nowDay;
						break;
				}

				//保存日付条件種別
				if (ConfigObj.FileType == CConfig.E_FileType.NotAccess || ConfigObj.FileType == CConfig.E_FileType.NotUpdate || ConfigObj.FileType == CConfig.E_FileType.NotCreate)
				{
					// For the Not* kinds, items on or before the border date are matched (LOWER);
					// any other file type uses UPPER.
					FileOperationObj.BorderDateCondition = evteLix.CFileOperation.E_BORDERDATE_CONDITION.LOWER;
				}
				else
				{
					FileOperationObj.BorderDateCondition = evteLix.CFileOperation.E_BORDERDATE_CONDITION.UPPER;
				}
				// A DateCondition outside these three leaves BorderDateType at whatever value
				// FileOperationObj already had.
				switch (ConfigObj.DateCondition)
				{
					case CConfig.E_DateCondition.Access:
						FileOperationObj.BorderDateType = evteLix.CFileOperation.E_BORDERDATE_TYPE.ACCESS;
						break;
					case CConfig.E_DateCondition.Update:
						FileOperationObj.BorderDateType = evteLix.CFileOperation.E_BORDERDATE_TYPE.WRITE;
						break;
					case CConfig.E_DateCondition.Create:
						FileOperationObj.BorderDateType = evteLix.CFileOperation.E_BORDERDATE_TYPE.CREATE;
						break;
				}
				//種別
				switch (ConfigObj.FileMoveMethod)
				{
					// Any other method reaches the default branch and leaves FileOptType
					// unchanged.
					case CConfig.E_FileMoveMethod.ShotcutMove:
						FileOperationObj.FileOptType = CFileOperation.E_FILE_OPT_TYPE.Shortcut_MOVE;
						break;
					case CConfig.E_FileMoveMethod.Copy:
						FileOperationObj.FileOptType = CFileOperation.E_FILE_OPT_TYPE.COPY;
						break;
					case CConfig.E_FileMoveMethod.MoveOnly:
						FileOperationObj.FileOptType = CFileOperation.E_FILE_OPT_TYPE.MOVE;
						break;
					case CConfig.E_FileMoveMethod.SymbolicLinkMove:
						FileOperationObj.FileOptType = CFileOperation.E_FILE_OPT_TYPE.SynbolicLink_MOVE;
						break;
					default:
						break;
				}
				//復元優先識別
				FileOperationObj.FileRestoreType = ConfigObj.IsFileRestoration;
				// The lower bound is given in KB and the upper in MB, both turned into bytes in
				// UInt64; FileSizeFromKB 10 gives 10240 and FileSizeToMB 5 gives 5242880.
				FileOperationObj.NonFileSizeMin = (UInt64)ConfigObj.FileSizeFromKB * 1024;
				FileOperationObj.NonFileSizeMax = (UInt64)ConfigObj.FileSizeToMB * 1024 * 1024;

				//拡張子リスト格納処理
				foreach (KeyValuePair<string, bool> kvp in ConfigObj.ObjExtensions)
				{
					// Only keys whose flag is true are added; the list is appended to and not
					// cleared first.
					if (kvp.Value)
					{
						FileOperationObj.ExtensionList.Add(kvp.Key);
					}
				}
				//圧縮保管基準設定を設定
				foreach (KeyValuePair<string, bool> kvp in ConfigObj.AryArchiveExt)
				{
					// Compression extensions follow the same rule: entries flagged false are left
					// out.
					if (kvp.Value)
					{
						FileOperationObj.CompressExtensionList.Add(kvp.Key);
					}
				}
				FileOperationObj.CompressFileMoveFlag = ConfigObj.IsCompulsionMovement;

				//フォルダをここで作っておくようにする。
				string dirAnalyze = config.StrAnalyzeDatabasePath + @"\" + ((int)Id).ToString();
				// The analysis folder is one subfolder per setting, named by the numeric Id (Id 3
				// gives StrAnalyzeDatabasePath\3), and it is created before ExecFileMove receives
				// it.
				if (!System.IO.Directory.Exists(dirAnalyze))
				{
					System.IO.Directory.CreateDirectory(dirAnalyze);
				}
				string moveReportFileName = "";
				string moveCompReportFileName = "";
				string moveNonReportFileName = "";
				// The second argument is true only when no analysis backup was taken; the three
				// out parameters return the report file names that are recorded in the results
				// afterwards.
				int result = FileOperationObj.ExecFileMove(
					dirAnalyze,
					!isAnalyze,
					out moveReportFileName,
					out moveCompReportFileName,
					out moveNonReportFileName);
				// On failure the backups are renamed back and the configuration is not saved, so
				// the previous results stay as they were; -100 is traced as an event and any other
				// nonzero code as an error.
				if (result != 0)
				{
					//-100 の場合はスレッド停止
					if (isAnalyze)
					{
						//分析用データを復元させておく
						RestoreAnalyzeDatabase(config);
						backupConfig = null;
					}
					if (result == -100)
					{
						trace.Event(emFE_com_Message.CMessage.CS_GetMessage(1030, TypeName));
					}
					else
					{
						trace.Error(emFE_com_Message.CMessage.CS_GetMessage(1031, TypeName));
					}
					Status = E_Status.Aborted;
					return;
				}
				//退避してあった分析用データベースは削除する。
				backupConfig = null;
				// backupConfig is cleared just before the backups are deleted, so an exception
				// from here on does not try to restore files that no longer exist.
				DeleteAnalyzeDatabaseBackup(config);
				// Taken before the lock is acquired, so time spent waiting on the lock is not
				// counted in LastMoveEnd.
				DateTime movedTime = DateTime.Now;
				//ロックを掛ける。
				lock (CConfigAccess.m_lockObj)
				{
					//最新の情報を取得
					CConfigAccess.CS_GetConfigNoLock(ref config);

					//以前の移動レポートファイル名と同じだったら移動レポートファイル名から削除する。
					//移動
					if (config.Results[(int)Id].LastMoveReportFileName != moveReportFileName)
					{
						// The configuration was reloaded inside the lock, so these are the latest
						// saved names; a previous report is deleted only when its name differs
						// from the new one, because a report with the same name is now the current
						// file.
						if (System.IO.File.Exists(config.Results[(int)Id].LastMoveReportFileName))
						{
							System.IO.File.Delete(config.Results[(int)Id].LastMoveReportFileName);
						}
					}
					//圧縮
					if (config.Results[(int)Id].LastCompMoveReportFileName != moveCompReportFileName)
					{
						if (System.IO.File.Exists(config.Results[(int)Id].LastCompMoveReportFileName))
						{
							System.IO.File.Delete(config.Results[(int)Id].LastCompMoveReportFileName);
						}
					}
					//対象外
					if (config.Results[(int)Id].LastNonMoveReportFileName != moveNonReportFileName)
					{
						if (System.IO.File.Exists(config.Results[(int)Id].LastNonMoveReportFileName))
						{
							System.IO.File.Delete(config.Results[(int)Id].LastNonMoveReportFileName);
						}
					}
					// The move fields record this run, and the analysis fields after them are
					// reset to empty values, so after a move no earlier analysis is reported for
					// this Id.
					config.Results[(int)Id].LastMoveStart = proceTime;
					config.Results[(int)Id].LastMoveEnd = movedTime;
					config.Results[(int)Id].IsLastMove = true;
					config.Results[(int)Id].LastMoveReportFileName = moveReportFileName;
					config.Results[(int)Id].LastCompMoveReportFileName = moveCompReportFileName;
					config.Results[(int)Id].LastNonMoveReportFileName = moveNonReportFileName;
					
					config.Results[(int)Id].IsLastAbalisys = false;
					config.Results[(int)Id].LastAnalisysStart = new DateTime(0);
					config.Results[(int)Id].LastAnalisysEnd = new DateTime(0);
					config.Results[(int)Id].LastAnalisysTargetDatabaseFile = "";
					config.Results[(int)Id].LastAnalisysKeepDatabaseFile = "";
					config.Results[(int)Id].LastAnalyzeTargetExtFile = "";
					config.Results[(int)Id].LastAnalyzeKeepExtFile = "";

					// The NoLock variant is used because this block already holds m_lockObj.
					CConfigAccess.CS_SaveConfigNoLock(config);
				}//ロック解除
				
				// Executed is set before the mail is sent, so an exception from the mail code
				// still reaches the catch block and changes the status to Aborted.
				Status = E_Status.Executed;

				//エラーが発生しなかったらメールでお知らせ
				CMailSend mail = new CMailSend();
				mail.TargetFolder = TargetDir;
				mail.KeepFolder = KeepDir;
				mail.MoveFileCount = 0;
				mail.StartTime = proceTime;
				mail.EndTime = movedTime;
				mail.SendMailComplete();
			}
			catch (Exception exp)
			{
				Status = E_Status.Aborted;
				trace.Exception(exp);
				// Restores only when a backup was made and has not yet been restored or discarded.
				if (backupConfig != null)
				{
					//分析用データを復元させておく
					RestoreAnalyzeDatabase(backupConfig);
				}
			}
			finally
			{
				// Runs on every exit from the try block, including the early returns after a
				// failed login or a failed move.
				LogoutNetworkFolder();
				trace.Event(emFE_com_Message.CMessage.CS_GetMessage(1028, TypeName));
			}
		}
		/// <summary>
		/// 峻別Threadの停止を行います。
		/// </summary>
		public override void StopForce()
		{
			emFE_com_Trace.CTrace trace = new CTrace(m_className, "Stop");
			if (MyThread != null)
			{
				// Only the exact Running and WaitSleepJoin values set FileOperationObj.StopFlag to
				// STOP; a state that includes other flags, such as Background, reaches default and
				// nothing is done.
				switch (MyThread.ThreadState)
				{
					case System.Threading.ThreadState.Running:
					case System.Threading.ThreadState.WaitSleepJoin:
						FileOperationObj.StopFlag = (int)CFileOptData.E_PROCESS_FLAG.STOP;
						break;
					default:
						break;
				}
			}
			else
			{
				// No thread was ever created, so the object is marked Aborted directly.
				Status = E_Status.Aborted;
			}
		}
		/// <summary>
		/// 峻別Runningのプログレス管理
		/// </summary>
		public override void UpdateProgress()
		{
			/// FileOpe からステータスを引っ張ってくる
			string cont = FileOperationObj.ProcContents;
			// The status text from FileOperationObj is matched by prefix; text that matches none
			// of the prefixes leaves m_progress at its previous value.
			if (cont.StartsWith("開始",StringComparison.CurrentCulture))
			{
				m_progress = 0;
			}
			else if (cont.StartsWith("分析ファイル作成中", StringComparison.CurrentCulture))
			{
				m_progress = 0;
			}
			else if (cont.StartsWith("保管フォルダ処理中", StringComparison.CurrentCulture))
			{
				// この解析方法からすると、２０％～６０％を保管フォルダで使っていることになる
				string[] conts = (cont == "保管フォルダ処理中" ? "0" : cont.Remove(0, "保管フォルダ処理中".Length + 1)).Split(new char[] { '%' });	// 保管フォルダ処理中 はサイズ分をカットし　文字列は余分だから＋１する
				// The label plus one separator character is removed, and the number before the
				// first '%' is scaled into 20–60; a label, a separator and "50%" give 20 + 50 × 40
				// / 100 = 40, and the bare label maps to "0", giving 20.
				m_progress = 20 + Convert.ToInt32(conts[0], CultureInfo.InvariantCulture) * 40 / 100;
			}
			else if (cont.StartsWith("対象フォルダ処理中", StringComparison.CurrentCulture))
			{
				// この解析方法からすると、６０％～１００％に対象フォルダの処理を対応させていることになる
				string[] conts = (cont == "対象フォルダ処理中" ? "0" : cont.Remove(0, "対象フォルダ処理中".Length + 1)).Split(new char[] { '%' });
				// The same parsing is scaled into 60–100; a reading of 25 gives 60 + 25 × 40 / 100
				// = 70.
				m_progress = 60 + Convert.ToInt32(conts[0], CultureInfo.InvariantCulture) * 40 / 100;
			}
			else if (cont.StartsWith("終了",StringComparison.CurrentCulture))
			{
				m_progress = 100;
			}
		}

	}
}
