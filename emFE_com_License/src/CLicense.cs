/*
 * Registers a license key and checks the license stored on the system for one product GUID,
 * turning the verification library's statuses and exceptions into a single LicenseResult code.
 * Registration, status checks and key inspection all write their results into static fields. The
 * read-only properties then report whatever the most recent verification left there, so callers
 * run CS_GetLicenseStatus or CS_IsValidLicense before reading IsValidLicense, Version, LicenseType
 * or LicenseTerm. In the register and status methods, library exceptions are logged through CTrace
 * and returned as result codes instead of propagating.
 */
using System;
using MeltaTra.Windows.LicLib;
using emFE_com_Trace;


namespace emFE_com_License
{
    /// <summary>
    /// m_LicenseInfo receives the result of verifying the stored license, while
    /// m_LicenseInfoForType receives the result of verifying a key passed in by a caller, so
    /// inspecting a key does not replace the information that the properties expose.
    /// </summary>
    public class CLicense
    {
        #region 定数
        /// <summary>クラス名</summary>
        private const     string    m_className             = "CLicense";
        /// <summary>emFE StandardのGUID文字列</summary>
        private const     string    emFEStandardGUID        = "{502845e4-d829-41db-b2fa-18e6411cbb1e}";
        /// <summary>emFE ClientのGUID文字列</summary>
        private const     string    emFEClientGUID          = "{948eb77c-a56e-4c9e-a223-97546df2985d}";
        #endregion


        #region 列挙型

        /// <summary>
        /// 列挙型
        /// </summary>
        public enum LicenseResult : int
        {
            /// <summary>問題なし</summary>                           
            NOERROR = 0,
            /// <summary>
            /// ライセンスキー不正
            /// 運用ではSDKの戻り値でしか判断しない
            /// </summary>                           
            INVALID_LICENSE,
            /// <summary>ライセンス登録済み</summary>                 
            ALREADY_REGISTERED,
            /// <summary>ライセンス未登録</summary>                   
            NO_LICENSE,
            /// <summary>ライセンス失効</summary>                     
            REVOKED,
            /// <summary>ライセンス失効状態不明</summary>             
            REVOCATION_UNKNOWN,
            /// <summary>SDKのシステムエラー</summary>        
            LICLIB_SYSTEMERROR,
            /// <summary>SDKの原因不明のエラー</summary>      
            LICLIB_UNEXPECTED,
            /// <summary>SDKの無効なシステムタイム</summary>  
            LICLIB_INVALID_SYSTEMTIME,
            /// <summary>システムエラー</summary>                     
            SYSTEMERROR,
            /// <summary>ライセンスのエディションが対応していない（解除画面の判定用。CLicenseからは返さない）</summary>
            ERROR_LICENSE_EDITION_NG
        };
        #endregion

        #region メンバ変数

        /// <summary>ライセンスステータス</summary>                                             
        private static LicenseVerifier.LicenseStatus m_LicenseStatus;
        /// <summary>システムにライセンスキーが登録されている場合のライセンス情報</summary>      
        private static MeltaTra.Windows.LicLib.LicenseInfo m_LicenseInfo;
        /// <summary>ライセンス登録時、ライセンスタイプのみ返すための変数</summary>              
        private static MeltaTra.Windows.LicLib.LicenseInfo m_LicenseInfoForType;
        /// <summary>ライセンス有効/無効</summary>                                               
        private static bool m_IsValidLicense;
        #endregion

