/*
 * Shows and changes the license state in a user control. On load it fills the key, version, term
 * and count from CDataCommon and CLicense, and reads the support page address from the registry,
 * falling back to a built-in default. The register and cancel handlers each open a modal dialog
 * and, on OK, recheck validity through CLicense before writing new values back to CDataCommon and
 * refreshing both this control and the parent form's buttons and status bar. The link handler
 * finds the program registered to open http addresses and starts it with the stored support
 * address.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;

using emFE_api_Client;
using emFE_com_Trace;
using emFE_com_License;
using emFE_gui_MainWindow.Class;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    public partial class uc_license : UserControl
    {
        #region メンバ定義
        //クラス名
        private const string m_className = "uc_license"; 
        //トレース
        private CClient ClientOBJ = new CClient();
        /// <summary>
        /// Field initializers run inside the constructor, so the method name recorded here is the
        /// constructor's.
        /// </summary>
        private CTrace TraceOBJ = new CTrace("uc_license", System.Reflection.MethodBase.GetCurrentMethod().Name);
        //サポートページ
        private const string m_strDfSupportPageURL = "https://support.example/pp/";
        //サポートページURL
        private static String m_strSupportPageURL;
        //登録済みライセンス
        private static String m_strLicenseKey;
        // 親フォーム
        private Form_main m_ParentFormOBJ;
        #endregion

        #region メソッド

        /// <summary>
        /// Must be set before either button is clicked, because both click handlers dereference the
        /// parent form without a null check.
        /// </summary>
        public Form_main ParentFormOBJ
        {
            set { m_ParentFormOBJ = value; }
            get { return m_ParentFormOBJ; }
        }
        #endregion
        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc_license()
        {
            // Builds the designer controls; the license values are filled later in the Load
            // handler, not here.
            InitializeComponent();
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// メインフォームロード時の処理
        /// </summary>
        private void uc_license_Load(object sender, EventArgs e)
        {
            //ライセンスキー表示
            txLicenseKey.Text = CDataCommon.LicenseKey;


            //ライセンスの有効チェック
            if (CLicense.IsValidLicense)
            {
                //ライセンスが完全永久ライセンスの場合  登録ボタンを不活性化する
                if (CLicense.CS_GetLicenseType(CDataCommon.LicenseKey).Equals('Z'))
                {
                    // Only a valid license of type 'Z' disables registration here; any other case
                    // leaves the button in its designer state, which is enabled.
                    btRegistLicense.Enabled = false;
                }
            }

            //バージョン表示
            lbVersionInfo.Text = CDataCommon.VersionInfo;
            //ライセンス有効期限表示
            lbLicenseTerm.Text = CDataCommon.LicenseTerm;
            //ライセンス数表示
            lbLicenseCount.Text = CLicense.LicenseCount.ToString();

            //レジストリからサポートページURLを取得

            int iResult = CComFunc.GetRegistryKey("SOFTWARE\\MeltaTra\\ecoMinder-FE\\", "URL", out m_strSupportPageURL);

            // GetRegistryKey returns 0 on success and assigns the address through its out
            // parameter into the static field that the link handler later reads.
            switch (iResult)
            {
                case 0:
                    // A successful read can still yield an empty value, which is treated the same
                    // as a failed read.
                    if (string.IsNullOrEmpty(m_strSupportPageURL) == true)
                    {
                        //設定ファイルに異常が発生した場合、規定値
                        m_strSupportPageURL = m_strDfSupportPageURL;
                    }
                    break;
                //レジストリからの取得に失敗した場合、規定値
                default:
                    // Any nonzero result, whatever its cause, falls back to the built-in address,
                    // so the link text is never left unset.
                    m_strSupportPageURL = m_strDfSupportPageURL;
                    break;
            }
            //サポートページURLを表示
            llShowSupportPage.Text = m_strSupportPageURL;
        }
        /// <summary>
        /// サポートページリンククリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llSupportPageURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marked visited before the launch is attempted, so it shows as visited even if the
            // browser cannot be started.
            llShowSupportPage.LinkVisited = true;

            string strPath;

            // The empty value name reads the key's default value, which holds the shell command
            // line for opening http addresses.
            int iResult = GetRegistryClassesRoot("http\\shell\\open\\command", string.Empty, out strPath);
            try
            {
                // A nonzero result means the command could not be read; the click then does
                // nothing and shows no message.
                if (iResult == 0)
                {
                    // The executable path from the registry is started with the support address as
                    // its only argument.
                    System.Diagnostics.Process.Start(strPath, m_strSupportPageURL);
                }
            }
            catch (Exception ex)
            {
                // A failed launch is written to the trace and reported with message 3014 instead
                // of being rethrown.
                TraceOBJ.Error(ex.Message);
                MessageBox.Show(CMessage.CS_GetMessage(3014),
                                emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// ライセンス登録ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRegisterLicense_Click(object sender, EventArgs e)
        {
            //ライセンス登録ダイアログを表示
            UserControl_licenseRegist form = new UserControl_licenseRegist();

            // Any result other than OK, such as closing the dialog, leaves every displayed value
            // unchanged.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                //有効なライセンスの場合
                if (CLicense.CS_IsValidLicense())
                {
                    // If the key cannot be fetched, the key box keeps its old text, but version,
                    // term and count below are still refreshed.
                    if (ClientOBJ.GetLicenseKey(ref m_strLicenseKey) == 0)
                    {
                        //登録済みライセンスに登録
                        CDataCommon.LicenseKey = m_strLicenseKey;
                        //ライセンスキー表示
                        txLicenseKey.Text = CDataCommon.LicenseKey;
                    }

                    //バージョン情報
                    CDataCommon.VersionInfo = emFE_gui_MainWindow.Properties.Resources.com_SystemNameClient + CDataCommon.VersionNo;
                    // 実行ボタン
                    m_ParentFormOBJ.btn_jikkou.Image = emFE_gui_MainWindow.Properties.Resources.btn_jikkou1;
                    // The execute button image on the parent form is switched to its active image
                    // only on this path; the other main buttons are left as they are.
                    lbVersionInfo.Text = CDataCommon.VersionInfo;
                    //ライセンス有効期限
                    if (CLicense.LicenseType.Equals('Z'))
                    {
                        // A 'Z' type license shows the fixed unlimited-term text and blocks
                        // further registration.
                        btRegistLicense.Enabled = false;
                        CDataCommon.LicenseTerm = emFE_gui_MainWindow.Properties.Resources.license_msg_Infinite;
                    }
                    else
                    {
                        // Any other valid type shows the term from CLicense and keeps registration
                        // open so the key can be replaced.
                        btRegistLicense.Enabled = true;
                        CDataCommon.LicenseTerm = CLicense.LicenseTerm;
                    }
                    //ライセンス有効期限表示
                    lbLicenseTerm.Text = CDataCommon.LicenseTerm;

                    // ライセンス期限
                    m_ParentFormOBJ.toolStripStatusLabel_licence.Text = emFE_gui_MainWindow.Properties.Resources.license_ts_LicenseTerm + CDataCommon.LicenseTerm;

                    //ライセンス数表示
                    lbLicenseCount.Text = CLicense.LicenseCount.ToString();
                }
            }
        }

        /// <summary>
        /// ライセンス解除ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancelLicense_Click(object sender, EventArgs e)
        {
            //ライセンス解除ダイアログを表示
            UserControl_licenseCancel form = new UserControl_licenseCancel();

            // The display is reset only when the license is actually invalid after the dialog; if
            // it is still valid, nothing on screen changes.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                //無効なライセンスの場合
                if (!CLicense.CS_IsValidLicense())
                {
                    //解除時処理
                    // 実行
                    m_ParentFormOBJ.btn_jikkou.Image = emFE_gui_MainWindow.Properties.Resources.btn_jikkou_invalid;
                    // 整理
                    m_ParentFormOBJ.btn_seiri.Image = emFE_gui_MainWindow.Properties.Resources.btn_seiri_invalid;
                    // レポート
                    m_ParentFormOBJ.btn_report.Image = emFE_gui_MainWindow.Properties.Resources.btn_report_invalid;

                    //ライセンス登録ボタンを有効化
                    btRegistLicense.Enabled = true;
                    //登録済みライセンスクリア
                    CDataCommon.LicenseKey = string.Empty;
                    //ライセンスキー表示
                    txLicenseKey.Text = CDataCommon.LicenseKey;
                    //バージョン情報
                    CDataCommon.VersionInfo = emFE_gui_MainWindow.Properties.Resources.com_SystemNameClient + CDataCommon.VersionNo;
                    //バージョン表示
                    lbVersionInfo.Text = CDataCommon.VersionInfo;
                    //ライセンス有効期限
                    CDataCommon.LicenseTerm = emFE_gui_MainWindow.Properties.Resources.license_msg_unregist;
                    //ライセンス有効期限表示
                    lbLicenseTerm.Text = CDataCommon.LicenseTerm;

                    //スタータス情報
                    m_ParentFormOBJ.toolStripStatusLabel_licence.Text = CDataCommon.LicenseTerm;

                    //ライセンス数表示
                    lbLicenseCount.Text = CLicense.LicenseCount.ToString();
                }
            }
        }

        /// <summary>
        /// HKEY_CLASSES_ROOT配下のキーから値を取得
        /// </summary>
        /// <param name="strKeyName">HKEY_CLASSES_ROOT以下のパス</param>
        /// <param name="strGetValueName">取得する値の名前</param>
        /// <param name="strValue">取得した文字列格納用の文字列型</param>
        /// <returns>判定値</returns>
        public static int GetRegistryClassesRoot(string strKeyName, string strGetValueName, out String strValue)
        {
            // Assigned first so the out parameter has a defined value on every path, including the
            // catch.
            strValue = "";
            int iReturn = 0;
            // A local trace object is needed because this static method cannot reach the instance
            // field.
            CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // OpenSubKey returns null for a missing key; the GetValue call then throws and the
                // method returns -1 through the catch, as it does when the value is absent and
                // ToString is called on null.
                RegistryKey oKey = Registry.ClassesRoot.OpenSubKey(strKeyName);

                strValue = oKey.GetValue(strGetValueName).ToString();

                strValue = strValue.Trim();

                // An empty value also ends in the catch, because indexing the first character of
                // an empty string throws.
                if (strValue.Length == 0)
                {
                    iReturn = -1;
                }

                // A quoted executable path is cut after its closing quote, keeping both quotes: a
                // command such as "C:\b\web.exe" -- "%1" becomes "C:\b\web.exe". An unquoted
                // value, or one with no closing quote, is kept whole.
                if (strValue[0] == '"')
                {
                    int iPsn = strValue.IndexOf('"', 1);

                    if (iPsn != -1)
                    {
                        strValue = strValue.Substring(0, iPsn + 1);
                    }
                }

                oKey.Close();

                // Reaching this line means a non-empty value was read and trimmed, so the result
                // is success.
                iReturn = 0;
            }
            catch (Exception ex)
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(6001, ex));
                iReturn = -1;
            }
            return iReturn;
        }
        #endregion
    }
}
