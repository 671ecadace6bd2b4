/*
 * One integer-keyed dictionary holds every user, log and server message text. The enums give typed
 * names to ranges of those keys: E_Msg from 9001, E_SYSTEM_CODE 5001, server codes from 20001001,
 * and thread and screen IDs in the 1000 and 2000 ranges. Every CS_GetMessage overload casts its
 * enum to int and ends in the same lookup. That lookup falls back to the number itself for an
 * unknown key and fills {0} with string.Format only when arguments are given. Some texts are
 * fragments meant to be joined, such as an action name followed by a success or failure suffix.
 */
using System;
using System.Collections.Generic;

namespace emFE_com_Message
{
    /// <summary>
    /// 移動設定画面のメッセージID
    /// </summary>
    public enum E_Msg
    {
        /// <summary>
        /// Later members have no explicit value, so each is one more than the previous:
        /// com_config_upData_err is 9002 and the last, config_hokan_fld_err3, is 9038. Inserting or
        /// reordering a member renumbers every later one. The dictionary keys follow along because
        /// they are written as casts of the enum.
        /// </summary>
        com_config_get_err = 9001,
        com_config_upData_err,
        mew_set_chg,
        name_reg_err,
        com_Write,
        com_Sucsess,
        com_err,
        idou_ykknsk_warning1,
        idou_hkyknsk_warning1,
        /// <summary>
        /// Its text is only the fragment 「対象フォルダと」; like table_update's 「また、」, it is meant to be
        /// joined with other texts rather than shown alone.
        /// </summary>
        idou_yhyknsk_warning1,
        idou_kyykns_warning1,
        q_ksn_Write,
        table_update,
        chk_save,
        config_kigent_warning,
        config_jyokentai,
        config_semu_warning,
        config_kyusoku_warning,
        config_befor_warning,
        config_semu_attach_warning,
        config_kyusoku_attach_warning,
        config_befor_attach_warning,
        config_dir_hozonnkikann,
        config_taisyou_warning,
        config_hokan_warning,
        config_fld_semu_warning,
        config_fld_kyusoku_warning,
        config_fld_befor_warning,
        config_fld_semu_attach_warning,
        config_fld_kyusoku_attach_warning,
        config_fld_befor_attach_warning,
        config_ykkn_warning,
        config_hkkn_warning,
        config_taisyou_fld_err,
        config_hokan_fld_err,
        config_hokan_fld_err2,
        config_taisyou_fld_err2,
        /// <summary>
        /// A new member here also needs a dictionary entry, or CS_GetMessage returns only its
        /// number, e.g. "9039".
        /// </summary>
        config_hokan_fld_err3,
    }

    /// <summary>
    /// システムコード
    /// </summary>
    public enum E_SYSTEM_CODE
    {
        /// <summary>ファイル移動の状態取得エラー</summary>
        EMFE_SERVER_STATUS_ERR = 5001,
    }

    /// <summary>
    /// メッセージクラス
    /// </summary>
    public class CMessage
    {
        /// <summary>正常</summary>
        public const int C_RET_OK = 0;
        /// <summary>必須入力エラー</summary>
        public const int C_ERR_VAL_REQUIRED = 1;
        /// <summary>文字数超過エラー</summary>
        public const int C_ERR_VAL_TOO_LENGTH = 2;

