namespace emFE_gui_MainWindow
{
	partial class uc_jikkou_sub_youbi
	{
		private System.ComponentModel.IContainer components = null;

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
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.comboBox_sun_m = new System.Windows.Forms.ComboBox();
			this.comboBox_sun_h = new System.Windows.Forms.ComboBox();
			this.checkBox_sun = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.comboBox_sat_m = new System.Windows.Forms.ComboBox();
			this.comboBox_sat_h = new System.Windows.Forms.ComboBox();
			this.checkBox_sat = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBox_fri_m = new System.Windows.Forms.ComboBox();
			this.comboBox_fri_h = new System.Windows.Forms.ComboBox();
			this.checkBox_fri = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBox_ths_m = new System.Windows.Forms.ComboBox();
			this.comboBox_ths_h = new System.Windows.Forms.ComboBox();
			this.checkBox_thu = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.comboBox_wed_m = new System.Windows.Forms.ComboBox();
			this.comboBox_wed_h = new System.Windows.Forms.ComboBox();
			this.checkBox_wed = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.comboBox_tue_m = new System.Windows.Forms.ComboBox();
			this.comboBox_tue_h = new System.Windows.Forms.ComboBox();
			this.checkBox_tue = new System.Windows.Forms.CheckBox();
			this.checkBox_mon = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox_mon_m = new System.Windows.Forms.ComboBox();
			this.comboBox_mon_h = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(190, 169);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(17, 12);
			this.label24.TabIndex = 140;
			this.label24.Text = "分";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(120, 169);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(17, 12);
			this.label25.TabIndex = 139;
			this.label25.Text = "時";
			// 
			// comboBox_sun_m
			// 
			this.comboBox_sun_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_sun_m.FormattingEnabled = true;
			this.comboBox_sun_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_sun_m.Location = new System.Drawing.Point(139, 165);
			this.comboBox_sun_m.Name = "comboBox_sun_m";
			this.comboBox_sun_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_sun_m.TabIndex = 21;
			// 
			// comboBox_sun_h
			// 
			this.comboBox_sun_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_sun_h.FormattingEnabled = true;
			this.comboBox_sun_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_sun_h.Location = new System.Drawing.Point(70, 165);
			this.comboBox_sun_h.Name = "comboBox_sun_h";
			this.comboBox_sun_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_sun_h.TabIndex = 20;
			// 
			// checkBox_sun
			// 
			this.checkBox_sun.AutoSize = true;
			this.checkBox_sun.Location = new System.Drawing.Point(16, 168);
			this.checkBox_sun.Name = "checkBox_sun";
			this.checkBox_sun.Size = new System.Drawing.Size(48, 16);
			this.checkBox_sun.TabIndex = 19;
			this.checkBox_sun.Text = "日曜";
			this.checkBox_sun.UseVisualStyleBackColor = true;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(190, 143);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(17, 12);
			this.label22.TabIndex = 135;
			this.label22.Text = "分";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(120, 143);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(17, 12);
			this.label23.TabIndex = 134;
			this.label23.Text = "時";
			// 
			// comboBox_sat_m
			// 
			this.comboBox_sat_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_sat_m.FormattingEnabled = true;
			this.comboBox_sat_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_sat_m.Location = new System.Drawing.Point(139, 139);
			this.comboBox_sat_m.Name = "comboBox_sat_m";
			this.comboBox_sat_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_sat_m.TabIndex = 18;
			// 
			// comboBox_sat_h
			// 
			this.comboBox_sat_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_sat_h.FormattingEnabled = true;
			this.comboBox_sat_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_sat_h.Location = new System.Drawing.Point(70, 139);
			this.comboBox_sat_h.Name = "comboBox_sat_h";
			this.comboBox_sat_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_sat_h.TabIndex = 17;
			// 
			// checkBox_sat
			// 
			this.checkBox_sat.AutoSize = true;
			this.checkBox_sat.Location = new System.Drawing.Point(16, 142);
			this.checkBox_sat.Name = "checkBox_sat";
			this.checkBox_sat.Size = new System.Drawing.Size(48, 16);
			this.checkBox_sat.TabIndex = 16;
			this.checkBox_sat.Text = "土曜";
			this.checkBox_sat.UseVisualStyleBackColor = true;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(190, 117);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(17, 12);
			this.label20.TabIndex = 130;
			this.label20.Text = "分";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(120, 117);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(17, 12);
			this.label21.TabIndex = 129;
			this.label21.Text = "時";
			// 
			// comboBox_fri_m
			// 
			this.comboBox_fri_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_fri_m.FormattingEnabled = true;
			this.comboBox_fri_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_fri_m.Location = new System.Drawing.Point(139, 113);
			this.comboBox_fri_m.Name = "comboBox_fri_m";
			this.comboBox_fri_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_fri_m.TabIndex = 15;
			// 
			// comboBox_fri_h
			// 
			this.comboBox_fri_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_fri_h.FormattingEnabled = true;
			this.comboBox_fri_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_fri_h.Location = new System.Drawing.Point(70, 113);
			this.comboBox_fri_h.Name = "comboBox_fri_h";
			this.comboBox_fri_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_fri_h.TabIndex = 14;
			// 
			// checkBox_fri
			// 
			this.checkBox_fri.AutoSize = true;
			this.checkBox_fri.Location = new System.Drawing.Point(16, 116);
			this.checkBox_fri.Name = "checkBox_fri";
			this.checkBox_fri.Size = new System.Drawing.Size(48, 16);
			this.checkBox_fri.TabIndex = 13;
			this.checkBox_fri.Text = "金曜";
			this.checkBox_fri.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(190, 91);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(17, 12);
			this.label18.TabIndex = 125;
			this.label18.Text = "分";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(120, 91);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(17, 12);
			this.label19.TabIndex = 124;
			this.label19.Text = "時";
			// 
			// comboBox_ths_m
			// 
			this.comboBox_ths_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ths_m.FormattingEnabled = true;
			this.comboBox_ths_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_ths_m.Location = new System.Drawing.Point(139, 87);
			this.comboBox_ths_m.Name = "comboBox_ths_m";
			this.comboBox_ths_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_ths_m.TabIndex = 12;
			// 
			// comboBox_ths_h
			// 
			this.comboBox_ths_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ths_h.FormattingEnabled = true;
			this.comboBox_ths_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_ths_h.Location = new System.Drawing.Point(70, 87);
			this.comboBox_ths_h.Name = "comboBox_ths_h";
			this.comboBox_ths_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_ths_h.TabIndex = 11;
			// 
			// checkBox_thu
			// 
			this.checkBox_thu.AutoSize = true;
			this.checkBox_thu.Location = new System.Drawing.Point(16, 90);
			this.checkBox_thu.Name = "checkBox_thu";
			this.checkBox_thu.Size = new System.Drawing.Size(48, 16);
			this.checkBox_thu.TabIndex = 10;
			this.checkBox_thu.Text = "木曜";
			this.checkBox_thu.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(190, 65);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(17, 12);
			this.label16.TabIndex = 120;
			this.label16.Text = "分";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(120, 65);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(17, 12);
			this.label17.TabIndex = 119;
			this.label17.Text = "時";
			// 
			// comboBox_wed_m
			// 
			this.comboBox_wed_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_wed_m.FormattingEnabled = true;
			this.comboBox_wed_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_wed_m.Location = new System.Drawing.Point(139, 61);
			this.comboBox_wed_m.Name = "comboBox_wed_m";
			this.comboBox_wed_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_wed_m.TabIndex = 9;
			// 
			// comboBox_wed_h
			// 
			this.comboBox_wed_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_wed_h.FormattingEnabled = true;
			this.comboBox_wed_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_wed_h.Location = new System.Drawing.Point(70, 61);
			this.comboBox_wed_h.Name = "comboBox_wed_h";
			this.comboBox_wed_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_wed_h.TabIndex = 8;
			// 
			// checkBox_wed
			// 
			this.checkBox_wed.AutoSize = true;
			this.checkBox_wed.Location = new System.Drawing.Point(16, 64);
			this.checkBox_wed.Name = "checkBox_wed";
			this.checkBox_wed.Size = new System.Drawing.Size(48, 16);
			this.checkBox_wed.TabIndex = 7;
			this.checkBox_wed.Text = "水曜";
			this.checkBox_wed.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(190, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 115;
			this.label5.Text = "分";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(120, 38);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(17, 12);
			this.label15.TabIndex = 114;
			this.label15.Text = "時";
			// 
			// comboBox_tue_m
			// 
			this.comboBox_tue_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_tue_m.FormattingEnabled = true;
			this.comboBox_tue_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_tue_m.Location = new System.Drawing.Point(139, 34);
			this.comboBox_tue_m.Name = "comboBox_tue_m";
			this.comboBox_tue_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_tue_m.TabIndex = 6;
			// 
			// comboBox_tue_h
			// 
			this.comboBox_tue_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_tue_h.FormattingEnabled = true;
			this.comboBox_tue_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_tue_h.Location = new System.Drawing.Point(70, 34);
			this.comboBox_tue_h.Name = "comboBox_tue_h";
			this.comboBox_tue_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_tue_h.TabIndex = 5;
			// 
			// checkBox_tue
			// 
			this.checkBox_tue.AutoSize = true;
			this.checkBox_tue.Location = new System.Drawing.Point(16, 37);
			this.checkBox_tue.Name = "checkBox_tue";
			this.checkBox_tue.Size = new System.Drawing.Size(48, 16);
			this.checkBox_tue.TabIndex = 4;
			this.checkBox_tue.Text = "火曜";
			this.checkBox_tue.UseVisualStyleBackColor = true;
			// 
			// checkBox_mon
			// 
			this.checkBox_mon.AutoSize = true;
			this.checkBox_mon.Location = new System.Drawing.Point(16, 12);
			this.checkBox_mon.Name = "checkBox_mon";
			this.checkBox_mon.Size = new System.Drawing.Size(48, 16);
			this.checkBox_mon.TabIndex = 1;
			this.checkBox_mon.Text = "月曜";
			this.checkBox_mon.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(190, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 109;
			this.label1.Text = "分";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 108;
			this.label2.Text = "時";
			// 
			// comboBox_mon_m
			// 
			this.comboBox_mon_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_mon_m.FormattingEnabled = true;
			this.comboBox_mon_m.Items.AddRange(new object[] {
			"00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
			this.comboBox_mon_m.Location = new System.Drawing.Point(139, 8);
			this.comboBox_mon_m.Name = "comboBox_mon_m";
			this.comboBox_mon_m.Size = new System.Drawing.Size(44, 20);
			this.comboBox_mon_m.TabIndex = 3;
			// 
			// comboBox_mon_h
			// 
			this.comboBox_mon_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_mon_h.FormattingEnabled = true;
			this.comboBox_mon_h.Items.AddRange(new object[] {
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11",
			"12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
			this.comboBox_mon_h.Location = new System.Drawing.Point(70, 8);
			this.comboBox_mon_h.Name = "comboBox_mon_h";
			this.comboBox_mon_h.Size = new System.Drawing.Size(44, 20);
			this.comboBox_mon_h.TabIndex = 2;
			// 
			// uc_jikkou_sub_youbi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.comboBox_sun_m);
			this.Controls.Add(this.comboBox_sun_h);
			this.Controls.Add(this.checkBox_sun);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.comboBox_sat_m);
			this.Controls.Add(this.comboBox_sat_h);
			this.Controls.Add(this.checkBox_sat);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.comboBox_fri_m);
			this.Controls.Add(this.comboBox_fri_h);
			this.Controls.Add(this.checkBox_fri);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.comboBox_ths_m);
			this.Controls.Add(this.comboBox_ths_h);
			this.Controls.Add(this.checkBox_thu);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.comboBox_wed_m);
			this.Controls.Add(this.comboBox_wed_h);
			this.Controls.Add(this.checkBox_wed);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.comboBox_tue_m);
			this.Controls.Add(this.comboBox_tue_h);
			this.Controls.Add(this.checkBox_tue);
			this.Controls.Add(this.checkBox_mon);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox_mon_m);
			this.Controls.Add(this.comboBox_mon_h);
			this.Name = m_className;
			this.Size = new System.Drawing.Size(320, 189);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox comboBox_sun_m;
		private System.Windows.Forms.ComboBox comboBox_sun_h;
		private System.Windows.Forms.CheckBox checkBox_sun;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox comboBox_sat_m;
		private System.Windows.Forms.ComboBox comboBox_sat_h;
		private System.Windows.Forms.CheckBox checkBox_sat;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBox_fri_m;
		private System.Windows.Forms.ComboBox comboBox_fri_h;
		private System.Windows.Forms.CheckBox checkBox_fri;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBox_ths_m;
		private System.Windows.Forms.ComboBox comboBox_ths_h;
		private System.Windows.Forms.CheckBox checkBox_thu;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox comboBox_wed_m;
		private System.Windows.Forms.ComboBox comboBox_wed_h;
		private System.Windows.Forms.CheckBox checkBox_wed;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBox_tue_m;
		private System.Windows.Forms.ComboBox comboBox_tue_h;
		private System.Windows.Forms.CheckBox checkBox_tue;
		private System.Windows.Forms.CheckBox checkBox_mon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox_mon_m;
		private System.Windows.Forms.ComboBox comboBox_mon_h;
	}
}