        #region 独自メソッド
        /// <summary>
        /// ライセンスをシステムに登録する
        /// </summary>
        /// <param name="strLicenseKey">ライセンスキー</param>
        /// <returns>処理結果</returns>
        public static LicenseResult CS_RegisterLicense( string strLicenseKey )
        {
            // The trace object is given the class name and the method name found by reflection,
            // which label the Error entries written below.
            CTrace trac = new CTrace( m_className, System.Reflection.MethodBase.GetCurrentMethod().Name );

            try
            {
                 // The status is kept in m_LicenseStatus, but m_IsValidLicense is not changed
                 // here, so IsValidLicense keeps its old value until a status check runs.
                 m_LicenseStatus = LicenseVerifier.RegisterLicense( emFEClientGUID , strLicenseKey );

                 switch( m_LicenseStatus )
                {
                    case LicenseVerifier.LicenseStatus.NOERROR   :
                        return LicenseResult.NOERROR;
                    case LicenseVerifier.LicenseStatus.ALREADY_REGISTERED:
                        return LicenseResult.ALREADY_REGISTERED;
                    case LicenseVerifier.LicenseStatus.REVOKED   :
                        return LicenseResult.REVOKED;
                    case LicenseVerifier.LicenseStatus.INVALID_LICENSE   :
                        return LicenseResult.INVALID_LICENSE;    //ライセンス生成規則が変更された場合、運用ではここに来ることはない
                    // Any other status, including NO_LICENSE, reaches the caller as
                    // INVALID_LICENSE.
                    default                                      :
                        return LicenseResult.INVALID_LICENSE;
                }
            }
            catch (LicenseException ex)
            {
                trac.Error(ex.Message);
                // Only the two library codes below get their own results, and any other code
                // becomes LICLIB_UNEXPECTED.
                switch (ex.ErrorCode)
                {
                    case 0xffffffff:    // #define LIC_SYSTEMERROR 0xffffffff
                        return LicenseResult.LICLIB_SYSTEMERROR;
                    case 0xf0000001:    // #define LIC_INVALID_SYSTEMTIME 0xf0000001
                        return LicenseResult.LICLIB_INVALID_SYSTEMTIME;
                    default:
                        return LicenseResult.LICLIB_UNEXPECTED;
                }
            }
            catch( Exception ex)
            {
                // Any exception that does not come from the license library becomes SYSTEMERROR
                // once its message is logged.
                trac.Error( ex.Message );
                return LicenseResult.SYSTEMERROR;
            }
        }

        /// <summary>
        /// ライセンスが有効かを取得
        /// ライセンスの有効性を取得する前に必ずCS_GetLicenseStatusを行い、
        /// システムの情報を更新する
        /// </summary>
        public static bool CS_IsValidLicense()
        {
            // The returned LicenseResult is discarded, and only the refreshed m_LicenseStatus
            // decides the answer, so REVOKED, NO_LICENSE and every other non-NOERROR status give
            // false.
            CS_GetLicenseStatus();
            if (m_LicenseStatus == LicenseVerifier.LicenseStatus.NOERROR)
                return true;
            else
                return false;

        }
        
        /// <summary>
        /// システムに登録されているライセンスの状態を取得する
        /// </summary>
        /// <returns>処理結果</returns>
        public static LicenseResult CS_GetLicenseStatus()
        {
            CTrace trac = new CTrace( m_className, System.Reflection.MethodBase.GetCurrentMethod().Name );
    
            

            try
            {
                // Passes an empty key rather than a caller's key, unlike CS_GetLicenseType, and
                // the out argument refreshes m_LicenseInfo, which Version, LicenseType,
                // LicenseTerm and LicenseCount read.
                m_LicenseStatus = LicenseVerifier.VerifyLicense( emFEClientGUID, "", out m_LicenseInfo );
                
                // Each branch sets m_IsValidLicense together with its return value, so the
                // IsValidLicense property matches the result of this call.
                switch( m_LicenseStatus )
                {
                    case LicenseVerifier.LicenseStatus.NOERROR: 
                        m_IsValidLicense = true;
                        return LicenseResult.NOERROR;
                    case LicenseVerifier.LicenseStatus.REVOKED: 
                        m_IsValidLicense = false;
                        return LicenseResult.REVOKED;    
                    case LicenseVerifier.LicenseStatus.INVALID_LICENSE: 
                        m_IsValidLicense = false;
                        return LicenseResult.INVALID_LICENSE;
                    case LicenseVerifier.LicenseStatus.NO_LICENSE: 
                        m_IsValidLicense = false;
                        return LicenseResult.NO_LICENSE;
                    // Unlisted statuses, ALREADY_REGISTERED among them, are reported as NO_LICENSE
                    // here, whereas registration reports them as INVALID_LICENSE.
                    default:
                        m_IsValidLicense = false;
                        return LicenseResult.NO_LICENSE;
                }
            }
            catch (LicenseException ex)
            {
                // The flag is cleared before logging, so a library failure leaves IsValidLicense
                // false rather than showing an earlier valid state.
                m_IsValidLicense = false;
                trac.Error(ex.Message);
                switch (ex.ErrorCode)
                {
                    case 0xffffffff:    // #define LIC_SYSTEMERROR 0xffffffff
                        return LicenseResult.LICLIB_SYSTEMERROR;
                    case 0xf0000001:    // #define LIC_INVALID_SYSTEMTIME 0xf0000001
                        return LicenseResult.LICLIB_INVALID_SYSTEMTIME;
                    default:
                        return LicenseResult.LICLIB_UNEXPECTED;
                }
            }
            catch (Exception ex)
            {
                m_IsValidLicense = false;
                trac.Error(ex.Message);
                return LicenseResult.SYSTEMERROR;
            }
        }
        
     