        /// <summary>
        /// サーバのメッセージコード（値はコードの番号）
        /// </summary>
        public enum C_MSG_CODE
        {
            /// <summary>
            /// Each name spells its own value, and every value has a text in the server block of
            /// m_Messages; the gaps (1008, 1009, 1019 to 1021) have neither.
            /// </summary>
            CODE_20001001 = 20001001,
            CODE_20001002 = 20001002,
            CODE_20001003 = 20001003,
            CODE_20001004 = 20001004,
            CODE_20001005 = 20001005,
            CODE_20001006 = 20001006,
            CODE_20001007 = 20001007,
            CODE_20001010 = 20001010,
            CODE_20001011 = 20001011,
            CODE_20001012 = 20001012,
            CODE_20001013 = 20001013,
            CODE_20001014 = 20001014,
            CODE_20001015 = 20001015,
            CODE_20001016 = 20001016,
            CODE_20001017 = 20001017,
            CODE_20001018 = 20001018,
            CODE_20001022 = 20001022,
            CODE_20001023 = 20001023,
            CODE_20001024 = 20001024,
            CODE_20001025 = 20001025,
            CODE_20001026 = 20001026,
        }

        /// <summary>
        /// スレッド管理のメッセージID（値は同じ文言のメッセージID）
        /// </summary>
        public enum E_PRGMSG_ID
        {
            /// <summary>
            /// Values are not unique: the ARRANGE and RESTORE_FORCE members share 1027, 1028, 1030
            /// and 1031, so both name the same text and differ only in the {0} argument passed with
            /// them. Because of the shared values, Enum.ToString on one of them may return the
            /// other's name.
            /// </summary>
            THREAD_MANAGE_IS_NOT_LICENSE = 1029,
            THREAD_MANAGE_ARRANGE_START = 1027,
            THREAD_MANAGE_ARRANGE_STOP = 1030,
            THREAD_MANAGE_ARRANGE_ERROR = 1031,
            THREAD_MANAGE_ARRANGE_END = 1028,
            THREAD_MANAGE_RESTORE_FORCE_START = 1027,
            THREAD_MANAGE_RESTORE_FORCE_STOP = 1030,
            THREAD_MANAGE_RESTORE_FORCE_ERROR = 1031,
            THREAD_MANAGE_RESTORE_FORCE_END = 1028,
        }

        /// <summary>
        /// 画面のメッセージID（値はメッセージID）
        /// </summary>
        public enum E_Pos
        {
            /// <summary>
            /// Each value is a dictionary key. 2037 and 2038 are the suffixes 「に成功しました。」 and
            /// 「に失敗しました。」, which follow an action name such as 2053 to give 「分析設定の保存に成功しました。」.
            /// </summary>
            Code2037__Seikou = 2037,
            Code2038__Sippai = 2038,
            Code2044__ApiFileNotFond = 2044,
            Code2050__SettingKanriNashi = 2050,
            Code2053__Ichiran1Hozon = 2053,
            Code2113__Kakunin2Settei = 2113,
        }

