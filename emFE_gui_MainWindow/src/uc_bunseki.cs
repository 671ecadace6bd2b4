/*
 * Hosts a uc_bunseki_sub inside the main panel and shows a header with the active setting's name
 * and its target and keep folders. myLoad reads the configuration through the API client into the
 * shared config field, fills the header and the sub control from it, and enables saving and
 * editing only when the active setting is valid and passes the default-data check. Changing the
 * setting in the combo box can ask before discarding unsaved edits, then updates
 * CDataCommon.SetteiJyokyo and reloads. Saving validates the sub control, copies its values into
 * config and writes config back through the client, reloading on success.
 */
using System;
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
    public partial class uc_bunseki: UserControl
    {
        /// <summary>
        /// Class name passed to the trace objects that each method creates for its own log entries.
        /// </summary>
        private const string m_className = "uc_bunseki";

        //トレースログ出力用
        emFE_com_Trace.CTrace TraceObj = new emFE_com_Trace.CTrace("uc_bunseki", System.Reflection.MethodBase.GetCurrentMethod().Name);

        //API関連設定
        emFE_api_Client.CClient client = new emFE_api_Client.CClient();
        /// <summary>
        /// Shared by every method here: myLoad fills it, setDisp and the sub control read it,
        /// checkConfigChange compares edits against it, and myUpdate overwrites it with the sub
        /// control's values before sending it.
        /// </summary>
        emFE_api_InterfaceObj.CConfig config = new emFE_api_InterfaceObj.CConfig();

        //「分析」サブ
        uc_bunseki_sub sub = new uc_bunseki_sub();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc_bunseki()
        {
            // Must run first so that panel_bunseki_main exists before its contents are replaced.
            InitializeComponent();

            //ハンドラを再生成
            this.panel_bunseki_main.Controls.Clear();
            // After the designer's contents are cleared, the sub control is the only child of the
            // main panel.
            this.panel_bunseki_main.Controls.Add(this.sub);
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_bunseki_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 分析スレッドを向上
        /// </summary>
        public void StartBunWatchStatusRun()
        {
            // The flag is set only after the sub control has started its run, and is cleared again
            // by StopBunWatchStatusRun.
            this.sub.StartBunWatchStatusRun();
            this.m_IsInquiry = true;
        }

        /// <summary>
        /// 分析スレッドを終了
        /// </summary>
        public void StopBunWatchStatusRun()
        {
            // Mirrors StartBunWatchStatusRun: the sub control is stopped first, then the flag is
            // cleared.
            this.sub.StopBunWatchStatusRun();
            this.m_IsInquiry = false;
        }

        /// <summary>
        /// 画面表示用のロード
        /// </summary>
        public void myLoad()
        {
            //トレースログ
            emFE_com_Trace.CTrace TraceObj = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Any exception while loading shows an error dialog and ends the process with exit
            // code 0, so this method never returns with a half-filled screen.
            try
            {
                // Passed by ref so the client fills or replaces the config field that the rest of
                // this class reads.
                this.client.GetConfiguration(ref this.config);

                //ヘッダ部の画面表示
                setDisp(this.config);

                //移動制御の画面を表示
                this.sub.setDisp(this.config);

                //config情報を取得
                int setteiJyokyo = (int)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo;
                // SetteiJyokyo is used as the Configs index, the same number as the combo position
                // plus one (for example, the second entry gives 2). An invalid setting or a failed
                // default-data check disables both the save button and the sub control.
                if ((this.config.Configs[setteiJyokyo].IsSettingInvalid) || (emFE_gui_MainWindow.Class.CComFunc.ChkDefaultData(this.config,emFE_gui_MainWindow.Class.CComFunc.getNowSettingEnum())==false))
                {
                    this.button_save.Enabled = false;
                    this.sub.Enabled = false;
                }
                else
                {
                    this.button_save.Enabled = true;
                    this.sub.Enabled = true;
                }

                //設定した移動条件により編集可能か制御する
                this.sub.BunControlByStatus();
            }
            catch (Exception ex)
            {
                // The same message code is logged and shown whatever kind of exception was caught.
                TraceObj.Error(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2044__ApiFileNotFond, ex.Message));
                System.Windows.Forms.MessageBox.Show(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2044__ApiFileNotFond, ex.Message)
                        , emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                //終了させる
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// ヘッダー部の描画
        /// </summary>
        /// <param name="config"></param>
        private void setDisp(emFE_api_InterfaceObj.CConfig config)
        {
            //トレースログ
            emFE_com_Trace.CTrace TraceObj = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            //設定値名を表示
            this.comboBox_settei.Items.Clear();
            // The three designer items are replaced by a single entry, the EditName of Configs[1].
            this.comboBox_settei.Items.Add(config.Configs[1].EditName);

            //選択中のコンボ・メッセージを表示
            int selectNo = (int)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo;

            // The combo index is zero-based while setting numbers start at 1, so setting 1 selects
            // index 0.
            this.comboBox_settei.SelectedIndex = selectNo - 1;


            // Values outside 1 to 3 leave the label text unchanged.
            switch (selectNo)
            {
                case 1:
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei1_header;
                    break;
                case 2:
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei2_header;
                    break;
                case 3:
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei3_header;
                    break;
            }

            //対象フォルダ
            this.textBox_TaisyoFldPath.Text = config.Configs[selectNo].TargetDir;
            //保管フォルダ
            this.textBox_HokanFldPath.Text = config.Configs[selectNo].KeepDir;
           
        }

        /// <summary>
        /// 設定の変更有無を確認する
        /// </summary>
        /// <returns></returns>
        public bool checkConfigChange()
        {
            //変更がなければ、falseとなる
            if (this.sub.checkConfigChangeSub(this.config))
            {
                    //変更された
                    return true;
            }

            // False means the sub control found no difference between its fields and config.
            return false;
        }

        /// <summary>
        /// 設定コンボボックスの選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_settei_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Committing the setting that is already active does nothing, so no prompt and no
            // reload occur.
            if (this.comboBox_settei.SelectedIndex + 1 != (int)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo)
            {
                System.Windows.Forms.DialogResult result;
                // The confirmation appears only when the sub control holds unsaved edits.
                if (checkConfigChange() == true)
                {
                    result = MessageBox.Show(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2113__Kakunin2Settei),
                                       emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_Worning,
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Warning);

                    // キャンセルが選択されたとき
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        //キャンセルを選択されたら、変更前の値に戻し戻す
                        this.comboBox_settei.SelectedIndex = (int)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo - 1;
                        // Returning here restores the combo position without changing SetteiJyokyo
                        // or reloading.
                        return;
                    }
                }
                                

                // Converts the zero-based index to a setting number; for example, index 2 gives 3,
                // which selects setting3.
                int targetNo = this.comboBox_settei.SelectedIndex + 1;

                switch (targetNo)
                {
                    case 1:
                        emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo = emFE_gui_MainWindow.Class.E_Settei.setting1;
                        this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei1_header;
                        break;
                    case 2:
                        emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo = emFE_gui_MainWindow.Class.E_Settei.setting2;
                        this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei2_header;
                        break;
                    case 3:
                        emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo = emFE_gui_MainWindow.Class.E_Settei.setting3;
                        this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei3_header;
                        break;
                    // Any other index leaves the active setting and the screen as they were.
                    default:
                        //なにもしない
                        return;
                }
                // Reloading reads config again through the client and redraws everything, so any
                // unsaved edits in the sub control are discarded.
                myLoad();

            }
        }

        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_save_Click(object sender, EventArgs e)
        {
            // CheckItem returning 0 allows the save, and -1 shows the missing-settings error; any
            // other value ends the click without a dialog.
            int chkReault = this.sub.CheckItem();
            if (chkReault == 0)
            {

                // myUpdate both copies the sub control's fields into config and sends it; either
                // dialog below reports its result.
                if (this.myUpdate())
                {
                    System.Windows.Forms.MessageBox.Show(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2053__Ichiran1Hozon) +
                                                         emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2037__Seikou),
                                                         emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_kakunin,
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Asterisk);

                    
                    // Reloads after a successful save so the screen shows the configuration as
                    // read back through the client.
                    myLoad();                    
                }
                else
                {
                    // The failure is written to the trace log before the same text is shown to the
                    // user.
                    this.TraceObj.Error(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2053__Ichiran1Hozon) + 
                                            emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2038__Sippai));
                    System.Windows.Forms.MessageBox.Show(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2053__Ichiran1Hozon) + 
                                                         emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2038__Sippai), 
                                                         emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Error);
                }
            }
            else if (chkReault == -1)
            {
                // The error is logged and then shown; nothing is saved.
                this.TraceObj.Error(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2050__SettingKanriNashi));
                System.Windows.Forms.MessageBox.Show(emFE_com_Message.CMessage.CS_GetMessage((int)emFE_com_Message.CMessage.E_Pos.Code2050__SettingKanriNashi),
                                                     emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// API経由でサブのコントロールからconfigにセットして更新する
        /// </summary>
        /// <returns></returns>
        public bool myUpdate()
        {
            //移動条件の取得
            this.sub.getDisp(ref config);

            //移動条件の設定
            if (this.client.PutConfiguration(this.config) != 0)
            {
                // Any nonzero result from PutConfiguration counts as failure, but the in-memory
                // config already holds the sub control's values at this point.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set by StartBunWatchStatusRun and cleared by StopBunWatchStatusRun.
        /// </summary>
        public bool m_IsInquiry;
    }
}
