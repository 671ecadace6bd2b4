namespace emFE_gui_MainWindow
{
    partial class uc_jikkou_sub_mainichi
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
            this.comboBox_mainichi_h = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_mainichi_m = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_mainichi_h
            // 
            this.comboBox_mainichi_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mainichi_h.FormattingEnabled = true;
            this.comboBox_mainichi_h.Items.AddRange( new object[] {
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
            "23"} );
            this.comboBox_mainichi_h.Location = new System.Drawing.Point( 13, 17 );
            this.comboBox_mainichi_h.Name = "comboBox_mainichi_h";
            this.comboBox_mainichi_h.Size = new System.Drawing.Size( 44, 20 );
            this.comboBox_mainichi_h.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 135, 21 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 17, 12 );
            this.label4.TabIndex = 81;
            this.label4.Text = "分";
            // 
            // comboBox_mainichi_m
            // 
            this.comboBox_mainichi_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mainichi_m.FormattingEnabled = true;
            this.comboBox_mainichi_m.Items.AddRange( new object[] {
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
            "55"} );
            this.comboBox_mainichi_m.Location = new System.Drawing.Point( 86, 17 );
            this.comboBox_mainichi_m.Name = "comboBox_mainichi_m";
            this.comboBox_mainichi_m.Size = new System.Drawing.Size( 44, 20 );
            this.comboBox_mainichi_m.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 64, 21 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 17, 12 );
            this.label3.TabIndex = 80;
            this.label3.Text = "時";
            // 
            // uc_jikkou_sub_mainichi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.comboBox_mainichi_h );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.comboBox_mainichi_m );
            this.Controls.Add( this.label3 );
            this.Name = m_className;
            this.Size = new System.Drawing.Size( 320, 189 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_mainichi_h;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_mainichi_m;
        private System.Windows.Forms.Label label3;
    }
}
