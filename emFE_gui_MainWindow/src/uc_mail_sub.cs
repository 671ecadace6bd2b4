/*
 * A Windows Forms user control for editing mail-notification settings. SetDisp copies a CConfig
 * into its check boxes and text boxes, and getDisp writes the control values back into the same
 * CConfig. Two CheckedChanged handlers, wired in InitializeComponent, manage which fields are
 * enabled. The master check box turns the three lower groups on or off, and the SMTP-auth check
 * box does the same for the login fields. Both transfer methods read controls that
 * InitializeComponent creates, so the constructor must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using emFE_com_Trace;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    public class uc_mail_sub : UserControl
    {
        const string m_className = "uc_mail_sub";
        /// <summary>
        /// Field initializers run inside the constructor, so this trace object records the
        /// constructor's method name rather than a named method's.
        /// </summary>
        CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
        CClient client = new CClient();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbSendMail;
        private System.Windows.Forms.GroupBox gbMailItem;
        private System.Windows.Forms.GroupBox gbMailAddress;
        private System.Windows.Forms.GroupBox gbSMTPServer;
        private System.Windows.Forms.CheckBox cbLicenseWarning;
        private System.Windows.Forms.CheckBox cbMailWarning;
        private System.Windows.Forms.CheckBox cbMailComplete;
        private System.Windows.Forms.TextBox txToMailAddress1;
        private System.Windows.Forms.Label lbToMailAddress1;
        private System.Windows.Forms.TextBox txFromMailAddress;
        private System.Windows.Forms.Label lbFromMailAddress;
        private System.Windows.Forms.TextBox txPortNo;
        private System.Windows.Forms.Label lbPortNo;
        private System.Windows.Forms.TextBox txServerName;
        private System.Windows.Forms.Label lbServerName;
        private System.Windows.Forms.TextBox txToMailAddress3;
        private System.Windows.Forms.Label lbToMailAddress3;
        private System.Windows.Forms.TextBox txToMailAddress2;
        private System.Windows.Forms.Label lbToMailAddress2;
        private System.Windows.Forms.CheckBox cbSMTPAuth;
        private System.Windows.Forms.TextBox txLoginPassword;
        private System.Windows.Forms.TextBox txLoginId;
        private System.Windows.Forms.Label lb_LoginPassword;
        private System.Windows.Forms.Label lbLoginId;
        private System.Windows.Forms.CheckBox cbSendMail;
        private System.Windows.Forms.CheckBox cbMailError;
        private System.Windows.Forms.Button btSendTest;
        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; on the finalizer path, managed
            // components are left alone and only the base cleanup runs.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds every control and wires the event handlers. The three lower groups and the login
        /// fields start disabled, and the port box starts at "25". SuspendLayout and ResumeLayout
        /// batch the layout work so positions are computed once at the end.
        /// </summary>
        void InitializeComponent()
        {
            this.gbSendMail = new System.Windows.Forms.GroupBox();
            this.cbSendMail = new System.Windows.Forms.CheckBox();
            this.gbMailItem = new System.Windows.Forms.GroupBox();
            this.cbLicenseWarning = new System.Windows.Forms.CheckBox();
            this.cbMailError = new System.Windows.Forms.CheckBox();
            this.cbMailWarning = new System.Windows.Forms.CheckBox();
            this.cbMailComplete = new System.Windows.Forms.CheckBox();
            this.gbMailAddress = new System.Windows.Forms.GroupBox();
            this.txToMailAddress3 = new System.Windows.Forms.TextBox();
            this.lbToMailAddress3 = new System.Windows.Forms.Label();
            this.txToMailAddress2 = new System.Windows.Forms.TextBox();
            this.lbToMailAddress2 = new System.Windows.Forms.Label();
            this.txToMailAddress1 = new System.Windows.Forms.TextBox();
            this.lbToMailAddress1 = new System.Windows.Forms.Label();
            this.txFromMailAddress = new System.Windows.Forms.TextBox();
            this.lbFromMailAddress = new System.Windows.Forms.Label();
            this.gbSMTPServer = new System.Windows.Forms.GroupBox();
            this.btSendTest = new System.Windows.Forms.Button();
            this.lb_LoginPassword = new System.Windows.Forms.Label();
            this.lbLoginId = new System.Windows.Forms.Label();
            this.txLoginPassword = new System.Windows.Forms.TextBox();
            this.txLoginId = new System.Windows.Forms.TextBox();
            this.cbSMTPAuth = new System.Windows.Forms.CheckBox();
            this.txPortNo = new System.Windows.Forms.TextBox();
            this.lbPortNo = new System.Windows.Forms.Label();
            this.txServerName = new System.Windows.Forms.TextBox();
            this.lbServerName = new System.Windows.Forms.Label();
            this.gbSendMail.SuspendLayout();
            this.gbMailItem.SuspendLayout();
            this.gbMailAddress.SuspendLayout();
            this.gbSMTPServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSendMail
            // 
            this.gbSendMail.Controls.Add(this.cbSendMail);
            this.gbSendMail.Location = new System.Drawing.Point(15, 4);
            this.gbSendMail.Name = "gbSendMail";
            this.gbSendMail.Size = new System.Drawing.Size(389, 45);
            this.gbSendMail.TabIndex = 0;
            this.gbSendMail.TabStop = false;
            this.gbSendMail.Text = "メール通知";
            // 
            // cbSendMail
            // 
            this.cbSendMail.AutoSize = true;
            this.cbSendMail.Location = new System.Drawing.Point(18, 18);
            this.cbSendMail.Name = "cbSendMail";
            this.cbSendMail.Size = new System.Drawing.Size(104, 16);
            this.cbSendMail.TabIndex = 0;
            this.cbSendMail.Text = "メール通知を行う";
            this.cbSendMail.UseVisualStyleBackColor = true;
            this.cbSendMail.CheckedChanged += new System.EventHandler(this.cbSendMail_CheckedChanged);
            // 
            // gbMailItem
            // 
            this.gbMailItem.Controls.Add(this.cbLicenseWarning);
            this.gbMailItem.Controls.Add(this.cbMailError);
            this.gbMailItem.Controls.Add(this.cbMailWarning);
            this.gbMailItem.Controls.Add(this.cbMailComplete);
            this.gbMailItem.Enabled = false;
            this.gbMailItem.Location = new System.Drawing.Point(15, 55);
            this.gbMailItem.Name = "gbMailItem";
            this.gbMailItem.Size = new System.Drawing.Size(389, 94);
            this.gbMailItem.TabIndex = 1;
            this.gbMailItem.TabStop = false;
            this.gbMailItem.Text = "通知項目";
            // 
            // cbLicenseWarning
            // 
            this.cbLicenseWarning.AutoSize = true;
            this.cbLicenseWarning.Location = new System.Drawing.Point(18, 74);
            this.cbLicenseWarning.Name = "cbLicenseWarning";
            this.cbLicenseWarning.Size = new System.Drawing.Size(140, 16);
            this.cbLicenseWarning.TabIndex = 2;
            this.cbLicenseWarning.Text = "ライセンス切れ警告通知";
            this.cbLicenseWarning.UseVisualStyleBackColor = true;
            // 
            // cbMailError
            // 
            this.cbMailError.AutoSize = true;
            this.cbMailError.Location = new System.Drawing.Point(18, 54);
            this.cbMailError.Name = "cbMailError";
            this.cbMailError.Size = new System.Drawing.Size(133, 16);
            this.cbMailError.TabIndex = 1;
            this.cbMailError.Text = "ファイル移動エラー通知";
            this.cbMailError.UseVisualStyleBackColor = true;
            // 
            // cbMailWarning
            // 
            this.cbMailWarning.AutoSize = true;
            this.cbMailWarning.Location = new System.Drawing.Point(18, 35);
            this.cbMailWarning.Name = "cbMailWarning";
            this.cbMailWarning.Size = new System.Drawing.Size(130, 16);
            this.cbMailWarning.TabIndex = 1;
            this.cbMailWarning.Text = "ファイル移動警告通知";
            this.cbMailWarning.UseVisualStyleBackColor = true;
            // 
            // cbMailComplete
            // 
            this.cbMailComplete.AutoSize = true;
            this.cbMailComplete.Location = new System.Drawing.Point(18, 15);
            this.cbMailComplete.Name = "cbMailComplete";
            this.cbMailComplete.Size = new System.Drawing.Size(130, 16);
            this.cbMailComplete.TabIndex = 0;
            this.cbMailComplete.Text = "ファイル移動完了通知";
            this.cbMailComplete.UseVisualStyleBackColor = true;
            // 
            // gbMailAddress
            // 
            this.gbMailAddress.Controls.Add(this.txToMailAddress3);
            this.gbMailAddress.Controls.Add(this.lbToMailAddress3);
            this.gbMailAddress.Controls.Add(this.txToMailAddress2);
            this.gbMailAddress.Controls.Add(this.lbToMailAddress2);
            this.gbMailAddress.Controls.Add(this.txToMailAddress1);
            this.gbMailAddress.Controls.Add(this.lbToMailAddress1);
            this.gbMailAddress.Controls.Add(this.txFromMailAddress);
            this.gbMailAddress.Controls.Add(this.lbFromMailAddress);
            this.gbMailAddress.Enabled = false;
            this.gbMailAddress.Location = new System.Drawing.Point(15, 157);
            this.gbMailAddress.Name = "gbMailAddress";
            this.gbMailAddress.Size = new System.Drawing.Size(389, 117);
            this.gbMailAddress.TabIndex = 2;
            this.gbMailAddress.TabStop = false;
            this.gbMailAddress.Text = "メールアドレス";
            // 
            // txToMailAddress3
            // 
            this.txToMailAddress3.Location = new System.Drawing.Point(135, 92);
            this.txToMailAddress3.Name = "txToMailAddress3";
            this.txToMailAddress3.Size = new System.Drawing.Size(220, 19);
            this.txToMailAddress3.TabIndex = 7;
            // 
            // lbToMailAddress3
            // 
            this.lbToMailAddress3.AutoSize = true;
            this.lbToMailAddress3.Location = new System.Drawing.Point(16, 94);
            this.lbToMailAddress3.Name = "lbToMailAddress3";
            this.lbToMailAddress3.Size = new System.Drawing.Size(117, 12);
            this.lbToMailAddress3.TabIndex = 6;
            this.lbToMailAddress3.Text = "送信先メールアドレス3：";
            // 
            // txToMailAddress2
            // 
            this.txToMailAddress2.Location = new System.Drawing.Point(135, 67);
            this.txToMailAddress2.Name = "txToMailAddress2";
            this.txToMailAddress2.Size = new System.Drawing.Size(220, 19);
            this.txToMailAddress2.TabIndex = 5;
            this.txToMailAddress2.TextChanged += new System.EventHandler(this.txToMailAddress2_TextChanged);
            // 
            // lbToMailAddress2
            // 
            this.lbToMailAddress2.AutoSize = true;
            this.lbToMailAddress2.Location = new System.Drawing.Point(16, 69);
            this.lbToMailAddress2.Name = "lbToMailAddress2";
            this.lbToMailAddress2.Size = new System.Drawing.Size(117, 12);
            this.lbToMailAddress2.TabIndex = 4;
            this.lbToMailAddress2.Text = "送信先メールアドレス2：";
            // 
            // txToMailAddress1
            // 
            this.txToMailAddress1.Location = new System.Drawing.Point(135, 42);
            this.txToMailAddress1.Name = "txToMailAddress1";
            this.txToMailAddress1.Size = new System.Drawing.Size(220, 19);
            this.txToMailAddress1.TabIndex = 3;
            // 
            // lbToMailAddress1
            // 
            this.lbToMailAddress1.AutoSize = true;
            this.lbToMailAddress1.Location = new System.Drawing.Point(16, 44);
            this.lbToMailAddress1.Name = "lbToMailAddress1";
            this.lbToMailAddress1.Size = new System.Drawing.Size(117, 12);
            this.lbToMailAddress1.TabIndex = 2;
            this.lbToMailAddress1.Text = "送信先メールアドレス1：";
            // 
            // txFromMailAddress
            // 
            this.txFromMailAddress.Location = new System.Drawing.Point(135, 17);
            this.txFromMailAddress.Name = "txFromMailAddress";
            this.txFromMailAddress.Size = new System.Drawing.Size(220, 19);
            this.txFromMailAddress.TabIndex = 1;
            this.txFromMailAddress.TextChanged += new System.EventHandler(this.tbFromMailAddress_TextChanged);
            // 
            // lbFromMailAddress
            // 
            this.lbFromMailAddress.AutoSize = true;
            this.lbFromMailAddress.Location = new System.Drawing.Point(16, 20);
            this.lbFromMailAddress.Name = "lbFromMailAddress";
            this.lbFromMailAddress.Size = new System.Drawing.Size(111, 12);
            this.lbFromMailAddress.TabIndex = 0;
            this.lbFromMailAddress.Text = "送信元メールアドレス：";
            // 
            // gbSMTPServer
            // 
            this.gbSMTPServer.Controls.Add(this.btSendTest);
            this.gbSMTPServer.Controls.Add(this.lb_LoginPassword);
            this.gbSMTPServer.Controls.Add(this.lbLoginId);
            this.gbSMTPServer.Controls.Add(this.txLoginPassword);
            this.gbSMTPServer.Controls.Add(this.txLoginId);
            this.gbSMTPServer.Controls.Add(this.cbSMTPAuth);
            this.gbSMTPServer.Controls.Add(this.txPortNo);
            this.gbSMTPServer.Controls.Add(this.lbPortNo);
            this.gbSMTPServer.Controls.Add(this.txServerName);
            this.gbSMTPServer.Controls.Add(this.lbServerName);
            this.gbSMTPServer.Enabled = false;
            this.gbSMTPServer.Location = new System.Drawing.Point(15, 285);
            this.gbSMTPServer.Name = "gbSMTPServer";
            this.gbSMTPServer.Size = new System.Drawing.Size(389, 137);
            this.gbSMTPServer.TabIndex = 3;
            this.gbSMTPServer.TabStop = false;
            this.gbSMTPServer.Text = "SMTPサーバ";
            // 
            // btSendTest
            // 
            this.btSendTest.Location = new System.Drawing.Point(285, 110);
            this.btSendTest.Name = "btSendTest";
            this.btSendTest.Size = new System.Drawing.Size(70, 21);
            this.btSendTest.TabIndex = 13;
            this.btSendTest.Text = "テスト送信";
            this.btSendTest.UseVisualStyleBackColor = true;
            this.btSendTest.Click += new System.EventHandler(this.btSendTest_Click);
            // 
            // lb_LoginPassword
            // 
            this.lb_LoginPassword.AutoSize = true;
            this.lb_LoginPassword.Enabled = false;
            this.lb_LoginPassword.Location = new System.Drawing.Point(54, 85);
            this.lb_LoginPassword.Name = "lb_LoginPassword";
            this.lb_LoginPassword.Size = new System.Drawing.Size(94, 12);
            this.lb_LoginPassword.TabIndex = 12;
            this.lb_LoginPassword.Text = "ログインパスワード：";
            // 
            // lbLoginId
            // 
            this.lbLoginId.AutoSize = true;
            this.lbLoginId.Enabled = false;
            this.lbLoginId.Location = new System.Drawing.Point(54, 62);
            this.lbLoginId.Name = "lbLoginId";
            this.lbLoginId.Size = new System.Drawing.Size(58, 12);
            this.lbLoginId.TabIndex = 11;
            this.lbLoginId.Text = "ログインID：";
            this.lbLoginId.Click += new System.EventHandler(this.label_loginid_Click);
            // 
            // txLoginPassword
            // 
            this.txLoginPassword.Enabled = false;
            this.txLoginPassword.Location = new System.Drawing.Point(150, 82);
            this.txLoginPassword.Name = "txLoginPassword";
            this.txLoginPassword.Size = new System.Drawing.Size(205, 19);
            this.txLoginPassword.TabIndex = 10;
            // 
            // txLoginId
            // 
            this.txLoginId.Enabled = false;
            this.txLoginId.Location = new System.Drawing.Point(150, 59);
            this.txLoginId.Name = "txLoginId";
            this.txLoginId.Size = new System.Drawing.Size(205, 19);
            this.txLoginId.TabIndex = 9;
            // 
            // cbSMTPAuth
            // 
            this.cbSMTPAuth.AutoSize = true;
            this.cbSMTPAuth.Location = new System.Drawing.Point(38, 43);
            this.cbSMTPAuth.Name = "cbSMTPAuth";
            this.cbSMTPAuth.Size = new System.Drawing.Size(106, 16);
            this.cbSMTPAuth.TabIndex = 8;
            this.cbSMTPAuth.Text = "SMTP認証を行う";
            this.cbSMTPAuth.UseVisualStyleBackColor = true;
            this.cbSMTPAuth.CheckedChanged += new System.EventHandler(this.checkBox_smtpchk_CheckedChanged);
            // 
            // txPortNo
            // 
            this.txPortNo.Location = new System.Drawing.Point(315, 18);
            this.txPortNo.Name = "txPortNo";
            this.txPortNo.Size = new System.Drawing.Size(40, 19);
            this.txPortNo.TabIndex = 7;
            this.txPortNo.Text = "25";
            // 
            // lbPortNo
            // 
            this.lbPortNo.AutoSize = true;
            this.lbPortNo.Location = new System.Drawing.Point(256, 21);
            this.lbPortNo.Name = "lbPortNo";
            this.lbPortNo.Size = new System.Drawing.Size(63, 12);
            this.lbPortNo.TabIndex = 6;
            this.lbPortNo.Text = "ポート番号：";
            // 
            // txServerName
            // 
            this.txServerName.Location = new System.Drawing.Point(75, 18);
            this.txServerName.Name = "txServerName";
            this.txServerName.Size = new System.Drawing.Size(175, 19);
            this.txServerName.TabIndex = 5;
            // 
            // lbServerName
            // 
            this.lbServerName.AutoSize = true;
            this.lbServerName.Location = new System.Drawing.Point(16, 21);
            this.lbServerName.Name = "lbServerName";
            this.lbServerName.Size = new System.Drawing.Size(53, 12);
            this.lbServerName.TabIndex = 4;
            this.lbServerName.Text = "サーバ名：";
            // 
            // uc_mail_sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbSMTPServer);
            this.Controls.Add(this.gbMailAddress);
            this.Controls.Add(this.gbMailItem);
            this.Controls.Add(this.gbSendMail);
            this.Name = uc_mail_sub.m_className;
            this.Size = new System.Drawing.Size(448, 434);
            this.gbSendMail.ResumeLayout(false);
            this.gbSendMail.PerformLayout();
            this.gbMailItem.ResumeLayout(false);
            this.gbMailItem.PerformLayout();
            this.gbMailAddress.ResumeLayout(false);
            this.gbMailAddress.PerformLayout();
            this.gbSMTPServer.ResumeLayout(false);
            this.gbSMTPServer.PerformLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Initializes a new instance of the uc_mail_sub class.
        /// </summary>
        public uc_mail_sub() {

            InitializeComponent();
        }

        public Boolean SetDisp(CConfig config)
        {
            CTrace TraceOBJ = new CTrace(uc_mail_sub.m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Setting Checked raises CheckedChanged only when the value changes. Loading true
            // enables the three groups through cbSendMail_CheckedChanged; loading false leaves them
            // disabled as the designer set them.
            cbSendMail.Checked = config.IsSendMail;
            // These four only set check state; whether they can be clicked depends on gbMailItem,
            // which the line above enabled or left disabled.
            cbMailComplete.Checked = config.IsCompleteMail;
            cbMailWarning.Checked = config.IsWarningMail;
            cbMailError.Checked = config.IsErrorMail;
            cbLicenseWarning.Checked = config.IsLicenseMail;

            txFromMailAddress.Text = config.FromMailAddress;
            txToMailAddress1.Text = config.ToMailAdress1;
            txToMailAddress2.Text = config.ToMailAdress2;
            txToMailAddress3.Text = config.ToMailAdress3;

            txServerName.Text = config.SMTPServerName ;
            // The integer is shown as decimal text, for example 587 becomes "587", which getDisp
            // parses back.
            txPortNo.Text = config.SMTPPortNo.ToString();
            // The designer leaves this box unchecked with the login fields disabled, so loading
            // true enables them through checkBox_smtpchk_CheckedChanged.
            cbSMTPAuth.Checked = config.IsSMTPAuth ;
            txLoginId.Text = config.SMTPLoginID ;
            txLoginPassword.Text = config.SMTPPasswd ;

            return true;

        }

        /// <summary>
        /// Every field is overwritten, including the sub-settings of a disabled group, so the saved
        /// values are whatever the boxes currently hold.
        /// </summary>
        public Boolean getDisp(ref CConfig config)
        {

            config.IsSendMail = cbSendMail.Checked;
            config.IsCompleteMail = cbMailComplete.Checked;
            config.IsWarningMail = cbMailWarning.Checked;
            config.IsErrorMail = cbMailError.Checked;
            config.IsLicenseMail = cbLicenseWarning.Checked;

            config.FromMailAddress = txFromMailAddress.Text;
            config.ToMailAdress1 = txToMailAddress1.Text;
            config.ToMailAdress2 = txToMailAddress2.Text;
            config.ToMailAdress3 = txToMailAddress3.Text;

            config.SMTPServerName = txServerName.Text ;
            // Convert.ToInt32 throws FormatException for empty or non-numeric text and
            // OverflowException beyond the Int32 range. In that case the fields assigned above are
            // already changed and the ones below are not.
            config.SMTPPortNo =  Convert.ToInt32(txPortNo.Text);
            config.IsSMTPAuth = cbSMTPAuth.Checked ;
            config.SMTPLoginID = txLoginId.Text ;
            config.SMTPPasswd = txLoginPassword.Text ;
            return true;
        }

        /// <summary>
        /// Disabling a GroupBox greys out its children without changing their own Enabled values,
        /// so the login fields keep the state the auth box gave them.
        /// </summary>
        void cbSendMail_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSendMail.Checked)
            {
                gbMailItem.Enabled = true;
                gbMailAddress.Enabled = true;
                gbSMTPServer.Enabled = true;

            }
            else {

                gbMailItem.Enabled = false;
                gbMailAddress.Enabled = false;
                gbSMTPServer.Enabled = false;


            }
        }

        /// <summary>
        /// Keeps each label paired with its text box. These only become usable while gbSMTPServer
        /// itself is enabled.
        /// </summary>
        void checkBox_smtpchk_CheckedChanged(object sender, EventArgs e)
        {

            if (cbSMTPAuth.Checked)
            {
                lbLoginId.Enabled = true;
                txLoginId.Enabled = true;
                lb_LoginPassword.Enabled = true;
                txLoginPassword.Enabled = true;

            }
            else
            {
                lbLoginId.Enabled = false;
                txLoginId.Enabled = false;
                lb_LoginPassword.Enabled = false;
                txLoginPassword.Enabled = false;

            }

        }
        void btSendTest_Click(object sender, EventArgs e)
        {
            string msg;
            string TITLE = emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_kakunin;
            msg = emFE_gui_MainWindow.Properties.Resources.mail_msg_MailSendTest;
            

            // Shows an OK/Cancel question built from resource strings, and the method returns
            // after the dialog closes, whichever button was pressed.
            MessageBox.Show(msg, TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);


        }
        /// <summary>
        /// Subscribed in InitializeComponent, so deleting this method also requires deleting that
        /// subscription or the build fails.
        /// </summary>
        void tbFromMailAddress_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also subscribed in InitializeComponent, with the same removal constraint as the handler
        /// above.
        /// </summary>
        private void txToMailAddress2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the login-ID label's Click event in InitializeComponent.
        /// </summary>
        private void label_loginid_Click(object sender, EventArgs e)
        {

        }
    } //class

} //Namespace
