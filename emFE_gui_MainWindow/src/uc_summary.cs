/*
 * Shows a summary for one setting: the current server status, the next scheduled analysis and
 * move, the last run periods, and disk usage for the target and keep folders. myLoad fetches the
 * configuration from the client into the shared config field, fills the combo box and selects an
 * entry. That selection raises cbSettings_SelectedIndexChanged, which sets iSettingNo and the
 * shared CDataCommon.SetteiJyokyo and then calls ShowSettingItem. ShowSettingItem reads
 * Configs[iSettingNo] and Results[iSettingNo], so iSettingNo must be set before it runs.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using emFE_com_Message;

using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Frm;

using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Trace;
using emFE_com_License;
using evteLix;
using jalleTro;



namespace emFE_gui_MainWindow
{
    public partial class uc_summary : UserControl
    {

        private const string m_className = "uc_summary";
        /// <summary>
        /// Field initializers run inside the instance constructor, so the method name recorded here
        /// is the constructor's. This tracer is the one used for error logging in ShowSettingItem.
        /// </summary>
        CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// Client used for both the configuration fetch in myLoad and the per-setting status query
        /// in ShowSettingItem.
        /// </summary>
        CClient client = new CClient();
        /// <summary>
        /// Replaced by myLoad through a ref call; the selection handler passes this field to
        /// ShowSettingItem, whose parameter of the same name hides it.
        /// </summary>
        CConfig config = new CConfig();
        CComFunc func = new CComFunc();

        /// <summary>
        /// 設定No
        /// </summary>
        private int iSettingNo = 1;


        public uc_summary()
        {
            // Builds the designer layout, which also sets this control's Name from m_className and
            // hooks the Load and SelectedIndexChanged handlers.
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void uc_summary_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 対象設定を表示
        /// </summary>
        /// <param name="config"></param>
        public bool ShowSettingItem(CConfig config)
        {
            CTrace Trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            // Start at zero and are overwritten through the out parameters of CS_GetFreeSpace10;
            // they are displayed only when that call returns 0.
            Int64 target_use_byte = 0;
            Int64 target_free_byte = 0;
            Int64 keep_use_byte = 0;
            Int64 keep_free_byte = 0;

            try
            {
                // Both start at None; eStatus is filled by the server query through ref.
                E_ServerStatus eStatus = E_ServerStatus.None;
                E_SettingsID eSetting = E_SettingsID.None;

                // Only setting number 1 maps to a settings ID here; for 2 or 3, eSetting stays
                // None and None is what gets sent to the server query.
                if (iSettingNo == 1) eSetting = E_SettingsID.Settings1;

                // The status label is chosen in priority order: invalid setting, then a missing
                // target or keep folder, and only then a live query to the server.
                if (!config.Configs[iSettingNo].IsSettingInvalid)
                {
                    if (!string.IsNullOrEmpty(config.Configs[iSettingNo].TargetDir)
                        && !string.IsNullOrEmpty(config.Configs[iSettingNo].KeepDir))
                    {
                        // The result arrives through ref eStatus; the method's return value is not
                        // used.
                        client.GetExecutionInfoByID(eSetting, ref eStatus);

                        if (eStatus == E_ServerStatus.Waiting)
                        {
                            lbCurrentStatus.Text = Properties.Resources.com_Jotai_Waiting;
                        }
                        else
                        {
                            // Each executing phase has its own text; any other status, including
                            // None when the query leaves it unchanged, falls to the default
                            // waiting text.
                            switch (eStatus)
                            {
                                case E_ServerStatus.ExecutingAnalyze:
                                    lbCurrentStatus.Text = Properties.Resources.com_Jotai_Bunseki;
                                    break;
                                case E_ServerStatus.ExecutingDistinguish:
                                    lbCurrentStatus.Text = Properties.Resources.com_Jotai_Idou;
                                    break;
                                case E_ServerStatus.ExecutingArragnge:
                                    lbCurrentStatus.Text = Properties.Resources.com_Jotai_Seiri;
                                    break;
                                case E_ServerStatus.ExecutingRestore:
                                    lbCurrentStatus.Text = Properties.Resources.com_Jotai_Fukugen;
                                    break;
                                default:
                                    lbCurrentStatus.Text = Properties.Resources.com_Jotai_Taiki;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        lbCurrentStatus.Text = Properties.Resources.summary_exp_NoSetting;
                    }
                }
                else
                {
                    lbCurrentStatus.Text = Properties.Resources.summary_exp_SettingInvalid;
                }

                // 対象設定が有効なら予定日付を取得して表示する
                if (!config.Configs[iSettingNo].IsSettingInvalid)
                {
                    // 分析予定日がなければ「分析の予定はありません。」表示
                    if (config.Configs[iSettingNo].IsAnalysisScheduled)
                    {
                        // Formatted as year/month/day with 24-hour time to the minute; the
                        // trailing second semicolon is an empty statement.
                        lbNextAnalysisDate.Text = config.Configs[iSettingNo].NextAnalisys.ToString("yyyy/MM/dd HH:mm"); ;

                    }
                    else
                    {
                        lbNextAnalysisDate.Text = Properties.Resources.bunseki_msg_NoSche;
                    }
                }
                else
                {
                    lbNextAnalysisDate.Text = Properties.Resources.bunseki_msg_NoSche;
                }

                // 対象設定が有効なら予定日時を取得して表示する
                if (!config.Configs[iSettingNo].IsSettingInvalid)
                {
                    // A scheduled move is shown only when the license is also valid; otherwise the
                    // no-schedule text appears even if a move time exists.
                    if (config.Configs[iSettingNo].IsMoveScheduled && CLicense.IsValidLicense)
                    {
                        lbNextMoveTime.Text = config.Configs[iSettingNo].NextMove.ToString("yyyy/MM/dd HH:mm");
                    }
                    else
                    {
                        lbNextMoveTime.Text = Properties.Resources.jikkou_exp_NoJikaiYotei;
                    }
                }
                else
                {
                    lbNextMoveTime.Text = Properties.Resources.jikkou_exp_NoJikaiYotei;
                }


                // 分析結果取得
                if (config.Results[iSettingNo].IsLastAbalisys)
                {
                    // Shown as a range, start ～ end, with both ends in the same minute-precision
                    // format.
                    lbLastAnalysisDate.Text = config.Results[iSettingNo].LastAnalisysStart.ToString("yyyy/MM/dd HH:mm") + " ～ " +
                        config.Results[iSettingNo].LastAnalisysEnd.ToString("yyyy/MM/dd HH:mm");
                }
                else
                {
                    lbLastAnalysisDate.Text = Properties.Resources.summary_exp_NoLastAnalysis;
                }


                // 移動結果取得
                if (config.Results[iSettingNo].IsLastMove)
                {
                    lbLastMoveDate.Text = config.Results[iSettingNo].LastMoveStart.ToString("yyyy/MM/dd HH:mm") + " ～ " +
                        config.Results[iSettingNo].LastMoveEnd.ToString("yyyy/MM/dd HH:mm");

                }
                else
                {
                    lbLastMoveDate.Text = Properties.Resources.summary_exp_NoLastMove;
                }


                // ドライブ情報取得
                if (!string.IsNullOrEmpty(config.Configs[iSettingNo].TargetDir))
                {
                    txTargetFolderPath.Text = config.Configs[iSettingNo].TargetDir;

                    // A return of 0 means success; any other value clears and disables the target
                    // usage labels. Row 1 of the unit labels (lbByte1, lbGB1) belongs to used
                    // space and row 2 to free space.
                    int iRet = CDriveInfo.CS_GetFreeSpace10(config.Configs[iSettingNo].TargetDir, out target_use_byte, out target_free_byte);

                    if (iRet == 0)
                    {
                        lbTargetUseBytes.Enabled = true;
                        lbTargetUseGB.Enabled = true;
                        lbTargetFreeBytes.Enabled = true;
                        lbTargetFreeGB.Enabled = true;
                        lbByte1.Enabled = true;
                        lbByte2.Enabled = true;
                        lbGB1.Enabled = true;
                        lbGB2.Enabled = true;

                        // The "#,##0" format inserts group separators and no decimals, so 1234567
                        // bytes displays as 1,234,567 with the current culture's separator.
                        lbTargetUseBytes.Text = target_use_byte.ToString("#,##0");
                        // The GB value comes from CS_ByteToGB and is shown with exactly two
                        // decimals by "#,##0.00".
                        double dTargetUseGB = CDriveInfo.CS_ByteToGB(target_use_byte);
                        lbTargetUseGB.Text = dTargetUseGB.ToString("#,##0.00");
                        lbTargetFreeBytes.Text = target_free_byte.ToString("#,##0");
                        double dTargetFreeGB = CDriveInfo.CS_ByteToGB(target_free_byte);
                        lbTargetFreeGB.Text = dTargetFreeGB.ToString("#,##0.00");
                    }
                    else
                    {
                        // Text is cleared as well as disabled so that values from a previously
                        // selected setting do not remain on screen.
                        lbTargetUseBytes.Text = "";
                        lbTargetUseBytes.Enabled = false;
                        lbTargetUseGB.Text = "";
                        lbTargetUseGB.Enabled = false;
                        lbTargetFreeBytes.Text = "";
                        lbTargetFreeBytes.Enabled = false;
                        lbTargetFreeGB.Text = "";
                        lbTargetFreeGB.Enabled = false;
                        lbByte1.Enabled = false;
                        lbByte2.Enabled = false;
                        lbGB1.Enabled = false;
                        lbGB2.Enabled = false;
                    }
                }
                else
                {
                    // With no target folder configured, the drive query is skipped entirely and
                    // the row is blanked.
                    txTargetFolderPath.Text = "";
                    lbTargetUseBytes.Text = "";
                    lbTargetUseBytes.Enabled = false;
                    lbTargetUseGB.Text = "";
                    lbTargetUseGB.Enabled = false;
                    lbTargetFreeBytes.Text = "";
                    lbTargetFreeBytes.Enabled = false;
                    lbTargetFreeGB.Text = "";
                    lbTargetFreeGB.Enabled = false;
                    lbByte1.Enabled = false;
                    lbByte2.Enabled = false;
                    lbGB1.Enabled = false;
                    lbGB2.Enabled = false;
                }

                // Same logic as the target block, for the keep folder; its unit labels are rows 3
                // (used) and 4 (free).
                if (!string.IsNullOrEmpty(config.Configs[iSettingNo].KeepDir))
                {
                    txKeepFolderPath.Text = config.Configs[iSettingNo].KeepDir;

                    int iRet = CDriveInfo.CS_GetFreeSpace10(config.Configs[iSettingNo].KeepDir, out keep_use_byte, out keep_free_byte);

                    if (iRet == 0)
                    {
                        lbKeepUseBytes.Enabled = true;
                        lbKeepUseGB.Enabled = true;
                        lbKeepFreeBytes.Enabled = true;
                        lbKeepFreeGB.Enabled = true;
                        lbByte3.Enabled = true;
                        lbByte4.Enabled = true;
                        lbGB3.Enabled = true;
                        lbGB4.Enabled = true;

                        // Same byte and GB formatting as the target folder rows.
                        lbKeepUseBytes.Text = keep_use_byte.ToString("#,##0");
                        double dKeepUseGB = CDriveInfo.CS_ByteToGB(keep_use_byte);
                        lbKeepUseGB.Text = dKeepUseGB.ToString("#,##0.00");
                        lbKeepFreeBytes.Text = keep_free_byte.ToString("#,##0");
                        double dKeepFreeGB = CDriveInfo.CS_ByteToGB(keep_free_byte);
                        lbKeepFreeGB.Text = dKeepFreeGB.ToString("#,##0.00");
                    }
                    else
                    {
                        lbKeepUseBytes.Text = "";
                        lbKeepUseBytes.Enabled = false;
                        lbKeepUseGB.Text = "";
                        lbKeepUseGB.Enabled = false;
                        lbKeepFreeBytes.Text = "";
                        lbKeepFreeBytes.Enabled = false;
                        lbKeepFreeGB.Text = "";
                        lbKeepFreeGB.Enabled = false;
                        lbByte3.Enabled = false;
                        lbByte4.Enabled = false;
                        lbGB3.Enabled = false;
                        lbGB4.Enabled = false;
                    }
                }
                else
                {
                    txKeepFolderPath.Text = "";
                    lbKeepUseBytes.Text = "";
                    lbKeepUseBytes.Enabled = false;
                    lbKeepUseGB.Text = "";
                    lbKeepUseGB.Enabled = false;
                    lbKeepFreeBytes.Text = "";
                    lbKeepFreeBytes.Enabled = false;
                    lbKeepFreeGB.Text = "";
                    lbKeepFreeGB.Enabled = false;
                    lbByte3.Enabled = false;
                    lbByte4.Enabled = false;
                    lbGB3.Enabled = false;
                    lbGB4.Enabled = false;
                }

                // True is reached only when every label update above completed without an
                // exception.
                return true;

            }
            catch (Exception ex)
            {
                // Any exception in the updates above, such as a missing Configs or Results entry
                // for iSettingNo, is logged and shown in an error dialog built from message 4001;
                // labels updated before the failure keep their new values.
                TraceOBJ.Error(CMessage.CS_GetMessage(4001, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(4001, ex.Message), Properties.Resources.dlg_exp_bar_err,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;

            }
        }

        /// <summary>
        /// サマリ情報を更新する
        /// </summary>
        public void myLoad()
        {
            // Refreshes the shared config field from the server before the combo is rebuilt, so
            // the selection handler displays current data.
            client.GetConfiguration(ref config);

            // Clearing leaves no selection; if the handler runs with index -1, it computes 0 and
            // returns through its default case without changing anything.
            cbSettings.Items.Clear();

            // Only setting 1's edit name is added, so the combo holds exactly one item.
            cbSettings.Items.Add(config.Configs[1].EditName);

            // The enum value minus one must be a valid combo index; with a single item, only a
            // value of 1 selects it. Setting the index fires the selection handler, which performs
            // the actual display.
            cbSettings.SelectedIndex = (int)CDataCommon.SetteiJyokyo - 1;

        }

        /// <summary>
        /// 設定情報を切り替えたら実行する
        /// </summary>
        private void cbSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = 0;
            // Converts the 0-based combo index to a 1-based setting number; for example, index 0
            // becomes setting 1.
            iSelectedIndex = cbSettings.SelectedIndex + 1;

            switch (iSelectedIndex)
            {
                case 1:
                    iSettingNo = 1;
                    // Records the choice in the shared state that myLoad reads, so the next
                    // refresh reselects the same setting.
                    CDataCommon.SetteiJyokyo = E_Settei.setting1;
                    lbSettings.Text = Properties.Resources.com_settei1_header;

                    // Must come after iSettingNo is assigned, because ShowSettingItem indexes
                    // Configs and Results with it; its true or false result is not checked here.
                    ShowSettingItem(config);

                    break;
                case 2:
                    iSettingNo = 2;
                    CDataCommon.SetteiJyokyo = E_Settei.setting2;
                    lbSettings.Text = Properties.Resources.com_settei2_header;

                    ShowSettingItem(config);
                    break;
                case 3:
                    iSettingNo = 3;
                    CDataCommon.SetteiJyokyo = E_Settei.setting3;
                    lbSettings.Text = Properties.Resources.com_settei3_header;

                    ShowSettingItem(config);
                    break;
                default:
                    // Reached when nothing is selected (index -1 gives 0) or for any number above
                    // 3; the display and the shared state are left as they were.
                    return;
            }

        }
    }
}
