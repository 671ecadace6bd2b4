namespace emFE_gui_MainWindow
{
    partial class uc_idou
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
            this.panel_idou_header = new System.Windows.Forms.Panel();
            this.btn_name = new System.Windows.Forms.Button();
            this.label_settei = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_settei = new System.Windows.Forms.ComboBox();
            this.panel_idou_main = new System.Windows.Forms.Panel();
            this.button_save = new System.Windows.Forms.Button();
            this.checkBox_koudo = new System.Windows.Forms.CheckBox();
            this.panel_idou_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_idou_header
            // 
            this.panel_idou_header.Controls.Add(this.btn_name);
            this.panel_idou_header.Controls.Add(this.label_settei);
            this.panel_idou_header.Controls.Add(this.label1);
            this.panel_idou_header.Controls.Add(this.comboBox_settei);
            this.panel_idou_header.Location = new System.Drawing.Point(1, 4);
            this.panel_idou_header.Name = "panel_idou_header";
            this.panel_idou_header.Size = new System.Drawing.Size(450, 74);
            this.panel_idou_header.TabIndex = 0;
            // 
            // btn_name
            // 
            this.btn_name.Location = new System.Drawing.Point(289, 43);
            this.btn_name.Name = "btn_name";
            this.btn_name.Size = new System.Drawing.Size(82, 23);
            this.btn_name.TabIndex = 13;
            this.btn_name.Text = "設定名編集...";
            this.btn_name.UseVisualStyleBackColor = true;
            this.btn_name.Click += new System.EventHandler(this.btn_name_Click);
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
            this.label1.Size = new System.Drawing.Size(180, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "ecoMinder/FEの移動設定をします。";
            // 
            // comboBox_settei
            // 
            this.comboBox_settei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_settei.FormattingEnabled = true;
            this.comboBox_settei.ItemHeight = 12;
            this.comboBox_settei.Items.AddRange(new object[] {
            "ユーザ設定1",
            "ユーザ設定2",
            "ユーザ設定3"});
            this.comboBox_settei.Location = new System.Drawing.Point(85, 45);
            this.comboBox_settei.Name = "comboBox_settei";
            this.comboBox_settei.Size = new System.Drawing.Size(178, 20);
            this.comboBox_settei.TabIndex = 12;
            this.comboBox_settei.SelectionChangeCommitted += new System.EventHandler(this.comboBox_settei_SelectionChangeCommitted);
            // 
            // panel_idou_main
            // 
            this.panel_idou_main.BackColor = System.Drawing.Color.White;
            this.panel_idou_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_idou_main.Location = new System.Drawing.Point(3, 83);
            this.panel_idou_main.Name = "panel_idou_main";
            this.panel_idou_main.Size = new System.Drawing.Size(448, 436);
            this.panel_idou_main.TabIndex = 1;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(371, 521);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // checkBox_koudo
            // 
            this.checkBox_koudo.AutoSize = true;
            this.checkBox_koudo.Location = new System.Drawing.Point(17, 523);
            this.checkBox_koudo.Name = "checkBox_koudo";
            this.checkBox_koudo.Size = new System.Drawing.Size(82, 16);
            this.checkBox_koudo.TabIndex = 2;
            this.checkBox_koudo.Text = "高度な設定";
            this.checkBox_koudo.UseVisualStyleBackColor = true;
            this.checkBox_koudo.CheckedChanged += new System.EventHandler(this.checkBox_koudo_CheckedChanged);
            // 
            // uc_idou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_koudo);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_idou_main);
            this.Controls.Add(this.panel_idou_header);
            this.Name = "uc_idou";
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_idou_header.ResumeLayout(false);
            this.panel_idou_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel_idou_header;
        private System.Windows.Forms.Panel panel_idou_main;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label_settei;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_settei;
        private System.Windows.Forms.Button btn_name;
        private System.Windows.Forms.CheckBox checkBox_koudo;
    }
}
