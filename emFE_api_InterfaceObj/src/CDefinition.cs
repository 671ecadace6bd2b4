/*
 * Builds the application's folder paths under the machine-wide application data location and reads
 * the trace level and port number from one local machine registry key. Each registry read falls
 * back to a fixed default. The work and log paths are the app data path plus a fixed subfolder, so
 * changing that path moves both. No folder is created on disk here.
 */
using System;

using emFE_com_Trace;

using Microsoft.Win32;

namespace emFE_api_InterfaceObj
{
    /// <summary>
    /// ClassName:  設定ファイルクラスの基底クラス
    /// </summary>
    public class CDefinition
    {
        /// <summary>
        ///  アプリケーション用フォルダの取得
        /// </summary>
        /// <returns>アプリケーション用フォルダ</returns>
        public static string CS_GetAppDataFolder()
        {
            // Shared for all users under the machine-wide application data folder, not a per-user
            // one. The work and log folders below are built under this path. Nothing here creates
            // the folder.
            // %ProgramData% is the same folder on Windows; on Mono it moves the fixed /usr/share.
            string appFolder = (System.Environment.GetEnvironmentVariable("ProgramData") ?? System.Environment.GetFolderPath(
                            System.Environment.SpecialFolder.CommonApplicationData))
                            + "\\MeltaTra\\ecoMinder\\ecoMinderFE";

            return appFolder;
        }

        /// <summary>
        /// 作業用フォルダの取得
        /// </summary>
        /// <returns>取得した作業用フォルダ</returns>
        public static string CS_GetWorkFolder()
        {
            return CS_GetAppDataFolder() + "\\work";
        }

        /// <summary>
        /// ログ用フォルダの取得
        /// </summary>
        /// <returns>取得したログ用フォルダ</returns>
        public static string CS_GetLogFolder()
        {
            return CS_GetAppDataFolder() + "\\log";
        }

        /// <summary>
        /// トレースレベル情報の取得
        /// </summary>
        /// <returns>トレースレベル情報</returns>
        public static int CS_GetTraceLevel()
        {
            // Any exception is swallowed and the default 50 is returned, for example denied
            // registry access or a stored value that is not an integer.
            try
            {
                using (RegistryKey ecoMinderKey = Registry.LocalMachine.OpenSubKey("Software\\MeltaTra"))
                {
                    if (ecoMinderKey != null)
                    {
                        using (RegistryKey ecoMinder2Key = ecoMinderKey.OpenSubKey("ecoMinder-FE"))
                        {
                            if (ecoMinder2Key != null)
                            {
                                // GetValue yields 50 when the value is absent. The int cast throws
                                // when the stored value has another type, such as a string, and
                                // control lands in the catch below.
                                int traceLevel = (int)ecoMinder2Key.GetValue("TraceLevel", 50);

                                // A stored number is accepted only if it equals a value defined in
                                // E_TRACE_LEVEL. Any other number falls through to the default of
                                // 50.
                                foreach (int level in Enum.GetValues(typeof(CTrace.E_TRACE_LEVEL)))
                                {
                                    if (level == traceLevel)
                                    {
                                        return traceLevel;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return 50;
        }
        /// <summary>
        /// Reads the port number from the same registry key as CS_GetTraceLevel. It returns 24323
        /// when either key is missing or the read throws.
        /// </summary>
        public static int CS_GetPortNum()
        {
            try
            {
                using (RegistryKey ecoMinderKey = Registry.LocalMachine.OpenSubKey("Software\\MeltaTra"))
                {
                    if (ecoMinderKey != null)
                    {
                        using (RegistryKey ecoMinder2Key = ecoMinderKey.OpenSubKey("ecoMinder-FE"))
                        {
                            if (ecoMinder2Key != null)
                            {
                                // Unlike the trace level, the stored number is returned as read,
                                // with no check against a set of allowed values.
                                int portNo = (int)ecoMinder2Key.GetValue("PortNo", 24323);

                                return portNo;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return 24323;
        }
    }
}
