/*
 * Hosts the execution settings page. A header shows the active user setting with its read-only
 * target and keep folders, and a panel holds a uc_jikkou_sub that edits the rest. myLoad pulls the
 * configuration from the client into the shared config field, fills the header and the sub, and
 * disables saving when the active setting is invalid. Save validates the sub, pushes its values
 * back through myUpdate and reloads. The active setting lives in the static
 * CDataCommon.SetteiJyokyo; that value minus one is the combo index, and the value itself indexes
 * config.Configs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using emFE_api_InterfaceObj;
using emFE_api_Client;
using emFE_com_Trace;
using emFE_com_Message;
using jalleTro;
using emFE_gui_MainWindow.Page;
using emFE_gui_MainWindow.Class;


namespace emFE_gui_MainWindow
{
    /// <summary>
    /// Summary description for uc_jikkou.
    /// </summary>
    public class uc_jikkou : System.Windows.Forms.UserControl
    {
        private const string m_className = "uc_jikkou";

        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Panel panel_jikkou_main;
        private System.Windows.Forms.Panel panel_jikkou_header;
        private System.Windows.Forms.Label label_settei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_settei;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_TaisyoFldPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_HokanFldPath;

        // 呼出もとから制御される
        public bool m_IsInquiry;

        /// <summary>
        /// Built once at field initialisation with the name of the method running at that time;
        /// myLoad and myUpdate each create a local tracer with their own name, which hides this
        /// one.
        /// </summary>
        CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CClient client = new CClient();
        /// <summary>
        /// Holds the configuration last read by myLoad. myUpdate writes the sub's values into it
        /// before sending, and checkConfigChange compares the sub against it.
        /// </summary>
        private CConfig config = new CConfig();

        private uc_jikkou_sub sub = new uc_jikkou_sub();

        public uc_jikkou()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // After this the main panel's only child is the sub instance, which every delegating
            // method below uses.
            panel_jikkou_main.Controls.Clear();
            panel_jikkou_main.Controls.Add(sub);
        }

        /// <summary>
        /// m_IsInquiry is set only after the sub's call returns, so if that call throws, the flag
        /// keeps its old value.
        /// </summary>
        public void StartJikkouWatchStatusRun()
        {
            // 指定した移動設定を実行するフォルダ監視する（フォルダ監視開始する）
            sub.StartJikkouWatchStatusRun();

            // 監視中フラグ
            m_IsInquiry = true;
        }

        public void StopJikkouWatchStatusRun()
        {
            // 指定した移動設定を実行するフォルダ監視を停止する（フォルダ監視停止する）
            sub.StopJikkouWatchStatusRun();

            // 監視停止フラグ
            m_IsInquiry = false;
        }

        // 初期表示
        public void myLoad()
        {

            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Config情報を取得する（※漏れ防止のため、再設定する）
                client.GetConfiguration(ref config);

                // 共通部画面にデータを設定する
                this.setDisp(config);

                // 固有部画面にデータを設定する
                this.sub.setDisp(config);

                // The same integer indexes config.Configs directly and, minus one, the combo: a
                // value of 2 reads Configs[2] and matches combo item 1.
                int nowSettingEnum = (int)CDataCommon.SetteiJyokyo;

                // 不正な設定値だった場合
                if (config.Configs[nowSettingEnum].IsSettingInvalid
                    || CComFunc.ChkDefaultData(config, CComFunc.getNowSettingEnum()) == false)
                {
                    // Both the save button and the whole sub are disabled, so an invalid setting
                    // can be viewed but neither edited nor saved.
                    button_save.Enabled = false;
                    sub.Enabled = false;

                    return;
                }
                else
                {
                    button_save.Enabled = true;
                    sub.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                //ログ出力(エラー)
                TraceOBJ.Error(CMessage.CS_GetMessage(2044, ex.Message) );

                //メッセージ出力
                MessageBox.Show(CMessage.CS_GetMessage(2044, ex.Message), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Any failure while loading, including one from the client or from either setDisp,
                // ends the whole process once the message box is dismissed.
                Environment.Exit(0);
            }
        }

        // 保存処理
        public bool myUpdate()
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            // False means either the client did not return C_RET_OK (not logged here) or an
            // exception occurred (logged with message 2022); no message box appears here, which
            // leaves that to button_save_Click.
            try
            {
                // 固有画面から設定値を取得
                this.sub.getDisp(ref config);

                //プロコン設定登録
                if (client.PutConfiguration(config) != CMessage.C_RET_OK)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                //ログ出力(エラー)
                TraceOBJ.Error(CMessage.CS_GetMessage(2022, ex.Message) );

                return false;
            }

            return true;
        }

        /// <summary>
        /// 各コントロールにデータを設定する
        /// </summary>
        /// <param name="config">表示データ</param>
        private void setDisp(CConfig config)
        {
            // 設定. ユーザ設定設定区分1の設定名を探す
            // ComboBoxが共用なので、毎回格納しなおさないと入れ替えられてしまう
            this.comboBox_settei.Items.Clear();

            this.comboBox_settei.Items.Add(config.Configs[1].EditName);

            int nowSettingEnum = (int)CDataCommon.SetteiJyokyo;

            // The combo index is the setting value minus one, the inverse of the mapping in
            // comboBox_settei_SelectionChangeCommitted.
            this.comboBox_settei.SelectedIndex = nowSettingEnum - 1;
            switch (nowSettingEnum)
            {
                case 1:
                    this.label_settei.Text = Properties.Resources.com_settei1_header;
                    break;

                case 2:
                    this.label_settei.Text = Properties.Resources.com_settei2_header;
                    break;

                case 3:
                    this.label_settei.Text = Properties.Resources.com_settei3_header;
                    break;
            }

            // Both folder boxes are read-only and only show values taken from the loaded
            // configuration.
            this.textBox_TaisyoFldPath.Text = config.Configs[nowSettingEnum].TargetDir;
            this.textBox_HokanFldPath.Text = config.Configs[nowSettingEnum].KeepDir;

        }

        private void comboBox_settei_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Re-choosing the item that is already active does nothing: no warning and no reload.
            if ((comboBox_settei.SelectedIndex + 1) != (int)CDataCommon.SetteiJyokyo)
            {
                // The warning appears only when the sub reports edits that differ from the loaded
                // config; without edits the switch goes ahead silently.
                if (checkConfigChange())
                {
                    DialogResult result = MessageBox.Show(
                    CMessage.CS_GetMessage(2113),
                    Properties.Resources.dlg_exp_bar_Worning,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    if (result == DialogResult.Cancel)
                    {
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted,
                        // so restoring the previous item does not run this handler again.
                        this.comboBox_settei.SelectedIndex = (int)CDataCommon.SetteiJyokyo -1 ;
                        return;
                    }
                }

                // The static setting is changed before myLoad, so the reload reads and shows the
                // newly chosen setting; nothing is saved before the switch.
                int selectedIndex = comboBox_settei.SelectedIndex + 1;
                switch (selectedIndex)
                {
                    case 1:
                        CDataCommon.SetteiJyokyo = E_Settei.setting1;
                        label_settei.Text = Properties.Resources.com_settei1_header;
                        myLoad();
                        break;

                    case 2:
                        CDataCommon.SetteiJyokyo = E_Settei.setting2;
                        label_settei.Text = Properties.Resources.com_settei2_header;
                        myLoad();
                        break;

                    case 3:
                        CDataCommon.SetteiJyokyo = E_Settei.setting3;
                        label_settei.Text = Properties.Resources.com_settei3_header;
                        myLoad();
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 画面項目が変更されているかをチェックする
        /// </summary>
        /// <returns>false：未変更 true：変更あり</returns>
        public bool checkConfigChange()
        {
            // 固有部の変更状態をチェック
            if (this.sub.checkConfigChangeSub(this.config))
            {
                // 変更あり
                return true;
            }

            return false;

        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // When the sub's own check fails, nothing is saved and no message is shown here.
            if (sub.CheckGrandchildItem())
            {
                //プロコン設定登録
                if (myUpdate())
                {
                    MessageBox.Show(CMessage.CS_GetMessage(2054) + CMessage.CS_GetMessage(2037), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Reloading after a successful save refreshes config from the client, so later
                    // change checks compare against what was actually stored.
                    myLoad();
                }
                else
                {
                    MessageBox.Show(CMessage.CS_GetMessage(2054) + CMessage.CS_GetMessage(2038), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_save = new System.Windows.Forms.Button();
            this.panel_jikkou_main = new System.Windows.Forms.Panel();
            this.panel_jikkou_header = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_TaisyoFldPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_HokanFldPath = new System.Windows.Forms.TextBox();
            this.label_settei = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_settei = new System.Windows.Forms.ComboBox();
            this.panel_jikkou_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Transparent;
            this.button_save.ForeColor = System.Drawing.Color.Black;
            this.button_save.Location = new System.Drawing.Point(371, 521);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panel_jikkou_main
            // 
            this.panel_jikkou_main.BackColor = System.Drawing.Color.White;
            this.panel_jikkou_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_jikkou_main.Location = new System.Drawing.Point(2, 143);
            this.panel_jikkou_main.Name = "panel_jikkou_main";
            this.panel_jikkou_main.Size = new System.Drawing.Size(448, 368);
            this.panel_jikkou_main.TabIndex = 2;
            // 
            // panel_jikkou_header
            // 
            this.panel_jikkou_header.Controls.Add(this.label5);
            this.panel_jikkou_header.Controls.Add(this.textBox_TaisyoFldPath);
            this.panel_jikkou_header.Controls.Add(this.label6);
            this.panel_jikkou_header.Controls.Add(this.label7);
            this.panel_jikkou_header.Controls.Add(this.textBox_HokanFldPath);
            this.panel_jikkou_header.Controls.Add(this.label_settei);
            this.panel_jikkou_header.Controls.Add(this.label3);
            this.panel_jikkou_header.Controls.Add(this.comboBox_settei);
            this.panel_jikkou_header.Location = new System.Drawing.Point(1, 4);
            this.panel_jikkou_header.Name = "panel_jikkou_header";
            this.panel_jikkou_header.Size = new System.Drawing.Size(449, 134);
            this.panel_jikkou_header.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 89;
            this.label5.Text = "↓";
            // 
            // textBox_TaisyoFldPath
            // 
            this.textBox_TaisyoFldPath.Location = new System.Drawing.Point(85, 71);
            this.textBox_TaisyoFldPath.Name = "textBox_TaisyoFldPath";
            this.textBox_TaisyoFldPath.ReadOnly = true;
            this.textBox_TaisyoFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_TaisyoFldPath.TabIndex = 87;
            this.textBox_TaisyoFldPath.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.TabIndex = 85;
            this.label6.Text = "対象フォルダ:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 12);
            this.label7.TabIndex = 86;
            this.label7.Text = "保管フォルダ:";
            // 
            // textBox_HokanFldPath
            // 
            this.textBox_HokanFldPath.Location = new System.Drawing.Point(85, 104);
            this.textBox_HokanFldPath.Name = "textBox_HokanFldPath";
            this.textBox_HokanFldPath.ReadOnly = true;
            this.textBox_HokanFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_HokanFldPath.TabIndex = 88;
            this.textBox_HokanFldPath.TabStop = false;
            // 
            // label_settei
            // 
            this.label_settei.AutoSize = true;
            this.label_settei.Location = new System.Drawing.Point(14, 48);
            this.label_settei.Name = "label_settei";
            this.label_settei.Size = new System.Drawing.Size(37, 12);
            this.label_settei.TabIndex = 4;
            this.label_settei.Text = "設定1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(14, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "指定した移動設定を実行するスケジュールを設定します。";
            // 
            // comboBox_settei
            // 
            this.comboBox_settei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_settei.FormattingEnabled = true;
            this.comboBox_settei.Items.AddRange(new object[] {
            "ユーザ設定1",
            "ユーザ設定2",
            "ユーザ設定3"});
            this.comboBox_settei.Location = new System.Drawing.Point(85, 45);
            this.comboBox_settei.Name = "comboBox_settei";
            this.comboBox_settei.Size = new System.Drawing.Size(178, 20);
            this.comboBox_settei.TabIndex = 0;
            this.comboBox_settei.SelectionChangeCommitted += new System.EventHandler(this.comboBox_settei_SelectionChangeCommitted);
            // 
            // uc_jikkou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_jikkou_main);
            this.Controls.Add(this.panel_jikkou_header);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_jikkou_header.ResumeLayout(false);
            this.panel_jikkou_header.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
