/*
 * Reads and writes file-information records, one comma-separated line per record, and holds at
 * most one open reader and one open writer at a time. A caller opens a stream with OpenReader or
 * OpenWriter, calls ReadFileInfo or WriteFileInfo repeatedly, and then releases the streams with
 * CloseReader, CloseWriter, Close or Dispose. ReadFileInfo relies on CSVReadLineData to split a
 * line into fields. WriteFileInfo quotes its text fields with MakeCSVData and MakeCSVData2 so that
 * the parser can split them again. Status comes back as integer codes, and exceptions inside the
 * methods are logged through CTrace and reported as -1 instead of propagating.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using emFE_com_Trace;
using obroBex;

namespace evteLix
{
    /// <summary>
    /// ファイル情報テキスト読み書きクラス
    /// </summary>
    public class CFileInfoOpt : IDisposable
    {
        const string m_strClassName = "CFileInfoOpt";

        /// <summary>
        /// The reader and the writer are independent of each other. Each is null when not open, and
        /// every read or write method checks for null first and returns -1.
        /// </summary>
        private StreamReader m_ReadOBJ = null;
        private StreamWriter m_WriteOBJ = null;
        /// <summary>
        /// These hold the path of the currently open stream and are reset to "" whenever that
        /// stream is closed.
        /// </summary>
        private string m_strReadFilePath = "";
        private string m_strWriteFilePath = "";

        #region コンストラクター・デストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        public CFileInfoOpt()
        {
        }

        /// <summary>
        /// デストラクター
        /// </summary>
        ~CFileInfoOpt()
        {
        }
        #endregion

        #region インターフェース
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Close()
        {
            // Both streams are closed, whichever of them are open.
            CloseReader();
            CloseWriter();
        }
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            // Releases both streams, the same as Close.
            Close();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region ファイル読み込み、書き出し
        /// <summary>
        /// ファイル情報テキストの読み込みオープン
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public int OpenReader(string strFilePath)
        {
            CTrace Trace = new CTrace(m_strClassName, "OpenReader");
            int iRet = -1;

            try
            {
                // A null path throws on Length, and the catch block turns that into -1.
                if (strFilePath.Length == 0)
                {
                    Trace.Error("ファイル名が指定されていません。");
                    return iRet;
                }
                if (!File.Exists(strFilePath))
                {
                    Trace.Error(string.Format("ファイルが存在しません({0})", strFilePath));
                    return iRet;
                }
                // Any reader left open by an earlier call is closed before the field is replaced,
                // so its file handle is not lost.
                CloseReader();

                m_ReadOBJ = new StreamReader(strFilePath, Encoding.GetEncoding(CUtl.CS_EncodeName));
                m_strReadFilePath = strFilePath;
                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            finally
            {
                // This also runs for the early returns above, so a failed open (empty name or
                // missing file) closes a reader that was still open from a previous successful
                // call.
                if (iRet < 0)
                {
                    CloseReader();
                }
            }
            return iRet;
        }
        /// <summary>
        /// ファイル情報テキストの読み込みクローズ
        /// </summary>
        public void CloseReader()
        {
            // Can be called when nothing is open, in which case it only resets the fields.
            CTrace Trace = new CTrace(m_strClassName, "CloseReader");

            if (m_ReadOBJ != null) m_ReadOBJ.Close();
            m_ReadOBJ = null;
            m_strReadFilePath = "";
        }
        /// <summary>
        /// ファイル情報テキストの読み込み
        /// </summary>
        /// <param name="FileInfoOBJ"></param>
        /// <returns></returns>
        public int ReadFileInfo(out CFileInfo FileInfoOBJ)
        {
            CTrace Trace = new CTrace(m_strClassName, "ReadFileInfo");
            int iRet = -1;
            // The out object is created before any check, so callers never receive null. If a
            // conversion below throws, the object is left partly filled and the method returns -1.
            FileInfoOBJ = new CFileInfo();

            try
            {
                if (m_ReadOBJ == null)
                {
                    Trace.Error("ファイルがオープンされていません。");
                    return iRet;
                }
                ArrayList LineDataList;
                iRet = CSVReadLineData(out LineDataList);
                // Only a line with exactly nine fields counts as a record, and the indices 0 to 8
                // follow the order written by WriteFileInfo. A successful read returns 1.
                if (iRet == 9)
                {
                    // In "yyyy/MM/dd" the '/' is the culture's date separator, and a null provider
                    // means the current culture. This matches the ToString calls in WriteFileInfo
                    // on the same machine, and only the date part survives the round trip.
                    FileInfoOBJ.CreateTime = DateTime.ParseExact((string)LineDataList[0], "yyyy/MM/dd", null);
                    FileInfoOBJ.WriteTime = DateTime.ParseExact((string)LineDataList[1], "yyyy/MM/dd", null);
                    FileInfoOBJ.AccessTime = DateTime.ParseExact((string)LineDataList[2], "yyyy/MM/dd", null);
                    FileInfoOBJ.FileSize = Convert.ToUInt64((string)LineDataList[3]);
                    FileInfoOBJ.FilePath = (string)LineDataList[4];
                    FileInfoOBJ.Ext = (string)LineDataList[5];
                    FileInfoOBJ.Owner = (string)LineDataList[6];
                    FileInfoOBJ.SystemFlag = Convert.ToInt32((string)LineDataList[7]);
                    FileInfoOBJ.ErrorFlag = Convert.ToInt32((string)LineDataList[8]);
                    iRet = 1;
                }
                else if (0 < iRet)
                {
                    iRet = 0;
                }
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            return iRet;
        }
        /// <summary>
        /// １行ファイル情報のデータ取得(カンマ区切りデータ>LineDataListに格納)：【注】CSVファイルから部分的に呼び出し禁止
        /// </summary>
        /// <param name="LineDataList"></param>
        /// <returns></returns>
        public int CSVReadLineData(out ArrayList LineDataList)
        {
            CTrace Trace = new CTrace(m_strClassName, "CSVReadLineData");
            int iRet = 0;
            LineDataList = new ArrayList();

            try
            {
                if (m_ReadOBJ == null)
                {
                    Trace.Error("ファイルがオープンされていません。");
                    return -1;
                }
                // Returns the number of fields, 0 for end of file or an empty line, and -1 on
                // error. When a quoted field spans lines, more than one physical line is consumed.
                string strLineData = m_ReadOBJ.ReadLine();
                if ((strLineData == null) || (strLineData.Length == 0)) return 0;

                // Leading spaces are skipped here and before every field. Unquoted fields also
                // lose trailing spaces, while quoted fields keep theirs.
                strLineData = strLineData.TrimStart(' ');
                int i = 0;
                while (i < strLineData.Length)
                {
                    StringBuilder stbCsv = new StringBuilder();
                    if (strLineData[i] == '"')
                    {
                        while (true)
                        {
                            i++;
                            // The end of the line was reached inside quotes, so the next physical
                            // line is read. It is prefixed with "\n" and i is reset to that
                            // newline, which is then appended as content, so the field keeps its
                            // line break. With no further line the data is malformed and -1 is
                            // returned.
                            if (i == strLineData.Length)
                            {
                                string strTemp = m_ReadOBJ.ReadLine();
                                if (strTemp == null)
                                {
                                    Trace.Error(string.Format("CSVデータに誤りがあります(解析中データ:{0})", strLineData));
                                    return -1;
                                }
                                strLineData = "\n";
                                strLineData += strTemp;
                                i = 0;
                            }
                            // A quote as the very last character closes the field and ends the
                            // line.
                            if ((strLineData[i] == '"') && (i + 1 == strLineData.Length))
                            {
                                i++;
                                break;
                            }
                            else if ((strLineData[i] == '"') && (strLineData[i + 1] == '"'))
                            {
                                // A doubled quote stands for one literal quote. The extra i++
                                // skips the second quote before the loop's own increment.
                                stbCsv.Append('"');
                                i++;
                            }
                            else if ((strLineData[i] == '"') && (strLineData[i + 1] != '"'))
                            {
                                // This quote closes the field. Spaces after it and at most one
                                // comma are skipped, and any other text that follows starts the
                                // next field.
                                i++;
                                while (i < strLineData.Length && strLineData[i] == ' ') i++;
                                if (i < strLineData.Length && strLineData[i] == ',')
                                {
                                    i++;
                                }
                                break;
                            }
                            else
                            {
                                stbCsv.Append(strLineData[i]);
                            }
                        }
                    }
                    else
                    {
                        // An unquoted field runs up to the next comma or the end of the line.
                        while (i < strLineData.Length && strLineData[i] != ',')
                        {
                            stbCsv.Append(strLineData[i]);
                            i++;
                        }
                        string strCsv = stbCsv.ToString().TrimEnd(' ');

                        stbCsv = new StringBuilder(strCsv);

                        // This steps past the comma, or one past the end when the field is the
                        // last one.
                        i++;
                    }
                    LineDataList.Add(stbCsv.ToString());
                    stbCsv = null;

                    while (i < strLineData.Length && strLineData[i] == ' ') i++;
                }
                // A trailing comma means a final empty field that the loop never adds. The check
                // looks at the last physical line read, which may be a continuation line.
                if (strLineData[strLineData.Length - 1] == ',')
                {
                    LineDataList.Add("");
                }

                iRet = LineDataList.Count;
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            return iRet;
        }
        /// <summary>
        /// ファイル情報テキストの書き出しオープン
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public int OpenWriter(string strFilePath)
        {
            CTrace Trace = new CTrace(m_strClassName, "OpenWriter");
            int iRet = -1;

            try
            {
                if (strFilePath.Length == 0)
                {
                    Trace.Error("ファイル名が指定されていません。");
                    return iRet;
                }
                CloseWriter();

                // The false argument overwrites any existing file, so no existence check is needed
                // here.
                m_WriteOBJ = new StreamWriter(strFilePath, false, Encoding.GetEncoding(CUtl.CS_EncodeName));
                m_strWriteFilePath = strFilePath;
                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            finally
            {
                // As with the reader, any failure leaves no writer open, including one opened by
                // an earlier call.
                if (iRet < 0)
                {
                    CloseWriter();
                }
            }
            return iRet;
        }
        /// <summary>
        /// ファイル情報テキストの書き出しクローズ
        /// </summary>
        public void CloseWriter()
        {
            // Can be called when nothing is open, in which case it only resets the fields.
            CTrace Trace = new CTrace(m_strClassName, "CloseWriter");

            if (m_WriteOBJ != null) m_WriteOBJ.Close();
            m_WriteOBJ = null;
            m_strWriteFilePath = "";
        }
        /// <summary>
        /// ファイル情報テキストの書き出し
        /// </summary>
        /// <param name="FileInfoOBJ"></param>
        /// <returns></returns>
        public int WriteFileInfo(ref CFileInfo FileInfoOBJ)
        {
            CTrace Trace = new CTrace(m_strClassName, "WriteFileInfo");
            int iRet = -1;

            try
            {
                if (m_WriteOBJ == null)
                {
                    Trace.Error("ファイルがオープンされていません。");
                    return iRet;
                }
                StringBuilder sb = new StringBuilder();
                // The field order must match the indices used by ReadFileInfo.
                sb.Append(FileInfoOBJ.CreateTime.ToString("yyyy/MM/dd"));
                sb.Append(",");
                sb.Append(FileInfoOBJ.WriteTime.ToString("yyyy/MM/dd"));
                sb.Append(",");
                sb.Append(FileInfoOBJ.AccessTime.ToString("yyyy/MM/dd"));
                sb.Append(",");
                sb.Append(FileInfoOBJ.FileSize.ToString());
                sb.Append(",");
                // FilePath is always quoted, while Ext and Owner are quoted only when their
                // content requires it.
                sb.Append(MakeCSVData(FileInfoOBJ.FilePath));
                sb.Append(",");
                sb.Append(MakeCSVData2(FileInfoOBJ.Ext));
                sb.Append(",");
                sb.Append(MakeCSVData2(FileInfoOBJ.Owner));
                sb.Append(",");
                sb.Append(FileInfoOBJ.SystemFlag.ToString());
                sb.Append(",");
                sb.Append(FileInfoOBJ.ErrorFlag.ToString());

                // The record ends with the line break. The text may stay buffered in the
                // StreamWriter until the writer is closed.
                m_WriteOBJ.WriteLine(sb.ToString());

                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            return iRet;
        }
        /// <summary>
        /// １行のデータを書き出し
        /// </summary>
        /// <param name="strLineData"></param>
        /// <returns></returns>
        public int CSVWriteLineData(string strLineData)
        {
            CTrace Trace = new CTrace(m_strClassName, "CSVWriteLineData");
            int iRet = -1;

            try
            {
                if (m_WriteOBJ == null)
                {
                    Trace.Error("ファイルがオープンされていません。");
                    return iRet;
                }
                // The line is written exactly as given, with no quoting, so the caller must supply
                // text that is already formatted.
                m_WriteOBJ.WriteLine(strLineData);
                iRet = 0;
            }
            catch (Exception ex)
            {
                iRet = -1;
                Trace.Exception(ex);
            }
            return iRet;
        }
        /// <summary>
        /// ＣＳＶデータ作成
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string MakeCSVData(string strData)
        {
            // Wraps the value in quotes and doubles every embedded quote, so a"b becomes "a""b". A
            // null value becomes "", an empty quoted field.
            StringBuilder stbData = new StringBuilder();
            stbData.Append('"');
            if (strData != null)
            {
                for (int i = 0; i < strData.Length; i++)
                {
                    if (strData[i] == '"')
                    {
                        stbData.Append('"');
                    }
                    stbData.Append(strData[i]);
                }
            }
            stbData.Append('"');
            return stbData.ToString();
        }
        public static string MakeCSVData2(string strData)
        {
            // Null gives an empty unquoted field.
            if (strData == null) return "";
            // Quoting is applied only for characters the reader would otherwise misread: a quote
            // (start of a quoted field), a space (trimmed), a newline (end of line) or a comma
            // (separator). For example, txt stays txt, while my file becomes "my file".
            if (strData.IndexOf('"') < 0 && strData.IndexOf(' ') < 0 && strData.IndexOf('\n') < 0 && strData.IndexOf(',') < 0) return (strData);
            return MakeCSVData(strData);
        }
        #endregion
    }
}
