/*
 * Holds application-wide state in static members that any screen can read or write: integer codes
 * naming each main-window screen button, the current analysis progress, three menu-disable flags,
 * a boolean toggle, and license and version strings. Every property passes straight through to its
 * backing field, with no validation or change notification, so the last value assigned is what
 * every caller sees. The state lives in static members, so no instance is needed to share it.
 * Values last for the life of the process and hold the runtime defaults until a caller assigns
 * them.
 */
using System;

namespace emFE_gui_MainWindow.Class
{
    public class CDataCommon
    {
        #region 画面ボタン定数
        /// <summary>表示中の画面なし（BtnImageChange の処理中のみ）</summary>
        public const int S_BTN_ERR = -1;
        /// <summary>基本設定</summary>
        public const int S_BTN_KIHON = 1;
        /// <summary>移動設定</summary>
        public const int S_BTN_IDOUSETTEI = 2;
        /// <summary>分析</summary>
        public const int S_BTN_BUNSEKI = 3;
        /// <summary>シミュレーション</summary>
        public const int S_BTN_SIMULATION = 4;
        /// <summary>スケジュール</summary>
        public const int S_BTN_JIKKOU = 5;
        /// <summary>ファイル整理</summary>
        public const int S_BTN_SEIRI = 6;
        /// <summary>帳票出力</summary>
        public const int S_BTN_REPORT = 7;
        /// <summary>ライセンス管理</summary>
        public const int S_BTN_LICENCE = 8;
        /// <summary>メール送信</summary>
        public const int S_BTN_MAIL = 9;
        /// <summary>サマリ</summary>
        public const int S_BTN_SUMMARY = 10;
        /// <summary>Tabキー押下（Form_main のキー判定値 0～2 と重ならない値）</summary>
        public const int S_KEYTAB = 9;
        #endregion

        /// <summary>
        /// 現在の解析進行状況
        /// </summary>
        private static E_Settei m_SetteiJyokyo;
        /// <summary>
        /// Before the first assignment this returns the enum's zero value, because static fields
        /// start at their default.
        /// </summary>
        public static E_Settei SetteiJyokyo
        {
            get { return CDataCommon.m_SetteiJyokyo; }
            set { CDataCommon.m_SetteiJyokyo = value; }
        }

        private static bool m_Koudo;


        /// <summary>
        /// Starts as false until a caller assigns it.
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
        /// Each disable flag starts false, so its menu counts as usable until a caller sets the
        /// flag to true.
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
        /// The key and version strings start as null, not empty, until assigned, so readers must
        /// allow for null.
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
        /// The expiry is kept as plain text; nothing here parses it as a date or checks it.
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
