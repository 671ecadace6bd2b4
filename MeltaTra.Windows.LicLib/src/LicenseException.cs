/*
 * Defines the numeric result codes of the native license library and turns them into either a
 * LicenseVerifier.LicenseStatus or a thrown LicenseException. Codes 0 through 5 are ordinary
 * outcomes that callers receive as status values. The higher codes are errors raised as exceptions
 * whose message comes from the resource strings: the 0x80000000 range for bad input, the
 * 0x10000000 range for invalid license fields, and 0xf0000000 and above for system faults. The
 * bridge passes every native return value through TrancerateRetCode, while LicenseInfo and Version
 * raise the exception directly when a setter rejects a value.
 */
using System;

namespace MeltaTra.Windows.LicLib
{
    /// <summary>
    /// ライセンスライブラリの例外クラス
    /// </summary>
    public class LicenseException : Exception
    {
        #region 定数

        /// <summary>
        /// ライセンス有効
        /// </summary>
        public const uint LICLIB_OK = 0x00000000;

        /// <summary>
        ///  不正なパラメータ
        /// </summary>
        public const uint LICLIB_BAD_PARAM = 0x80000000;

        /// <summary>
        /// アプリケーションGUID の形式（書式）に関するエラー
        /// </summary>
        public const uint LICLIB_BAD_APPKEY = 0x80000001;

        /// <summary>
        /// ライセンスキーの誤り（暗号化データが正しくない（そもそも改ざんされている可能性も高い））
        /// </summary>
        public const uint LICLIB_BAD_LICENSE = 1;

        /// <summary>
        /// アクティベート済みで再アクティベートされた
        /// </summary>
        public const uint LICLIB_ALREADY_REGISTERED = 2;

        /// <summary>
        /// ライセンス未登録
        /// </summary>
        public const uint LICLIB_NOT_REGISTERED = 3;

        /// <summary>
        /// ライセンス取消
        /// </summary>
        public const uint LICLIB_LICENSE_REVOKED = 4;

        /// <summary>
        /// 取消の確認不能
        /// </summary>
        public const uint LICLIB_REVOCATION_UNKNOWN = 5;

        /// <summary>
        /// 不正な年月日
        /// </summary>
        public const uint LICLIB_INVALID_DATETIME = 0x10000001;

        /// <summary>
        /// 不正なバージョン
        /// </summary>
        public const uint LICLIB_INVALID_VERSION = 0x10000002;

        /// <summary>
        /// 不正な顧客コード
        /// </summary>
        public const uint LICLIB_INVALID_CUSTOMER_CD = 0x10000003;

        /// <summary>
        /// 不正な付加情報
        /// </summary>
        public const uint LICLIB_INVALID_APPEXT = 0x10000004;

        /// <summary>
        /// 不正なライセンス発行管理番号
        /// </summary>
        public const uint LICLIB_INVALID_LICNUM = 0x10000005;

        /// <summary>
        /// システム日付時刻設定エラー
        /// </summary>
        public const uint LICLIB_INVALID_SYSTEMTIME = 0xf0000001;

        /// <summary>
        /// その他の想定外のエラー
        /// </summary>
        public const uint LICLIB_UNEXPECTED = 0xf000000f;

        /// <summary>
        /// システムエラー
        /// </summary>
        public const uint LICLIB_SYSTEMERROR = 0xffffffff;
        #endregion

        /// <summary>
        /// Native code this exception was created with, exposed read-only through ErrorCode so
        /// callers can tell error kinds apart without parsing the message text.
        /// </summary>
        private uint m_uiErrorCode = 0;

        /// <summary>
        /// 戻り値の変換
        /// </summary>
        /// <param name="lnResult">論理処理値</param>
        /// <returns>コード</returns>
        public static LicenseVerifier.LicenseStatus TrancerateRetCode(uint lnResult)
        {
            // Only the six cases below assign a status, and the enum values 0–5 match the native
            // codes one to one.
            LicenseVerifier.LicenseStatus lnRet = LicenseVerifier.LicenseStatus.NOERROR;

            switch (lnResult)
            {
                case LICLIB_OK:
                    lnRet = LicenseVerifier.LicenseStatus.NOERROR;
                    break;
                case LICLIB_BAD_LICENSE:
                    lnRet = LicenseVerifier.LicenseStatus.INVALID_LICENSE;
                    break;
                case LICLIB_ALREADY_REGISTERED:
                    lnRet = LicenseVerifier.LicenseStatus.ALREADY_REGISTERED;
                    break;
                case LICLIB_NOT_REGISTERED:
                    lnRet = LicenseVerifier.LicenseStatus.NO_LICENSE;
                    break;
                case LICLIB_LICENSE_REVOKED:
                    lnRet = LicenseVerifier.LicenseStatus.REVOKED;
                    break;
                case LICLIB_REVOCATION_UNKNOWN:
                    lnRet = LicenseVerifier.LicenseStatus.REVOCATION_UNKNOWN;
                    break;

                // Every other value goes to RaiseLicenseException, which throws for each error
                // code it lists; for example 0x10000002 leaves this method as a LicenseException
                // carrying ERR_INVALID_VERSION.
                default:
                    RaiseLicenseException(lnResult);
                    break;
            }
            return lnRet;
        }
        
        /// <summary>
        /// エラーの発生
        /// </summary>
        public static void RaiseLicenseException(uint uiResult)
        {
            // Each listed error code throws with its own resource message and keeps the code in
            // ErrorCode, so callers can still branch on the number.
            switch ( uiResult )
            {
                case LICLIB_BAD_PARAM:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_PARAM);
                case LICLIB_BAD_APPKEY:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_APPGUID);
                case LICLIB_INVALID_DATETIME:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_DATE);
                case LICLIB_INVALID_VERSION:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_VERSION);
                case  LICLIB_INVALID_CUSTOMER_CD:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_CUSTOMER_CD);
                case LICLIB_INVALID_APPEXT:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_APPEXT);
                case LICLIB_INVALID_LICNUM:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_INVALID_LICNUM);
                case LICLIB_INVALID_SYSTEMTIME:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_SYSTEM_TIME_ERR);
                case LICLIB_UNEXPECTED:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_UNEXPECTED);
                case LICLIB_SYSTEMERROR:
                    throw new LicenseException(uiResult, Properties.Resources.ERR_SYSTEM_ERROR);
                // Status codes return without throwing, so this method can be called on any native
                // result and only the listed error codes interrupt the caller.
                case LICLIB_BAD_LICENSE:
                case LICLIB_ALREADY_REGISTERED:
                case LICLIB_NOT_REGISTERED:
                case LICLIB_LICENSE_REVOKED:
                case LICLIB_REVOCATION_UNKNOWN:
                case LICLIB_OK:
                default:
                    break;
            }
        }

        /// <summary>
        /// ライセンスライブラリ固有のエラーコードです。
        /// </summary>
        public uint ErrorCode
        {
            get
            {
                return m_uiErrorCode;
            }
        }

        /// <summary>
        /// Errorコードにメッセージを付与して作成する
        /// </summary>
        public LicenseException(uint uiErrorCode, string strMessage )
            :base(strMessage)
        {
            // The message is handed to Exception through the base constructor; only the code is
            // stored here.
            m_uiErrorCode = uiErrorCode;
        }
    }
}
