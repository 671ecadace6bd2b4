/*
 * Holds the decoded contents of a license: expiry kind, expiry date or span, application version,
 * customer code, extra application data and issue number. Each value is checked as it is assigned,
 * and a rejected value raises a LicenseException with the matching LICLIB_INVALID_* code instead
 * of being stored. Type and YMD are validated against each other through CheckYMD, so whichever is
 * set second is checked against the one already held. The bridge fills an instance by setting Type
 * first, while YMD is still empty, and then YMD.
 */
using System;
using System.Text.RegularExpressions;

using MeltaTra.Windows.LicLib.Properties;

namespace MeltaTra.Windows.LicLib
{
    /// <summary>
    /// アプリケーションのライセンス情報を格納するクラス
    /// </summary>
    public class LicenseInfo
    {
        #region クラス内定数

        // 年月日の範囲 
        private const uint LICLIB_YEAR_SPAN_MIN = 0;
        /// <summary>
        /// Bounds used by CheckYMD for span types, where the first four digits are checked against
        /// 0–127 instead of a calendar year.
        /// </summary>
        private const uint LICLIB_YEAR_SPAN_MAX = 127;
        private const uint LICLIB_YEAR_MIN = 2000;
        private const uint LICLIB_YEAR_MAX = 2127;
        private const uint LICLIB_MONTH_MIN = 0;
        private const uint LICLIB_MONTH_MAX = 12;
        private const uint LICLIB_DAY_MIN = 0;
        private const uint LICLIB_DAY_MAX = 31;

        // 顧客コードの最大文字数
        private const uint LIC_CUSTCODE_MAXLEN = 15;

        // 付加情報の最大文字数
        private const uint LIC_APPDATA_MAXLEN = 256;

        #endregion

        #region ライセンス期限設定

        /// <summary>
        /// 期限が年月日で指定されており、利用限度はその期限までである
        /// </summary>
        public const char DATE_LIMITED = 'U';

        /// <summary>
        /// 期限が利用日数で指定されており、利用限度はその日数が経過するまで
        /// </summary>
        public const char TIME_SPAN_LIMITED = 'F';

        /// <summary>
        /// 期限が利用日数で指定されており、利用限度はその日数が経過するまで
        /// </summary>
        public const char TIME_SPAN_EXTENTION = 'E';

        /// <summary>
        /// 期限が年月日で指定されており、利用限度はその期限まで、さらに有料の延長操作を行うことで、指定した年数分の延長を行う。
        /// </summary>
        public const char TIME_LIMITED = 'G';

        /// <summary>
        /// 本ツールによるライセンス発行を行わない
        /// </summary>
        public const char DELETE = 'Q';

        /// <summary>
        /// 無期限でアプリケーションが利用できる
        /// </summary>
        public const char INFINITE = 'Z';

        #endregion

        private Version m_objVersion = null;

        /// <summary>
        /// New instances start as a span type, so a YMD assigned before Type is checked by span
        /// rules.
        /// </summary>
        private char m_chType = TIME_SPAN_LIMITED;

        /// <summary>
        /// Empty means no date yet, and CheckYMD accepts any Type while this is empty.
        /// </summary>
        private string m_strYMD = "";

        private string m_strCustomerCD = "";

        private string m_strAppliData = "";

        private ushort m_shLicNum = 0;

        #region プロパティ

        /// <summary>
        /// ライセンス期限設定
        /// </summary>
        public char Type
        {
            set
            {
                // Checked against the YMD already stored; for example, with YMD "00010000",
                // switching to DATE_LIMITED fails because month 00 is not a calendar date.
                if (this.CheckYMD(value, this.YMD))
                {
                    m_chType = value;

                    return;
                }
                else
                {
                    LicenseException.RaiseLicenseException(LicenseException.LICLIB_INVALID_DATETIME);
                }
            }

            get
            {
                return m_chType;
            }
        }

        /// <summary>
        /// ライセンス期限（"YYYYMMDD"）
        /// </summary>
        public string YMD
        {
            set
            {
                // Checked against the current Type, which defaults to TIME_SPAN_LIMITED; for
                // example, "20250230" is rejected under DATE_LIMITED but accepted under INFINITE,
                // which takes any eight digits.
                if (this.CheckYMD(this.Type, value))
                {
                    m_strYMD = value;
                    return;
                }
                else
                {
                    LicenseException.RaiseLicenseException(LicenseException.LICLIB_INVALID_DATETIME);
                }
            }
            get
            {
                return m_strYMD;
            }
        }

        /// <summary>
        /// アプリケーションのバージョン情報
        /// </summary>
        public Version Version
        {
            get
            {
                // Created on first read so callers can set the four parts through Version without
                // assigning an object first; the bridge relies on this.
                if (m_objVersion == null)
                {
                    m_objVersion = new Version();
                }

                return m_objVersion;
            }

            set
            {
                m_objVersion = value;
            }
        }

