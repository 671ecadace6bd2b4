namespace MeltaTra.Windows.LicLib.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなど。特定の文字列を検索するには、
    ///   文字列のリソースを参照します。
    /// </summary>
    // このクラスは Resources.resx の内容に合わせて記述しています。
    // メンバを追加または削除するには、.ResX ファイルとあわせて編集してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MeltaTra.Windows.LicLib.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   不正なパラメータです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_PARAM {
            get {
                return ResourceManager.GetString("ERR_INVALID_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アプリケーションGUIDの形式が不正です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_APPGUID {
            get {
                return ResourceManager.GetString("ERR_INVALID_APPGUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正な年月日です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_DATE {
            get {
                return ResourceManager.GetString("ERR_INVALID_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正なバージョンです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_VERSION {
            get {
                return ResourceManager.GetString("ERR_INVALID_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正な顧客コードです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_CUSTOMER_CD {
            get {
                return ResourceManager.GetString("ERR_INVALID_CUSTOMER_CD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正な付加情報です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_APPEXT {
            get {
                return ResourceManager.GetString("ERR_INVALID_APPEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正なライセンス発行管理番号です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INVALID_LICNUM {
            get {
                return ResourceManager.GetString("ERR_INVALID_LICNUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム日付時刻設定エラーです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SYSTEM_TIME_ERR {
            get {
                return ResourceManager.GetString("ERR_SYSTEM_TIME_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   その他の想定外のエラーです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_UNEXPECTED {
            get {
                return ResourceManager.GetString("ERR_UNEXPECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムエラーです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SYSTEM_ERROR {
            get {
                return ResourceManager.GetString("ERR_SYSTEM_ERROR", resourceCulture);
            }
        }
    }
}