        /// <summary>
        /// メッセージ一覧（{n}は引数で置き換える）
        /// </summary>
        private static readonly Dictionary<int, string> m_Messages = new Dictionary<int, string>
        {
            // エンジン（CClient, CServer, dalbeRel, CServiceMain）。{0}は例外メッセージまたは処理の種類名
            { 1001, "例外が発生しました。{0}" },
            { 1008, "ecoMinder/FEの起動に失敗しました。" },
            { 1019, "スレッド管理とスケジューラを起動します。" },
            { 1020, "ecoMinder/FEを終了しました。" },
            { 1027, "{0}処理を開始しました。" },
            { 1028, "{0}処理を終了しました。" },
            { 1029, "有効なライセンスがないため、{0}処理を実行しません。" },
            { 1030, "{0}処理を中止しました。" },
            { 1031, "{0}処理でエラーが発生しました。" },
            // 画面（emFE_gui_MainWindow）
            { 2008, "{0}に失敗しました。" },
            { 2009, "{0}する項目を選択してください。" },
            { 2010, "終了日時には開始日時より後の日時を指定してください。" },
            { 2012, "即時判定を実行します。" },
            { 2015, "基本設定の保存に失敗しました。{0}" },
            { 2022, "スケジュールの保存に失敗しました。{0}" },
            { 2023, "シミュレーション結果出力に失敗しました。" },
            { 2026, "移動済みファイルの削除に失敗しました。" },
            { 2027, "強制復元に失敗しました。" },
            { 2028, "不整合ファイルの整理に失敗しました。" },
            { 2029, "ショートカットが無いファイルを削除する整理に失敗しました。" },
            { 2035, "分析結果の拡張子一覧ファイルが見つかりません。" },
            { 2037, "に成功しました。" },
            { 2038, "に失敗しました。" },
            { 2039, "即時判定を開始できませんでした。" },
            { 2040, "ネットワークフォルダへのログインに失敗しました。" },
            { 2041, "設定名は1～40文字で入力してください。" },
            { 2042, "拡張子が正しくありません。「.」や使用できない文字を含めず、10文字以内で入力してください。" },
            { 2043, "分析結果がないため、拡張子を一覧表示できません。" },
            { 2044, "設定情報の取得に失敗したため、アプリケーションを終了します。{0}" },
            { 2046, "分析データベースの保存先を入力してください。" },
            { 2047, "分析データベースの保存先を確認できませんでした。" },
            { 2048, "分析データベースの保存先フォルダが存在しません。" },
            { 2049, "開始日時には現在より後の日時を指定してください。" },
            { 2050, "分析予定日時には現在より後の日時を指定してください。" },
            { 2051, "基本設定の保存" },
            { 2053, "分析設定の保存" },
            { 2054, "スケジュールの保存" },
            { 2058, "現在データベースを使用中です。" },
            { 2059, "分析データベースの保存先に使用できない文字が含まれています。" },
            { 2069, "ecoMinder/FEサービスに接続できないため、アプリケーションを終了します。" },
            { 2070, "拡張子を入力してください。" },
            { 2080, "データベースファイルの削除に失敗しました。" },
            { 2081, "シミュレーション結果取得に失敗しました。" },
            { 2090, "フォルダにアクセスできませんでした。" },
            { 2101, "移動済みファイルを削除します。よろしいですか？" },
            { 2102, "ネットワークフォルダの認証情報を設定します。よろしいですか？" },
            { 2103, "シミュレーション結果を出力しました。" },
            { 2104, "ネットワークフォルダへのログインを確認しました。" },
            { 2106, "ファイル整理を受け付けました。" },
            { 2107, "強制復元を実行します。よろしいですか？" },
            { 2108, "不整合ファイルの整理を実行します。よろしいですか？" },
            { 2109, "ショートカットが無いファイルを削除して、不整合ファイルの整理を実行します。よろしいですか？" },
            { 2110, "分析データベースを削除しました。" },
            { 2112, "表示中の画面情報は確定しておりません。\r\nこのまま次の画面に遷移しますか？" },
            { 2113, "変更内容は保存されていません。もう一方の設定に切り替えますか？" },
            { 2114, "変更内容は確定されていません。確定しますか？" },
            { 2115, "指定された日付は検索範囲外です。日付の検索範囲は約27年です。" },
            // ライセンス画面
            { 3001, "ライセンスを登録しました。" },
            { 3002, "ライセンスキーが正しくありません。" },
            { 3003, "このライセンスキーは既に他のコンピュータで登録されています。" },
            { 3004, "ライセンスの解除に成功しました。再起動することでアプリケーションが起動できます。" },
            { 3005, "ライセンス解除に失敗しました。" },
            { 3006, "ライセンスの日付が正しくありません。" },
            { 3007, "登録されていないライセンスのため、解除できません。" },
            { 3008, "ライセンスキーの再設定に失敗しました。" },
            { 3009, "exeと同じフォルダにライセンスファイルがありません。アプリケーションを終了します。" },
            { 3010, "ライセンス数が不足しています。" },
            { 3011, "体験版ライセンスは解除不要です。" },
            { 3012, "ライセンスの日付またはプロダクトが正しくありません。" },
            { 3013, "ライセンスの有効期限が切れています。" },
            { 3014, "サポートページを表示できませんでした。" },
            { 4001, "サマリー情報の表示に失敗しました。{0}" },
            { (int)E_SYSTEM_CODE.EMFE_SERVER_STATUS_ERR, "ファイル移動の実行状態を取得できませんでした。" },
            { 6001, "レジストリの読み込みに失敗しました。{0}" },
            // 移動設定画面（E_Msg）
            { (int)E_Msg.com_config_get_err, "設定情報の取得に失敗したため、アプリケーションを終了します。{0}" },
            { (int)E_Msg.com_config_upData_err, "設定情報の更新に失敗しました。{0}" },
            { (int)E_Msg.mew_set_chg, "変更内容は保存されていません。設定を切り替えますか？" },
            { (int)E_Msg.name_reg_err, "設定名の変更に失敗しました。{0}" },
            { (int)E_Msg.com_Write, "設定の保存" },
            { (int)E_Msg.com_Sucsess, "に成功しました。" },
            { (int)E_Msg.com_err, "に失敗しました。" },
            { (int)E_Msg.idou_ykknsk_warning1, "対象フォルダがWindowsと同じドライブにあります。" },
            { (int)E_Msg.idou_hkyknsk_warning1, "保管フォルダがWindowsと同じドライブにあります。" },
            { (int)E_Msg.idou_yhyknsk_warning1, "対象フォルダと" },
            { (int)E_Msg.idou_kyykns_warning1, "保管フォルダにファイルまたはフォルダが存在します。" },
            { (int)E_Msg.q_ksn_Write, "システムドライブの空き容量が不足するおそれがあります。" },
            { (int)E_Msg.table_update, "また、" },
            { (int)E_Msg.chk_save, "この設定で保存しますか？" },
            { (int)E_Msg.config_kigent_warning, "期限の入力値が正しくありません。" },
            { (int)E_Msg.config_jyokentai, "条件の入力値が正しくありません。" },
            { (int)E_Msg.config_semu_warning, "動作条件の入力値が正しくありません。" },
            { (int)E_Msg.config_kyusoku_warning, "動作速度の入力値が正しくありません。" },
            { (int)E_Msg.config_befor_warning, "最小ファイルサイズは0～4194304KBの範囲で入力してください。" },
            { (int)E_Msg.config_semu_attach_warning, "最小ファイルサイズには最大ファイルサイズより小さい値を入力してください。" },
            { (int)E_Msg.config_kyusoku_attach_warning, "最大ファイルサイズは1～2097152MBの範囲で入力してください。" },
            { (int)E_Msg.config_befor_attach_warning, "保管フォルダの上限容量は1～2097152MBの範囲で入力してください。" },
            { (int)E_Msg.config_dir_hozonnkikann, "動作条件の期間は{0}の範囲で入力してください。" },
            { (int)E_Msg.config_taisyou_warning, "対象フォルダを入力してください。" },
            { (int)E_Msg.config_hokan_warning, "保管フォルダを入力してください。" },
            { (int)E_Msg.config_fld_semu_warning, "対象フォルダが正しくありません。" },
            { (int)E_Msg.config_fld_kyusoku_warning, "Windowsフォルダ配下は対象フォルダに指定できません。" },
            { (int)E_Msg.config_fld_befor_warning, "対象フォルダと保管フォルダは、一方が他方の配下にならないように指定してください。" },
            { (int)E_Msg.config_fld_semu_attach_warning, "対象フォルダに使用できない文字が含まれています。" },
            { (int)E_Msg.config_fld_kyusoku_attach_warning, "保管フォルダに使用できない文字が含まれています。" },
            { (int)E_Msg.config_fld_befor_attach_warning, "対象フォルダが存在しません。" },
            { (int)E_Msg.config_ykkn_warning, "対象フォルダを確認してください。" },
            { (int)E_Msg.config_hkkn_warning, "フォルダチェック中にエラーが発生しました。" },
            { (int)E_Msg.config_taisyou_fld_err, "システムフォルダ配下は対象フォルダに指定できません。" },
            { (int)E_Msg.config_hokan_fld_err, "システムフォルダ配下は保管フォルダに指定できません。" },
            { (int)E_Msg.config_hokan_fld_err2, "Windowsフォルダ配下は保管フォルダに指定できません。" },
            { (int)E_Msg.config_taisyou_fld_err2, "対象フォルダに書き込みできません。" },
            { (int)E_Msg.config_hokan_fld_err3, "保管フォルダに書き込みできません。" },
            // サーバ（CServerObj, C_MSG_CODE）
            { 20001001, "例外が発生しました。{0}" },
            { 20001002, "設定IDが範囲外です。(ID:{0})" },
            { 20001003, "指定された日付({0})は未来の日付です。" },
            { 20001004, "ファイル移動の予定日時({0})が現在日時より前です。" },
            { 20001005, "分析結果がありません。(ID:{0})" },
            { 20001006, "レポートの出力要求を処理できませんでした。" },
            { 20001007, "分析データベースファイルが存在しません。(ID:{0})" },
            { 20001010, "設定ファイルの読み込みまたは保存に失敗しました。" },
            { 20001011, "レポートファイルの移動中に入出力エラーが発生しました。{0}" },
            { 20001012, "レポートファイルを移動する権限がありません。{0}" },
            { 20001013, "パスが長すぎるため、レポートファイルを移動できません。{0}" },
            { 20001014, "出力先フォルダが見つかりません。({0})" },
            { 20001015, "出力元のファイルが存在しません。" },
            { 20001016, "分析データベースの削除に失敗しました。" },
            { 20001017, "分析データベースの削除が完了しました。" },
            { 20001018, "処理を実行中のため、分析データベースを削除できません。" },
            { 20001022, "レポートの出力先フォルダを作成できませんでした。" },
            { 20001023, "保管フォルダへのログインに失敗しました。" },
            { 20001024, "{0}の出力に失敗しました。" },
            { 20001025, "ネットワークフォルダへの接続に失敗しました。(エラーコード:{0})" },
            { 20001026, "ネットワークフォルダの切断に失敗しました。(エラーコード:{0})" },
        };

