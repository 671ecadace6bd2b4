/*
 * Settings screen shell for mail notification: it lays out a header, a save button and a white
 * panel, and puts one uc_mail_sub inside that panel. Loading and saving share the config field.
 * myLoad fills it from the service through CClient and hands it to the sub control. The save
 * handler lets the sub control write its values back into that same object, then sends it with
 * PutConfiguration. Only a return value of 0 counts as success; any other value or an exception
 * ends in the error dialog.
 */
using System;
using System.Windows.Forms;
using emFE_com_Message;
using emFE_com_Trace;
using emFE_api_Client;
using emFE_api_InterfaceObj;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// メール通知設定画面（uc_mail_sub を保持する外枠パネル）
    /// </summary>
    public class uc_mail : UserControl
    {
        #region フィールド
        private const string m_className = "uc_mail";

        CClient client = new CClient();
        CConfig config = new CConfig();
        uc_mail_sub sub = new uc_mail_sub();

        private Button button_save;
        private Panel panel_mail_main;
        private Panel panel_mail_header;
        private Label label1;
        #endregion

        /// <summary>
        /// コンストラクタ（Form_main はこの画面の読込処理を呼ばないため、生成時にコンフィグ情報を表示する）
        /// </summary>
        public uc_mail()
        {
            InitializeComponent();

            // メインパネルにサブコントロールをポジショニング
            panel_mail_main.Controls.Clear();
            // The panel is cleared first so that it holds only the sub control.
            panel_mail_main.Controls.Add(sub);

            myLoad();
        }

        /// <summary>
        /// コンフィグ情報を取得してサブコントロールに表示する
        /// </summary>
        public void myLoad()
        {
            client.GetConfiguration(ref this.config);
            sub.SetDisp(this.config);
        }

        /// <summary>
        /// 保存ボタン押下処理（サブコントロールの内容をコンフィグ情報に戻してサービスに保存する）
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Starts at -1 so that an exception from getDisp or PutConfiguration falls through to
            // the error dialog.
            int iRet = -1;
            try
            {
                // ポート番号が数値でない場合は getDisp が例外を投げる
                sub.getDisp(ref this.config);
                iRet = client.PutConfiguration(this.config);
            }
            catch (Exception ex)
            {
                TraceObj.Error(ex.Message);
            }

            if (iRet == 0)
            {
                // The message joins two fragments, giving 「設定の保存に成功しました。」.
                MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_Sucsess), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                TraceObj.Error(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err));
                MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the fixed layout and wires the save button's Click to button_save_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_save = new System.Windows.Forms.Button();
            this.panel_mail_main = new System.Windows.Forms.Panel();
            this.panel_mail_header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_mail_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(371, 521);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 2;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panel_mail_main
            // 
            this.panel_mail_main.BackColor = System.Drawing.Color.White;
            this.panel_mail_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_mail_main.Location = new System.Drawing.Point(3, 83);
            this.panel_mail_main.Name = "panel_mail_main";
            this.panel_mail_main.Size = new System.Drawing.Size(448, 434);
            this.panel_mail_main.TabIndex = 1;
            // 
            // panel_mail_header
            // 
            this.panel_mail_header.Controls.Add(this.label1);
            this.panel_mail_header.Location = new System.Drawing.Point(1, 4);
            this.panel_mail_header.Name = "panel_mail_header";
            this.panel_mail_header.Size = new System.Drawing.Size(443, 69);
            this.panel_mail_header.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル移動の結果をメールで通知する設定をします。";
            // 
            // uc_mail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_mail_main);
            this.Controls.Add(this.panel_mail_header);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_mail_header.ResumeLayout(false);
            this.panel_mail_header.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
