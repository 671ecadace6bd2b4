namespace emFE_api_InterfaceObj
{
    //==========================================================================
    /// <summary>
    /// ClassName:  API戻り値の列挙子クラス
    /// </summary>
    public class CEnum
    {
        /// <summary>
        /// enum名:  エラー値
        /// </summary>
        public enum enmError
        {
            /// <summary>正常</summary>
            RET_NORMAL = 0,
            /// <summary>警告</summary>
            RET_WARNING = 1,
            /// <summary>エラー</summary>
            RET_ERROR = -1,
            /// <summary>該当なし（分析の実行が必要）</summary>
            RET_NOT_FIND = -2,
            /// <summary>パスが長すぎる</summary>
            RET_DLL_PATHTORONG_EXCEPTION = -3,
            /// <summary>フォルダが見つからない</summary>
            RET_DLL_FILENORMALLY_EXCEPTION = -4,
            /// <summary>入出力エラー</summary>
            RET_FILE_IO_EXCEPTION = -5,
            /// <summary>アクセス権限がない</summary>
            RET_FILE_AUTHORITY_EXCEPTION = -6,
        };
    }

    //==========================================================================
    /// <summary>
    /// enum名:  戻り値
    /// </summary>
    public enum E_ReturnValue
    {
        /// <summary>正常</summary>
        RET_OK = CEnum.enmError.RET_NORMAL,
    };
}
