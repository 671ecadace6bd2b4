/*
 * Holds the four parts of an application version as unsigned 16-bit numbers and rejects any part
 * outside 0–31 by throwing a LicenseException with LICLIB_INVALID_VERSION. LicenseInfo creates one
 * on demand. The bridge fills it part by part from the native structure, so a native value above
 * 31 stops the conversion at that setter.
 */
using System;

using MeltaTra.Windows.LicLib.Properties;

namespace MeltaTra.Windows.LicLib
{
    /// <summary>
    /// アプリケーションのバージョン情報を格納するクラス
    /// </summary>
    public class Version
    {
        public Version()
        {
        }
        
        // 最小値から最大値の範囲外は許可しない
        static ushort MAJOR_VERSION_MIN = 0;
        /// <summary>
        /// These are inclusive bounds, checked by the setter for each part; for example, 31 is
        /// accepted and 32 throws.
        /// </summary>
        static ushort MAJOR_VERSION_MAX = 31;
        static ushort MINOR_VERSION_MIN = 0;
        static ushort MINOR_VERSION_MAX = 31;
        static ushort MAJOR_REVISION_MIN = 0;
        static ushort MAJOR_REVISION_MAX = 31;
        static ushort MINOR_REVISION_MIN = 0;
        static ushort MINOR_REVISION_MAX = 31;

        /// <summary>
        /// All parts start at zero, so an untouched Version reads as 0.0.0.0.
        /// </summary>
        private ushort m_uiMajorVersion = 0;
        private ushort m_uiMinorVersion = 0;
        private ushort m_uiMajorRev = 0;
        private ushort m_uiMinorRev = 0;

        /// <summary>
        /// アプリケーションのバージョン情報[MAJOR. ](0-31) の数値が2ケタ固定のときは 
        /// ("00" - "31" のように、2ケタで入力する)]
        /// </summary>
        public ushort MajorVersion
        {
            get
            {
                return m_uiMajorVersion;
            }
            set
            {
                // A rejected value leaves the previous part unchanged, since the field is written
                // only on success.
                if ((value >= MAJOR_VERSION_MIN) && (value <= MAJOR_VERSION_MAX))
                {
                    m_uiMajorVersion = value;

                    return;
                }
                else
                {
                    // Thrown directly rather than through RaiseLicenseException, with the same
                    // code and message that method uses for LICLIB_INVALID_VERSION.
                    throw new LicenseException(LicenseException.LICLIB_INVALID_VERSION  , Resources.ERR_INVALID_VERSION);
                }
            }
        }

        /// <summary>
        /// アプリケーションのバージョン情報[.MINOR. ](0-31) の数値が2ケタ固定のときは 
        /// ("00" - "31" のように、2ケタで入力する)]
        /// </summary>
        public ushort MinorVersion
        {
            get
            {
                return m_uiMinorVersion;
            }
            set
            {
                // Same inclusive 0–31 rule as MajorVersion; for example, assigning 40 throws and
                // keeps the old value.
                if ((value >= MINOR_VERSION_MIN) && (value <= MINOR_VERSION_MAX))
                {
                    m_uiMinorVersion = value;
                    return;
                }
                else
                {
                    throw new LicenseException(LicenseException.LICLIB_INVALID_VERSION, Resources.ERR_INVALID_VERSION);
                }
            }
        }

        /// <summary>
        /// アプリケーションのバージョン情報[..MAJOR ](0-31) の数値が2ケタ固定のときは 
        /// ("00" - "31" のように、2ケタで入力する)]
        /// </summary>
        public ushort MajorRevision
        {
            get
            {
                return m_uiMajorRev;
            }

            set
            {
                // Same inclusive 0–31 rule and the same exception as the version parts.
                if ((value >= MAJOR_REVISION_MIN) && (value <= MAJOR_REVISION_MAX))
                {
                    m_uiMajorRev = value;
                    return;
                }
                else
                {
                    throw new LicenseException(LicenseException.LICLIB_INVALID_VERSION, Resources.ERR_INVALID_VERSION);
                }
            }
        }

        /// <summary>
        /// アプリケーションのバージョン情報[...MINOR ](0-31) の数値が2ケタ固定のときは 
        /// ("00" - "31" のように、2ケタで入力する)]
        /// </summary>
        public ushort MinorRevision
        {
            get
            {
                return m_uiMinorRev;
            }

            set
            {
                // Same inclusive 0–31 rule and the same exception as the other three parts.
                if ((value >= MINOR_REVISION_MIN) && (value <= MINOR_REVISION_MAX)) 
                {
                    m_uiMinorRev = value;
                    return;
                }
                else 
                {
                    throw new LicenseException(LicenseException.LICLIB_INVALID_VERSION, Resources.ERR_INVALID_VERSION);
                }
            }
        }

    }
}
