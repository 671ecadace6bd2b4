namespace emFE_gui_MainWindow
{
    partial class uc_seiri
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_seiri_main = new System.Windows.Forms.Panel();
            this.panel_seiri_header = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_TaisyoFldPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_HokanFldPath = new System.Windows.Forms.TextBox();
            this.label_settei = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_settei = new System.Windows.Forms.ComboBox();
            this.checkBox_koudo = new System.Windows.Forms.CheckBox();
            this.panel_seiri_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_seiri_main
            // 
            this.panel_seiri_main.BackColor = System.Drawing.Color.White;
            this.panel_seiri_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_seiri_main.Location = new System.Drawing.Point(2, 144);
            this.panel_seiri_main.Name = "panel_seiri_main";
            this.panel_seiri_main.Size = new System.Drawing.Size(448, 368);
            this.panel_seiri_main.TabIndex = 2;
            // 
            // panel_seiri_header
            // 
            this.panel_seiri_header.Controls.Add(this.label5);
            this.panel_seiri_header.Controls.Add(this.textBox_TaisyoFldPath);
            this.panel_seiri_header.Controls.Add(this.label6);
            this.panel_seiri_header.Controls.Add(this.label7);
            this.panel_seiri_header.Controls.Add(this.textBox_HokanFldPath);
            this.panel_seiri_header.Controls.Add(this.label_settei);
            this.panel_seiri_header.Controls.Add(this.label1);
            this.panel_seiri_header.Controls.Add(this.comboBox_settei);
            this.panel_seiri_header.Location = new System.Drawing.Point(1, 4);
            this.panel_seiri_header.Name = "panel_seiri_header";
            this.panel_seiri_header.Size = new System.Drawing.Size(449, 134);
            this.panel_seiri_header.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 84;
            this.label5.Text = "↓";
            // 
            // textBox_TaisyoFldPath
            // 
            this.textBox_TaisyoFldPath.Location = new System.Drawing.Point(85, 71);
            this.textBox_TaisyoFldPath.Name = "textBox_TaisyoFldPath";
            this.textBox_TaisyoFldPath.ReadOnly = true;
            this.textBox_TaisyoFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_TaisyoFldPath.TabIndex = 82;
            this.textBox_TaisyoFldPath.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.TabIndex = 80;
            this.label6.Text = "対象フォルダ:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 12);
            this.label7.TabIndex = 81;
            this.label7.Text = "保管フォルダ:";
            // 
            // textBox_HokanFldPath
            // 
            this.textBox_HokanFldPath.Location = new System.Drawing.Point(85, 104);
            this.textBox_HokanFldPath.Name = "textBox_HokanFldPath";
            this.textBox_HokanFldPath.ReadOnly = true;
            this.textBox_HokanFldPath.Size = new System.Drawing.Size(236, 19);
            this.textBox_HokanFldPath.TabIndex = 83;
            this.textBox_HokanFldPath.TabStop = false;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "保管フォルダのファイルを削除したり、対象フォルダと保管フォルダの整合性をとります。";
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
            this.comboBox_settei.TabIndex = 0;
            this.comboBox_settei.SelectionChangeCommitted += new System.EventHandler(this.comboBox_settei_SelectionChangeCommitted);
            // 
            // checkBox_koudo
            // 
            this.checkBox_koudo.AutoSize = true;
            this.checkBox_koudo.Location = new System.Drawing.Point(17, 523);
            this.checkBox_koudo.Name = "checkBox_koudo";
            this.checkBox_koudo.Size = new System.Drawing.Size(82, 16);
            this.checkBox_koudo.TabIndex = 3;
            this.checkBox_koudo.Text = "高度な設定";
            this.checkBox_koudo.UseVisualStyleBackColor = true;
            this.checkBox_koudo.CheckedChanged += new System.EventHandler(this.checkBox_koudo_CheckedChanged);
            // 
            // uc_seiri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_koudo);
            this.Controls.Add(this.panel_seiri_main);
            this.Controls.Add(this.panel_seiri_header);
            this.Name = "uc_seiri";
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_seiri_header.ResumeLayout(false);
            this.panel_seiri_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_seiri_main;
        private System.Windows.Forms.Panel panel_seiri_header;
        private System.Windows.Forms.Label label_settei;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_settei;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_TaisyoFldPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_HokanFldPath;
        private System.Windows.Forms.CheckBox checkBox_koudo;
    }
}
