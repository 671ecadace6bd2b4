/*
 * Static helpers for the main window that check numeric text against a range, probe folder access
 * and path characters, turn entered folder paths into local or UNC form through evteLix.CFileFunc,
 * map the server's execution status to display text, and read values under HKLM. The methods share
 * no mutable state; only the constant class name is common, used for tracing. The path methods all
 * sort their input the same way: a leading double backslash means UNC, otherwise the first
 * character names a drive whose DriveType decides between the network and local branches. Most
 * failures come back as return codes rather than exceptions.
 */
using System;
using emFE_com_Trace;
using emFE_com_Message;

using emFE_api_InterfaceObj;

using System.Windows.Forms;
using System.Reflection;

namespace emFE_gui_MainWindow.Class
{
    public class CComFunc
    {
        /// <summary>
        /// Class name passed to each CTrace so that errors are logged under this class.
        /// </summary>
        private const string m_className = "CComFunc";

       public CComFunc()
        {
        }
        #region 決定処理

       /// <summary>
       /// 入力された値が範囲内かチェック
       /// </summary>
        public static bool NumCheck(double min, double max, string value)
        {
            // Built per call with the current method name, so an error logged below is tagged with
            // NumCheck.
            CTrace trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            try
            {
                double dValue = 0;
                // double.Parse uses the current culture and throws on null, empty or non-numeric
                // text; the catch then turns that into false.
                dValue = double.Parse(value);

                // Rejects fractional input even when in range: "3.5" gives 3.5 % 1 = 0.5, so
                // false, while "12.0" gives 0 and goes on to the range test.
                if (dValue % 1 != 0)//小数点があるならば
                {
                    return false;
                }

                // Both bounds are inclusive: with min 1 and max 10, "10" returns true and "11"
                // returns false.
                if ((min <= dValue) && (dValue <= max)) //範囲チェック
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Logs the parse or other failure through message 2008 and reports the value as
                // invalid.
                trace.Error(CMessage.CS_GetMessage(2008, e));
                return false;
            }
        }

        
        /// <summary>
        /// 指定されたフォルダの下層フォルダ情報を取得できるかチェックする
        /// </summary>
        /// <param name="strPath">チェック対象フォルダ</param>
        public static bool CheckFolderAccess(string strPath)
        {
            // Only whether listing subfolders succeeds matters; the returned names are discarded,
            // and any exception (missing folder, denied access, bad or null path) yields false.
            bool bCheck = true;
            try
            {
                // 取得
                System.IO.Directory.GetDirectories(strPath, "*");
            }
            catch (System.UnauthorizedAccessException)
            {
                bCheck = false;
            }
            catch (Exception)
            {
                bCheck = false;
            }
            return bCheck;
        }

        /// <summary>
        /// 現在選択している設定（Enum）を取得する。
        /// </summary>
        public static E_SettingsID getNowSettingEnum()
        {
            // Both branches yield Settings1, so the result is Settings1 whatever SetteiJyokyo
            // holds.
            E_SettingsID setttingEnum = E_SettingsID.Settings1;

            if (CDataCommon.SetteiJyokyo == E_Settei.setting1)
            {
                setttingEnum = E_SettingsID.Settings1;
            }

            return setttingEnum;
        }


        /// <summary>
        /// Exeの動作状態をダイアログ表示用に日本語化して返す。
        /// </summary>
        public static string getDousastr()
        {
            // A new client is made on each call; GetExecutionInfo fills the settings id (unused
            // here) and the status through ref.
            emFE_api_Client.CClient client = new emFE_api_Client.CClient();
            E_ServerStatus status = E_ServerStatus.None;
            E_SettingsID tmpId = E_SettingsID.None;

            client.GetExecutionInfo(ref tmpId, ref status);

            // Four executing states map to their own resource strings; None and any other status
            // fall through to the waiting text.
            switch (status)
            {
                case E_ServerStatus.ExecutingAnalyze:
                    return Properties.Resources.com_Jotai_Bunseki;
                   
                case E_ServerStatus.ExecutingArragnge:
                    return Properties.Resources.com_Jotai_Seiri;
                  
                case E_ServerStatus.ExecutingDistinguish:
                    return Properties.Resources.com_Jotai_Idou;
                    
                case E_ServerStatus.ExecutingRestore:
                    return Properties.Resources.com_Jotai_Fukugen;
                   
                default:
                    return Properties.Resources.com_Jotai_Taiki;
                   
            }
        }

