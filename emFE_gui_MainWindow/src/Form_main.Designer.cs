namespace emFE_gui_MainWindow
{
    partial class Form_main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_main));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_idousettei = new System.Windows.Forms.Button();
            this.btn_kihon = new System.Windows.Forms.Button();
            this.btn_seiri = new System.Windows.Forms.Button();
            this.btn_summary = new System.Windows.Forms.Button();
            this.btn_licence = new System.Windows.Forms.Button();
            this.btn_mail = new System.Windows.Forms.Button();
            this.btn_report = new System.Windows.Forms.Button();
            this.btn_jikkou = new System.Windows.Forms.Button();
            this.btn_simulation = new System.Windows.Forms.Button();
            this.btn_bunseki = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_licence = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_dousa = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Progress = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.btn_idousettei);
            this.groupBox1.Controls.Add(this.btn_kihon);
            this.groupBox1.Controls.Add(this.btn_seiri);
            this.groupBox1.Controls.Add(this.btn_summary);
            this.groupBox1.Controls.Add(this.btn_licence);
            this.groupBox1.Controls.Add(this.btn_mail);
            this.groupBox1.Controls.Add(this.btn_report);
            this.groupBox1.Controls.Add(this.btn_jikkou);
            this.groupBox1.Controls.Add(this.btn_simulation);
            this.groupBox1.Controls.Add(this.btn_bunseki);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(123, 561);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.ForeColor = System.Drawing.SystemColors.Control;
            this.panel3.Location = new System.Drawing.Point(7, 305);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(109, 2);
            this.panel3.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.ForeColor = System.Drawing.SystemColors.Control;
            this.panel2.Location = new System.Drawing.Point(7, 218);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(109, 2);
            this.panel2.TabIndex = 14;
            // 
            // btn_idousettei
            // 
            this.btn_idousettei.FlatAppearance.BorderSize = 0;
            this.btn_idousettei.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei1;
            this.btn_idousettei.Location = new System.Drawing.Point(3, 52);
            this.btn_idousettei.Name = "btn_idousettei";
            this.btn_idousettei.Size = new System.Drawing.Size(117, 38);
            this.btn_idousettei.TabIndex = 2;
            this.btn_idousettei.UseVisualStyleBackColor = true;
            this.btn_idousettei.MouseLeave += new System.EventHandler(this.btn_dousasettei_MouseLeave);
            this.btn_idousettei.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_idousettei_PreviewKeyDown);
            this.btn_idousettei.Click += new System.EventHandler(this.btn_idousettei_Click);
            this.btn_idousettei.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_dousasettei_MouseClick);
            this.btn_idousettei.Enter += new System.EventHandler(this.btn_idousettei_Enter);
            this.btn_idousettei.MouseEnter += new System.EventHandler(this.btn_dousasettei_MouseEnter);
            // 
            // btn_kihon
            // 
            this.btn_kihon.FlatAppearance.BorderSize = 0;
            this.btn_kihon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon1;
            this.btn_kihon.Location = new System.Drawing.Point(3, 11);
            this.btn_kihon.Name = "btn_kihon";
            this.btn_kihon.Size = new System.Drawing.Size(117, 38);
            this.btn_kihon.TabIndex = 1;
            this.btn_kihon.UseVisualStyleBackColor = true;
            this.btn_kihon.MouseLeave += new System.EventHandler(this.btn_kihon_MouseLeave);
            this.btn_kihon.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_kihon_PreviewKeyDown);
            this.btn_kihon.Click += new System.EventHandler(this.btn_kihon1_Click);
            this.btn_kihon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_kihon_MouseClick);
            this.btn_kihon.Enter += new System.EventHandler(this.btn_kihon_Enter);
            this.btn_kihon.MouseEnter += new System.EventHandler(this.btn_kihon_MouseEnter);
            // 
            // btn_seiri
            // 
            this.btn_seiri.FlatAppearance.BorderSize = 0;
            this.btn_seiri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_seiri.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_seiri_invalid;
            this.btn_seiri.Location = new System.Drawing.Point(3, 222);
            this.btn_seiri.Name = "btn_seiri";
            this.btn_seiri.Size = new System.Drawing.Size(117, 38);
            this.btn_seiri.TabIndex = 6;
            this.btn_seiri.UseVisualStyleBackColor = true;
            this.btn_seiri.MouseLeave += new System.EventHandler(this.btn_seiri_MouseLeave);
            this.btn_seiri.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_seiri_PreviewKeyDown);
            this.btn_seiri.Click += new System.EventHandler(this.btn_seiri_Click);
            this.btn_seiri.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_seiri_MouseClick);
            this.btn_seiri.Enter += new System.EventHandler(this.btn_seiri_Enter);
            this.btn_seiri.MouseEnter += new System.EventHandler(this.btn_seiri_MouseEnter);
            // 
            // btn_summary
            // 
            this.btn_summary.FlatAppearance.BorderSize = 0;
            this.btn_summary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary1;
            this.btn_summary.Location = new System.Drawing.Point(3, 396);
            this.btn_summary.Name = "btn_summary";
            this.btn_summary.Size = new System.Drawing.Size(117, 38);
            this.btn_summary.TabIndex = 10;
            this.btn_summary.UseVisualStyleBackColor = true;
            this.btn_summary.MouseLeave += new System.EventHandler(this.btn_summary_MouseLeave);
            this.btn_summary.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_summary_PreviewKeyDown);
            this.btn_summary.Click += new System.EventHandler(this.btn_summary_Click);
            this.btn_summary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_summary_MouseClick);
            this.btn_summary.Enter += new System.EventHandler(this.btn_summary_Enter);
            this.btn_summary.MouseEnter += new System.EventHandler(this.btn_summary_MouseEnter);
            // 
            // btn_licence
            // 
            this.btn_licence.FlatAppearance.BorderSize = 0;
            this.btn_licence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence1;
            this.btn_licence.Location = new System.Drawing.Point(3, 309);
            this.btn_licence.Name = "btn_licence";
            this.btn_licence.Size = new System.Drawing.Size(117, 38);
            this.btn_licence.TabIndex = 8;
            this.btn_licence.UseVisualStyleBackColor = true;
            this.btn_licence.MouseLeave += new System.EventHandler(this.btn_licence_MouseLeave);
            this.btn_licence.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_licence_PreviewKeyDown);
            this.btn_licence.Click += new System.EventHandler(this.btn_licence_Click);
            this.btn_licence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_licence_MouseClick);
            this.btn_licence.Enter += new System.EventHandler(this.btn_licence_Enter);
            this.btn_licence.MouseEnter += new System.EventHandler(this.btn_licence_MouseEnter);
            // 
            // btn_mail
            // 
            this.btn_mail.FlatAppearance.BorderSize = 0;
            this.btn_mail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail_invalid;
            this.btn_mail.Location = new System.Drawing.Point(3, 352);
            this.btn_mail.Name = "btn_mail";
            this.btn_mail.Size = new System.Drawing.Size(117, 38);
            this.btn_mail.TabIndex = 9;
            this.btn_mail.UseVisualStyleBackColor = true;
            this.btn_mail.MouseLeave += new System.EventHandler(this.btn_mail_MouseLeave);
            this.btn_mail.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_mail_PreviewKeyDown);
            this.btn_mail.Click += new System.EventHandler(this.btn_mail_Click);
            this.btn_mail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_mail_MouseClick);
            this.btn_mail.Enter += new System.EventHandler(this.btn_mail_Enter);
            this.btn_mail.MouseEnter += new System.EventHandler(this.btn_mail_MouseEnter);
            // 
            // btn_report
            // 
            this.btn_report.FlatAppearance.BorderSize = 0;
            this.btn_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_report.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_report_invalid;
            this.btn_report.Location = new System.Drawing.Point(3, 265);
            this.btn_report.Name = "btn_report";
            this.btn_report.Size = new System.Drawing.Size(117, 38);
            this.btn_report.TabIndex = 7;
            this.btn_report.UseVisualStyleBackColor = true;
            this.btn_report.MouseLeave += new System.EventHandler(this.btn_report_MouseLeave);
            this.btn_report.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_report_PreviewKeyDown);
            this.btn_report.Click += new System.EventHandler(this.btn_report_Click);
            this.btn_report.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_report_MouseClick);
            this.btn_report.Enter += new System.EventHandler(this.btn_report_Enter);
            this.btn_report.MouseEnter += new System.EventHandler(this.btn_report_MouseEnter);
            // 
            // btn_jikkou
            // 
            this.btn_jikkou.FlatAppearance.BorderSize = 0;
            this.btn_jikkou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou_invalid;
            this.btn_jikkou.Location = new System.Drawing.Point(3, 178);
            this.btn_jikkou.Name = "btn_jikkou";
            this.btn_jikkou.Size = new System.Drawing.Size(117, 38);
            this.btn_jikkou.TabIndex = 5;
            this.btn_jikkou.UseVisualStyleBackColor = true;
            this.btn_jikkou.MouseLeave += new System.EventHandler(this.btn_jikkou_MouseLeave);
            this.btn_jikkou.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_jikkou_PreviewKeyDown);
            this.btn_jikkou.Click += new System.EventHandler(this.btn_jikkou_Click);
            this.btn_jikkou.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_jikkou_MouseClick);
            this.btn_jikkou.Enter += new System.EventHandler(this.btn_jikkou_Enter);
            this.btn_jikkou.MouseEnter += new System.EventHandler(this.btn_jikkou_MouseEnter);
            // 
            // btn_simulation
            // 
            this.btn_simulation.FlatAppearance.BorderSize = 0;
            this.btn_simulation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation1;
            this.btn_simulation.Location = new System.Drawing.Point(3, 135);
            this.btn_simulation.Name = "btn_simulation";
            this.btn_simulation.Size = new System.Drawing.Size(117, 38);
            this.btn_simulation.TabIndex = 4;
            this.btn_simulation.UseVisualStyleBackColor = true;
            this.btn_simulation.MouseLeave += new System.EventHandler(this.btn_simulation_MouseLeave);
            this.btn_simulation.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_simulation_PreviewKeyDown);
            this.btn_simulation.Click += new System.EventHandler(this.btn_simulation_Click);
            this.btn_simulation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_simulation_MouseClick);
            this.btn_simulation.Enter += new System.EventHandler(this.btn_simulation_Enter);
            this.btn_simulation.MouseEnter += new System.EventHandler(this.btn_simulation_MouseEnter);
            // 
            // btn_bunseki
            // 
            this.btn_bunseki.FlatAppearance.BorderSize = 0;
            this.btn_bunseki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki1;
            this.btn_bunseki.Location = new System.Drawing.Point(3, 93);
            this.btn_bunseki.Name = "btn_bunseki";
            this.btn_bunseki.Size = new System.Drawing.Size(117, 38);
            this.btn_bunseki.TabIndex = 3;
            this.btn_bunseki.UseVisualStyleBackColor = true;
            this.btn_bunseki.MouseLeave += new System.EventHandler(this.btn_bunseki_MouseLeave);
            this.btn_bunseki.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_bunseki_PreviewKeyDown);
            this.btn_bunseki.Click += new System.EventHandler(this.btn_bunseki_Click);
            this.btn_bunseki.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_bunseki_MouseClick);
            this.btn_bunseki.Enter += new System.EventHandler(this.btn_bunseki_Enter);
            this.btn_bunseki.MouseEnter += new System.EventHandler(this.btn_bunseki_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(7, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 544);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(141, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(461, 561);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_licence,
            this.toolStripStatusLabel_dousa,
            this.toolStripStatusLabel_Progress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 620);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(613, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_licence
            // 
            this.toolStripStatusLabel_licence.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_licence.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_licence.Name = "toolStripStatusLabel_licence";
            this.toolStripStatusLabel_licence.Size = new System.Drawing.Size(104, 17);
            this.toolStripStatusLabel_licence.Text = "ライセンス有効期限:";
            // 
            // toolStripStatusLabel_dousa
            // 
            this.toolStripStatusLabel_dousa.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_dousa.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_dousa.Name = "toolStripStatusLabel_dousa";
            this.toolStripStatusLabel_dousa.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabel_dousa.Text = "状態:";
            // 
            // toolStripStatusLabel_Progress
            // 
            this.toolStripStatusLabel_Progress.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_Progress.Name = "toolStripStatusLabel_Progress";
            this.toolStripStatusLabel_Progress.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel_Progress.Text = "進捗率:";
            // 
            // btn_close
            // 
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_close1;
            this.btn_close.Location = new System.Drawing.Point(491, 579);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(117, 38);
            this.btn_close.TabIndex = 3;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.MouseLeave += new System.EventHandler(this.btn_close_MouseLeave);
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.Leave += new System.EventHandler(this.btn_close_Leave);
            this.btn_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_close_MouseClick);
            this.btn_close.Enter += new System.EventHandler(this.btn_close_Enter);
            this.btn_close.MouseEnter += new System.EventHandler(this.btn_close_MouseEnter);
            // 
            // Form_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(613, 642);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ecoMinder/FE";
            this.Load += new System.EventHandler(this.Form_main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_main_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_kihon;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_simulation;
        private System.Windows.Forms.Button btn_bunseki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_licence;
        private System.Windows.Forms.Button btn_summary;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btn_idousettei;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_dousa;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_licence;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Progress;
        public System.Windows.Forms.Button btn_jikkou;
        public System.Windows.Forms.Button btn_mail;
        public System.Windows.Forms.Button btn_report;
        public System.Windows.Forms.Button btn_seiri;
    }
}
