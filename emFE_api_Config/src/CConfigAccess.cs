/*
 * Stores the settings object as one binary-serialized file in the app data folder. Each locking
 * method takes the shared static m_lockObj and hands off to its NoLock twin, which does the file
 * work. All four methods report 0 for success, or -1 after writing the exception to the trace.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using emFE_api_InterfaceObj;
using emFE_com_Trace;

namespace emFE_api_Config
{
    /// <summary>
    /// ClassName:  設定ファイルアクセスクラス
    /// </summary>
    public class CConfigAccess
    {
        /// <summary>
        /// 設定ファイルの排他制御用オブジェクト
        /// </summary>
        public static object m_lockObj = new object();

        /// <summary>
        /// 設定ファイルのフルパス
        /// </summary>
        public static string CS_GetConfigFilePath()
        {
            return CDefinition.CS_GetAppDataFolder() + "\\emFEConfig.dat";
        }

        /// <summary>
        /// ファイルから設定を取得する（排他制御あり）
        /// </summary>
        /// <returns>0:正常 -1:エラー</returns>
        public static int CS_GetConfig(ref CConfig config)
        {
            lock (m_lockObj)
            {
                return CS_GetConfigNoLock(ref config);
            }
        }

        /// <summary>
        /// ファイルから設定を取得する（排他制御なし）
        /// 設定ファイルがない場合は初期値の設定を返す
        /// </summary>
        /// <returns>0:正常 -1:エラー</returns>
        public static int CS_GetConfigNoLock(ref CConfig config)
        {
            try
            {
                string path = CS_GetConfigFilePath();
                // A missing file is not an error: the caller gets a new CConfig and 0.
                if (!File.Exists(path))
                {
                    config = new CConfig();
                }
                else
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // If deserialization fails, config keeps the value it had on entry and -1
                        // is returned.
                        config = (CConfig)new BinaryFormatter().Deserialize(fs);
                    }
                }
                // Runs on both paths; if it throws, config already holds the new object although
                // -1 is returned.
                config.SyncronizedSettingNum();
                return 0;
            }
            catch (Exception ex)
            {
                new CTrace("CConfigAccess", "CS_GetConfigNoLock").Exception(ex);
                return -1;
            }
        }

        /// <summary>
        /// 設定ファイルへ保存する（排他制御あり）
        /// </summary>
        /// <returns>0:正常 -1:エラー</returns>
        public static int CS_SaveConfig(CConfig config)
        {
            lock (m_lockObj)
            {
                return CS_SaveConfigNoLock(config);
            }
        }

        /// <summary>
        /// 設定ファイルへ保存する（排他制御なし）
        /// </summary>
        /// <returns>0:正常 -1:エラー</returns>
        public static int CS_SaveConfigNoLock(CConfig config)
        {
            try
            {
                string path = CS_GetConfigFilePath();
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                string tmpPath = path + ".tmp";
                // Writing a side file first leaves the real file untouched if serialization fails;
                // FileMode.Create truncates any .tmp left by an earlier failure.
                using (FileStream fs = new FileStream(tmpPath, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(fs, config);
                }
                // If the copy or the delete fails, -1 is returned and the .tmp file may remain.
                File.Copy(tmpPath, path, true);
                File.Delete(tmpPath);
                return 0;
            }
            catch (Exception ex)
            {
                new CTrace("CConfigAccess", "CS_SaveConfigNoLock").Exception(ex);
                return -1;
            }
        }
    }
}
