/*
 * Holds nine independent report-selection flags, all off by default, and IsChecked reports whether
 * at least one is on. The class is marked Serializable, so formatters that honour that attribute
 * write the private fields by name. Renaming those fields would stop older serialized data from
 * matching.
 */
using System;

using emFE_com_Trace;
using emFE_api_InterfaceObj;

using Microsoft.Win32;

namespace emFE_api_InterfaceObj
{
    //==========================================================================
    /// <summary>
    /// ClassName:  レポート種別クラス
    /// </summary>
    [Serializable()]
    public class ReportType
    {
        /// <summary>
        /// Flags are independent: setting one never changes another, and nothing limits how many
        /// may be on at once.
        /// </summary>
        private bool m_isFileCapacityByOwner = false;
        public bool IsFileCapacityByOwner
        {
            get { return m_isFileCapacityByOwner; }
            set { m_isFileCapacityByOwner = value; }
        }

        private bool m_isFileCapacityByExt = false;
        public bool IsFileCapacityByExt
        {
            get { return m_isFileCapacityByExt; }
            set { m_isFileCapacityByExt = value; }
        }

        private bool m_isBest10 = false;
        public bool IsBest10
        {
            get { return m_isBest10; }
            set { m_isBest10 = value; }
        }

        private bool m_isNoAdjustmentFileList = false;
        public bool IsNoAdjustmentFileList
        {
            get { return m_isNoAdjustmentFileList; }
            set { m_isNoAdjustmentFileList = value; }
        }

        private bool m_isMoveFileList = false;
        public bool IsMoveFileList
        {
            get { return m_isMoveFileList; }
            set { m_isMoveFileList = value; }
        }

        private bool m_isSameFileList = false;
        public bool IsSameFileList
        {
            get { return m_isSameFileList; }
            set { m_isSameFileList = value; }
        }

        private bool m_isArchiveFileList = false;
        public bool IsArchiveFileList
        {
            get { return m_isArchiveFileList; }
            set { m_isArchiveFileList = value; }
        }

        private bool m_isExceptionFileList = false;
        public bool IsExceptionFileList
        {
            get { return m_isExceptionFileList; }
            set { m_isExceptionFileList = value; }
        }

        private bool m_isDebugReport = false;
        public bool IsDebugReport
        {
            get { return m_isDebugReport; }
            set { m_isDebugReport = value; }
        }

        /// <summary>
        /// どれかがチェックが入っているか
        /// </summary>
        /// <returns>true:入っている false:入っていない</returns>
        public bool IsChecked()
        {
            // ORs all nine flags, so a new flag must be added here too or IsChecked will ignore
            // it. For example, with only IsDebugReport set the result is true.
            if (m_isFileCapacityByExt || m_isFileCapacityByOwner
                || m_isBest10 || m_isNoAdjustmentFileList
                || m_isMoveFileList || m_isSameFileList
                || m_isArchiveFileList || m_isExceptionFileList || m_isDebugReport)
            {
                return true;
            }
            // Reached only when every flag is false, as on a freshly constructed instance.
            return false;
        }
    }
}
