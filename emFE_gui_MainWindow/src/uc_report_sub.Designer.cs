namespace emFE_gui_MainWindow
{
    partial class uc_report_sub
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
            this.groupBox_Bunseki = new System.Windows.Forms.GroupBox();
            this.panel_Bunseki = new System.Windows.Forms.Panel();
            this.checkBox_User = new System.Windows.Forms.CheckBox();
            this.checkBox_Noajust = new System.Windows.Forms.CheckBox();
            this.checkBox_Ext = new System.Windows.Forms.CheckBox();
            this.checkBox_Best = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_ZenBunseki = new System.Windows.Forms.Label();
            this.groupBox_Jikkou = new System.Windows.Forms.GroupBox();
            this.panel_Jikkou = new System.Windows.Forms.Panel();
            this.checkBox_Move = new System.Windows.Forms.CheckBox();
            this.checkBox_Same = new System.Windows.Forms.CheckBox();
            this.checkBox_Comp = new System.Windows.Forms.CheckBox();
            this.checkBox_Notarget = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_ZenkaiJikkou = new System.Windows.Forms.Label();
            this.groupBox_Bunseki.SuspendLayout();
            this.panel_Bunseki.SuspendLayout();
            this.groupBox_Jikkou.SuspendLayout();
            this.panel_Jikkou.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Bunseki
            // 
            this.groupBox_Bunseki.Controls.Add(this.panel_Bunseki);
            this.groupBox_Bunseki.Controls.Add(this.label1);
            this.groupBox_Bunseki.Controls.Add(this.label_ZenBunseki);
            this.groupBox_Bunseki.Location = new System.Drawing.Point(15, 21);
            this.groupBox_Bunseki.Name = "groupBox_Bunseki";
            this.groupBox_Bunseki.Size = new System.Drawing.Size(389, 117);
            this.groupBox_Bunseki.TabIndex = 0;
            this.groupBox_Bunseki.TabStop = false;
            this.groupBox_Bunseki.Text = "分析レポート";
            this.groupBox_Bunseki.Visible = false;
            // 
            // panel_Bunseki
            // 
            this.panel_Bunseki.Controls.Add(this.checkBox_User);
            this.panel_Bunseki.Controls.Add(this.checkBox_Noajust);
            this.panel_Bunseki.Controls.Add(this.checkBox_Ext);
            this.panel_Bunseki.Controls.Add(this.checkBox_Best);
            this.panel_Bunseki.Location = new System.Drawing.Point(12, 33);
            this.panel_Bunseki.Name = "panel_Bunseki";
            this.panel_Bunseki.Size = new System.Drawing.Size(260, 81);
            this.panel_Bunseki.TabIndex = 1;
            // 
            // checkBox_User
            // 
            this.checkBox_User.AutoSize = true;
            this.checkBox_User.Location = new System.Drawing.Point(6, 6);
            this.checkBox_User.Name = "checkBox_User";
            this.checkBox_User.Size = new System.Drawing.Size(130, 16);
            this.checkBox_User.TabIndex = 0;
            this.checkBox_User.Text = "所有者別ファイル容量";
            this.checkBox_User.UseVisualStyleBackColor = true;
            // 
            // checkBox_Noajust
            // 
            this.checkBox_Noajust.AutoSize = true;
            this.checkBox_Noajust.Location = new System.Drawing.Point(6, 56);
            this.checkBox_Noajust.Name = "checkBox_Noajust";
            this.checkBox_Noajust.Size = new System.Drawing.Size(118, 16);
            this.checkBox_Noajust.TabIndex = 3;
            this.checkBox_Noajust.Text = "不整合ファイル一覧";
            this.checkBox_Noajust.UseVisualStyleBackColor = true;
            // 
            // checkBox_Ext
            // 
            this.checkBox_Ext.AutoSize = true;
            this.checkBox_Ext.Location = new System.Drawing.Point(6, 23);
            this.checkBox_Ext.Name = "checkBox_Ext";
            this.checkBox_Ext.Size = new System.Drawing.Size(130, 16);
            this.checkBox_Ext.TabIndex = 1;
            this.checkBox_Ext.Text = "拡張子別ファイル容量";
            this.checkBox_Ext.UseVisualStyleBackColor = true;
            // 
            // checkBox_Best
            // 
            this.checkBox_Best.AutoSize = true;
            this.checkBox_Best.Location = new System.Drawing.Point(6, 39);
            this.checkBox_Best.Name = "checkBox_Best";
            this.checkBox_Best.Size = new System.Drawing.Size(245, 16);
            this.checkBox_Best.TabIndex = 2;
            this.checkBox_Best.Text = "ベスト10表示（所有者、拡張子、ファイル容量）";
            this.checkBox_Best.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 77;
            this.label1.Text = "レポート対象:";
            // 
            // label_ZenBunseki
            // 
            this.label_ZenBunseki.AutoSize = true;
            this.label_ZenBunseki.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_ZenBunseki.Location = new System.Drawing.Point(92, 20);
            this.label_ZenBunseki.Name = "label_ZenBunseki";
            this.label_ZenBunseki.Size = new System.Drawing.Size(263, 12);
            this.label_ZenBunseki.TabIndex = 78;
            this.label_ZenBunseki.Text = "20xx/xx/xx xx:xx の分析結果をレポート出力します。";
            // 
            // groupBox_Jikkou
            // 
            this.groupBox_Jikkou.Controls.Add(this.panel_Jikkou);
            this.groupBox_Jikkou.Controls.Add(this.label2);
            this.groupBox_Jikkou.Controls.Add(this.label_ZenkaiJikkou);
            this.groupBox_Jikkou.Location = new System.Drawing.Point(15, 144);
            this.groupBox_Jikkou.Name = "groupBox_Jikkou";
            this.groupBox_Jikkou.Size = new System.Drawing.Size(389, 146);
            this.groupBox_Jikkou.TabIndex = 1;
            this.groupBox_Jikkou.TabStop = false;
            this.groupBox_Jikkou.Text = "実行レポート";
            this.groupBox_Jikkou.Visible = false;
            // 
            // panel_Jikkou
            // 
            this.panel_Jikkou.Controls.Add(this.checkBox_Move);
            this.panel_Jikkou.Controls.Add(this.checkBox_Same);
            this.panel_Jikkou.Controls.Add(this.checkBox_Comp);
            this.panel_Jikkou.Controls.Add(this.checkBox_Notarget);
            this.panel_Jikkou.Location = new System.Drawing.Point(12, 38);
            this.panel_Jikkou.Name = "panel_Jikkou";
            this.panel_Jikkou.Size = new System.Drawing.Size(260, 81);
            this.panel_Jikkou.TabIndex = 0;
            // 
            // checkBox_Move
            // 
            this.checkBox_Move.AutoSize = true;
            this.checkBox_Move.Location = new System.Drawing.Point(6, 3);
            this.checkBox_Move.Name = "checkBox_Move";
            this.checkBox_Move.Size = new System.Drawing.Size(106, 16);
            this.checkBox_Move.TabIndex = 1;
            this.checkBox_Move.Text = "移動ファイル一覧";
            this.checkBox_Move.UseVisualStyleBackColor = true;
            // 
            // checkBox_Same
            // 
            this.checkBox_Same.AutoSize = true;
            this.checkBox_Same.Location = new System.Drawing.Point(6, 23);
            this.checkBox_Same.Name = "checkBox_Same";
            this.checkBox_Same.Size = new System.Drawing.Size(106, 16);
            this.checkBox_Same.TabIndex = 2;
            this.checkBox_Same.Text = "同一ファイル一覧";
            this.checkBox_Same.UseVisualStyleBackColor = true;
            // 
            // checkBox_Comp
            // 
            this.checkBox_Comp.AutoSize = true;
            this.checkBox_Comp.Location = new System.Drawing.Point(6, 43);
            this.checkBox_Comp.Name = "checkBox_Comp";
            this.checkBox_Comp.Size = new System.Drawing.Size(106, 16);
            this.checkBox_Comp.TabIndex = 3;
            this.checkBox_Comp.Text = "圧縮ファイル一覧";
            this.checkBox_Comp.UseVisualStyleBackColor = true;
            // 
            // checkBox_Notarget
            // 
            this.checkBox_Notarget.AutoSize = true;
            this.checkBox_Notarget.Location = new System.Drawing.Point(6, 62);
            this.checkBox_Notarget.Name = "checkBox_Notarget";
            this.checkBox_Notarget.Size = new System.Drawing.Size(118, 16);
            this.checkBox_Notarget.TabIndex = 4;
            this.checkBox_Notarget.Text = "対象外ファイル一覧";
            this.checkBox_Notarget.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(14, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 12);
            this.label2.TabIndex = 75;
            this.label2.Text = "レポート対象:";
            // 
            // label_ZenkaiJikkou
            // 
            this.label_ZenkaiJikkou.AutoSize = true;
            this.label_ZenkaiJikkou.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_ZenkaiJikkou.Location = new System.Drawing.Point(92, 23);
            this.label_ZenkaiJikkou.Name = "label_ZenkaiJikkou";
            this.label_ZenkaiJikkou.Size = new System.Drawing.Size(263, 12);
            this.label_ZenkaiJikkou.TabIndex = 76;
            this.label_ZenkaiJikkou.Text = "20xx/xx/xx xx:xx の実行結果をレポート出力します。";
            // 
            // uc_report_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox_Jikkou);
            this.Controls.Add(this.groupBox_Bunseki);
            this.Name = "uc_report_sub";
            this.Size = new System.Drawing.Size(443, 368);
            this.groupBox_Bunseki.ResumeLayout(false);
            this.groupBox_Bunseki.PerformLayout();
            this.panel_Bunseki.ResumeLayout(false);
            this.panel_Bunseki.PerformLayout();
            this.groupBox_Jikkou.ResumeLayout(false);
            this.groupBox_Jikkou.PerformLayout();
            this.panel_Jikkou.ResumeLayout(false);
            this.panel_Jikkou.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Bunseki;
        private System.Windows.Forms.CheckBox checkBox_Best;
        private System.Windows.Forms.CheckBox checkBox_Ext;
        private System.Windows.Forms.CheckBox checkBox_User;
        private System.Windows.Forms.GroupBox groupBox_Jikkou;
        private System.Windows.Forms.CheckBox checkBox_Comp;
        private System.Windows.Forms.CheckBox checkBox_Same;
        private System.Windows.Forms.CheckBox checkBox_Move;
        private System.Windows.Forms.CheckBox checkBox_Notarget;
        private System.Windows.Forms.Label label_ZenkaiJikkou;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_Noajust;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_ZenBunseki;
        private System.Windows.Forms.Panel panel_Bunseki;
        private System.Windows.Forms.Panel panel_Jikkou;
    }
}
