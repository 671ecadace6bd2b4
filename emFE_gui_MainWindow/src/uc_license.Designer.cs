namespace emFE_gui_MainWindow
{
    partial class uc_license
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
            this.btRegistLicense = new System.Windows.Forms.Button();
            this.lbItmLicenseCount = new System.Windows.Forms.Label();
            this.lbItmLicenseTerm = new System.Windows.Forms.Label();
            this.lbLicenseKey = new System.Windows.Forms.Label();
            this.lbLicenseExplanation = new System.Windows.Forms.Label();
            this.lbShowSupportPage = new System.Windows.Forms.Label();
            this.llShowSupportPage = new System.Windows.Forms.LinkLabel();
            this.lbItmVersionInfo = new System.Windows.Forms.Label();
            this.panel_licence_No = new System.Windows.Forms.Panel();
            this.txLicenseKey = new System.Windows.Forms.TextBox();
            this.btCancelLicense = new System.Windows.Forms.Button();
            this.lbLicenseTerm = new System.Windows.Forms.Label();
            this.lbLicenseCount = new System.Windows.Forms.Label();
            this.lbVersionInfo = new System.Windows.Forms.Label();
            this.panel_licence_No.SuspendLayout();
            this.SuspendLayout();
            // 
            // btRegistLicense
            // 
            this.btRegistLicense.Location = new System.Drawing.Point(368, 58);
            this.btRegistLicense.Name = "btRegistLicense";
            this.btRegistLicense.Size = new System.Drawing.Size(56, 23);
            this.btRegistLicense.TabIndex = 3;
            this.btRegistLicense.Text = "登録...";
            this.btRegistLicense.UseVisualStyleBackColor = true;
            this.btRegistLicense.Click += new System.EventHandler(this.btRegisterLicense_Click);
            // 
            // lbItmLicenseCount
            // 
            this.lbItmLicenseCount.AutoSize = true;
            this.lbItmLicenseCount.Location = new System.Drawing.Point(17, 156);
            this.lbItmLicenseCount.Name = "lbItmLicenseCount";
            this.lbItmLicenseCount.Size = new System.Drawing.Size(64, 12);
            this.lbItmLicenseCount.TabIndex = 8;
            this.lbItmLicenseCount.Text = "ライセンス数:";
            // 
            // lbItmLicenseTerm
            // 
            this.lbItmLicenseTerm.AutoSize = true;
            this.lbItmLicenseTerm.Location = new System.Drawing.Point(17, 124);
            this.lbItmLicenseTerm.Name = "lbItmLicenseTerm";
            this.lbItmLicenseTerm.Size = new System.Drawing.Size(100, 12);
            this.lbItmLicenseTerm.TabIndex = 6;
            this.lbItmLicenseTerm.Text = "ライセンス有効期限:";
            // 
            // lbLicenseKey
            // 
            this.lbLicenseKey.AutoSize = true;
            this.lbLicenseKey.Location = new System.Drawing.Point(19, 34);
            this.lbLicenseKey.Name = "lbLicenseKey";
            this.lbLicenseKey.Size = new System.Drawing.Size(72, 12);
            this.lbLicenseKey.TabIndex = 1;
            this.lbLicenseKey.Text = "ライセンスキー:";
            // 
            // lbLicenseExplanation
            // 
            this.lbLicenseExplanation.AutoSize = true;
            this.lbLicenseExplanation.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbLicenseExplanation.Location = new System.Drawing.Point(14, 11);
            this.lbLicenseExplanation.Name = "lbLicenseExplanation";
            this.lbLicenseExplanation.Size = new System.Drawing.Size(230, 12);
            this.lbLicenseExplanation.TabIndex = 0;
            this.lbLicenseExplanation.Text = "ライセンス情報の登録、確認、解除を行います。";
            // 
            // lbShowSupportPage
            // 
            this.lbShowSupportPage.AutoSize = true;
            this.lbShowSupportPage.Location = new System.Drawing.Point(17, 189);
            this.lbShowSupportPage.Name = "lbShowSupportPage";
            this.lbShowSupportPage.Size = new System.Drawing.Size(108, 12);
            this.lbShowSupportPage.TabIndex = 10;
            this.lbShowSupportPage.Text = "サポートページを表示:";
            // 
            // llShowSupportPage
            // 
            this.llShowSupportPage.AutoSize = true;
            this.llShowSupportPage.Enabled = false;
            this.llShowSupportPage.Location = new System.Drawing.Point(127, 189);
            this.llShowSupportPage.Name = "llShowSupportPage";
            this.llShowSupportPage.Size = new System.Drawing.Size(177, 12);
            this.llShowSupportPage.TabIndex = 11;
            this.llShowSupportPage.TabStop = true;
            this.llShowSupportPage.Text = "Trial版のため、ご利用いただけません";
            this.llShowSupportPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSupportPageURL_LinkClicked);
            // 
            // lbItmVersionInfo
            // 
            this.lbItmVersionInfo.AutoSize = true;
            this.lbItmVersionInfo.Location = new System.Drawing.Point(17, 92);
            this.lbItmVersionInfo.Name = "lbItmVersionInfo";
            this.lbItmVersionInfo.Size = new System.Drawing.Size(76, 12);
            this.lbItmVersionInfo.TabIndex = 4;
            this.lbItmVersionInfo.Text = "バージョン情報:";
            // 
            // panel_licence_No
            // 
            this.panel_licence_No.BackColor = System.Drawing.Color.White;
            this.panel_licence_No.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_licence_No.Controls.Add(this.txLicenseKey);
            this.panel_licence_No.Controls.Add(this.lbLicenseKey);
            this.panel_licence_No.Controls.Add(this.lbLicenseCount);
            this.panel_licence_No.Controls.Add(this.lbLicenseTerm);
            this.panel_licence_No.Controls.Add(this.lbVersionInfo);
            this.panel_licence_No.Controls.Add(this.lbItmVersionInfo);
            this.panel_licence_No.Controls.Add(this.llShowSupportPage);
            this.panel_licence_No.Controls.Add(this.lbShowSupportPage);
            this.panel_licence_No.Controls.Add(this.btCancelLicense);
            this.panel_licence_No.Controls.Add(this.btRegistLicense);
            this.panel_licence_No.Controls.Add(this.lbItmLicenseTerm);
            this.panel_licence_No.Controls.Add(this.lbItmLicenseCount);
            this.panel_licence_No.Location = new System.Drawing.Point(2, 72);
            this.panel_licence_No.Name = "panel_licence_No";
            this.panel_licence_No.Size = new System.Drawing.Size(448, 434);
            this.panel_licence_No.TabIndex = 34;
            // 
            // txLicenseKey
            // 
            this.txLicenseKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txLicenseKey.Location = new System.Drawing.Point(129, 31);
            this.txLicenseKey.Name = "txLicenseKey";
            this.txLicenseKey.ReadOnly = true;
            this.txLicenseKey.Size = new System.Drawing.Size(295, 19);
            this.txLicenseKey.TabIndex = 2;
            this.txLicenseKey.TabStop = false;
            // 
            // btCancelLicense
            // 
            this.btCancelLicense.Location = new System.Drawing.Point(331, 213);
            this.btCancelLicense.Name = "btCancelLicense";
            this.btCancelLicense.Size = new System.Drawing.Size(93, 23);
            this.btCancelLicense.TabIndex = 12;
            this.btCancelLicense.Text = "ライセンス解除...";
            this.btCancelLicense.UseVisualStyleBackColor = true;
            this.btCancelLicense.Click += new System.EventHandler(this.btCancelLicense_Click);
            // 
            // lbLicenseTerm
            // 
            this.lbLicenseTerm.AutoSize = true;
            this.lbLicenseTerm.Location = new System.Drawing.Point(127, 124);
            this.lbLicenseTerm.Name = "lbLicenseTerm";
            this.lbLicenseTerm.Size = new System.Drawing.Size(124, 12);
            this.lbLicenseTerm.TabIndex = 7;
            this.lbLicenseTerm.Text = "ライセンスが未登録です。";
            // 
            // lbLicenseCount
            // 
            this.lbLicenseCount.AutoSize = true;
            this.lbLicenseCount.Location = new System.Drawing.Point(127, 156);
            this.lbLicenseCount.Name = "lbLicenseCount";
            this.lbLicenseCount.Size = new System.Drawing.Size(11, 12);
            this.lbLicenseCount.TabIndex = 9;
            this.lbLicenseCount.Text = "0";
            // 
            // lbVersionInfo
            // 
            this.lbVersionInfo.AutoSize = true;
            this.lbVersionInfo.Location = new System.Drawing.Point(127, 92);
            this.lbVersionInfo.Name = "lbVersionInfo";
            this.lbVersionInfo.Size = new System.Drawing.Size(104, 12);
            this.lbVersionInfo.TabIndex = 5;
            this.lbVersionInfo.Text = "ecoMinder/FE Free";
            // 
            // uc_license
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_licence_No);
            this.Controls.Add(this.lbLicenseExplanation);
            this.Name = "uc_license";
            this.Size = new System.Drawing.Size(454, 544);
            this.Load += new System.EventHandler(this.uc_license_Load);
            this.panel_licence_No.ResumeLayout(false);
            this.panel_licence_No.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRegistLicense;
        private System.Windows.Forms.Label lbItmLicenseCount;
        private System.Windows.Forms.Label lbItmLicenseTerm;
        private System.Windows.Forms.Label lbLicenseKey;
        private System.Windows.Forms.Label lbLicenseExplanation;
        private System.Windows.Forms.Label lbShowSupportPage;
        private System.Windows.Forms.LinkLabel llShowSupportPage;
        private System.Windows.Forms.Label lbItmVersionInfo;
        private System.Windows.Forms.Panel panel_licence_No;
        private System.Windows.Forms.TextBox txLicenseKey;
        private System.Windows.Forms.Button btCancelLicense;
        private System.Windows.Forms.Label lbLicenseTerm;
        private System.Windows.Forms.Label lbLicenseCount;
        public System.Windows.Forms.Label lbVersionInfo;
        
    }
}
