using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using emFE_com_Message;
using emFE_com_Trace;
using emFE_gui_MainWindow.Class;
using emFE_api_Client;
using emFE_api_InterfaceObj;

namespace emFE_gui_MainWindow
{
    partial class uc_kihon
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_save = new System.Windows.Forms.Button();
            this.panel_kihon_main = new System.Windows.Forms.Panel();
            this.panel_kihon_header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_koudo = new System.Windows.Forms.CheckBox();
            this.panel_kihon_header.SuspendLayout();
            this.SuspendLayout();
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
            // panel_kihon_main
            // 
            this.panel_kihon_main.BackColor = System.Drawing.Color.White;
            this.panel_kihon_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_kihon_main.Location = new System.Drawing.Point(3, 83);
            this.panel_kihon_main.Name = "panel_kihon_main";
            this.panel_kihon_main.Size = new System.Drawing.Size(448, 434);
            this.panel_kihon_main.TabIndex = 1;
            // 
            // panel_kihon_header
            // 
            this.panel_kihon_header.Controls.Add(this.label1);
            this.panel_kihon_header.Location = new System.Drawing.Point(1, 4);
            this.panel_kihon_header.Name = "panel_kihon_header";
            this.panel_kihon_header.Size = new System.Drawing.Size(443, 69);
            this.panel_kihon_header.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ecoMinder/FEの基本設定をします。";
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
            // uc_kihon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_koudo);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel_kihon_main);
            this.Controls.Add(this.panel_kihon_header);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(454, 544);
            this.panel_kihon_header.ResumeLayout(false);
            this.panel_kihon_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button button_save;
        private Panel panel_kihon_main;
        private Panel panel_kihon_header;
        private Label label1;
        private CheckBox checkBox_koudo;
    }
}
