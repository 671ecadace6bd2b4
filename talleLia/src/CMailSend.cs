/*
 * Collects the results of one file-transfer run from the caller through properties and mails a
 * completion report built from them. SendMailComplete reads the saved configuration and stops
 * early when mail is not wanted. Otherwise it copies the sender, recipient and SMTP settings into
 * fields, then builds a UTF-8 message and sends it through SmtpClient. The caller must set
 * TargetFolder, KeepFolder, StartTime, EndTime and MoveFileCount before the call, because the body
 * reads those fields directly.
 */
using System;
using System.Collections;
using System.Net.Mail;
using System.IO;

namespace talleLia
{
    /// <summary>
    /// ファイル転送結果を指定アドレスへ送信するクラス
    /// </summary>
    public class CMailSend
    {
        private string m_TargetFolder;
        private string m_KeepFolder;
        private DateTime m_StartTime;
        private DateTime m_EndTime;
        private DateTime m_NextStartTime;
        private int m_MoveFileCount;
        private int m_WarningFileCount;
        private ArrayList m_ArrWarnFilePath;    //警告となったファイルのパスを格納する（重複は不可）
        private ArrayList m_ArrWarningMsg;      //警告メッセージ(パスの後に出力)
        private string m_ErrMsg;
        //送信先情報
        private string m_FromMailAddress;
        /// <summary>
        /// Up to three recipients; any that is null or empty is left off the To list rather than
        /// causing an error.
        /// </summary>
        private string m_ToMailAddress1;
        private string m_ToMailAddress2;
        private string m_ToMailAddress3;
        private string m_SMTPServerName;
        private int m_PortNo;
        /// <summary>
        /// When false, the login ID and password below are not passed to the SMTP client at all.
        /// </summary>
        private bool m_SMTPAuth;
        private string m_LoginId;
        private string m_Password;

        /// <summary>
        /// ファイル転送している監視対象ファイルを有するフォルダパス
        /// </summary>
        public string TargetFolder
        {
            get { return m_TargetFolder; }
            set { m_TargetFolder = value; }
        }
        /// <summary>
        /// 過去ファイルを保管しているフォルダパス
        /// </summary>
        public string KeepFolder
        {
            get { return m_KeepFolder; }
            set { m_KeepFolder = value; }
        }
        /// <summary>
        /// サービス開始時刻
        /// </summary>
        public DateTime StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }
        /// <summary>
        /// サービス終了時刻
        /// </summary>
        public DateTime EndTime
        {
            get { return m_EndTime; }
            set { m_EndTime = value; }
        }
        /// <summary>
        /// サービス実行予定時刻
        /// </summary>
        public DateTime NextStartTime
        {
            get { return m_NextStartTime; }
            set { m_NextStartTime = value; }
        }
        /// <summary>
        /// 移動したファイル数
        /// </summary>
        public int MoveFileCount
        {
            get { return m_MoveFileCount; }
            set { m_MoveFileCount = value; }
        }
        /// <summary>
        /// 警告数となったファイルのパス一覧
        /// </summary>
        public ArrayList ArrWarningFilePath
        {
            get { return m_ArrWarnFilePath; }
            set { m_ArrWarnFilePath = value; }
        }
        /// <summary>
        /// 警告メッセージ　Path+Tab+Msg(ファイルのパスとその後に付記するメッセージ)
        /// </summary>
        public ArrayList ArrWarningMsg
        {
            get { return m_ArrWarningMsg; }
            set { m_ArrWarningMsg = value; }
        }
        /// <summary>
        /// サービス実行中で発生したエラーメッセージ(エラー発生ファイルは呼出し側で指定する)
        /// </summary>
        public string ErrorMsg
        {
            get { return m_ErrMsg; }
            set { m_ErrMsg = value; }
        }

