/*
 * Hosts a uc_idou_sub editor inside this page, keeps one CConfig loaded through CClient, and
 * writes it back when the user saves. myLoad fetches the configuration and fills first this
 * control's header and then the sub editor from it; myUpdate reads both back into the same object
 * before sending it. The active setting number is kept in CDataCommon.SetteiJyokyo and is used
 * both as the index into config.Configs and, minus one, as the combo box index. Saving first runs
 * the sub editor's folder and input checks: their negative codes become error messages, and their
 * positive codes become OK/Cancel warnings before the write and reload. Switching settings asks
 * about unsaved changes and then reloads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using emFE_com_Trace;
using emFE_com_Message;
using emFE_gui_MainWindow.Class;
using emFE_api_InterfaceObj;
using emFE_api_Client;
namespace emFE_gui_MainWindow
{
    public  partial class uc_idou : UserControl
    {
        /// <summary>
        /// Class name passed to every CTrace so that log lines from this control can be told apart.
        /// </summary>
        private const string m_className = "uc_idou";

        /// <summary>
        /// Field initializers run inside the constructor, so the method name recorded here is
        /// ".ctor". button_save_Click logs through this field, while the other methods create a
        /// local CTrace under their own name that hides it.
        /// </summary>
        CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodInfo.GetCurrentMethod().Name);

        private CClient client = new CClient();
        /// <summary>
        /// Single configuration object shared by myLoad, myUpdate, getDisp and checkConfigChange.
        /// GetConfiguration receives it by ref, so it may be replaced on each load.
        /// </summary>
        private CConfig config = new CConfig();
        /// <summary>
        /// Detail editor shown in panel_idou_main. This control reads its state for saving and
        /// calls its validation methods.
        /// </summary>
        private uc_idou_sub sub = new uc_idou_sub();

        public uc_idou()
        {
            InitializeComponent();

            // Fits the sub editor inside the bordered panel: 448 − 7 = 441 wide and 436 − 4 = 432
            // high. Clearing the panel first leaves the sub editor as its only child.
            sub.Width = panel_idou_main.Width -7;  
            sub.Height = panel_idou_main.Height -4;
            panel_idou_main.Controls.Clear();
            panel_idou_main.Controls.Add(sub);

        }
        
        /// <summary>
        /// Loads the configuration and shows it. It is called at startup, after a setting switch
        /// and after each successful save. Any failure here ends the whole process instead of
        /// leaving the page half-filled.
        /// </summary>
        public void myLoad()
        {
            CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodInfo.GetCurrentMethod().Name);

            try
            {
                client.GetConfiguration(ref config);    //Client側から取得した場合

                // Header first, then the sub editor, both from the same freshly fetched object.
                setDisp(config);
                sub.setDisp(config);
                
            }
            catch (Exception Exp)
            {


                // The exception text is passed into the formatted message for both the trace and
                // the dialog.
                TraceObj.Error(CMessage.CS_GetMessage(E_Msg.com_config_get_err, Exp.Message));
                MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_config_get_err, Exp.Message), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                //エラーログを出力してアプリケーションを強制終了
                System.Environment.Exit(0);
                return;
            }
        }

        /// <summary>
        /// Returns true only when both controls were read into config and PutConfiguration returned
        /// 0. A nonzero result returns false without a dialog, leaving the caller to report it. An
        /// exception shows its own dialog and also returns false.
        /// </summary>
        public bool myUpdate()
        {
            CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodInfo.GetCurrentMethod().Name);
        
            try
            {
                // Header fields are written before the sub editor's fields, into the same config
                // that is then sent.
                getDisp(ref config);
                sub.getDisp(ref config);
                if (client.PutConfiguration(config) != 0)
                {
                    return false;
                }
            }
            catch( Exception Exp)
            {
                TraceObj.Error(CMessage.CS_GetMessage(E_Msg.com_config_upData_err,Exp.Message));
                MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_config_upData_err, Exp.Message), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
     
                return false;
            }

             return true;
        }


        /// <summary>
        /// Sets the checkbox from the shared flag and rebuilds the combo box from the loaded
        /// configuration. It also stores setting 1's invalid flag in CDataCommon so that getDisp
        /// can write it back.
        /// </summary>
        private void setDisp(CConfig config)
        {
            checkBox_koudo.Checked = CDataCommon.Koudo;

            // After clearing, the list holds just the one name added on the next line.
            comboBox_settei.Items.Clear();
            comboBox_settei.Items.Add(config.Configs[1].EditName);
            CDataCommon.Settei1Mukou = config.Configs[1].IsSettingInvalid;

            // The setting number is treated as 1-based, so the index is the number minus one:
            // setting 2 selects index 1. The header label then follows the same number, and any
            // other value leaves the label as it was.
            comboBox_settei.SelectedIndex = (int)CDataCommon.SetteiJyokyo - 1;
            switch ((int)CDataCommon.SetteiJyokyo)
            {
                case (int)E_Settei.setting1:
                    label_settei.Text = Properties.Resources.com_settei1_header;
                    break;
                case (int)E_Settei.setting2:
                    label_settei.Text = Properties.Resources.com_settei2_header;
                    break;
                case (int)E_Settei.setting3:
                    label_settei.Text = Properties.Resources.com_settei3_header;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the selected name and the matching CDataCommon invalid flag into the Configs
        /// entry for the active setting. It changes only that setting's entry and touches no other
        /// Configs slot.
        /// </summary>
        private void getDisp(ref CConfig config)
        {
           CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodInfo.GetCurrentMethod().Name);
          
            // The combo box must have a selection here, because SelectedItem is converted with
            // ToString.
            config.Configs[(int)CDataCommon.SetteiJyokyo].EditName = comboBox_settei.SelectedItem.ToString();
            if (CDataCommon.SetteiJyokyo == E_Settei.setting1)
            {
                config.Configs[1].IsSettingInvalid = CDataCommon.Settei1Mukou;
            }
            else if (CDataCommon.SetteiJyokyo == E_Settei.setting2)
            {
                config.Configs[2].IsSettingInvalid = CDataCommon.Settei2Mukou;
            }
            else if (CDataCommon.SetteiJyokyo == E_Settei.setting3)
            {
                config.Configs[3].IsSettingInvalid = CDataCommon.Settei3Mukou;
            }

        }
        /// <summary>
        /// Mirrors the checkbox into the shared CDataCommon.Koudo flag so setDisp can restore it
        /// after a reload. It also switches the sub editor's detail display to match.
        /// </summary>
        private void checkBox_koudo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_koudo.Checked == true)
            {
                CDataCommon.Koudo = true;
                sub.ShowDetail = true;
            }
            else
            {
                CDataCommon.Koudo = false;
                sub.ShowDetail = false;
            }
        }

        /// <summary>
        /// Handles only user-committed selections, so the programmatic SelectedIndex changes made
        /// elsewhere in this file do not re-enter it.
        /// </summary>
        private void comboBox_settei_SelectionChangeCommitted(object sender, EventArgs e)
        {
           
            // Choosing the entry that is already active does nothing.
            if (comboBox_settei.SelectedIndex + 1 != (int)CDataCommon.SetteiJyokyo)
            {
                // checkConfigChange still sees the old setting number here, so it compares the
                // edits of the setting being left.
                if (checkConfigChange() == true)
                {
                    DialogResult ret = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.mew_set_chg), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    if (ret == DialogResult.Cancel)
                    {
                        // On Cancel, the selection is put back on the current setting and nothing
                        // is reloaded.
                        comboBox_settei.SelectedIndex = (int)CDataCommon.SetteiJyokyo - 1;
                        return;
                    }
                }

                // Maps the new index to its setting number, e.g. index 2 gives setting 3, and
                // updates the shared number and the header label together.
                switch (comboBox_settei.SelectedIndex + 1)
                {
                    case (int)E_Settei.setting1:
                        CDataCommon.SetteiJyokyo = E_Settei.setting1;
                        label_settei.Text = Properties.Resources.com_settei1_header;
                        break;
                    case (int)E_Settei.setting2:

                        CDataCommon.SetteiJyokyo = E_Settei.setting2;
                        label_settei.Text = Properties.Resources.com_settei2_header;
                        break;
                    case (int)E_Settei.setting3:

                        CDataCommon.SetteiJyokyo = E_Settei.setting3;
                        label_settei.Text = Properties.Resources.com_settei3_header;
                        break;
                    default:

                        // An index outside the three settings leaves SetteiJyokyo unchanged and
                        // skips the reload.
                        return;
                }

                // Refills the header and the sub editor from freshly fetched configuration, now
                // for the newly chosen setting.
                myLoad();
            }
            
        }
 
        /// <summary>
        /// Opens the name editor modally for the active setting. When the dialog reports a
        /// confirmed name, the selected combo entry is replaced with that name. The configuration
        /// itself changes only when the user saves.
        /// </summary>
        private void btn_name_Click(object sender, EventArgs e)
        {
            CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                Form_name_reg name_form = new Form_name_reg(CDataCommon.SetteiJyokyo, comboBox_settei.SelectedItem.ToString());
                name_form.ShowDialog();  
               
                if (name_form.m_CheckName == true)
                {
                    // Inserting after the selected entry keeps the selected index valid for the
                    // removal. For example, with ["A"] and A selected: insert "B" at 1 gives
                    // ["A","B"], and RemoveAt(0) gives ["B"].
                    comboBox_settei.Items.Insert(comboBox_settei.SelectedIndex + 1, name_form.m_Name);
                    comboBox_settei.Items.RemoveAt(comboBox_settei.SelectedIndex);
                    // Selects the replaced entry again at the active setting's index.
                    comboBox_settei.SelectedIndex = (int)CDataCommon.SetteiJyokyo - 1;
                }
            }
            catch (Exception ExpObj)
            {
                TraceObj.Error(CMessage.CS_GetMessage(E_Msg.name_reg_err, ExpObj.Message));
                MessageBox.Show(CMessage.CS_GetMessage(E_Msg.name_reg_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports unsaved edits for the active setting. It returns true if the combo box name
        /// differs from the stored EditName, or if the sub editor reports a change against the
        /// loaded config.
        /// </summary>
        public bool checkConfigChange()
        {
            // 名前変わったらコンフィグ保存メニュー表示したいため・・・
            int idx = (int)CDataCommon.SetteiJyokyo;
            // Indexes the combo box by setting number minus one, matching setDisp.
            if (config.Configs[(int)CDataCommon.SetteiJyokyo].EditName != comboBox_settei.Items[idx - 1].ToString())
            {
                return true;
            }

            if (sub.checkConfigChangeSub(config) == true)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Validates and saves. When the sub editor's checkBox_mukou is checked, all checks are
        /// skipped. Otherwise the folder check runs first and the input check runs only if that
        /// passed. Warnings can be cancelled; errors show a message and save nothing.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            
            // The checked path writes straight away, then reports the result and reloads on
            // success.
            if (sub.checkBox_mukou.Checked == true)
            {
                if (myUpdate() == true)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_Sucsess), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    myLoad();
                    return;
                }else{
                    TraceObj.Error(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err));
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }


            // A negative result is a folder error, handled in the final else branch. Zero or
            // positive means the folders passed, and 1 to 7 select a warning before saving.
            int ret = sub.inputFolderCheck(config);
            // Defaults to OK so that a folder result of 0, or any value above 7, saves without
            // asking.
            DialogResult result = System.Windows.Forms.DialogResult.OK;


            if (ret >= 0)
            {
                int flag = sub.inputCheck();

                if (flag == 0)
                {

                    // Results 1, 2 and 3 each warn with their own message; 4 alone warns with the
                    // idou_kyykns_warning1 text.
                    if (ret == 1)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_ykknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 2)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_hkyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 3)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_yhyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.idou_hkyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 4)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_kyykns_warning1) +"\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 5)
                    {
                        // Results 5, 6 and 7 repeat the warnings of 1, 2 and 3 and add the
                        // table_update and idou_kyykns_warning1 text, i.e. the 4 case combined
                        // with them.
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_ykknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.table_update) + CMessage.CS_GetMessage(E_Msg.idou_kyykns_warning1) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 6)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_hkyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.table_update) + CMessage.CS_GetMessage(E_Msg.idou_kyykns_warning1) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (ret == 7)
                    {
                        result = MessageBox.Show(CMessage.CS_GetMessage(E_Msg.idou_yhyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.idou_hkyknsk_warning1) + CMessage.CS_GetMessage(E_Msg.q_ksn_Write) + "\r\n" + CMessage.CS_GetMessage(E_Msg.table_update) + CMessage.CS_GetMessage(E_Msg.idou_kyykns_warning1) + "\r\n" + CMessage.CS_GetMessage(E_Msg.chk_save), Properties.Resources.dlg_exp_bar_Worning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    // Cancel on any warning leaves the configuration unsaved and the screen as it
                    // is.
                    if (result != DialogResult.OK)
                    {
                        return;
                    }


                    // Same write, report and reload as the checked path above.
                    if (myUpdate() == true)
                    {
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_Sucsess), Properties.Resources.dlg_exp_bar_kakunin, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        myLoad();
                    }
                    else
                    {
                        TraceObj.Error(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err));
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.com_Write) + CMessage.CS_GetMessage(E_Msg.com_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // A nonzero input check result shows the matching error and saves nothing. Values
                // not listed here show nothing at all.
                switch (flag)
                {
                    case -1:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_kigent_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -2:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_jyokentai), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -3:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_semu_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -4:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_kyusoku_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -5:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_befor_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -6:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_semu_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -7:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_kyusoku_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -8:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_befor_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // The last three codes share one message and pass the allowed range as text: 1
                    // to 25 years, 1 to 300 months or 1 to 9999 days, where 25 × 12 = 300.
                    case -9:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_dir_hozonnkikann, "1～25年"), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -10:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_dir_hozonnkikann, "1～300ヵ月"), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -11:
                        MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_dir_hozonnkikann, "1～9999日"), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Each folder error shows its message and, except for -10, moves focus to the path
                // box it concerns and selects the text for re-entry. Codes below -15 do nothing.
                if (ret == -1)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_taisyou_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -2)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_hokan_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_HokanFldPath;
                    sub.textBox_HokanFldPath.SelectAll();
                }
                else if (ret == -3)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_semu_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -4)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_kyusoku_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -5)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_befor_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -6)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_semu_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -7)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_kyusoku_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_HokanFldPath;
                    sub.textBox_HokanFldPath.SelectAll();
                }
                else if (ret == -8)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_fld_befor_attach_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -9)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_ykkn_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -10)
                {
                    // Shown without moving focus to either path box.
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_hkkn_warning), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ret == -11)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_taisyou_fld_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -12)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_hokan_fld_err), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_HokanFldPath;
                    sub.textBox_HokanFldPath.SelectAll();
                }
                else if (ret == -13)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_hokan_fld_err2), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_HokanFldPath;
                    sub.textBox_HokanFldPath.SelectAll();
                }
                else if (ret == -14)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_taisyou_fld_err2), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_TaisyoFldPath;
                    sub.textBox_TaisyoFldPath.SelectAll();
                }
                else if (ret == -15)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(E_Msg.config_hokan_fld_err3), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ActiveControl = sub.textBox_HokanFldPath;
                    sub.textBox_HokanFldPath.SelectAll();
                }
            }
        }



        
        }
    }