        /// <summary>
        /// 顧客コード (0-9, A-Z, a-z のみ 最大 14 文字)
        /// </summary>
        public string CustomerCode
        {
            get
            {
                return m_strCustomerCD;
            }
            set
            {
                if ((value != "") && (value != null))
                {

                    // The first match must equal the whole value, so the regex works as a
                    // full-string check: "AB12" passes, while "AB-12" fails because the match
                    // stops at "AB".
                    Regex regex = new Regex(@"[0-9a-zA-Z]+");

                    Match match = regex.Match(value);

                    if (match.Success && match.ToString() == value)
                    {
                        // Strictly less than 15, so at most 14 characters, which fits within the
                        // 16-character customer code field of the native structure.
                        if (value.Length < LIC_CUSTCODE_MAXLEN)
                        {
                            m_strCustomerCD = value;
                            return;
                        }
                        else
                        {
                            LicenseException.RaiseLicenseException(LicenseException.LICLIB_INVALID_CUSTOMER_CD);
                        }
                    }
                    else
                    {
                        LicenseException.RaiseLicenseException(LicenseException.LICLIB_INVALID_CUSTOMER_CD);
                    }
                }
                else
                {
                    // Null and empty both clear the code to an empty string, so the getter never
                    // returns null.
                    m_strCustomerCD = "";
                }
            }
        }

        /// <summary>
        /// アプリケーション付加情報 (英数字以外のサロゲートペアを含まない 255 文字以内)
        /// </summary>
        public string ApplicationData
        {
            get
            {
                return m_strAppliData;
            }
            set
            {
                if ((value != "") && (value != null))
                {
                    // Allows digits, ASCII letters and the listed punctuation; as with
                    // CustomerCode, the first match must cover the whole value.
                    Regex regex = new Regex(@"[\da-zA-Z\@\!\?\#\$\\%\&\'\.\,\(\)\{\}\<\>\""\*\+\/\-]+");

                    Match match = regex.Match(value);

                    if (match.Success && match.ToString() == value)
                    {
                        // Strictly less than 256, so at most 255 characters.
                        if (value.Length < LIC_APPDATA_MAXLEN)
                        {
                            m_strAppliData = value;
                            return;
                        }
                        else
                        {
                            LicenseException.RaiseLicenseException( LicenseException.LICLIB_INVALID_APPEXT);
                        }
                    }
                }
                else
                {
                    m_strAppliData = "";
                }
            }
        }

        /// <summary>
        /// ライセンス通し番号
        /// </summary>
        public ushort LicenseNum
        {
            get
            {
                return m_shLicNum;
            }
            set
            {
                m_shLicNum = value;
            }
        }

        private bool CheckYMD(char cType, string strYMD)
        {
            // An empty date passes whatever the type, which is what lets Type be set first on a
            // fresh instance.
            if ((strYMD == "") || 
                (cType == '\0'))
            {
                return true;
            }

            bool blResult = false;

            // Combined with the whole-string comparison below, this requires exactly eight digits,
            // which are then split as YYYY, MM and DD.
            Regex regex = new Regex(@"\d{8}");

            Match match = regex.Match(strYMD);

            if (match.Success && match.ToString() == strYMD)
            {
                string strYear = strYMD.Substring(0, 4);
                string strMonth = strYMD.Substring(4, 2);
                string strDay = strYMD.Substring(6, 2);

                uint uiYear, uiMonth, uiDay;

                if (uint.TryParse(strYear, out uiYear) &&
                    uint.TryParse(strMonth, out uiMonth) &&
                    uint.TryParse(strDay, out uiDay))
                {

                    if (cType == DATE_LIMITED)
                    {
                        try
                        {
                            // ParseExact rejects impossible dates such as "20250230" with a
                            // FormatException, which leaves the result false.
                            DateTime dt = DateTime.ParseExact(strYMD, "yyyyMMdd", null);
                            blResult = true;
                        }
                        catch (FormatException )
                        {
                        }
                    }
                    else if ((cType == TIME_SPAN_EXTENTION) ||
                             (cType == TIME_SPAN_LIMITED) ||
                             (cType == TIME_LIMITED))
                    {
                        // For span types the value passes when at least one of year 0–127, month
                        // 0–12 or day 0–31 is in range and the three are not all zero; "00000000"
                        // fails and "00010000" passes.
                        if ( ((LICLIB_YEAR_SPAN_MIN <= uiYear) && (uiYear <= LICLIB_YEAR_SPAN_MAX) ||
                               (LICLIB_MONTH_MIN <= uiMonth) && (uiMonth <= LICLIB_MONTH_MAX) ||
                               (LICLIB_DAY_MIN <= uiDay) && (uiDay <= LICLIB_DAY_MAX) ) &&
                               ((uiYear != 0) || (uiMonth != 0) || (uiDay != 0)) )
                        {
                            blResult = true;
                        }
                    }
                    else
                    {
                        // Other types, such as INFINITE, accept any eight digits.
                        blResult = true;
                    }
                }
            }
            return blResult;
        }
        #endregion
    }
}
