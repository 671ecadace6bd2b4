/*
 * A settings user control that hosts a sub control inside its main panel and moves configuration
 * between that sub control and the service client. The constructor builds the client, config
 * object and sub control, then loads the configuration. myLoad reloads the configuration and
 * pushes it into the checkbox and the sub control. The checkbox switches the sub control between
 * simple and detailed display and keeps the shared mode flag in CDataCommon in step. Saving
 * validates paths in the sub control, copies its values into the shared config, sends it through
 * the client and reloads on success.
 */
using System;
using System.Windows.Forms;
using emFE_com_Message;
using emFE_com_Trace;
using emFE_gui_MainWindow.Class;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using System.Reflection;

namespace emFE_gui_MainWindow
{
    public partial class uc_kihon : UserControl
    {
        #region フィールド
        /// <summary>
        /// Used as the trace tag and, via the designer code, as this control's Name.
        /// </summary>
        private const string m_className = nameof(uc_kihon);
        #endregion

        #region プロパティ
        CTrace TraceOBJ;

        CClient client;
        /// <summary>
        /// This one instance is shared. myLoad overwrites it by ref, myUpdate fills it from the sub
        /// control and sends it, and checkConfigChange compares against it.
        /// </summary>
        CConfig config;

        /// <summary>
        /// Created before InitializeComponent but added to the panel only afterwards.
        /// </summary>
        uc_kihon_sub sub;
        #endregion

        #region 新規に追加するメソッド

        public uc_kihon()
        {
            TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            this.client = new CClient();
            this.config = new CConfig();

            this.sub = new uc_kihon_sub();   // 基本サブコントール生成

            // Must run before panel_kihon_main and checkBox_koudo are used below, because the
            // designer method creates them.
            InitializeComponent();

            // コンフィグ情報取得
            client.GetConfiguration(ref this.config);
            // メインパネルにサブコントロールをポジショニング
            panel_kihon_main.Controls.Clear();
            // Clearing first makes the sub control the panel's only child.
            panel_kihon_main.Controls.Add(sub);

            // 一般モード
            if (!checkBox_koudo.Checked)
            {
                // Only in advanced mode can the Tab key move focus into the sub control.
                sub.TabStop = false;
            }
            // 高度モード
            else
            {
                sub.TabStop = true;
            }

        }

        /// <summary>
        /// 各コントロール設定処理
        /// </summary>
        public void myLoad()
        {
            CTrace Trace = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                // コンフィグ情報取得（他の画面で保存された設定を上書きしないよう、表示のたびに取得する）
                client.GetConfiguration(ref this.config);
                // Setting the checkbox raises CheckedChanged when the value differs, so the sub
                // control's display mode is updated before sub.setDisp loads the data.
                setDisp();
                // 基本サブコントロールデータ設定
                sub.setDisp(config);
            }
            catch (Exception ex)
            {
                // A load failure is fatal. It is logged, message 2044 is shown, and the process
                // ends with exit code 0.
                Trace.Error(CMessage.CS_GetMessage(2044, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(2044, ex.Message),
                    Properties.Resources.dlg_exp_bar_err,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 画面表示データ設定処理（一般設定の高度モード情報を表示する）
        /// </summary>
        private void setDisp()
        {
            checkBox_koudo.Checked = CDataCommon.Koudo;
        }

        /// <summary>
        /// 一般モード設定処理
        /// </summary>
        private void checkBox_koudo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_koudo.Checked)
            {
                // サブコントロール表示モードを詳細に変更（Expired期間と設定ファイルを表示）
                sub.ShowDetail = true;
                // Recording the mode in CDataCommon lets setDisp restore it on the next myLoad.
                CDataCommon.Koudo = true;

                // サブタブを有効に
                sub.TabStop = true;
            }
            else
            {
                // サブコントロール表示モードを簡易に変更（Expired期間のみ表示）
                sub.ShowDetail = false;
                CDataCommon.Koudo = false;

                sub.TabStop = false;
            }
         }

        /// <summary>
        /// 情報更新処理
        /// </summary>
        /// <returns></returns>
        private bool myUpdate()
        {
            CTrace Trace = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The sub control's values are copied into the shared config before sending. A
                // nonzero result from PutConfiguration counts as failure, and button_save_Click
                // reports it.
                sub.getDisp(ref config);
                if (0 != client.PutConfiguration(this.config))
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                // The exception is reported with message 2015. Returning false then makes the
                // caller show its own failure message as well.
                Trace.Error(CMessage.CS_GetMessage(2015, ex.Message));
                MessageBox.Show(CMessage.CS_GetMessage(2015, ex.Message), 
                        Properties.Resources.dlg_exp_bar_err,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // パスデータ正常性チェック
            int result = this.sub.inputPathCheck();
            // 一般モードから来た場合は、高度モードに切り替えて再表示
            if (!checkBox_koudo.Checked)
            {
                // The switch happens before the check result is acted on, so even when validation
                // fails the user is left in the detailed view.
                checkBox_koudo.Checked = true;
            }
            // パスデータ設定NG
            switch (result)
            {
                // Each negative code from inputPathCheck has its own message and aborts the save.
                // Any other value falls through to saving. For example, -2 shows message 2047 and
                // nothing is sent.
                case -1:
                    MessageBox.Show(CMessage.CS_GetMessage(2046),
                            Properties.Resources.dlg_exp_bar_err,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                case -2:
                    MessageBox.Show(CMessage.CS_GetMessage(2047),
                                Properties.Resources.dlg_exp_bar_err,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                case -3:
                    MessageBox.Show(CMessage.CS_GetMessage(2048),
                                Properties.Resources.dlg_exp_bar_err,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                   case -4:
                    MessageBox.Show(CMessage.CS_GetMessage(2059),
                                Properties.Resources.dlg_exp_bar_err,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                default:
                    break;
            }

            // The success text combines messages 2051 and 2037. The failure text uses 2051 and
            // 2038.
            if (myUpdate())
            {
                MessageBox.Show(CMessage.CS_GetMessage(2051) + CMessage.CS_GetMessage(2037),
                            Properties.Resources.dlg_exp_bar_kakunin,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                // myLoad fetches the configuration again from the service and redisplays it.
                myLoad();
            }
            else
            {
                MessageBox.Show(CMessage.CS_GetMessage(2051) + CMessage.CS_GetMessage(2038),
                            Properties.Resources.dlg_exp_bar_err,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return;
        }

        /// <summary>
        /// 設定画面項目の変更状態チェック処理
        /// </summary>
        /// <returns>true：設定変更あり　false：設定変更なし</returns>
        public bool checkConfigChange()
        {
            // 設定画面項目の変更チェック
            if (this.sub.checkConfigChangeSub(config))
            {
                // The sub control decides whether its shown values differ from the config last
                // loaded or saved.
                return true;
            }

            return false;
        }
        #endregion
    }
}
