using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using emFE_api_InterfaceObj;

namespace emFE_api_Client
{
    /// <summary>
    /// クライアント用インターフェース
    /// </summary>
    interface ICClient
    {
        /// <summary>
        ///  クライアントのバージョンを返す 
        /// </summary>
        int GetVersionInfo(ref String version);

        /// <summary>
        /// 設定の取得
        /// </summary>
        int GetConfiguration(ref CConfig config);

        /// <summary>
        /// 設定の保存
        /// </summary>
        int PutConfiguration(CConfig config);

        /// <summary>
        /// ライセンス情報を取得
        /// </summary>
        int GetLicenseKey(ref string licenseKey);

        /// <summary>
        /// ライセンス情報を保存
        /// </summary>
        int SetLicenseKey(string licenseKey);

        /// <summary>
        /// ログ出力パスの取得
        /// </summary>
        int GetLoggs(ref String outputPath);

        /// <summary>
        /// 退避データ分析 
        /// </summary>
        int AnalyzeImmediate(E_SettingsID id);

        /// <summary>
        /// 退避データ分析の中止
        /// </summary>
        int StopAnalize(E_SettingsID id);

        /// <summary>
        /// 実行情報の取得
        /// </summary>
        int GetExecutionInfo(ref E_SettingsID id, ref E_ServerStatus status);

        /// <summary>
        /// 指定された配置先設定IDの実行状態を取得する
        /// </summary>
        int GetExecutionInfoByID(E_SettingsID id, ref E_ServerStatus status);

        /// <summary>
        /// レポート情報取得
        /// </summary>
        int GetReports(E_SettingsID id, ReportType reportType, String outputPath);

        /// <summary>
        /// 配置進捗の取得
        /// </summary>
        int GetProgressArrange(E_SettingsID id, ref Decimal progress);

        /// <summary>
        /// 退避進捗の取得
        /// </summary>
        int GetProgressMove(E_SettingsID id, ref Decimal progress);

        /// <summary>
        /// 復元進捗の取得
        /// </summary>
        int GetProgressRestore(E_SettingsID id, ref Decimal progress);

        /// <summary>
        /// 分析の進捗の取得
        /// </summary>
        int GetProgressAnalyze(E_SettingsID id,ref Decimal progress);

        /// <summary>
        /// 分析結果の取得
        /// </summary>
        int GetAnalyzeResult(E_SettingsID id, ref CSimulation simulationData);

        /// <summary>
        /// 分析スケジュールの実行
        /// </summary>
        int AnalyzeScheduling(E_SettingsID id, DateTime scheduleDate);

        /// <summary>
        /// ステータス取得
        /// スケジュール実行情報の取得
        /// </summary>
        int GetSchedulingInfo(E_SettingsID id,ref DateTime analyzeDate,ref DateTime distinguishDate);

        /// <summary>
        /// シミュレーション結果をファイルに出力
        /// </summary>
        int GetSimulationReport(E_SettingsID id, CConfig.E_FileType type, DateTime borderDate, string outputPath);

        /// <summary>
        /// シミュレーション結果からDBに退避してよいか確認
        /// </summary>
        int AllowSimulationResult(E_SettingsID id, CConfig.E_FileType fileType, DateTime boundaryDate, string strStartDate, string strEndDate);
        
        /// <summary>
        /// 分析スケジュール実行結果の取得
        /// </summary>
        int GetSchedulingResult(E_SettingsID id
            , ref  ArrayList analyzeResult
            , ref ArrayList distinguishResult);

        /// <summary>
        /// 不要ファイルアーカイブ
        /// </summary>
        int ExecuteDistinguish(E_SettingsID id,DateTime plannedDay);

        /// <summary>
        /// 不要ファイルの削除
        /// </summary>
        int DeleteUnnecessaryFiles(E_SettingsID id);

        /// <summary>
        /// 未調整ファイルの配置
        /// </summary>
        int ArrangeNoAdjustmentFiles(E_SettingsID id, bool isDeleteNotExistShortcut);

        /// <summary>
        /// 分析DBの削除
        /// </summary>
        int DeleteAnalyzeDB();

        /// <summary>
        /// 不要ファイルアーカイブ（即時実行）
        /// </summary>
        int ExecuteDistinguishImmediate(E_SettingsID id);

        /// <summary>
        /// アーカイブ実行日の取得
        /// </summary>
        int GetPlannedDayForDistinguish(E_SettingsID id, ref DateTime plannedDay);

        /// <summary>
        /// データ退避の中止
        /// </summary>
        int StopArrange(E_SettingsID id);

        /// <summary>
        /// データ復元の中止
        /// </summary>
        int StopRestoreForce(E_SettingsID id);

        /// <summary>
        /// 分析処理の中止
        /// </summary>
        int StopAnalyze(E_SettingsID id);


        /// <summary>
        /// データ退避の起動確認
        /// </summary>
        int GetArrangeStatus(E_SettingsID id, ref E_ServerStatus status); 

        /// <summary>
        /// 分析処理の起動確認
        /// </summary>
        int GetAnalyzeStatus(E_SettingsID id, ref E_ServerStatus status);

        /// <summary>
        /// データ復元の起動確認
        /// </summary>
        int GetRestoreStatus(E_SettingsID id, ref E_ServerStatus status);


        /// <summary>
        /// データ分別の起動確認
        /// </summary>
        int GetDistinguishStatus(E_SettingsID id, ref E_ServerStatus status);

        /// <summary>
        /// 分析DBのフォルダを取得
        /// </summary>
       int GetDirectoryForAnalyzeDB(ref string path);

        /// <summary>
        /// 拡張子リストの取得
        /// </summary>
        int GetExtentionsList(E_SettingsID id, ref ArrayList extList);

        /// <summary>
        /// 拡張子リストの更新 
        /// </summary>
        int SetExtentionsList(E_SettingsID id, SortedList<String, bool> extList);

        /// <summary>
        /// アーカイブ拡張子リストの更新
        /// </summary>
        int SetArchiveExtentionsList(E_SettingsID id, SortedList<String, bool> extList);

        /// <summary>
        /// 強制復元
        /// </summary>
        int RestoreForce(E_SettingsID id);

        /// <summary>
        /// アクセス許可チェック
        /// </summary>
        int CheckNetworkFolder(string folderPath, string userId, string password,string domainName);

    }
}
