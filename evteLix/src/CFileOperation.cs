/*
 * Moves files between a working folder (TargetFolderPath) and a backup folder (DestFolderPath),
 * simulates such moves, restores or deletes backup copies, and repairs shortcut placeholders. Each
 * public Exec method builds analysis lists with MakeAnalysisData, then reads their records through
 * CFileInfoOpt until ReadFileInfo returns less than 1, checking StopFlag before each read. Move
 * and simulation runs walk the backup list first and share one running byte total by reference, so
 * files staying in the backup folder use up DestFolerMaxSize before new files are moved. The Exec
 * methods report a stop they see as -100 and an exception as -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace evteLix
{
    public class CFileOperation : CFileAnalysisReport
    {
        /// <summary>
        /// Class name handed to each CTrace made here, paired with the method name, so log lines
        /// show where they came from.
        /// </summary>
        const string m_strClassName = "CFileOperation";

        public CFileOperation()
            : base()
        {
        }
        /// <summary>
        /// Walks the backup-folder analysis list and copies qualifying backup files back into the
        /// working folder, keeping their relative path. It runs only where a shortcut placeholder
        /// still exists. Returns a negative value if the list can't be opened or an exception
        /// occurs. Otherwise it returns the last read result, which is 0 at end of list. A stop
        /// request returns early without an error code.
        /// </summary>
        public int DestFileMove(string strDestFilePath, bool bSimurationFlag, ref UInt64 nFileTotalSize)
        {
            // The trace logs each per-file copy or delete failure without ending the walk, and
            // logs any exception before the -1 return.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "DestFileMove");
            int nRet = 0;
            try
            {
                // ProcContents names the backup-walk phase, the same name given to
                // SetProcContentsCounter with WorkFileCounter and DestFileNum for each record;
                // WorkFileCounter is not reset here, so the caller resets it first.
                ProcContents = m_strProcContent_ExecDestFile;
                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                // The reader must open before the loop. A negative result is passed straight back
                // and nothing is closed.
                nRet = cFileInfoOpt.OpenReader(strDestFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        // On a stop request the current nRet is returned, not -100. The caller
                        // checks StopFlag itself afterwards.
                        cFileInfoOpt.Close();
                        return nRet;
                    }

                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    // ReadFileInfo returns 1 or more for a record and less than 1 at the end or on
                    // failure. Either way the loop ends, and the same value becomes the return
                    // value.
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecDestFile, WorkFileCounter++, DestFileNum);

                    //ファイル存在チェック
                    if (!System.IO.File.Exists(cFileInfo.FilePath))
                    {
                        // A file gone since the analysis is dropped with no report and no size
                        // added, though the progress counter has already advanced.
                        continue;
                    }

                    //システムフォルダ判定
                    if (cFileInfo.SystemFlag != 0)
                    {
                        //出力:移動なし:システムフォルダ
                        WriteSimulationReport(cFileInfo,E_REPORT_SIMURATIONCODE.SYSTEM);
                        // System and error entries get only a simulation report code; they are
                        // never restored and never added to nFileTotalSize.
                        continue;
                    }

                    //エラー判定
                    if (cFileInfo.ErrorFlag != 0)
                    {
                        //出力:移動なし:エラー発生
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ERROR);
                        continue;
                    }

                    // 移動対象番チェック
                    if ((!FileRestoreType)
                    || (FileOptType != CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE && FileOptType != CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE))
                    {
                        //出力:復旧不可
                        nFileTotalSize += cFileInfo.FileSize;
                        // In a mode that can't restore, the backup file stays where it is, so its
                        // size still counts against capacity before the working folder is walked;
                        // for example, two such 400-byte files raise nFileTotalSize by 800.
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ETC);
                        continue;
                    }

                    //転送速度をProcSpeedを介して調整
                    AdjustProcSpeed();

                    // nCheckOkFlag ends true for any file that fails the extension, size or date
                    // check or does not fit; in a real run those are the files copied back below,
                    // while files that still qualify and fit stay in the backup folder and only
                    // add to the total.
                    bool nCheckOkFlag = true;
                    // A file must match a normal or compress extension. Otherwise it is reported
                    // ETC and never restored.
                    if (ExtensionList.Contains(cFileInfo.Ext) || CompressExtensionList.Contains(cFileInfo.Ext))
                    {
                        // Compress-extension files skip the size and date checks when
                        // CompressFileMoveFlag is set.
                        if (CompressFileMoveFlag && CompressExtensionList.Contains(cFileInfo.Ext))
                        {
                            //出力:無条件の処理のため、結果Bは必ず"ファイル移動"
                            WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.MOVE);
                            //出力:移動フォルダの最大容量
                            if (DestFolerMaxSize == 0 || DestFolerMaxSize > (cFileInfo.FileSize + nFileTotalSize))
                            {
                                // nCheckOkFlag is inverted here: it becomes false when the file
                                // fits the capacity limit, and false means "copy back and count".
                                // True means skip. DestFolerMaxSize of 0 means no limit, so every
                                // qualifying file counts.
                                nCheckOkFlag = false;
                            }
                        }
                        else
                        {
                            // The size range is open at the minimum and closed at the maximum. For
                            // example, with min 0 and max 100, a 0-byte file is excluded and a
                            // 100-byte file is included.
                            if ((NonFileSizeMin < cFileInfo.FileSize) && (cFileInfo.FileSize <= NonFileSizeMax))
                            {
                                //出力:サイズ最大値
                                //出力:サイズ最小値
                                if (CheckFileDate(ref cFileInfo))
                                {
                                    //出力:作成日
                                    //出力:更新日
                                    //出力:移動可能
                                    //拡張子
                                    WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.MOVE);
                                    //出力:移動フォルダの最大容量
                                    if (DestFolerMaxSize == 0 || DestFolerMaxSize > (cFileInfo.FileSize + nFileTotalSize))
                                    {
                                        // The capacity test is strict: with DestFolerMaxSize 1000
                                        // and a total of 900, a 99-byte file gives 999 and stays
                                        // with the flag false, while a 100-byte file gives exactly
                                        // 1000, fails, and keeps the flag true.
                                        nCheckOkFlag = false;
                                    }
                                }
                                else
                                {
                                    //出力:作成日
                                    //出力:更新日
                                    //出力:対象外
                                    WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.NOMOVE);
                                }
                            }
                            else
                            {
                                // Outside the size range the file is reported ETC and nCheckOkFlag
                                // stays true, the same outcome as a date or capacity failure.
                                WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ETC);
                            }
                        }
                    }
                    else
                    {
                        // An extension found in neither list also leaves nCheckOkFlag true after
                        // the ETC report.
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ETC);
                    }

                    // A file counts toward nFileTotalSize only when it passed every check and fit
                    // the capacity. The running total is shared by reference with the later
                    // TargetFileMove, so backup-side files use up capacity first.
                    if (!nCheckOkFlag)
                    {
                        // This runs in simulation too, being outside the bSimurationFlag test, so
                        // a simulation counts staying files the same way a real run does.
                        nFileTotalSize += cFileInfo.FileSize;
                    }
                    // In a real run the backup path is mapped back by cutting the DestFolderPath
                    // prefix and joining the rest to TargetFolderPath: with DestFolderPath
                    // "D:\Back" and FilePath "D:\Back\sub\a.doc", "\sub\a.doc" goes under
                    // TargetFolderPath and the placeholder checked is that path plus ".lnk". A
                    // copy back happens only when the placeholder exists and the real file does
                    // not; otherwise the file is passed over with no report and no size added.
                    if (!bSimurationFlag)
                    {
                        // Only files that passed the checks and fit the capacity are copied back
                        // from the backup folder. Simulation runs stop before this point, so they
                        // only write reports and update the total.
                        if (nCheckOkFlag)
                        {
                            //移動先のパスを合わせる
                            string strFileAddres = StrCatFilePath(TargetFolderPath, cFileInfo.FilePath.Substring(DestFolderPath.Length));
                            //リンクファイルのパスを合わせる
                            string strLinkFileAddres = strFileAddres + ".lnk";

                            //バックアップ先Pathにファイル存在チェック
                            if (!System.IO.File.Exists(strFileAddres))
                            {
                                //リンクファイル存在チェック
                                if (System.IO.File.Exists(strLinkFileAddres))
                                {
                                    //コピーを実行
                                    nRet = CFileFunc.CS_Copy(cFileInfo.FilePath, strFileAddres, false, strLinkFileAddres);
                                    // CS_Copy also receives the placeholder path. If it fails the
                                    // file is still in the backup folder, so its size is counted;
                                    // resetting nRet keeps a later stop return from carrying the
                                    // negative code.
                                    if (nRet < 0)
                                    {
                                        //エラーログ出力
                                        trace.Status(string.Format("処理を継続します({0})"
                                            , cFileInfo.FilePath));

                                        nRet = 0;
                                        nFileTotalSize += cFileInfo.FileSize;
                                        continue;
                                    }

                                    //同一ファイルがは常にエリア削除を行う
                                    //移動先のファイルとリンクファイルを削除していく
                                    nRet = CFileFunc.CS_Delete(cFileInfo.FilePath, true, DestFolderPath);
                                    // The backup copy is deleted only after a successful copy
                                    // back. If that delete fails, the file is in both folders, is
                                    // counted like a failed copy, and the placeholder is kept.
                                    if (nRet < 0)
                                    {
                                        //エラーログ出力
                                        trace.Status(string.Format("処理を継続します({0})"
                                            , cFileInfo.FilePath));

                                        nRet = 0;
                                        nFileTotalSize += cFileInfo.FileSize;
                                        continue;
                                    }

                                    //プレースホルダーファイルを削除
                                    nRet = CFileFunc.CS_Delete(strLinkFileAddres, false, "");

                                    // Removing the placeholder is the last step; a failure is only
                                    // logged and the restore is still reported below.
                                    if (nRet < 0)
                                    {
                                        //エラーログ出力
                                        trace.Status(string.Format("処理を継続します({0})"
                                            , strLinkFileAddres));
                                        nRet = 0;
                                    }

                                    //Comp 再格納対象の場合はレポートに出力
                                    if (CompressExtensionList.Contains(cFileInfo.Ext))
                                    {
                                        // Queued compress entries are written out by
                                        // WriteExecCompMoveReport after both walks in
                                        // ExecFileMove.
                                        AddCompMoveReport(cFileInfo, strFileAddres);
                                    }

                                    // One move-report line per restored file, with its new
                                    // working-folder path; a restored file adds nothing to
                                    // nFileTotalSize.
                                    WriteExecMoveReport(cFileInfo, strFileAddres);
                                }
                            }
                        }
                    }
                }
                //the end
                cFileInfoOpt.Close();
            }
            catch (Exception Exp)
            {
                // Any exception, including Substring on a FilePath shorter than DestFolderPath, is
                // logged and becomes -1, which every Exec caller returns at once.
                trace.Exception(Exp);
                nRet = -1;
            }
            // Without an exception this is the last value set, normally the final ReadFileInfo
            // result below 1.
            return nRet;
        }
        //----------------------------------------------------------------------
        public int TargetFileMove(string strTargetFilePath, bool bSimurationFlag, ref UInt64 nFileTotalSize)
        {
            // Walks the working-folder list and, in a real run, copies each file that passes the
            // extension, size, date and capacity checks into the backup folder under the same
            // relative path, then handles the original according to FileOptType. System, error,
            // placeholder, date, size and extension rejects get both a non-move report code and a
            // simulation code. Returns like DestFileMove: a negative OpenReader result, -1 on
            // exception, the current nRet on a stop, otherwise the last ReadFileInfo result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "TargetFileMove");
            int nRet = 0;
            try
            {
                ProcContents = m_strProcContent_ExecTargetFile;
                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                nRet = cFileInfoOpt.OpenReader(strTargetFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        // As in DestFileMove, the stop return is not negative here; the caller's
                        // StopFlag check turns it into -100.
                        cFileInfoOpt.Close();
                        return nRet;
                    }
                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecTargetFile, WorkFileCounter++, TargetFileNum);

                    //存在しない場合は無視
                    if (!System.IO.File.Exists(cFileInfo.FilePath))
                    {
                        // A file gone since the analysis is dropped with no report of either kind.
                        continue;
                    }


                    if (cFileInfo.SystemFlag != 0)
                    {
                        //出力:移動なし:システムフォルダ
                        WriteExecNonMoveReport(cFileInfo,E_REPORT_ERRORCODE.SYSTEM);
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.SYSTEM);
                        continue;
                    }

                    //エラー判定
                    if (cFileInfo.ErrorFlag != 0)
                    {
                        //出力:移動なし:エラー発生
                        WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.ERROR);
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ERROR);
                        continue;
                    }

                    //リンクファイルは無視
                    if (cFileInfo.Ext == "LNK")
                    {
                        // The comparison is exact, so only an Ext stored as upper-case "LNK" is
                        // skipped; TargetFileArrange upper-cases Ext before its own test.
                        continue;
                    }

                    //glink判定(万が一呼び出しの順番を間違えても対象になるように
                    string lnkFile = cFileInfo.FilePath + ".lnk";
                    // A file with a sibling placeholder, such as "a.doc" beside "a.doc.lnk", is
                    // treated as already moved: it is reported LINK_EXIST and never copied.
                    if (System.IO.File.Exists(lnkFile))
                    {
                        //出力:移動なし:リンクファイル存在
                        WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.LINK_EXIST);
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ERROR);
                        continue;
                    }

                    //転送速度をProcSpeedを介して調整
                    AdjustProcSpeed();

                    // nMoveFlag has the plain sense: true only for a file that passes the checks
                    // and fits capacity, unlike nCheckOkFlag in DestFileMove.
                    bool nMoveFlag = false;
                    //拡張子が一致しない場合は何もしない
                    if (ExtensionList.Contains(cFileInfo.Ext) || CompressExtensionList.Contains(cFileInfo.Ext))
                    {
                        if (CompressFileMoveFlag && CompressExtensionList.Contains(cFileInfo.Ext))
                        {
                            // The MOVE simulation code is written before the capacity test, so a
                            // file that then fails capacity shows MOVE in the simulation report
                            // and MOVESIZE in the non-move report; the date branch below does the
                            // same.
                            WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.MOVE);

                            //(追加) Comp対象にかかわらずクライアント側の容量がオーバーする場合はここで対象外にする 
                            if (DestFolerMaxSize == 0 || DestFolerMaxSize > (cFileInfo.FileSize + nFileTotalSize))
                            {
                                //移動対象と判定
                                nMoveFlag = true;
                            }
                            else
                            {
                                //出力:移動なし:容量
                                WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.MOVESIZE);
                            }
                        }
                        else
                        {
                            // The size range is the same half-open range as in DestFileMove: above
                            // min and at most max.
                            if (NonFileSizeMin < cFileInfo.FileSize && cFileInfo.FileSize <= NonFileSizeMax)
                            {
                                //出力:サイズ最大値
                                //出力:サイズ最大値

                                if (CheckFileDate(ref cFileInfo))
                                {
                                    //出力:作成日
                                    //出力:更新日
                                    //出力:移動可

                                    WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.MOVE);

                                    //クライアント側の容量がオーバーする場合はここで対象外にする 
                                    if (DestFolerMaxSize == 0 || DestFolerMaxSize > (cFileInfo.FileSize + nFileTotalSize))
                                    {
                                        //移動対象と判定
                                        nMoveFlag = true;
                                    }
                                    else
                                    {
                                        //出力:移動なし:容量
                                        WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.MOVESIZE);
                                    }
                                }
                                else
                                {
                                    //出力:移動なし:日付
                                    //出力:作成日
                                    //出力:更新日
                                    //出力:移動対象外
                                    WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.DATE);
                                    WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.NOMOVE);
                                }
                            }
                            else
                            {
                                //出力:移動なし:サイズ
                                //出力:作成日
                                WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.SIZE);
                                // Size rejects pair SIZE with ETC, while date rejects pair DATE
                                // with NOMOVE.
                                WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ETC);
                            }
                        }
                    }
                    else
                    {
                        //出力:移動なし:拡張子
                        WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.EXT);
                        // Extension rejects also map to ETC, so ETC in the simulation report
                        // covers both size and extension rejects.
                        WriteSimulationReport(cFileInfo, E_REPORT_SIMURATIONCODE.ETC);
                    }

                    //移動判定
                    if (!bSimurationFlag)
                    {
                        // The running total grows only in this real-run branch, after a successful
                        // copy and, in shortcut mode, a successful shortcut; in a simulation every
                        // working file is tested against the total DestFileMove left.
                        if (nMoveFlag)
                        {
                            //移動先
                            //移動先のパスを合わせる
                            string strFileAddres = StrCatFilePath(DestFolderPath, cFileInfo.FilePath.Substring(TargetFolderPath.Length));
                            // The backup path mirrors the working path: FilePath
                            // "C:\Work\sub\a.doc" with TargetFolderPath "C:\Work" leaves
                            // "\sub\a.doc", which is joined under DestFolderPath.
                            bool bOverWrite = false;
                            // The third CS_Copy argument is true only in COPY mode. In that mode
                            // the original is kept and no shortcut is made.
                            if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.COPY)
                            {
                                bOverWrite = true;
                            }
                            // The copy comes before any change to the original, so a failed copy
                            // leaves the working file as it was.
                            nRet = CFileFunc.CS_Copy(cFileInfo.FilePath, strFileAddres, bOverWrite);
                            if (nRet < 0)
                            {
                                //エラーログ出力
                                trace.Status(string.Format("処理を継続します({0})"
                                    , cFileInfo.FilePath));
                                // A failed copy is logged, reported as ERROR, and the loop
                                // continues. The total is not increased.
                                nRet = 0;
                                WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.ERROR);
                            }
                            else
                            {
                                //削除フラグが立っている時にオリジナルファイルを削除
                                //プレースファイルを作成か、リンクファイルを作成
                                if (FileOptType != CFileOptData.E_FILE_OPT_TYPE.COPY)
                                {
                                    // Only Shortcut_MOVE does work in the switch;
                                    // SynbolicLink_MOVE and any other non-COPY value go straight
                                    // on to deleting the original.
                                    switch (FileOptType)
                                    {
                                        case CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE:
                                            {
                                                //リンクファイルを作成
                                                string linkFilePath = cFileInfo.FilePath + ".lnk";
                                                // linkFilePath, the original path plus ".lnk", is
                                                // passed to CS_CreateShortcutFile. If that fails,
                                                // the loop moves on before deleting the original, so
                                                // the working file stays, the copy already made
                                                // stays in the backup folder, and nothing is
                                                // reported as moved or counted.
                                                nRet = CFileFunc.CS_CreateShortcutFile(strFileAddres, linkFilePath, cFileInfo.FilePath);
                                                if (nRet < 0)
                                                {
                                                    //エラーログ出力
                                                    trace.Status(string.Format("処理を継続します({0})"
                                                        , cFileInfo.FilePath));
                                                    nRet = 0;
                                                    WriteExecNonMoveReport(cFileInfo, E_REPORT_ERRORCODE.ERROR);
                                                    continue;
                                                }
                                            }
                                            break;
                                        // Symbolic-link mode makes no link here. It still falls
                                        // through to deleting the original.
                                        case CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE:
                                            break;
                                    }

                                    //オリジナルファイルを削除
                                    CFileFunc.CS_Delete(cFileInfo.FilePath, false, TargetFolderPath);
                                }

                                //Comp 再格納対象の場合はレポートに出力
                                if (CompressExtensionList.Contains(cFileInfo.Ext))
                                {
                                    // After a successful copy this point is reached whether or not
                                    // the original was deleted, since that CS_Delete result is not
                                    // checked; compress-extension files are then queued for the
                                    // compress report.
                                    AddCompMoveReport(cFileInfo, strFileAddres);
                                }

                                //出力:移動:正常
                                WriteExecMoveReport(cFileInfo, strFileAddres);

                                //カウンター加算
                                nFileTotalSize += cFileInfo.FileSize;
                            }
                        }
                    }
                }
                //the end
                cFileInfoOpt.Close();
            }
            catch (Exception Exp)
            {
                // Any exception, including Substring on a FilePath shorter than TargetFolderPath,
                // is logged and becomes -1.
                trace.Exception(Exp);
                nRet = -1;
            }

            return nRet;
        }
        //----------------------------------------------------------------------
        public int ExecFileMove(string strWorkingFolder, bool bAnalysisDataReMakeFlag,
            out string strMoveReportFilePath, out string strCompMoveReportFilePath, out string strNonMoveReportFilePath)
        {
            // Performs a real move: builds the analysis lists, creates the move, compress-move and
            // non-move reports, restores from the backup folder, then moves from the working
            // folder, with one byte total shared by both walks. It returns the first negative
            // result, -100 when StopFlag is seen between steps, -1 on an exception, and otherwise
            // the working walk's result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileMove");
            int nRet = 0;
            // The out paths start empty so every early return leaves them assigned; each is filled
            // only once its report is created.
            strMoveReportFilePath = "";
            strCompMoveReportFilePath = "";
            strNonMoveReportFilePath = "";
            try
            {
                ProcContents = m_strProcContent_Start;
                string strAnalysisTargetFilePath = "";
                string strAnalysisDestFilePath = "";
                string strProcDataFilePath = "";
                // Starts at zero and changes only through the ref parameter of the two walks.
                UInt64 nFileTotalSize = 0;

                //対象フォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, TargetFolderPath, DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                // A failure here returns before any report is created; the finally block still
                // makes its three Close calls.
                if (nRet < 0)
                {
                    return nRet;
                }

                // These checks are what turn a stop into -100, because a walk ended by StopFlag
                // returns a value that is not negative.
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //移動レポート出力
                nRet = CreateExecMoveReport(strWorkingFolder, out strMoveReportFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                //再圧縮移動レポート出力
                nRet = CreateExecCompMoveReport(strWorkingFolder, out strCompMoveReportFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                //移動対象外レポート出力
                nRet = CreateExecNonMoveReport(strWorkingFolder, out strNonMoveReportFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //Backフォルダの外部ファイル化
                WorkFileCounter = 0;
                // The backup phase runs first so restored files use up capacity before new files
                // are moved. It is called unconditionally, and DestFileMove itself decides whether
                // restore applies.
                nRet = DestFileMove(strAnalysisDestFilePath, false, ref nFileTotalSize);
                if (nRet < 0)
                {
                    return nRet;
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //対象フォルダの外部ファイル化
                WorkFileCounter = 0;
                // WorkFileCounter is reset so this walk reports progress from 0 against
                // TargetFileNum, and nFileTotalSize now holds what the backup walk kept counted.
                nRet = TargetFileMove(strAnalysisTargetFilePath, false, ref nFileTotalSize);
                if (nRet < 0)
                {
                    return nRet;
                }
                // Only a run that finishes both walks unstopped writes the queued compress entries
                // and deletes the three analysis files; every early return leaves those files on
                // disk.
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //再圧縮対象ファイルを書き出して終了
                WriteExecCompMoveReport();

                //一時ファイル削除
                CFileFunc.CS_Delete(strAnalysisDestFilePath, false, "");
                CFileFunc.CS_Delete(strAnalysisTargetFilePath, false, "");
                CFileFunc.CS_Delete(strProcDataFilePath, false, "");
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                //出力レポートクローズ
                CloseExecMoveReport();
                CloseExecCompMoveReport();
                CloseExecNonMoveReport();
                // -100 is the code for stopping partway, kept apart from the -1 returned on an
                // exception.
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }
                // ProcContents is set to the end phase on every exit: success, failure or stop.
                ProcContents = m_strProcContent_End;
            }

            return nRet;
        }
        //バックアップ移動シミュレーション
        public int ExecFileSimuration(string strWorkingFolder, bool bAnalysisDataReMakeFlag, string strAnalysisDate
            , out string strAnalysisDestFilePath, out string strAnalysisTargetFilePath, out string strSimurationFilePath)
        {
            // Runs the two walks without changing files, writing a simulation report created with
            // strAnalysisDate. The analysis list paths are handed back through the out parameters
            // and, unlike ExecFileMove, the analysis files are not deleted.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileSimuration");
            int nRet = 0;
            strAnalysisDestFilePath = "";
            strAnalysisTargetFilePath = "";
            strSimurationFilePath = "";
            try
            {
                ProcContents = m_strProcContent_Start;
                // The total still matters in simulation: DestFileMove adds backup files that would
                // stay, and TargetFileMove tests each working file against it.
                UInt64 nFileTotalSize = 0;
                string strProcDataFilePath = "";
                //対象フォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, TargetFolderPath, DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //移動シミュレーションファイル
                nRet = CreateSimulationReport(strWorkingFolder, strAnalysisDate, out strSimurationFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                //Backフォルダの外部ファイル化
                WorkFileCounter = 0;
                // The backup walk runs only for restorable modes here, unlike ExecFileMove where
                // DestFileMove itself checks. So the ETC capacity accounting for other modes is
                // skipped in simulation.
                if (FileRestoreType)
                {
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE
                    || FileOptType == CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE)
                    {
                        nRet = DestFileMove(strAnalysisDestFilePath, true, ref nFileTotalSize);
                        if (nRet < 0)
                        {
                            return nRet;
                        }
                    }
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //対象フォルダの外部ファイル化
                WorkFileCounter = 0;
                // TargetFileMove only writes reports here; its capacity test sees the total
                // DestFileMove left, or 0 when the backup walk was skipped.
                nRet = TargetFileMove(strAnalysisTargetFilePath, true, ref nFileTotalSize);
                if (nRet < 0)
                {
                    return nRet;
                }

                // The footer is written only when both walks finish unstopped;
                // CloseSimulationReport in finally runs in every case.
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //フッダ出力
                WriteSimulationReportFooter();
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                //出力レポートクローズ
                CloseSimulationReport();
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }
                ProcContents = m_strProcContent_End;
            }
            return nRet;
        }

        /// <summary>
        /// Like ExecFileSimuration, but it collects results in memory: SimurationFileList and the
        /// summary totals. No report file is written. The out totals start at zero, so a failed run
        /// returns zeros.
        /// </summary>
        public int ExecFileSimurationData(string strWorkingFolder, bool bAnalysisDataReMakeFlag
            , out string strAnalysisDestFilePath, out string strAnalysisTargetFilePath, out SortedList SimurationFileList
            , out REPORT_SIMURATION_DATA_DEF SimurationData)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileSimurationData");
            int nRet = 0;
            strAnalysisDestFilePath = "";
            strAnalysisTargetFilePath = "";
            SimurationFileList = new SortedList();
            SimurationData = new REPORT_SIMURATION_DATA_DEF();
            SimurationData.nDestTotalFileNum = 0;
            SimurationData.nDestTotalFileSize = 0;
            SimurationData.nNoDestTotalFileNum = 0;
            SimurationData.nNoDestTotalFileSize = 0;
            SimurationData.nTotalSysFileNum = 0;
            SimurationData.nTotalSysFileSize = 0;
            SimurationData.nTotalErrFileNum = 0;
            SimurationData.nTotalErrFileSize = 0;
            SimurationData.nTotalEtcFileNum = 0;
            SimurationData.nTotalEtcFileSize = 0;
            try
            {
                ProcContents = m_strProcContent_Start;
                UInt64 nFileTotalSize = 0;
                string strProcDataFilePath = "";
                //対象フォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, TargetFolderPath, DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                // InitSimulationReport takes the place of CreateSimulationReport, and no
                // CloseSimulationReport follows in finally. The out SortedList is then stored in
                // the inherited field, so the caller's list and that field are the same object.
                InitSimulationReport();

                //変数 = Sortlist
                this.SimurationFileList = SimurationFileList;

                //Backフォルダの外部ファイル化
                WorkFileCounter = 0;
                // Restore gating matches ExecFileSimuration: the backup walk runs only for
                // shortcut or symbolic-link moves with FileRestoreType set.
                if (FileRestoreType)
                {
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE
                    || FileOptType == CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE)
                    {
                        nRet = DestFileMove(strAnalysisDestFilePath, true, ref nFileTotalSize);
                        if (nRet < 0)
                        {
                            return nRet;
                        }
                    }
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //対象フォルダの外部ファイル化
                WorkFileCounter = 0;
                nRet = TargetFileMove(strAnalysisTargetFilePath, true, ref nFileTotalSize);
                if (nRet < 0)
                {
                    return nRet;
                }

                // The totals are copied into the out struct only after both walks finish
                // unstopped.
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //シュミレーションデータを指定の場所にコピーする
                SimurationDataCopyTo(ref SimurationData);
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                // This finally block has no Close call; it only logs a stop and sets the end
                // phase.
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }
                ProcContents = m_strProcContent_End;
            }
            return nRet;
        }
        /// <summary>
        /// Restores everything in the backup folder to the working folder, without size, date or
        /// capacity checks. The analysis is built without a target folder, so only the backup list
        /// is walked.
        /// </summary>
        public int ExecFileBack(string strWorkingFolder, bool bAnalysisDataReMakeFlag)
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileBack");
            int nRet = 0;
            try
            {
                ProcContents = m_strProcContent_Start;
                string strAnalysisTargetFilePath = "";
                string strAnalysisDestFilePath = "";
                string strProcDataFilePath = "";

                //Backフォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, "", DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                // Only the backup list is read below; strAnalysisTargetFilePath is used just for
                // cleanup, and restored paths are still built with TargetFolderPath.
                if (nRet < 0)
                {
                    return nRet;
                }

                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                nRet = cFileInfoOpt.OpenReader(strAnalysisDestFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                // Progress for this single walk runs from 0 against DestFileNum.
                WorkFileCounter = 0;
                ProcContents = m_strProcContent_ExecDestFile;
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        // Unlike DestFileMove, a stop request here returns -100 straight away.
                        nRet = -100;
                        cFileInfoOpt.Close();
                        return nRet;
                    }
                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecDestFile, WorkFileCounter++, DestFileNum);

                    // System and error entries are skipped silently; this method writes no report.
                    if (cFileInfo.SystemFlag != 0)
                    {
                        continue;
                    }

                    if (cFileInfo.ErrorFlag != 0)
                    {
                        continue;
                    }
                    //スピードを調整
                    AdjustProcSpeed();

                    //ファイルパス編成
                    //移動先のパスを合わせる
                    string strFileAddres = StrCatFilePath(TargetFolderPath, cFileInfo.FilePath.Substring(DestFolderPath.Length));
                    //リンクファイルのパスを合わせる
                    string strLinkFileAddres = strFileAddres + ".lnk";

                    // Shortcut mode needs the placeholder present and no real file at the target,
                    // so restore never overwrites.
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {
                        // Example: restoring "D:\Back\sub\a.doc" in shortcut mode needs
                        // "sub\a.doc.lnk" present under TargetFolderPath and "sub\a.doc" absent;
                        // either failure is logged and the file stays in the backup folder.
                        if (!System.IO.File.Exists(strLinkFileAddres))
                        {
                            trace.Status(string.Format("対象フォルダにリンクファイルがありません({0})"
                                , strLinkFileAddres));
                            continue;
                        }
                        if (System.IO.File.Exists(strFileAddres))
                        {
                            trace.Status(string.Format("対象フォルダに同一ファイルが存在します({0})"
                                , strFileAddres));
                            continue;
                        }
                    }
                    else
                    {
                        // In symbolic-link mode an existing target is not checked here.
                        if (FileOptType != CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE && System.IO.File.Exists(strFileAddres))
                        {
                            trace.Status(string.Format("対象フォルダに同一ファイルが存在します({0})"
                                , strFileAddres));
                            continue;
                        }
                    }

                    //コピーを実行
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {
                        nRet = CFileFunc.CS_Copy(cFileInfo.FilePath, strFileAddres, false, strLinkFileAddres);
                    }
                    else
                    {
                        nRet = CFileFunc.CS_Copy(cFileInfo.FilePath, strFileAddres, false);
                    }
                    // A failed copy leaves the backup file and any placeholder untouched.
                    if (nRet < 0)
                    {
                        //エラーログ出力
                        trace.Status(string.Format("処理を継続します({0})"
                            , cFileInfo.FilePath));

                        nRet = 0;
                        continue;
                    }

                    //戻し先のファイルとリンクファイルを削除していく
                    nRet = CFileFunc.CS_Delete(cFileInfo.FilePath, true, DestFolderPath);
                    // If deleting the backup copy fails, the file now exists in both folders and
                    // the placeholder is left as well.
                    if (nRet < 0)
                    {
                        //エラーログ出力
                        trace.Status(string.Format("処理を継続します({0})"
                            , cFileInfo.FilePath));

                        nRet = 0;
                        continue;
                    }

                    // Only shortcut mode removes the placeholder; a failed removal is logged and
                    // the restored file stays.
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {
                        //プレースホルダーファイルを削除
                        nRet = CFileFunc.CS_Delete(strLinkFileAddres, false, "");

                        if (nRet < 0)
                        {
                            //エラーログ出力
                            trace.Status(string.Format("処理を継続します({0})"
                                , strLinkFileAddres));
                            nRet = 0;
                        }
                    }
                    else if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE)
                    {
                        //何もしない
                    }
                    else
                    {
                        // In other modes the loop just moves on, since there is no placeholder to
                        // remove.
                        continue;
                    }
                }
                //the end
                cFileInfoOpt.Close();

                //一時ファイル削除
                CFileFunc.CS_Delete(strAnalysisDestFilePath, false, "");
                CFileFunc.CS_Delete(strAnalysisTargetFilePath, false, "");
                CFileFunc.CS_Delete(strProcDataFilePath, false, "");
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }
                ProcContents = m_strProcContent_End;
            }

            // Without a stop or exception this is the final ReadFileInfo result, returned after
            // the cleanup even when it is negative.
            return nRet;
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="strWorkingFolder"></param>
        /// <param name="bAnalysisDataReMakeFlag"></param>
        /// <returns></returns>
        public int ExecFileDelete(string strWorkingFolder, bool bAnalysisDataReMakeFlag)
        {
            // Deletes backup copies listed by the analysis of the backup folder. In Shortcut_MOVE
            // mode a file is deleted only while its working-folder placeholder exists, and the
            // placeholder is deleted after it; in any other mode every listed file that is not a
            // system or error entry is deleted. Returns a negative setup result, -100 on stop, -1
            // on exception, or otherwise the final ReadFileInfo result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileDelete");
            int nRet = 0;
            try
            {
                ProcContents = m_strProcContent_Start;
                string strAnalysisTargetFilePath = "";
                string strAnalysisDestFilePath = "";
                string strProcDataFilePath = "";

                //Backフォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, "", DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                nRet = cFileInfoOpt.OpenReader(strAnalysisDestFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                // Progress for this single walk runs from 0 against DestFileNum.
                WorkFileCounter = 0;
                ProcContents = m_strProcContent_ExecDestFile;
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        nRet = -100;
                        cFileInfoOpt.Close();
                        return nRet;
                    }

                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecDestFile, WorkFileCounter++, DestFileNum);

                    if (cFileInfo.SystemFlag != 0)
                    {
                        continue;
                    }

                    if (cFileInfo.ErrorFlag != 0)
                    {
                        continue;
                    }
                    //スピードを調整
                    AdjustProcSpeed();

                    //リンクルファイルのパスを合わせる
                    string strLinkFileAddres = StrCatFilePath(TargetFolderPath, cFileInfo.FilePath.Substring(DestFolderPath.Length));
                    strLinkFileAddres += ".lnk";

                    // Example: with DestFolderPath "D:\Back", the entry "D:\Back\sub\a.doc" pairs
                    // with the placeholder "sub\a.doc.lnk" under TargetFolderPath.
                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {
                        // In shortcut mode, a backup file without a matching ".lnk" in the working
                        // folder is kept, never deleted.
                        if (!System.IO.File.Exists(strLinkFileAddres))
                        {
                            continue;
                        }
                    }
                    else if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE)
                    {
                        //何もしない
                    }

                    //戻し先のファイルとリンクファイルを削除していく
                    nRet = CFileFunc.CS_Delete(cFileInfo.FilePath, true, DestFolderPath);
                    // If the backup file can't be deleted, its placeholder is kept, so the
                    // placeholder still has a backup file behind it.
                    if (nRet < 0)
                    {
                        //エラーログ出力
                        trace.Status(string.Format("処理を継続します({0})"
                            , cFileInfo.FilePath));

                        nRet = 0;
                        continue;
                    }

                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {
                        //プレースホルダーファイルを削除
                        nRet = CFileFunc.CS_Delete(strLinkFileAddres, false, "");

                        if (nRet < 0)
                        {
                            //エラーログ出力
                            trace.Status(string.Format("処理を継続します({0})"
                                , strLinkFileAddres));
                            nRet = 0;
                        }
                    }
                    else if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.SynbolicLink_MOVE)
                    {
                        //何もしない
                    }
                    else
                    {
                        continue;
                    }
                }
                //the end
                cFileInfoOpt.Close();

                //一時ファイル削除
                CFileFunc.CS_Delete(strAnalysisDestFilePath, false, "");
                CFileFunc.CS_Delete(strAnalysisTargetFilePath, false, "");
                CFileFunc.CS_Delete(strProcDataFilePath, false, "");
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }
                ProcContents = m_strProcContent_End;
            }
            return nRet;
        }

        //
        public int DestFileArrange(string strDestFilePath)
        {
            // Repairs the backup side in shortcut mode: for each listed backup file whose
            // working-folder placeholder is missing, it deletes the backup file when
            // FileArrangeDeleteFlag is set, or makes a new placeholder otherwise. In other modes
            // each record is only paced and counted. Unlike DestFileMove, it returns -100 itself
            // on a stop.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "DestFileArrange");
            int nRet = 0;
            try
            {
                // WorkFileCounter is not reset here; ExecFileArrange resets it before the call.
                ProcContents = m_strProcContent_ExecDestFile;

                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                nRet = cFileInfoOpt.OpenReader(strDestFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        nRet = -100;
                        cFileInfoOpt.Close();
                        return nRet;
                    }
                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecDestFile, WorkFileCounter++, DestFileNum);

                    //システムフォルダ判定
                    if (cFileInfo.SystemFlag != 0)
                    {
                        continue;
                    }

                    //エラー毛判定
                    if (cFileInfo.ErrorFlag != 0)
                    {
                        continue;
                    }

                    //ファイルの移行速度制限
                    AdjustProcSpeed();

                    // spシンボリックリンクの場合は何もない

                    if (FileOptType == CFileOptData.E_FILE_OPT_TYPE.Shortcut_MOVE)
                    {

                        //戻す先の拡張子リンクファイルを作る
                        string strLinkFileAddres = StrCatFilePath(TargetFolderPath, cFileInfo.FilePath.Substring(DestFolderPath.Length));
                        strLinkFileAddres += ".lnk";
                        // A placeholder that still exists means there is nothing to repair for
                        // this file.
                        if (!System.IO.File.Exists(strLinkFileAddres))
                        {
                            // Failures in either branch are logged and the walk moves on. The new
                            // placeholder is made by CS_CreateShortcutFile with the backup path as
                            // its third argument, where TargetFileMove passes the original path.
                            if (FileArrangeDeleteFlag)
                            {
                                nRet = CFileFunc.CS_Delete(cFileInfo.FilePath, true, DestFolderPath);
                                if (nRet < 0)
                                {
                                    //エラーログ出力
                                    trace.Status(string.Format("処理を継続します({0})"
                                        , cFileInfo.FilePath));
                                    nRet = 0;
                                    continue;
                                }
                            }
                            else
                            {
                                //リンクファイルを再度作り直し
                                nRet = CFileFunc.CS_CreateShortcutFile(cFileInfo.FilePath, strLinkFileAddres, cFileInfo.FilePath);
                                if (nRet < 0)
                                {
                                    //エラーログ出力
                                    trace.Status(string.Format("処理を継続します({0})"
                                        , cFileInfo.FilePath));

                                    nRet = 0;
                                    continue;
                                }
                            }
                        }
                    }
                }
                //the end
                cFileInfoOpt.Close();
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            return nRet;
        }
        //----------------------------------------------------------------------
        public int TargetFileArrange(string strTargetFilePath)
        {
            // Removes dangling placeholders: each listed ".lnk" file whose target no longer exists
            // and whose target path starts with DestFolderPath is deleted. Links whose target
            // still exists, or that point elsewhere, are kept. Returns -100 on stop, -1 on
            // exception, or otherwise the final ReadFileInfo result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "TargetFileArrange");
            int nRet = 0;
            try
            {
                ProcContents = m_strProcContent_ExecTargetFile;
                CFileInfoOpt cFileInfoOpt = new CFileInfoOpt();
                nRet = cFileInfoOpt.OpenReader(strTargetFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo cFileInfo;
                while (true)
                {
                    //Stopフラグが設定されている場合は処理を終了する
                    if (StopFlag != 0)
                    {
                        nRet = -100;
                        cFileInfoOpt.Close();
                        return nRet;
                    }
                    nRet = cFileInfoOpt.ReadFileInfo(out cFileInfo);
                    if (nRet < 1)
                    {
                        break;
                    }

                    //カウンター更新
                    SetProcContentsCounter(m_strProcContent_ExecTargetFile, WorkFileCounter++, TargetFileNum);

                    if (cFileInfo.SystemFlag != 0)
                    {
                        continue;
                    }

                    //エラー判定
                    if (cFileInfo.ErrorFlag != 0)
                    {
                        continue;
                    }

                    // リンクファイルのみ処理する
                    if (cFileInfo.Ext.ToUpper() == "LNK")
                    {
                        //ファイルの移行速度制限
                        AdjustProcSpeed();

                        // The link file is read through ShellLink, and only its TargetPath is
                        // used.
                        ShellLink cLnkInfo = new ShellLink(cFileInfo.FilePath);
                        if (System.IO.File.Exists(cLnkInfo.TargetPath))
                        {
                            continue;
                        }
                        //リンク先がバックアップフォルダ
                        if (DestFolderPath.Length < cLnkInfo.TargetPath.Length)
                        {
                            // The length test keeps Substring in range and means a target equal to
                            // DestFolderPath itself is never matched. Example: DestFolderPath
                            // "D:\Back" and target "d:\back\a.doc" both give "D:\BACK", so the
                            // link is deleted.
                            string strDestFolderPathUpper = DestFolderPath.ToUpper();
                            // This is a case-insensitive prefix match. It doesn't check for a path
                            // separator, so a sibling folder whose name begins with the backup
                            // folder's name also matches.
                            string strWorkTargetPath = cLnkInfo.TargetPath.Substring(0, strDestFolderPathUpper.Length).ToUpper();
                            if (strDestFolderPathUpper == strWorkTargetPath)
                            {
                                //、リンクファイルを削除
                                CFileFunc.CS_Delete(cFileInfo.FilePath, false, TargetFolderPath);
                            }
                        }
                    }
                }
                //the end
                cFileInfoOpt.Close();
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            return nRet;
        }
        //----------------------------------------------------------------------
        public int ExecFileArrange(string strWorkingFolder, bool bAnalysisDataReMakeFlag)
        {
            // Runs both repair walks: DestFileArrange over the backup list, then TargetFileArrange
            // over the working list, resetting WorkFileCounter before each. The analysis files are
            // deleted only when both walks finish unstopped. Returns -100 on stop, -1 on
            // exception, otherwise the second walk's result.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_strClassName, "ExecFileArrange");
            int nRet = 0;
            try
            {
                ProcContents = m_strProcContent_Start;
                string strAnalysisTargetFilePath = "";
                string strAnalysisDestFilePath = "";
                string strProcDataFilePath = "";
                //対象フォルダの解析データを作成する
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, TargetFolderPath, DestFolderPath, FileOptType, out strAnalysisTargetFilePath, out strAnalysisDestFilePath, out strProcDataFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }

                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                //Backフォルダの外部ファイル化
                WorkFileCounter = 0;
                nRet = DestFileArrange(strAnalysisDestFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }


                //対象フォルダの外部ファイル化
                WorkFileCounter = 0;
                nRet = TargetFileArrange(strAnalysisTargetFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                if (StopFlag != 0)
                {
                    nRet = -100;
                    return nRet;
                }

                CFileFunc.CS_Delete(strAnalysisDestFilePath, false, "");
                CFileFunc.CS_Delete(strAnalysisTargetFilePath, false, "");
                CFileFunc.CS_Delete(strProcDataFilePath, false, "");
            }
            catch (Exception Exp)
            {
                trace.Exception(Exp);
                nRet = -1;
            }
            finally
            {
                if (nRet == -100)
                {
                    trace.Warning("処理を中断します。");
                }

                ProcContents = m_strProcContent_End;
            }

            return nRet;
        }
    }
}
