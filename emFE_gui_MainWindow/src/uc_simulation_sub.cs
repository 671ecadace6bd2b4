/*
 * Shows how the files of one analysis would split at a retention cutoff date. It lets the user
 * move that cutoff with a slider, write it back to the current move setting, or export a report.
 * setDisp is called first with a configuration; it resets the display and stores the move method,
 * the file-type group (m_IsExec), the retention period in days and the date condition. The start
 * button loads the analysis into SimuObj through client, derives the date span and the cutoff
 * BoundDate, and places the slider, then runs setFileSizeNum, SetListview, setStartAndEndTextBox
 * and SetSimulateBar in that order. Each slider move turns the position back into BoundDate with
 * trackBarNumToDate and repeats the same chain from the stored results, with no new server call.
 * The reflect and report buttons send BoundDate with a file type built from the group and the date
 * condition, and changing the condition clears everything until the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Message;
using emFE_com_Trace;
using emFE_gui_MainWindow.Class;
using System.Reflection;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// All calculation here works on the single SimuObj filled by the start button; the slider,
    /// list and bar are recomputed from it, and only the start, reflect and report handlers call
    /// client.
    /// </summary>
    public class uc_simulation_sub : UserControl
    {
        /// <summary>
        /// Passed as the class name to TraceObj and to the CTrace each method creates, so trace
        /// lines from this control carry this text.
        /// </summary>
        private const string m_className = "uc_simulation";

        /// <summary>
        /// Row positions in listView1; max is the row count, and the constructor must add rows in
        /// this order.
        /// </summary>
        private enum E_ListItemNo
        {
            target1 = 0,
            target2,
            system,
            err,
            exept,
            sum,
            max
        }

        /// <summary>
        /// Column indexes of a row; Type is the item's own text.
        /// </summary>
        private enum E_ListSubItemNo
        {
            Type = 0,
            /// <summary>
            /// Num is 1 and Size is 2, the positions of the two empty sub-items the constructor
            /// adds after the item text.
            /// </summary>
            Num,
            Size
        }

        /// <summary>
        /// Compared directly with comboBox_joken.SelectedIndex, so it must follow the item order
        /// set in InitializeComponent.
        /// </summary>
        private enum E_Simulate_Condition
        {
            Access = 0,
            Update,
            /// <summary>
            /// The if/else chains in this control test Access and Update and treat every other
            /// index as Create.
            /// </summary>
            Create
        }

        //クラスインスタンス
        CTrace TraceObj = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// One instance serves every server call in this control: reading the configuration,
        /// loading the analysis, reflecting the cutoff and writing the report.
        /// </summary>
        CClient client = new CClient();
        /// <summary>
        /// Filled only by button_StartSimulate_Click; its per-condition lists are read by position
        /// through Keys and Values, and the slider reads them again on each move.
        /// </summary>
        CSimulation SimuObj = new CSimulation();

        //ファイル未移動時のシミュレーション実行可否フラグ(ファイルの復元可否も兼ねている)
        public bool m_IsFileRestoration = false;
        /// <summary>
        /// False when both lists for the condition are empty; the slider then does nothing.
        /// </summary>
        private bool m_IsMoveTargetFile = true;
        /// <summary>
        /// Holds the folder dialog result in button_syuturyoku_Click, where it is tested twice.
        /// </summary>
        private DialogResult ret;
        /// <summary>
        /// The cutoff date; it stays at 0 ticks until the first simulation.
        /// </summary>
        private System.DateTime BoundDate = new System.DateTime(0);
        /// <summary>
        /// Earliest date of the span the slider covers, taken from the first key of a list in
        /// setMinMaxsimulateDate and moved one day back when m_IsExec is false.
        /// </summary>
        private System.DateTime m_startDate = new System.DateTime(0);
        /// <summary>
        /// Set to the moment setMinMaxsimulateDate runs, one day earlier without m_IsExec; the
        /// whole days between m_startDate and this date are what the slider's 0 to 100 is spread
        /// over.
        /// </summary>
        private System.DateTime m_endDate = new System.DateTime(0);
        /// <summary>
        /// Decides how setFileSizeNum splits at BoundDate, whether the start button and
        /// trackBarNumToDate shift the cutoff by a day, and which date text enables the reflect
        /// button.
        /// </summary>
        private bool m_IsExec = false;                  //true：実行済み false:退避済み
        /// <summary>
        /// Retention period in days, set by setDisp.
        /// </summary>
        private int m_BoundDay;
        /// <summary>
        /// Byte totals per category, summed from FileSizeB as doubles; SetListview shows them in MB
        /// and SetSimulateBar turns them into shares of m_sumFileSize.
        /// </summary>
        private double m_target1fileSize = 0;
        private double m_target2fileSize = 0;
        private double m_systemfileSize = 0;
        private double m_errfileSize = 0;
        private double m_exeptfileSize = 0;
        private double m_sumFileSize = 0;
        /// <summary>
        /// File counts per category, summed from FileNum and from the fixed counts in SimuObj;
        /// setFileSizeNum zeroes and refills all of them on each run.
        /// </summary>
        private long m_target1fileCnt = 0;
        private long m_target2fileCnt = 0;
        private long m_systemfileCnt = 0;
        private long m_errfileCnt = 0;
        private long m_exeptfileCnt = 0;
        private long m_sumFileCnt = 0;

        //リストビューのアイテム(6行)
        private ListViewItem list_target1;
        private ListViewItem list_target2;
        private ListViewItem list_system;
        private ListViewItem list_err;
        private ListViewItem list_except;
        /// <summary>
        /// The six row fields are used only while the constructor builds the rows; every later read
        /// or write goes through listView1.Items by E_ListItemNo position.
        /// </summary>
        private ListViewItem list_sum;

        /// <summary>
        /// The constructor and setDisp set it just after setting SelectedIndex, so the change
        /// handler compares against the previous value and resets only on a real change.
        /// </summary>
        int m_NowComboIndex = 0;    //comboBox_jokenの前回値をキープする

        // ファイル移動方法(コピー　直接移動)取得用 
        public CConfig.E_FileMoveMethod m_FileMoveMethod = CConfig.E_FileMoveMethod.Copy;       

        //画面部品
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its SelectedIndex picks which pair of date lists every calculation reads and which date
        /// part of the file type is sent to the server.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_joken;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.TextBox textBox_StartDay;
        /// <summary>
        /// Minimum 0 and Maximum 100 come from InitializeComponent; only its Scroll event is
        /// handled, and it stays disabled until a start succeeds.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button button_StartSimulate;
        private System.Windows.Forms.Button button_syuturyoku;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_ZenkaiBun;
        /// <summary>
        /// Details view whose three columns are label, file count and MB; it holds the six rows the
        /// constructor builds and never gains or loses rows afterwards.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader_syurui;
        private System.Windows.Forms.ColumnHeader columnHeader_filenum;
        private System.Windows.Forms.ColumnHeader columnHeader_size;
        /// <summary>
        /// Six icons whose positions match the ImageIndex values set on the rows: red, green, cyan,
        /// yellow, grey and white.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox_hidsukeset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_EndDay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Picks the output folder for the report; its Description is set just before it is shown.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Contains the five overlapping boxes that together draw the stacked bar.
        /// </summary>
        private System.Windows.Forms.Panel panel_Border;
        private System.Windows.Forms.PictureBox pictureBox_Except;
        private System.Windows.Forms.PictureBox pictureBox_Err;
        private System.Windows.Forms.PictureBox pictureBox_Target2;
        private System.Windows.Forms.PictureBox pictureBox_Sytem;
        /// <summary>
        /// Red box; it is added to panel_Border first, so it draws in front of the other four boxes
        /// at the same origin.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_Target1;

        /// <summary>
        /// Builds the six fixed result rows once the designer code has created the controls, then
        /// selects the access-date condition.
        /// </summary>
        public uc_simulation_sub()
        {
            // Must come first, because listView1, imageList1 and comboBox_joken exist only after
            // this call.
            InitializeComponent();

            //リストビューにアイテム追加
            list_target1 = new ListViewItem();
            list_target2 = new ListViewItem();
            list_system = new ListViewItem();
            list_err = new ListViewItem();
            list_except = new ListViewItem();
            list_sum = new ListViewItem();

            // Each row needs two empty sub-items so that SubItems[Num] and SubItems[Size] exist.
            // ImageIndex picks the icon in imageList1 whose colour matches the bar.
            list_target1.ImageIndex = 0;
            list_target1.Text = Properties.Resources.simulation_exp_Idou;
            list_target1.SubItems.Add("");
            list_target1.SubItems.Add("");
            listView1.Items.Add(list_target1);

            // ImageIndex 1 is the green icon, the colour of pictureBox_Target2.
            list_target2.ImageIndex = 1;
            list_target2.Text = Properties.Resources.simulation_exp_IdouNo;
            list_target2.SubItems.Add("");
            list_target2.SubItems.Add("");
            listView1.Items.Add(list_target2);

            // ImageIndex 2 is the cyan icon, the colour of pictureBox_Sytem.
            list_system.ImageIndex = 2;
            list_system.Text = Properties.Resources.simulation_exp_Sys;
            list_system.SubItems.Add("");
            list_system.SubItems.Add("");
            listView1.Items.Add(list_system);

            // ImageIndex 3 is the yellow icon, the colour of pictureBox_Err, which SetSimulateBar
            // sizes from the err counters shown in this row.
            list_except.ImageIndex = 3;
            list_except.Text = Properties.Resources.simulation_exp_Err;
            list_except.SubItems.Add("");
            list_except.SubItems.Add("");
            // Rows are addressed by position through E_ListItemNo, not through these fields. The
            // fourth row (err) is list_except and the fifth (exept) is list_err.
            listView1.Items.Add(list_except);

            // ImageIndex 4 is the grey icon, the colour of pictureBox_Except, which stands for the
            // exept counters shown in this row.
            list_err.ImageIndex = 4;
            list_err.Text = Properties.Resources.simulation_exp_Taisyogai;
            list_err.SubItems.Add("");
            list_err.SubItems.Add("");
            listView1.Items.Add(list_err);

            // The sum row uses the white icon at index 5, which matches none of the bar boxes.
            list_sum.ImageIndex = 5;
            list_sum.Text = Properties.Resources.simulation_exp_Sum;
            list_sum.SubItems.Add("");
            list_sum.SubItems.Add("");
            listView1.Items.Add(list_sum);

            //シミュレーション日付条件を最終アクセス日に設定
            comboBox_joken.SelectedIndex = (int)E_Simulate_Condition.Access;
            // Kept equal to the combo so that the handler sees no change.
            m_NowComboIndex = (int)E_Simulate_Condition.Access;
        }

        //リストビューのサイズとファイル数列のクリア
        public void ClearSizeAndNum()
        {
            // Indexes rows 0 to max-1, so it needs the six rows the constructor adds.
            for (int i = 0; i < (int)E_ListItemNo.max; ++i)
            {
                // Only the count and size cells are emptied; SubItems[0] is the item text, so the
                // row labels stay.
                listView1.Items[i].SubItems[(int)E_ListSubItemNo.Num].Text = "";
                listView1.Items[i].SubItems[(int)E_ListSubItemNo.Size].Text = "";
            }
        }

        /// <summary>
        /// Writes the slider result into the current move setting. The file type sent depends on
        /// both the stored file-type group and the chosen date condition, e.g. the Not* group with
        /// the update date gives NotUpdate.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // setDisp indexes Configs with CDataCommon.SetteiJyokyo, while this handler uses the
            // enum from CComFunc; each one indexes Configs by its int value.
            E_SettingsID eSetting = CComFunc.getNowSettingEnum();
            // Set only for the Access, Update and Create group, where it moves the range check
            // below back by one day.
            bool isWithinType = false;

            // A fresh object filled by reference, so nothing from the configuration passed to
            // setDisp is reused here.
            CConfig cConfig = new CConfig();
            // The configuration is read again on each click, so the group comes from the stored
            // settings and not from m_IsExec.
            client.GetConfiguration(ref cConfig);

            // Initial value only; every branch below assigns its own type.
            CConfig.E_FileType eFileType = CConfig.E_FileType.Access;

            // The same three-type test that setDisp uses to set m_IsExec; the stored type decides
            // only plain or Not, and the combo decides the date part.
            if (cConfig.Configs[(int)eSetting].FileType == CConfig.E_FileType.Access 
                || cConfig.Configs[(int)eSetting].FileType == CConfig.E_FileType.Update
                || cConfig.Configs[(int)eSetting].FileType == CConfig.E_FileType.Create)
            {

                // Example: stored type Update with the combo on Create sends Create, because the
                // stored date part is not carried over.
                if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Access)
                {
                    eFileType = CConfig.E_FileType.Access;
                }
                else if(comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Update )
                {
                    eFileType = CConfig.E_FileType.Update;

                }

                else
                {
                    eFileType = CConfig.E_FileType.Create;
                }
                isWithinType = true;

            }
            else
            {
                // Example: stored NotCreate with the combo on Access sends NotAccess.
                if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Access)
                {
                    eFileType = CConfig.E_FileType.NotAccess;
                }
                else if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Update)
                {
                    eFileType = CConfig.E_FileType.NotUpdate;

                }

                else
                {
                    eFileType = CConfig.E_FileType.NotCreate;
                }
            }

            // Dropping the time of day makes the check compare whole days. Example: BoundDate
            // exactly 9999 days before today passes for the Not group, but fails for the other
            // group, whose day before is one day too early.
            DateTime dateT = this.BoundDate.Date;
            
            // The earliest accepted cutoff is today minus 9999 days. For Access, Update and Create
            // the day before BoundDate must also lie inside that range. If it does not, nothing is sent.
            if (dateT.AddDays(isWithinType ? -1 : 0) < DateTime.Now.Date.AddDays(-9999))
            {
                //移動設定を反映した結果、範囲外を指定したとき(日付の検索範囲は約27年)
                MessageBox.Show(CMessage.CS_GetMessage(2115), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing is sent and the report button keeps whatever state it had.
                return;
            }

            // The texts are passed as shown, so they must be the ones setStartAndEndTextBox wrote
            // for this BoundDate.
            client.AllowSimulationResult(CComFunc.getNowSettingEnum(),
                                            eFileType,
                                            this.BoundDate,
                                            this.textBox_StartDay.Text,
                                            this.textBox_EndDay.Text);

            {//出力ボタンを押せるようにする
                // The report is allowed only after a reflect. The slider and the reset disable it
                // again, so the report uses the same BoundDate that was reflected.
                this.button_syuturyoku.Enabled = true;
            }
        }


        //出力ボタンクリック時
        private void button_syuturyoku_Click(object sender, EventArgs e)
        {
            // The wait cursor stays while the folder dialog is open and is reset at the end on
            // every path.
            Cursor.Current = Cursors.WaitCursor;

            //出力フォルダ選択ダイアログ
            this.folderBrowserDialog1.Description = Properties.Resources.simulation_exp_outputrepot;
            // Modal; the handler continues only after the dialog closes.
            ret = this.folderBrowserDialog1.ShowDialog();
            // Cancel skips straight to the cursor reset with nothing written and no message.
            if (ret == DialogResult.OK)
            {
                string strOutputFold = "";
                // The chosen path is handed to the server call as it is.
                strOutputFold = this.folderBrowserDialog1.SelectedPath.ToString(); //出力ファイルパス

                // A folder that fails the access check gets an error box, and no report is
                // requested.
                if (!CComFunc.CheckFolderAccess(strOutputFold))
                {
                    //フォルダにアクセスできなかった
                    MessageBox.Show(CMessage.CS_GetMessage(2090), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The current setting enum, the same one button1_Click sends with.
                    E_SettingsID eSetting = CComFunc.getNowSettingEnum();
                    // Initial value only; each branch below replaces it.
                    CConfig.E_FileType eFileType = CConfig.E_FileType.Access;

                    // The group here comes from m_IsExec, set in setDisp, not from a fresh read of
                    // the configuration as in button1_Click.
                    if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Access)//シミュレーションの条件選択が「最終アクセス日」だったとき
                    {
                        // Example: m_IsExec true with the update-date condition sends Update, and
                        // m_IsExec false with it sends NotUpdate.
                        if (this.m_IsExec)//expフォルダに移動される予定だったとき
                        {
                            eFileType = CConfig.E_FileType.Access;
                        }
                        else//keepフォルダに移動される予定のとき
                        {
                            eFileType = CConfig.E_FileType.NotAccess;
                        }
                    }
                    else if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Update)
                    {
                        if (this.m_IsExec)//expフォルダに移動される予定だったとき
                        {
                            eFileType = CConfig.E_FileType.Update;
                        }
                        else//keepフォルダに移動される予定のとき
                        {
                            eFileType = CConfig.E_FileType.NotUpdate;
                        }
                    }
                    else
                    {
                        if (this.m_IsExec)//expフォルダに移動される予定だったとき
                        {
                            eFileType = CConfig.E_FileType.Create;
                        }
                        else//keepフォルダに移動される予定のとき
                        {
                            eFileType = CConfig.E_FileType.NotCreate;
                        }
                    }


                    // Stays 0 unless the server call below runs.
                    int iRes = 0;
                    // ret still holds the OK result tested above.
                    if (ret == DialogResult.OK)
                    {
                        //IFからSIMUへ
                        iRes = client.GetSimulationReport(eSetting, eFileType, this.BoundDate, strOutputFold);//外側で求めた境界日を渡す

                        // Only -1 counts as failure; any other value is reported as success.
                        if (iRes == -1)
                        {
                            //シミュレーション結果出力に失敗
                            TraceObj.Error(CMessage.CS_GetMessage(2023));
                            // The same message number goes to the trace and to the error dialog.
                            MessageBox.Show(CMessage.CS_GetMessage(2023), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            //成功
                            TraceObj.Event(CMessage.CS_GetMessage(2103));
                            // The success message is written to the trace as an event and then
                            // shown.
                            MessageBox.Show(CMessage.CS_GetMessage(2103), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        //設定移動画面でこの画面を選択して一番最初に呼ばれる
        public bool setDisp(CConfig config)
        {
            // Reads the current setting's move method, file-type group, retention period and date
            // condition, after resetting the display. Always returns true.
            int setting = (int)CDataCommon.SetteiJyokyo;//選択している設定が2番目の設定なら1、3つ目の設定なら2

            // Runs before any setting is read, so results of another setting are cleared and the
            // slider, reflect and report controls start disabled.
            initializeSimulationItem();

            // Copy lets setFileSizeNum add the keep lists, but only when m_IsFileRestoration is
            // also true.
            m_FileMoveMethod = config.Configs[setting].FileMoveMethod;

            // Access, Update and Create form one group, and every other type falls to the Not
            // group; button1_Click repeats this test on a freshly read configuration.
            if (config.Configs[setting].FileType == CConfig.E_FileType.Access
                || config.Configs[setting].FileType == CConfig.E_FileType.Update
                || config.Configs[setting].FileType == CConfig.E_FileType.Create)
            {
                m_IsExec = true;
            }
            else
            {
                m_IsExec = false;
            }

            //保存期間設定を日数に変換
            if (config.Configs[setting].TermVal == CConfig.E_TermVal.Year)
            {
                // Fixed lengths are used: 2 years become 730 days and 3 months become 90 days. Any
                // other unit is taken as days.
                m_BoundDay = config.Configs[setting].PastVal * 365;
            }
            else if (config.Configs[setting].TermVal == CConfig.E_TermVal.Month)
            {
                m_BoundDay = config.Configs[setting].PastVal * 30;
            }
            else
            {
                m_BoundDay = config.Configs[setting].PastVal;
            }

            //シミュレーション日付条件
            if (config.Configs[setting].DateCondition == CConfig.E_DateCondition.Access)
            {
                // Setting SelectedIndex raises SelectedIndexChanged before m_NowComboIndex
                // changes, so the handler resets the display. If DateCondition matches none of the
                // three, the combo keeps its current value.
                comboBox_joken.SelectedIndex = (int)E_Simulate_Condition.Access;
                // Set after SelectedIndex, so the change handler has already compared against the
                // old value.
                m_NowComboIndex = (int)E_Simulate_Condition.Access;
            }
            else if (config.Configs[setting].DateCondition == CConfig.E_DateCondition.Update)
            {
                comboBox_joken.SelectedIndex = (int)E_Simulate_Condition.Update;
                m_NowComboIndex = (int)E_Simulate_Condition.Update;
            }
            else if (config.Configs[setting].DateCondition == CConfig.E_DateCondition.Create)
            {
                comboBox_joken.SelectedIndex = (int)E_Simulate_Condition.Create;
                m_NowComboIndex = (int)E_Simulate_Condition.Create;
            }

            //分析日
            if (config.Results[(int)setting].IsLastAbalisys == true)
            {
                // Shows the start of the last analysis as year/month/day hour:minute, followed by
                // a resource suffix.
                this.label_ZenkaiBun.Text = config.Results[(int)setting].LastAnalisysStart.ToString("yyyy/MM/dd HH:mm")+ Properties.Resources.simulation_msg_ZenkaiBunBackPart;
                // Starting is possible only when a previous analysis exists.
                button_StartSimulate.Enabled = true;
            }
            else
            {
                // Without an earlier analysis the label shows the no-analysis message instead of a
                // date.
                this.label_ZenkaiBun.Text = Properties.Resources.simulation_msg_NoZenkaiBun;
                button_StartSimulate.Enabled = false;
            }
            return true;
        }

        /// <summary>
        /// The slider and buttons are disabled so that Scroll, reflect and report cannot act on an
        /// earlier run.
        /// </summary>
        public void initializeSimulationItem()
        {
            //シミュレーションバー以下の初期化
            this.trackBar1.Enabled = false;
            // The reflect button comes back only after a start or a slider move writes a date
            // text, and the report button only after a reflect.
            this.button_update.Enabled = false;
            this.button_syuturyoku.Enabled = false;
            // Empties the count and size cells of all six rows.
            this.ClearSizeAndNum();

            //シミュレーションバー部分の初期化
            this.pictureBox_Err.Visible = false;
            this.pictureBox_Except.Visible = false;
            this.pictureBox_Sytem.Visible = false;
            this.pictureBox_Target1.Visible = false;
            this.pictureBox_Target2.Visible = false;
            // Empty texts also keep the reflect button off until new dates are written.
            this.textBox_StartDay.Text = "";
            this.textBox_EndDay.Text = "";
            // Setting Value in code raises ValueChanged rather than Scroll, so this does not run
            // the slider chain.
            this.trackBar1.Value = 0;
        }

        //シミュレーション結果の取得
        private void button_StartSimulate_Click(object sender, EventArgs e)
        {
            // Shown while the analysis is fetched and processed.
            Cursor.Current = Cursors.WaitCursor;
            // Cleared first so results of an earlier run do not mix with this one.
            SimuObj.Clear();//結果を取得する前にクリアする
            // The same setting enum that the reflect and report handlers use.
            E_SettingsID eSetting = CComFunc.getNowSettingEnum();
            // Fills SimuObj by reference; 0 means the results can be used.
            int iRet = client.GetAnalyzeResult(eSetting, ref SimuObj);

            // Any non-zero return counts as failure, and nothing below runs.
            if (iRet != 0)
            {
                //シミュレーション結果取得に失敗しました
                TraceObj.Error(CMessage.CS_GetMessage(2081));
                MessageBox.Show(CMessage.CS_GetMessage(2081), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //データが存在するため各バーの大きさを変更
            this.pictureBox_Target1.Visible = true;
            this.pictureBox_Target2.Visible = true;
            this.pictureBox_Sytem.Visible = true;
            this.pictureBox_Err.Visible = true;
            this.pictureBox_Except.Visible = true;
            // Reset to true on every start, so an earlier run with empty lists does not leave the
            // slider inert.
            this.m_IsMoveTargetFile = true;

            // The cutoff is now minus m_BoundDay with the time of day kept. Later comparisons use
            // only .Date.
            BoundDate = System.DateTime.Now;
            // Example: with m_BoundDay 90 the cutoff is 90 days before now, with the time of day
            // included.
            BoundDate = BoundDate.AddDays(((-1)) * m_BoundDay);

            // Only result 1 hides the move-target display; result 2 leaves m_IsMoveTargetFile
            // true, and -1 resets the display and ends the run.
            int rangeResult = setMinMaxsimulateDate();

            // -1 comes from an exception inside setMinMaxsimulateDate; the display is cleared and
            // the same load-failure message as above is shown.
            if (rangeResult == -1)
            {
                initializeSimulationItem();
                MessageBox.Show(CMessage.CS_GetMessage(2081), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This path resets the cursor itself because it returns early.
                Cursor.Current = Cursors.Default;
                return;
            }

            // Result 1 stops only the target display; counts, list and bar are still computed
            // below.
            if (rangeResult == 1)//どちらのリストにも値が格納されていないとき
            {
                //移動対象ファイルの表示をしないことを記録する
                this.m_IsMoveTargetFile = false;
            }

            // A cutoff earlier than the first data date is moved to m_startDate, which puts the
            // slider at 0.
            if (System.DateTime.Compare(BoundDate.Date, m_startDate.Date) < 0)//境界日がもともとの日付よりも過去に設定されたとき
            {
                // The whole value is copied, time included, so nowsp below is zero and the slider
                // lands on 0.
                BoundDate = m_startDate;
            }
            else if (m_IsExec)
            {
                // With m_IsExec, setFileSizeNum counts dates strictly before BoundDate as target2.
                // Moving BoundDate one day later also puts files dated on the cutoff day into
                // target2.
                BoundDate = BoundDate.AddDays(1);                 //境界線を含める(行う、との比較のため)
            }

            // Both spans count whole days through TimeSpan.Days, which drops any part of a day.
            TimeSpan sumsp = m_endDate - m_startDate;
            TimeSpan nowsp = BoundDate - m_startDate;
            // Assigned by one of the branches below and then clamped before it reaches the slider.
            int iTb = 0;       
            // This is the inverse of trackBarNumToDate and counts only whole days. Example: a span
            // of 200 days with BoundDate 150 days after m_startDate gives 75.
            double tb1per = ((double)nowsp.Days / (double)sumsp.Days) * 100;

            //UIバーへの表示をシンプル目線にする
            if (99 < tb1per && tb1per < 100)
            {
                // A value just below 100 shows as 99, because Math.Ceiling would make it 100. The
                // thumb therefore reaches the end only when BoundDate is the end date. Elsewhere
                // Ceiling rounds up, e.g. 12.1 becomes 13.
                iTb = 99;
            }
            else
            {
                // A percent of exactly 100 stays 100, and a negative one such as -3.5 becomes -3
                // and is clamped to 0 below.
                iTb = (int)Math.Ceiling(tb1per);
            }

            // TrackBar.Value outside Minimum..Maximum (0..100) throws ArgumentOutOfRangeException,
            // so the percentage is clamped first.
            if (iTb <= 0)
            {
                trackBar1.Value = 0;
            }
            else if (100 <= iTb)
            {
                trackBar1.Value = 100;
            }
            else
            {
                trackBar1.Value = iTb;
            }

            // The counts must be computed before SetListview and SetSimulateBar, which only read
            // these fields.
            setFileSizeNum(BoundDate);

            //リストビューの設定
            SetListview();

            //テキストボックスの設定
            setStartAndEndTextBox();

            //シミュレーションバーの設定
            SetSimulateBar();

            //シミュレーションバーを有効化
            trackBar1.Enabled = true;

            // With m_IsExec the start text must be set, otherwise the end text.
            // setStartAndEndTextBox leaves both empty when no target files are shown, and then the
            // reflect button stays off.
            if (m_IsExec == true)
            {
                // Example: with m_IsExec the range runs from the cutoff to today, so the start
                // text holds the cutoff; without it the end text holds the cutoff.
                if (this.textBox_StartDay.Text.Equals("") == false)
                {
                    this.button_update.Enabled = true;
                }
            }
            else
            {
                if (this.textBox_EndDay.Text.Equals("") == false)
                {
                    //「設定移動の設定に反映」を有効化
                    this.button_update.Enabled = true;
                }
            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// With m_IsExec the range runs from BoundDate to today. Otherwise it runs from m_startDate
        /// to BoundDate, with "-" as the start when BoundDate is not after m_startDate. "d" is the
        /// culture's short date pattern.
        /// </summary>
        public void setStartAndEndTextBox()
        {
            // False only when the last start got result 1 from setMinMaxsimulateDate.
            if (m_IsMoveTargetFile)//移動対象ファイルを表示するとき
            {
                if (m_IsExec)
                {
                    // Today is read at each call, so the end text follows the clock and not
                    // m_endDate.
                    textBox_StartDay.Text = BoundDate.ToString("d");
                    textBox_EndDay.Text = DateTime.Now.ToString("d");
                }
                else
                {
                    // Strictly earlier, compared by day only; an equal day falls to the '-'
                    // branch.
                    if (DateTime.Compare(m_startDate.Date, BoundDate.Date) < 0)
                    {
                        textBox_StartDay.Text = m_startDate.ToString("d");
                        textBox_EndDay.Text = BoundDate.ToString("d");
                    }
                    else
                    {
                        // Used when the cutoff day is on or before the first data day.
                        textBox_StartDay.Text = "-";
                        textBox_EndDay.Text = BoundDate.ToString("d");
                    }
                }
            }
            else
            {
                // Both texts empty keep the reflect button disabled in both modes.
                textBox_StartDay.Text = "";
                textBox_EndDay.Text = "";
            }
        }

        /// <summary>
        /// Maps a slider position 0–100 to a cutoff date counted back from now. 100 is today and 0
        /// is about the span start. Example: span 200 days and value 25 give 2 × 75 = 150, so the
        /// cutoff is 150 days before now.
        /// </summary>
        public System.DateTime trackBarNumToDate(int trackBarValue)
        {
            // The same whole-day span the start button used to place the slider.
            TimeSpan sp = m_endDate - m_startDate;
            // Days per slider step; a 200-day span gives 2 days per step.
            double cutoutVal = ((double)sp.Days) / 100;
            // After this, 0 stands for now and 100 for the full span back.
            trackBarValue = 100 - trackBarValue;        //ゲージを右から左に読み替える　
                            
            // The day count is rounded half away from zero, e.g. 1.37 × 75 = 102.75 becomes 103
            // days.
            double dTbResult = ToHalfAdjust(cutoutVal * trackBarValue, 0);
            
            // Counts back from the current time rather than from m_endDate, and keeps the time of
            // day.
            System.DateTime dt = System.DateTime.Now;
            // dTbResult is already a whole number, so only whole days are removed.
            dt = dt.AddDays(((-1)) * dTbResult);

            //m_IsExecがfalseの場合、setMinMaxsimulateDateで-1していたのでここでも-1する
            if (this.m_IsExec != true)
            {
                // Keeps the cutoff in line with m_startDate and m_endDate, which
                // setMinMaxsimulateDate also moved back a day in this mode.
                dt = dt.AddDays((-1));
            }

            return dt;
        }

        /// <summary>
        /// "F" uses the culture's default number of decimals. Always returns true.
        /// </summary>
        public bool SetListview()
        {
            this.ClearSizeAndNum();

            // Counts use the default long format; sizes go through convertBtoMB first.
            this.listView1.Items[(int)E_ListItemNo.target1].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_target1fileCnt.ToString();
            // Example: 1,572,864 bytes become 1.5 and show as 1.50 where the culture uses two
            // decimals.
            this.listView1.Items[(int)E_ListItemNo.target1].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_target1fileSize).ToString("F");

            this.listView1.Items[(int)E_ListItemNo.target2].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_target2fileCnt.ToString();
            this.listView1.Items[(int)E_ListItemNo.target2].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_target2fileSize).ToString("F");

            this.listView1.Items[(int)E_ListItemNo.system].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_systemfileCnt.ToString();
            this.listView1.Items[(int)E_ListItemNo.system].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_systemfileSize).ToString("F");

            this.listView1.Items[(int)E_ListItemNo.err].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_errfileCnt.ToString();
            this.listView1.Items[(int)E_ListItemNo.err].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_errfileSize).ToString("F");

            this.listView1.Items[(int)E_ListItemNo.exept].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_exeptfileCnt.ToString();
            this.listView1.Items[(int)E_ListItemNo.exept].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_exeptfileSize).ToString("F");

            this.listView1.Items[(int)E_ListItemNo.sum].SubItems[(int)E_ListSubItemNo.Num].Text = this.m_sumFileCnt.ToString();
            // The sum row shows the totals setFileSizeNum computed, not a sum of the rounded
            // values in the rows above.
            this.listView1.Items[(int)E_ListItemNo.sum].SubItems[(int)E_ListSubItemNo.Size].Text = convertBtoMB(this.m_sumFileSize).ToString("F");

            return true;
        }

        //ファイルサイズの単位を変更
        private double convertBtoMB(double dValue)
        {
            //バイト→MByte
            dValue = dValue / 1024 / 1024;
            //丸め込みして返す
            dValue = ToHalfAdjust(dValue, 2);

            // Bytes to MB at 1024 × 1024, kept to two decimals: 5,242,880 gives 5.00 and 1,572,864
            // gives 1.5.
            return dValue;
        }

        //四捨五入する
        public double ToHalfAdjust(double dValue, int iDigits)
        {
            // Rounds half away from zero at iDigits decimals: 12.125 with 2 gives 12.13, and -1.5
            // with 0 gives -2.
            double rounded;
            double scale;

            // 10 to the power iDigits; 0 digits gives 1, which rounds to whole numbers.
            scale = Math.Pow(10, iDigits);
            // Zero takes the second branch and still gives 0, because Ceiling(-0.5) is 0.
            if (dValue > 0)
            {
                // Example: 0.125 with 2 digits gives Floor(12.5 + 0.5) / 100 = 0.13.
                rounded = Math.Floor(dValue * scale + 0.5) / scale;  //四捨五入
            }
            else
            {
                // Example: -0.125 with 2 digits gives Ceiling(-12.5 - 0.5) / 100 = -0.13.
                rounded = Math.Ceiling(dValue * scale - 0.5) / scale;//四捨五入(負数)
            }
            return rounded;
        }
        
        //小数点第3位以下を切り捨てる
        public String decimalCut(double dValue)
        {
            // Cuts rather than rounds after two decimals: "3.14159" becomes "3.14". A string of
            // four characters or fewer, or one without '.', comes back unchanged.
            String strValue = dValue.ToString();
            // Example: 12.3456 becomes "12.3456" with '.' at index 2, and Remove(5) leaves
            // "12.34".
            if (strValue.Length > 4)
            {
                // ToString follows the current culture; where the decimal separator is not '.', no
                // point is found and the text comes back whole.
                Int32 iPoint = strValue.IndexOf('.');
                // Needs more than two digits after the point, so "1.25" is left as it is.
                if (iPoint != -1 && strValue.Length > iPoint + 3)
                {
                    strValue = strValue.Remove(iPoint + 3);
                }
            }
            return strValue;
        }

        //シミュレーション結果からシミュレートできる範囲をセットする
        public Int32 setMinMaxsimulateDate()
        {
            // Sets m_startDate and m_endDate, the span the slider covers. Returns 0 normally, 1
            // when both lists for the condition are empty (m_startDate then keeps its earlier
            // value), 2 when m_IsFileRestoration is false, and -1 on an exception.
            CTrace trcTrace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            // Entry counts of the target list and the keep list for the chosen condition.
            Int32 iTargetListCnt;
            Int32 iKeepListCnt;

            // An exception in any of the three branches ends in the catch below, which returns -1.
            try
            {
                // The three branches differ only in which pair of lists they read.
                if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Access)//シミュレーションの条件選択が「最終アクセス日」だったら
                {
                    iTargetListCnt = SimuObj.TargetSimulationListAccess.Count;
                    iKeepListCnt = SimuObj.KeepSimulationListAccess.Count;

                    // The span always ends at the moment of the call.
                    this.m_endDate = System.DateTime.Now;

                    // m_endDate is already set to now at this point; this path ignores the keep
                    // list and both counts.
                    if (!m_IsFileRestoration)//「保存先フォルダにファイルが存在しないため」シミュレーションが実行できないとき
                    {
                        // Keys[0] is taken as the earliest date, so the lists must be in ascending
                        // key order. An empty target list makes this throw, and the method returns
                        // -1.
                        this.m_startDate = SimuObj.TargetSimulationListAccess.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする

                        if (!m_IsExec)//移動先、分析条件が移動対象なので境界線は1日引く
                        {
                            m_startDate = m_startDate.AddDays(-1);
                            m_endDate = m_endDate.AddDays(-1);
                        }

                        // This path has already applied the one-day shift, so it returns before
                        // the common shift below and never reads the keep list.
                        return 2;
                    }

                    // Returns before the common one-day shift, so neither date is moved back on
                    // this path.
                    if (0 == iTargetListCnt && 0 == iKeepListCnt)
                    {
                        return 1;
                    }
                    else if (0 == iTargetListCnt)
                    {
                        // Only the keep list has entries, so its first date starts the span.
                        this.m_startDate = SimuObj.KeepSimulationListAccess.Keys[0];//temporaryListの先頭日付を開始日とする
                    }
                    else if (0 == iKeepListCnt)
                    {
                        // Only the target list has entries, so its first date starts the span.
                        this.m_startDate = SimuObj.TargetSimulationListAccess.Keys[0];//targetListの先頭日付を開始日とする
                    }
                    else
                    {
                        // When the first dates are equal the target list wins; either way the
                        // earlier date is used.
                        if (DateTime.Compare(SimuObj.TargetSimulationListAccess.Keys[0], SimuObj.KeepSimulationListAccess.Keys[0]) <= 0)//移動対象リストの先頭要素のほうが早ければ
                        {
                            this.m_startDate = SimuObj.TargetSimulationListAccess.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする
                        }
                        else
                        {
                            this.m_startDate = SimuObj.KeepSimulationListAccess.Keys[0];//temporaryListの先頭日付を開始日とする
                        }
                    }
                }
                else if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Update)//シミュレーションの条件選択が「最終更新日」だったら
                {
                    // The same steps as the access branch, on the update-date lists.
                    iTargetListCnt = SimuObj.TargetSimulationListUpdate.Count;
                    iKeepListCnt = SimuObj.KeepSimulationListUpdate.Count;

                    this.m_endDate = System.DateTime.Now;
                       
                    if (false == m_IsFileRestoration)//「保存先フォルダにファイルが存在しないため」シミュレーションが実行できないとき
                    {
                        this.m_startDate = SimuObj.TargetSimulationListUpdate.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする

                        if (!m_IsExec)//移動先、分析条件が移動対象なので境界線は1日引く
                        {
                            m_startDate = m_startDate.AddDays(-1);
                            m_endDate = m_endDate.AddDays(-1);
                        }

                        return 2;
                    }

                    if (0 == iTargetListCnt && 0 == iKeepListCnt)
                    {
                        return 1;
                    }
                    else if (0 == iTargetListCnt)
                    {
                        this.m_startDate = SimuObj.KeepSimulationListUpdate.Keys[0];//temporaryListの先頭日付を開始日とする
                    }
                    else if (0 == iKeepListCnt)
                    {
                        this.m_startDate = SimuObj.TargetSimulationListUpdate.Keys[0];//targetListの先頭日付を開始日とする
                    }
                    else
                    {
                        if (DateTime.Compare(SimuObj.TargetSimulationListUpdate.Keys[0], SimuObj.KeepSimulationListUpdate.Keys[0]) <= 0)//移動対象リストの先頭要素のほうが早ければ
                        {
                            this.m_startDate = SimuObj.TargetSimulationListUpdate.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする

                        }
                        else
                        {
                            this.m_startDate = SimuObj.KeepSimulationListUpdate.Keys[0];//temporaryListの先頭日付を開始日とする
                        }
                    }
                }
                else//シミュレーションの条件選択が「作成日」だったら
                {
                    // The same steps again, on the creation-date lists; any index other than 0 and
                    // 1 lands here.
                    iTargetListCnt = SimuObj.TargetSimulationListCreate.Count;
                    iKeepListCnt = SimuObj.KeepSimulationListCreate.Count;

                    this.m_endDate = System.DateTime.Now;

                    if (false == m_IsFileRestoration)//「保存先フォルダにファイルが存在しないため」シミュレーションが実行できないとき
                    {
                        this.m_startDate = SimuObj.TargetSimulationListCreate.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする

                        if (!m_IsExec)//移動先、分析条件が移動対象なので境界線は1日引く
                        {
                            m_startDate = m_startDate.AddDays(-1);
                            m_endDate = m_endDate.AddDays(-1);
                        }

                        return 2;
                    }

                    if (0 == iTargetListCnt && 0 == iKeepListCnt)
                    {
                        return 1;
                    }
                    else if (0 == iTargetListCnt)
                    {
                        this.m_startDate = SimuObj.KeepSimulationListCreate.Keys[0];//temporaryListの先頭日付を開始日とする
                    }
                    else if (0 == iKeepListCnt)
                    {
                        this.m_startDate = SimuObj.TargetSimulationListCreate.Keys[0];//targetListの先頭日付を開始日とする
                    }
                    else
                    {
                        if (DateTime.Compare(SimuObj.TargetSimulationListCreate.Keys[0], SimuObj.KeepSimulationListCreate.Keys[0]) <= 0)//移動対象リストの先頭要素のほうが早ければ
                        {
                            this.m_startDate = SimuObj.TargetSimulationListCreate.Keys[0];//移動対象ファイルリストの先頭日付を開始日とする
                        }
                        else
                        {
                            this.m_startDate = SimuObj.KeepSimulationListCreate.Keys[0];//temporaryListの先頭日付を開始日とする
                        }
                    }
                }


                // trackBarNumToDate subtracts a day for the same case, so the two shifts must
                // change together.
                if (!m_IsExec)//移動先、分析条件が移動対象なので境界線は1日引く
                {
                    // Reached only on the 0 result; the 2 path shifts on its own and the 1 path
                    // shifts nothing.
                    m_startDate = m_startDate.AddDays(-1);
                    m_endDate = m_endDate.AddDays(-1);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // The exception goes to the trace with message 2008; the caller shows its own
                // error box.
                trcTrace.Error(CMessage.CS_GetMessage(2008, ex));
                return -1;
            }
        }

        /// <summary>
        /// Returns dt1 on a tie.
        /// </summary>
        private System.DateTime getSmalDate(System.DateTime dt1, System.DateTime dt2)
        {
            // Compares the full date and time, not only the day.
            if (DateTime.Compare(dt1, dt2) <= 0)
            {
                return dt1;
            }
            else
            {
                return dt2;
            }
        }

        /// <summary>
        /// Splits the per-date totals of the chosen condition into target1 and target2 at BoundDate
        /// and fills all twelve counters. On an exception it returns false, and the counters may be
        /// only partly filled.
        /// </summary>
        public bool setFileSizeNum(System.DateTime BoundDate)
        {
            // The parameter BoundDate hides the field of the same name, so every comparison here
            // uses the value passed in; both callers pass the field.
            CTrace trcTrace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            // Index reused by every list loop below.
            int iLoopLoopCnt;

            try
            {
                // Reset first, because this runs on every slider move and the loops only add.
                this.m_target1fileSize = 0;
                this.m_target2fileSize = 0;
                this.m_systemfileSize = 0;
                this.m_errfileSize = 0;
                this.m_exeptfileSize = 0;
                this.m_sumFileSize = 0;

                this.m_target1fileCnt = 0;
                this.m_target2fileCnt = 0;
                this.m_systemfileCnt = 0;
                this.m_errfileCnt = 0;
                this.m_exeptfileCnt = 0;
                this.m_sumFileCnt = 0;

                if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Access)//シミュレーションの条件選択が「最終アクセス日」だったら
                {
                    // Example without m_IsExec, BoundDate on day 10: entries dated day 9 and day
                    // 10 go to target1 and day 11 to target2. With m_IsExec, day 9 goes to target2
                    // and days 10 and 11 to target1.
                    for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.TargetSimulationListAccess.Count; iLoopLoopCnt++)//移動対象ファイルリストの要素数
                    {
                        if (!m_IsExec)//移動条件が対象の場合
                        {
                            // Without m_IsExec, dates on or before BoundDate are target1 and later
                            // dates are target2.
                            if (DateTime.Compare(SimuObj.TargetSimulationListAccess.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                            {
                                // Each entry is a per-date total, so one key can add many files
                                // and bytes at once.
                                this.m_target1fileSize += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileNum;

                            }
                            else
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileNum;

                            }
                        }
                        else//移動条件が退避の場合
                        {
                            // With m_IsExec the split is reversed: dates before BoundDate are
                            // target2, and the boundary day and later are target1.
                            if (DateTime.Compare(SimuObj.TargetSimulationListAccess.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                            }
                            else
                            {
                                this.m_target1fileSize += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                            }
                        }
                    }

                    //移動先フォルダにファイルが存在するとき
                    if (m_FileMoveMethod == CConfig.E_FileMoveMethod.Copy && m_IsFileRestoration == true)
                    {
                        // Keep lists count only with COPY and m_IsFileRestoration. Otherwise only
                        // the target lists feed the split.
                        for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.KeepSimulationListAccess.Count; iLoopLoopCnt++)//標準ファイルリストの要素数
                        {
                            // The same split as the target loop, so target1 and target2 hold both
                            // lists together.
                            if (!m_IsExec)
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListAccess.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListAccess.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListAccess.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                        }
                    }
                }
                else if (comboBox_joken.SelectedIndex == (int)E_Simulate_Condition.Update)//シミュレーションの条件選択が「最終更新日」だったら
                {
                    // Update-date lists, split exactly like the access branch.
                    for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.TargetSimulationListUpdate.Count; iLoopLoopCnt++)//移動対象ファイルリストの要素数
                    {
                        if (!m_IsExec)
                        {
                            if (DateTime.Compare(SimuObj.TargetSimulationListUpdate.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                            {
                                this.m_target1fileSize += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                            }
                            else
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileNum;

                            }
                        }
                        else
                        {
                            if (DateTime.Compare(SimuObj.TargetSimulationListUpdate.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileNum;

                            }
                            else
                            {
                                this.m_target1fileSize += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                            }
                        }
                    }

                    //移動先フォルダにファイルが存在するとき
                    if (m_FileMoveMethod == CConfig.E_FileMoveMethod.Copy && m_IsFileRestoration == true)
                    {
                        // Keep list for the update date, under the same copy and restoration
                        // condition.
                        for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.KeepSimulationListUpdate.Count; iLoopLoopCnt++)//標準ファイルリストの要素数
                        {
                            if (!m_IsExec)
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListUpdate.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListUpdate.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListUpdate.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Creation-date lists, taken for any other combo index.
                    for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.TargetSimulationListCreate.Count; iLoopLoopCnt++)//移動対象ファイルリストの要素数
                    {
                        if (!m_IsExec)
                        {
                            if (DateTime.Compare(SimuObj.TargetSimulationListCreate.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                            {
                                this.m_target1fileSize += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                            }
                            else
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                            }
                        }
                        else//実行
                        {
                            if (DateTime.Compare(SimuObj.TargetSimulationListCreate.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                            {
                                this.m_target2fileSize += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target2fileCnt += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                            }
                            else
                            {
                                this.m_target1fileSize += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                this.m_target1fileCnt += SimuObj.TargetSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                            }
                        }

                    }

                    //移動先フォルダにファイルが存在するとき
                    if (m_FileMoveMethod == CConfig.E_FileMoveMethod.Copy && m_IsFileRestoration == true)
                    {
                        for (iLoopLoopCnt = 0; iLoopLoopCnt < SimuObj.KeepSimulationListCreate.Count; iLoopLoopCnt++)//標準ファイルリストの要素数
                        {
                            if (!m_IsExec)
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListCreate.Keys[iLoopLoopCnt].Date, BoundDate.Date) <= 0)
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(SimuObj.KeepSimulationListCreate.Keys[iLoopLoopCnt].Date, BoundDate.Date) < 0)
                                {
                                    this.m_target2fileSize += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target2fileCnt += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                                }
                                else
                                {
                                    this.m_target1fileSize += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileSizeB;
                                    this.m_target1fileCnt += SimuObj.KeepSimulationListCreate.Values[iLoopLoopCnt].FileNum;
                                }
                            }
                        }
                    }
                }


                // This is added outside the date loops, so moving the slider never changes it.
                this.m_target1fileCnt += SimuObj.CompressFileNum;           //前回日時より前に出来た圧縮ファイルは無条件に移動対象として計算する
                // The compressed-file bytes join target1 together with their count, whatever the
                // condition and cutoff.
                this.m_target1fileSize += SimuObj.CompressFileSizeB;

                // These categories do not depend on the date; they are overwritten, not
                // accumulated.
                this.m_systemfileSize = SimuObj.SystemFileSizeB;
                // Error bytes feed the err row and the yellow box, and exception bytes feed the
                // exept row and the grey box.
                this.m_errfileSize = SimuObj.ErrorFileSizeB;
                this.m_exeptfileSize = SimuObj.ExceptionSizeB;

                // The sum includes target2, so it is the total of every category, not only what
                // moves.
                this.m_sumFileSize = this.m_target1fileSize + this.m_target2fileSize + this.m_systemfileSize + this.m_errfileSize + this.m_exeptfileSize;

                // Counts come from the same SimuObj objects as the sizes above.
                this.m_systemfileCnt = SimuObj.SystemFileNum;
                this.m_errfileCnt = SimuObj.ErrorFileNum;
                this.m_exeptfileCnt = SimuObj.ExceptionNum;

                // Computed after all five parts are final, including the compressed files added to
                // target1.
                this.m_sumFileCnt = this.m_target1fileCnt + this.m_target2fileCnt + this.m_systemfileCnt + this.m_errfileCnt + this.m_exeptfileCnt;

            }
            catch (Exception ex)
            {
                // Returns false; both callers ignore the result and go on to show whatever the
                // counters hold.
                trcTrace.Error(CMessage.CS_GetMessage(2008, ex));
                return false;
            }
            return true;
        }

        //シミュレーションバーの整形
        private void SetSimulateBar()
        {
            // Each category's share of m_sumFileSize is rounded to two decimals of the fraction
            // and times 100, which makes it a whole percent. At 4 px per percent, 100 % fills W.
            // Example: 1,234 of 10,000 bytes gives 0.12, so 12 % and 48 px.
            double exeptsize = ToHalfAdjust(m_exeptfileSize / m_sumFileSize, 2) * 100;
            double errsize = ToHalfAdjust(m_errfileSize / m_sumFileSize, 2) * 100;
            double systemsize = ToHalfAdjust(m_systemfileSize / m_sumFileSize, 2) * 100;
            double target2size = ToHalfAdjust(m_target2fileSize / m_sumFileSize, 2) * 100;
            double target1size = ToHalfAdjust(m_target1fileSize / m_sumFileSize, 2) * 100;

            // Any category with bytes gets at least 1 % so its colour stays visible. This can push
            // the total above 100, which the step below corrects.
            if (exeptsize == 0 && m_exeptfileSize != 0)
            {
                exeptsize = 1;
            }

            if (errsize == 0 && m_errfileSize != 0)
            {
                errsize = 1;
            }

            if (systemsize == 0 && m_systemfileSize != 0)
            {
                systemsize = 1;
            }

            if (target2size == 0 && m_target2fileSize != 0)
            {
                target2size = 1;
            }

            if (target1size == 0 && m_target1fileSize != 0)
            {
                target1size = 1;
            }

            // Example: shares 50, 30, 15, 4 and 1 add to 100 and skip the correction.
            double dBarPersent = exeptsize + errsize + systemsize + target2size + target1size;
            double dDistance;

            // Rounding and the 1 % minimum can leave the total off 100. The difference, positive
            // or negative, is added to a single segment. Example: 33 + 33 + 33 + 0 + 0 leaves
            // dDistance = 1.
            if (dBarPersent != 100)
            {
                dDistance = 0;
                dDistance = 100 - dBarPersent;

                // Every leaf of this tree adds dDistance to the larger of the two segments it
                // compares last, so the correction lands on a wide segment and not on a sliver.
                if (exeptsize < errsize)
                {
                    // Tracing 0, 33, 33, 33, 0 for exept, err, system, target2, target1: exept is
                    // below err, system is not below target2, err is not below system, and err is
                    // above target1, so err becomes 34.
                    if (systemsize < target2size)
                    {
                        if (errsize < target2size)
                        {
                            if (target2size < target1size)
                            {
                                target1size = target1size + dDistance;
                            }
                            else
                            {
                                target2size = target2size + dDistance;
                            }
                        }
                        else
                        {
                            if (errsize > target1size)
                            {
                                errsize = errsize + dDistance;
                            }
                            else
                            {
                                target1size = target1size + dDistance;
                            }
                        }
                    }
                    else
                    {
                        if (errsize < systemsize)
                        {
                            if (target1size < systemsize)
                            {
                                systemsize = systemsize + dDistance;
                            }
                            else
                            {
                                target1size = target1size + dDistance;
                            }
                        }
                        else
                        {
                            if (errsize > target1size)
                            {
                                errsize = errsize + dDistance;
                            }
                            else
                            {
                                target1size = target1size + dDistance;

                            }
                        }
                    }
                }
                else
                {
                    // Example: target1 0.996 and exept 0.004 round to 100 and 0, exept is raised
                    // to 1, and dDistance is -1. With the other three at 0 the path reaches the
                    // last leaf and target1 becomes 99.
                    if (systemsize < target2size)
                    {
                        if (exeptsize < target2size)
                        {
                            if (target2size < target1size)
                            {
                                target1size = target1size + dDistance;
                            }
                            else
                            {
                                target2size = target2size + dDistance;

                            }
                        }
                        else
                        {
                            if (exeptsize > target1size)
                            {
                                exeptsize = exeptsize + dDistance;
                            }
                            else
                            {
                                target1size = target1size + dDistance;

                            }
                        }
                    }
                    else
                    {
                        if (exeptsize < target2size)
                        {
                            if (target2size < target1size)
                            {
                                target1size = target1size + dDistance;
                            }
                            else
                            {
                                target2size = target2size + dDistance;

                            }
                        }
                        else
                        {
                            if (exeptsize > target1size)
                            {
                                exeptsize = exeptsize + dDistance;
                            }
                            else
                            {
                                target1size = target1size + dDistance;

                            }
                        }
                    }
                }
            }

            // H matches the 30-pixel height of panel_Border and of the boxes set in
            // InitializeComponent.
            int H = 30;                 //高さしか使わないので30で固定
            // 400 px is 100 % at 4 px per percent; pictureBox_Except always gets this full width.
            Int32 W = 400;               //バー全体の幅
            int boxWidth = 0;

            // Widths are truncated to whole percent. exeptsize only counts toward dBarPersent,
            // because the grey box always spans W and shows whatever the others leave uncovered.
            Int32 errPercent = (int)errsize;
            Int32 systemPercent = (int)systemsize;
            Int32 target2Percent = (int)target2size;
            Int32 target1Percent = (int)target1size;

            //5.移動対象(赤色のバー)ファイル数
            this.pictureBox_Target1.Size = new Size(target1Percent * 4, H);
            // The five boxes all sit at (0,0) and overlap. Target1 was added to panel_Border
            // first, so it is in front, and each box behind it is as wide as its own share plus
            // every box in front of it. Example: target1 30 % and target2 20 % give widths 120 and
            // 200 px, so 80 px of green shows.
            boxWidth = this.pictureBox_Target1.Size.Width + target2Percent * 4;

            //4.移動対象Ⓧ(緑色のバー)ファイル数
            this.pictureBox_Target2.Size = new Size(boxWidth, H);
            // Adds the cyan share on top of the red and green widths.
            boxWidth = this.pictureBox_Target2.Size.Width + systemPercent * 4;

            //3.システムファイル数(空色色のバー)ファイル数
            this.pictureBox_Sytem.Size = new Size(boxWidth, H);
            // The yellow box ends at the sum of four shares; for example 30, 20, 10 and 5 percent
            // give 260 px, which leaves 140 px of grey.
            boxWidth = this.pictureBox_Sytem.Size.Width + errPercent * 4;

            //2.対象外ファイル数(黄色のバー)ファイル数
            this.pictureBox_Err.Size = new Size(boxWidth, H);

            //1.除外ファイル数(灰色のバー)ファイル数
            this.pictureBox_Except.Size = new Size(W, H);

        }

        //dValueの小数点第iDigitsを超える数値を切り上げ
        public static double ToRoundUp(double dValue, int iDigits)
        {
            // Rounds away from zero: 1.231 with 2 gives 1.24, and -1.231 gives -1.24.
            double dCoef = System.Math.Pow(10, iDigits);

            // Zero takes the Floor branch and stays 0.
            return dValue > 0 ? System.Math.Ceiling(dValue * dCoef) / dCoef :
                                System.Math.Floor(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// Results belong to one date condition, so a real change clears the bar, list and dates
        /// until the simulation is started again.
        /// </summary>
        private void comboBox_joken_SelectedIndexChanged(object sender, EventArgs e)
        {
            //条件が変更したら各バーをリセットする
            if (this.m_NowComboIndex != this.comboBox_joken.SelectedIndex)
            {
                // Clears the bar, list and texts and disables the slider and both result buttons;
                // the start button keeps its state.
                initializeSimulationItem();
                m_NowComboIndex = this.comboBox_joken.SelectedIndex;
            }
        }

        /// <summary>
        /// Does nothing when both lists were empty. The order matters: the reflect button is
        /// enabled from the texts the step before writes.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The slider is enabled only by a successful start, so this runs only with SimuObj
            // loaded.
            if (this.m_IsMoveTargetFile == true)
            {
                //出力ボタンを無効化する
                this.button_syuturyoku.Enabled = false;

                //トラックバーの値を日付に変換
                this.BoundDate = this.trackBarNumToDate(this.trackBar1.Value);
                
                //日付を基にファイル数と各バーのサイズを設定
                this.setFileSizeNum(this.BoundDate);
                
                //リストビューのアイテムの値を変更
                this.SetListview();
                
                //トラックバーの両横の日付を設定
                this.setStartAndEndTextBox();

                // The same enable rule as in the start handler, except that the button is also
                // turned off here when the text is empty.
                if (m_IsExec == true)
                {
                    if (this.textBox_StartDay.Text.Equals("") == false)
                    {
                        //「設定移動の設定に反映」の有効化
                        this.button_update.Enabled = true;
                    }
                    else
                    {
                        //「設定移動の設定に反映」の無効化
                        this.button_update.Enabled = false;
                    }
                }
                else
                {
                    if (this.textBox_EndDay.Text.Equals("") == false)
                    {
                        //「設定移動の設定に反映」の有効化
                        this.button_update.Enabled = true;
                    }
                    else
                    {
                        //「設定移動の設定に反映」の無効化
                        this.button_update.Enabled = false;
                    }
                }                                

                //シミュレーションバーの整形を行います
                this.SetSimulateBar();
            }
        }

        //クラスインスタンスを除くリソースを解放する
        protected override void Dispose(bool disposing)
        {
            // components is the designer container that owns imageList1; the child controls are
            // disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //画面部品の初期化
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_simulation_sub));
            this.comboBox_joken = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.textBox_StartDay = new System.Windows.Forms.TextBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.button_StartSimulate = new System.Windows.Forms.Button();
            this.button_syuturyoku = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_ZenkaiBun = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_syurui = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_filenum = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_size = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox_hidsukeset = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_EndDay = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel_Border = new System.Windows.Forms.Panel();
            this.pictureBox_Target1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Target2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Sytem = new System.Windows.Forms.PictureBox();
            this.pictureBox_Err = new System.Windows.Forms.PictureBox();
            this.pictureBox_Except = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox_hidsukeset.SuspendLayout();
            this.panel_Border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Target1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Target2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Sytem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Err)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Except)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_joken
            // 
            this.comboBox_joken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_joken.FormattingEnabled = true;
            this.comboBox_joken.Items.AddRange(new object[] {
            "アクセス日",
            "更新日",
            "作成日"});
            this.comboBox_joken.Location = new System.Drawing.Point(148, 33);
            this.comboBox_joken.Name = "comboBox_joken";
            this.comboBox_joken.Size = new System.Drawing.Size(79, 20);
            this.comboBox_joken.TabIndex = 0;
            this.comboBox_joken.Tag = "";
            this.comboBox_joken.SelectedIndexChanged += new System.EventHandler(this.comboBox_joken_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "シミュレーション日付条件:";
            // 
            // button_update
            // 
            this.button_update.Location = new System.Drawing.Point(288, 56);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(95, 22);
            this.button_update.TabIndex = 2;
            this.button_update.Text = "移動条件に反映";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_StartDay
            // 
            this.textBox_StartDay.Location = new System.Drawing.Point(77, 35);
            this.textBox_StartDay.Name = "textBox_StartDay";
            this.textBox_StartDay.ReadOnly = true;
            this.textBox_StartDay.Size = new System.Drawing.Size(69, 19);
            this.textBox_StartDay.TabIndex = 0;
            this.textBox_StartDay.TabStop = false;
            this.textBox_StartDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(12, 89);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(402, 23);
            this.trackBar1.TabIndex = 2;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // button_StartSimulate
            // 
            this.button_StartSimulate.Location = new System.Drawing.Point(270, 32);
            this.button_StartSimulate.Name = "button_StartSimulate";
            this.button_StartSimulate.Size = new System.Drawing.Size(130, 23);
            this.button_StartSimulate.TabIndex = 1;
            this.button_StartSimulate.Text = "シミュレーション開始";
            this.button_StartSimulate.UseVisualStyleBackColor = true;
            this.button_StartSimulate.Click += new System.EventHandler(this.button_StartSimulate_Click);
            // 
            // button_syuturyoku
            // 
            this.button_syuturyoku.Location = new System.Drawing.Point(322, 338);
            this.button_syuturyoku.Name = "button_syuturyoku";
            this.button_syuturyoku.Size = new System.Drawing.Size(75, 23);
            this.button_syuturyoku.TabIndex = 4;
            this.button_syuturyoku.Text = "出力...";
            this.button_syuturyoku.UseVisualStyleBackColor = true;
            this.button_syuturyoku.Click += new System.EventHandler(this.button_syuturyoku_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 12);
            this.label1.TabIndex = 72;
            this.label1.Text = "シミュレーション詳細情報をレポートに出力:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 73;
            this.label2.Text = "分析日:";
            // 
            // label_ZenkaiBun
            // 
            this.label_ZenkaiBun.AutoSize = true;
            this.label_ZenkaiBun.Location = new System.Drawing.Point(87, 12);
            this.label_ZenkaiBun.Name = "label_ZenkaiBun";
            this.label_ZenkaiBun.Size = new System.Drawing.Size(0, 12);
            this.label_ZenkaiBun.TabIndex = 74;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_syurui,
            this.columnHeader_filenum,
            this.columnHeader_size});
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 116);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Scrollable = false;
            this.listView1.Size = new System.Drawing.Size(402, 128);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 82;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_syurui
            // 
            this.columnHeader_syurui.Text = "種類";
            this.columnHeader_syurui.Width = 209;
            // 
            // columnHeader_filenum
            // 
            this.columnHeader_filenum.Text = "ファイル数";
            this.columnHeader_filenum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader_filenum.Width = 102;
            // 
            // columnHeader_size
            // 
            this.columnHeader_size.Text = "MB(メガバイト)";
            this.columnHeader_size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader_size.Width = 92;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_red.bmp");
            this.imageList1.Images.SetKeyName(1, "icon_green.bmp");
            this.imageList1.Images.SetKeyName(2, "icon_cyan.bmp");
            this.imageList1.Images.SetKeyName(3, "icon_yellow.bmp");
            this.imageList1.Images.SetKeyName(4, "icon_gray.bmp");
            this.imageList1.Images.SetKeyName(5, "icon_white.bmp");
            // 
            // groupBox_hidsukeset
            // 
            this.groupBox_hidsukeset.Controls.Add(this.label6);
            this.groupBox_hidsukeset.Controls.Add(this.textBox_EndDay);
            this.groupBox_hidsukeset.Controls.Add(this.label7);
            this.groupBox_hidsukeset.Controls.Add(this.label5);
            this.groupBox_hidsukeset.Controls.Add(this.button_update);
            this.groupBox_hidsukeset.Controls.Add(this.textBox_StartDay);
            this.groupBox_hidsukeset.Location = new System.Drawing.Point(14, 249);
            this.groupBox_hidsukeset.Name = "groupBox_hidsukeset";
            this.groupBox_hidsukeset.Size = new System.Drawing.Size(395, 83);
            this.groupBox_hidsukeset.TabIndex = 3;
            this.groupBox_hidsukeset.TabStop = false;
            this.groupBox_hidsukeset.Text = "算出結果を移動設定の移動条件に反映";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(146, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 80;
            this.label6.Text = "～";
            // 
            // textBox_EndDay
            // 
            this.textBox_EndDay.Location = new System.Drawing.Point(163, 35);
            this.textBox_EndDay.Name = "textBox_EndDay";
            this.textBox_EndDay.ReadOnly = true;
            this.textBox_EndDay.Size = new System.Drawing.Size(69, 19);
            this.textBox_EndDay.TabIndex = 1;
            this.textBox_EndDay.TabStop = false;
            this.textBox_EndDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 12);
            this.label7.TabIndex = 78;
            this.label7.Text = "シミュレーション日付条件が";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(238, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 12);
            this.label5.TabIndex = 76;
            this.label5.Text = "のファイルを対象とする";
            // 
            // panel_Border
            // 
            this.panel_Border.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel_Border.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Border.Controls.Add(this.pictureBox_Target1);
            this.panel_Border.Controls.Add(this.pictureBox_Target2);
            this.panel_Border.Controls.Add(this.pictureBox_Sytem);
            this.panel_Border.Controls.Add(this.pictureBox_Err);
            this.panel_Border.Controls.Add(this.pictureBox_Except);
            this.panel_Border.Location = new System.Drawing.Point(12, 61);
            this.panel_Border.Name = "panel_Border";
            this.panel_Border.Size = new System.Drawing.Size(404, 30);
            this.panel_Border.TabIndex = 84;
            // 
            // pictureBox_Target1
            // 
            this.pictureBox_Target1.BackColor = System.Drawing.Color.Red;
            this.pictureBox_Target1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Target1.Name = "pictureBox_Target1";
            this.pictureBox_Target1.Size = new System.Drawing.Size(100, 30);
            this.pictureBox_Target1.TabIndex = 4;
            this.pictureBox_Target1.TabStop = false;
            this.pictureBox_Target1.Visible = false;
            // 
            // pictureBox_Target2
            // 
            this.pictureBox_Target2.BackColor = System.Drawing.Color.LightGreen;
            this.pictureBox_Target2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Target2.Name = "pictureBox_Target2";
            this.pictureBox_Target2.Size = new System.Drawing.Size(150, 30);
            this.pictureBox_Target2.TabIndex = 3;
            this.pictureBox_Target2.TabStop = false;
            this.pictureBox_Target2.Visible = false;
            // 
            // pictureBox_Sytem
            // 
            this.pictureBox_Sytem.BackColor = System.Drawing.Color.Cyan;
            this.pictureBox_Sytem.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Sytem.Name = "pictureBox_Sytem";
            this.pictureBox_Sytem.Size = new System.Drawing.Size(300, 30);
            this.pictureBox_Sytem.TabIndex = 2;
            this.pictureBox_Sytem.TabStop = false;
            this.pictureBox_Sytem.Visible = false;
            // 
            // pictureBox_Err
            // 
            this.pictureBox_Err.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox_Err.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Err.Name = "pictureBox_Err";
            this.pictureBox_Err.Size = new System.Drawing.Size(350, 30);
            this.pictureBox_Err.TabIndex = 1;
            this.pictureBox_Err.TabStop = false;
            this.pictureBox_Err.Visible = false;
            // 
            // pictureBox_Except
            // 
            this.pictureBox_Except.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pictureBox_Except.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Except.Name = "pictureBox_Except";
            this.pictureBox_Except.Size = new System.Drawing.Size(400, 30);
            this.pictureBox_Except.TabIndex = 0;
            this.pictureBox_Except.TabStop = false;
            this.pictureBox_Except.Visible = false;
            // 
            // uc_simulation_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_Border);
            this.Controls.Add(this.groupBox_hidsukeset);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label_ZenkaiBun);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_syuturyoku);
            this.Controls.Add(this.button_StartSimulate);
            this.Controls.Add(this.comboBox_joken);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trackBar1);
            this.Name = "uc_simulation_sub";
            this.Size = new System.Drawing.Size(448, 384);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox_hidsukeset.ResumeLayout(false);
            this.groupBox_hidsukeset.PerformLayout();
            this.panel_Border.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Target1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Target2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Sytem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Err)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Except)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
