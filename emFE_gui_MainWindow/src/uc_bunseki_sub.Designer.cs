using System.Windows.Forms;
using System;
using System.Drawing;
using emFE_com_Trace;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.winhandler;
using emFE_com_License;
using emFE_com_Message;
using jalleTro;
using System.Reflection;
using evteLix;
using emFE_api_Client;
using emFE_api_InterfaceObj;

namespace emFE_gui_MainWindow
{
    public class uc_bunseki_sub : UserControl
    {
        const string m_className = "uc_bunseki_sub";
        CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

        CClient client = new CClient();
        CConfig m_config = new CConfig();

        #region コンポーネント

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_yoteibi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_m;
        private System.Windows.Forms.ComboBox comboBox_h;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_JikaiBun;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_Jotai;
        private System.Windows.Forms.Button button_BunsekiStop;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button_startnow;
        private System.Windows.Forms.CheckBox checkBox_yoteistart;
        #endregion

        #region タイマー

        Timer m_timer = new Timer();

        public uc_bunseki_sub()
        {
            this.InitializeComponent();

            this.comboBox_h.SelectedIndex = this.comboBox_h.Items.Count-1;
            this.comboBox_m.SelectedIndex = this.comboBox_m.Items.Count - 1;

            m_timer.Tick += new EventHandler(WatchBunStatus);                   // ステータス情報更新
            m_timer.Interval = Int32.Parse(Properties.Resources.bun_InquiryTime);
            
        }
        public void StartBunWatchStatusRun()
        {
            m_timer.Start();
        }
        public void StopBunWatchStatusRun()
        {
            m_timer.Stop();
        }
        private void WatchBunStatus(object sender, System.EventArgs e)
        {
            BunControlByStatus();
        }
        #endregion

        #region 各種ダイアログへの設定

