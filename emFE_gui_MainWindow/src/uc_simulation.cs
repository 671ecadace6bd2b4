/*
 * Shows the settings chosen for a simulation and hosts the simulation settings pane
 * (uc_simulation_sub) below a header. myLoad reads the configuration through CClient, then fills
 * the header from it (setDisp), hands the same config to the pane and enables or disables the
 * pane. The selected setting is kept in the shared static CDataCommon.SetteiJyokyo. Choosing a
 * different setting in the combo box first calls the pane's initializeSimulationItem, then writes
 * SetteiJyokyo and calls myLoad again. The constructor only builds the controls, so myLoad must be
 * called before the header and pane show any values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Message;
using emFE_com_Trace;

using System;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Properties;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// シミュレーション
    /// </summary>
    public class uc_simulation : UserControl
    {
        /// <summary>
        /// Used both as the trace class name and as this control's Name, so renaming it changes
        /// both.
        /// </summary>
        private const string m_className = "uc_simulation";

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds only the settings pane. The constructor places it here, inside the white framed
        /// area below the header panel.
        /// </summary>
        private Panel panel_simulation_main;
        /// <summary>
        /// The designer gives this list three items, but setDisp replaces them with a single entry,
        /// the EditName of Configs[1].
        /// </summary>
        private ComboBox comboBox_settei;
        private Label label1;
        /// <summary>
        /// Shows the header text for the current setting. Both setDisp and the selection handler
        /// write it.
        /// </summary>
        private Label label_settei;
        /// <summary>
        /// Read-only. setDisp fills it with the KeepDir of the current setting.
        /// </summary>
        private TextBox textBox_HokanFldPath;
        private Label label7;
        private Label label6;
        /// <summary>
        /// Read-only. setDisp fills it with the TargetDir of the current setting.
        /// </summary>
        private TextBox textBox_TaisyoFldPath;
        private Label label5;
        private Label label3;
        private Panel panel_simulation_header;
        private Button button_save;

        /// <summary>
        /// トレース
        /// </summary>
        private CTrace TraceOBJ = new CTrace("uc_simulation", MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// client.dllのチェックツール取得clientを使用
        /// </summary>
        private CClient client = new CClient();
        /// <summary>
        /// チェックツール取得configを使用
        /// </summary>
        private CConfig config = new CConfig();

        /// <summary>
        /// シミュレーション画面を表示
        /// </summary>
        private uc_simulation_sub sub = new uc_simulation_sub();

        #region ロード

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc_simulation()
        {
            // Must run first, because it creates panel_simulation_main, which the next lines use.
            InitializeComponent();

            //設定ペイン
            panel_simulation_main.Controls.Clear();
            // The panel is emptied first so the settings pane is its only child. The pane is
            // created once with the field and reused on every reload.
            panel_simulation_main.Controls.Add(sub);

        }

        /// <summary>
        /// configファイルの登録情報をロード
        /// </summary>
        public void myLoad()
        {
            //トレース情報
            CTrace trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            // Any failure while reading or showing the configuration is fatal: the error is
            // logged, shown, and then the process ends.
            try
            {
                //configファイル情報取得
                client.GetConfiguration(ref config);

                //コンボボックス制御
                setDisp(config);

                //設定ペインの値
                sub.setDisp(config);

                //設定値の確認（無効であれば、活性化しない）
                int jyokyo = (int)CDataCommon.SetteiJyokyo;
                // The settings pane is enabled only when the current setting is not marked invalid
                // and its default-data check passes. Either condition failing disables it.
                if ((true == config.Configs[jyokyo].IsSettingInvalid) || (false == CComFunc.ChkDefaultData(config, CComFunc.getNowSettingEnum())))
                {
                    //枠不活性
                    sub.Enabled = false;
                }
                else
                {
                    // Enabled is set on both branches, so a pane disabled for one setting becomes
                    // usable again after a reload with a valid setting.
                    sub.Enabled = true;
                }
            }
            catch (Exception error1)
            {
                //エラーメッセージ
                trace.Error(CMessage.CS_GetMessage(2044, error1.Message));
                // Message 2044 is built with the exception's message, so the trace entry and the
                // dialog carry the same text.
                MessageBox.Show(CMessage.CS_GetMessage(2044, error1.Message), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit code 0 is used even on this error path. This also ends the process when
                // myLoad runs from the selection handler.
                Environment.Exit(0);
            }
        }
        #endregion

        #region コンボボックス制御

        /// <summary>
        /// コンボボックス制御
        /// </summary>
        /// <param name="library">configファイル情報</param>
        private void setDisp(CConfig library)
        {
            //項目削除
            this.comboBox_settei.Items.Clear();

            //コンボボックスの値を用意する
            this.comboBox_settei.Items.Add(library.Configs[1].EditName);

            //＊＊現在の設定状況に応じてコンボボックス表示を制御＊＊
            //設定状況取得
            int i = (int)CDataCommon.SetteiJyokyo;

            //現在の設定状態を表示
            this.comboBox_settei.SelectedIndex = i - 1;

            //現在の設定状態により、設定ラベルを変更
            switch (i)
            {
                // Only settings 1 to 3 set the label. Any other value leaves the previous label
                // text in place.
                case 1:
                    //設定１
                    label_settei.Text = Resources.com_settei1_header;
                    break;
                case 2:
                    //設定２
                    label_settei.Text = Resources.com_settei2_header;
                    break;
                case 3:
                    //設定３
                    label_settei.Text = Resources.com_settei3_header;
                    break;
                // Leaves label_settei as it was, but the text boxes below still read Configs[i]
                // for this value.
                default:
                    break;
            }

            //テキスト値
            textBox_TaisyoFldPath.Text = library.Configs[i].TargetDir;
            // Configs is indexed by the setting number itself: setting 2 reads Configs[2]. So the
            // list needs at least one more entry than the highest setting number.
            textBox_HokanFldPath.Text = library.Configs[i].KeepDir;

            //ファイル復元指定
            sub.m_IsFileRestoration = library.Configs[i].IsFileRestoration;

        }
        #endregion

        #region イベント

        /// <summary>
        /// 設定選択変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_settei_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            //＊＊選択された設定状態値が、現在の設定値と異なっているとき＊＊
            if ((this.comboBox_settei.SelectedIndex + 1) != (int)CDataCommon.SetteiJyokyo)
            {
                //退避
                sub.initializeSimulationItem();

                //選択された設定状態により
                int i = this.comboBox_settei.SelectedIndex + 1;

                // Combo index 0 maps to setting 1 and index 2 to setting 3. The pane values are
                // saved before SetteiJyokyo changes, because myLoad then refills the pane from the
                // newly chosen setting.
                switch (i)
                {
                    // Each case sets SetteiJyokyo before it calls myLoad, because setDisp and the
                    // validity check in myLoad read it to pick the setting. setDisp then writes
                    // label_settei again from the same value.
                    case 1:
                        CDataCommon.SetteiJyokyo = E_Settei.setting1;
                        this.label_settei.Text = Resources.com_settei1_header;
                        // Reloads the configuration from the client rather than reusing the cached
                        // config. This refills the combo, the paths and the pane for the new
                        // setting.
                        myLoad();
                        break;
                    case 2:
                        CDataCommon.SetteiJyokyo = E_Settei.setting2;
                        this.label_settei.Text = Resources.com_settei2_header;
                        myLoad();
                        break;
                    case 3:
                        CDataCommon.SetteiJyokyo = E_Settei.setting3;
                        this.label_settei.Text = Resources.com_settei3_header;
                        myLoad();
                        break;
                    // A value outside 1 to 3 leaves SetteiJyokyo unchanged, but
                    // initializeSimulationItem above has already run.
                    default:
                        break;
                }
            }

        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch is skipped. Child
            // controls, including the settings pane, are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_simulation_main = new System.Windows.Forms.Panel();
            this.comboBox_settei = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_settei = new System.Windows.Forms.Label();
            this.textBox_HokanFldPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_TaisyoFldPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_simulation_header = new System.Windows.Forms.Panel();
            this.button_save = new System.Windows.Forms.Button();
            this.panel_simulation_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_simulation_main
            // 
            this.panel_simulation_main.BackColor = System.Drawing.Color.White;
            this.panel_simulation_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_simulation_main.Location = new System.Drawing.Point(1, 144);
            this.panel_simulation_main.Name = "panel_simulation_main";
            this.panel_simulation_main.Size = new System.Drawing.Size(448, 368);
            this.panel_simulation_main.TabIndex = 2;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "指定した移動設定の分析ファイルより、どれだけディスク空き容量が増えるか";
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
            // textBox_HokanFldPath
            // 
            this.textBox_HokanFldPath.Location = new System.Drawing.Point(85, 104);
            this.textBox_HokanFldPath.Name = "textBox_HokanFldPath";
            this.textBox_HokanFldPath.ReadOnly = true;
            this.textBox_HokanFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_HokanFldPath.TabIndex = 83;
            this.textBox_HokanFldPath.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 12);
            this.label7.TabIndex = 81;
            this.label7.Text = "保管フォルダ:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.TabIndex = 80;
            this.label6.Text = "対象フォルダ:";
            // 
            // textBox_TaisyoFldPath
            // 
            this.textBox_TaisyoFldPath.Location = new System.Drawing.Point(85, 71);
            this.textBox_TaisyoFldPath.Name = "textBox_TaisyoFldPath";
            this.textBox_TaisyoFldPath.ReadOnly = true;
            this.textBox_TaisyoFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_TaisyoFldPath.TabIndex = 82;
            this.textBox_TaisyoFldPath.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 84;
            this.label5.Text = "↓";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(14, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(262, 12);
            this.label3.TabIndex = 85;
            this.label3.Text = "シミュレーションします。(分析を先に行う必要があります)";
            // 
            // panel_simulation_header
            // 
            this.panel_simulation_header.Controls.Add(this.label3);
            this.panel_simulation_header.Controls.Add(this.label5);
            this.panel_simulation_header.Controls.Add(this.textBox_TaisyoFldPath);
            this.panel_simulation_header.Controls.Add(this.label6);
            this.panel_simulation_header.Controls.Add(this.label7);
            this.panel_simulation_header.Controls.Add(this.textBox_HokanFldPath);
            this.panel_simulation_header.Controls.Add(this.label_settei);
            this.panel_simulation_header.Controls.Add(this.label1);
            this.panel_simulation_header.Controls.Add(this.comboBox_settei);
            this.panel_simulation_header.Location = new System.Drawing.Point(1, 4);
            this.panel_simulation_header.Name = "panel_simulation_header";
            this.panel_simulation_header.Size = new System.Drawing.Size(448, 134);
            this.panel_simulation_header.TabIndex = 1;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(371, 521);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Visible = false;
            // 
            // uc_simulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_simulation_header);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_simulation_main);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_simulation_header.ResumeLayout(false);
            this.panel_simulation_header.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
