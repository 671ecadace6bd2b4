/*
 * Lets the user pick one of seven schedule modes with radio buttons. The daily, weekly, date/time
 * and run-now modes each put their own sub-view into panel_hyouji while checked. setDisp loads the
 * CConfig.Configs entry indexed by CDataCommon.SetteiJyokyo into the sub-views, label and radio
 * buttons. getDisp writes the checked mode and the sub-view values back into that entry,
 * checkConfigChangeSub compares the screen with a config to find any change, and
 * CheckGrandchildItem validates only the date/time view. Separately, a WinForms timer that the
 * owner starts and stops refreshes the run-now buttons and the next-run label from a freshly
 * fetched configuration on each tick.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using emFE_com_Trace;
using emFE_com_Message;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_gui_MainWindow.Class;

namespace emFE_gui_MainWindow
{
	/// <summary>
	/// 実行スケジュールの設定画面です。
	/// </summary>
    public class uc_jikkou_sub : System.Windows.Forms.UserControl
	{
        /// <summary>画面クラス名</summary>
        private const string m_className = "uc_jikkou_sub";

        /// <summary>Traceクラスの定義</summary>
        private CTrace TraceObj = new CTrace( "uc_jikkou_sub", MethodBase.GetCurrentMethod().Name );

        /// <summary>APIクライアントクラスの定義</summary>
        private CClient client = new CClient();

        /// <summary>コンフィグIFクラスの定義</summary>
        private CConfig m_config = new CConfig();

        /// <summary>「毎日」の表示クラスの定義</summary>
        private uc_jikkou_sub_mainichi uc_mainichi = new uc_jikkou_sub_mainichi();

        /// <summary>「日時指定」の表示クラスの定義</summary>
        private uc_jikkou_sub_nichiji uc_nichiji = new uc_jikkou_sub_nichiji();

        /// <summary>「曜日指定」の表示クラスの定義</summary>
        private uc_jikkou_sub_youbi uc_youbi = new uc_jikkou_sub_youbi();

        /// <summary>「今すぐ実行」の表示クラスの定義</summary>
        private uc_jikkou_sub_now uc_now = new uc_jikkou_sub_now();

        /// <summary>ツールチップの定義</summary>
        private System.Windows.Forms.ToolTip ToolTipobj;

        /// <summary>リトライスレッド管理用タイマ</summary>
        private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        
        /// 必要なデザイナ変数です。
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// All seven radio buttons sit in this one group box, which makes them mutually exclusive:
        /// checking one unchecks the others. getDisp and checkConfigChangeSub rely on at most one
        /// being checked.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_jyouji;
        private System.Windows.Forms.RadioButton radioButton_nichiji;
        private System.Windows.Forms.RadioButton radioButton_maisyu;
        /// <summary>
        /// setDisp and every timer tick overwrite this text with either the formatted next-move
        /// time or the no-schedule resource text.
        /// </summary>
        private System.Windows.Forms.Label label_JikaiYotei;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton radioButton_mainichi;
        private System.Windows.Forms.RadioButton radioButton_Command;
        private System.Windows.Forms.RadioButton radioButton_uketukenai;
        /// <summary>
        /// Each mode handler below either adds one sub-view to this panel or clears it completely,
        /// and Load also empties it.
        /// </summary>
        private System.Windows.Forms.Panel panel_hyouji;
        private System.Windows.Forms.RadioButton radioButton_now;


        /// <summary>
        /// コンストラクタ。
        /// 初期化を行います。
        /// </summary>
        public uc_jikkou_sub()
		{
            // このメソッド呼び出しはデザイナで必要です。
            InitializeComponent();

            // ジョブ実行中/異常停止" 監視クラス
            m_timer.Tick += new System.EventHandler(WatchJikkouStatus);
            // The interval comes from a resource string read as milliseconds, so that string must
            // parse as an integer or int.Parse throws and the constructor fails. The timer does
            // not start here; only StartJikkouWatchStatusRun starts it.
            m_timer.Interval = int.Parse(emFE_gui_MainWindow.Properties.Resources.jikkou_InquiryTime);
           
            // ツールチップを生成
            ToolTipobj = new ToolTip();
            // Tooltips are set only for the always, run-now and do-not-run buttons; the other four
            // modes get none.
            ToolTipobj.SetToolTip(this.radioButton_jyouji, emFE_gui_MainWindow.Properties.Resources.tooltip_jikou_jyouji);
            ToolTipobj.SetToolTip(this.radioButton_now, emFE_gui_MainWindow.Properties.Resources.tooltip_jikou_now);
            ToolTipobj.SetToolTip(this.radioButton_uketukenai, emFE_gui_MainWindow.Properties.Resources.tooltip_jikou_non);            
        }
        
        
        /// <summary>
        /// ジョブ実行中/異常停止" スレッドを起動
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        public void StartJikkouWatchStatusRun()
        {
            // System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
            // WatchJikkouStatus can change labels directly and no separate thread is created.
            // Starting a running timer has no further effect.
            m_timer.Start();
        }
        
        
        /// <summary>
        /// ジョブ実行中/異常停止" スレッドを止める
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        public void StopJikkouWatchStatusRun()
        {
            // Stops further ticks; a tick already being handled runs to its end. Calling this
            // while the timer is stopped has no effect.
            m_timer.Stop();
        }
        
        
        /// <summary>
        /// ジョブ実行中/異常停止 スレッドのコールバック関数
        /// </summary>
        /// <returns>
        ///     なし</returns>
        /// -----------------------------------------------------------------
        private void WatchJikkouStatus(object sender, System.EventArgs e)
        {
            // 実行ボタンの使用可能、不可能を切り分ける
            this.uc_now.JikkouControlByStatus();
            
            //APIクライアントクラスの設定の取得
            E_SettingsID enumSettingsID = CComFunc.getNowSettingEnum();
            // A new CConfig is filled on each tick, so the label reflects what the API reports now
            // rather than what setDisp last loaded. The index here comes from
            // CComFunc.getNowSettingEnum(), whereas setDisp, getDisp and checkConfigChangeSub use
            // CDataCommon.SetteiJyokyo; they address the same entry only when the two agree.
            CConfig config = new CConfig();
            // The "yyyy/MM/dd HH:mm" format used below gives a 24-hour time, so 9:05 PM shows as
            // 21:05, and '/' is replaced by the current culture's date separator.
            client.GetConfiguration(ref config);

            // 移動予定の表示
            if( config.Configs[(int)enumSettingsID].IsMoveScheduled )
            {
                // 次回移動予定があるとき
                this.label_JikaiYotei.Text = config.Configs[(int)enumSettingsID].NextMove.ToString("yyyy/MM/dd HH:mm") + emFE_gui_MainWindow.Properties.Resources.jikkou_exp_JikaiYotei;
            }
            else
            {
                // 移動予定がないとき
                this.label_JikaiYotei.Text = emFE_gui_MainWindow.Properties.Resources.jikkou_exp_NoJikaiYotei;
            }
        }

		#region //Windows フォーム デザイナで生成されたコード 
        
        /// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path releases components; when called with false, only the base
			// cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		/// -----------------------------------------------------------------
		/// <summary>
        ///     Windows フォーム デザイナ サポートに必要なメソッドです。
        ///		フォーム デザイナのコード エディタでこのメソッドの内容を
        ///		変更しないでください。  
        /// </summary>
        /// -----------------------------------------------------------------
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton_now = new System.Windows.Forms.RadioButton();
			this.panel_hyouji = new System.Windows.Forms.Panel();
			this.radioButton_uketukenai = new System.Windows.Forms.RadioButton();
			this.radioButton_Command = new System.Windows.Forms.RadioButton();
			this.radioButton_mainichi = new System.Windows.Forms.RadioButton();
			this.radioButton_maisyu = new System.Windows.Forms.RadioButton();
			this.radioButton_nichiji = new System.Windows.Forms.RadioButton();
			this.radioButton_jyouji = new System.Windows.Forms.RadioButton();
			this.label_JikaiYotei = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton_now);
			this.groupBox1.Controls.Add(this.panel_hyouji);
			this.groupBox1.Controls.Add(this.radioButton_uketukenai);
			this.groupBox1.Controls.Add(this.radioButton_Command);
			this.groupBox1.Controls.Add(this.radioButton_mainichi);
			this.groupBox1.Controls.Add(this.radioButton_maisyu);
			this.groupBox1.Controls.Add(this.radioButton_nichiji);
			this.groupBox1.Controls.Add(this.radioButton_jyouji);
			this.groupBox1.Location = new System.Drawing.Point(15, 43);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(389, 298);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "スケジュールモード";
			// 
			// radioButton_now
			// 
			this.radioButton_now.AutoSize = true;
			this.radioButton_now.Location = new System.Drawing.Point(251, 50);
			this.radioButton_now.Name = "radioButton_now";
			this.radioButton_now.Size = new System.Drawing.Size(77, 16);
			this.radioButton_now.TabIndex = 6;
			this.radioButton_now.Text = "今すぐ実行";
			this.radioButton_now.UseVisualStyleBackColor = true;
			this.radioButton_now.CheckedChanged += new System.EventHandler(this.radioButton_now_CheckedChanged);
			// 
			// panel_hyouji
			// 
			this.panel_hyouji.Location = new System.Drawing.Point(4, 89);
			this.panel_hyouji.Name = "panel_hyouji";
			this.panel_hyouji.Size = new System.Drawing.Size(320, 189);
			this.panel_hyouji.TabIndex = 8;
			// 
			// radioButton_uketukenai
			// 
			this.radioButton_uketukenai.AutoSize = true;
			this.radioButton_uketukenai.Location = new System.Drawing.Point(10, 72);
			this.radioButton_uketukenai.Name = "radioButton_uketukenai";
			this.radioButton_uketukenai.Size = new System.Drawing.Size(76, 16);
			this.radioButton_uketukenai.TabIndex = 7;
			this.radioButton_uketukenai.Text = "実行しない";
			this.radioButton_uketukenai.UseVisualStyleBackColor = true;
			this.radioButton_uketukenai.CheckedChanged += new System.EventHandler(this.radioButton_uketukenai_CheckedChanged);
			// 
			// radioButton_Command
			// 
			this.radioButton_Command.AutoSize = true;
			this.radioButton_Command.Location = new System.Drawing.Point(10, 28);
			this.radioButton_Command.Name = "radioButton_Command";
			this.radioButton_Command.Size = new System.Drawing.Size(100, 16);
			this.radioButton_Command.TabIndex = 1;
			this.radioButton_Command.Text = "コマンドから実行";
			this.radioButton_Command.UseVisualStyleBackColor = true;
			this.radioButton_Command.CheckedChanged += new System.EventHandler(this.radioButton_Command_CheckedChanged);
			// 
			// radioButton_mainichi
			// 
			this.radioButton_mainichi.AutoSize = true;
			this.radioButton_mainichi.Location = new System.Drawing.Point(145, 28);
			this.radioButton_mainichi.Name = "radioButton_mainichi";
			this.radioButton_mainichi.Size = new System.Drawing.Size(71, 16);
			this.radioButton_mainichi.TabIndex = 2;
			this.radioButton_mainichi.Text = "毎日実行";
			this.radioButton_mainichi.UseVisualStyleBackColor = true;
			this.radioButton_mainichi.CheckedChanged += new System.EventHandler(this.radioButton_mainichi_CheckedChanged);
			// 
			// radioButton_maisyu
			// 
			this.radioButton_maisyu.AutoSize = true;
			this.radioButton_maisyu.Location = new System.Drawing.Point(251, 28);
			this.radioButton_maisyu.Name = "radioButton_maisyu";
			this.radioButton_maisyu.Size = new System.Drawing.Size(71, 16);
			this.radioButton_maisyu.TabIndex = 3;
			this.radioButton_maisyu.Text = "毎週実行";
			this.radioButton_maisyu.UseVisualStyleBackColor = true;
			this.radioButton_maisyu.CheckedChanged += new System.EventHandler(this.radioButton_maisyu_CheckedChanged);
			// 
			// radioButton_nichiji
			// 
			this.radioButton_nichiji.AutoSize = true;
			this.radioButton_nichiji.Location = new System.Drawing.Point(10, 50);
			this.radioButton_nichiji.Name = "radioButton_nichiji";
			this.radioButton_nichiji.Size = new System.Drawing.Size(122, 16);
			this.radioButton_nichiji.TabIndex = 4;
			this.radioButton_nichiji.Text = "日時を指定して実行";
			this.radioButton_nichiji.UseVisualStyleBackColor = true;
			this.radioButton_nichiji.CheckedChanged += new System.EventHandler(this.radioButton_nichiji_CheckedChanged);
			// 
			// radioButton_jyouji
			// 
			this.radioButton_jyouji.AutoSize = true;
			this.radioButton_jyouji.Location = new System.Drawing.Point(145, 50);
			this.radioButton_jyouji.Name = "radioButton_jyouji";
			this.radioButton_jyouji.Size = new System.Drawing.Size(71, 16);
			this.radioButton_jyouji.TabIndex = 5;
			this.radioButton_jyouji.Text = "常時実行";
			this.radioButton_jyouji.UseVisualStyleBackColor = true;
			this.radioButton_jyouji.CheckedChanged += new System.EventHandler(this.radioButton_jyouji_CheckedChanged);
			// 
			// label_JikaiYotei
			// 
			this.label_JikaiYotei.AutoSize = true;
			this.label_JikaiYotei.Location = new System.Drawing.Point(96, 19);
			this.label_JikaiYotei.Name = "label_JikaiYotei";
			this.label_JikaiYotei.Size = new System.Drawing.Size(212, 12);
			this.label_JikaiYotei.TabIndex = 24;
			this.label_JikaiYotei.Text = "20xx年 ｘ月xx日にファイル移動を行います。";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(12, 19);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(79, 12);
			this.label27.TabIndex = 23;
			this.label27.Text = "次回実行予定:";
			// 
			// uc_jikkou_sub
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label_JikaiYotei);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.groupBox1);
			this.Name = m_className;
			this.Size = new System.Drawing.Size(428, 354);
			this.Load += new System.EventHandler(this.uc_jikkou_sub_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        
        /// <summary>
        /// 画面表示処理(「毎日」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_mainichi_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking adds the daily sub-view. Unchecking clears the whole panel rather than
            // removing only this view, so whatever it holds goes. The date/time, weekly and
            // run-now handlers follow the same pattern.
            if (this.radioButton_mainichi.Checked)
            {
                this.panel_hyouji.Controls.Add(this.uc_mainichi);
            }
            else
            {
                this.panel_hyouji.Controls.Clear();
            }
        }
        
        
        /// <summary>
        /// 画面表示処理(「日時指定」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_nichiji_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_nichiji.Checked)
            {
                this.panel_hyouji.Controls.Add(this.uc_nichiji);
            }
            else
            {
                this.panel_hyouji.Controls.Clear();
            }
            
        }

        
        /// <summary>
        /// 画面表示処理(「曜日指定」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_maisyu_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_maisyu.Checked)
            {
                this.panel_hyouji.Controls.Add(this.uc_youbi);
            }
            else
            {
                this.panel_hyouji.Controls.Clear();
            }
        }
        
        
        /// <summary>
        /// 画面表示処理(「今すぐ実行」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_now_CheckedChanged(object sender, System.EventArgs e)
        {
            // Besides showing its view, run-now refreshes the run button state at once instead of
            // waiting for the next timer tick.
            if (this.radioButton_now.Checked)
            {
                this.panel_hyouji.Controls.Add(this.uc_now);
                // 実行ボタンの使用可能、不可能を切り分ける
                this.uc_now.JikkouControlByStatus();
            }
            else
            {
                this.panel_hyouji.Controls.Clear();
            }
        }
        
        
        /// <summary>
        /// 画面を表示する際に呼ばれる処理
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void uc_jikkou_sub_Load(object sender, System.EventArgs e)
        {
            // 右側の表示領域の初期化処理
            this.panel_hyouji.Controls.Clear();
        }

        
        /// <summary>
        /// 画面表示処理(「コマンドから実行」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_Command_CheckedChanged(object sender, System.EventArgs e)
        {
            // 右側の表示領域の初期化処理
            this.panel_hyouji.Controls.Clear();
        }
        
        
        /// <summary>
        /// 画面表示処理(「常時実行」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_jyouji_CheckedChanged(object sender, System.EventArgs e)
        {
            // 右側の表示領域の初期化処理
            this.panel_hyouji.Controls.Clear();
        }

        
        /// <summary>
        /// 画面表示処理(「実行しない」もクリックしたとき)
        /// </summary>
        /// <returns>
        ///     なし </returns>
        /// -----------------------------------------------------------------
        private void radioButton_uketukenai_CheckedChanged(object sender, System.EventArgs e)
        {
            // 右側の表示領域の初期化処理
            this.panel_hyouji.Controls.Clear();
        }
 
        
        /// <summary>
        /// 表示の初期化を行う
        /// </summary>
        /// <param name="config">コンフィグIFクラスのstructure</param>
        /// <returns>
        ///     true :  表示に成功した場合
        ///     false:  表示に失敗した場合</returns>
        /// -----------------------------------------------------------------
        public bool setDisp(CConfig config)
        {
            // 設定状況取得
            int nowSettingEnum = (int)CDataCommon.SetteiJyokyo;

            // 「毎日」の設定反映
            this.uc_mainichi.setDisp(config);
            // 「日時指定」の設定反映
            this.uc_nichiji.setDisp(config);
            // 「曜日指定」の設定反映
            this.uc_youbi.setDisp(config);

            // 「コマンドから実行」の選択を不可能にする
            radioButton_Command.Enabled = false;
            
            // 移動予定の表示
            if (config.Configs[nowSettingEnum].IsMoveScheduled)
            {
                // 次回移動予定があるとき
                this.label_JikaiYotei.Text = config.Configs[nowSettingEnum].NextMove.ToString("yyyy/MM/dd HH:mm") + emFE_gui_MainWindow.Properties.Resources.jikkou_exp_JikaiYotei;
            }
            else
            {
                // 移動予定がないとき
                this.label_JikaiYotei.Text = emFE_gui_MainWindow.Properties.Resources.jikkou_exp_NoJikaiYotei;
            }

            // Setting Checked raises the matching CheckedChanged handler, which places the
            // sub-view in panel_hyouji. FromCommand can still be checked here although the button
            // was just disabled, because Enabled only blocks user clicks. The setDisp calls inside
            // some cases repeat the ones made before the switch.
            switch (config.Configs[nowSettingEnum].ScheduleType)
            {
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.FromCommand:
                    // [コマンドから実行]
                    this.radioButton_Command.Checked = true;
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryDay:		            
                    // [毎日実行]
                    this.radioButton_mainichi.Checked = true;
                    // 毎日実行の時間を表示
                    this.uc_mainichi.setDisp(config);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryWeek:	
                    // [毎週実行]
                    this.radioButton_maisyu.Checked = true;
                    // 曜日の設定状況を表示
                    this.uc_youbi.setDisp(config);
                    break;
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate:	
                    // [日時指定]
                    this.radioButton_nichiji.Checked = true;
                    // 設定日時を表示
                    this.uc_nichiji.setDisp(config);
                    break;                                      
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always:		            
                    // [常時実行]
                    this.radioButton_jyouji.Checked = true;
                    break;                                      
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.Now:		            
                    // [今すぐ実行]
                    this.radioButton_now.Checked = true;
                    // 実行ボタンの使用可能、不可能を切り分ける
                    this.uc_now.JikkouControlByStatus();
                    break;                                      
                case emFE_api_InterfaceObj.CConfig.E_ScheduleType.None:	
                    // [実行しない]
                    this.radioButton_uketukenai.Checked = true;
                    break;
                // An unlisted ScheduleType returns false after the sub-views and the label have
                // already been updated, and no radio button is changed by this call.
                default:
                    // 表示失敗
                    return false;
            }

            // Reached for every listed ScheduleType, including FromCommand, Always and None, which
            // show no sub-view.
            return true;
        }
        
        
        /// <summary>
        /// 表示された内容をCconfigクラスの構造体に入れる
        /// </summary>
        /// <param name="config">コンフィグIFクラスのstructure</param>
        /// <returns>
        ///     true :  取得に成功した場合
        ///     false:  取得に失敗した場合</returns>
        /// -----------------------------------------------------------------
        public bool getDisp(ref CConfig config)
        {
            // The same index as setDisp, so the values are written back into the entry that
            // setDisp displayed.
            int nowSettingEnum = (int)CDataCommon.SetteiJyokyo;
            // Zero ticks equals DateTime.MinValue. It is written into the time fields of the daily
            // and date/time modes when they are not selected.
            DateTime demoTime = new DateTime(0);

            // Each mode is tested in its own if, not an else-if. Since at most one button is
            // checked, at most one assignment to ScheduleType happens; with none checked,
            // ScheduleType keeps the value config came in with.
            if (this.radioButton_Command.Checked)
            {
                // [コマンドから実行]
                config.Configs[nowSettingEnum].ScheduleType = emFE_api_InterfaceObj.CConfig.E_ScheduleType.FromCommand;
            }
            
            if (this.radioButton_mainichi.Checked)
            {
                // [毎日]
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryDay;
                // The daily view writes its own fields into config; when daily is not checked,
                // EverydayStartTime gets the zero-tick value instead.
                this.uc_mainichi.getDisp(ref config);
            }
            else
            {
                // 仮の値を入れる
                config.Configs[nowSettingEnum].EverydayStartTime = demoTime;
            }
            
            if (this.radioButton_maisyu.Checked)
            {
                // [曜日指定]
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryWeek;
                // uc_youbi.getDisp runs in both branches, so the weekly fields are always written
                // from the weekly view, whichever mode is checked.
                this.uc_youbi.getDisp(ref config);
            }
            else
            {
                // 仮の値を入れる
                this.uc_youbi.getDisp(ref config);
            }
            
            if (this.radioButton_nichiji.Checked)
            {
                // 日時指定
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate;
                // The date/time view writes its own start and end; otherwise both are set to the
                // zero-tick value.
                this.uc_nichiji.getDisp(ref config);
            }
            else
            {
                // 仮の値を入れる
                config.Configs[nowSettingEnum].SpecifiedStartDateTime = demoTime;
                config.Configs[nowSettingEnum].SpecifiedEndDateTime = demoTime;
            }

            // Always, run-now and do-not-run carry no extra fields, so only ScheduleType is set
            // for them.
            if (this.radioButton_jyouji.Checked)
            {
                // 常時実行
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always;
            }
            
            if (this.radioButton_now.Checked)
            {
                // 今すぐ実行
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.Now;
            }
            
            if (this.radioButton_uketukenai.Checked)
            {
                // 実行しない
                config.Configs[nowSettingEnum].ScheduleType =  emFE_api_InterfaceObj.CConfig.E_ScheduleType.None;
            }
            // Always returns true; unlike setDisp, there is no failure path.
            return true;
        }
        
        
        /// <summary>
        /// 必要な値がすべて入っているか確認する処理
        /// </summary>
        /// <returns>
        ///     true :  必要な値がすべて入っている場合
        ///     false:  必要な値がすべて入っていない場合</returns>
        /// -----------------------------------------------------------------
        public bool CheckGrandchildItem()
        {
            // 戻り値領域の初期化
            bool bRtn = true;
            
            // [日時指定]
            if (this.radioButton_nichiji.Checked)
            {
                // Only the date/time mode is validated. Every other mode, including daily and
                // weekly, leaves bRtn true without asking its view.
                bRtn = this.uc_nichiji.CheckNichijiItem();
            }

            return bRtn;
        }
        
        
        /// <summary>
        /// スケジュールの設定内容が同一かどうか判断する
        /// </summary>
        /// <param name="config">コンフィグIFクラスのstructure</param>
        /// <returns>
        ///     true :  スケジュールの設定内容が同一ではない場合
        ///     false:  スケジュールの設定内容が同一の場合</returns>
        /// -----------------------------------------------------------------
        public bool checkConfigChangeSub(CConfig config)
        {
            // Returns true at the first difference found. For a mode with its own view, the type
            // is compared first, and the view's own comparison runs only when the type already
            // matches. For example, daily checked with a stored EveryDay falls through to
            // uc_mainichi.checkConfigChangeGrandchild.
            int nowSettingEnum = (int)CDataCommon.SetteiJyokyo;

            if (this.radioButton_Command.Checked && config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.FromCommand)
            {
                // [コマンドから実行]
                return true;
            }
            
            if (this.radioButton_mainichi.Checked)
            {
                // [毎日]
                if (config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryDay)
                {
                    return true;
                }
                // 子の画面でも変更があるかを確認させる
                if (this.uc_mainichi.checkConfigChangeGrandchild(config))
                {
                    return true;
                }
            }

            // Weekly follows the same two-step check as daily: a type mismatch returns true at
            // once, and otherwise uc_youbi decides.
            if (this.radioButton_maisyu.Checked)
            {
                // [曜日指定]
                if (config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.EveryWeek)
                {
                    return true;
                }
                // 子の画面でも変更があるかを確認させる
                if (this.uc_youbi.checkConfigChangeGrandchild(config))
                {
                    return true;
                }
            }
            
            if (this.radioButton_nichiji.Checked)
            {
                // 日時指定
                if (config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.SpecifyDate)
                {
                    return true;
                }
                // 子の画面でも変更があるかを確認させる
                if (this.uc_nichiji.checkConfigChangeGrandchild(config))
                {
                    return true;
                }
            }

            // Modes without a sub-view are compared on ScheduleType alone.
            if (this.radioButton_jyouji.Checked && config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.Always)
            {
                // 常時実行
                return true;
            }
            
            if (this.radioButton_now.Checked && config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.Now)
            {
                // 今すぐ実行
                return true;
            }
            
            // With no radio button checked, none of these tests fire and the method reports no
            // change.
            if (this.radioButton_uketukenai.Checked && config.Configs[nowSettingEnum].ScheduleType != emFE_api_InterfaceObj.CConfig.E_ScheduleType.None)
            {
                // 実行しない
                return true;
            }
            
            // 内容変更なし
            return false;
        }
        
	}
}
