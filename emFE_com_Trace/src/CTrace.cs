/*
 * Writes timestamped, leveled trace lines to numbered log files through System.Diagnostics.Trace,
 * and can echo them to the console. CS_Initialize must run first: it stores the level, folder and
 * prefix in static fields, has CS_MakeTraceFileName choose a file, and registers the listeners.
 * Each instance keeps a function name; the constructors log an entry line at LEVEL_70 and the
 * finalizer logs an exit line. Trace drops messages above the stored level, formats the line, and
 * under the shared lock moves to the next file number once the current file is over the size
 * limit. File numbers cycle from 1 to m_nFileMaxCount, reusing and truncating old files.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;                        // FileInfo
using System.Diagnostics;               // TextWriterTraceListener
using System.Threading;                 // Thread.CurrentThread.ManagedThreadId

namespace emFE_com_Trace
{
    /// <summary>
    /// ecoMinder FE/Trace クラス
    /// </summary>
    public class CTrace
    {
        /// <summary>
        /// クラス名
        /// </summary>
        private const string m_strClassName = "CTrace";
        /// <summary>
        /// トレースレベル列挙子
        /// </summary>
        public enum E_TRACE_LEVEL : int
        {
            /// <summary>レベル０</summary>
            LEVEL_0 = 0,
            /// <summary>レベル10：致命的なエラー</summary>
            LEVEL_10 = 10,
            /// <summary>レベル20：エラー</summary>
            LEVEL_20 = 20,
            /// <summary>レベル30：警告</summary>
            LEVEL_30 = 30,
            /// <summary>レベル40：通知</summary>
            LEVEL_40 = 40,
            /// <summary>レベル50：状態通知</summary>
            LEVEL_50 = 50,
            /// <summary>レベル60：情報</summary>
            LEVEL_60 = 60,
            /// <summary>レベル70：経路情報</summary>
            LEVEL_70 = 70,
            /// <summary>レベル80：デバック情報</summary>
            LEVEL_80 = 80,
        };
        /// <summary>
        /// トレースファイル名の識別子
        /// </summary>
        public static string m_strPrefix        = "";
        /// <summary>
        /// デフォルトトレース退避先パス
        /// </summary>
        public static string m_strPutTracePath  = "";
        /// <summary>
        /// デフォルトトレースファイルフルパス名
        /// </summary>
        public static string m_strPutTraceFilePath = "";
        /// <summary>
        /// デフォルトトレースレベル
        /// </summary>
        public static int m_nPutTraceLevel      = ( int )E_TRACE_LEVEL.LEVEL_60;
        /// <summary>
        /// トレースファイルの最大サイズ（単位：バイト）
        /// </summary>
        public static long m_nMaxTraceFileSize  = 512L * 1024 * 1000;
        /// <summary>
        /// トレースファイルの最大数
        /// </summary>
        public static int m_nFileMaxCount = 2;
        /// <summary>
        /// 現在のトレースファイル番号
        /// </summary>
        static int m_nFileNumber                = -1;
        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        public static object m_LockOBJ          = new object();
        /// <summary>
        /// トレース記録FILEクラスオブジェクト
        /// </summary>
        public static TextWriterTraceListener m_TraceOBJ = null;
        /// <summary>
        /// トレース記録コンソールオブジェクト
        /// </summary>
        public static TextWriterTraceListener m_TraceConsoleOBJ = null;
        /// <summary>
        /// メソッド名
        /// </summary>
        string m_strFunctionName = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strFunctionName">関数名</param>
        public CTrace( string strFunctionName )
        {
            // メソッド名
            m_strFunctionName = strFunctionName;

            // An empty name skips the entry line, and the finalizer makes the same check.
            // CS_DebugInfo relies on this to create a throwaway instance that logs no Enter or
            // Exit lines.
            if ( 0 < m_strFunctionName.Length ) {
                Trace( E_TRACE_LEVEL.LEVEL_70, String.Format( "Enter Function:{0}", m_strFunctionName ) );
            }

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strClassName">クラス名</param>
        /// <param name="strMethodName">メソッド名</param>
        public CTrace( string strClassName, string strMethodName )
        {
            // メソッド名
            m_strFunctionName = string.Format( "{0}::{1}", strClassName, strMethodName );

            // This form always logs entry, with the name built as "Class::Method"; for example,
            // "CMain" and "Run" give "CMain::Run".
            Trace( E_TRACE_LEVEL.LEVEL_70, String.Format( "Enter Function:{0}", m_strFunctionName ) );

        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CTrace() 
        {
            // This runs on the finalizer thread whenever the garbage collector decides. The exit
            // line's place in the log is therefore not tied to when the traced method returned.
            if ( 0 < m_strFunctionName.Length ) {
                Trace( E_TRACE_LEVEL.LEVEL_70, String.Format( "Exit  Function:{0}", m_strFunctionName ) );
            }
        }


        /// <summary>
        /// I/Fトレースライブラリ（ERROR ）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Error( string strMsg )
        {

            // Error and Exception both use LEVEL_10, the smallest logged number, so they pass any
            // threshold of 10 or more.
            Trace( E_TRACE_LEVEL.LEVEL_10, strMsg );

        }
        /// <summary>
        /// I/Fトレースライブラリ（例外）
        /// </summary>
        /// <param name="e">Exception</param>
        public void Exception( Exception e )
        {

            // The line combines this instance's function name with the exception's message,
            // runtime type name and stack trace.
            string strMsg = String.Format( "{0} 例外発生:{1} クラス種別:{2} スタック:{3}",
                m_strFunctionName, e.Message, e.GetType().ToString(), e.StackTrace.ToString() );

            Trace( E_TRACE_LEVEL.LEVEL_10, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（EVENT）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Event( string strMsg )
        {

            // Event is written at LEVEL_20 with the tag [EVT].
            Trace( E_TRACE_LEVEL.LEVEL_20, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（Warning）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Warning( string strMsg )
        {

            Trace( E_TRACE_LEVEL.LEVEL_30, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（EVENT_Detail）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Event_Detail( string strMsg )
        {

            Trace( E_TRACE_LEVEL.LEVEL_40, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（Status）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Status( string strMsg )
        {
            Trace( E_TRACE_LEVEL.LEVEL_50, strMsg );
        }

        /// <summary>
        /// I/Fトレースライブラリ（DEBUG）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void Debug( string strMsg )
        {

            // LEVEL_60 equals the default threshold, so Debug is recorded by default, while
            // DebugPath (70) and DebugInfo (80) need a higher level passed to CS_Initialize.
            Trace( E_TRACE_LEVEL.LEVEL_60, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（PATH）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void DebugPath( string strMsg )
        {

            Trace( E_TRACE_LEVEL.LEVEL_70, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（DEBUG_Info）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public void DebugInfo( string strMsg )
        {

            Trace( E_TRACE_LEVEL.LEVEL_80, strMsg );

        }

        /// <summary>
        /// I/Fトレースライブラリ（DEBUG_Info）
        /// </summary>
        /// <param name="strMsg">文字列</param>
        public static void CS_DebugInfo( string strMsg )
        {
            // "" から CTrace のインスタンスを生成する
            CTrace oCTrace = new CTrace( "" );

            // The line is written with an empty function name, so its name field shows as "[]".
            oCTrace.Trace( E_TRACE_LEVEL.LEVEL_80, strMsg );

        }

        /// <summary>
        /// デフォルトのトレースファイル名を返します
        /// </summary>
        /// <returns>トレースファイル名</returns>
        private static string CS_MakeTraceFileName()
        {
            // Every path overwrites this template before the value is used.
            string strFileName = "ecoMinder_FE_{0}_{1:000}.log";

            // These two header lines go at the top of each file this method opens. strMsg2 is a
            // column legend matching the layout Trace builds.
            string strMsg = string.Format( "**** ecoMinder/FE Trace Log {0}", DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff" ) );
            string strMsg2 = "yyyy/MM/dd HH:mm:ss.fff tid      [Lev]:[Func] message";


            // トレースファイル名
            if ( m_nFileNumber < 0 ) {
                // On the first call after initialization, this scans numbers 1 to m_nFileMaxCount
                // and keeps the highest one that exists, or 1 if none exist. With a maximum of 2,
                // only _001 present gives 1, and both present gives 2. It picks the highest
                // number, not the newest file.
                int nTrace = 1;
                for ( int i = 1; i <= m_nFileMaxCount; i++ ) {
                    strFileName = m_strPutTracePath + @"\" + string.Format( "ecoMinder_FE_{0}_{1:000}.log", m_strPrefix, i );
                    if ( File.Exists( strFileName ) ) {
                        nTrace = i;
                    }
                }

                m_nFileNumber = nTrace;

                strFileName = m_strPutTracePath + @"\" + string.Format( "ecoMinder_FE_{0}_{1:000}.log", m_strPrefix, nTrace );
                if ( File.Exists( strFileName ) ) {
                    System.IO.FileInfo oFileInfo = new System.IO.FileInfo( strFileName );
                    // An existing file is reused, with headers appended, only if its length plus
                    // 512 is under the limit. The default limit is 512 * 1024 * 1000 = 524,288,000
                    // bytes.
                    if ( ( oFileInfo.Length + 512 ) < m_nMaxTraceFileSize ) {
                        using ( StreamWriter oStreamWriter = new StreamWriter( strFileName, true, System.Text.Encoding.GetEncoding( obroBex.CUtl.CS_EncodeName ) ) ) {
                            oStreamWriter.WriteLine( strMsg );
                            oStreamWriter.WriteLine( strMsg2 );
                            oStreamWriter.Close();
                        }
                        return strFileName;
                    } else {
                        // A full file moves selection to the next number, which then goes through
                        // the wrap check and truncation below.
                        m_nFileNumber++;
                    }
                }
            } else {
                // Later calls, which come from rollover in Trace, always advance to the next
                // number.
                m_nFileNumber++;
            }

            // This wraps the number back to the start; with a maximum of 2 the files alternate
            // _001, _002, _001, and so on.
            if ( m_nFileMaxCount < m_nFileNumber ) {
                m_nFileNumber = 1;
            }
            strFileName = m_strPutTracePath + @"\" + string.Format( "ecoMinder_FE_{0}_{1:000}.log", m_strPrefix, m_nFileNumber );
            // Opening with append set to false truncates the file, discarding what the reused
            // number held before.
            using ( StreamWriter oStreamWriter = new StreamWriter( strFileName, false, System.Text.Encoding.GetEncoding( obroBex.CUtl.CS_EncodeName ) ) ) {
                oStreamWriter.WriteLine( strMsg );
                oStreamWriter.WriteLine( strMsg2 );
                oStreamWriter.Close();
            }

            return strFileName;
        }

        /// <summary>
        /// 初期化処理（トレース指定ファイル）
        /// </summary>
        /// <param name="strPrefix">トレースファイル名の識別子</param>
        /// <param name="strPutTracePath">デフォルトトレース退避先パス</param>
        /// <param name="nMaxLevel">記録レベル</param>
        /// <param name="ConsoleDispFlag">コンソールへの表示を行う場合にtrue</param>
        public static void CS_Initialize( string strPrefix, string strPutTracePath, int nMaxLevel, bool ConsoleDispFlag )
        {
            // This is the same lock Trace uses for rollover, so reinitializing cannot interleave
            // with a file switch.
            lock ( m_LockOBJ ) {
                // Any exception, such as failing to create the folder or open the file, is
                // swallowed. Fields that were already assigned keep their new values.
                try {

                    // ディレクトリのチェック
                    if ( false == Directory.Exists( strPutTracePath ) ) {
                        // 指定された先のディレクトリが存在しない場合、強制的にディレクトリを作成
                        Directory.CreateDirectory( strPutTracePath );
                    }

                    m_nPutTraceLevel = nMaxLevel;
                    m_strPutTracePath = strPutTracePath;
                    m_strPrefix = strPrefix;
                    // Resetting to -1 makes CS_MakeTraceFileName rescan the files on disk instead
                    // of advancing from the previous number.
                    m_nFileNumber = -1;
                    m_strPutTraceFilePath = CS_MakeTraceFileName();

                    // The file is opened again for appending after CS_MakeTraceFileName has closed
                    // its own writer. The listener owns this writer.
                    StreamWriter oStreamWriter = new StreamWriter( m_strPutTraceFilePath, true, System.Text.Encoding.GetEncoding( obroBex.CUtl.CS_EncodeName ) );
                    // The following Clear removes every registered listener, including any added
                    // elsewhere in the process, before this file listener is added.
                    m_TraceOBJ = new TextWriterTraceListener( oStreamWriter );

                    // Clear - 使用されているすべてのトレースリスナを削除します
                    System.Diagnostics.Trace.Listeners.Clear();

                    // トレースログ指定ファイルをリスナに追加
                    System.Diagnostics.Trace.Listeners.Add( m_TraceOBJ );

                    // The console listener is added after the file listener, so each line goes to
                    // both.
                    if ( true == ConsoleDispFlag ) {
                        m_TraceConsoleOBJ = new TextWriterTraceListener( System.Console.Out );
                        System.Diagnostics.Trace.Listeners.Add( m_TraceConsoleOBJ );
                    }
                    // trueの場合に、バッファのフラッシュを記録の直後に強制的に実施する
                    System.Diagnostics.Trace.AutoFlush = true;

                } catch {
                    // 何もしない
                }
            }
        }


        /// <summary>
        /// トレースファイルに文字列を記録
        /// </summary>
        /// <param name="nLevel">記録レベル</param>
        /// <param name="strMessage">文字列</param>
        public void Trace( E_TRACE_LEVEL nLevel, string strMessage )
        {
            // The line is built outside the lock; only the size check and the write are
            // serialized.
            StringBuilder sbMessage = new StringBuilder();
            string strToken = " ";

            // Any failure, including I/O errors during rollover, is swallowed, so this method does
            // not throw to its callers.
            try {
                // トレースファイルが存在しない場合は終了
                if ( false == File.Exists( m_strPutTraceFilePath ) ) {
                    // If the file is missing, for example before initialization or after it was
                    // deleted, every call returns here until CS_Initialize runs again.
                    return;
                }

                // 記録レベル
                if ( m_nPutTraceLevel < (int)nLevel ) {
                    // 記録すべきレベルより大きい時に終了
                    return;
                }

                // 時刻
                sbMessage.Append( DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff", System.Globalization.DateTimeFormatInfo.CurrentInfo ) );
                // A finished line looks like the timestamp, eight hex digits of the managed thread
                // id (thread 12 gives 0000000C), the level tag, "[name]" and the message.
                sbMessage.Append( strToken );
                // スレッド
                sbMessage.Append( System.Threading.Thread.CurrentThread.ManagedThreadId.ToString( "X8" ) );
                sbMessage.Append( strToken );

                // レベル＋必要であれば関数名
                switch ( nLevel ) {
                    // Each level maps to a three-letter tag. LEVEL_0 and values outside the enum
                    // fall through to [ETC].
                    case E_TRACE_LEVEL.LEVEL_10:
                        sbMessage.Append( "[ERR]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_20:
                        sbMessage.Append( "[EVT]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_30:
                        sbMessage.Append( "[WRN]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_40:
                        sbMessage.Append( "[INF]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_50:
                        sbMessage.Append( "[STA]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_60:
                        sbMessage.Append( "[TRC]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_70:
                        sbMessage.Append( "[PTH]:" );
                        break;
                    case E_TRACE_LEVEL.LEVEL_80:
                        sbMessage.Append( "[DBG]:" );
                        break;
                    default:
                        sbMessage.Append( "[ETC]:" );
                        break;
                }
                sbMessage.Append( "[" );
                sbMessage.Append( m_strFunctionName );
                sbMessage.Append( "]" );
                sbMessage.Append( strToken );

                // メッセージ出力
                sbMessage.Append( strMessage );

                // Within the lock, the size check reads the on-disk length, which AutoFlush keeps
                // current after each write.
                lock ( m_LockOBJ ) {
                    FileInfo oInfo = new FileInfo( m_strPutTraceFilePath );
                    // Rollover happens only once the file is already over the limit, so a file can
                    // exceed m_nMaxTraceFileSize by the last line written.
                    if ( m_nMaxTraceFileSize < oInfo.Length ) {
                        m_strPutTraceFilePath = CS_MakeTraceFileName();
                        m_TraceOBJ.Close();

                        var stream = new StreamWriter( m_strPutTraceFilePath, true, System.Text.Encoding.GetEncoding( obroBex.CUtl.CS_EncodeName ) );
                        // The same listener object stays registered and only its writer is
                        // replaced, so the console listener and the listener list are unchanged.
                        m_TraceOBJ.Writer = stream;
                    }

                    //	トレースログへ記録
                    System.Diagnostics.Trace.WriteLine( sbMessage.ToString() );

                }
            } catch {
                // 何もしない
            }
        }
    }
}
