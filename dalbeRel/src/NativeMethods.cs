using System.Runtime.InteropServices;

namespace dalbeRel
{
    /// <summary>
    /// ネットワーク共有へのログイン・ログアウト用のWin32 API宣言（mpr.dll）
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// 接続するネットワークリソース情報
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct NETRESOURCE
        {
            /// <summary>リソースのスコープ</summary>
            public int dwScope;
            /// <summary>リソースの種類（1：ディスク）</summary>
            public int dwType;
            /// <summary>表示種別</summary>
            public int dwDisplayType;
            /// <summary>使用方法</summary>
            public int dwUsage;
            /// <summary>ローカル名（""：ドライブ割当なし）</summary>
            public string lpLocalName;
            /// <summary>リモート名（\\server\share）</summary>
            public string lpRemoteName;
            /// <summary>コメント</summary>
            public string lpComment;
            /// <summary>プロバイダ名</summary>
            public string lpProvider;
        }

        /// <summary>
        /// ネットワークリソースへ接続する
        /// </summary>
        /// <returns>0：正常、0以外：Win32エラーコード</returns>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, EntryPoint = "WNetAddConnection2W")]
        public static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, string lpPassword, string lpUsername, int dwFlags);

        /// <summary>
        /// ネットワークリソースとの接続を切断する
        /// </summary>
        /// <returns>0：正常、0以外：Win32エラーコード</returns>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, EntryPoint = "WNetCancelConnection2W")]
        public static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);
    }
}
