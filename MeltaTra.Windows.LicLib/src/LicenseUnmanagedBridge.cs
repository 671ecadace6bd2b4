/*
 * Calls the native LicLib.dll entry points for verifying and registering a license and converts
 * between managed values and the native structures. Each call copies the application GUID and key
 * to unmanaged ANSI strings, invokes the export and frees the copies. The numeric result then goes
 * through LicenseException.TrancerateRetCode, so error codes surface as exceptions and status
 * codes as LicenseStatus values. For verification, the native side fills a LICENSE_INFO block,
 * which is read back and turned into a LicenseInfo through its validating setters.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MeltaTra.Windows.LicLib
{
    /// <summary>
    /// ユーザーによるライセンス管理ライブラリを呼び出すブリッジクラス
    /// </summary>
    internal class LicenseUnmanagedBridge
    {
        #region 構造体の定義
        /// <summary>
        /// ライセンス情報構造体
        /// </summary>
        private struct LICENSE_INFO
        {
            public char szType;
            public LIC_DATE stYMD;
            public LIC_VERSION stVersion;
            /// <summary>
            /// Fixed 16-character inline buffer for the customer code; the application data below
            /// uses a 257-character one.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szCustomerCode;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string strAppData;
            public ushort usNum;
        }

        /// <summary>
        /// ライセンス年月日情報構造体
        /// </summary>
        private struct LIC_DATE
        {
            /// <summary>
            /// LicStrustToObject zero-pads these three fields into the eight-digit YMD string.
            /// </summary>
            public ushort usYear;
            public byte bytMonth;
            public byte bytDay;
        }

        /// <summary>
        /// ライセンスバージョン情報構造体
        /// </summary>
        private struct LIC_VERSION
        {
            public ushort sMajorVersion;        // アプリケーションのメジャーバージョン
            public ushort sMinorVersion;        // アプリケーションのマイナーバージョン
            public ushort sMajorRevision;       // アプリケーションのメジャーリビジョン
            public ushort sMinorRevision;       // アプリケーションのマイナーリビジョン
        };

        #endregion

        private const int LIC_LICENSE_MAX_LEN = 300;

        [DllImport("LicLib.dll", EntryPoint = "VerifyLicense")]
        private static extern uint nVerifyLicense(IntPtr bytInput1, IntPtr bytInput2, IntPtr pstLicInfo);

        [DllImport("LicLib.dll", EntryPoint = "RegisterLicense")]
        private static extern uint nRegisterLicense(IntPtr bytInput1, IntPtr bytInput2);

        /// <summary>
        /// Only static members are used, so no instance is ever created.
        /// </summary>
        private LicenseUnmanagedBridge()
        {
        }

        /// <summary>
        /// Returns the string's Encoding.Default bytes plus one trailing zero byte so it can serve
        /// as a C string; null or empty input returns null.
        /// </summary>
        private static byte[] StringToANSIByte(string strIn)
        {
            byte[] lpResult = null;

            if ((strIn != null) && (strIn.Length != 0))
            {
                lpResult = Encoding.Default.GetBytes(strIn);

                byte[] lpTemp = new byte[lpResult.Length + 1];

                for (int i = 0; i < lpResult.Length; i++)
                    lpTemp[i] = lpResult[i];

                lpResult = lpTemp;
            }

            return lpResult;
        }


        /// <summary>
        /// Any setter here can throw a LicenseException if a native value breaks LicenseInfo's
        /// rules, such as a version part above 31.
        /// </summary>
        private static LicenseInfo LicStrustToObject(LICENSE_INFO stInfo)
        {

            LicenseInfo objInfo = new LicenseInfo();

            // Type is set before YMD; YMD is still empty then, so this check passes, and the date
            // is afterwards validated against that type.
            objInfo.Type = stInfo.szType;

            // For example, year 2025, month 3 and day 7 become "20250307".
            objInfo.YMD = stInfo.stYMD.usYear.ToString("0000")
                        + stInfo.stYMD.bytMonth.ToString("00")
                        + stInfo.stYMD.bytDay.ToString("00");

            objInfo.Version.MajorVersion = stInfo.stVersion.sMajorVersion;
            objInfo.Version.MinorVersion = stInfo.stVersion.sMinorVersion;
            objInfo.Version.MajorRevision = stInfo.stVersion.sMajorRevision;
            objInfo.Version.MinorRevision = stInfo.stVersion.sMinorRevision;
            objInfo.CustomerCode = stInfo.szCustomerCode;
            objInfo.ApplicationData = stInfo.strAppData;
            objInfo.LicenseNum = stInfo.usNum;

            return objInfo;
        }

        #region ライセンスの検証

        /// <summary>
        /// ライセンスを検証
        /// </summary>
        /// <param name="strAppGuid">アプリケーションのGUID</param>
        /// <param name="strLicenseKey">ライセンスキー</param>
        /// <param name="objInfo">ライセンス情報</param>
        /// <returns>ライセンスステータス</returns>
        public static LicenseVerifier.LicenseStatus VerifyLicense( string strAppGuid, string strLicenseKey, out LicenseInfo objInfo )
        {
            LicenseVerifier.LicenseStatus lnResult = LicenseVerifier.LicenseStatus.NOERROR;

            LICENSE_INFO stInfo = new LICENSE_INFO();

            IntPtr lpstrGuid = Marshal.StringToHGlobalAnsi(strAppGuid);
            IntPtr lpstrKey = Marshal.StringToHGlobalAnsi(strLicenseKey);
            // The block is sized from the managed layout and seeded with an empty structure before
            // the call.
            IntPtr lppInfo = Marshal.AllocHGlobal(Marshal.SizeOf(stInfo));

            Marshal.StructureToPtr(stInfo, lppInfo, false);

            uint ulRet =  nVerifyLicense(lpstrGuid, lpstrKey, lppInfo);

            if (lpstrGuid != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(lpstrGuid);
            }

            if (lpstrKey != IntPtr.Zero)
            {
                 Marshal.FreeHGlobal(lpstrKey);
            }

            if (lppInfo != IntPtr.Zero)
            {
                // Read back before freeing, since the native call writes its results into this
                // block.
                stInfo = (LICENSE_INFO)Marshal.PtrToStructure(lppInfo, typeof(LICENSE_INFO));
                Marshal.FreeHGlobal(lppInfo);
            }

            // Error codes throw here, after the unmanaged memory above has been released.
            lnResult = LicenseException.TrancerateRetCode(ulRet);

            // Only NOERROR, REVOKED and REVOCATION_UNKNOWN take the structure's contents; the
            // other three statuses give a fresh, empty LicenseInfo, so the out value is set on
            // every normal return.
            if (lnResult != LicenseVerifier.LicenseStatus.ALREADY_REGISTERED 
                && lnResult != LicenseVerifier.LicenseStatus.INVALID_LICENSE 
                && lnResult != LicenseVerifier.LicenseStatus.NO_LICENSE)
            {
                objInfo = LicStrustToObject(stInfo);
            }
            else
            {
                objInfo = new LicenseInfo();
            }

            return lnResult;
        }

        #endregion

        #region ライセンスの登録

        /// <summary>
        /// ライセンスを登録
        /// </summary>
        /// <param name="strAppGuid">アプリケーションのGUID</param>
        /// <param name="strLicenseKey">ライセンスキー</param>
        public static LicenseVerifier.LicenseStatus RegisterLicense( string strAppGuid, string strLicenseKey)
        {
            LicenseVerifier.LicenseStatus lnResult = LicenseVerifier.LicenseStatus.NOERROR;

            IntPtr lpstrGuid = Marshal.StringToHGlobalAnsi( strAppGuid );
            IntPtr lpstrKey = Marshal.StringToHGlobalAnsi(strLicenseKey);
 
            // Same allocate, call, free and translate sequence as VerifyLicense, with no structure
            // to read back.
            uint ulRet = nRegisterLicense( lpstrGuid, lpstrKey );

            if (lpstrGuid != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(lpstrGuid);
            }

            if (lpstrKey != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(lpstrKey);
            }

            lnResult = LicenseException.TrancerateRetCode(ulRet);

            return lnResult;
        }
    }

    #endregion
}
