/*
 * Takes a license key, registers it through CLicense and, on success, saves it through the client.
 * The Register button is enabled only while the text box is non-empty, and Enter triggers it as
 * the accept button. btRegist_Click strips hyphens and rejects keys whose type is 'Q'. It then
 * maps each registration result to a message and one of three outcomes: close with OK, close
 * without OK, or stay open with focus back on the key. The stripped key is held in a static field,
 * so every instance of this form shares it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using emFE_api_Client;
using emFE_com_License;
using emFE_com_Trace;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// ライセンス登録フォーム
    /// </summary>
    public class UserControl_licenseRegist : System.Windows.Forms.Form
    {
        #region コンポーネント デザイナで管理される変数
        /// <summary>
        /// 対象クラス名称
        /// </summary>
        private const string m_className = "UserControl_licenseRegist";

        /// <summary>
        /// 対象クラスのクライアントクラスインスタンス
        /// </summary>
        CClient ClientOBJ = new CClient();

        /// <summary>
        /// 対象クラスのトレースクラスインスタンス
        /// </summary>
        CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

        /// <summary>
        /// ライセンスキー文字列
        /// </summary>
        private static string m_strLicenseKey;
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lbInputLicense;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btRegist;
        private System.Windows.Forms.TextBox txLicenseKey;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_licenseRegist));
            this.lbInputLicense = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btRegist = new System.Windows.Forms.Button();
            this.txLicenseKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbInputLicense
            // 
            this.lbInputLicense.AutoSize = true;
            this.lbInputLicense.Location = new System.Drawing.Point(10, 18);
            this.lbInputLicense.Name = "lbInputLicense";
            this.lbInputLicense.Size = new System.Drawing.Size(166, 12);
            this.lbInputLicense.TabIndex = 0;
            this.lbInputLicense.Text = "ライセンスキーを入力してください。 ";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(164, 80);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(86, 22);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btRegist
            // 
            this.btRegist.Enabled = false;
            this.btRegist.Location = new System.Drawing.Point(68, 80);
            this.btRegist.Name = "btRegist";
            this.btRegist.Size = new System.Drawing.Size(86, 22);
            this.btRegist.TabIndex = 2;
            this.btRegist.Text = "登録";
            this.btRegist.UseVisualStyleBackColor = true;
            this.btRegist.Click += new System.EventHandler(this.btRegist_Click);
            // 
            // txLicenseKey
            // 
            this.txLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txLicenseKey.Location = new System.Drawing.Point(12, 41);
            this.txLicenseKey.Name = "txLicenseKey";
            this.txLicenseKey.Size = new System.Drawing.Size(295, 19);
            this.txLicenseKey.TabIndex = 1;
            this.txLicenseKey.TextChanged += new System.EventHandler(this.txLicenseKey_TextChanged);
            // 
            // UserControl_licenseRegist
            // 
            this.AcceptButton = this.btRegist;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(319, 121);
            this.ControlBox = false;
            this.Controls.Add(this.txLicenseKey);
            this.Controls.Add(this.btRegist);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbInputLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = m_className;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンス登録";
            this.Load += new System.EventHandler(this.UserControl_licenseRegist_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControl_licenseRegist()
        {
            InitializeComponent();
        }

        #region イベント処理

        #region フォーム Load
        /// <summary>
        /// フォーム ロード
        /// </summary>
        private void UserControl_licenseRegist_Load(object sender, EventArgs e)
        {
            // Focus starts in the key box so that typing can begin at once.
            this.ActiveControl=this.txLicenseKey;
        }
        #endregion

        #region 登録 Click
        /// <summary>
        /// 登録 Click
        /// </summary>
        private void btRegist_Click(object sender, EventArgs e)
        {
            #region ライセンスチェック
            // '-'を消して、格納する
            m_strLicenseKey = this.txLicenseKey.Text.Replace("-", string.Empty);

            // 登録
            CLicense.LicenseResult i_uiLicenseResult = 0;

            // Hyphens are already removed here, so "AAAA-BBBB" is tested as "AAAABBBB", and a key
            // made only of hyphens arrives as an empty string.
            if (CLicense.CS_GetLicenseType(m_strLicenseKey) != 'Q')      //'Q'は30日感謝版であり、eFileViewでは存在しない。ライセンス仕様書参照
            {
                i_uiLicenseResult = CLicense.CS_RegisterLicense(m_strLicenseKey);

                switch (i_uiLicenseResult)
                {
                    // If saving the key through the client fails, that is only logged: the user
                    // still sees the success message and the dialog closes with OK.
                    case CLicense.LicenseResult.NOERROR:
                        // ライセンスファイル出力
                        if (ClientOBJ.SetLicenseKey(m_strLicenseKey) != 0)
                        {
                            //アプリログ記録
                            TraceOBJ.Error(CMessage.CS_GetMessage(3008));
                        }

                        MessageBox.Show(CMessage.CS_GetMessage(3001), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // This is the only path that sets DialogResult to OK.
                        DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    // Input errors keep the dialog open and return focus to the key box for
                    // correction.
                    case CLicense.LicenseResult.INVALID_LICENSE:
                        MessageBox.Show(CMessage.CS_GetMessage(3002), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txLicenseKey.Focus();
                        return;
                    case CLicense.LicenseResult.ALREADY_REGISTERED:
                        MessageBox.Show(CMessage.CS_GetMessage(3003), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txLicenseKey.Focus();
                        return;
                    // This result and the ones below it up to the default case close the dialog
                    // without setting OK.
                    case CLicense.LicenseResult.LICLIB_INVALID_SYSTEMTIME:
                        MessageBox.Show(CMessage.CS_GetMessage(3006), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    case CLicense.LicenseResult.REVOKED:
                        MessageBox.Show(CMessage.CS_GetMessage(3013), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    case CLicense.LicenseResult.NO_LICENSE:
                        MessageBox.Show(CMessage.CS_GetMessage(3010), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    // This shows the same message as NO_LICENSE. Using break instead of return has
                    // the same effect, because nothing follows the switch.
                    case CLicense.LicenseResult.REVOCATION_UNKNOWN:
                        MessageBox.Show(CMessage.CS_GetMessage(3010), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        break;
                    // Any other result is treated like an invalid key, and the dialog stays open.
                    default:
                        MessageBox.Show(CMessage.CS_GetMessage(3002), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txLicenseKey.Focus();
                        return;
                }
            }
            else
            {
                // A key of type 'Q' gets the invalid-key message, and the dialog stays open.
                MessageBox.Show(CMessage.CS_GetMessage(3002), Properties.Resources.license_bar_regist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txLicenseKey.Focus();
            }
            #endregion
        }
        #endregion

        #region キャンセル Click
        /// <summary>
        /// キャンセル Click
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel and makes it the form's
            // CancelButton, so pressing Escape ends here too.
            this.Close();
        }
        #endregion

        #region ライセンスキー 文字列変化
        /// <summary>
        /// ライセンスキー 文字列変化
        /// </summary>
        private void txLicenseKey_TextChanged(object sender, EventArgs e)
        {
            // The test uses the length of the raw text, hyphens included, so a lone "-" enables
            // the button.
            if (this.txLicenseKey.Text.Length != 0)
            {
                this.btRegist.Enabled = true;
            }
            else
            {
                this.btRegist.Enabled = false;
            }
        }
        #endregion

        #endregion
    }
}
