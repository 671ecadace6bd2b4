using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
	/// <summary>
	/// 移動条件画面
	/// </summary>
	public partial class uc_idou_sub : System.Windows.Forms.UserControl
	{
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBox_TaisyoMinFileSize;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button button_HokanFldbrws;
		private System.Windows.Forms.Button button_TaisyoFldbrws;
		public System.Windows.Forms.TextBox textBox_TaisyoFldPath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBox_HokanFldPath;
		private System.Windows.Forms.TextBox textBox_HokanFldSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox_TaisyoMaxFileSize;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.CheckBox chkbox_museigen;
		private System.Windows.Forms.GroupBox groupBox_dousa1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboBox_dousa1_Joken;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox textBox_dousa1_suuchi;
		private System.Windows.Forms.ComboBox comboBox_dousa1_tanyi;
		public System.Windows.Forms.CheckBox checkBox_mukou;
		private System.Windows.Forms.Button hokan_ninsyo;
		private System.Windows.Forms.GroupBox groupBox_dousas2;
		private System.Windows.Forms.Label label_setumei_kijyun;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboBox_Fukugen;
		private System.Windows.Forms.Label label_setumei_housiki;
		private System.Windows.Forms.ComboBox comboBox_housiki;
		private System.Windows.Forms.GroupBox groupBox_kakutyousi;
		private System.Windows.Forms.Button button_KakutyoshiAdd;
		private System.Windows.Forms.CheckedListBox checkedListBox_Ext;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboBox_dousa1_JokenNichiji;
		private System.Windows.Forms.CheckedListBox checkedListBox_Comp;
		private System.Windows.Forms.Panel panel_default;
		private System.Windows.Forms.Button button_youryochk;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( this.components != null )
					this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox_TaisyoMinFileSize = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.button_HokanFldbrws = new System.Windows.Forms.Button();
			this.button_TaisyoFldbrws = new System.Windows.Forms.Button();
			this.textBox_TaisyoFldPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_HokanFldPath = new System.Windows.Forms.TextBox();
			this.textBox_HokanFldSize = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox_TaisyoMaxFileSize = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.chkbox_museigen = new System.Windows.Forms.CheckBox();
			this.groupBox_dousa1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBox_dousa1_Joken = new System.Windows.Forms.ComboBox();
			this.comboBox_dousa1_JokenNichiji = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox_dousa1_suuchi = new System.Windows.Forms.TextBox();
			this.comboBox_dousa1_tanyi = new System.Windows.Forms.ComboBox();
			this.checkBox_mukou = new System.Windows.Forms.CheckBox();
			this.checkedListBox_Comp = new System.Windows.Forms.CheckedListBox();
			this.hokan_ninsyo = new System.Windows.Forms.Button();
			this.groupBox_dousas2 = new System.Windows.Forms.GroupBox();
			this.panel_fukugen = new System.Windows.Forms.Panel();
			this.label_setumei_kijyun_seikaku = new System.Windows.Forms.Label();
			this.comboBox_Fukugen = new System.Windows.Forms.ComboBox();
			this.checkBox_kansajyoho = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label_setumei_kijyun = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label_setumei_housiki = new System.Windows.Forms.Label();
			this.comboBox_housiki = new System.Windows.Forms.ComboBox();
			this.groupBox_kakutyousi = new System.Windows.Forms.GroupBox();
			this.checkBox_Allchk_Ext = new System.Windows.Forms.CheckBox();
			this.button_KakutyoshiDle = new System.Windows.Forms.Button();
			this.checkedListBox_Ext = new System.Windows.Forms.CheckedListBox();
			this.button_KakutyoshiAdd = new System.Windows.Forms.Button();
			this.groupBox_kakutyousi_assyuku = new System.Windows.Forms.GroupBox();
			this.panel_assyuku = new System.Windows.Forms.Panel();
			this.checkBox_Allchk_Comp = new System.Windows.Forms.CheckBox();
			this.button_AssyukuAdd = new System.Windows.Forms.Button();
			this.button_AssyukuDelete = new System.Windows.Forms.Button();
			this.checkBox_assyuku = new System.Windows.Forms.CheckBox();
			this.panel_default = new System.Windows.Forms.Panel();
			this.button_youryochk = new System.Windows.Forms.Button();
			this.groupBox_douitsu = new System.Windows.Forms.GroupBox();
			this.checkBox_douitsu = new System.Windows.Forms.CheckBox();
			this.groupBox_dousa1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox_dousas2.SuspendLayout();
			this.panel_fukugen.SuspendLayout();
			this.groupBox_kakutyousi.SuspendLayout();
			this.groupBox_kakutyousi_assyuku.SuspendLayout();
			this.panel_assyuku.SuspendLayout();
			this.panel_default.SuspendLayout();
			this.groupBox_douitsu.SuspendLayout();
			this.SuspendLayout();
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(163, 75);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(90, 12);
			this.label12.TabIndex = 53;
			this.label12.Text = "KB(キロバイト) ～";
			// 
			// textBox_TaisyoMinFileSize
			// 
			this.textBox_TaisyoMinFileSize.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			this.textBox_TaisyoMinFileSize.Location = new System.Drawing.Point(110, 72);
			this.textBox_TaisyoMinFileSize.Name = "textBox_TaisyoMinFileSize";
			this.textBox_TaisyoMinFileSize.Size = new System.Drawing.Size(53, 19);
			this.textBox_TaisyoMinFileSize.TabIndex = 20;
			this.textBox_TaisyoMinFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_TaisyoMinFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_TaisyoMinFileSize_KeyPress);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 76);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(94, 12);
			this.label11.TabIndex = 51;
			this.label11.Text = "対象ファイルサイズ:";
			// 
			// button_HokanFldbrws
			// 
			this.button_HokanFldbrws.Location = new System.Drawing.Point(314, 42);
			this.button_HokanFldbrws.Name = "button_HokanFldbrws";
			this.button_HokanFldbrws.Size = new System.Drawing.Size(25, 22);
			this.button_HokanFldbrws.TabIndex = 18;
			this.button_HokanFldbrws.Text = "...";
			this.button_HokanFldbrws.UseVisualStyleBackColor = true;
			this.button_HokanFldbrws.Click += new System.EventHandler(this.button_HokanFldbrws_Click);
			// 
			// button_TaisyoFldbrws
			// 
			this.button_TaisyoFldbrws.Location = new System.Drawing.Point(314, 5);
			this.button_TaisyoFldbrws.Name = "button_TaisyoFldbrws";
			this.button_TaisyoFldbrws.Size = new System.Drawing.Size(25, 22);
			this.button_TaisyoFldbrws.TabIndex = 16;
			this.button_TaisyoFldbrws.Text = "...";
			this.button_TaisyoFldbrws.UseVisualStyleBackColor = true;
			this.button_TaisyoFldbrws.Click += new System.EventHandler(this.button_TaisyoFldbrws_Click);
			// 
			// textBox_TaisyoFldPath
			// 
			this.textBox_TaisyoFldPath.Location = new System.Drawing.Point(76, 7);
			this.textBox_TaisyoFldPath.Name = "textBox_TaisyoFldPath";
			this.textBox_TaisyoFldPath.Size = new System.Drawing.Size(236, 19);
			this.textBox_TaisyoFldPath.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 40;
			this.label1.Text = "対象フォルダ:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 12);
			this.label2.TabIndex = 41;
			this.label2.Text = "保管フォルダ:";
			// 
			// textBox_HokanFldPath
			// 
			this.textBox_HokanFldPath.Location = new System.Drawing.Point(76, 44);
			this.textBox_HokanFldPath.Name = "textBox_HokanFldPath";
			this.textBox_HokanFldPath.Size = new System.Drawing.Size(236, 19);
			this.textBox_HokanFldPath.TabIndex = 17;
			// 
			// textBox_HokanFldSize
			// 
			this.textBox_HokanFldSize.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			this.textBox_HokanFldSize.Location = new System.Drawing.Point(136, 97);
			this.textBox_HokanFldSize.Name = "textBox_HokanFldSize";
			this.textBox_HokanFldSize.Size = new System.Drawing.Size(53, 19);
			this.textBox_HokanFldSize.TabIndex = 22;
			this.textBox_HokanFldSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_HokanFldSize.TextChanged += new System.EventHandler(this.textBox_HokanFldSize_TextChanged);
			this.textBox_HokanFldSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_HokanFldSize_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 100);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(124, 12);
			this.label3.TabIndex = 46;
			this.label3.Text = "保管フォルダの上限容量:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(189, 101);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 12);
			this.label4.TabIndex = 48;
			this.label4.Text = "MB(メガバイト)";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(309, 76);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(75, 12);
			this.label10.TabIndex = 63;
			this.label10.Text = "MB(メガバイト)";
			// 
			// textBox_TaisyoMaxFileSize
			// 
			this.textBox_TaisyoMaxFileSize.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			this.textBox_TaisyoMaxFileSize.Location = new System.Drawing.Point(255, 72);
			this.textBox_TaisyoMaxFileSize.Name = "textBox_TaisyoMaxFileSize";
			this.textBox_TaisyoMaxFileSize.Size = new System.Drawing.Size(53, 19);
			this.textBox_TaisyoMaxFileSize.TabIndex = 21;
			this.textBox_TaisyoMaxFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_TaisyoMaxFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_TaisyoMaxFileSize_KeyPress);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(184, 28);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(17, 12);
			this.label17.TabIndex = 64;
			this.label17.Text = "↓";
			// 
			// chkbox_museigen
			// 
			this.chkbox_museigen.AutoSize = true;
			this.chkbox_museigen.Location = new System.Drawing.Point(340, 99);
			this.chkbox_museigen.Name = "chkbox_museigen";
			this.chkbox_museigen.Size = new System.Drawing.Size(60, 16);
			this.chkbox_museigen.TabIndex = 24;
			this.chkbox_museigen.Text = "無制限";
			this.chkbox_museigen.UseVisualStyleBackColor = true;
			this.chkbox_museigen.CheckedChanged += new System.EventHandler(this.chkbox_museigen_CheckedChanged);
			// 
			// groupBox_dousa1
			// 
			this.groupBox_dousa1.Controls.Add(this.panel1);
			this.groupBox_dousa1.Location = new System.Drawing.Point(5, 157);
			this.groupBox_dousa1.Name = "groupBox_dousa1";
			this.groupBox_dousa1.Size = new System.Drawing.Size(402, 118);
			this.groupBox_dousa1.TabIndex = 2;
			this.groupBox_dousa1.TabStop = false;
			this.groupBox_dousa1.Text = "動作条件1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.comboBox_dousa1_Joken);
			this.panel1.Controls.Add(this.comboBox_dousa1_JokenNichiji);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.textBox_dousa1_suuchi);
			this.panel1.Controls.Add(this.comboBox_dousa1_tanyi);
			this.panel1.Location = new System.Drawing.Point(6, 18);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(381, 92);
			this.panel1.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(181, 45);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 12);
			this.label5.TabIndex = 23;
			this.label5.Text = "間に";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 46);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(55, 12);
			this.label16.TabIndex = 22;
			this.label16.Text = "移動条件:";
			// 
			// comboBox_dousa1_Joken
			// 
			this.comboBox_dousa1_Joken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_dousa1_Joken.FormattingEnabled = true;
			this.comboBox_dousa1_Joken.ItemHeight = 12;
			this.comboBox_dousa1_Joken.Location = new System.Drawing.Point(100, 67);
			this.comboBox_dousa1_Joken.Name = "comboBox_dousa1_Joken";
			this.comboBox_dousa1_Joken.Size = new System.Drawing.Size(143, 20);
			this.comboBox_dousa1_Joken.TabIndex = 28;
			// 
			// comboBox_dousa1_JokenNichiji
			// 
			this.comboBox_dousa1_JokenNichiji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_dousa1_JokenNichiji.FormattingEnabled = true;
			this.comboBox_dousa1_JokenNichiji.Location = new System.Drawing.Point(71, 12);
			this.comboBox_dousa1_JokenNichiji.Name = "comboBox_dousa1_JokenNichiji";
			this.comboBox_dousa1_JokenNichiji.Size = new System.Drawing.Size(79, 20);
			this.comboBox_dousa1_JokenNichiji.TabIndex = 25;
			this.comboBox_dousa1_JokenNichiji.SelectedIndexChanged += new System.EventHandler(this.comboBox_dousa1_JokenNichiji_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(251, 71);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 20;
			this.label13.Text = "を対象とする";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(9, 15);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(55, 12);
			this.label14.TabIndex = 19;
			this.label14.Text = "条件日時:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(69, 46);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(29, 12);
			this.label18.TabIndex = 14;
			this.label18.Text = "過去";
			// 
			// textBox_dousa1_suuchi
			// 
			this.textBox_dousa1_suuchi.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			this.textBox_dousa1_suuchi.Location = new System.Drawing.Point(100, 42);
			this.textBox_dousa1_suuchi.Name = "textBox_dousa1_suuchi";
			this.textBox_dousa1_suuchi.Size = new System.Drawing.Size(35, 19);
			this.textBox_dousa1_suuchi.TabIndex = 26;
			this.textBox_dousa1_suuchi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_dousa1_suuchi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_dousa1_suuchi_KeyPress);
			// 
			// comboBox_dousa1_tanyi
			// 
			this.comboBox_dousa1_tanyi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_dousa1_tanyi.FormattingEnabled = true;
			this.comboBox_dousa1_tanyi.ItemHeight = 12;
			this.comboBox_dousa1_tanyi.Items.AddRange(new object[] {
            "年",
            "月",
            "日"});
			this.comboBox_dousa1_tanyi.Location = new System.Drawing.Point(139, 41);
			this.comboBox_dousa1_tanyi.Name = "comboBox_dousa1_tanyi";
			this.comboBox_dousa1_tanyi.Size = new System.Drawing.Size(38, 20);
			this.comboBox_dousa1_tanyi.TabIndex = 27;
			// 
			// checkBox_mukou
			// 
			this.checkBox_mukou.AutoSize = true;
			this.checkBox_mukou.Location = new System.Drawing.Point(18, 13);
			this.checkBox_mukou.Name = "checkBox_mukou";
			this.checkBox_mukou.Size = new System.Drawing.Size(144, 16);
			this.checkBox_mukou.TabIndex = 0;
			this.checkBox_mukou.Text = "この設定を無効にします。";
			this.checkBox_mukou.UseVisualStyleBackColor = true;
			this.checkBox_mukou.CheckedChanged += new System.EventHandler(this.checkBox_mukou_CheckedChanged);
			// 
			// checkedListBox_Comp
			// 
			this.checkedListBox_Comp.FormattingEnabled = true;
			this.checkedListBox_Comp.Location = new System.Drawing.Point(3, 29);
			this.checkedListBox_Comp.Name = "checkedListBox_Comp";
			this.checkedListBox_Comp.Size = new System.Drawing.Size(149, 130);
			this.checkedListBox_Comp.TabIndex = 4;
			// 
			// hokan_ninsyo
			// 
			this.hokan_ninsyo.Location = new System.Drawing.Point(346, 41);
			this.hokan_ninsyo.Name = "hokan_ninsyo";
			this.hokan_ninsyo.Size = new System.Drawing.Size(54, 23);
			this.hokan_ninsyo.TabIndex = 19;
			this.hokan_ninsyo.Text = "認証...";
			this.hokan_ninsyo.UseVisualStyleBackColor = true;
			this.hokan_ninsyo.Click += new System.EventHandler(this.hokan_ninsyo_Click);
			// 
			// groupBox_dousas2
			// 
			this.groupBox_dousas2.Controls.Add(this.panel_fukugen);
			this.groupBox_dousas2.Controls.Add(this.label8);
			this.groupBox_dousas2.Controls.Add(this.label_setumei_housiki);
			this.groupBox_dousas2.Controls.Add(this.comboBox_housiki);
			this.groupBox_dousas2.Location = new System.Drawing.Point(5, 281);
			this.groupBox_dousas2.Name = "groupBox_dousas2";
			this.groupBox_dousas2.Size = new System.Drawing.Size(402, 174);
			this.groupBox_dousas2.TabIndex = 3;
			this.groupBox_dousas2.TabStop = false;
			this.groupBox_dousas2.Text = "動作条件2";
			this.groupBox_dousas2.Visible = false;
			// 
			// panel_fukugen
			// 
			this.panel_fukugen.Controls.Add(this.label_setumei_kijyun_seikaku);
			this.panel_fukugen.Controls.Add(this.comboBox_Fukugen);
			this.panel_fukugen.Controls.Add(this.checkBox_kansajyoho);
			this.panel_fukugen.Controls.Add(this.label7);
			this.panel_fukugen.Controls.Add(this.label_setumei_kijyun);
			this.panel_fukugen.Location = new System.Drawing.Point(9, 68);
			this.panel_fukugen.Name = "panel_fukugen";
			this.panel_fukugen.Size = new System.Drawing.Size(389, 100);
			this.panel_fukugen.TabIndex = 2;
			// 
			// label_setumei_kijyun_seikaku
			// 
			this.label_setumei_kijyun_seikaku.AutoSize = true;
			this.label_setumei_kijyun_seikaku.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_setumei_kijyun_seikaku.Location = new System.Drawing.Point(127, 80);
			this.label_setumei_kijyun_seikaku.Name = "label_setumei_kijyun_seikaku";
			this.label_setumei_kijyun_seikaku.Size = new System.Drawing.Size(258, 12);
			this.label_setumei_kijyun_seikaku.TabIndex = 7;
			this.label_setumei_kijyun_seikaku.Text = "Windowsのイベントログを参照してファイルを復元する。";
			// 
			// comboBox_Fukugen
			// 
			this.comboBox_Fukugen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Fukugen.FormattingEnabled = true;
			this.comboBox_Fukugen.ItemHeight = 12;
			this.comboBox_Fukugen.Items.AddRange(new object[] {
            "ファイルの復元をする",
            "ファイルの復元をしない"});
			this.comboBox_Fukugen.Location = new System.Drawing.Point(122, 9);
			this.comboBox_Fukugen.Name = "comboBox_Fukugen";
			this.comboBox_Fukugen.Size = new System.Drawing.Size(190, 20);
			this.comboBox_Fukugen.TabIndex = 1;
			this.comboBox_Fukugen.SelectedIndexChanged += new System.EventHandler(this.comboBox_kijyun_SelectedIndexChanged);
			// 
			// checkBox_kansajyoho
			// 
			this.checkBox_kansajyoho.AutoSize = true;
			this.checkBox_kansajyoho.Location = new System.Drawing.Point(128, 61);
			this.checkBox_kansajyoho.Name = "checkBox_kansajyoho";
			this.checkBox_kansajyoho.Size = new System.Drawing.Size(124, 16);
			this.checkBox_kansajyoho.TabIndex = 2;
			this.checkBox_kansajyoho.Text = "監査情報を参照する";
			this.checkBox_kansajyoho.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 12);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(99, 12);
			this.label7.TabIndex = 4;
			this.label7.Text = "ファイルの自動復元:";
			// 
			// label_setumei_kijyun
			// 
			this.label_setumei_kijyun.AutoSize = true;
			this.label_setumei_kijyun.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_setumei_kijyun.Location = new System.Drawing.Point(120, 32);
			this.label_setumei_kijyun.Name = "label_setumei_kijyun";
			this.label_setumei_kijyun.Size = new System.Drawing.Size(49, 12);
			this.label_setumei_kijyun.TabIndex = 5;
			this.label_setumei_kijyun.Text = "説明文２";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(99, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "ファイルの移動方式:";
			// 
			// label_setumei_housiki
			// 
			this.label_setumei_housiki.AutoSize = true;
			this.label_setumei_housiki.BackColor = System.Drawing.Color.White;
			this.label_setumei_housiki.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_setumei_housiki.Location = new System.Drawing.Point(130, 41);
			this.label_setumei_housiki.Name = "label_setumei_housiki";
			this.label_setumei_housiki.Size = new System.Drawing.Size(49, 12);
			this.label_setumei_housiki.TabIndex = 1;
			this.label_setumei_housiki.Text = "説明文１";
			// 
			// comboBox_housiki
			// 
			this.comboBox_housiki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_housiki.FormattingEnabled = true;
			this.comboBox_housiki.ItemHeight = 12;
			this.comboBox_housiki.Items.AddRange(new object[] {
            "ショートカットを作成して、移動",
            "コピー",
            "移動のみ"});
			this.comboBox_housiki.Location = new System.Drawing.Point(132, 18);
			this.comboBox_housiki.Name = "comboBox_housiki";
			this.comboBox_housiki.Size = new System.Drawing.Size(190, 20);
			this.comboBox_housiki.TabIndex = 1;
			this.comboBox_housiki.SelectedIndexChanged += new System.EventHandler(this.comboBox_housiki_SelectedIndexChanged);
			// 
			// groupBox_kakutyousi
			// 
			this.groupBox_kakutyousi.Controls.Add(this.checkBox_Allchk_Ext);
			this.groupBox_kakutyousi.Controls.Add(this.button_KakutyoshiDle);
			this.groupBox_kakutyousi.Controls.Add(this.checkedListBox_Ext);
			this.groupBox_kakutyousi.Controls.Add(this.button_KakutyoshiAdd);
			this.groupBox_kakutyousi.Controls.Add(this.groupBox_kakutyousi_assyuku);
			this.groupBox_kakutyousi.Location = new System.Drawing.Point(5, 461);
			this.groupBox_kakutyousi.Name = "groupBox_kakutyousi";
			this.groupBox_kakutyousi.Size = new System.Drawing.Size(402, 219);
			this.groupBox_kakutyousi.TabIndex = 4;
			this.groupBox_kakutyousi.TabStop = false;
			this.groupBox_kakutyousi.Text = "対象拡張子";
			this.groupBox_kakutyousi.Visible = false;
			// 
			// checkBox_Allchk_Ext
			// 
			this.checkBox_Allchk_Ext.AutoSize = true;
			this.checkBox_Allchk_Ext.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBox_Allchk_Ext.Location = new System.Drawing.Point(21, 37);
			this.checkBox_Allchk_Ext.Name = "checkBox_Allchk_Ext";
			this.checkBox_Allchk_Ext.Size = new System.Drawing.Size(84, 16);
			this.checkBox_Allchk_Ext.TabIndex = 1;
			this.checkBox_Allchk_Ext.Text = "すべてチェック";
			this.checkBox_Allchk_Ext.UseVisualStyleBackColor = true;
			this.checkBox_Allchk_Ext.CheckedChanged += new System.EventHandler(this.checkBox_Allchk_Ext_CheckedChanged);
			// 
			// button_KakutyoshiDle
			// 
			this.button_KakutyoshiDle.Image = global::emFE_gui_MainWindow.Properties.Resources.Del_16X16_256;
			this.button_KakutyoshiDle.Location = new System.Drawing.Point(138, 31);
			this.button_KakutyoshiDle.Name = "button_KakutyoshiDle";
			this.button_KakutyoshiDle.Size = new System.Drawing.Size(25, 25);
			this.button_KakutyoshiDle.TabIndex = 3;
			this.button_KakutyoshiDle.UseVisualStyleBackColor = true;
			this.button_KakutyoshiDle.Click += new System.EventHandler(this.button_KakutyoshiDle_Click);
			// 
			// checkedListBox_Ext
			// 
			this.checkedListBox_Ext.FormattingEnabled = true;
			this.checkedListBox_Ext.Location = new System.Drawing.Point(18, 58);
			this.checkedListBox_Ext.Name = "checkedListBox_Ext";
			this.checkedListBox_Ext.Size = new System.Drawing.Size(145, 130);
			this.checkedListBox_Ext.TabIndex = 4;
			// 
			// button_KakutyoshiAdd
			// 
			this.button_KakutyoshiAdd.Image = global::emFE_gui_MainWindow.Properties.Resources.add_16X116_256;
			this.button_KakutyoshiAdd.Location = new System.Drawing.Point(107, 31);
			this.button_KakutyoshiAdd.Name = "button_KakutyoshiAdd";
			this.button_KakutyoshiAdd.Size = new System.Drawing.Size(25, 25);
			this.button_KakutyoshiAdd.TabIndex = 2;
			this.button_KakutyoshiAdd.UseVisualStyleBackColor = true;
			this.button_KakutyoshiAdd.Click += new System.EventHandler(this.button_KakutyoshiAdd_Click);
			// 
			// groupBox_kakutyousi_assyuku
			// 
			this.groupBox_kakutyousi_assyuku.Controls.Add(this.panel_assyuku);
			this.groupBox_kakutyousi_assyuku.Controls.Add(this.checkBox_assyuku);
			this.groupBox_kakutyousi_assyuku.Location = new System.Drawing.Point(194, 9);
			this.groupBox_kakutyousi_assyuku.Name = "groupBox_kakutyousi_assyuku";
			this.groupBox_kakutyousi_assyuku.Size = new System.Drawing.Size(193, 205);
			this.groupBox_kakutyousi_assyuku.TabIndex = 5;
			this.groupBox_kakutyousi_assyuku.TabStop = false;
			this.groupBox_kakutyousi_assyuku.Text = "圧縮ファイル";
			// 
			// panel_assyuku
			// 
			this.panel_assyuku.Controls.Add(this.checkBox_Allchk_Comp);
			this.panel_assyuku.Controls.Add(this.button_AssyukuAdd);
			this.panel_assyuku.Controls.Add(this.button_AssyukuDelete);
			this.panel_assyuku.Controls.Add(this.checkedListBox_Comp);
			this.panel_assyuku.Location = new System.Drawing.Point(17, 18);
			this.panel_assyuku.Name = "panel_assyuku";
			this.panel_assyuku.Size = new System.Drawing.Size(161, 161);
			this.panel_assyuku.TabIndex = 1;
			// 
			// checkBox_Allchk_Comp
			// 
			this.checkBox_Allchk_Comp.AutoSize = true;
			this.checkBox_Allchk_Comp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBox_Allchk_Comp.Location = new System.Drawing.Point(6, 9);
			this.checkBox_Allchk_Comp.Name = "checkBox_Allchk_Comp";
			this.checkBox_Allchk_Comp.Size = new System.Drawing.Size(84, 16);
			this.checkBox_Allchk_Comp.TabIndex = 1;
			this.checkBox_Allchk_Comp.Text = "すべてチェック";
			this.checkBox_Allchk_Comp.UseVisualStyleBackColor = true;
			this.checkBox_Allchk_Comp.CheckedChanged += new System.EventHandler(this.checkBox_Allchk_Comp_CheckedChanged);
			// 
			// button_AssyukuAdd
			// 
			this.button_AssyukuAdd.Image = global::emFE_gui_MainWindow.Properties.Resources.add_16X116_256;
			this.button_AssyukuAdd.Location = new System.Drawing.Point(101, 2);
			this.button_AssyukuAdd.Name = "button_AssyukuAdd";
			this.button_AssyukuAdd.Size = new System.Drawing.Size(25, 25);
			this.button_AssyukuAdd.TabIndex = 2;
			this.button_AssyukuAdd.UseVisualStyleBackColor = true;
			this.button_AssyukuAdd.Click += new System.EventHandler(this.button_AssyukuAdd_Click);
			// 
			// button_AssyukuDelete
			// 
			this.button_AssyukuDelete.Image = global::emFE_gui_MainWindow.Properties.Resources.Del_16X16_256;
			this.button_AssyukuDelete.Location = new System.Drawing.Point(127, 2);
			this.button_AssyukuDelete.Name = "button_AssyukuDelete";
			this.button_AssyukuDelete.Size = new System.Drawing.Size(25, 25);
			this.button_AssyukuDelete.TabIndex = 3;
			this.button_AssyukuDelete.UseVisualStyleBackColor = true;
			this.button_AssyukuDelete.Click += new System.EventHandler(this.button_AssyukuDelete_Click);
			// 
			// checkBox_assyuku
			// 
			this.checkBox_assyuku.AutoSize = true;
			this.checkBox_assyuku.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBox_assyuku.Location = new System.Drawing.Point(17, 185);
			this.checkBox_assyuku.Name = "checkBox_assyuku";
			this.checkBox_assyuku.Size = new System.Drawing.Size(168, 16);
			this.checkBox_assyuku.TabIndex = 5;
			this.checkBox_assyuku.Text = "圧縮ファイルの強制移動を行う";
			this.checkBox_assyuku.UseVisualStyleBackColor = true;
			// 
			// panel_default
			// 
			this.panel_default.Controls.Add(this.button_youryochk);
			this.panel_default.Controls.Add(this.textBox_HokanFldPath);
			this.panel_default.Controls.Add(this.textBox_TaisyoFldPath);
			this.panel_default.Controls.Add(this.label17);
			this.panel_default.Controls.Add(this.textBox_HokanFldSize);
			this.panel_default.Controls.Add(this.chkbox_museigen);
			this.panel_default.Controls.Add(this.hokan_ninsyo);
			this.panel_default.Controls.Add(this.label10);
			this.panel_default.Controls.Add(this.label1);
			this.panel_default.Controls.Add(this.label3);
			this.panel_default.Controls.Add(this.label2);
			this.panel_default.Controls.Add(this.label11);
			this.panel_default.Controls.Add(this.textBox_TaisyoMaxFileSize);
			this.panel_default.Controls.Add(this.label4);
			this.panel_default.Controls.Add(this.button_HokanFldbrws);
			this.panel_default.Controls.Add(this.label12);
			this.panel_default.Controls.Add(this.textBox_TaisyoMinFileSize);
			this.panel_default.Controls.Add(this.button_TaisyoFldbrws);
			this.panel_default.Location = new System.Drawing.Point(3, 30);
			this.panel_default.Name = "panel_default";
			this.panel_default.Size = new System.Drawing.Size(404, 123);
			this.panel_default.TabIndex = 1;
			// 
			// button_youryochk
			// 
			this.button_youryochk.Location = new System.Drawing.Point(263, 95);
			this.button_youryochk.Name = "button_youryochk";
			this.button_youryochk.Size = new System.Drawing.Size(71, 23);
			this.button_youryochk.TabIndex = 23;
			this.button_youryochk.Text = "容量チェック";
			this.button_youryochk.UseVisualStyleBackColor = true;
			// 
			// groupBox_douitsu
			// 
			this.groupBox_douitsu.Controls.Add(this.checkBox_douitsu);
			this.groupBox_douitsu.Location = new System.Drawing.Point(5, 687);
			this.groupBox_douitsu.Name = "groupBox_douitsu";
			this.groupBox_douitsu.Size = new System.Drawing.Size(402, 61);
			this.groupBox_douitsu.TabIndex = 5;
			this.groupBox_douitsu.TabStop = false;
			this.groupBox_douitsu.Text = "同一ファイル統合";
			this.groupBox_douitsu.Visible = false;
			// 
			// checkBox_douitsu
			// 
			this.checkBox_douitsu.AutoSize = true;
			this.checkBox_douitsu.Location = new System.Drawing.Point(15, 24);
			this.checkBox_douitsu.Name = "checkBox_douitsu";
			this.checkBox_douitsu.Size = new System.Drawing.Size(232, 16);
			this.checkBox_douitsu.TabIndex = 37;
			this.checkBox_douitsu.Text = "分析ファイルの情報を元にファイル統合します";
			this.checkBox_douitsu.UseVisualStyleBackColor = true;
			// 
			// uc_idou_sub
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(0, 3);
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox_douitsu);
			this.Controls.Add(this.panel_default);
			this.Controls.Add(this.checkBox_mukou);
			this.Controls.Add(this.groupBox_dousas2);
			this.Controls.Add(this.groupBox_kakutyousi);
			this.Controls.Add(this.groupBox_dousa1);
			this.Name = "uc_idou_sub";
			this.Size = new System.Drawing.Size(441, 403);
			this.Load += new System.EventHandler(this.uc_idou_sub_Load);
			this.groupBox_dousa1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox_dousas2.ResumeLayout(false);
			this.groupBox_dousas2.PerformLayout();
			this.panel_fukugen.ResumeLayout(false);
			this.panel_fukugen.PerformLayout();
			this.groupBox_kakutyousi.ResumeLayout(false);
			this.groupBox_kakutyousi.PerformLayout();
			this.groupBox_kakutyousi_assyuku.ResumeLayout(false);
			this.groupBox_kakutyousi_assyuku.PerformLayout();
			this.panel_assyuku.ResumeLayout(false);
			this.panel_assyuku.PerformLayout();
			this.panel_default.ResumeLayout(false);
			this.panel_default.PerformLayout();
			this.groupBox_douitsu.ResumeLayout(false);
			this.groupBox_douitsu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.CheckBox checkBox_Allchk_Ext;
		private System.Windows.Forms.CheckBox checkBox_kansajyoho;
		private System.Windows.Forms.CheckBox checkBox_Allchk_Comp;
		private System.Windows.Forms.Label label_setumei_kijyun_seikaku;
		private System.Windows.Forms.Panel panel_fukugen;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox_douitsu;
		private System.Windows.Forms.CheckBox checkBox_douitsu;
		private System.Windows.Forms.Panel panel_assyuku;
		private System.Windows.Forms.Button button_AssyukuAdd;
		private System.Windows.Forms.Button button_AssyukuDelete;
		private System.Windows.Forms.Button button_KakutyoshiDle;
		private System.Windows.Forms.CheckBox checkBox_assyuku;
		private System.Windows.Forms.GroupBox groupBox_kakutyousi_assyuku;
	}
}
