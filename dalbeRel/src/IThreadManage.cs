using System.Collections.Generic;
using emFE_api_InterfaceObj;

namespace dalbeRel
{
    /// <summary>
    /// スレッドキュー管理クラス。
    /// </summary>
    public interface IThreadManage
    {
        /// <summary>
        /// スレッドキューに実行スレッドを格納。
        /// </summary>
        /// <param name="id">設定ID。</param>
        /// <param name="configElm">コンフィグ要素。</param>
        /// <param name="threadType">機能種別。</param>
        /// <param name="arrangeType">振分け種別。</param>
        /// <param name="executeType">実行去法。</param>
        /// <returns></returns>
        int AddQueue(E_SettingsID id, CConfig.CConfigElement configElm, E_FunctionType threadType, 
                                            CThreadObj.E_ArrangeType arrangeType, E_ExecuteType executeType);

        /// <summary>
        /// スレッドキューふぁ開始する
        /// </summary>
        void Run();
        
        /// <summary>
        /// スレッドキューを停止する
        /// </summary>
        void Stop();
        /// <summary>
        /// スレッドキューをタイマーを使って動作させる
        /// </summary>
        /// <param name="obj"></param>
        void Check(object obj);

        /// <summary>
        /// 指定されたスレッドが存在するか調べる。
        /// </summary>
        /// <param name="id">設定ID。</param>
        /// <param name="type">機能種別。</param>
        /// <returns></returns>
        bool IsExistThreadQueue(E_SettingsID id, E_FunctionType type);

        /// <summary>
        /// サーバ状態を取得する
        /// </summary>
        /// <returns></returns>
        KeyValuePair<E_SettingsID, E_ServerStatus> GetServerStatus();
        
        /// <summary>
        /// サーバ状態を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        E_ServerStatus GetServerStatusByID(E_SettingsID id);

        /// <summary>
        /// サーバ状態を取得する
        /// 
        /// 処分後すぐに復元実施した時に自動復元スレッドの情報を取得してしまう可能性がある問題の回避用に追加
        /// </summary>
        E_ServerStatus GetServerStatusByID(E_SettingsID id, E_FunctionType type);
        /// <summary>
        /// スレッドを停止する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="funcType"></param>
        /// <returns></returns>
        int StopThread(E_SettingsID id, E_FunctionType funcType);
        /// <summary>
        /// 進捗率を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="funcType"></param>
        /// <returns></returns>
        decimal GetProgress(E_SettingsID id, E_FunctionType funcType);
    }
}