        /// <summary>
        /// 動かしているプログラムで現在選択している設定に対する必要な入力項目が準備できているかチェック
        /// </summary>
        public static bool ChkDefaultData(CConfig config, E_SettingsID setting)
        {
            // The enum value is used directly as the index into Configs. Only an empty string
            // fails the check; a null TargetDir or KeepDir is not equal to "" and passes.
            if (config.Configs[(int)setting].TargetDir == "")
            {
                return false;
            }
            if (config.Configs[(int)setting].KeepDir == "")
            {
                return false;
            }

            return true;
        }

        
        /* 安全なPath取得についての解説 */
        /* 選択時は正式Pathを取得する  */
        /* 出力先未登録時：事前に存在確認し正式Pathを取得　Ok:登録    Ng:未登録    */
        /* アクセス拒否フォルダ設置時：アクセス確認ではじく。　　　   連動の為、エラーが起こらない限りこのメソッドで処理可能 */
        /* 退避先存在不正時：          退避先存在チェックではじく。　　連動の為、エラーが起こらない限りこのメソッドで処理可能 */

        /// <summary>
        /// 登録先ディレクトリ情報を更新する。
        /// strTargetUnknownPath:パスの正式形式が不明（リモートパスorローカルパス）
        /// strTargetLocalPath:ローカルパス形式
        /// 返り値：　1:ローカルパス　OR　0：更新成功　OR -1:失敗
        /// </summary>
        public static int inputTargetFolderPathCheck(string strTargetUnknownPath, ref string strTargetLocalPath)
        {

            //ネットワークパスならリモートパスにしてカレントに入力した情報と照らし合わせる。
            string strTail = "";
            // Result codes are 1 for a local drive path returned unchanged, 0 for a network path
            // resolved to the share's local path, and -1 when resolution fails.
            int flgResult = 0;

            // リモートパスだった場合 or 無効なパスだった場合の処理
            if (1 < strTargetUnknownPath.Length && strTargetUnknownPath.Substring(0, 2) == @"\\")
            {
                // For input such as \\srv\share\dir the share lookup must return exactly 0; any
                // other return marks the path as unregistered.
                if (evteLix.CFileFunc.CS_NetShareGetPath(strTargetUnknownPath, out strTargetLocalPath) == 0)
                {
                    flgResult = 0;
                }
                else //未登録
                {
                    flgResult = -1;
                }
            }
            else
            {
                /* ネットワークパスドライブへの確認 */
                System.IO.DriveInfo dri = new System.IO.DriveInfo(strTargetUnknownPath.Substring(0, 1));
                // For input like Z:\data the drive is built from "Z". A network drive is first
                // resolved to its UNC form in strTail, then that UNC path is looked up as a share.
                // Only a negative lookup result fails, so a successful resolve leaves 0. An empty
                // string throws from Substring, since nothing here catches.
                if (dri.DriveType == System.IO.DriveType.Network)                //Network Drive
                {
                    if (evteLix.CFileFunc.CS_ResolveNetworkPath(strTargetUnknownPath, out strTail) == 0)
                    {
                        if (evteLix.CFileFunc.CS_NetShareGetPath(strTail, out strTargetLocalPath) < 0)
                        {
                            flgResult = -1;
                        }
                    }
                    else //共有外
                    {
                        flgResult = -1;
                    }
                }
                else//Normal Drive Path
                {
                    //ローカルパスならそのままカレントの情報と照らし合わせる
                    strTargetLocalPath = strTargetUnknownPath;
                    // Any drive type other than Network, including a letter with no drive behind
                    // it, is passed through as a local path.
                    flgResult = 1;
                    
                }

            }

            return flgResult;
        
        }


        /// <summary>
        /// 出力先ディレクトリ情報を更新する。
        /// strKeepUnknownPath:パスの正式形式が不明（リモートパスorローカルパス）
        /// strKeepLocalPath:ローカルパス形式
        /// 返り値：0:更新成功　-1:失敗
        /// </summary>
        public static int inputKeepFolderPathCheck(string strKeepUnknownPath, ref string strKeepLocalPath)
        {

            //ネットワークパスならUNCパスにしてカレントに入力した情報と照らし合わせる。
            string strTail = "";
            // Same classification as the target-folder method, but a local path keeps 0 here, so
            // the caller gets 0 both for a local path and for a resolved network path. The UNC
            // branch treats only negative lookup results as failure.
            int flgResult = 0;

            // UNCパスだった場合 or 無効なパスだった場合の処理
            if (1 < strKeepUnknownPath.Length && strKeepUnknownPath.Substring(0, 2) == @"\\")
            {
                if (evteLix.CFileFunc.CS_NetShareGetPath(strKeepUnknownPath, out strKeepLocalPath) < 0)
                {
                    flgResult = -1;
                }
            }
            else
            {
                /* ネットワークパスドライブへの確認  */
                System.IO.DriveInfo dri = new System.IO.DriveInfo(strKeepUnknownPath.Substring(0, 1));
                if (dri.DriveType == System.IO.DriveType.Network)                //Network Drive
                {
                    if (evteLix.CFileFunc.CS_ResolveNetworkPath(strKeepUnknownPath, out strTail) == 0)
                    {

                        if (evteLix.CFileFunc.CS_NetShareGetPath(strTail, out strKeepLocalPath) < 0) //この時点で共有外はアクセス不可であり、アラートを出す
                        {
                            // When the share lookup fails, the caller still receives the resolved
                            // UNC path, so it can name that path in its alert.
                            strKeepLocalPath = strTail;
                            flgResult = -1;
                        }

                    }
                    else //アクセス不可
                    {
                        flgResult = -1;
                    }
                }
                else//LocalDrive
                {
                    //ローカルパスならそのままカレントの情報と照らし合わせる
                    strKeepLocalPath = strKeepUnknownPath;        

                }

            }

            return flgResult;
        }



