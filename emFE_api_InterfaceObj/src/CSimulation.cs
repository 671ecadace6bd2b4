/*
 * Collects the totals of one simulation run. It keeps six date-keyed sorted lists of per-date file
 * data, as target and keep pairs for access, update and creation. It also keeps count and
 * byte-size totals for unclassifiable, system-area, error and compressed files. Each byte total
 * has a ...B property and a read-only twin that converts it to megabytes rounded to two decimals.
 * The lists are exposed only through getters, so callers fill them in place, and Clear resets
 * every list and total for reuse.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using emFE_com_Trace;
using emFE_api_InterfaceObj;

using Microsoft.Win32;

namespace emFE_api_InterfaceObj
{
    //==========================================================================
    /// <summary>
    /// ClassName:  シミュレーションデータクラス
    /// </summary>
    public class CSimulationData
    {

        /// <summary>
        /// Starts as DateTime.MinValue, which is what new DateTime() produces.
        /// </summary>
        private System.DateTime m_fileDate = new DateTime();
        public System.DateTime FileDate
        {
            get { return m_fileDate; }
            set { m_fileDate = value; }
        }

        private ulong m_fileSize = 0;
        public ulong FileSizeB
        {
            get { return m_fileSize; }
            set { m_fileSize = value; }
        }
        public double FileSize
        {
            // The double cast keeps the fraction when dividing by 1048576, and flooring x*100+0.5
            // rounds half up to hundredths. For 1,000,000 bytes: 0.9537 * 100 = 95.37, adding 0.5
            // and flooring gives 95, and 95 * 0.01 ≈ 0.95.
            get { return Math.Floor( (double)m_fileSize / (1024 * 1024) * 100 + 0.5) * 0.01; }
        }

        private long m_fileNum = 0;
        public long FileNum
        {
            get { return m_fileNum; }
            set { m_fileNum = value; }
        }
    }
        
    /// <summary>
    /// ClassName:  シミュレーションクラス
    /// </summary>
    public class CSimulation
    {
        /// <summary>
        /// SortedList keeps entries in ascending date order and allows one entry per date. Add with
        /// an existing date throws ArgumentException, while the indexer replaces the entry.
        /// </summary>
        private SortedList<DateTime, CSimulationData> m_targetSimulationListAccess = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> TargetSimulationListAccess
        {
            get { return m_targetSimulationListAccess; }
        }

        private SortedList<DateTime, CSimulationData> m_keepSimulationListAccess = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> KeepSimulationListAccess
        {
            get { return m_keepSimulationListAccess; }
        }

        private SortedList<DateTime, CSimulationData> m_targetSimulationListUpdate = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> TargetSimulationListUpdate
        {
            get { return m_targetSimulationListUpdate; }
        }

        private SortedList<DateTime, CSimulationData> m_keepSimulationListUpdate = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> KeepSimulationListUpdate
        {
            get { return m_keepSimulationListUpdate; }
        }

        private SortedList<DateTime, CSimulationData> m_targetSimulationListCreate = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> TargetSimulationListCreate
        {
            get { return m_targetSimulationListCreate; }
        }

        private SortedList<DateTime, CSimulationData> m_keepSimulationListCreate = new SortedList<DateTime, CSimulationData>();
        public SortedList<DateTime, CSimulationData> KeepSimulationListCreate
        {
            get { return m_keepSimulationListCreate; }
        }

        //判定不能

        private long m_exceptionNum = 0;
        /// <summary>
        /// Count and byte total are set independently. Nothing here keeps them consistent with each
        /// other or with the lists.
        /// </summary>
        public long ExceptionNum
        {
            get { return m_exceptionNum; }
            set { m_exceptionNum = value; }
        }

        private ulong m_exceptionSize = 0;
        public ulong ExceptionSizeB
        {
            get { return m_exceptionSize; }
            set { m_exceptionSize = value; }
        }

        public double ExceptionSize
        {
            // Uses the same megabyte rounding as CSimulationData.FileSize. For example, 1,572,864
            // bytes gives 1.5.
            get { return Math.Floor( (double)m_exceptionSize / (1024 * 1024) * 100 + 0.5) * 0.01; }
        }

        //システム領域

        private long m_systemFileNum = 0;

        public long SystemFileNum
        {
            get { return m_systemFileNum; }
            set { m_systemFileNum = value; }
        }

        private ulong m_systemFileSize = 0;

        public ulong SystemFileSizeB
        {
            get { return m_systemFileSize; }
            set { m_systemFileSize = value; }
        }
        public double SystemFileSize
        {
            get { return Math.Floor((double)m_systemFileSize / (1024 * 1024) * 100 + 0.5) * 0.01; }
        }

        //エラーファイル

        private long m_errorFileNum = 0;
        public long ErrorFileNum
        {
            get { return m_errorFileNum; }
            set { m_errorFileNum = value; }
        }

        private ulong m_errorFileSize = 0;
        public ulong ErrorFileSizeB
        {
            get { return m_errorFileSize; }
            set { m_errorFileSize = value; }
        }
        public double ErrorFileSize
        {
            get { return Math.Floor((double)m_errorFileSize / (1024 * 1024) * 100 + 0.5) * 0.01; }
        }

        //移動後圧縮ファイル

        private long m_compressFileNum = 0;
        public long CompressFileNum
        {
            get { return m_compressFileNum; }
            set { m_compressFileNum = value; }
        }

        private ulong m_compressFileSize = 0;

        /// <summary>
        /// Declared ahead of its byte property, but it reads the same field, m_compressFileSize.
        /// </summary>
        public double CompressFileSize
        {
            get { return Math.Floor((double)m_compressFileSize / (1024 * 1024) * 100 + 0.5) * 0.01; }
        }

        public ulong CompressFileSizeB
        {
            get { return m_compressFileSize; }
            set { m_compressFileSize = value; }
        }

        /// <summary>
        /// クリアする(前回実施結果の削除)
        /// </summary>
        public void Clear()
        {
            // Lists are emptied rather than replaced. References taken earlier from the getters
            // stay valid and see the cleared contents.
            m_targetSimulationListAccess.Clear();
            m_keepSimulationListAccess.Clear();
            m_targetSimulationListUpdate.Clear();
            m_keepSimulationListUpdate.Clear();
            m_targetSimulationListCreate.Clear();
            m_keepSimulationListCreate.Clear();

            // Resets all eight count and size fields, so every megabyte property reads 0
            // afterwards.
            m_exceptionNum = 0;
            m_exceptionSize = 0;

            m_systemFileNum = 0;
            m_systemFileSize = 0;

            m_errorFileNum = 0;
            m_errorFileSize = 0;

            m_compressFileNum = 0;
            m_compressFileSize = 0;
        }
    }
}
