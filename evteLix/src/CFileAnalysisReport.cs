/*
 * Produces CSV reports on files under a target folder and a storage folder, and logs of moved,
 * unmoved and simulated files. Each MakeReport method calls the base MakeAnalysisData for record
 * files of both folders, reads them back through CFileInfoOpt, groups or ranks the records in
 * memory, and writes a header from WriteHeaderData plus rows to a new file. The execution and
 * simulation logs keep a writer in a field: Create opens it, Write or Add methods act only while
 * it is non-null, and Close releases it. The owner-grouped move log is buffered until
 * WriteExecCompMoveReport, and simulation totals feed the footer.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using emFE_com_Trace;
using obroBex;

/// <summary>
/// ファイル分析レポート作成クラス
/// </summary>
namespace evteLix
{
    /// <summary>
    /// Relies on the CFileOptData base for the settings it prints and filters on (SaveFileName,
    /// SaveFileType, TargetFolderPath, DestFolderPath, FileOptType, BorderDateType) and for
    /// MakeAnalysisData and StrCatFilePath. One instance carries open writers and buffered data
    /// between calls, so each log has to be driven in Create, Write, Close order.
    /// </summary>
    public class CFileAnalysisReport:CFileOptData
    {
        /// <summary>
        /// エラーコード定義
        /// </summary>
        public enum E_REPORT_ERRORCODE:int
        { 
            /// <summary>
            /// The underlying numbers are what WriteExecNonMoveReport writes into the reason-code
            /// column: SYSTEM=1, SIZE=2, EXT=3, MOVESIZE=4, DATE=5, LINK_EXIST=6 and ERROR=9.
            /// </summary>
            SYSTEM=1,   // システムファイル
            SIZE ,      // 指定サイズ以下
            EXT ,       // 対象拡張子以外
            MOVESIZE,   // 指定移動サイズ到達
            DATE,       // 対象日付条件以外
            LINK_EXIST, // ショートカットが存在する
            ERROR=9     // エラー
        }
        /// <summary>
        /// シミュレーションコード定義
        /// </summary>
        public enum E_REPORT_SIMURATIONCODE:int
        {
            /// <summary>
            /// Numbered MOVE=1, NOMOVE=2, SYSTEM=3, ERROR=4, ETC=5. WriteSimulationReport writes
            /// the number into the flag column and uses the member to pick which counter pair in
            /// m_SimurationData grows.
            /// </summary>
            MOVE=1,     // 移動対象
            NOMOVE,     // 移動対象外
            SYSTEM,     // システムファイル
            ERROR,      // エラー
            ETC,        // 対象日付条件以外
        }

        /// <summary>
        /// Class name passed to every CTrace created here, paired with the method name, for
        /// exception logging.
        /// </summary>
        private const string m_strClassName = "CFileAnalysisReport";

        /// <summary>
        /// Writer for ExecMoveReport.csv. It is non-null only between a successful
        /// CreateExecMoveReport and CloseExecMoveReport, and WriteExecMoveReport does nothing while
        /// it is null. The three writers below follow the same pattern with their own Create and
        /// Close methods.
        /// </summary>
        private StreamWriter m_MoveReportWriteOBJ;
        private StreamWriter m_CompMoveReportWriteOBJ;
        private StreamWriter m_NonMoveReportWriteOBJ;
        private StreamWriter m_SimulationReportWriteOBJ;

        /// <summary>
        /// Buffer for the owner-grouped move log. The owner name maps to a SortedList keyed by file
        /// size, whose values are ArrayLists holding alternating CFileInfo and destination path
        /// entries. Cleared by both CreateExecCompMoveReport and CloseExecCompMoveReport.
        /// </summary>
        private SortedList m_CompMoveReportData = new SortedList();

        /// <summary>
        /// シミュレーションデータ定義
        /// </summary>
        public struct REPORT_SIMURATION_DATA_DEF
        {
            /// <summary>
            /// All counters are unsigned 64-bit. Each Num field counts files and its Size partner
            /// sums bytes for the same category; WriteSimulationReportFooter divides the Size
            /// fields by 1048576 to print megabytes.
            /// </summary>
            public UInt64 nDestTotalFileNum;            // 移動対象合計ファイル数
            public UInt64 nDestTotalFileSize;           // 移動対象合計ファイルサイズ
            public UInt64 nNoDestTotalFileNum;          // 移動対象外合計ファイル数
            public UInt64 nNoDestTotalFileSize;         // 移動対象外合計ファイルサイズ
            public UInt64 nTotalSysFileNum;             // システム合計ファイル数
            public UInt64 nTotalSysFileSize;            // システム合計ファイルサイズ
            public UInt64 nTotalErrFileNum;             // エラー合計ファイル数
            public UInt64 nTotalErrFileSize;            // エラー合計ファイルサイズ
            public UInt64 nTotalEtcFileNum;             // 対象日付条件以外合計ファイル数
            public UInt64 nTotalEtcFileSize;            // 対象日付条件以外合計ファイルサイズ
        }
        /// <summary>
        /// Totals for the current simulation run. They are reset by InitSimulationReport and handed
        /// out only as a copy through SimurationDataCopyTo.
        /// </summary>
        private REPORT_SIMURATION_DATA_DEF m_SimurationData = new REPORT_SIMURATION_DATA_DEF();             // シミュレーションデータ
        /// <summary>
        /// Maps a formatted date string to a SortedList of extension to total bytes, filled by
        /// WriteSimulationReport for MOVE and NOMOVE entries only. Neither InitSimulationReport nor
        /// CreateSimulationReport clears it, so entries carry over between runs unless the property
        /// setter replaces it.
        /// </summary>
        private SortedList m_SimurationFileList = new SortedList();                                         // シミュレーション変更対象日付リスト
        /// <summary>
        /// The minimum and maximum date strings are never computed in this class. They are set
        /// through SimurationMinDate and SimurationMaxDate and printed as given in the footer.
        /// </summary>
        private String     m_strSimurationMinDate = "";                                                     // シミュレーション変更対象日付最小値
        private String     m_strSimurationMaxDate = "";                                                     // シミュレーション変更対象日付最大値
        /// <summary>
        /// レポートファイル生成用オブジェクト
        /// </summary>
        public CFileAnalysisReport():base()
        {
        }
        /// <summary>
        /// ヘッダーデータ出力
        /// </summary>
        /// <param name="strAnalysisDate">分析日</param>
        /// <param name="strExecDate">実行日</param>
        /// <param name="WriteOBJ">書き込みオブジェクト</param>
        public void WriteHeaderData(String strAnalysisDate,String strExecDate,StreamWriter WriteOBJ)
        { 
            //----------------
            // 設定情報
            //----------------
            String  strDate= "設定,";
            // Writes three header lines, or five when strAnalysisDate is non-empty: setting,
            // optional target and storage folders, move method, and date. A non-empty SaveFileName
            // wins over SaveFileType for the setting line.
            if (0 < this.SaveFileName.Length)
            {
                strDate+=CFileInfoOpt.MakeCSVData2(this.SaveFileName);
            }
            else
            {
                // If SaveFileType matches none of the three cases, the line is written as just the
                // label and a comma.
                switch (this.SaveFileType)
                {
                case E_SAVEFILE_TYPE.TYPE1:
                    strDate += "設定1";
                    break;
                case E_SAVEFILE_TYPE.TYPE2:
                    strDate += "設定2";
                    break;
                case E_SAVEFILE_TYPE.TYPE3:
                    strDate += "設定3";
                    break;
                }
            }
            WriteOBJ.WriteLine(strDate);

            // Analysis-style reports pass a date here and get the two folder lines. The execution
            // logs pass an empty string and skip them, so their headers are two lines shorter.
            if (0 < strAnalysisDate.Length)
            { 
                strDate="対象フォルダ,"+CFileInfoOpt.MakeCSVData(this.TargetFolderPath);
                WriteOBJ.WriteLine(strDate);
                strDate = "保管フォルダ," + CFileInfoOpt.MakeCSVData(this.DestFolderPath);
                WriteOBJ.WriteLine(strDate);
            }
            strDate="移動方式,";
            // An unmatched FileOptType leaves the value cell empty rather than failing.
            switch (this.FileOptType)
            { 
            case E_FILE_OPT_TYPE.Shortcut_MOVE:
                strDate +="ショートカットを作成して、移動";
                break;
            case E_FILE_OPT_TYPE.SynbolicLink_MOVE:
                strDate +="シンボリックリンクを作成して、移動";
                break;
            case E_FILE_OPT_TYPE.COPY:
                strDate +="コピー";
                break;
            case E_FILE_OPT_TYPE.MOVE:
                strDate +="移動のみ";
                break;
            }
            WriteOBJ.WriteLine(strDate);
            // Cleared so that a blank line is still written as the last header line when both
            // dates are empty. strAnalysisDate takes precedence when both are given.
            strDate="";
            if (0 < strAnalysisDate.Length)
            {
                strDate="分析日,"+strAnalysisDate;
            }
            else if (0 < strExecDate.Length)
            {
                strDate="実行日,"+strExecDate;
            }
            WriteOBJ.WriteLine(strDate);
        }
        /// <summary>
        /// 対象ファイルチェック
        /// </summary>
        /// <param name="FileInfoOBJ">対象ファイル情報</param>
        /// <returns>trueのみ対象ファイル</returns>
        public bool CheckTargetFileData(CFileInfo FileInfoOBJ)
        {
            // システムファイル以外を対象とする
            if (0!=FileInfoOBJ.SystemFlag)
            {
                // Any non-zero SystemFlag marks a system file and excludes it. MakeReportData,
                // MakeReportData2 and the storage-folder branch of MakeReportData3 apply this
                // filter, while the target-folder branch of MakeReportData3 does not.
                return false;
            }
            return true;
        }
        /// <summary>
        /// レポートデータ作成
        /// </summary>
        /// <param name="nType">対象フォルダ種別</param>
        /// <param name="nReportType">集計種別　1:所有者別 / 2:拡張子別</param>
        /// <param name="AnalysisOBJ">分析結果</param>
        /// <param name="UserNameList">ユーザリスト</param>
        /// <param name="strFilePath">分析データファイル</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReportData(E_TARGETDIR_TYPE nType,int nReportType,ref Hashtable AnalysisOBJ,ref SortedList UserNameList,String strFilePath)
        {
            // Reads one record file and adds each non-system record's size, plus a count of one,
            // to the CFileAnalysisReportData for its key in AnalysisOBJ. The callers pass the same
            // AnalysisOBJ and key list to two calls, one per folder type, so a key seen in both
            // folders ends up with both its Target and Dest columns filled. UserNameList serves
            // only as a sorted set of the keys; the values added here are zero.
            int nRet=0;

            // The using block disposes the reader on every exit, including the early return when
            // opening fails.
            using (CFileInfoOpt FileInfoOptOBJ = new CFileInfoOpt())
            { 
                // 分析データファイルオープン
                nRet=FileInfoOptOBJ.OpenReader(strFilePath);
                // An open failure is returned unchanged and leaves both collections untouched.
                if (nRet<0)
                {
                    return nRet;
                }
                CFileInfo FileInfoOBJ;
                String strKey;
                CFileAnalysisReportData AnalysisDataOBJ;
                // The key is the owner name when nReportType is 1 and the lowercased extension for
                // any other value, so TXT and txt records fall into one entry.
                while (true)
                {
                    // 分析済みファイル読み込み処理
                    nRet = FileInfoOptOBJ.ReadFileInfo(out FileInfoOBJ);
                    // A result below 1 ends the loop, and that same value becomes the method's
                    // return value. The callers treat a negative result as an error and anything
                    // else as success.
                    if (nRet<1)
                    {
                        break;
                    }
                    // 対象ファイルチェック
                    if (false==CheckTargetFileData(FileInfoOBJ))
                    {
                        // System files are left out of every total.
                        continue;
                    }
                    // レポート情報の作成
                    if (1==nReportType)
                    {
                        // 所有者名
                        strKey=FileInfoOBJ.Owner;
                    }
                    else
                    {
                        // 拡張子
                        strKey=FileInfoOBJ.Ext.ToLower();
                    }
                    // 指定されたキーが存在するかチェック
                    if (false==AnalysisOBJ.ContainsKey(strKey))
                    {
                        // Both collections receive a new key together, which keeps every
                        // UserNameList key resolvable in AnalysisOBJ when the report methods look
                        // up totals later.
                        AnalysisOBJ.Add(strKey,new CFileAnalysisReportData());
                        UserNameList.Add(strKey, 0);
                    }
                    AnalysisDataOBJ=(CFileAnalysisReportData)AnalysisOBJ[strKey];
                    // データ反映
                    if (E_TARGETDIR_TYPE.TARGET_DIR==nType)
                    {
                        // 対象ファイルフォルダデータ
                        AnalysisDataOBJ.TargetSize+=FileInfoOBJ.FileSize;
                        // TARGET_DIR records go to the Target fields. For example, two 1000-byte
                        // files give TargetSize 2000 and TargetNum 2.
                        AnalysisDataOBJ.TargetNum+=1ul;
                    }
                    else
                    {
                        // 保管ファイルフォルダデータ
                        AnalysisDataOBJ.DestSize += FileInfoOBJ.FileSize;
                        // Any nType other than TARGET_DIR is counted as the storage folder.
                        AnalysisDataOBJ.DestNum += 1ul;
                    }
                }

                // 分析データファイルクローズ
                FileInfoOptOBJ.CloseReader();
            }
            // Holds the final read result from the loop, or the open failure if the method
            // returned earlier.
            return nRet;
        }
        /// <summary>
        /// レポート１作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport1(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag,String strNowDate,out String strOutFilePath)
        {
            // Owner report: totals each owner across the storage and target folders and writes one
            // row per owner, largest combined size first. Returns the last MakeReportData result
            // on success or a negative value on any failure; exceptions are logged through CTrace
            // and turned into -1.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport1");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                // Per-owner totals, shared by both MakeReportData calls below.
                Hashtable AnalysisOBJ = new Hashtable();
                // Owner names only, kept sorted; used to visit every owner once.
                SortedList UserNameList = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                // The output path is set before any work, so the caller receives it even when the
                // report fails. An existing file of that name is overwritten, because the writer
                // below opens with append set to false.
                strOutFilePath = strWorkingFolder + "\\Report1.csv";
                // 移動情報データ作成
                nRet=this.MakeAnalysisData(strWorkingFolder,bAnalysisDataReMakeFlag,this.TargetFolderPath,this.DestFolderPath,this.FileOptType,out strTargetPath,out strDestPath,out strTargetAnalysisPath);
                // A negative result from building the record files stops the report before any
                // output file is opened. Only strTargetPath and strDestPath are read afterwards.
                if (nRet<0)
                {
                    return nRet;
                }
                // レポートデータ作成
                int nMakeReportType = 1;   //  1:所有者別集計 / 2:拡張子別集計
                // The storage folder is read first and the target folder second, into the same
                // collections. The order does not change any total.
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.DEST_DIR,nMakeReportType, ref AnalysisOBJ, ref UserNameList,strDestPath);
                if (nRet<0)
                {
                    return nRet;
                }
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.TARGET_DIR, nMakeReportType, ref AnalysisOBJ, ref UserNameList, strTargetPath);
                if (nRet<0)
                {
                    return nRet;
                }
                // Groups owners by combined size: the key is DestSize plus TargetSize in bytes,
                // and the value is a SortedList of owner names. For owners A at 5 MB, B at 5 MB
                // and C at 2 MB the list becomes {2 MB: [C], 5 MB: [A, B]}, so equal totals share
                // one bucket instead of colliding.
                SortedList ResultOBJ = new SortedList();
                int nIndex;
                String strKey;
                CFileAnalysisReportData AnalysisDataOBJ;
                UInt64 nReportSize;
                for (nIndex = 0; nIndex < UserNameList.Count; nIndex++)
                {
                    //  表示データソート
                    strKey = (String)UserNameList.GetKey(nIndex);
                    AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                    nReportSize=AnalysisDataOBJ.DestSize+AnalysisDataOBJ.TargetSize;
                    // A bucket is created on first use. The keys are boxed UInt64 values, which is
                    // why they are cast back to UInt64 when read.
                    if (ResultOBJ.ContainsKey(nReportSize)==false)
                    {
                        ResultOBJ.Add(nReportSize,new SortedList());
                    }
                    ((SortedList)ResultOBJ[nReportSize]).Add(strKey,0);
                }
                // レポート作成
                {
                    // The encoding name comes from CUtl.CS_EncodeName and is shared by every file
                    // this class writes.
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        double fData1;
                        double fData2;
                        double fData3;
                        UInt64 fData4;
                        // Column order is target, then storage, then total, so the format
                        // arguments below list fData2 before fData1.
                        strData = "所有者,対象ファイル容量(MB),対象ファイル数,保管ファイル容量(MB),保管ファイル数,全体ファイル容量(MB),全体ファイル数";
                        WriteOBJ.WriteLine(strData);
                        // Walking the buckets from the highest index gives descending total size;
                        // within a bucket, owners come out in ascending key order. With the
                        // example above the rows are A, B, C.
                        for (nIndex = ResultOBJ.Count-1; 0 <= nIndex; nIndex--)
                        {
                            // ファイル出力
                            nReportSize = (UInt64)ResultOBJ.GetKey(nIndex);
                            SortedList SubResultOBJ = (SortedList)ResultOBJ[nReportSize];
                            int nSubIndex;
                            for (nSubIndex = 0; nSubIndex < SubResultOBJ.Count; nSubIndex++)
                            {
                                // 表示データソート
                                strKey = (String)SubResultOBJ.GetKey(nSubIndex);
                                AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                                // Sizes are bytes divided by 1048576 and printed with three
                                // decimals, so 1,572,864 bytes becomes 1.500.
                                fData1 = AnalysisDataOBJ.DestSize / 1048576.0;      //　MByte単位
                                fData2 = AnalysisDataOBJ.TargetSize / 1048576.0;    //　MByte単位
                                fData3 = (AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize) / 1048576.0; //　MByte単位
                                fData4 = AnalysisDataOBJ.DestNum + AnalysisDataOBJ.TargetNum;
                                // The key goes through MakeCSVData2 before it is placed in the
                                // first column.
                                WriteOBJ.WriteLine(String.Format("{0},{1:f3},{2},{3:f3},{4},{5:f3},{6}", CFileInfoOpt.MakeCSVData2(strKey),
                                                                                      fData2, AnalysisDataOBJ.TargetNum,
                                                                                      fData1, AnalysisDataOBJ.DestNum,
                                                                                      fData3, fData4));
                            }
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        // The finally block disposes the writer even when a row throws. After the
                        // Close above, this Dispose has nothing left to flush.
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from MakeAnalysisData, the readers or the writer,
                // ends up here as -1 after being traced.
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// レポート２作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport2(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag, String strNowDate, out String strOutFilePath)
        {
            // Extension report: the same flow as MakeReport1, with lowercased extensions as keys
            // and the same return rules.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport2");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                Hashtable AnalysisOBJ = new Hashtable();
                // Passed as the key list to MakeReportData, so it collects extension names rather
                // than results.
                SortedList ResultOBJ = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                strOutFilePath = strWorkingFolder + "\\Report2.csv";
                // 移動情報データ作成
                nRet = this.MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, this.TargetFolderPath, this.DestFolderPath, this.FileOptType, out strTargetPath, out strDestPath, out strTargetAnalysisPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポートデータ作成
                int nMakeReportType = 2;   //  1:所有者別集計 / 2:拡張子別集計
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.DEST_DIR, nMakeReportType, ref AnalysisOBJ, ref ResultOBJ, strDestPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.TARGET_DIR, nMakeReportType, ref AnalysisOBJ, ref ResultOBJ, strTargetPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // Despite its name, this holds the size buckets: total bytes mapped to a
                // SortedList of extensions.
                SortedList UserNameList = new SortedList();
                int nIndex;
                String strKey;
                CFileAnalysisReportData AnalysisDataOBJ;
                UInt64 nReportSize;
                // Every extension lands in the bucket of its storage plus target total, exactly as
                // the owners do in MakeReport1.
                for (nIndex = 0; nIndex < ResultOBJ.Count; nIndex++)
                {
                    //  表示データソート
                    strKey = (String)ResultOBJ.GetKey(nIndex);
                    AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                    nReportSize = AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize;
                    if (UserNameList.ContainsKey(nReportSize) == false)
                    {
                        UserNameList.Add(nReportSize, new SortedList());
                    }
                    ((SortedList)UserNameList[nReportSize]).Add(strKey, 0);
                }
                // レポート作成
                {
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        double fData1;
                        double fData2;
                        double fData3;
                        UInt64 fData4;
                        strData = "拡張子,対象ファイル容量(MB),対象ファイル数,保管ファイル容量(MB),保管ファイル数,全体ファイル容量(MB),全体ファイル数";
                        WriteOBJ.WriteLine(strData);
                        // Descending size order; extensions tied on size are written in ascending
                        // order.
                        for (nIndex = UserNameList.Count - 1; 0 <= nIndex; nIndex--)
                        {
                            // ファイル出力
                            nReportSize = (UInt64)UserNameList.GetKey(nIndex);
                            SortedList SubResultOBJ = (SortedList)UserNameList[nReportSize];
                            int nSubIndex;
                            for (nSubIndex = 0; nSubIndex < SubResultOBJ.Count; nSubIndex++)
                            {
                                // 表示データソート
                                strKey = (String)SubResultOBJ.GetKey(nSubIndex);
                                AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                                // The MB figures and column order match MakeReport1, with the
                                // extension in the first column.
                                fData1 = AnalysisDataOBJ.DestSize / 1048576.0;      //　MByte単位
                                fData2 = AnalysisDataOBJ.TargetSize / 1048576.0;    //　MByte単位
                                fData3 = (AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize) / 1048576.0; //　MByte単位
                                fData4 = AnalysisDataOBJ.DestNum + AnalysisDataOBJ.TargetNum;
                                WriteOBJ.WriteLine(String.Format("{0},{1:f3},{2},{3:f3},{4},{5:f3},{6}", CFileInfoOpt.MakeCSVData2(strKey),
                                                                                      fData2, AnalysisDataOBJ.TargetNum,
                                                                                      fData1, AnalysisDataOBJ.DestNum,
                                                                                      fData3, fData4));
                            }
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nRet = -1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// レポート３作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport3(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag, String strNowDate, out String strOutFilePath)
        {
            // Top-ten owner report: the same totals as MakeReport1, but only the ten largest size
            // buckets are kept, and at most ten rows, each with a rank, are written.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport3");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                Hashtable AnalysisOBJ = new Hashtable();
                SortedList UserNameList = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                strOutFilePath = strWorkingFolder + "\\Report3.csv";
                // 移動情報データ作成
                nRet = this.MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, this.TargetFolderPath, this.DestFolderPath, this.FileOptType, out strTargetPath, out strDestPath, out strTargetAnalysisPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポートデータ作成
                int nMakeReportType = 1;   //  1:所有者別集計 / 2:拡張子別集計
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.DEST_DIR, nMakeReportType, ref AnalysisOBJ, ref UserNameList, strDestPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.TARGET_DIR, nMakeReportType, ref AnalysisOBJ, ref UserNameList, strTargetPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // Holds at most ten distinct totals while scanning. Index 0 is always the smallest
                // kept total, because the list is sorted ascending.
                SortedList ResultOBJ = new SortedList();
                int nIndex;
                String strKey;
                CFileAnalysisReportData AnalysisDataOBJ;
                UInt64 nReportSize;
                for (nIndex = 0; nIndex < UserNameList.Count; nIndex++)
                {
                    //  表示データソート
                    strKey = (String)UserNameList.GetKey(nIndex);
                    AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                    nReportSize = AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize;
                    // Once ten totals are held, an owner smaller than the smallest kept total is
                    // skipped. Example: with kept totals from 10 to 100 MB, an owner at 5 MB is
                    // dropped.
                    if ( (10<=ResultOBJ.Count)
                      && (nReportSize<(UInt64)ResultOBJ.GetKey(0)) )
                    {
                        continue;
                    }
                    // An owner larger than the smallest kept total evicts that smallest bucket
                    // along with all its owners; continuing the example, an owner at 150 MB
                    // removes the 10 MB bucket. An owner equal to the smallest kept total passes
                    // both checks and joins that bucket.
                    if ( (10<=ResultOBJ.Count)
                      && ((UInt64)ResultOBJ.GetKey(0)<nReportSize) )
                    {
                        ResultOBJ.RemoveAt(0);
                    }
                    // The bucket is created if this total is new, then the owner is added under
                    // it.
                    if ( false==ResultOBJ.ContainsKey(nReportSize) )
                    {
                        ResultOBJ.Add(nReportSize,new SortedList());
                    }
                    ((SortedList)ResultOBJ[nReportSize]).Add(strKey,0);
                }
                // レポート作成
                {
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        double fData1;
                        double fData2;
                        double fData3;
                        UInt64 fData4;
                        // The rank column comes first; the remaining columns match MakeReport1.
                        strData = "順位,所有者,対象ファイル容量(MB),対象ファイル数,保管ファイル容量(MB),保管ファイル数,全体ファイル容量(MB),全体ファイル数";
                        WriteOBJ.WriteLine(strData);
                        int nOutCnt;
                        // nOutCnt is the rank written in the first column, and it also caps output
                        // at ten rows across all buckets.
                        for (nIndex = ResultOBJ.Count - 1, nOutCnt = 1; 0 <= nIndex && nOutCnt <= 10; nIndex--)
                        {
                            // ファイル出力
                            nReportSize = (UInt64)ResultOBJ.GetKey(nIndex);
                            SortedList SubResultOBJ = (SortedList)ResultOBJ[nReportSize];
                            int nSubIndex;
                            // nOutCnt rises once per row, so owners tied on size receive
                            // consecutive ranks in ascending name order; for totals of 50, 40, 40
                            // and 30 MB the ranks are 1, 2, 3 and 4. The cap can also stop
                            // mid-bucket when a bucket holds more owners than there are places
                            // left.
                            for (nSubIndex = 0; nSubIndex < SubResultOBJ.Count && nOutCnt <= 10; nSubIndex++,nOutCnt++)
                            {
                                // 表示データソート
                                strKey = (String)SubResultOBJ.GetKey(nSubIndex);
                                AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                                fData1 = AnalysisDataOBJ.DestSize / 1048576.0;      //　MByte単位
                                fData2 = AnalysisDataOBJ.TargetSize / 1048576.0;    //　MByte単位
                                fData3 = (AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize) / 1048576.0; //　MByte単位
                                fData4 = AnalysisDataOBJ.DestNum + AnalysisDataOBJ.TargetNum;
                                WriteOBJ.WriteLine(String.Format("{0},{1},{2:f3},{3},{4:f3},{5},{6:f3},{7}",
                                                                                      nOutCnt,
                                                                                      CFileInfoOpt.MakeCSVData2(strKey),
                                                                                      fData2, AnalysisDataOBJ.TargetNum,
                                                                                      fData1, AnalysisDataOBJ.DestNum,
                                                                                      fData3, fData4));
                            }
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// レポート４作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport4(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag, String strNowDate, out String strOutFilePath)
        {
            // Top-ten extension report: identical ranking and output to MakeReport3, with
            // lowercased extensions as keys.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport4");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                Hashtable AnalysisOBJ = new Hashtable();
                SortedList UserNameList = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                strOutFilePath = strWorkingFolder + "\\Report4.csv";
                // 移動情報データ作成
                nRet = this.MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, this.TargetFolderPath, this.DestFolderPath, this.FileOptType, out strTargetPath, out strDestPath, out strTargetAnalysisPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポートデータ作成
                int nMakeReportType = 2;   //  1:所有者別集計 / 2:拡張子別集計
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.DEST_DIR, nMakeReportType, ref AnalysisOBJ, ref UserNameList, strDestPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                nRet = this.MakeReportData(E_TARGETDIR_TYPE.TARGET_DIR, nMakeReportType, ref AnalysisOBJ, ref UserNameList, strTargetPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                SortedList ResultOBJ = new SortedList();
                int nIndex;
                String strKey;
                CFileAnalysisReportData AnalysisDataOBJ;
                UInt64 nReportSize;
                for (nIndex = 0; nIndex < UserNameList.Count; nIndex++)
                {
                    //  表示データソート
                    strKey = (String)UserNameList.GetKey(nIndex);
                    AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                    nReportSize = AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize;
                    // The same ten-bucket trimming as MakeReport3: totals below the smallest kept
                    // one are skipped, and the smallest is evicted when a larger total arrives.
                    if ((10 <= ResultOBJ.Count)
                      && (nReportSize < (UInt64)ResultOBJ.GetKey(0)))
                    {
                        continue;
                    }
                    if ((10 <= ResultOBJ.Count)
                      && ((UInt64)ResultOBJ.GetKey(0) < nReportSize))
                    {
                        ResultOBJ.RemoveAt(0);
                    }
                    if (false == ResultOBJ.ContainsKey(nReportSize))
                    {
                        ResultOBJ.Add(nReportSize, new SortedList());
                    }
                    ((SortedList)ResultOBJ[nReportSize]).Add(strKey, 0);
                }
                // レポート作成
                {
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        double fData1;
                        double fData2;
                        double fData3;
                        UInt64 fData4;
                        strData = "順位,拡張子,対象ファイル容量(MB),対象ファイル数,保管ファイル容量(MB),保管ファイル数,全体ファイル容量(MB),全体ファイル数";
                        WriteOBJ.WriteLine(strData);
                        int nOutCnt;
                        // Ranks 1 to 10 in descending size order; tied extensions get consecutive
                        // ranks.
                        for (nIndex = ResultOBJ.Count - 1, nOutCnt = 1; 0 <= nIndex && nOutCnt <= 10; nIndex--)
                        {
                            // ファイル出力
                            nReportSize = (UInt64)ResultOBJ.GetKey(nIndex);
                            SortedList SubResultOBJ = (SortedList)ResultOBJ[nReportSize];
                            int nSubIndex;
                            for (nSubIndex = 0; nSubIndex < SubResultOBJ.Count && nOutCnt <= 10; nSubIndex++, nOutCnt++)
                            {
                                // 表示データソート
                                strKey = (String)SubResultOBJ.GetKey(nSubIndex);
                                AnalysisDataOBJ = (CFileAnalysisReportData)AnalysisOBJ[strKey];
                                fData1 = AnalysisDataOBJ.DestSize / 1048576.0;      //　MByte単位
                                fData2 = AnalysisDataOBJ.TargetSize / 1048576.0;    //　MByte単位
                                fData3 = (AnalysisDataOBJ.DestSize + AnalysisDataOBJ.TargetSize) / 1048576.0; //　MByte単位
                                fData4 = AnalysisDataOBJ.DestNum + AnalysisDataOBJ.TargetNum;
                                WriteOBJ.WriteLine(String.Format("{0},{1},{2:f3},{3},{4:f3},{5},{6:f3},{7}",
                                                                                      nOutCnt,
                                                                                      CFileInfoOpt.MakeCSVData2(strKey),
                                                                                      fData2, AnalysisDataOBJ.TargetNum,
                                                                                      fData1, AnalysisDataOBJ.DestNum,
                                                                                      fData3, fData4));
                            }
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nRet = -1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// ファイル分析情報のレポートデータ作成
        /// </summary>
        /// <param name="nType">対象フォルダ種別</param>
        /// <param name="FileInfoDataList">ファイルサイズ別ファイル情報リスト</param>
        /// <param name="strFilePath">分析データファイル</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReportData2(E_TARGETDIR_TYPE nType,ref SortedList FileInfoDataList, String strFilePath)
        {
            // Keeps the largest individual files from one record file in FileInfoDataList, keyed
            // by file size in bytes, with an ArrayList of records per size. At most ten distinct
            // sizes and at most ten records per size are held. The list is shared across calls, so
            // a second call competes against what the first kept. Returns the last read result, or
            // the open failure.
            int nRet = 0;

            // The reader is disposed on every exit from this block.
            using (CFileInfoOpt FileInfoOptOBJ = new CFileInfoOpt())
            {
                // 分析データファイルオープン
                nRet = FileInfoOptOBJ.OpenReader(strFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo FileInfoOBJ;
                ArrayList ArrayOBJ;
                CFileInfo OutFileInfoOBJ;
                while (true)
                {
                    // 分析済みファイル読み込み処理
                    nRet = FileInfoOptOBJ.ReadFileInfo(out FileInfoOBJ);
                    // Reading stops at the first result below 1, which is returned to the caller.
                    if (nRet < 1)
                    {
                        break;
                    }
                    // 対象ファイルチェック
                    if (false == CheckTargetFileData(FileInfoOBJ))
                    {
                        // System files never enter the ranking.
                        continue;
                    }
                    // IDictionary.Contains on a SortedList checks keys, so this asks whether a
                    // bucket for this exact size exists.
                    if (false == FileInfoDataList.Contains(FileInfoOBJ.FileSize))
                    {
                        FileInfoDataList.Add(FileInfoOBJ.FileSize, new ArrayList());
                        // Adding an eleventh size evicts the smallest one. Example: with sizes
                        // from 200 to 1100 bytes held, a new 1500-byte size removes the 200-byte
                        // bucket, while a new 50-byte size is itself the smallest and is removed
                        // at once.
                        if (10 < FileInfoDataList.Count)
                        {
                            FileInfoDataList.RemoveAt(0);
                        }
                    }
                    // Checked again because the bucket just added may have been the one evicted;
                    // in that case the record is dropped.
                    if (true == FileInfoDataList.Contains(FileInfoOBJ.FileSize))
                    {
                        ArrayOBJ = (ArrayList)FileInfoDataList[FileInfoOBJ.FileSize];
                        // A size bucket stops accepting records after ten, so equal-sized files
                        // beyond the tenth, in read order, are ignored.
                        if (ArrayOBJ.Count<10)
                        {
                            // A new CFileInfo is appended and then handed by reference to the read
                            // record's CopyTo, which fills the stored entry.
                            ArrayOBJ.Add(new CFileInfo());
                            OutFileInfoOBJ = (CFileInfo)ArrayOBJ[ArrayOBJ.Count-1];
                            FileInfoOBJ.CopyTo(ref OutFileInfoOBJ);
                        }
                    }
                }

                // 分析データファイルクローズ
                FileInfoOptOBJ.CloseReader();
            }
            return nRet;
        }
        /// <summary>
        /// レポート５作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport5(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag, String strNowDate, out String strOutFilePath)
        {
            // Largest-files report: ranks individual files from both folders by size and writes up
            // to ten of them with path, owner and three dates.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport5");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                // Size buckets shared by both MakeReportData2 calls, so storage and target files
                // compete for the same ten places.
                SortedList ResultOBJ = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                strOutFilePath = strWorkingFolder + "\\Report5.csv";
                // 移動情報データ作成
                nRet = this.MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, this.TargetFolderPath, this.DestFolderPath, this.FileOptType, out strTargetPath, out strDestPath, out strTargetAnalysisPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポートデータ作成
                nRet = this.MakeReportData2(E_TARGETDIR_TYPE.DEST_DIR, ref ResultOBJ, strDestPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                nRet = this.MakeReportData2(E_TARGETDIR_TYPE.TARGET_DIR, ref ResultOBJ, strTargetPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポート作成
                {
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        double fData1;
                        int nOutCnt;
                        int nIndex;
                        int nSubIndex;
                        strData = "順位,ファイル容量(MB),ファイル名,所有者,アクセス日,更新日,作成日";
                        WriteOBJ.WriteLine(strData);
                        UInt64 nReportSize;
                        ArrayList SubOBJ;
                        CFileInfo FileInfoOBJ;
                        // Buckets are visited from the largest size down. nOutCnt caps output at
                        // ten rows and is written as the rank.
                        for (nIndex = ResultOBJ.Count - 1, nOutCnt = 1; 0 <= nIndex && nOutCnt <= 10; nIndex--)
                        {
                            // ファイル出力
                            nReportSize = (UInt64)ResultOBJ.GetKey(nIndex);
                            SubOBJ = (ArrayList)ResultOBJ[nReportSize];
                            // Files of equal size keep their read order and take consecutive
                            // ranks.
                            for (nSubIndex = 0; nSubIndex < SubOBJ.Count && nOutCnt <= 10; nSubIndex++, nOutCnt++)
                            {
                                // 表示データソート
                                FileInfoOBJ = (CFileInfo)SubOBJ[nSubIndex];
                                fData1 = FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                                // Dates use the yyyy/MM/dd pattern; the path goes through
                                // MakeCSVData and the owner through MakeCSVData2.
                                WriteOBJ.WriteLine(String.Format("{0},{1:f3},{2},{3},{4},{5},{6}",
                                                                                      nOutCnt ,fData1,
                                                                                      CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                                                      CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner),
                                                                                      FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                                                      FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                                                      FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd")
                                                                                      ));
                            }
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nRet = -1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// 不整合データアウト（出力フォルダのショートカットファイル）
        /// </summary>
        /// <param name="nType">対象フォルダ種別</param>
        /// <param name="strFilePath">分析データファイル</param>
        /// <param name="WriteOBJ">書き込みオブジェクト</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReportData3(E_TARGETDIR_TYPE nType, String strFilePath,StreamWriter WriteOBJ)
        {
            // Writes mismatch rows for one record file into the caller's writer. For the storage
            // folder, it reports files whose expected shortcut in the target folder is missing,
            // with cause code 2. For the target folder, it reports shortcuts whose link target
            // inside the storage folder no longer exists, with cause code 1. Returns the last read
            // result or the open failure.
            String strLinkFilePath;
            int nRet = 0;

            using (CFileInfoOpt FileInfoOptOBJ = new CFileInfoOpt())
            {
                // 分析データファイルオープン
                nRet = FileInfoOptOBJ.OpenReader(strFilePath);
                if (nRet < 0)
                {
                    return nRet;
                }
                CFileInfo FileInfoOBJ;
                double fData1;
                ShellLink LinkfileOBJ;
                String strCmpFolder;
                String strTargetFolder;
                // Each record is checked on its own; nothing is collected between records.
                while (true)
                {
                    // 分析済みファイル読み込み処理
                    nRet = FileInfoOptOBJ.ReadFileInfo(out FileInfoOBJ);
                    if (nRet < 1)
                    {
                        break;
                    }
                    if (nType==E_TARGETDIR_TYPE.DEST_DIR)
                    {
                        // 対象ファイルチェック
                        if (false == CheckTargetFileData(FileInfoOBJ))
                        {
                            // System files in the storage folder are not checked for a shortcut.
                            continue;
                        }
                        // 保管先データの同一性チェック
                        strLinkFilePath = StrCatFilePath(this.TargetFolderPath, FileInfoOBJ.FilePath.Substring(this.DestFolderPath.Length));
                        // The shortcut name is the full file name plus .lnk, so a.doc is expected
                        // as a.doc.lnk.
                        strLinkFilePath = strLinkFilePath + ".lnk";
                        if (false == File.Exists(strLinkFilePath))
                        {
                            // 保管先ファイルだが対象フォルダにショートカットが無い
                            fData1 = FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                            // The fixed 2 at the end is the cause code for a storage file without
                            // its shortcut; the size is printed in MB with three decimals.
                            WriteOBJ.WriteLine("{0},{1:f3},{2},{3},{4},{5},2", 
                                                      CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                      fData1,
                                                      FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                      FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                      FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"),
                                                      CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner));
                        }
                    }
                    else
                    {
                        // Only records whose extension is LNK, in any letter case, are treated as
                        // shortcuts; other target-folder records are ignored here.
                        if (FileInfoOBJ.Ext.ToUpper()=="LNK")
                        {
                            // ショートカットファイルの場合
                            if (File.Exists(FileInfoOBJ.FilePath))
                            {
                                // リンクファイル情報を読み込む
                                LinkfileOBJ = new ShellLink(FileInfoOBJ.FilePath);
                                // ShellLink reads the shortcut file, and a row is considered only
                                // when its TargetPath does not exist as a file.
                                if (false==File.Exists(LinkfileOBJ.TargetPath))
                                {
                                    // リンクファイルターゲットが存在しない
                                    if (this.DestFolderPath.Length < LinkfileOBJ.TargetPath.Length)
                                    {
                                        // The prefix comparison is case-insensitive, made by
                                        // uppercasing both sides. The length test before it keeps
                                        // Substring in range and leaves out a target whose path is
                                        // the same length as the storage folder path.
                                        strCmpFolder = this.DestFolderPath.ToUpper();
                                        strTargetFolder=LinkfileOBJ.TargetPath.Substring(0,strCmpFolder.Length).ToUpper();
                                        if (strCmpFolder==strTargetFolder)
                                        {
                                            // The target no longer exists, so its size, dates and
                                            // owner are written as unknown, followed by cause code
                                            // 1.
                                            WriteOBJ.WriteLine("{0},不明,不明,不明,不明,不明,1", CFileInfoOpt.MakeCSVData(LinkfileOBJ.TargetPath));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // 分析データファイルクローズ
                FileInfoOptOBJ.CloseReader();
            }
            return nRet;
        }
        /// <summary>
        /// レポート６作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="bAnalysisDataReMakeFlag">分析データ再作成フラグ</param>
        /// <param name="strNowDate">現在日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int MakeReport6(String strWorkingFolder, Boolean bAnalysisDataReMakeFlag, String strNowDate, out String strOutFilePath)
        {
            // Mismatch report: writes the header, then storage-folder rows followed by
            // target-folder rows, all through one writer. Returns the last MakeReportData3 result,
            // or a negative value on failure.
            CTrace TraceOBJ = new CTrace(m_strClassName, "MakeReport6");

            int nRet = -1;

            // 出力ファイルパス初期化
            strOutFilePath = "";

            try
            {
                SortedList ResultOBJ = new SortedList();
                String strTargetPath = "";
                String strDestPath = "";
                String strTargetAnalysisPath = "";
                strOutFilePath = strWorkingFolder + "\\Report6.csv";
                // 移動情報データ作成
                nRet = MakeAnalysisData(strWorkingFolder, bAnalysisDataReMakeFlag, this.TargetFolderPath, this.DestFolderPath, this.FileOptType, out strTargetPath, out strDestPath, out strTargetAnalysisPath);
                if (nRet < 0)
                {
                    return nRet;
                }
                // レポートデータ作成
                {
                    StreamWriter WriteOBJ = new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                    try
                    {
                        // ヘッダー出力
                        this.WriteHeaderData(strNowDate, "", WriteOBJ);
                        // ファイル出力
                        String strData;
                        strData = "不整合ファイル名,ファイル容量(MB),アクセス日,更新日,作成日,所有者,原因コード";
                        WriteOBJ.WriteLine(strData);
                        // Storage-folder rows are written first, then target-folder rows, into the
                        // same file.
                        nRet = this.MakeReportData3(E_TARGETDIR_TYPE.DEST_DIR,strDestPath,WriteOBJ);
                        if (nRet < 0)
                        {
                            // Returning from inside the try still runs the finally, which disposes
                            // the writer and leaves the rows already written in the file.
                            return nRet;
                        }
                        nRet = this.MakeReportData3(E_TARGETDIR_TYPE.TARGET_DIR, strTargetPath, WriteOBJ);
                        if (nRet < 0)
                        {
                            return nRet;
                        }
                        // レポートファイルクローズ
                        WriteOBJ.Close();
                    }
                    finally
                    {
                        if (WriteOBJ != null)
                        {
                            WriteOBJ.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nRet = -1;
                TraceOBJ.Exception(ex);
            }
            return nRet;
        }
        /// <summary>
        /// 実際に移動したファイルを記録　ファイル生成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="strOutFilePath">出力ファイル名</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int CreateExecMoveReport(String strWorkingFolder,out String strOutFilePath)
        {
            // Opens the per-run log of files that were actually moved and writes its header. Rows
            // are added later by WriteExecMoveReport, and the file is finished by
            // CloseExecMoveReport. Returns 0 on success or -1, in which case the writer is already
            // closed and reset.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CreateExecMoveReport");

            int nRet = 0;
            strOutFilePath = "";
            // オブジェクト初期化
            m_MoveReportWriteOBJ = null;
            try
            {
                String strNowDate;
                // Today's date fills the execution-date line of the header.
                strNowDate=System.DateTime.Now.ToString("yyyy/MM/dd");
                strOutFilePath = strWorkingFolder + "\\ExecMoveReport.csv";
                // Opening replaces any existing ExecMoveReport.csv in the working folder.
                m_MoveReportWriteOBJ= new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                // ヘッダー出力
                this.WriteHeaderData("", strNowDate, m_MoveReportWriteOBJ);
                // ファイル出力
                String strData;
                strData="移動元ファイル名,移動先ファイル名,ファイル容量(MB),アクセス日,更新日,作成日,所有者";
                // Column header for the rows written by WriteExecMoveReport.
                m_MoveReportWriteOBJ.WriteLine(strData);
            }
            catch (Exception ex)
            {
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            finally
            {
                // Only a failure triggers the close here; on success the writer stays open in the
                // field for later calls.
                if (nRet<0)
                {
                    this.CloseExecMoveReport();
                }
            }
            return nRet;
        }
        /// <summary>
        /// ファイル情報の出力
        /// </summary>
        /// <param name="FileInfoOBJ">対象ファイル情報</param>
        /// <param name="strMovePath">移動後のパス</param>
        public void WriteExecMoveReport(CFileInfo FileInfoOBJ, String strMovePath)
        { 
            // データ出力
            if (m_MoveReportWriteOBJ!=null)
            {
                // Does nothing unless CreateExecMoveReport succeeded and CloseExecMoveReport has
                // not yet run. Writes the source path, destination path, size in MB, three dates
                // and owner.
                double fData1=FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                m_MoveReportWriteOBJ.WriteLine("{0},{1},{2:f3},{3},{4},{5},{6}",CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                                       CFileInfoOpt.MakeCSVData(strMovePath),
                                                                       fData1,
                                                                       FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"),
                                                                       CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner));
            }
        }
        /// <summary>
        /// 実際に移動したファイルを記録　ファイルクローズ
        /// </summary>
        public void CloseExecMoveReport()
        { 
            // Closes the move log if it is open and resets the field, so a second call, or a Write
            // call afterwards, does nothing. Exceptions from closing are traced and not passed on.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CloseExecMoveReport");
            try
            {
                if (m_MoveReportWriteOBJ != null)
                {
                    m_MoveReportWriteOBJ.Close();
                }
                m_MoveReportWriteOBJ = null;
            }
            catch (Exception ex)
            {
                TraceOBJ.Exception(ex);
            }
        }
        /// <summary>
        /// 実際に移動したファイルを所有者ごとに集計して記録　ファイル生成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="strOutFilePath">出力ファイル名</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int CreateExecCompMoveReport(String strWorkingFolder, out String strOutFilePath)
        {
            // Opens the owner-grouped move log and clears the buffer. Unlike the plain move log,
            // rows are collected by AddCompMoveReport and reach the file only when
            // WriteExecCompMoveReport runs before CloseExecCompMoveReport.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CreateExecCompMoveReport");

            int nRet = 0;
            strOutFilePath = "";
            // オブジェクト初期化
            m_CompMoveReportWriteOBJ = null;
            // Starting from an empty buffer keeps entries from an earlier run out of this file.
            m_CompMoveReportData.Clear();
            try
            {
                String strNowDate;
                strNowDate=System.DateTime.Now.ToString("yyyy/MM/dd");
                strOutFilePath = strWorkingFolder + "\\ExecCompMoveReport.csv";
                // Overwrites any existing ExecCompMoveReport.csv in the working folder.
                m_CompMoveReportWriteOBJ= new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                // ヘッダー出力
                this.WriteHeaderData("", strNowDate, m_CompMoveReportWriteOBJ);
                // ファイル出力
                String strData;
                strData="所有者,移動元ファイル名,移動先ファイル名,ファイル容量(MB),アクセス日,更新日,作成日";
                m_CompMoveReportWriteOBJ.WriteLine(strData);
            }
            catch (Exception ex)
            {
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            finally
            {
                if (nRet<0)
                {
                    this.CloseExecCompMoveReport();
                }
            }
            return nRet;
        }
        /// <summary>
        /// ファイル情報の保存
        /// </summary>
        /// <param name="FileInfoOBJ">対象ファイル情報</param>
        /// <param name="strMovePath">移動後のパス</param>
        public void AddCompMoveReport(CFileInfo FileInfoOBJ, String strMovePath)
        { 
            // データ追加
            if (m_CompMoveReportWriteOBJ!=null)
            {
                // Only buffers while the log is open; records added after a failed create or after
                // close are discarded. Entries are nested by owner, then by size, then stored as a
                // pair.
                if (false==m_CompMoveReportData.ContainsKey(FileInfoOBJ.Owner))
                {
                    m_CompMoveReportData.Add(FileInfoOBJ.Owner,new SortedList());
                }
                SortedList SubOBJ=(SortedList)m_CompMoveReportData[FileInfoOBJ.Owner];
                // Size keys let the writer emit each owner's files from largest to smallest.
                if (false==SubOBJ.ContainsKey(FileInfoOBJ.FileSize))
                {
                    SubOBJ.Add(FileInfoOBJ.FileSize,new ArrayList());
                }
                ArrayList subSubOBJ=(ArrayList)SubOBJ[FileInfoOBJ.FileSize];
                // A new CFileInfo is stored and handed to the source record's CopyTo, then the
                // destination path is added right after it. Every record therefore occupies two
                // consecutive slots, which WriteExecCompMoveReport relies on.
                subSubOBJ.Add(new CFileInfo());
                CFileInfo SrcFileInfo=(CFileInfo)subSubOBJ[subSubOBJ.Count-1];
                FileInfoOBJ.CopyTo(ref SrcFileInfo);
                subSubOBJ.Add(strMovePath);
            }
        }
        /// <summary>
        /// 実際に移動したファイルを記録　ファイルに出力
        /// </summary>
        public void WriteExecCompMoveReport()
        {
            // Writes the whole buffer: owners in ascending order, sizes from largest to smallest
            // within an owner, and files in the order they were added within a size. The buffer is
            // not cleared here, so calling this twice writes every row twice.
            if (m_CompMoveReportWriteOBJ!=null)
            {
                int nIndexA;
                String strKey;
                UInt64 nFileSize;
                int nIndexB;
                CFileInfo FileInfoOBJ;
                String strMovePath;
                double fData1;
                for (nIndexA=0;nIndexA<m_CompMoveReportData.Count;nIndexA++)
                {
                    strKey=(String)m_CompMoveReportData.GetKey(nIndexA);
                    SortedList SortedOBJ=(SortedList)m_CompMoveReportData[strKey];
                    // A reverse index over the ascending size keys gives the largest files first.
                    for (nIndexB=SortedOBJ.Count-1;0<=nIndexB;nIndexB--)
                    { 
                        nFileSize=(UInt64)SortedOBJ.GetKey(nIndexB);
                        ArrayList ArrayOBJ=(ArrayList)SortedOBJ[nFileSize];
                        int nIndexC;
                        for (nIndexC=0;nIndexC<ArrayOBJ.Count;nIndexC++)
                        {
                            FileInfoOBJ=(CFileInfo)ArrayOBJ[nIndexC];
                            // The extra increment steps over the pair: for [info1, path1, info2,
                            // path2] the loop reads indexes 0 and 1, then 2 and 3.
                            nIndexC++;
                            strMovePath=(String)ArrayOBJ[nIndexC];
                            // Row columns: owner, source path, destination path, size in MB, then
                            // access, write and create dates.
                            fData1=FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                            // データ出力
                            m_CompMoveReportWriteOBJ.WriteLine("{0},{1},{2},{3:f3},{4},{5},{6}",CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner),
                                                                                   CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                                                   CFileInfoOpt.MakeCSVData(strMovePath),
                                                                                   fData1,
                                                                                   FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                                                   FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                                                   FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 実際に移動したファイルを所有者ごとに集計して記録　ファイルクローズ
        /// </summary>
        public void CloseExecCompMoveReport()
        { 
            // Closes the grouped log and empties the buffer; anything not written by
            // WriteExecCompMoveReport beforehand is lost. Close exceptions are only traced.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CloseExecCompMoveReport");
            try
            {
                if (m_CompMoveReportWriteOBJ != null)
                {
                    m_CompMoveReportWriteOBJ.Close();
                }
                m_CompMoveReportWriteOBJ = null;
                m_CompMoveReportData.Clear();
            }
            catch (Exception ex)
            {
                TraceOBJ.Exception(ex);
            }
        }
        /// <summary>
        /// 実際に移動しなかったファイルを記録　ファイル生成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="strOutFilePath">出力ファイル名</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int CreateExecNonMoveReport(String strWorkingFolder, out String strOutFilePath)
        {
            // Opens the log of files that were not moved. Rows come from WriteExecNonMoveReport
            // with a reason code, and the file ends with CloseExecNonMoveReport. Returns 0, or -1
            // after closing on failure.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CreateExecNonMoveReport");

            int nRet = 0;
            strOutFilePath = "";
            m_NonMoveReportWriteOBJ = null;
            try
            {
                String strNowDate;
                strNowDate=System.DateTime.Now.ToString("yyyy/MM/dd");
                strOutFilePath = strWorkingFolder + "\\ExecNonMoveReport.csv";
                // Overwrites any earlier ExecNonMoveReport.csv in the working folder.
                m_NonMoveReportWriteOBJ= new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                // ヘッダー出力
                this.WriteHeaderData("", strNowDate, m_NonMoveReportWriteOBJ);
                // ファイル出力
                String strData;
                strData="移動対象外ファイル名,ファイル容量(MB),アクセス日,更新日,作成日,所有者,原因コード";
                m_NonMoveReportWriteOBJ.WriteLine(strData);
            }
            catch (Exception ex)
            {
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            finally
            {
                if (nRet<0)
                {
                    this.CloseExecNonMoveReport();
                }
            }
            return nRet;
        }
        /// <summary>
        /// ファイル情報の出力
        /// </summary>
        /// <param name="FileInfoOBJ">対象ファイル情報</param>
        /// <param name="nCode">エラーコード　E_REPORT_ERRORCODE参照</param>
        public void WriteExecNonMoveReport(CFileInfo FileInfoOBJ, E_REPORT_ERRORCODE nCode)
        { 
            // データ出力
            if (m_NonMoveReportWriteOBJ!=null)
            {
                // Ignored while the log is closed. The reason code is written as its number, so
                // E_REPORT_ERRORCODE.DATE appears as 5.
                double fData1=FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                m_NonMoveReportWriteOBJ.WriteLine("{0},{1:f3},{2},{3},{4},{5},{6}",CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                                       fData1,
                                                                       FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"),
                                                                       CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner),
                                                                       (int)nCode);
            }
        }
        /// <summary>
        /// 実際に移動しなかったファイルを記録　ファイルクローズ
        /// </summary>
        public void CloseExecNonMoveReport()
        { 
            // Closes and resets the non-move writer; later calls find it null and do nothing.
            // Close exceptions are only traced.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CloseExecNonMoveReport");
            try
            {
                if (m_NonMoveReportWriteOBJ != null)
                {
                    m_NonMoveReportWriteOBJ.Close();
                }
                m_NonMoveReportWriteOBJ = null;
            }
            catch (Exception ex)
            {
                TraceOBJ.Exception(ex);
            }
        }
        /// <summary>
        /// シミュレーション変更対象日付リスト参照
        /// </summary>
        public SortedList SimurationFileList
        {
            get
            {
                // Returns the field itself, so a caller holding it sees later additions from
                // WriteSimulationReport.
                return m_SimurationFileList;
            }
            set
            {
                // Replacing the list is the only way in this class to discard earlier dates.
                m_SimurationFileList=value;
            }
        }
       /// <summary>
       /// シミュレーション変更対象日付最小値参照
       /// </summary>
        public String SimurationMinDate
        {
            get
            {
                // Stored and returned unchanged; the footer is the only reader in this class.
                return m_strSimurationMinDate;
            }
            set
            {
                m_strSimurationMinDate = value;
            }
        }
       /// <summary>
       /// シミュレーション変更対象日付最大値参照
       /// </summary>
        public String SimurationMaxDate
        {
            get
            {
                return m_strSimurationMaxDate;
            }
            set
            {
                m_strSimurationMaxDate=value;
            }
        }
        /// <summary>
        /// シミュレーションデータ初期化
        /// </summary>
        public void InitSimulationReport()
        { 
            // Zeroes all ten counters, but leaves SimurationFileList and the minimum and maximum
            // dates as they were.
            m_SimurationData.nDestTotalFileNum =0;
            m_SimurationData.nDestTotalFileSize=0;
            m_SimurationData.nNoDestTotalFileNum=0;
            m_SimurationData.nNoDestTotalFileSize =0;
            m_SimurationData.nTotalSysFileNum=0;
            m_SimurationData.nTotalSysFileSize =0;
            m_SimurationData.nTotalErrFileNum=0;
            m_SimurationData.nTotalErrFileSize =0;
            m_SimurationData.nTotalEtcFileNum=0;
            m_SimurationData.nTotalEtcFileSize =0;
        }
        /// <summary>
        /// シミュレーションデータコピー
        /// </summary>
        /// <param name="SimurationData">コピー先シミュレーションデータ</param>
        public void SimurationDataCopyTo(ref REPORT_SIMURATION_DATA_DEF SimurationData)
        { 
            // Copies the ten counters field by field into the caller's struct, so later simulation
            // writes do not change the copy.
            SimurationData.nDestTotalFileNum=m_SimurationData.nDestTotalFileNum;
            SimurationData.nDestTotalFileSize=m_SimurationData.nDestTotalFileSize;
            SimurationData.nNoDestTotalFileNum=m_SimurationData.nNoDestTotalFileNum;
            SimurationData.nNoDestTotalFileSize=m_SimurationData.nNoDestTotalFileSize;
            SimurationData.nTotalSysFileNum=m_SimurationData.nTotalSysFileNum;
            SimurationData.nTotalSysFileSize=m_SimurationData.nTotalSysFileSize;
            SimurationData.nTotalErrFileNum=m_SimurationData.nTotalErrFileNum;
            SimurationData.nTotalErrFileSize=m_SimurationData.nTotalErrFileSize;
            SimurationData.nTotalEtcFileNum=m_SimurationData.nTotalEtcFileNum;
            SimurationData.nTotalEtcFileSize=m_SimurationData.nTotalEtcFileSize;
        }
        /// <summary>
        /// シミュレーション時レポートファイルの作成
        /// </summary>
        /// <param name="strWorkingFolder">作業フォルダ名</param>
        /// <param name="strNowDate">現在の日付</param>
        /// <param name="strOutFilePath">出力ファイルパス</param>
        /// <returns>処理結果　0未満だとエラー</returns>
        public int CreateSimulationReport(String strWorkingFolder, String strNowDate, out String strOutFilePath)
        {
            // Starts a simulation log: resets the counters, then opens SimulationReport.csv and
            // writes a header that includes the folder lines, because strNowDate is passed as the
            // analysis date. Rows and totals come from WriteSimulationReport, the summary from
            // WriteSimulationReportFooter, and the file ends with CloseSimulationReport. Returns
            // 0, or -1 after closing on failure.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CreateSimulationReport");

            int nRet = 0;
            strOutFilePath = "";
            // オブジェクト初期化
            m_NonMoveReportWriteOBJ = null;
            // シミュレーションデータ初期化
            InitSimulationReport();
            try
            {
                strOutFilePath = strWorkingFolder + "\\SimulationReport.csv";
                // Overwrites any earlier SimulationReport.csv in the working folder.
                m_SimulationReportWriteOBJ= new StreamWriter(strOutFilePath, false, System.Text.Encoding.GetEncoding(CUtl.CS_EncodeName));
                // ヘッダー出力
                this.WriteHeaderData(strNowDate, "", m_SimulationReportWriteOBJ);
                // ファイル出力
                String strData;
                strData="ファイル名,ファイル容量(MB),アクセス日,更新日,作成日,所有者,フラグ";
                m_SimulationReportWriteOBJ.WriteLine(strData);
            }
            catch (Exception ex)
            {
                nRet=-1;
                TraceOBJ.Exception(ex);
            }
            finally
            {
                if (nRet<0)
                {
                    this.CloseSimulationReport();
                }
            }
            return nRet;
        }
        /// <summary>
        /// ファイル情報の出力
        /// </summary>
        /// <param name="FileInfoOBJ">対象ファイル情報</param>
        /// <param name="nCode">コード E_REPORT_SIMURATIONCODE参照</param>
        public void WriteSimulationReport(CFileInfo FileInfoOBJ, E_REPORT_SIMURATIONCODE nCode)
        {
            // Writes one row for the file if the simulation log is open. Whether or not it is
            // open, it adds the file to the counters for its code and, for MOVE and NOMOVE, to the
            // per-date extension totals.
            double fData1;
            if (m_SimulationReportWriteOBJ!=null)
            {
                // Row columns: path, size in MB, three dates, owner, and the code number (MOVE is
                // 1, ETC is 5).
                fData1=FileInfoOBJ.FileSize / 1048576.0;      //　MByte単位
                // データ出力
                m_SimulationReportWriteOBJ.WriteLine("{0},{1:f3},{2},{3},{4},{5},{6}",CFileInfoOpt.MakeCSVData(FileInfoOBJ.FilePath),
                                                                       fData1,
                                                                       FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"),
                                                                       FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"),
                                                                       CFileInfoOpt.MakeCSVData2(FileInfoOBJ.Owner),
                                                                       (int)nCode);
            }
            // Each code adds one file and its bytes to its own pair of counters; a value outside
            // the five members changes no counter.
            switch (nCode)
            {
            case E_REPORT_SIMURATIONCODE.MOVE:
                m_SimurationData.nDestTotalFileNum+=1;
                m_SimurationData.nDestTotalFileSize+=FileInfoOBJ.FileSize;
                break;
            case E_REPORT_SIMURATIONCODE.NOMOVE:
                m_SimurationData.nNoDestTotalFileNum+=1;
                m_SimurationData.nNoDestTotalFileSize+=FileInfoOBJ.FileSize;
                break;
            case E_REPORT_SIMURATIONCODE.SYSTEM:
                m_SimurationData.nTotalSysFileNum+=1;
                m_SimurationData.nTotalSysFileSize+=FileInfoOBJ.FileSize;
                break;
            case E_REPORT_SIMURATIONCODE.ERROR:
                m_SimurationData.nTotalErrFileNum+=1;
                m_SimurationData.nTotalErrFileSize+=FileInfoOBJ.FileSize;
                break;
            case E_REPORT_SIMURATIONCODE.ETC:
                m_SimurationData.nTotalEtcFileNum+=1;
                m_SimurationData.nTotalEtcFileSize+=FileInfoOBJ.FileSize;
                break;
            }
            // シミュレーション変更日付の処理
            DateTime dtDate;
            // The date used for grouping follows BorderDateType.
            switch (this.BorderDateType)
            {
            case E_BORDERDATE_TYPE.ACCESS:
                dtDate = FileInfoOBJ.AccessTime;
                break;
            case E_BORDERDATE_TYPE.WRITE:
                dtDate = FileInfoOBJ.WriteTime;
                break;
            // CREATE and any other value both fall through to the creation time.
            default:
                dtDate = FileInfoOBJ.CreateTime;
                break;
            }
            // SYSTEM, ERROR and ETC files are counted above but left out of the per-date totals.
            if (nCode==E_REPORT_SIMURATIONCODE.MOVE
             || nCode==E_REPORT_SIMURATIONCODE.NOMOVE)
            {
                // システムファイルやエラーファイルは除く
                string strTimeDate= dtDate.ToString("yyyy/MM/dd");
                // The yyyy/MM/dd key has a fixed-width year, month and day, so the SortedList
                // keeps dates in calendar order. The slashes are the current culture's date
                // separator.
                if (false == SimurationFileList.Contains(strTimeDate))
                {
                    SimurationFileList.Add(strTimeDate,new SortedList());
                }
                SortedList SortedOBJ=(SortedList)SimurationFileList[strTimeDate] ;
                if (false==SortedOBJ.Contains(FileInfoOBJ.Ext))
                {
                    // The starting value is boxed as UInt64 because the unboxing cast on the next
                    // line requires the stored object to be exactly that type; a boxed int zero
                    // would throw InvalidCastException.
                    SortedOBJ.Add(FileInfoOBJ.Ext,(UInt64)0);
                }
                // Adds the file's bytes to the running total for its date and extension, with
                // extensions used as read and not lowercased. Example: two txt files of 100 and
                // 250 bytes with the same chosen date leave 350 under that date and extension.
                SortedOBJ[FileInfoOBJ.Ext]=(UInt64)SortedOBJ[FileInfoOBJ.Ext]+FileInfoOBJ.FileSize;
            }
        }
        /// <summary>
        /// シミュレーション時レポートファイルのフッター部分を書き込む
        /// </summary>
        public void WriteSimulationReportFooter()
        {
            // Writes the summary after the rows: the date condition line, one line per category
            // with file count and MB, and a total. Returns at once when the log is not open, so it
            // must run before CloseSimulationReport.
            if (m_SimulationReportWriteOBJ == null )
            {
                return ;
            }
            m_SimulationReportWriteOBJ.Write("シミュレーション日付条件,");
            // A BorderDateType outside these three writes no label, so the date range moves into
            // the label's cell.
            switch (this.BorderDateType)
            {
            case E_BORDERDATE_TYPE.ACCESS:
                m_SimulationReportWriteOBJ.Write("アクセス日,");
                break;
            case E_BORDERDATE_TYPE.WRITE:
                m_SimulationReportWriteOBJ.Write("更新日,");
                break;
            case E_BORDERDATE_TYPE.CREATE:
                m_SimulationReportWriteOBJ.Write("作成日,");
                break;
            }
            // Prints the stored minimum and maximum strings joined by a wave dash, exactly as set
            // through the properties; both are empty if never set.
            m_SimulationReportWriteOBJ.WriteLine(String.Format("{0}～{1}",m_strSimurationMinDate,m_strSimurationMaxDate));
            // Counts are printed as they are and sizes as MB with three decimals, so 5,242,880
            // bytes appears as 5.000MB.
            double fData = m_SimurationData.nDestTotalFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("移動対象ファイル,{0},{1:f3}MB",m_SimurationData.nDestTotalFileNum,fData));
            fData = m_SimurationData.nNoDestTotalFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("移動対象外ファイル,{0},{1:f3}MB",m_SimurationData.nNoDestTotalFileNum,fData));
            fData = m_SimurationData.nTotalSysFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("システムファイル,{0},{1:f3}MB",m_SimurationData.nTotalSysFileNum,fData));
            fData = m_SimurationData.nTotalErrFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("エラーファイル,{0},{1:f3}MB",m_SimurationData.nTotalErrFileNum,fData));
            fData = m_SimurationData.nTotalEtcFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("対象条件外ファイル,{0},{1:f3}MB",m_SimurationData.nTotalEtcFileNum,fData));
            UInt64 nSumFileNum;
            UInt64 nSumFileSize;
            // The total line sums all five categories, so every file passed to
            // WriteSimulationReport with a listed code is counted once.
            nSumFileNum=m_SimurationData.nDestTotalFileNum+m_SimurationData.nNoDestTotalFileNum+m_SimurationData.nTotalSysFileNum+m_SimurationData.nTotalErrFileNum+m_SimurationData.nTotalEtcFileNum;
            nSumFileSize=m_SimurationData.nDestTotalFileSize+m_SimurationData.nNoDestTotalFileSize+m_SimurationData.nTotalSysFileSize+m_SimurationData.nTotalErrFileSize+m_SimurationData.nTotalEtcFileSize;
            fData = nSumFileSize / 1048576.0;          // MByte単位
            m_SimulationReportWriteOBJ.WriteLine(String.Format("合計,{0},{1:f3}MB",nSumFileNum,fData));
        }
        /// <summary>
        /// シミュレーション時レポートファイルのクローズ
        /// </summary>
        public void CloseSimulationReport()
        { 
            // Closes the simulation log and resets the writer. The counters and per-date totals
            // are kept, so SimurationDataCopyTo and SimurationFileList still return this run's
            // results afterwards. Close exceptions are only traced.
            CTrace TraceOBJ = new CTrace(m_strClassName, "CloseSimulationReport");
            try
            {
                if (m_SimulationReportWriteOBJ != null)
                {
                    m_SimulationReportWriteOBJ.Close();
                }
                m_SimulationReportWriteOBJ = null;
            }
            catch (Exception ex)
            {
                TraceOBJ.Exception(ex);
            }
        }

    }
}