        /// <summary>
        /// メッセージを取得する
        /// 引数がない場合はメッセージをそのまま返す（書式文字列として使う呼び出し元のため）
        /// </summary>
        public static string CS_GetMessage(int id, params object[] args)
        {
            string text;
            // Unknown IDs do not throw: the text becomes the ID's decimal form, e.g. 12345 yields
            // "12345".
            if (!m_Messages.TryGetValue(id, out text))
            {
                text = id.ToString();
            }
            // Both a null array and an empty params array return the text as stored. Braces such
            // as {0} then stay literal, so the result can itself serve as a format string.
            if (args == null || args.Length == 0)
            {
                return text;
            }
            // string.Format throws FormatException when the text refers to a higher index than the
            // arguments supply. The stored texts use only {0}, so one argument is enough and extra
            // ones are ignored. Example: CS_GetMessage(1027, "整理") gives 「整理処理を開始しました。」.
            return string.Format(text, args);
        }

        /// <summary>
        /// The typed overloads only cast to int, so C_MSG_CODE, E_PRGMSG_ID and E_Msg values share
        /// one key space and must not collide with each other or with raw numeric keys.
        /// </summary>
        public static string CS_GetMessage(C_MSG_CODE id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }

        /// <summary>
        /// Works because every E_PRGMSG_ID value, 1027 through 1031, is also a dictionary key.
        /// </summary>
        public static string CS_GetMessage(E_PRGMSG_ID id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }

        /// <summary>
        /// An E_Msg argument selects this overload instead of the int one, so callers such as the
        /// save handler can pass enum members directly.
        /// </summary>
        public static string CS_GetMessage(E_Msg id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }
    }
}
