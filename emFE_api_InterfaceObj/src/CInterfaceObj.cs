namespace emFE_api_InterfaceObj
{
    //==========================================================================
    /// <summary>
    /// enum名:  ServerStatus
    /// </summary>
    public enum E_ServerStatus
    {
        /// <summary>解析実行</summary>
        ExecutingAnalyze,
        /// <summary>判定実行</summary>
        ExecutingDistinguish,
        /// <summary>復元実行</summary>
        ExecutingRestore,
        /// <summary>整理実行</summary>
        ExecutingArragnge,
        /// <summary>待機</summary>
        Waiting,
        /// <summary>
        /// どれでもない
        /// </summary>
        None
    };

    //==========================================================================
    /// <summary>
    /// enum名:  SettingsID
    /// </summary>
    public enum E_SettingsID
    {
        /// <summary>
        /// Settingsが1個目、表示用もあるので簡単にするために1オリジン
        /// </summary>
        Settings1 = 1,

        /// <summary>
        /// Settingsが最大値、作成時に必要
        /// ※この値はSettings本数が増減しても変える必要がない、というか変えていけない
        /// </summary>
        SettingsMax = Settings1 + 1,

        /// <summary>
        /// SHOWERコマンドなどから、すべてNoneになるため
        /// </summary>
        None = 0
    };
}
