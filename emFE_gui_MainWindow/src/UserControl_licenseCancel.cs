/*
 * Shows a dialog that takes a license release key, strips its hyphens and, only when CLicense
 * reports the key type as 'Q', passes it to CLicense.CS_RegisterLicense, which performs the
 * release. The release button is enabled only while the key box has text, and the form's
 * AcceptButton and CancelButton are the release and cancel buttons. The result code picks one of
 * several message boxes. Only success clears the key held by CClient, sets DialogResult to OK and
 * closes. Some failures close the dialog, and others leave it open with focus back on the key box
 * so the key can be corrected.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using emFE_api_Client;
using emFE_com_Trace;
using emFE_com_License;
using emFE_com_Message;


namespace emFE_gui_MainWindow
{


    /// <summary>
    /// 設定メイン画面からのライセンス解除を行うフォーム
    /// </summary>
    public class UserControl_licenseCancel : Form
    {
        #region クラス変数
        
        /// <summary>画面クラス名</summary>
        private const string m_className = "UserControl_licenseCancel";
        /// <summary>APIクライアントクラスの定義</summary>
        private CClient ClientOBJ = new CClient();
        /// <summary>Traceクラスの定義クラスの定義</summary>
        private CTrace TraceOBJ = new CTrace( "UserControl_licenseCancel", MethodBase.GetCurrentMethod().Name );
        
        /// <summary>ライセンスキー文字列</summary>
        string m_strLicenseKey;

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>入力案内ラベル</summary>
        private System.Windows.Forms.Label lbInputLicense;
        /// <summary>キャンセルボタン</summary>
        private System.Windows.Forms.Button btCancel;
        /// <summary>解除ボタン</summary>
        private System.Windows.Forms.Button btUnregist;
        /// <summary>ライセンス解除キー入力欄</summary>
        private System.Windows.Forms.TextBox txLicenseKey;

        #endregion
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControl_licenseCancel()
        {
            // InitializeComponent must run first so that the controls exist and the Load, Click
            // and TextChanged handlers are attached before the form is shown.
            this.InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this guard skips
            // it; the child controls are still disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_licenseCancel));
            this.lbInputLicense = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btUnregist = new System.Windows.Forms.Button();
            this.txLicenseKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbInputLicense
            // 
            this.lbInputLicense.AutoSize = true;
            this.lbInputLicense.Location = new System.Drawing.Point(11, 18);
            this.lbInputLicense.Name = "lbInputLicense";
            this.lbInputLicense.Size = new System.Drawing.Size(190, 12);
            this.lbInputLicense.TabIndex = 20;
            this.lbInputLicense.Text = "ライセンス解除キーを入力してください。 ";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(393, 84);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(86, 22);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btUnregist
            // 
            this.btUnregist.Enabled = false;
            this.btUnregist.Location = new System.Drawing.Point(301, 84);
            this.btUnregist.Name = "btUnregist";
            this.btUnregist.Size = new System.Drawing.Size(86, 22);
            this.btUnregist.TabIndex = 1;
            this.btUnregist.Text = "解除";
            this.btUnregist.UseVisualStyleBackColor = true;
            this.btUnregist.Click += new System.EventHandler(this.btUnregist_Click);
            // 
            // txLicenseKey
            // 
            this.txLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txLicenseKey.Location = new System.Drawing.Point(12, 41);
            this.txLicenseKey.Name = "txLicenseKey";
            this.txLicenseKey.Size = new System.Drawing.Size(755, 19);
            this.txLicenseKey.TabIndex = 0;
            this.txLicenseKey.TextChanged += new System.EventHandler(this.txLicenseKey_TextChanged);
            // 
            // UserControl_licenseCancel
            // 
            this.AcceptButton = this.btUnregist;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(778, 121);
            this.ControlBox = false;
            this.Controls.Add(this.txLicenseKey);
            this.Controls.Add(this.btUnregist);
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
            this.Text = "ライセンス解除";
            this.Load += new System.EventHandler(this.UserControl_licenseCancel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 画面ロード時の初期化を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_licenseCancel_Load(object sender, EventArgs e)
        {
            // ライセンス解除キー入力欄にフォーカスをもたせる
            this.ActiveControl = this.txLicenseKey;
        }
        
        
        /// <summary>
        /// OKボタン押下時に、ライセンス解除を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUnregist_Click(object sender, EventArgs e)
        {
            // ハイフンを取り除いて、ライセンス登録に必要な文字列にする
            m_strLicenseKey = this.txLicenseKey.Text.Replace("-", string.Empty);
            
            // エラーコード初期化
            CLicense.LicenseResult nResult = 0;

            // ライセンスキーの種類が「Q（解除キー）」なら、解除処理を行う。それ以外ならエラー。
            if (CLicense.CS_GetLicenseType(m_strLicenseKey) == 'Q')
            {
                // CLicenseクラスにあるクラスを呼び出し、ライセンス解除処理を行う
                nResult = CLicense.CS_RegisterLicense(m_strLicenseKey);
                // nResult decides both the message and whether the dialog stays open: NOERROR,
                // NO_LICENSE, ALREADY_REGISTERED, REVOCATION_UNKNOWN and ERROR_LICENSE_EDITION_NG
                // close it, while INVALID_LICENSE and any other value keep it open for another
                // try.
                switch (nResult)
                {
                    // The key is cleared through CClient before the message box. A nonzero return
                    // from SetLicenseKey is only written to the trace, so the success message and
                    // the OK result still follow.
                    case CLicense.LicenseResult.NOERROR:
                        //  ライセンス登録解除に成功
                        // ライセンスキーをクリアし、再接続を行う
                        if (ClientOBJ.SetLicenseKey(string.Empty) != 0)
                        {
                            // 例外処理
                            TraceOBJ.Error(emFE_com_Message.CMessage.CS_GetMessage(3008));	// ライセンスキーの再設定に失敗しました。 
                        }

                        // 「ライセンスの解除に成功しました。再起動することでアプリケーションが起動できます。」と表示する
                        MessageBox.Show(CMessage.CS_GetMessage(3004), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Information);	// ライセンス解除に成功しました

                        // No other path in this method sets DialogResult to OK, so only a
                        // successful release reaches the caller as OK; the other closing cases
                        // return a different result.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;


                    // The dialog stays open and the typed text is kept so it can be edited; the
                    // default case and the non-'Q' branch end the same way with the same message
                    // ID.
                    case CLicense.LicenseResult.INVALID_LICENSE:
                        //  AXからのエラー内容が不正な場合
                        // 前画面に戻る
                        MessageBox.Show(CMessage.CS_GetMessage(3005), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// ライセンス解除に失敗しました
                        this.txLicenseKey.Focus();
                        break;

                    case CLicense.LicenseResult.NO_LICENSE:
                        // ライセンスが解除不能の場合
                        // エラーメッセージを出す
                        MessageBox.Show(CMessage.CS_GetMessage(3007), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// 登録されていないライセンスのため、解除できません。
                        // The key cannot be released, so the dialog closes rather than offering a
                        // retry with the same key.
                        this.Close();
                        break;

                    case CLicense.LicenseResult.ALREADY_REGISTERED:
                        // 追加発行済みのライセンスは解除不能の場合
                        // エラーメッセージを出す
                        MessageBox.Show(CMessage.CS_GetMessage(3013), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        break;

                    case CLicense.LicenseResult.REVOCATION_UNKNOWN:
                        // 体験版キーは解除不要
                        // エラーメッセージを出す
                        MessageBox.Show(CMessage.CS_GetMessage(3011), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// 体験版ライセンスは解除不要です。
                        this.Close();
                        break;

                    // Shows message 3011, the same ID as the REVOCATION_UNKNOWN case, and closes
                    // the same way.
                    case CLicense.LicenseResult.ERROR_LICENSE_EDITION_NG:
                        // ライセンスのエディションが対応していない場合
                        // エラーメッセージを出す
                        MessageBox.Show(CMessage.CS_GetMessage(3011), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// 体験版ライセンスは解除不要です。
                        this.Close();
                        break;
                        
                    // Any result code not matched above lands here and is handled exactly like
                    // INVALID_LICENSE.
                    default:
                        //  ライセンスの解除に失敗
                        // 前画面に戻す
                        MessageBox.Show(CMessage.CS_GetMessage(3005), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// ライセンス解除に失敗しました
                        this.txLicenseKey.Focus();
                        break;
                }
            }
            else
            {
                //  ライセンスの解除に失敗
                // 前画面に戻す
                MessageBox.Show(CMessage.CS_GetMessage(3005), global::emFE_gui_MainWindow.Properties.Resources.license_bar_unregist, MessageBoxButtons.OK, MessageBoxIcon.Error);	// ライセンス解除に失敗しました
                // A key whose type is not 'Q' never reaches CS_RegisterLicense; it is rejected
                // here and focus goes back to the key box.
                this.txLicenseKey.Focus();
            }
        }
            
            
        /// <summary>
        /// キャンセルボタン押下時に、画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // btCancel also has DialogResult.Cancel, which closes a modally shown form by itself.
            // Calling Close here also closes a form that was shown with Show.
            this.Close();
        }
        
        
        /// <summary>
        /// 文字列変更時にイベント発火
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txLicenseKey_TextChanged(object sender, EventArgs e)
        {
            // 入力欄に値があれば解除ボタンを押せるようにする。
            if (this.txLicenseKey.Text.Length != 0)
            {
                // Any non-empty text enables the button, even text made only of hyphens. For
                // example, "--" enables it but becomes an empty key after the Replace in
                // btUnregist_Click.
                this.btUnregist.Enabled = true;
            }
            else
            {
                this.btUnregist.Enabled = false;
            }
        }    
    }
}