        /// <summary>
        /// UNCパスを渡した場合にパス取得する
        /// strKeepUnknownPath:パスの正式形式が不明（リモートパスorローカルパス）
        /// strUncPath:UNCパスを取得
        /// 返り値：1:UNCパス 0:ネットワークドライブから取得 -1:ローカルパスまたは異常
        /// </summary>
        public static int GetUncPath(string strKeepUnknownPath, ref string strUncPath)
        {

            // Starts at -1, so a local drive path returns -1 without touching strUncPath. UNC
            // input returns 1 and also leaves strUncPath as the caller passed it, so the caller
            // must use its own input in that case.
            int nResult = -1;


            if (1 < strKeepUnknownPath.Length && strKeepUnknownPath.Substring(0, 2) == @"\\")   //UNCパスなら
            {
                nResult = 1;
            }
            else
            {
                /* ネットワークパスドライブへの確認 */
                System.IO.DriveInfo dri = new System.IO.DriveInfo(strKeepUnknownPath.Substring(0, 1));
                if (dri.DriveType == System.IO.DriveType.Network)                //Network Drive
                {
                    // On success strUncPath holds the UNC form of the mapped drive path and the
                    // result is 0; on failure it is cleared.
                    if (evteLix.CFileFunc.CS_ResolveNetworkPath(strKeepUnknownPath, out strUncPath) == 0)
                    {
                        nResult = 0;
                    }
                    else //アクセス不正
                    {
                        strUncPath = "";
                        nResult = -1;

                    }
                }
            }



            return nResult;
        }


        /// <summary>
        /// 文字列中に、パスとして不正な文字の含有がないかチェック
        /// </summary>
        public static bool checkFolderPathCode(string strTarget)
        {
            // 禁則文字のリストを取得
            char[] checkList = System.IO.Path.GetInvalidFileNameChars();

            // 禁則文字リストに禁則指定文字を含有させる
            Array.Resize(ref checkList, checkList.Length + 1);
            // With n invalid characters, Resize gives n+1 slots and GetUpperBound(0)-1 equals n-1,
            // so '%' overwrites the last original entry while the new last slot keeps the default
            // '\0'.
            checkList[checkList.GetUpperBound(0) - 1] = '%';

            //パスに決して含まれないはずの物（パスの構成要素となるので）を初めから排除しておく。
            strTarget = strTarget.Replace(@"\", "");
            // GetInvalidFileNameChars contains backslash and colon, so both are stripped before
            // the check. C:\a\b is therefore tested as "Cab" and passes.
            strTarget = strTarget.Replace(@":", "");


            // チェック対象文字列中に禁則文字が１つも含まれていない場合
            if (strTarget.IndexOfAny(checkList) < 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 文字列中に、ファイル名として不正な文字の含有がないかチェック
        /// </summary>
        public static bool checkFileNameCode(string strTarget)
        {
            // 禁則文字のリストを取得
            char[] checkList = System.IO.Path.GetInvalidFileNameChars();

            // チェック対象文字列中に禁則文字が１つも含まれていない場合
            if (strTarget.IndexOfAny(checkList) < 0)
            {
                // The list is unmodified here, so backslash and colon are rejected while '%' is
                // accepted, unlike checkFolderPathCode.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ファイルをレジストリから値を読取る
        /// </summary>
        /// <param name="strKeyName">レジストリパス</param>
        /// <param name="strGetValueName">レジストリ値</param>
        /// <param name="strValue">レジストリ値</param>
        /// <returns>0：正常　-1：異常</returns>
        public static int GetRegistryKey(string strKeyName, string strGetValueName, out string strValue)
        {
            // Set before the try so the out parameter is assigned even when the read fails.
            strValue = "";
            int nResult = 0;
            CTrace trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);      // トレース
            try
            {
                // Opened read-only under HKLM. A missing key yields null, and a missing value
                // makes GetValue return null; either way the next call throws and the method
                // returns -1.
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyName);

                strValue = regkey.GetValue(strGetValueName).ToString();
                regkey.Close();
                nResult = 0;
            }
            catch (Exception ex)
            {
                // Logs the failure through message 6001 and reports -1, with strValue left as "".
                trace.Error(CMessage.CS_GetMessage(6001, ex));
                nResult = -1;
            }
            return nResult;
        }

        #endregion

    }
}
