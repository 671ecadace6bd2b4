/*
 * Lets the user run one of three operations through a CClient: deleting unnecessary files, a
 * forced restore, or arranging inconsistent files with or without deletion. setDisp selects the
 * delete option and enables the other two according to the current setting's FileMoveMethod.
 * SeiriControlByStatus decides whether the Run button is enabled by querying the server's restore
 * status and then its arrange status. It is called on every timer tick between
 * StartSeiriWatchStatusRun and StopSeiriWatchStatusRun, after each radio change and after each
 * run. Clicking Run asks for confirmation, calls the matching client method and turns failure
 * codes into error dialogs.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using emFE_api_InterfaceObj;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Properties;
using emFE_api_Client;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    public partial class uc_seiri_sub : UserControl
    {
        #region Menber
        #region Field
        /// <summary>
        /// Class name given to every trace object this control creates.
        /// </summary>
        private const String   m_className = "uc_seiri_sub";
        private emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// Within setDisp, the parameter of the same name hides this field.
        /// </summary>
        private CConfig config = new CConfig();
        /// <summary>
        /// One client instance serves both the status polling and the operations started from
        /// ExcuteAction.
        /// </summary>
        private CClient client = new CClient();
        /// <summary>
        /// This Windows Forms timer raises Tick on the UI thread, so WatchSeiriStatus can change
        /// the button directly. The constructor does not start it.
        /// </summary>
        private Timer m_timer = new Timer();
        #endregion

        #region Property
        public bool ShowDetail
        {
            set 
            {
                if( value == true )
                {
                    groupBox1.Visible = true; 
                }
                else
                {
                    groupBox1.Visible = false; 
                }
            }
        }
        #endregion

        #region Construct
        public uc_seiri_sub()
        {
            this.InitializeComponent();

            m_timer.Tick += new EventHandler(WatchSeiriStatus);
            // The interval is in milliseconds and comes from a resource string. int.Parse throws
            // if that string is not an integer.
            m_timer.Interval = int.Parse(Resources.seiri_InquiryTime);
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Run seiri watch status
        /// </summary>
        public void StartSeiriWatchStatusRun()
        {
            // Polling continues until StopSeiriWatchStatusRun is called.
            m_timer.Start();
        }
        /// <summary>
        /// Stop seiri watch status
        /// </summary>
        public void StopSeiriWatchStatusRun()
        {
            m_timer.Stop();
        }
        /// <summary>
        /// Watch seiri status
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void WatchSeiriStatus(object sender, EventArgs e)
        {
            // Each tick re-evaluates the Run button from the server state.
            SeiriControlByStatus();
        }
        /// <summary>
        /// 整理の操作
        /// </summary>
        public void SeiriControlByStatus()
        {
            // Each call builds its own trace object, tagged with this method's name.
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The same variable receives both status queries. A successful call overwrites the
            // initial None.
            E_ServerStatus state = E_ServerStatus.None;

            // 現在の設定番号取得
            E_SettingsID curSetting = Class.CComFunc.getNowSettingEnum();

            // Stays false unless the restore query succeeds and reports None, and only then is the
            // arrange status queried.
            bool isStart = false;
            // 復元状態の監視
            if (client.GetRestoreStatus(curSetting, ref state) == (int)E_ReturnValue.RET_OK)
            {
                // Only None allows the arrange check to run. Waiting, ExecutingDistinguish and any
                // other value keep the button disabled.
                switch (state)
                {
                    case E_ServerStatus.Waiting:
                        isStart = false;
                        break;
                    case E_ServerStatus.ExecutingDistinguish:
                        isStart = false;
                        break;
                    case E_ServerStatus.None:
                        isStart = true;
                        break;
                    default:
                        isStart = false;
                        break;
                }
            }
            else 
            {
                // A failed restore query is logged with message 2008 and disables the button.
                trace.Error(CMessage.CS_GetMessage(2008));
                isStart = false;
            }
            if (isStart)
            {
                // 整理状態の監視
                if (client.GetArrangeStatus(curSetting, ref state) == (int)E_ReturnValue.RET_OK)
                {
                    // The button is enabled only when both statuses are None. For example, restore
                    // None with arrange ExecutingArragnge leaves it disabled.
                    switch (state)
                    {
                        case E_ServerStatus.ExecutingArragnge:
                            this.button_jikkou.Enabled = false;
                            break;
                        case E_ServerStatus.ExecutingDistinguish:
                            this.button_jikkou.Enabled = false;
                            break;
                        case E_ServerStatus.None:
                            this.button_jikkou.Enabled = true;
                            break;
                        default:
                            this.button_jikkou.Enabled = false;
                            break;
                    }
                }
                else 
                {
                    // A failed arrange query is handled like a failed restore query: message 2008
                    // is logged and the button is disabled.
                    trace.Error(CMessage.CS_GetMessage(2008));
                    this.button_jikkou.Enabled = false;
                }
            }
            else 
            {
                this.button_jikkou.Enabled = false;
            }
        }

        /// <summary>
        /// ラジオボタンがCheckedChanged
        /// </summary>
        private void radioButton_sakujyo_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. The guard lets only the newly selected button write the label, while the
            // status refresh runs both times.
            if (radioButton_sakujyo.Checked)
            {
                label_setumei.Text = Resources.seiri_exp_Sakujyo;
            }
            SeiriControlByStatus();
        }

        /// <summary>
        /// ラジオボタンがCheckedChanged
        /// </summary>
        private void radioButton_fukugen_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_fukugen.Checked)
            {
                label_setumei.Text = Resources.seiri_exp_Fukugen;
            }
            SeiriControlByStatus();
        }

        /// <summary>
        /// ラジオボタンがCheckedChanged
        /// </summary>
        private void radioButton_seiri_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_seiri.Checked)
            {
                // The explanation shown depends on whether deletion is also requested.
                if (checkBox_sakujyo.Checked)
                {
                    label_setumei.Text = Resources.seiri_exp_SeiriSakujyoOn;
                }
                else
                {
                    label_setumei.Text = Resources.seiri_exp_SeiriSakujyoOf;
                }
            }

            if (radioButton_seiri.Checked)
            {
                // The delete checkbox can be changed only while arranging is selected. Its Checked
                // value survives being disabled, but ExcuteAction reads it only in the arranging
                // branch.
                checkBox_sakujyo.Enabled = true;
            }
            else
            {
                checkBox_sakujyo.Enabled = false;
            }
            SeiriControlByStatus();
        }

        /// <summary>
        /// チェックボックスがCheckedChanged
        /// </summary>
        private void checkBox_sakujyo_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the explanation only and does not refresh the server status.
            if (checkBox_sakujyo.Checked)
            {
                label_setumei.Text = Resources.seiri_exp_SeiriSakujyoOn;
            }
            else
            {
                label_setumei.Text = Resources.seiri_exp_SeiriSakujyoOf;
            }
        }

        /// <summary>
        /// 実行ボタンの操作
        /// </summary>
        private void button_jikkou_Click(object sender, EventArgs e)
        {
            int ret = 0;
            ret = ExcuteAction();
            // A zero result covers both success and a cancelled confirmation, so neither case
            // shows an error here.
            if (ret < 0)
            {
                // Codes -1 to -4 map to messages 2026 to 2029, matching the failure codes set in
                // ExcuteAction.
                switch (ret)
                {
                    case -1:    // 削除
                        MessageBox.Show(CMessage.CS_GetMessage(2026), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -2:    // 強制復元
                        MessageBox.Show(CMessage.CS_GetMessage(2027), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -3:    // 整理
                        MessageBox.Show(CMessage.CS_GetMessage(2028), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -4:    // 削除付き整理
                        MessageBox.Show(CMessage.CS_GetMessage(2029), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }
            }

            // Refreshes the button right after the request so it reflects whatever state the
            // server now reports.
            SeiriControlByStatus();
        }
        #endregion

        #region Functions
        /// <summary>
        /// 動作
        /// </summary>
        private int ExcuteAction()
        {
            emFE_com_Trace.CTrace trace = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            int ret = 0;
            // dr starts as OK, so if no radio button is checked, no dialog appears and the success
            // message is still shown.
            DialogResult dr = DialogResult.OK;

            E_SettingsID settings = E_SettingsID.Settings1;

            if (CDataCommon.SetteiJyokyo == Class.E_Settei.setting1)
            {
                settings = E_SettingsID.Settings1;
            }

            // The branches are exclusive and checked in this order, so only the first checked
            // radio button decides the action.
            if (radioButton_sakujyo.Checked)
            {
                dr = MessageBox.Show(CMessage.CS_GetMessage(2101), Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.OK)
                {
                    // Only a return of -1 counts as failure; every other value is treated as
                    // success.
                    if (client.DeleteUnnecessaryFiles(settings) == -1)
                    {
                        trace.Error(CMessage.CS_GetMessage(2026));
                        ret = -1;
                    }
                }

            }
            // 強制復元
            else if (radioButton_fukugen.Checked)
            {
                dr = MessageBox.Show(CMessage.CS_GetMessage(2107), Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.OK)
                {
                    // 強制復元
                    if (client.RestoreForce(settings) == -1)
                    {
                        trace.Error(CMessage.CS_GetMessage(2027));
                        ret = -2;
                    }
                }
            }
            // 整理
            else if (radioButton_seiri.Checked)
            {
                // The delete checkbox selects the confirmation message (2108 or 2109), the failure
                // code (-3 or -4) and the bool passed to ArrangeNoAdjustmentFiles.
                if (checkBox_sakujyo.Checked == false)
                {
                    dr = MessageBox.Show(CMessage.CS_GetMessage(2108), Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.OK)
                    {
                        //  不整合ファイルの整理
                        if (client.ArrangeNoAdjustmentFiles(settings, false) == -1)
                        {
                            trace.Error(CMessage.CS_GetMessage(2028));
                            ret = -3;
                        }
                    }
                }
                else
                {
                    dr = MessageBox.Show(CMessage.CS_GetMessage(2109), Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.OK)
                    {
                        //  不整合ファイルの整理
                        if (client.ArrangeNoAdjustmentFiles(settings, true) == -1)
                        {
                            trace.Error(CMessage.CS_GetMessage(2029));
                            ret = -4;
                        }
                    }
                }
            }

            // The success message appears only when no failure code was set and the last dialog
            // answer was OK. A cancel returns 0 without any message.
            if ((ret == 0) && (dr == DialogResult.OK))
            {
                trace.Event(CMessage.CS_GetMessage(2106));
                MessageBox.Show(CMessage.CS_GetMessage(2106), Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return ret;
        }

        /// <summary>
        /// 表示
        /// </summary>
        public bool setDisp(CConfig config)
        {
            bool ret = true;

            int m_SettingIndex = (int)CDataCommon.SetteiJyokyo;     // バックアップ元のインデックス

            // Selecting the delete option first leaves a valid choice before the other options may
            // be disabled below. If this changes the selection, the radio handlers fire and query
            // the server status.
            this.radioButton_sakujyo.Checked = true;

            // SymbolicLinkMove allows only deletion, MoveOnly allows deletion and forced restore,
            // and any other method allows all three operations.
            if (config.Configs[m_SettingIndex].FileMoveMethod == CConfig.E_FileMoveMethod.SymbolicLinkMove )
            {
                // 整理ボタンの制御
                this.radioButton_seiri.Enabled = false;
                this.radioButton_fukugen.Enabled = false;
            }
            else if (config.Configs[m_SettingIndex].FileMoveMethod == CConfig.E_FileMoveMethod.MoveOnly)
            {
                // ファイル名
                this.radioButton_fukugen.Enabled = true;
                this.radioButton_seiri.Enabled = false;
            }
            else
            {
                // 隠し属性
                this.radioButton_fukugen.Enabled = true;
                this.radioButton_seiri.Enabled = true;
            }

            // Returns true in every case.
            return ret;
        }
        #endregion
    }
}
