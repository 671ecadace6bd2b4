using System;

namespace emFE_gui_MainWindow.Class
{
    /// <summary>
    /// Process-wide state held only in static fields, so every form reads and writes the same
    /// values; nothing here locks, so access is expected from the UI thread.
    /// </summary>
    public class CDataCommon
    {
        /// <summary>
        /// 現在の解析進行状況
        /// </summary>
        private static E_Settei m_SetteiJyokyo;
        /// <summary>
        /// Starts at the default value of E_Settei until something assigns it; no check limits
        /// which stage may follow which.
        /// </summary>
        public static E_Settei SetteiJyokyo
        {
            get { return CDataCommon.m_SetteiJyokyo; }
            set { CDataCommon.m_SetteiJyokyo = value; }
        }

        private static bool m_Koudo;


        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        public static bool Koudo
        {
            get { return CDataCommon.m_Koudo; }
            set { CDataCommon.m_Koudo = value; }
        }

        /// <summary>
        /// 設定1メニュー使用不可
        /// </summary>
        private static bool m_Settei1Mukou;
        /// <summary>
        /// True disables the setting 1 menu; all three flags start false, so every menu is enabled
        /// until set.
        /// </summary>
        public static bool Settei1Mukou
        {
            get { return CDataCommon.m_Settei1Mukou; }
            set { CDataCommon.m_Settei1Mukou = value; }
        }

        private static bool m_Settei2Mukou;
        public static bool Settei2Mukou
        {
            get { return CDataCommon.m_Settei2Mukou; }
            set { CDataCommon.m_Settei2Mukou = value; }
        }

        private static bool m_Settei3Mukou;
        public static bool Settei3Mukou
        {
            get { return CDataCommon.m_Settei3Mukou; }
            set { CDataCommon.m_Settei3Mukou = value; }
        }


        #region //共通鍵情報
        /// <summary>
        /// The license strings start null, not empty, so readers must handle null before a value is
        /// loaded.
        /// </summary>
        private static string m_LicenseKey;
        /// <summary>
        /// ライセンスキー
        /// </summary>
        public static string LicenseKey
        {
            get { return CDataCommon.m_LicenseKey; }
            set { CDataCommon.m_LicenseKey = value; }
        }
        private static string m_VersionNo;
        /// <summary>
        /// Version
        /// </summary>
        public static string VersionNo
        {
            get { return CDataCommon.m_VersionNo; }
            set { CDataCommon.m_VersionNo = value; }
        }
        private static string m_VersionInfo;
        /// <summary>
        /// 共通鍵情報
        /// </summary>
        public static string VersionInfo
        {
            get { return CDataCommon.m_VersionInfo; }
            set { CDataCommon.m_VersionInfo = value; }
        }

        /// <summary>
        /// Held as text; no date parsing or expiry check happens here.
        /// </summary>
        private static string m_LicenseTerm;
        /// <summary>
        /// Licence有効期限
        /// </summary>
        public static string LicenseTerm
        {
            get { return CDataCommon.m_LicenseTerm; }
            set { CDataCommon.m_LicenseTerm = value; }
        }
        #endregion
    }
}
