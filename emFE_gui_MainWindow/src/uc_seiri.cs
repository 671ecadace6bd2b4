/*
 * Hosts a uc_seiri_sub control inside the main panel and shows, above it, the target and keep
 * folders of the configuration selected in CDataCommon.SetteiJyokyo. myLoad fetches the whole
 * configuration from CClient, fills the header through setDisp, passes the same data to the sub
 * control, and enables that control only when the selected configuration is valid. Changing the
 * combo box switches the global selection and calls myLoad again; the checkbox stores the detail
 * flag globally and toggles the sub control's detail view. The start and stop methods hand status
 * watching to the sub control and record whether it is running in m_IsInquiry.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using emFE_com_Trace;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_License;
using emFE_gui_MainWindow.Class;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    public partial class uc_seiri : UserControl
    {

        #region メンバ定義

        private const string m_className = "uc_seiri";
        /// <summary>
        /// Field initializers run inside the constructor, so the recorded method name is the
        /// constructor's; myLoad creates its own trace object with its own name.
        /// </summary>
        private CTrace TraceOBJ = new CTrace("uc_seiri", System.Reflection.MethodBase.GetCurrentMethod().Name);
        private CClient client = new CClient();
        private CConfig config = new CConfig();
        /// <summary>
        /// Created with this control and added to the main panel in the constructor, so it is the
        /// panel's only child.
        /// </summary>
        private uc_seiri_sub sub = new uc_seiri_sub();

        /// <summary>
        /// 要求開始フラグ
        /// </summary>
        public Boolean m_IsInquiry;

        #endregion


        #region PublicMethod
         
        public uc_seiri()
        {
            InitializeComponent();
            this.panel_seiri_main.Controls.Clear();
            this.panel_seiri_main.Controls.Add(this.sub);
        }

        /// <summary>
        /// 整理ステータス監視開始
        /// </summary>
        public void StartSeiriWatchStatusRun()
        {
            this.sub.StartSeiriWatchStatusRun();
            // Set after the sub control has started watching, so the flag is true only once that
            // call has returned.
            this.m_IsInquiry = true;
        }

        /// <summary>
        /// 整理ステータス監視停止
        /// </summary>
        public void StopSeiriWatchStatusRun()
        {
            this.sub.StopSeiriWatchStatusRun();
            this.m_IsInquiry = false;
        }

        /// <summary>
        /// 一覧初期化
        /// </summary>
        public void myLoad()
        {
            CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                //画面表示
                this.client.GetConfiguration(ref this.config);
                this.setDisp(this.config);
                // Called after the header is filled, so the header and the sub control show the
                // same configuration.
                this.sub.setDisp(this.config);

                //有効な設定かチェック
                Int32 SettingNo = (Int32)CDataCommon.SetteiJyokyo;
                // The configuration list is indexed by the setting number itself, not by number
                // minus one. A disabled sub control also disables every control it contains.
                if (this.config.Configs[SettingNo].IsSettingInvalid || CComFunc.ChkDefaultData(this.config, CComFunc.getNowSettingEnum()) == false)
                {
                    this.sub.Enabled = false;
                }
                else
                {
                    this.sub.Enabled = true;
                }

                // Applied here as well as in the CheckedChanged handler, because setting Checked
                // to the value it already holds raises no event.
                if (checkBox_koudo.Checked == true)
                    this.sub.TabStop = true;
                else
                    this.sub.TabStop = false;

            }
            catch (Exception ex)
            {
                // The same text goes to the trace and to the dialog; after OK, the process ends,
                // so no caller ever sees the exception.
                TraceOBJ.Error(CMessage.CS_GetMessage(2044, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(2044, ex.Message),
                                emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                //結果取得に失敗した場合はアプリケーションを強制終了する
                Environment.Exit(0);
            }
        }
        #endregion


        #region PrivateMethod
        
        /// <summary>
        /// 一覧データ表示
        /// </summary>
        /// <param name="config">configファイル集合</param>
        private void setDisp(CConfig config)
        {
            #region 高度な設定表示フラグ設定

            // Restores the flag saved by the checkbox handler; if the value changes,
            // CheckedChanged fires and also updates the sub control's detail view.
            this.checkBox_koudo.Checked = CDataCommon.Koudo;

            #endregion

            # region 設定データ表示

            // The list is rebuilt with one entry, the edit name of configuration 1.
            this.comboBox_settei.Items.Clear();
            this.comboBox_settei.Items.Add(config.Configs[1].EditName);
            Int32 SettingNo = (Int32)CDataCommon.SetteiJyokyo;
            // Converts the setting number to a 0-based list position: setting 1 gives index 0.
            this.comboBox_settei.SelectedIndex = SettingNo - 1;
            // Setting numbers outside 1 to 3 keep the current header text.
            switch (SettingNo)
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
                default:
                    break;
            }

            // Both folder boxes are read-only and show the paths of the selected configuration.
            this.textBox_TaisyoFldPath.Text = config.Configs[SettingNo].TargetDir;
            this.textBox_HokanFldPath.Text = config.Configs[SettingNo].KeepDir;

            #endregion

            //選択中の設定における整理実行状態を制御
            sub.SeiriControlByStatus();

        }

        /// <summary>
        /// 設定選択コンボボックス変更時処理(SelectionChangeCommittedイベント)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_settei_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Converts the 0-based list position back to a setting number, for example index 0 to
            // setting 1, so it can be compared with the stored selection.
            int SelectedIndex = this.comboBox_settei.SelectedIndex + 1;

            //リストが変更されていなければ何もしない
            if (SelectedIndex == (int)CDataCommon.SetteiJyokyo)
                return;


            //選択中の設定の切替
            //予めエラーが起こらないように、Switchにする
            switch (SelectedIndex)
            {
                case 1:
                    CDataCommon.SetteiJyokyo = E_Settei.setting1;
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei1_header;
                    // myLoad fetches the configuration again and redraws the header and the sub
                    // control for the newly chosen setting.
                    this.myLoad();
                    break;
                case 2:
                    CDataCommon.SetteiJyokyo = E_Settei.setting2;
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei2_header;
                    this.myLoad();
                    break;
                case 3:
                    CDataCommon.SetteiJyokyo = E_Settei.setting3;
                    this.label_settei.Text = emFE_gui_MainWindow.Properties.Resources.com_settei3_header;
                    this.myLoad();
                    break;
                // Any other position leaves the stored selection and the screen unchanged.
                default:
                    break;
            }

        }

        /// <summary>
        /// 高度な設定チェックボタン押下処理(CheckedChangedイベント)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_koudo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_koudo.Checked)
            {
                // Stored globally so that setDisp restores the checkbox on the next load.
                CDataCommon.Koudo = true;

                this.sub.ShowDetail = true;
                // Detail controls can be reached with the Tab key only while they are shown.
                this.sub.TabStop = true;
            }
            else
            {
                CDataCommon.Koudo = false;

                this.sub.ShowDetail = false;
                // Hidden detail controls are removed from the Tab order as well.
                this.sub.TabStop = false;
            }
        }

        #endregion

    }

}
