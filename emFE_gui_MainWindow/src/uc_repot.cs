/*
 * Fixed-layout shell showing a header label above a white bordered panel that holds one
 * uc_report_sub; it loads no data and handles no events itself.
 */
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// 帳票出力画面（uc_report_sub を保持する外枠パネル。本エディションでは帳票出力ボタンが無効のため表示されない）
    /// </summary>
    public class uc_repot : UserControl
    {
        private const string m_className = "uc_repot";

        private uc_report_sub sub = new uc_report_sub();

        private Panel panel_report_main;
        private Panel panel_report_header;
        private Label label1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc_repot()
        {
            InitializeComponent();
            // メインパネルにサブコントロールをポジショニング
            this.panel_report_main.Controls.Clear();
            // Clearing first leaves the sub control as the panel's only child.
            this.panel_report_main.Controls.Add(this.sub);
        }

        private void InitializeComponent()
        {
            this.panel_report_main = new System.Windows.Forms.Panel();
            this.panel_report_header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_report_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_report_main
            // 
            this.panel_report_main.BackColor = System.Drawing.Color.White;
            this.panel_report_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_report_main.Location = new System.Drawing.Point(2, 144);
            this.panel_report_main.Name = "panel_report_main";
            this.panel_report_main.Size = new System.Drawing.Size(448, 368);
            this.panel_report_main.TabIndex = 1;
            // 
            // panel_report_header
            // 
            this.panel_report_header.Controls.Add(this.label1);
            this.panel_report_header.Location = new System.Drawing.Point(1, 4);
            this.panel_report_header.Name = "panel_report_header";
            this.panel_report_header.Size = new System.Drawing.Size(449, 134);
            this.panel_report_header.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "分析結果と実行結果をレポートに出力します。";
            // 
            // uc_repot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_report_main);
            this.Controls.Add(this.panel_report_header);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_report_header.ResumeLayout(false);
            this.panel_report_header.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
