/*
 * A user control with one execute button that starts an immediate distinguish run through a client
 * object and keeps the button's enabled state in step with the server status. Clicking the button
 * picks a settings ID from the shared setting state, asks the client to run, and shows an error
 * dialog if the call returns -1. It then calls JikkouControlByStatus, which queries the current
 * status and enables or disables the button to match.
 */
using System.ComponentModel;

using System;
using System.Reflection;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Message;
using emFE_com_Trace;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Properties;
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// 実行
    /// </summary>
    public class uc_jikkou_sub_now : UserControl
    {
        /// <summary>
        /// Used both as the class name in trace entries and as the control's Name.
        /// </summary>
        private const string m_className = "uc_jikkou_sub_now";

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 実行ボタン
        /// </summary>
        public Button btn_jikkou;

        /// <summary>
        /// トレース
        /// </summary>
        private CTrace TraceObj = new CTrace("uc_jikkou_sub_now", MethodBase.GetCurrentMethod().Name);

        /// <summary>
        /// client.dllのチェックツール取得clientを使用(ステータス取得用)
        /// </summary>
        private CClient client = new CClient();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc_jikkou_sub_now()
        {
            // Creates btn_jikkou and wires its click handler; JikkouControlByStatus uses
            // btn_jikkou, so it must not run before this.
            InitializeComponent();

        }
        #endregion

        #region 実行ボタン制御

        /// <summary>
        /// 実行ボタンの制御を行う
        /// </summary>
        public void JikkouControlByStatus()
        {
            //トレース情報
            CTrace trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            //判定ステータス用
            E_ServerStatus judgeStatus = E_ServerStatus.None;

            //ステータス取得
            if (this.client.GetDistinguishStatus(CComFunc.getNowSettingEnum(), ref judgeStatus) == (int)E_ReturnValue.RET_OK)
            {
                // Reached only when the status query returned RET_OK, so judgeStatus holds a value
                // read from the client.
                switch (judgeStatus)
                {
                    // A distinguish run is in progress, so the button is disabled to stop another
                    // run being started from here.
                    case E_ServerStatus.ExecutingDistinguish:
                        //判定実施中
                        this.btn_jikkou.Enabled = false;
                        break;
                    case E_ServerStatus.ExecutingAnalyze:
                        //情報更新中
                        this.btn_jikkou.Enabled = false;
                        break;
                    // An unknown status still enables the button, the same as the default branch
                    // below.
                    case E_ServerStatus.None:
                        //不明
                        this.btn_jikkou.Enabled = true;
                        break;
                    default:
                        this.btn_jikkou.Enabled = true;
                        break;
                }
            }
            else
            {

                //エラーメッセージ
                trace.Error(CMessage.CS_GetMessage((int)E_SYSTEM_CODE.EMFE_SERVER_STATUS_ERR));
                // If the status cannot be read, the button is disabled instead of guessing the
                // server state.
                this.btn_jikkou.Enabled = false;

            }

        }
        #endregion
        #region クリック

        /// <summary>
        /// クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_jikkou_Click(object sender, System.EventArgs e)
        {

            //トレース情報
            CTrace trace = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

            //設定ＩＤ
            E_SettingsID e_Set = E_SettingsID.Settings1;

            //＊＊設定状況を判定＊＊
            if (CDataCommon.SetteiJyokyo == E_Settei.setting1)
            {
                e_Set = E_SettingsID.Settings1;
            }

            //＊＊即時判定の実行＊＊
            trace.Event (CMessage.CS_GetMessage(2012));
            // Only a return of -1 is treated as failure. In either case, the button state is
            // refreshed from the server status afterwards.
            if (-1 == this.client.ExecuteDistinguishImmediate(e_Set)) //エラー表示
            {
                //エラーメッセージ
                trace.Error(CMessage.CS_GetMessage(2039));
                // The error text goes to both the trace and a modal dialog, whose title comes from
                // resources.
                MessageBox.Show(CMessage.CS_GetMessage(2039), Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // フォームの制御
            //実行ボタンの制御を行う
            this.JikkouControlByStatus();

        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are freed only on the managed-dispose path and only if any were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_jikkou = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_jikkou
            // 
            this.btn_jikkou.Location = new System.Drawing.Point(22, 17);
            this.btn_jikkou.Name = "btn_jikkou";
            this.btn_jikkou.Size = new System.Drawing.Size(75, 23);
            this.btn_jikkou.TabIndex = 0;
            this.btn_jikkou.Text = "実行";
            this.btn_jikkou.UseVisualStyleBackColor = true;
            this.btn_jikkou.Click += new System.EventHandler(this.btn_jikkou_Click);
            // 
            // uc_jikkou_sub_now
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_jikkou);
            this.Name = m_className;
            this.Size = new System.Drawing.Size(320, 189);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
