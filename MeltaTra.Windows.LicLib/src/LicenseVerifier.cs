/*
 * Public entry point for applications: both static methods forward to LicenseUnmanagedBridge, so
 * they return a LicenseStatus for ordinary outcomes and throw LicenseException for the native
 * library's error codes.
 */
namespace MeltaTra.Windows.LicLib
{
    /// <summary>
    /// ライセンス検証クラス
    /// 利用者からの呼び出し関数群
    /// </summary>
    public class LicenseVerifier
    {
        #region ライセンス検証結果を表す列挙

        /// <summary>
        /// Values 0–5 equal the native status codes, which is how TrancerateRetCode maps them.
        /// </summary>
        public enum LicenseStatus
        {
            // エラーなし
            NOERROR = 0,
            // 不正ライセンス
            INVALID_LICENSE = 1,
            // アクティベート済みでエラー
            ALREADY_REGISTERED = 2,
            // ライセンス未登録
            NO_LICENSE = 3,
            // 取り消し済みのライセンス
            REVOKED = 4,
            // 取り消しを調べられないライセンス
            REVOCATION_UNKNOWN = 5
        }

        #endregion

        /// <summary>
        /// Only static members are used, so no instance is ever created.
        /// </summary>
        private LicenseVerifier()
        {
        }

        /// <summary>
        /// ライセンスを検証する
        /// </summary>
        public static LicenseStatus VerifyLicense(string strAppGuid, string strLicenseKey, out LicenseInfo objInfo)
        {
            return LicenseUnmanagedBridge.VerifyLicense(strAppGuid, strLicenseKey, out objInfo);
        }

        /// <summary>
        /// ライセンスを登録する
        /// </summary>
        public static LicenseStatus RegisterLicense(string strAppGuid, string strLicenseKey)
        {
            return LicenseUnmanagedBridge.RegisterLicense(strAppGuid, strLicenseKey);
        }
    }
}
