namespace emFE_gui_MainWindow
{
    partial class uc_summary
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
            this.gbLastResult = new System.Windows.Forms.GroupBox();
            this.lbLastMoveDate = new System.Windows.Forms.Label();
            this.lbLastAnalysisDate = new System.Windows.Forms.Label();
            this.lbItmLastMovement = new System.Windows.Forms.Label();
            this.lbItmLastAnalysis = new System.Windows.Forms.Label();
            this.gbNextSchedules = new System.Windows.Forms.GroupBox();
            this.lbNextMoveTime = new System.Windows.Forms.Label();
            this.lbItmNextMovement = new System.Windows.Forms.Label();
            this.lbNextAnalysisDate = new System.Windows.Forms.Label();
            this.lbItmNextAnalysis = new System.Windows.Forms.Label();
            this.lbSettings = new System.Windows.Forms.Label();
            this.cbSettings = new System.Windows.Forms.ComboBox();
            this.gbDriveInfo = new System.Windows.Forms.GroupBox();
            this.lbWarnDriveInfo = new System.Windows.Forms.Label();
            this.lbByte4 = new System.Windows.Forms.Label();
            this.lbByte3 = new System.Windows.Forms.Label();
            this.lbByte2 = new System.Windows.Forms.Label();
            this.lbGB4 = new System.Windows.Forms.Label();
            this.lbGB3 = new System.Windows.Forms.Label();
            this.lbGB2 = new System.Windows.Forms.Label();
            this.lbGB1 = new System.Windows.Forms.Label();
            this.lbByte1 = new System.Windows.Forms.Label();
            this.txKeepFolderPath = new System.Windows.Forms.TextBox();
            this.lbItmKeepFolder = new System.Windows.Forms.Label();
            this.lbKeepFreeGB = new System.Windows.Forms.Label();
            this.lbKeepUseGB = new System.Windows.Forms.Label();
            this.lbKeepFreeBytes = new System.Windows.Forms.Label();
            this.lbKeepUseBytes = new System.Windows.Forms.Label();
            this.lbItmKeepFreeSpace = new System.Windows.Forms.Label();
            this.lbItmKeepUseSpace = new System.Windows.Forms.Label();
            this.txTargetFolderPath = new System.Windows.Forms.TextBox();
            this.lbItmTargetFolder = new System.Windows.Forms.Label();
            this.lbTargetFreeGB = new System.Windows.Forms.Label();
            this.lbTargetUseGB = new System.Windows.Forms.Label();
            this.lbTargetFreeBytes = new System.Windows.Forms.Label();
            this.lbTargetUseBytes = new System.Windows.Forms.Label();
            this.lbItmTargetFreeSpace = new System.Windows.Forms.Label();
            this.lbItmTargetUseSpace = new System.Windows.Forms.Label();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCurrentStatus = new System.Windows.Forms.Label();
            this.lbExpSummary = new System.Windows.Forms.Label();
            this.gbLastResult.SuspendLayout();
            this.gbNextSchedules.SuspendLayout();
            this.gbDriveInfo.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLastResult
            // 
            this.gbLastResult.Controls.Add(this.lbLastMoveDate);
            this.gbLastResult.Controls.Add(this.lbLastAnalysisDate);
            this.gbLastResult.Controls.Add(this.lbItmLastMovement);
            this.gbLastResult.Controls.Add(this.lbItmLastAnalysis);
            this.gbLastResult.Location = new System.Drawing.Point(22, 199);
            this.gbLastResult.Name = "gbLastResult";
            this.gbLastResult.Size = new System.Drawing.Size(384, 61);
            this.gbLastResult.TabIndex = 9;
            this.gbLastResult.TabStop = false;
            this.gbLastResult.Text = "前回実行日時";
            // 
            // lbLastMoveDate
            // 
            this.lbLastMoveDate.AutoSize = true;
            this.lbLastMoveDate.Location = new System.Drawing.Point(106, 39);
            this.lbLastMoveDate.Name = "lbLastMoveDate";
            this.lbLastMoveDate.Size = new System.Drawing.Size(152, 12);
            this.lbLastMoveDate.TabIndex = 11;
            this.lbLastMoveDate.Text = "ファイル移動結果はありません。";
            // 
            // lbLastAnalysisDate
            // 
            this.lbLastAnalysisDate.AutoSize = true;
            this.lbLastAnalysisDate.Location = new System.Drawing.Point(106, 19);
            this.lbLastAnalysisDate.Name = "lbLastAnalysisDate";
            this.lbLastAnalysisDate.Size = new System.Drawing.Size(118, 12);
            this.lbLastAnalysisDate.TabIndex = 10;
            this.lbLastAnalysisDate.Text = "分析結果はありません。";
            // 
            // lbItmLastMovement
            // 
            this.lbItmLastMovement.AutoSize = true;
            this.lbItmLastMovement.Location = new System.Drawing.Point(17, 39);
            this.lbItmLastMovement.Name = "lbItmLastMovement";
            this.lbItmLastMovement.Size = new System.Drawing.Size(65, 12);
            this.lbItmLastMovement.TabIndex = 10;
            this.lbItmLastMovement.Text = "ファイル移動:";
            // 
            // lbItmLastAnalysis
            // 
            this.lbItmLastAnalysis.AutoSize = true;
            this.lbItmLastAnalysis.Location = new System.Drawing.Point(17, 19);
            this.lbItmLastAnalysis.Name = "lbItmLastAnalysis";
            this.lbItmLastAnalysis.Size = new System.Drawing.Size(31, 12);
            this.lbItmLastAnalysis.TabIndex = 9;
            this.lbItmLastAnalysis.Text = "分析:";
            // 
            // gbNextSchedules
            // 
            this.gbNextSchedules.Controls.Add(this.lbNextMoveTime);
            this.gbNextSchedules.Controls.Add(this.lbItmNextMovement);
            this.gbNextSchedules.Controls.Add(this.lbNextAnalysisDate);
            this.gbNextSchedules.Controls.Add(this.lbItmNextAnalysis);
            this.gbNextSchedules.Location = new System.Drawing.Point(22, 129);
            this.gbNextSchedules.Name = "gbNextSchedules";
            this.gbNextSchedules.Size = new System.Drawing.Size(384, 56);
            this.gbNextSchedules.TabIndex = 6;
            this.gbNextSchedules.TabStop = false;
            this.gbNextSchedules.Text = "次回実行予定";
            // 
            // lbNextMoveTime
            // 
            this.lbNextMoveTime.AutoSize = true;
            this.lbNextMoveTime.Location = new System.Drawing.Point(106, 38);
            this.lbNextMoveTime.Name = "lbNextMoveTime";
            this.lbNextMoveTime.Size = new System.Drawing.Size(162, 12);
            this.lbNextMoveTime.TabIndex = 8;
            this.lbNextMoveTime.Text = "ファイル移動の予定はありません。";
            // 
            // lbItmNextMovement
            // 
            this.lbItmNextMovement.AutoSize = true;
            this.lbItmNextMovement.Location = new System.Drawing.Point(17, 38);
            this.lbItmNextMovement.Name = "lbItmNextMovement";
            this.lbItmNextMovement.Size = new System.Drawing.Size(65, 12);
            this.lbItmNextMovement.TabIndex = 97;
            this.lbItmNextMovement.Text = "ファイル移動:";
            // 
            // lbNextAnalysisDate
            // 
            this.lbNextAnalysisDate.AutoSize = true;
            this.lbNextAnalysisDate.Location = new System.Drawing.Point(106, 18);
            this.lbNextAnalysisDate.Name = "lbNextAnalysisDate";
            this.lbNextAnalysisDate.Size = new System.Drawing.Size(118, 12);
            this.lbNextAnalysisDate.TabIndex = 7;
            this.lbNextAnalysisDate.Text = "分析予定はありません。";
            // 
            // lbItmNextAnalysis
            // 
            this.lbItmNextAnalysis.AutoSize = true;
            this.lbItmNextAnalysis.Location = new System.Drawing.Point(17, 18);
            this.lbItmNextAnalysis.Name = "lbItmNextAnalysis";
            this.lbItmNextAnalysis.Size = new System.Drawing.Size(31, 12);
            this.lbItmNextAnalysis.TabIndex = 10;
            this.lbItmNextAnalysis.Text = "分析:";
            // 
            // lbSettings
            // 
            this.lbSettings.AutoSize = true;
            this.lbSettings.Location = new System.Drawing.Point(20, 48);
            this.lbSettings.Name = "lbSettings";
            this.lbSettings.Size = new System.Drawing.Size(37, 12);
            this.lbSettings.TabIndex = 96;
            this.lbSettings.Text = "設定1:";
            // 
            // cbSettings
            // 
            this.cbSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettings.FormattingEnabled = true;
            this.cbSettings.Location = new System.Drawing.Point(61, 44);
            this.cbSettings.Name = "cbSettings";
            this.cbSettings.Size = new System.Drawing.Size(178, 20);
            this.cbSettings.TabIndex = 0;
            this.cbSettings.SelectedIndexChanged += new System.EventHandler(this.cbSettings_SelectedIndexChanged);
            // 
            // gbDriveInfo
            // 
            this.gbDriveInfo.Controls.Add(this.lbWarnDriveInfo);
            this.gbDriveInfo.Controls.Add(this.lbByte4);
            this.gbDriveInfo.Controls.Add(this.lbByte3);
            this.gbDriveInfo.Controls.Add(this.lbByte2);
            this.gbDriveInfo.Controls.Add(this.lbGB4);
            this.gbDriveInfo.Controls.Add(this.lbGB3);
            this.gbDriveInfo.Controls.Add(this.lbGB2);
            this.gbDriveInfo.Controls.Add(this.lbGB1);
            this.gbDriveInfo.Controls.Add(this.lbByte1);
            this.gbDriveInfo.Controls.Add(this.txKeepFolderPath);
            this.gbDriveInfo.Controls.Add(this.lbItmKeepFolder);
            this.gbDriveInfo.Controls.Add(this.lbKeepFreeGB);
            this.gbDriveInfo.Controls.Add(this.lbKeepUseGB);
            this.gbDriveInfo.Controls.Add(this.lbKeepFreeBytes);
            this.gbDriveInfo.Controls.Add(this.lbKeepUseBytes);
            this.gbDriveInfo.Controls.Add(this.lbItmKeepFreeSpace);
            this.gbDriveInfo.Controls.Add(this.lbItmKeepUseSpace);
            this.gbDriveInfo.Controls.Add(this.txTargetFolderPath);
            this.gbDriveInfo.Controls.Add(this.lbItmTargetFolder);
            this.gbDriveInfo.Controls.Add(this.lbTargetFreeGB);
            this.gbDriveInfo.Controls.Add(this.lbTargetUseGB);
            this.gbDriveInfo.Controls.Add(this.lbTargetFreeBytes);
            this.gbDriveInfo.Controls.Add(this.lbTargetUseBytes);
            this.gbDriveInfo.Controls.Add(this.lbItmTargetFreeSpace);
            this.gbDriveInfo.Controls.Add(this.lbItmTargetUseSpace);
            this.gbDriveInfo.Location = new System.Drawing.Point(22, 275);
            this.gbDriveInfo.Name = "gbDriveInfo";
            this.gbDriveInfo.Size = new System.Drawing.Size(384, 188);
            this.gbDriveInfo.TabIndex = 12;
            this.gbDriveInfo.TabStop = false;
            this.gbDriveInfo.Text = "ドライブ情報";
            // 
            // lbWarnDriveInfo
            // 
            this.lbWarnDriveInfo.AutoSize = true;
            this.lbWarnDriveInfo.Location = new System.Drawing.Point(58, 168);
            this.lbWarnDriveInfo.Name = "lbWarnDriveInfo";
            this.lbWarnDriveInfo.Size = new System.Drawing.Size(240, 12);
            this.lbWarnDriveInfo.TabIndex = 11;
            this.lbWarnDriveInfo.Text = "（別コンピュータのドライブ情報は表示されません。）";
            // 
            // lbByte4
            // 
            this.lbByte4.AutoSize = true;
            this.lbByte4.Location = new System.Drawing.Point(233, 145);
            this.lbByte4.Name = "lbByte4";
            this.lbByte4.Size = new System.Drawing.Size(32, 12);
            this.lbByte4.TabIndex = 94;
            this.lbByte4.Text = "バイト";
            // 
            // lbByte3
            // 
            this.lbByte3.AutoSize = true;
            this.lbByte3.Location = new System.Drawing.Point(233, 122);
            this.lbByte3.Name = "lbByte3";
            this.lbByte3.Size = new System.Drawing.Size(32, 12);
            this.lbByte3.TabIndex = 94;
            this.lbByte3.Text = "バイト";
            // 
            // lbByte2
            // 
            this.lbByte2.AutoSize = true;
            this.lbByte2.Location = new System.Drawing.Point(233, 67);
            this.lbByte2.Name = "lbByte2";
            this.lbByte2.Size = new System.Drawing.Size(32, 12);
            this.lbByte2.TabIndex = 94;
            this.lbByte2.Text = "バイト";
            // 
            // lbGB4
            // 
            this.lbGB4.AutoSize = true;
            this.lbGB4.Location = new System.Drawing.Point(323, 145);
            this.lbGB4.Name = "lbGB4";
            this.lbGB4.Size = new System.Drawing.Size(21, 12);
            this.lbGB4.TabIndex = 94;
            this.lbGB4.Text = "GB";
            // 
            // lbGB3
            // 
            this.lbGB3.AutoSize = true;
            this.lbGB3.Location = new System.Drawing.Point(323, 122);
            this.lbGB3.Name = "lbGB3";
            this.lbGB3.Size = new System.Drawing.Size(21, 12);
            this.lbGB3.TabIndex = 94;
            this.lbGB3.Text = "GB";
            // 
            // lbGB2
            // 
            this.lbGB2.AutoSize = true;
            this.lbGB2.Location = new System.Drawing.Point(323, 67);
            this.lbGB2.Name = "lbGB2";
            this.lbGB2.Size = new System.Drawing.Size(21, 12);
            this.lbGB2.TabIndex = 94;
            this.lbGB2.Text = "GB";
            // 
            // lbGB1
            // 
            this.lbGB1.AutoSize = true;
            this.lbGB1.Location = new System.Drawing.Point(323, 45);
            this.lbGB1.Name = "lbGB1";
            this.lbGB1.Size = new System.Drawing.Size(21, 12);
            this.lbGB1.TabIndex = 94;
            this.lbGB1.Text = "GB";
            // 
            // lbByte1
            // 
            this.lbByte1.AutoSize = true;
            this.lbByte1.Location = new System.Drawing.Point(233, 45);
            this.lbByte1.Name = "lbByte1";
            this.lbByte1.Size = new System.Drawing.Size(32, 12);
            this.lbByte1.TabIndex = 94;
            this.lbByte1.Text = "バイト";
            // 
            // txKeepFolderPath
            // 
            this.txKeepFolderPath.Location = new System.Drawing.Point(108, 93);
            this.txKeepFolderPath.Name = "txKeepFolderPath";
            this.txKeepFolderPath.ReadOnly = true;
            this.txKeepFolderPath.Size = new System.Drawing.Size(236, 19);
            this.txKeepFolderPath.TabIndex = 16;
            this.txKeepFolderPath.TabStop = false;
            // 
            // lbItmKeepFolder
            // 
            this.lbItmKeepFolder.AutoSize = true;
            this.lbItmKeepFolder.Location = new System.Drawing.Point(19, 96);
            this.lbItmKeepFolder.Name = "lbItmKeepFolder";
            this.lbItmKeepFolder.Size = new System.Drawing.Size(66, 12);
            this.lbItmKeepFolder.TabIndex = 93;
            this.lbItmKeepFolder.Text = "保管フォルダ:";
            // 
            // lbKeepFreeGB
            // 
            this.lbKeepFreeGB.Location = new System.Drawing.Point(266, 145);
            this.lbKeepFreeGB.Name = "lbKeepFreeGB";
            this.lbKeepFreeGB.Size = new System.Drawing.Size(58, 12);
            this.lbKeepFreeGB.TabIndex = 92;
            this.lbKeepFreeGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbKeepUseGB
            // 
            this.lbKeepUseGB.Location = new System.Drawing.Point(266, 122);
            this.lbKeepUseGB.Name = "lbKeepUseGB";
            this.lbKeepUseGB.Size = new System.Drawing.Size(58, 12);
            this.lbKeepUseGB.TabIndex = 91;
            this.lbKeepUseGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbKeepFreeBytes
            // 
            this.lbKeepFreeBytes.Location = new System.Drawing.Point(120, 145);
            this.lbKeepFreeBytes.Name = "lbKeepFreeBytes";
            this.lbKeepFreeBytes.Size = new System.Drawing.Size(115, 12);
            this.lbKeepFreeBytes.TabIndex = 90;
            this.lbKeepFreeBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbKeepUseBytes
            // 
            this.lbKeepUseBytes.Location = new System.Drawing.Point(120, 122);
            this.lbKeepUseBytes.Name = "lbKeepUseBytes";
            this.lbKeepUseBytes.Size = new System.Drawing.Size(114, 12);
            this.lbKeepUseBytes.TabIndex = 89;
            this.lbKeepUseBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItmKeepFreeSpace
            // 
            this.lbItmKeepFreeSpace.AutoSize = true;
            this.lbItmKeepFreeSpace.Location = new System.Drawing.Point(58, 145);
            this.lbItmKeepFreeSpace.Name = "lbItmKeepFreeSpace";
            this.lbItmKeepFreeSpace.Size = new System.Drawing.Size(52, 12);
            this.lbItmKeepFreeSpace.TabIndex = 88;
            this.lbItmKeepFreeSpace.Text = "空き領域:";
            // 
            // lbItmKeepUseSpace
            // 
            this.lbItmKeepUseSpace.AutoSize = true;
            this.lbItmKeepUseSpace.Location = new System.Drawing.Point(56, 122);
            this.lbItmKeepUseSpace.Name = "lbItmKeepUseSpace";
            this.lbItmKeepUseSpace.Size = new System.Drawing.Size(55, 12);
            this.lbItmKeepUseSpace.TabIndex = 87;
            this.lbItmKeepUseSpace.Text = "使用領域:";
            // 
            // txTargetFolderPath
            // 
            this.txTargetFolderPath.Location = new System.Drawing.Point(108, 18);
            this.txTargetFolderPath.Name = "txTargetFolderPath";
            this.txTargetFolderPath.ReadOnly = true;
            this.txTargetFolderPath.Size = new System.Drawing.Size(236, 19);
            this.txTargetFolderPath.TabIndex = 13;
            this.txTargetFolderPath.TabStop = false;
            // 
            // lbItmTargetFolder
            // 
            this.lbItmTargetFolder.AutoSize = true;
            this.lbItmTargetFolder.Location = new System.Drawing.Point(19, 21);
            this.lbItmTargetFolder.Name = "lbItmTargetFolder";
            this.lbItmTargetFolder.Size = new System.Drawing.Size(66, 12);
            this.lbItmTargetFolder.TabIndex = 85;
            this.lbItmTargetFolder.Text = "対象フォルダ:";
            // 
            // lbTargetFreeGB
            // 
            this.lbTargetFreeGB.Location = new System.Drawing.Point(264, 67);
            this.lbTargetFreeGB.Name = "lbTargetFreeGB";
            this.lbTargetFreeGB.Size = new System.Drawing.Size(60, 12);
            this.lbTargetFreeGB.TabIndex = 17;
            this.lbTargetFreeGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTargetUseGB
            // 
            this.lbTargetUseGB.Location = new System.Drawing.Point(266, 45);
            this.lbTargetUseGB.Name = "lbTargetUseGB";
            this.lbTargetUseGB.Size = new System.Drawing.Size(58, 12);
            this.lbTargetUseGB.TabIndex = 16;
            this.lbTargetUseGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTargetFreeBytes
            // 
            this.lbTargetFreeBytes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTargetFreeBytes.Location = new System.Drawing.Point(120, 67);
            this.lbTargetFreeBytes.Name = "lbTargetFreeBytes";
            this.lbTargetFreeBytes.Size = new System.Drawing.Size(115, 12);
            this.lbTargetFreeBytes.TabIndex = 15;
            this.lbTargetFreeBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTargetUseBytes
            // 
            this.lbTargetUseBytes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTargetUseBytes.Location = new System.Drawing.Point(120, 45);
            this.lbTargetUseBytes.Name = "lbTargetUseBytes";
            this.lbTargetUseBytes.Size = new System.Drawing.Size(115, 12);
            this.lbTargetUseBytes.TabIndex = 14;
            this.lbTargetUseBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItmTargetFreeSpace
            // 
            this.lbItmTargetFreeSpace.AutoSize = true;
            this.lbItmTargetFreeSpace.Location = new System.Drawing.Point(58, 67);
            this.lbItmTargetFreeSpace.Name = "lbItmTargetFreeSpace";
            this.lbItmTargetFreeSpace.Size = new System.Drawing.Size(52, 12);
            this.lbItmTargetFreeSpace.TabIndex = 10;
            this.lbItmTargetFreeSpace.Text = "空き領域:";
            // 
            // lbItmTargetUseSpace
            // 
            this.lbItmTargetUseSpace.AutoSize = true;
            this.lbItmTargetUseSpace.Location = new System.Drawing.Point(56, 45);
            this.lbItmTargetUseSpace.Name = "lbItmTargetUseSpace";
            this.lbItmTargetUseSpace.Size = new System.Drawing.Size(55, 12);
            this.lbItmTargetUseSpace.TabIndex = 9;
            this.lbItmTargetUseSpace.Text = "使用領域:";
            // 
            // gbStatus
            // 
            this.gbStatus.Controls.Add(this.groupBox2);
            this.gbStatus.Controls.Add(this.lbCurrentStatus);
            this.gbStatus.Location = new System.Drawing.Point(23, 79);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(383, 38);
            this.gbStatus.TabIndex = 4;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "状態";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(2, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 63);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "状態";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "現在待機中です。";
            // 
            // lbCurrentStatus
            // 
            this.lbCurrentStatus.AutoSize = true;
            this.lbCurrentStatus.Location = new System.Drawing.Point(16, 18);
            this.lbCurrentStatus.Name = "lbCurrentStatus";
            this.lbCurrentStatus.Size = new System.Drawing.Size(47, 12);
            this.lbCurrentStatus.TabIndex = 5;
            this.lbCurrentStatus.Text = "待機中...";
            // 
            // lbExpSummary
            // 
            this.lbExpSummary.AutoSize = true;
            this.lbExpSummary.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbExpSummary.Location = new System.Drawing.Point(20, 12);
            this.lbExpSummary.Name = "lbExpSummary";
            this.lbExpSummary.Size = new System.Drawing.Size(273, 12);
            this.lbExpSummary.TabIndex = 14;
            this.lbExpSummary.Text = "ecoMinder/FEの実行情報やドライブ情報を表示します。";
            // 
            // uc_summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gbLastResult);
            this.Controls.Add(this.lbSettings);
            this.Controls.Add(this.gbStatus);
            this.Controls.Add(this.cbSettings);
            this.Controls.Add(this.gbNextSchedules);
            this.Controls.Add(this.gbDriveInfo);
            this.Controls.Add(this.lbExpSummary);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(446, 544);
            this.Load += new System.EventHandler(this.uc_summary_Load);
            this.gbLastResult.ResumeLayout(false);
            this.gbLastResult.PerformLayout();
            this.gbNextSchedules.ResumeLayout(false);
            this.gbNextSchedules.PerformLayout();
            this.gbDriveInfo.ResumeLayout(false);
            this.gbDriveInfo.PerformLayout();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbLastResult;
        private System.Windows.Forms.Label lbLastAnalysisDate;
        private System.Windows.Forms.Label lbItmLastMovement;
        private System.Windows.Forms.Label lbItmLastAnalysis;
        private System.Windows.Forms.GroupBox gbNextSchedules;
        private System.Windows.Forms.Label lbNextAnalysisDate;
        private System.Windows.Forms.Label lbItmNextAnalysis;
        private System.Windows.Forms.GroupBox gbDriveInfo;
        private System.Windows.Forms.Label lbTargetFreeGB;
        private System.Windows.Forms.Label lbTargetUseGB;
        private System.Windows.Forms.Label lbTargetFreeBytes;
        private System.Windows.Forms.Label lbTargetUseBytes;
        private System.Windows.Forms.Label lbItmTargetFreeSpace;
        private System.Windows.Forms.Label lbItmTargetUseSpace;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbExpSummary;
        private System.Windows.Forms.TextBox txKeepFolderPath;
        private System.Windows.Forms.Label lbItmKeepFolder;
        private System.Windows.Forms.Label lbKeepFreeGB;
        private System.Windows.Forms.Label lbKeepUseGB;
        private System.Windows.Forms.Label lbKeepFreeBytes;
        private System.Windows.Forms.Label lbKeepUseBytes;
        private System.Windows.Forms.Label lbItmKeepFreeSpace;
        private System.Windows.Forms.Label lbItmKeepUseSpace;
        private System.Windows.Forms.TextBox txTargetFolderPath;
        private System.Windows.Forms.Label lbItmTargetFolder;
        private System.Windows.Forms.Label lbSettings;
        private System.Windows.Forms.ComboBox cbSettings;
        private System.Windows.Forms.Label lbNextMoveTime;
        private System.Windows.Forms.Label lbItmNextMovement;
        private System.Windows.Forms.Label lbLastMoveDate;
        private System.Windows.Forms.Label lbByte2;
        private System.Windows.Forms.Label lbByte1;
        private System.Windows.Forms.Label lbByte4;
        private System.Windows.Forms.Label lbByte3;
        public System.Windows.Forms.Label lbCurrentStatus;
        private System.Windows.Forms.Label lbGB1;
        private System.Windows.Forms.Label lbGB4;
        private System.Windows.Forms.Label lbGB3;
        private System.Windows.Forms.Label lbGB2;
        private System.Windows.Forms.Label lbWarnDriveInfo;
    }
}
