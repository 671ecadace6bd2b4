namespace emFE_gui_MainWindow.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなど。特定の文字列を検索するには、
    ///   文字列のリソースを参照します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスによって自動的に生成

    // されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を
    // 実行し直すか、または VS プロジェクトをビルドし直してください。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("emFE_gui_MainWindow.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   このオーバーライドは、
        ///   厳密に型指定されたこのリソース クラスを使用するすべてのリソース検索に対して行われます。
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
        
        internal static global::System.Drawing.Bitmap add_16X116_256 {
            get {
                object obj = ResourceManager.GetObject("add_16X116_256", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_bunseki1 {
            get {
                object obj = ResourceManager.GetObject("btn_bunseki1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_bunseki2 {
            get {
                object obj = ResourceManager.GetObject("btn_bunseki2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_bunseki3 {
            get {
                object obj = ResourceManager.GetObject("btn_bunseki3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_close1 {
            get {
                object obj = ResourceManager.GetObject("btn_close1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_close2 {
            get {
                object obj = ResourceManager.GetObject("btn_close2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_close3 {
            get {
                object obj = ResourceManager.GetObject("btn_close3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_dousasettei1 {
            get {
                object obj = ResourceManager.GetObject("btn_dousasettei1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_dousasettei2 {
            get {
                object obj = ResourceManager.GetObject("btn_dousasettei2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_dousasettei3 {
            get {
                object obj = ResourceManager.GetObject("btn_dousasettei3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_idousettei1 {
            get {
                object obj = ResourceManager.GetObject("btn_idousettei1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_idousettei2 {
            get {
                object obj = ResourceManager.GetObject("btn_idousettei2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_idousettei3 {
            get {
                object obj = ResourceManager.GetObject("btn_idousettei3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_jikkou_invalid {
            get {
                object obj = ResourceManager.GetObject("btn_jikkou_invalid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_jikkou1 {
            get {
                object obj = ResourceManager.GetObject("btn_jikkou1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_jikkou2 {
            get {
                object obj = ResourceManager.GetObject("btn_jikkou2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_jikkou3 {
            get {
                object obj = ResourceManager.GetObject("btn_jikkou3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_kihon1 {
            get {
                object obj = ResourceManager.GetObject("btn_kihon1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_kihon2 {
            get {
                object obj = ResourceManager.GetObject("btn_kihon2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_kihon3 {
            get {
                object obj = ResourceManager.GetObject("btn_kihon3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_licence1 {
            get {
                object obj = ResourceManager.GetObject("btn_licence1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_licence2 {
            get {
                object obj = ResourceManager.GetObject("btn_licence2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_licence3 {
            get {
                object obj = ResourceManager.GetObject("btn_licence3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_mail_invalid {
            get {
                object obj = ResourceManager.GetObject("btn_mail_invalid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_mail1 {
            get {
                object obj = ResourceManager.GetObject("btn_mail1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_mail2 {
            get {
                object obj = ResourceManager.GetObject("btn_mail2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_mail3 {
            get {
                object obj = ResourceManager.GetObject("btn_mail3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_report_invalid {
            get {
                object obj = ResourceManager.GetObject("btn_report_invalid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_report_invalid1 {
            get {
                object obj = ResourceManager.GetObject("btn_report_invalid1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_report1 {
            get {
                object obj = ResourceManager.GetObject("btn_report1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_report2 {
            get {
                object obj = ResourceManager.GetObject("btn_report2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_report3 {
            get {
                object obj = ResourceManager.GetObject("btn_report3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_seiri_invalid {
            get {
                object obj = ResourceManager.GetObject("btn_seiri_invalid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_seiri1 {
            get {
                object obj = ResourceManager.GetObject("btn_seiri1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_seiri2 {
            get {
                object obj = ResourceManager.GetObject("btn_seiri2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_seiri3 {
            get {
                object obj = ResourceManager.GetObject("btn_seiri3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_simulation1 {
            get {
                object obj = ResourceManager.GetObject("btn_simulation1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_simulation2 {
            get {
                object obj = ResourceManager.GetObject("btn_simulation2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_simulation3 {
            get {
                object obj = ResourceManager.GetObject("btn_simulation3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_summary1 {
            get {
                object obj = ResourceManager.GetObject("btn_summary1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_summary2 {
            get {
                object obj = ResourceManager.GetObject("btn_summary2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_summary3 {
            get {
                object obj = ResourceManager.GetObject("btn_summary3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string bun_InquiryTime {
            get {
                return ResourceManager.GetString("bun_InquiryTime", resourceCulture);
            }
        }
        
        internal static string bunseki_msg_BunBackPart {
            get {
                return ResourceManager.GetString("bunseki_msg_BunBackPart", resourceCulture);
            }
        }
        
        internal static string bunseki_msg_NoSche {
            get {
                return ResourceManager.GetString("bunseki_msg_NoSche", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Bunseki {
            get {
                return ResourceManager.GetString("com_Jotai_Bunseki", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Fukugen {
            get {
                return ResourceManager.GetString("com_Jotai_Fukugen", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Idou {
            get {
                return ResourceManager.GetString("com_Jotai_Idou", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Seiri {
            get {
                return ResourceManager.GetString("com_Jotai_Seiri", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Taiki {
            get {
                return ResourceManager.GetString("com_Jotai_Taiki", resourceCulture);
            }
        }
        
        internal static string com_Jotai_Waiting {
            get {
                return ResourceManager.GetString("com_Jotai_Waiting", resourceCulture);
            }
        }
        
        internal static string com_settei1_header {
            get {
                return ResourceManager.GetString("com_settei1_header", resourceCulture);
            }
        }
        
        internal static string com_settei2_header {
            get {
                return ResourceManager.GetString("com_settei2_header", resourceCulture);
            }
        }
        
        internal static string com_settei3_header {
            get {
                return ResourceManager.GetString("com_settei3_header", resourceCulture);
            }
        }
        
        internal static string com_SystemNameClient {
            get {
                return ResourceManager.GetString("com_SystemNameClient", resourceCulture);
            }
        }
        
        internal static string com_SystemNameFree {
            get {
                return ResourceManager.GetString("com_SystemNameFree", resourceCulture);
            }
        }
        
        internal static string com_SystemNameStandard {
            get {
                return ResourceManager.GetString("com_SystemNameStandard", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Del_16X16_256 {
            get {
                object obj = ResourceManager.GetObject("Del_16X16_256", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string dlg_exp_bar_err {
            get {
                return ResourceManager.GetString("dlg_exp_bar_err", resourceCulture);
            }
        }
        
        internal static string dlg_exp_bar_kakunin {
            get {
                return ResourceManager.GetString("dlg_exp_bar_kakunin", resourceCulture);
            }
        }
        
        internal static string dlg_exp_bar_Worning {
            get {
                return ResourceManager.GetString("dlg_exp_bar_Worning", resourceCulture);
            }
        }
        
        internal static string extensionadd_exp_AssyukuFormName {
            get {
                return ResourceManager.GetString("extensionadd_exp_AssyukuFormName", resourceCulture);
            }
        }
        
        internal static string extensionadd_exp_KakutyoFormName {
            get {
                return ResourceManager.GetString("extensionadd_exp_KakutyoFormName", resourceCulture);
            }
        }
        
        internal static string idou_exp_FbdialogHokan {
            get {
                return ResourceManager.GetString("idou_exp_FbdialogHokan", resourceCulture);
            }
        }
        
        internal static string idou_exp_FbdialogTaisyo {
            get {
                return ResourceManager.GetString("idou_exp_FbdialogTaisyo", resourceCulture);
            }
        }
        
        internal static string idou_exp_housiki_copy {
            get {
                return ResourceManager.GetString("idou_exp_housiki_copy", resourceCulture);
            }
        }
        
        internal static string idou_exp_housiki_move {
            get {
                return ResourceManager.GetString("idou_exp_housiki_move", resourceCulture);
            }
        }
        
        internal static string idou_exp_housiki_shortcut {
            get {
                return ResourceManager.GetString("idou_exp_housiki_shortcut", resourceCulture);
            }
        }
        
        internal static string idou_exp_housiki_simbol {
            get {
                return ResourceManager.GetString("idou_exp_housiki_simbol", resourceCulture);
            }
        }
        
        internal static string idou_exp_JidoufukugenNg {
            get {
                return ResourceManager.GetString("idou_exp_JidoufukugenNg", resourceCulture);
            }
        }
        
        internal static string idou_exp_JidoufukugenOk {
            get {
                return ResourceManager.GetString("idou_exp_JidoufukugenOk", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenAcc {
            get {
                return ResourceManager.GetString("idou_exp_JokenAcc", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenCre {
            get {
                return ResourceManager.GetString("idou_exp_JokenCre", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNichijiAcc {
            get {
                return ResourceManager.GetString("idou_exp_JokenNichijiAcc", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNichijiCre {
            get {
                return ResourceManager.GetString("idou_exp_JokenNichijiCre", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNichijiUp {
            get {
                return ResourceManager.GetString("idou_exp_JokenNichijiUp", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNoAcc {
            get {
                return ResourceManager.GetString("idou_exp_JokenNoAcc", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNoCre {
            get {
                return ResourceManager.GetString("idou_exp_JokenNoCre", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenNoUp {
            get {
                return ResourceManager.GetString("idou_exp_JokenNoUp", resourceCulture);
            }
        }
        
        internal static string idou_exp_JokenUp {
            get {
                return ResourceManager.GetString("idou_exp_JokenUp", resourceCulture);
            }
        }
        
        internal static string jikkou_exp_JikaiYotei {
            get {
                return ResourceManager.GetString("jikkou_exp_JikaiYotei", resourceCulture);
            }
        }
        
        internal static string jikkou_exp_NoJikaiYotei {
            get {
                return ResourceManager.GetString("jikkou_exp_NoJikaiYotei", resourceCulture);
            }
        }
        
        internal static string jikkou_InquiryTime {
            get {
                return ResourceManager.GetString("jikkou_InquiryTime", resourceCulture);
            }
        }
        
        internal static string kihon_exp_FbdialogBunseki {
            get {
                return ResourceManager.GetString("kihon_exp_FbdialogBunseki", resourceCulture);
            }
        }
        
        internal static string kihon_msg_Dbsakujyo {
            get {
                return ResourceManager.GetString("kihon_msg_Dbsakujyo", resourceCulture);
            }
        }
        
        internal static string license_bar_regist {
            get {
                return ResourceManager.GetString("license_bar_regist", resourceCulture);
            }
        }
        
        internal static string license_bar_unregist {
            get {
                return ResourceManager.GetString("license_bar_unregist", resourceCulture);
            }
        }
        
        internal static string license_msg_Infinite {
            get {
                return ResourceManager.GetString("license_msg_Infinite", resourceCulture);
            }
        }
        
        internal static string license_msg_invalid {
            get {
                return ResourceManager.GetString("license_msg_invalid", resourceCulture);
            }
        }
        
        internal static string license_msg_noURL {
            get {
                return ResourceManager.GetString("license_msg_noURL", resourceCulture);
            }
        }
        
        internal static string license_msg_RegistFailure {
            get {
                return ResourceManager.GetString("license_msg_RegistFailure", resourceCulture);
            }
        }
        
        internal static string license_msg_unregist {
            get {
                return ResourceManager.GetString("license_msg_unregist", resourceCulture);
            }
        }
        
        internal static string License_msg_UnregistSuccess {
            get {
                return ResourceManager.GetString("License_msg_UnregistSuccess", resourceCulture);
            }
        }
        
        internal static string license_ts_LicenseTerm {
            get {
                return ResourceManager.GetString("license_ts_LicenseTerm", resourceCulture);
            }
        }
        
        internal static string mail_msg_MailSendTest {
            get {
                return ResourceManager.GetString("mail_msg_MailSendTest", resourceCulture);
            }
        }
        
        internal static string main_statusbar_exp_Jotai {
            get {
                return ResourceManager.GetString("main_statusbar_exp_Jotai", resourceCulture);
            }
        }
        
        internal static string main_statusbar_exp_Sintyoku {
            get {
                return ResourceManager.GetString("main_statusbar_exp_Sintyoku", resourceCulture);
            }
        }
        
        internal static string namerg_exp_Setting1 {
            get {
                return ResourceManager.GetString("namerg_exp_Setting1", resourceCulture);
            }
        }
        
        internal static string namerg_exp_Setting2 {
            get {
                return ResourceManager.GetString("namerg_exp_Setting2", resourceCulture);
            }
        }
        
        internal static string namerg_exp_Setting3 {
            get {
                return ResourceManager.GetString("namerg_exp_Setting3", resourceCulture);
            }
        }
        
        internal static string report_exp_NoZenkaiBun {
            get {
                return ResourceManager.GetString("report_exp_NoZenkaiBun", resourceCulture);
            }
        }
        
        internal static string report_exp_NoZenkaiJikkou {
            get {
                return ResourceManager.GetString("report_exp_NoZenkaiJikkou", resourceCulture);
            }
        }
        
        internal static string report_exp_ZenkaiBunBackPart {
            get {
                return ResourceManager.GetString("report_exp_ZenkaiBunBackPart", resourceCulture);
            }
        }
        
        internal static string report_exp_ZenkaiJikouBackPart {
            get {
                return ResourceManager.GetString("report_exp_ZenkaiJikouBackPart", resourceCulture);
            }
        }
        
        internal static string seiri_exp_Fukugen {
            get {
                return ResourceManager.GetString("seiri_exp_Fukugen", resourceCulture);
            }
        }
        
        internal static string seiri_exp_Sakujyo {
            get {
                return ResourceManager.GetString("seiri_exp_Sakujyo", resourceCulture);
            }
        }
        
        internal static string seiri_exp_SeiriSakujyoOf {
            get {
                return ResourceManager.GetString("seiri_exp_SeiriSakujyoOf", resourceCulture);
            }
        }
        
        internal static string seiri_exp_SeiriSakujyoOn {
            get {
                return ResourceManager.GetString("seiri_exp_SeiriSakujyoOn", resourceCulture);
            }
        }
        
        internal static string seiri_InquiryTime {
            get {
                return ResourceManager.GetString("seiri_InquiryTime", resourceCulture);
            }
        }
        
        internal static string simulation_exp_Err {
            get {
                return ResourceManager.GetString("simulation_exp_Err", resourceCulture);
            }
        }
        
        internal static string simulation_exp_Idou {
            get {
                return ResourceManager.GetString("simulation_exp_Idou", resourceCulture);
            }
        }
        
        internal static string simulation_exp_IdouNo {
            get {
                return ResourceManager.GetString("simulation_exp_IdouNo", resourceCulture);
            }
        }
        
        internal static string simulation_exp_outputrepot {
            get {
                return ResourceManager.GetString("simulation_exp_outputrepot", resourceCulture);
            }
        }
        
        internal static string simulation_exp_Sum {
            get {
                return ResourceManager.GetString("simulation_exp_Sum", resourceCulture);
            }
        }
        
        internal static string simulation_exp_Sys {
            get {
                return ResourceManager.GetString("simulation_exp_Sys", resourceCulture);
            }
        }
        
        internal static string simulation_exp_Taisyogai {
            get {
                return ResourceManager.GetString("simulation_exp_Taisyogai", resourceCulture);
            }
        }
        
        internal static string simulation_msg_NoZenkaiBun {
            get {
                return ResourceManager.GetString("simulation_msg_NoZenkaiBun", resourceCulture);
            }
        }
        
        internal static string simulation_msg_ZenkaiBunBackPart {
            get {
                return ResourceManager.GetString("simulation_msg_ZenkaiBunBackPart", resourceCulture);
            }
        }
        
        internal static string summary_exp_NoLastAnalysis {
            get {
                return ResourceManager.GetString("summary_exp_NoLastAnalysis", resourceCulture);
            }
        }
        
        internal static string summary_exp_NoLastMove {
            get {
                return ResourceManager.GetString("summary_exp_NoLastMove", resourceCulture);
            }
        }
        
        internal static string summary_exp_NoSetting {
            get {
                return ResourceManager.GetString("summary_exp_NoSetting", resourceCulture);
            }
        }
        
        internal static string summary_exp_SettingInvalid {
            get {
                return ResourceManager.GetString("summary_exp_SettingInvalid", resourceCulture);
            }
        }
        
        internal static string tooltip_idou_comp_add {
            get {
                return ResourceManager.GetString("tooltip_idou_comp_add", resourceCulture);
            }
        }
        
        internal static string tooltip_idou_comp_delete {
            get {
                return ResourceManager.GetString("tooltip_idou_comp_delete", resourceCulture);
            }
        }
        
        internal static string tooltip_idou_extention_add {
            get {
                return ResourceManager.GetString("tooltip_idou_extention_add", resourceCulture);
            }
        }
        
        internal static string tooltip_idou_extention_delete {
            get {
                return ResourceManager.GetString("tooltip_idou_extention_delete", resourceCulture);
            }
        }
        
        internal static string tooltip_idou_ninsyo {
            get {
                return ResourceManager.GetString("tooltip_idou_ninsyo", resourceCulture);
            }
        }
        
        internal static string tooltip_jikou_command {
            get {
                return ResourceManager.GetString("tooltip_jikou_command", resourceCulture);
            }
        }
        
        internal static string tooltip_jikou_jyouji {
            get {
                return ResourceManager.GetString("tooltip_jikou_jyouji", resourceCulture);
            }
        }
        
        internal static string tooltip_jikou_non {
            get {
                return ResourceManager.GetString("tooltip_jikou_non", resourceCulture);
            }
        }
        
        internal static string tooltip_jikou_now {
            get {
                return ResourceManager.GetString("tooltip_jikou_now", resourceCulture);
            }
        }
    }
}
