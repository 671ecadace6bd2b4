/*
 * Shows a modal dialog for editing a user setting's name, prefilled with the current name and with
 * a prompt chosen by the setting passed in. OK checks the text with ASCII spaces removed. If it is
 * blank or longer than 40 characters, an error is shown and the dialog stays open. Otherwise the
 * unstripped text goes to m_Name, m_CheckName becomes true and the form closes. Cancel clears
 * m_Name, and the caller reads the two public fields once the dialog has closed.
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
	/// ユーザ設定用画面
	/// </summary>
    public class Form_name_reg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts false; only the OK path with a valid name sets it true, and the error paths set
        /// it false again.
        /// </summary>
        public bool m_CheckName;    // true：格納  false：未格納
        /// <summary>
        /// Holds the text exactly as typed, spaces included: " ab " is checked as "ab" but stored
        /// as " ab ".
        /// </summary>
        public string m_Name = "";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private TextBox textBox_NameEdit;
        private Button button_Can;
        private Button button_ok;
        private Label label_SetteiHeader;
        private Label label_expSettei;

        public Form_name_reg(E_Settei indexNo, string selectName)
        {
            InitializeComponent();


            this.button_Can.DialogResult = DialogResult.Cancel;

            // Only the three known settings change the prompt; any other value leaves the
            // designer's default text in place.
            switch (indexNo)
            {
                case E_Settei.setting1:
                    this.label_expSettei.Text = Properties.Resources.namerg_exp_Setting1;
                    break;

                case E_Settei.setting2:
                    this.label_expSettei.Text = Properties.Resources.namerg_exp_Setting2;
                    break;

                case E_Settei.setting3:
                    this.label_expSettei.Text = Properties.Resources.namerg_exp_Setting3;
                    break;

                default:
                    break;
            }

            // The initial name is assigned in code, so the text box's MaxLength does not cut it
            // short; UserSettei_Check still catches an overlong name.
            this.textBox_NameEdit.Text = selectName;
        }

        /// <summary>
        /// The OK button has no DialogResult, so a failed check leaves the form open and Close()
        /// runs only after a valid name.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // OKを押した場合
            int checkKekka = UserSettei_Check(this.textBox_NameEdit.Text.Replace(" ", ""));
            switch (checkKekka)
            {
                // エラーなし
                case CMessage.C_RET_OK:
                    m_Name = this.textBox_NameEdit.Text;
                    m_CheckName = true;
                    Close();
                    break;

                // 指定設定名の未入力エラー
                case CMessage.C_ERR_VAL_REQUIRED:
                    MessageBox.Show( CMessage.CS_GetMessage(2041), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    
                    m_CheckName = false;
                    // Focus goes back to the text box so the user can correct the name straight
                    // away.
                    this.ActiveControl = this.textBox_NameEdit;
                    
                    // 格納フラグをリセットして、RETURNさせる
                    m_CheckName = false;  

                    break;

                // 指定設定名の文字数オーバエラー
                case CMessage.C_ERR_VAL_TOO_LENGTH:
                    MessageBox.Show( CMessage.CS_GetMessage(2041), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ActiveControl = this.textBox_NameEdit;
                    
                    // 格納フラグをリセットして、RETURNさせる
                    m_CheckName = false;  

                    break;
            }
        }

        /// <summary>
        /// Runs just before the Cancel button's DialogResult closes the form; Escape reaches it
        /// too, because this button is the form's CancelButton.
        /// </summary>
        private void button_Can_Click(object sender, EventArgs e)
        {
            m_Name = "";
        }

        /// <summary>
        /// 設定名の入力チェック
        /// </summary>
        private int UserSettei_Check(string setteiName)
        {
            // Also reached when the entry is only ASCII spaces, because those are stripped before
            // the call; full-width spaces are not removed and count as text.
            if (setteiName == "")
            {
                return CMessage.C_ERR_VAL_REQUIRED;
            }
            // The length counted here is after stripping, so " abc " counts as 3 characters, not
            // 5.
            if (setteiName.Length > 40)
            {
                return CMessage.C_ERR_VAL_TOO_LENGTH;
            }

            return CMessage.C_RET_OK;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_name_reg));
            this.textBox_NameEdit = new System.Windows.Forms.TextBox();
            this.button_Can = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_SetteiHeader = new System.Windows.Forms.Label();
            this.label_expSettei = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_NameEdit
            // 
            this.textBox_NameEdit.Location = new System.Drawing.Point(71, 53);
            this.textBox_NameEdit.MaxLength = 40;
            this.textBox_NameEdit.Name = "textBox_NameEdit";
            this.textBox_NameEdit.Size = new System.Drawing.Size(178, 19);
            this.textBox_NameEdit.TabIndex = 64;
            // 
            // button_Can
            // 
            this.button_Can.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Can.Location = new System.Drawing.Point(174, 96);
            this.button_Can.Name = "button_Can";
            this.button_Can.Size = new System.Drawing.Size(86, 22);
            this.button_Can.TabIndex = 73;
            this.button_Can.Text = "キャンセル";
            this.button_Can.UseVisualStyleBackColor = true;
            this.button_Can.Click += new System.EventHandler(this.button_Can_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(71, 96);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(86, 22);
            this.button_ok.TabIndex = 72;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_SetteiHeader
            // 
            this.label_SetteiHeader.AutoSize = true;
            this.label_SetteiHeader.Location = new System.Drawing.Point(22, 56);
            this.label_SetteiHeader.Name = "label_SetteiHeader";
            this.label_SetteiHeader.Size = new System.Drawing.Size(43, 12);
            this.label_SetteiHeader.TabIndex = 74;
            this.label_SetteiHeader.Text = "設定名:";
            // 
            // label_expSettei
            // 
            this.label_expSettei.AutoSize = true;
            this.label_expSettei.Location = new System.Drawing.Point(22, 18);
            this.label_expSettei.Name = "label_expSettei";
            this.label_expSettei.Size = new System.Drawing.Size(173, 12);
            this.label_expSettei.TabIndex = 75;
            this.label_expSettei.Text = "設定1の設定名を指定してください。";
            // 
            // Form_name_reg
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.button_Can;
            this.ClientSize = new System.Drawing.Size(274, 123);
            this.ControlBox = false;
            this.Controls.Add(this.label_expSettei);
            this.Controls.Add(this.label_SetteiHeader);
            this.Controls.Add(this.button_Can);
            this.Controls.Add(this.textBox_NameEdit);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_name_reg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定名編集";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
