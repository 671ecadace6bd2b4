using System;

namespace evteLix
{
    /// <summary>
    /// ファイル分析レポートの集計データクラス
    /// キー（所有者名・拡張子）ごとの対象フォルダ／保管フォルダのサイズとファイル数を保持する
    /// </summary>
    public class CFileAnalysisReportData
    {
        /// <summary>
        /// 対象フォルダのファイルサイズ合計
        /// </summary>
        public UInt64 TargetSize { get; set; }

        /// <summary>
        /// 対象フォルダのファイル数
        /// </summary>
        public UInt64 TargetNum { get; set; }

        /// <summary>
        /// 保管フォルダのファイルサイズ合計
        /// </summary>
        public UInt64 DestSize { get; set; }

        /// <summary>
        /// 保管フォルダのファイル数
        /// </summary>
        public UInt64 DestNum { get; set; }
    }
}
