namespace emFE_gui_MainWindow
{
    partial class uc_seiri_sub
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.button_jikkou = new System.Windows.Forms.Button();
            this.label_setumei = new System.Windows.Forms.Label();
            this.checkBox_sakujyo = new System.Windows.Forms.CheckBox();
            this.radioButton_fukugen = new System.Windows.Forms.RadioButton();
            this.radioButton_sakujyo = new System.Windows.Forms.RadioButton();
            this.radioButton_seiri = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_jikkou
            // 
            this.button_jikkou.Location = new System.Drawing.Point(306, 234);
            this.button_jikkou.Name = "button_jikkou";
            this.button_jikkou.Size = new System.Drawing.Size(75, 23);
            this.button_jikkou.TabIndex = 4;
            this.button_jikkou.Text = "実行";
            this.button_jikkou.UseVisualStyleBackColor = true;
            this.button_jikkou.Click += new System.EventHandler(this.button_jikkou_Click);
            // 
            // label_setumei
            // 
            this.label_setumei.AutoSize = true;
            this.label_setumei.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_setumei.Location = new System.Drawing.Point(24, 124);
            this.label_setumei.Name = "label_setumei";
            this.label_setumei.Size = new System.Drawing.Size(0, 12);
            this.label_setumei.TabIndex = 10;
            // 
            // checkBox_sakujyo
            // 
            this.checkBox_sakujyo.AutoSize = true;
            this.checkBox_sakujyo.Enabled = false;
            this.checkBox_sakujyo.Location = new System.Drawing.Point(51, 93);
            this.checkBox_sakujyo.Name = "checkBox_sakujyo";
            this.checkBox_sakujyo.Size = new System.Drawing.Size(224, 16);
            this.checkBox_sakujyo.TabIndex = 3;
            this.checkBox_sakujyo.Text = "ショートカットが無い場合ファイルを削除する";
            this.checkBox_sakujyo.UseVisualStyleBackColor = true;
            this.checkBox_sakujyo.CheckedChanged += new System.EventHandler(this.checkBox_sakujyo_CheckedChanged);
            // 
            // radioButton_fukugen
            // 
            this.radioButton_fukugen.AutoSize = true;
            this.radioButton_fukugen.Location = new System.Drawing.Point(24, 49);
            this.radioButton_fukugen.Name = "radioButton_fukugen";
            this.radioButton_fukugen.Size = new System.Drawing.Size(71, 16);
            this.radioButton_fukugen.TabIndex = 1;
            this.radioButton_fukugen.TabStop = true;
            this.radioButton_fukugen.Text = "強制復元";
            this.radioButton_fukugen.UseVisualStyleBackColor = true;
            this.radioButton_fukugen.CheckedChanged += new System.EventHandler(this.radioButton_fukugen_CheckedChanged);
            // 
            // radioButton_sakujyo
            // 
            this.radioButton_sakujyo.AutoSize = true;
            this.radioButton_sakujyo.Location = new System.Drawing.Point(24, 27);
            this.radioButton_sakujyo.Name = "radioButton_sakujyo";
            this.radioButton_sakujyo.Size = new System.Drawing.Size(133, 16);
            this.radioButton_sakujyo.TabIndex = 0;
            this.radioButton_sakujyo.TabStop = true;
            this.radioButton_sakujyo.Text = "移動したファイルの削除";
            this.radioButton_sakujyo.UseVisualStyleBackColor = true;
            this.radioButton_sakujyo.CheckedChanged += new System.EventHandler(this.radioButton_sakujyo_CheckedChanged);
            // 
            // radioButton_seiri
            // 
            this.radioButton_seiri.AutoSize = true;
            this.radioButton_seiri.Location = new System.Drawing.Point(24, 71);
            this.radioButton_seiri.Name = "radioButton_seiri";
            this.radioButton_seiri.Size = new System.Drawing.Size(127, 16);
            this.radioButton_seiri.TabIndex = 2;
            this.radioButton_seiri.TabStop = true;
            this.radioButton_seiri.Text = "不整合ファイルの整理";
            this.radioButton_seiri.UseVisualStyleBackColor = true;
            this.radioButton_seiri.CheckedChanged += new System.EventHandler(this.radioButton_seiri_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_sakujyo);
            this.groupBox1.Controls.Add(this.button_jikkou);
            this.groupBox1.Controls.Add(this.radioButton_seiri);
            this.groupBox1.Controls.Add(this.label_setumei);
            this.groupBox1.Controls.Add(this.radioButton_fukugen);
            this.groupBox1.Controls.Add(this.checkBox_sakujyo);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 263);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ファイル整理";
            this.groupBox1.Visible = false;
            // 
            // uc_seiri_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "uc_seiri_sub";
            this.Size = new System.Drawing.Size(448, 368);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_jikkou;
        private System.Windows.Forms.Label label_setumei;
        private System.Windows.Forms.CheckBox checkBox_sakujyo;
        private System.Windows.Forms.RadioButton radioButton_fukugen;
        private System.Windows.Forms.RadioButton radioButton_sakujyo;
        private System.Windows.Forms.RadioButton radioButton_seiri;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