        /// <summary>
        /// ライセンスが有効かを取得
        /// ライセンスの有効性を取得する前に必ずCS_GetLicenseStatusを行い、
        /// システムの情報を更新する
        /// </summary>
        public static bool IsValidLicense
        {
            get
            {
                // Returns the cached flag without verifying anything, and the flag stays false
                // until a status check has returned NOERROR.
                return m_IsValidLicense;
            }
        }
 
        /// <summary>
        /// ライセンキーのバージョン
        /// </summary>
        /// <returns>ユーザーが入力したライセンスキーのバージョン</returns>

        public static string Version
        {
            get
            {
                return  m_LicenseInfo.Version.MajorVersion.ToString()
                        + "." 
                        + m_LicenseInfo.Version.MinorVersion.ToString()
                        + "."
                        + m_LicenseInfo.Version.MajorRevision.ToString()
                        + "."
                        + m_LicenseInfo.Version.MinorRevision.ToString();
                        
     
            }

        }
        /// <summary>
        /// ライセンキーのライセンスタイプ
        /// </summary>
        /// <returns>ユーザーが入力したライセンスキーのライセンスタイプ</returns>

        public static char LicenseType
        {
            get
            {
                return m_LicenseInfo.Type;

            }
        }
        /// <summary>
        /// ライセンキーの期限
        /// </summary>
        /// <returns>ユーザーが入力したライセンスキーの期限</returns>
        public static string LicenseTerm
        {
            get
            {
                // Inserting at index 6 before index 4 stops the first slash from shifting the
                // second position: "ABCDEFGH" becomes "ABCDEF/GH" and then "ABCD/EF/GH". YMD needs
                // at least six characters, or Insert throws ArgumentOutOfRangeException.
                return m_LicenseInfo.YMD.Insert(6,"/").Insert(4,"/");

            }
        }
        /// <summary>
        /// ライセンキーの使用可能数
        /// </summary>
        /// <returns>ユーザーが入力したライセンスキーの使用可能数</returns>
        public static UInt16 LicenseCount
        {
            get
            {
                if (m_LicenseInfo == null)
                {
                    // When no verification has filled the field yet, an empty info object is
                    // created so the count can be read. That object stays in m_LicenseInfo until
                    // the next CS_GetLicenseStatus replaces it, and the other properties read it
                    // too.
                    m_LicenseInfo = new MeltaTra.Windows.LicLib.LicenseInfo();
                }
                return m_LicenseInfo.LicenseNum;
            }
        }
        
        /// <summary>
        /// InputLinkFEと通信時に使用する、カスタムコントロールの「ライセンス認識済み」フラグ
        /// を返すメソッド
        /// </summary>
        /// <param name="strLicenseKey">ライセンスキー</param>
        /// <returns>処理結果</returns>
        public static char CS_GetLicenseType(string strLicenseKey)
        {
            CTrace trac = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);


            // The returned status is not checked, so the type comes back whatever the key's state.
            // The result goes only into m_LicenseInfoForType, which leaves m_LicenseInfo and
            // m_LicenseStatus unchanged.
            try
            {
                //ライセンスキーの復号化
                LicenseVerifier.VerifyLicense(emFEClientGUID, strLicenseKey, out m_LicenseInfoForType);
                return m_LicenseInfoForType.Type; //ライセンス認識済みフラグだけ返す
            }
            catch (Exception ex)
            {
                trac.Error(ex.Message);
                // On failure this returns the Type of whatever m_LicenseInfoForType holds at that
                // moment, which can come from an earlier call.
                return m_LicenseInfoForType.Type;
            }
        }
        #endregion
        
    }
}