        private void checkBox_yoteistart_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox_yoteistart.Checked)
            {

                this.button_startnow.Enabled = false;
                this.panel_yoteibi.Enabled = true;
            }
            else
            {
                BunControlByStatus();
                this.panel_yoteibi.Enabled = false;
            }
        }

        public void BunControlByStatus()
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            E_ServerStatus status = E_ServerStatus.None;
            E_SettingsID setteiid = CComFunc.getNowSettingEnum();
            CConfig config = new CConfig();

            // 解析
            // 分析有効の場合、分析日時を使用時間の次に表示
            client.GetConfiguration(ref config);
            if (config.Configs[(int)setteiid].IsAnalysisScheduled)
            {
                this.label_JikaiBun.Text = config.Configs[(int)setteiid].NextAnalisys.ToString("yyyy/MM/dd HH:mm") + Properties.Resources.bunseki_msg_BunBackPart;
            }
            else
            {
                this.label_JikaiBun.Text = Properties.Resources.bunseki_msg_NoSche;
            }

            // Status(待機/実行/中断／無効)を更新
            if (client.GetAnalyzeStatus(setteiid, ref status) == (int)E_ReturnValue.RET_OK)
            {
                switch (status)
                {
                    case E_ServerStatus.ExecutingAnalyze:
                        this.button_BunsekiStop.Enabled = true;
                        this.button_startnow.Enabled = false;
                        this.label_Jotai.Text = Properties.Resources.com_Jotai_Bunseki;

                        break;
                    case E_ServerStatus.Waiting:
                        this.button_BunsekiStop.Enabled = true;
                        this.button_startnow.Enabled = false;
                        this.label_Jotai.Text = Properties.Resources.com_Jotai_Waiting;

                        break;
                    case E_ServerStatus.None:
                        this.button_BunsekiStop.Enabled = false;
                        if(!this.checkBox_yoteistart.Checked)
                        {
                            this.button_startnow.Enabled = true; 
                        }
                        this.label_Jotai.Text = Properties.Resources.com_Jotai_Taiki;

                        break;
                    default:
                        this.button_BunsekiStop.Enabled = false;
                        if(!this.checkBox_yoteistart.Checked)
                        {
                            this.button_startnow.Enabled = true;
                        }
                        this.label_Jotai.Text = Properties.Resources.com_Jotai_Taiki;

                        break;
                }
            }
            else
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(2008));
                
                this.button_BunsekiStop.Enabled = false;
                this.button_startnow.Enabled = false;
                this.label_Jotai.Text = Properties.Resources.com_Jotai_Taiki;
            }
        }


        public Boolean setDisp(emFE_api_InterfaceObj.CConfig config)
        {
            int setteikey = (int)CDataCommon.SetteiJyokyo;

            if (config.Configs[setteikey].IsAnalysisScheduled)
            {
                this.label_JikaiBun.Text = config.Configs[setteikey].NextAnalisys.ToString("yyyy/MM/dd HH:mm") +Properties.Resources.bunseki_msg_BunBackPart ;
                this.checkBox_yoteistart.Checked = true;

                this.dateTimePicker1.Value = config.Configs[setteikey].NextAnalisys.Date;
                this.comboBox_h.SelectedIndex=config.Configs[setteikey].NextAnalisys.Hour;
                this.comboBox_m.SelectedIndex = config.Configs[setteikey].NextAnalisys.Minute / 5;
            }
            else
            {
                this.label_JikaiBun.Text = Properties.Resources.bunseki_msg_NoSche;
                this.checkBox_yoteistart.Checked = false;
                this.dateTimePicker1.Value = DateTime.Now;
                this.comboBox_h.SelectedIndex = 23;
                this.comboBox_m.SelectedIndex = 11;
                this.panel_yoteibi.Enabled = false;
            }

            // 解析
            BunControlByStatus();

            return true;
        }
        public Boolean getDisp(ref emFE_api_InterfaceObj.CConfig config)
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            DateTime dateTimeValue = new DateTime(0);

            int setteikey = (int)CDataCommon.SetteiJyokyo;

            if (this.checkBox_yoteistart.Checked)
            {
                config.Configs[setteikey].IsAnalysisScheduled = true;

                string yyyymmdd = this.dateTimePicker1.Value.ToString("yyyyMMdd");

                yyyymmdd = yyyymmdd
                    + this.comboBox_h.SelectedItem.ToString()
                    + this.comboBox_m.SelectedItem.ToString();

                config.Configs[setteikey].NextAnalisys = DateTime.ParseExact(yyyymmdd, "yyyyMMddHHmm", null);
            }
            else
            {
                config.Configs[setteikey].IsAnalysisScheduled = false;
                config.Configs[setteikey].NextAnalisys = dateTimeValue;
            }

            return true;
        }
        private void button_startnow_Click(object sender, System.EventArgs e)
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);
            try
            {
                E_SettingsID setteiid = E_SettingsID.Settings1;

                if (CDataCommon.SetteiJyokyo == E_Settei.setting1)
                {
                    setteiid = E_SettingsID.Settings1;
                }

                if (client.AnalyzeImmediate(setteiid) != 0)
                {
                    TraceOBJ.Error(CMessage.CS_GetMessage(2008));
                    MessageBox.Show(CMessage.CS_GetMessage(2008), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                BunControlByStatus();
            }
            catch (Exception ex)
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(2008, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(2008, ex.Message), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }
        private void button_BunsekiStop_Click(object sender, System.EventArgs e)
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);
            try
            {
                E_SettingsID setteiid = E_SettingsID.Settings1;

                if (CDataCommon.SetteiJyokyo == E_Settei.setting1)
                {
                    setteiid = E_SettingsID.Settings1;
                }

                if (client.StopAnalize(setteiid) != 0)
                {
                    TraceOBJ.Error(CMessage.CS_GetMessage(2008));
                    MessageBox.Show(CMessage.CS_GetMessage(2008), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(2008, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(2008, ex.Message), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        #endregion

        #region 解析処理を実行できるかの確認、、、開始予定日時がNOW以後

        public int CheckItem()
        {
            CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            if (this.checkBox_yoteistart.Checked)
            {
                string yyyymmdd = this.dateTimePicker1.Value.ToString("yyyyMMdd");

                yyyymmdd = yyyymmdd
                    + this.comboBox_h.SelectedItem.ToString()
                    + this.comboBox_m.SelectedItem.ToString();

                DateTime yotei_day = DateTime.ParseExact(yyyymmdd, "yyyyMMddHHmm", null);

                DateTime now = DateTime.Now;

                if (DateTime.Compare(now, yotei_day) >= 0)
                {
                    return -1;
                }
            }

            return 0;
        }

        public bool checkConfigChangeSub(CConfig config)
        {
            int setteikey = (int)CDataCommon.SetteiJyokyo;

            if (config.Configs[setteikey].IsAnalysisScheduled != this.checkBox_yoteistart.Checked)
            {
                return true;
            }

            if (this.checkBox_yoteistart.Checked)
            {
                string yyyymmdd = this.dateTimePicker1.Value.ToString("yyyyMMdd");

                yyyymmdd = yyyymmdd
                    + this.comboBox_h.SelectedItem.ToString()
                    + this.comboBox_m.SelectedItem.ToString();

                DateTime yoteibi = DateTime.ParseExact(yyyymmdd, "yyyyMMddHHmm", null);

                if (DateTime.Compare(yoteibi, config.Configs[setteikey].NextAnalisys) != 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        private void uc_bunseki_sub_Load(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.panel_yoteibi = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_m = new System.Windows.Forms.ComboBox();
            this.comboBox_h = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label_JikaiBun = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_Jotai = new System.Windows.Forms.Label();
            this.button_BunsekiStop = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.button_startnow = new System.Windows.Forms.Button();
            this.checkBox_yoteistart = new System.Windows.Forms.CheckBox();
            this.panel_yoteibi.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 11;
            // 
            // panel_yoteibi
            // 
            this.panel_yoteibi.Controls.Add(this.label4);
            this.panel_yoteibi.Controls.Add(this.comboBox_m);
            this.panel_yoteibi.Controls.Add(this.comboBox_h);
            this.panel_yoteibi.Controls.Add(this.label3);
            this.panel_yoteibi.Controls.Add(this.dateTimePicker1);
            this.panel_yoteibi.Location = new System.Drawing.Point(105, 141);
            this.panel_yoteibi.Name = "panel_yoteibi";
            this.panel_yoteibi.Size = new System.Drawing.Size(298, 47);
            this.panel_yoteibi.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(269, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "分";
            // 
            // comboBox_m
            // 
            this.comboBox_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_m.FormattingEnabled = true;
            this.comboBox_m.Items.AddRange(new object[] {
            "00",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.comboBox_m.Location = new System.Drawing.Point(224, 12);
            this.comboBox_m.Name = "comboBox_m";
            this.comboBox_m.Size = new System.Drawing.Size(44, 20);
            this.comboBox_m.TabIndex = 20;
            // 
            // comboBox_h
            // 
            this.comboBox_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_h.FormattingEnabled = true;
            this.comboBox_h.ItemHeight = 12;
            this.comboBox_h.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBox_h.Location = new System.Drawing.Point(158, 12);
            this.comboBox_h.Name = "comboBox_h";
            this.comboBox_h.Size = new System.Drawing.Size(44, 20);
            this.comboBox_h.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(206, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "時";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 13);
            this.dateTimePicker1.MaxDate = System.Windows.Forms.DateTimePicker.MaximumDateTime;
            this.dateTimePicker1.MinDate = new System.DateTime(1986, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(128, 19);
            this.dateTimePicker1.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "次回分析予定:";
            // 
            // label_JikaiBun
            // 
            this.label_JikaiBun.AutoSize = true;
            this.label_JikaiBun.Location = new System.Drawing.Point(116, 27);
            this.label_JikaiBun.Name = "label_JikaiBun";
            this.label_JikaiBun.Size = new System.Drawing.Size(0, 12);
            this.label_JikaiBun.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "現在の状態:";
            // 
            // label_Jotai
            // 
            this.label_Jotai.AutoSize = true;
            this.label_Jotai.Location = new System.Drawing.Point(116, 62);
            this.label_Jotai.Name = "label_Jotai";
            this.label_Jotai.Size = new System.Drawing.Size(0, 12);
            this.label_Jotai.TabIndex = 20;
            // 
            // button_BunsekiStop
            // 
            this.button_BunsekiStop.Location = new System.Drawing.Point(318, 57);
            this.button_BunsekiStop.Name = "button_BunsekiStop";
            this.button_BunsekiStop.Size = new System.Drawing.Size(75, 23);
            this.button_BunsekiStop.TabIndex = 1;
            this.button_BunsekiStop.Text = "分析の中止";
            this.button_BunsekiStop.UseVisualStyleBackColor = true;
            this.button_BunsekiStop.Click += new System.EventHandler(this.button_BunsekiStop_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(32, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 12);
            this.label10.TabIndex = 22;
            this.label10.Text = "分析開始:";
            // 
            // button_startnow
            // 
            this.button_startnow.Location = new System.Drawing.Point(318, 91);
            this.button_startnow.Name = "button_startnow";
            this.button_startnow.Size = new System.Drawing.Size(75, 23);
            this.button_startnow.TabIndex = 2;
            this.button_startnow.Text = "今すぐ実行";
            this.button_startnow.UseVisualStyleBackColor = true;
            this.button_startnow.Click += new System.EventHandler(this.button_startnow_Click);
            // 
            // checkBox_yoteistart
            // 
            this.checkBox_yoteistart.AutoSize = true;
            this.checkBox_yoteistart.Location = new System.Drawing.Point(137, 119);
            this.checkBox_yoteistart.Name = "checkBox_yoteistart";
            this.checkBox_yoteistart.Size = new System.Drawing.Size(190, 16);
            this.checkBox_yoteistart.TabIndex = 3;
            this.checkBox_yoteistart.Text = "開始予定日時を指定して実行する";
            this.checkBox_yoteistart.UseVisualStyleBackColor = true;
            this.checkBox_yoteistart.CheckedChanged += new System.EventHandler(this.checkBox_yoteistart_CheckedChanged);
            // 
            // uc_bunseki_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox_yoteistart);
            this.Controls.Add(this.button_startnow);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.button_BunsekiStop);
            this.Controls.Add(this.label_Jotai);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label_JikaiBun);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel_yoteibi);
            this.Controls.Add(this.label2);
            this.Name = "uc_bunseki_sub";
            this.Size = new System.Drawing.Size(448, 368);
            this.Load += new System.EventHandler(this.uc_bunseki_sub_Load);
            this.panel_yoteibi.ResumeLayout(false);
            this.panel_yoteibi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
