namespace emFE_gui_MainWindow
{
    partial class uc_bunseki
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.panel_bunseki_main = new System.Windows.Forms.Panel();
            this.panel_bunseki_header = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_TaisyoFldPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_HokanFldPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_settei = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_settei = new System.Windows.Forms.ComboBox();
            this.panel_bunseki_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-30, 439);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Transparent;
            this.button_save.Enabled = false;
            this.button_save.ForeColor = System.Drawing.Color.Black;
            this.button_save.Location = new System.Drawing.Point(371, 521);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 14;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panel_bunseki_main
            // 
            this.panel_bunseki_main.BackColor = System.Drawing.Color.White;
            this.panel_bunseki_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_bunseki_main.Location = new System.Drawing.Point(2, 144);
            this.panel_bunseki_main.Name = "panel_bunseki_main";
            this.panel_bunseki_main.Size = new System.Drawing.Size(448, 368);
            this.panel_bunseki_main.TabIndex = 7;
            // 
            // panel_bunseki_header
            // 
            this.panel_bunseki_header.Controls.Add(this.label8);
            this.panel_bunseki_header.Controls.Add(this.label5);
            this.panel_bunseki_header.Controls.Add(this.textBox_TaisyoFldPath);
            this.panel_bunseki_header.Controls.Add(this.label6);
            this.panel_bunseki_header.Controls.Add(this.label7);
            this.panel_bunseki_header.Controls.Add(this.textBox_HokanFldPath);
            this.panel_bunseki_header.Controls.Add(this.label4);
            this.panel_bunseki_header.Controls.Add(this.label_settei);
            this.panel_bunseki_header.Controls.Add(this.label3);
            this.panel_bunseki_header.Controls.Add(this.comboBox_settei);
            this.panel_bunseki_header.Location = new System.Drawing.Point(1, 4);
            this.panel_bunseki_header.Name = "panel_bunseki_header";
            this.panel_bunseki_header.Size = new System.Drawing.Size(449, 134);
            this.panel_bunseki_header.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(21, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 80;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "↓";
            // 
            // textBox_TaisyoFldPath
            // 
            this.textBox_TaisyoFldPath.Location = new System.Drawing.Point(85, 71);
            this.textBox_TaisyoFldPath.Name = "textBox_TaisyoFldPath";
            this.textBox_TaisyoFldPath.ReadOnly = true;
            this.textBox_TaisyoFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_TaisyoFldPath.TabIndex = 77;
            this.textBox_TaisyoFldPath.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.TabIndex = 75;
            this.label6.Text = "対象フォルダ:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 12);
            this.label7.TabIndex = 76;
            this.label7.Text = "保管フォルダ:";
            // 
            // textBox_HokanFldPath
            // 
            this.textBox_HokanFldPath.Location = new System.Drawing.Point(85, 104);
            this.textBox_HokanFldPath.Name = "textBox_HokanFldPath";
            this.textBox_HokanFldPath.ReadOnly = true;
            this.textBox_HokanFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_HokanFldPath.TabIndex = 78;
            this.textBox_HokanFldPath.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(14, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 5;
            // 
            // label_settei
            // 
            this.label_settei.AutoSize = true;
            this.label_settei.Location = new System.Drawing.Point(14, 48);
            this.label_settei.Name = "label_settei";
            this.label_settei.Size = new System.Drawing.Size(37, 12);
            this.label_settei.TabIndex = 4;
            this.label_settei.Text = "設定1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(14, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(279, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "指定した移動設定で、対象フォルダのデータを分析します。";
            // 
            // comboBox_settei
            // 
            this.comboBox_settei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_settei.FormattingEnabled = true;
            this.comboBox_settei.Items.AddRange(new object[] {
            "ユーザ設定1",
            "ユーザ設定2",
            "ユーザ設定3"});
            this.comboBox_settei.Location = new System.Drawing.Point(85, 45);
            this.comboBox_settei.Name = "comboBox_settei";
            this.comboBox_settei.Size = new System.Drawing.Size(178, 20);
            this.comboBox_settei.TabIndex = 13;
            this.comboBox_settei.SelectionChangeCommitted += new System.EventHandler(this.comboBox_settei_SelectionChangeCommitted);
            // 
            // uc_bunseki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_bunseki_main);
            this.Controls.Add(this.panel_bunseki_header);
            this.Controls.Add(this.label1);
            this.Name = "uc_bunseki";
            this.Size = new System.Drawing.Size(454, 544);
            this.Load += new System.EventHandler(this.uc_bunseki_Load);
            this.panel_bunseki_header.ResumeLayout(false);
            this.panel_bunseki_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Panel panel_bunseki_main;
        private System.Windows.Forms.Panel panel_bunseki_header;
        private System.Windows.Forms.Label label_settei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_settei;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_TaisyoFldPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_HokanFldPath;
        private System.Windows.Forms.Label label8;
    }
}