        /// <summary>
        /// サービス終了時の処理
        /// </summary>
        /// <returns>
        /// 0	    正常終了（送信済み、またはメール送信設定なし）
        /// -1	    設定取得・送信エラー
        /// </returns>
        public int SendMailComplete()
        {
            // The trace is used only in the catch block, where it records any exception thrown
            // while building or sending the mail.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace("CMailSend", "SendMailComplete");
            try
            {
                // 送信先情報は保存されている設定から取得する
                emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();
                // A non-zero result from the configuration read returns -1 directly, so this
                // failure is not traced.
                if (emFE_api_Config.CConfigAccess.CS_GetConfig(ref config) != 0)
                {
                    return -1;
                }
                // メール送信なし、または完了メールなしの場合は送信しない
                if (!config.IsSendMail || !config.IsCompleteMail)
                {
                    // Returns 0 just as a successful send does, so the caller cannot tell a
                    // skipped mail from a sent one.
                    return 0;
                }
                // The settings are copied into fields on every call, so these fields always hold
                // the configuration from the most recent call.
                m_FromMailAddress = config.FromMailAddress;
                m_ToMailAddress1 = config.ToMailAdress1;
                m_ToMailAddress2 = config.ToMailAdress2;
                m_ToMailAddress3 = config.ToMailAdress3;
                m_SMTPServerName = config.SMTPServerName;
                m_PortNo = config.SMTPPortNo;
                m_SMTPAuth = config.IsSMTPAuth;
                m_LoginId = config.SMTPLoginID;
                m_Password = config.SMTPPasswd;

                using (MailMessage message = new MailMessage())
                {
                    // MailAddress throws on an empty or malformed sender address; the catch below
                    // turns that into -1.
                    message.From = new MailAddress(m_FromMailAddress);
                    // For example, addresses "a@x", "" and "b@y" give a To list of two. If all
                    // three are empty, the list stays empty and Send throws, which also ends in
                    // -1.
                    foreach (string toAddress in new string[] { m_ToMailAddress1, m_ToMailAddress2, m_ToMailAddress3 })
                    {
                        if (!string.IsNullOrEmpty(toAddress))
                        {
                            message.To.Add(toAddress);
                        }
                    }
                    // UTF-8 is set for both subject and body because both contain Japanese text.
                    message.SubjectEncoding = System.Text.Encoding.UTF8;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    message.Subject = "ecoMinder/FE 処理完了のお知らせ";
                    // Times use a 24-hour pattern, so 2:05:09 PM is shown as 14:05:09. A null
                    // folder path is written as an empty string.
                    message.Body = string.Format(
                        "処理が正常に終了しました。\r\n\r\n対象フォルダ：{0}\r\n保管フォルダ：{1}\r\n開始時刻：{2:yyyy/MM/dd HH:mm:ss}\r\n終了時刻：{3:yyyy/MM/dd HH:mm:ss}\r\n移動ファイル数：{4}\r\n",
                        m_TargetFolder, m_KeepFolder, m_StartTime, m_EndTime, m_MoveFileCount);

                    // The client is disposed when the using block ends, after the message has been
                    // sent or the send has thrown.
                    using (SmtpClient client = new SmtpClient(m_SMTPServerName, m_PortNo))
                    {
                        // SMTP認証を行う場合のみ資格情報を渡す
                        if (m_SMTPAuth)
                        {
                            client.Credentials = new System.Net.NetworkCredential(m_LoginId, m_Password);
                        }
                        // Sends synchronously; an SMTP or network failure surfaces here as an
                        // exception.
                        client.Send(message);
                    }
                }
            }
            catch (Exception ex)
            {
                trace.Exception(ex);
                // Every exception in the try block, from configuration objects, addresses or
                // sending, is reported only as -1 after tracing.
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// サービス実行中でエラーが発生した場合の処理
        /// </summary>
        /// <returns>
        /// 0	    正常終了
        /// </returns>
        public int SendMailError()
        {
            return 0;
        }
        /// <summary>
        /// ライセンスエラーの際の処理
        /// </summary>
        /// <returns>
        /// 0	    正常終了
        /// </returns>
        public int SendMailLicense()
        {
            return 0;
        }
        /// <summary>
        /// メール送信テスト用メソッド
        /// </summary>
        /// <returns>
        /// 0	    正常終了
        /// </returns>
        public static int SendMailTest()
        {
            return 0;
        }
    }
}
