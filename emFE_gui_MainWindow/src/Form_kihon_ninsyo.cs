/*
 * A modal dialog that edits the user ID, password and domain used to log on to the shared server
 * holding the storage folder. The constructor fills the text boxes from the caller's values and
 * keeps the storage folder path. The check button tests the typed credentials against that folder
 * through CClient without storing them. OK asks for confirmation, then copies the three texts into
 * the public fields and sets m_IsCheckOK. The caller reads the fields after ShowDialog only when
 * that flag is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using emFE_com_Trace;
using emFE_com_Message;
using emFE_api_InterfaceObj;
using emFE_api_Client;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Page;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// Form_kihon_ninsyo の概要の説明です。
    /// </summary>
    
    public class Form_kihon_ninsyo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only in button_ok_Click and never cleared, so it stays false after Cancel or after a
        /// declined confirmation.
        /// </summary>
        public bool m_IsCheckOK;    // チェックOKのときにのみ値取得をさせる

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private GroupBox gbox_hokan;
        private TextBox textBox_UserId;
        private Label label6;
        private Label label7;
        private Label label8;
        private Button button_ok;
        private Button button2;
        private Label label1;
        private Button button_ninsyo;
        private TextBox textBox_Domain;
        private TextBox textBox_Pasword;
        /// <summary>
        /// Used only by button_ninsyo_Click; each dialog instance has its own client.
        /// </summary>
        private CClient client = new CClient();

        /// <summary>
        /// Used only as the folder to test in button_ninsyo_Click; the dialog never changes it.
        /// </summary>
        private string m_HokanFldPath = "";
        /// <summary>
        /// These stay empty until the user confirms OK. After Cancel they hold "" whatever was
        /// passed to the constructor.
        /// </summary>
        public string m_UserID = "";
        public string m_Password = "";
        public string m_Domain = "";

        // コンストラクタ
        public Form_kihon_ninsyo(string userid, string password, string domain, string HokanFldPath)
        {
            // Must run first, because the text boxes assigned below are created inside
            // InitializeComponent.
            InitializeComponent();

            // MaxLength only limits typing, so longer values passed in are shown in full.
            this.textBox_UserId.Text = userid;
            this.textBox_Pasword.Text = password;
            this.textBox_Domain.Text = domain;
            m_HokanFldPath = HokanFldPath;
        }

        // OKボタン処理
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Answering Cancel here skips the block below, so nothing is copied and the dialog
            // keeps the user's edits.
            DialogResult result = MessageBox.Show(CMessage.CS_GetMessage(2102), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (result == DialogResult.OK)
            {
                // Values are copied only when the confirmation answer is OK. On Cancel the dialog
                // stays open for more edits.
                this.m_IsCheckOK = true;
                this.m_UserID = this.textBox_UserId.Text;
                this.m_Password = this.textBox_Pasword.Text;
                this.m_Domain = this.textBox_Domain.Text;

                // button_ok has no DialogResult, so closing a modal form this way makes ShowDialog
                // return Cancel even on success; callers must test m_IsCheckOK instead of the
                // return value.
                this.Close();
            }
        }

        // キャンセルボタン処理
        private void button2_Click(object sender, EventArgs e)
        {
            // 画面を閉じる
            this.Close();
        }

        // 確認ボタン処理
        private void button_ninsyo_Click(object sender, EventArgs e)
        {

            // Filled through the ref argument only when GetUncPath reports success.
            string uncPath = "";
            string targetPath ="";
            // If the storage folder converts to a UNC path, that path is checked. Otherwise the
            // path is checked as given.
            if (CComFunc.GetUncPath(m_HokanFldPath, ref uncPath) == CMessage.C_RET_OK)
            {
                targetPath = uncPath;
            }
            else
            {
                targetPath = m_HokanFldPath;
            }

            // The check uses the current text box contents, so it works before OK and leaves the
            // returned fields unchanged.
            int ret = client.CheckNetworkFolder(targetPath, this.textBox_UserId.Text, this.textBox_Pasword.Text, this.textBox_Domain.Text);

            // Results 0 and 1 both count as success. Result 2 shows the same failure text as other
            // codes, but with a warning icon instead of an error icon.
            if (ret == 0 || ret == 1)
            {
                MessageBox.Show(CMessage.CS_GetMessage(2104), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }else if( ret == 2)
            {
                MessageBox.Show(CMessage.CS_GetMessage(2040), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(CMessage.CS_GetMessage(2040), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // キーダウン
        private void Form_kihon_ninsyo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does any work.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_kihon_ninsyo));
            this.gbox_hokan = new System.Windows.Forms.GroupBox();
            this.textBox_Pasword = new System.Windows.Forms.TextBox();
            this.textBox_Domain = new System.Windows.Forms.TextBox();
            this.button_ninsyo = new System.Windows.Forms.Button();
            this.textBox_UserId = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gbox_hokan.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox_hokan
            // 
            this.gbox_hokan.Controls.Add(this.textBox_Pasword);
            this.gbox_hokan.Controls.Add(this.textBox_Domain);
            this.gbox_hokan.Controls.Add(this.button_ninsyo);
            this.gbox_hokan.Controls.Add(this.textBox_UserId);
            this.gbox_hokan.Controls.Add(this.label6);
            this.gbox_hokan.Controls.Add(this.label7);
            this.gbox_hokan.Controls.Add(this.label8);
            this.gbox_hokan.Location = new System.Drawing.Point(11, 35);
            this.gbox_hokan.Name = "gbox_hokan";
            this.gbox_hokan.Size = new System.Drawing.Size(377, 100);
            this.gbox_hokan.TabIndex = 0;
            this.gbox_hokan.TabStop = false;
            this.gbox_hokan.Text = "保管フォルダ";
            // 
            // textBox_Pasword
            // 
            this.textBox_Pasword.Location = new System.Drawing.Point(79, 60);
            this.textBox_Pasword.MaxLength = 130;
            this.textBox_Pasword.Name = "textBox_Pasword";
            this.textBox_Pasword.Size = new System.Drawing.Size(100, 19);
            this.textBox_Pasword.TabIndex = 3;
            this.textBox_Pasword.UseSystemPasswordChar = true;
            // 
            // textBox_Domain
            // 
            this.textBox_Domain.Location = new System.Drawing.Point(263, 24);
            this.textBox_Domain.MaxLength = 20;
            this.textBox_Domain.Name = "textBox_Domain";
            this.textBox_Domain.Size = new System.Drawing.Size(100, 19);
            this.textBox_Domain.TabIndex = 2;
            // 
            // button_ninsyo
            // 
            this.button_ninsyo.Location = new System.Drawing.Point(263, 56);
            this.button_ninsyo.Name = "button_ninsyo";
            this.button_ninsyo.Size = new System.Drawing.Size(100, 23);
            this.button_ninsyo.TabIndex = 4;
            this.button_ninsyo.Text = "認証チェック";
            this.button_ninsyo.UseVisualStyleBackColor = true;
            this.button_ninsyo.Click += new System.EventHandler(this.button_ninsyo_Click);
            // 
            // textBox_UserId
            // 
            this.textBox_UserId.Location = new System.Drawing.Point(79, 24);
            this.textBox_UserId.MaxLength = 25;
            this.textBox_UserId.Name = "textBox_UserId";
            this.textBox_UserId.Size = new System.Drawing.Size(100, 19);
            this.textBox_UserId.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.TabIndex = 65;
            this.label6.Text = "パスワード:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(186, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 48);
            this.label7.TabIndex = 67;
            this.label7.Text = "ドメイン名\r\n(ドメイン環境のみ必須):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 12);
            this.label8.TabIndex = 63;
            this.label8.Text = "ユーザID:";
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(197, 141);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(86, 22);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(302, 141);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 22);
            this.button2.TabIndex = 2;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "共有サーバへログイン時の認証情報を指定します。";
            // 
            // Form_kihon_ninsyo
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(403, 173);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbox_hokan);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_kihon_ninsyo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "認証情報";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_kihon_ninsyo_KeyDown);
            this.gbox_hokan.ResumeLayout(false);
            this.gbox_hokan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
