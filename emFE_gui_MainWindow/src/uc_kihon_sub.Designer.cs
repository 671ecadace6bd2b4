namespace emFE_gui_MainWindow
{
    partial class uc_kihon_sub
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
            this.btn_fbd = new System.Windows.Forms.Button();
            this.textBox_BunsekiDbPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_tempfile = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_clear = new System.Windows.Forms.Button();
            this.groupBox_dousasokudo = new System.Windows.Forms.GroupBox();
            this.panel_balance = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_sokudo = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox_tempfile.SuspendLayout();
            this.groupBox_dousasokudo.SuspendLayout();
            this.panel_balance.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_fbd
            // 
            this.btn_fbd.Location = new System.Drawing.Point( 332, 20 );
            this.btn_fbd.Name = "btn_fbd";
            this.btn_fbd.Size = new System.Drawing.Size( 25, 22 );
            this.btn_fbd.TabIndex = 2;
            this.btn_fbd.Text = "...";
            this.btn_fbd.UseVisualStyleBackColor = true;
            this.btn_fbd.Click += new System.EventHandler( this.btn_fbd_Click );
            // 
            // textBox_BunsekiDbPath
            // 
            this.textBox_BunsekiDbPath.Location = new System.Drawing.Point( 87, 22 );
            this.textBox_BunsekiDbPath.Name = "textBox_BunsekiDbPath";
            this.textBox_BunsekiDbPath.Size = new System.Drawing.Size( 236, 19 );
            this.textBox_BunsekiDbPath.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 15, 25 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 43, 12 );
            this.label3.TabIndex = 71;
            this.label3.Text = "保存先:";
            // 
            // groupBox_tempfile
            // 
            this.groupBox_tempfile.Controls.Add( this.label4 );
            this.groupBox_tempfile.Controls.Add( this.button_clear );
            this.groupBox_tempfile.Controls.Add( this.label3 );
            this.groupBox_tempfile.Controls.Add( this.btn_fbd );
            this.groupBox_tempfile.Controls.Add( this.textBox_BunsekiDbPath );
            this.groupBox_tempfile.Location = new System.Drawing.Point( 7, 170 );
            this.groupBox_tempfile.Name = "groupBox_tempfile";
            this.groupBox_tempfile.Size = new System.Drawing.Size( 414, 107 );
            this.groupBox_tempfile.TabIndex = 1;
            this.groupBox_tempfile.TabStop = false;
            this.groupBox_tempfile.Text = "分析データベース";
            this.groupBox_tempfile.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 17, 68 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 122, 12 );
            this.label4.TabIndex = 75;
            this.label4.Text = "分析データベースの削除:";
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point( 183, 63 );
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size( 75, 23 );
            this.button_clear.TabIndex = 3;
            this.button_clear.Text = "削除";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler( this.button_clear_Click );
            // 
            // groupBox_dousasokudo
            // 
            this.groupBox_dousasokudo.Controls.Add( this.panel_balance );
            this.groupBox_dousasokudo.Controls.Add( this.comboBox_sokudo );
            this.groupBox_dousasokudo.Enabled = false;
            this.groupBox_dousasokudo.Location = new System.Drawing.Point( 7, 14 );
            this.groupBox_dousasokudo.Name = "groupBox_dousasokudo";
            this.groupBox_dousasokudo.Size = new System.Drawing.Size( 414, 139 );
            this.groupBox_dousasokudo.TabIndex = 0;
            this.groupBox_dousasokudo.TabStop = false;
            this.groupBox_dousasokudo.Text = "動作速度";
            // 
            // panel_balance
            // 
            this.panel_balance.Controls.Add( this.textBox2 );
            this.panel_balance.Controls.Add( this.textBox3 );
            this.panel_balance.Controls.Add( this.label1 );
            this.panel_balance.Controls.Add( this.label_3 );
            this.panel_balance.Controls.Add( this.label2 );
            this.panel_balance.Location = new System.Drawing.Point( 28, 44 );
            this.panel_balance.Name = "panel_balance";
            this.panel_balance.Size = new System.Drawing.Size( 354, 89 );
            this.panel_balance.TabIndex = 1;
            this.panel_balance.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox2.Location = new System.Drawing.Point( 270, 48 );
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size( 34, 19 );
            this.textBox2.TabIndex = 0;
            // 
            // textBox3
            // 
            this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox3.Location = new System.Drawing.Point( 102, 20 );
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size( 34, 19 );
            this.textBox3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 142, 23 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 11, 12 );
            this.label1.TabIndex = 2;
            this.label1.Text = "%";
            // 
            // label_3
            // 
            this.label_3.AutoSize = true;
            this.label_3.Location = new System.Drawing.Point( 32, 23 );
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size( 70, 12 );
            this.label_3.TabIndex = 1;
            this.label_3.Text = "CPU使用率：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 32, 51 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 232, 12 );
            this.label2.TabIndex = 0;
            this.label2.Text = "指定ディスクの待ち行列における要求の平均数：";
            // 
            // comboBox_sokudo
            // 
            this.comboBox_sokudo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sokudo.FormattingEnabled = true;
            this.comboBox_sokudo.Items.AddRange( new object[] {
            "通常",
            "バランス"} );
            this.comboBox_sokudo.Location = new System.Drawing.Point( 28, 18 );
            this.comboBox_sokudo.Name = "comboBox_sokudo";
            this.comboBox_sokudo.Size = new System.Drawing.Size( 125, 20 );
            this.comboBox_sokudo.TabIndex = 0;
            this.comboBox_sokudo.SelectedIndexChanged += new System.EventHandler( this.comboBox_sokudo_SelectedIndexChanged );
            // 
            // uc_kihon_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add( this.groupBox_dousasokudo );
            this.Controls.Add( this.groupBox_tempfile );
            this.Name = "uc_kihon_sub";
            this.Size = new System.Drawing.Size( 431, 695 );
            this.Load += new System.EventHandler( this.uc_kihon_sub_Load );
            this.groupBox_tempfile.ResumeLayout( false );
            this.groupBox_tempfile.PerformLayout();
            this.groupBox_dousasokudo.ResumeLayout( false );
            this.panel_balance.ResumeLayout( false );
            this.panel_balance.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Button btn_fbd;
        private System.Windows.Forms.TextBox textBox_BunsekiDbPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_tempfile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.GroupBox groupBox_dousasokudo;
        private System.Windows.Forms.Panel panel_balance;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_sokudo;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
