using System;
using System.Collections.Generic;

namespace emFE_com_Message
{
    /// <summary>
    /// 移動設定画面のメッセージID
    /// </summary>
    public enum E_Msg
    {
        com_config_get_err = 9001,
        com_config_upData_err,
        mew_set_chg,
        name_reg_err,
        com_Write,
        com_Sucsess,
        com_err,
        idou_ykknsk_warning1,
        idou_hkyknsk_warning1,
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
            // TEXTS
        };

        /// <summary>
        /// メッセージを取得する
        /// 引数がない場合はメッセージをそのまま返す（書式文字列として使う呼び出し元のため）
        /// </summary>
        public static string CS_GetMessage(int id, params object[] args)
        {
            string text;
            if (!m_Messages.TryGetValue(id, out text))
            {
                text = id.ToString();
            }
            if (args == null || args.Length == 0)
            {
                return text;
            }
            return string.Format(text, args);
        }

        public static string CS_GetMessage(C_MSG_CODE id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }

        public static string CS_GetMessage(E_PRGMSG_ID id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }

        public static string CS_GetMessage(E_Msg id, params object[] args)
        {
            return CS_GetMessage((int)id, args);
        }
    }
}
