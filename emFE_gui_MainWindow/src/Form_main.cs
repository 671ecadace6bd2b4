/*
 * Runs the main window. A left-hand column of image buttons chooses which of ten screen controls
 * is shown in panel1, and iBtnState records which button is selected. Button images follow a
 * three-state scheme: resource 1 is normal, 2 is hover and 3 is selected. To switch screens, a
 * handler calls changeDisp to ask whether unconfirmed edits on the current screen may be dropped.
 * It then calls BtnImageChange before changing iBtnState, swaps the control in panel1 and starts
 * or stops the polling watchers of the bunseki, jikkou and seiri screens. The constructor sets up
 * tracing and starts a timer that refreshes the status bar through setStatusBar. Load reads the
 * version and license state and sets the button images from them, and FormClosing asks again when
 * edits are unconfirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using emFE_gui_MainWindow.Class;
using emFE_api_Client;
using emFE_api_InterfaceObj;
using emFE_com_Trace;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
    public partial class Form_main : Form
    {
        /// <summary>
        /// Service client shared by Load, which reads the license key through it, and by
        /// setStatusBar, which polls execution state and progress through it on every timer tick.
        /// </summary>
        CClient client = new CClient();
        /// <summary>
        /// Fallback version when the registry VERSION value cannot be read. The mail handlers also
        /// compare CDataCommon.VersionNo against it and stay inactive while the two are equal, so a
        /// missing registry version also leaves mail unavailable.
        /// </summary>
        private const string m_strDfVersionNo = "1.0";
        /// <summary>
        /// Fallback polling interval in milliseconds (60000 ms is one minute). It is used when the
        /// registry TERM value is missing or reads as zero.
        /// </summary>
        private const string m_strDfWatchTerm = "60000";                    //ミリ秒
        private const string m_className = "Form_main";
        /// <summary>
        /// Codes returned by GetPushKey for keys other than Tab; the handlers shown act only on the
        /// S_KEYTAB result.
        /// </summary>
        private const int m_iKeyDef = 0;
        private const int m_iKeyUp = 1;
        private const int m_iKeyDown = 2;
        /// <summary>
        /// Field initializers run inside the constructor, so the method name recorded here is the
        /// constructor's. setStatusBar declares its own local of the same name rather than using
        /// this one.
        /// </summary>
        private CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// Filled through out/ref by the registry and client calls. Because the field is static,
        /// its value is shared by every Form_main instance.
        /// </summary>
        private static String m_strLicenseKey;
        private static String m_strRegVersionNo;
        private static String m_strWatchTerm;
        /// <summary>
        /// The screens are created once in the constructor and reused. Switching back to a screen
        /// re-adds the same instance, so its fields survive between visits, and most handlers call
        /// myLoad again to refresh it.
        /// </summary>
        private uc_kihon objKihon;
        private uc_idou objIdou;
        private uc_seiri objSeiri;
        private uc_bunseki objBunseki;
        private uc_simulation objSimulation;
        /// <summary>
        /// The jikkou screen; it is shown by btn_jikkou and runs its own status watcher, which the
        /// switching handlers start and stop.
        /// </summary>
        private uc_jikkou objSchedule;
        private uc_mail objMail;
        private uc_repot objReport;
        private uc_license objLicense;
        private uc_summary objSummary;
        /// <summary>
        /// Id of the selected side button, one of the CDataCommon.S_BTN_* values. BtnImageChange
        /// sets it to S_BTN_ERR for a moment, and the caller must then assign the new id. Before
        /// Load runs it holds 0.
        /// </summary>
        int iBtnState;


        public Form_main()
        {
            // Must run first: WatchStatusRun below writes to the status labels, and those are
            // created here.
            InitializeComponent();
            //現在日時でログファイル名を作成
            string strLogFolder = CDefinition.CS_GetLogFolder();
            // Tracing is configured before the screens are constructed and before setStatusBar can
            // log a failure.
            CTrace.E_TRACE_LEVEL iTraceLevel = (CTrace.E_TRACE_LEVEL)CDefinition.CS_GetTraceLevel();
            CTrace.CS_Initialize("gui", strLogFolder, (int)iTraceLevel, false);

            objKihon = new uc_kihon();
            objIdou = new uc_idou();
            objBunseki = new uc_bunseki();
            objSimulation = new uc_simulation();
            objSchedule = new uc_jikkou();
            objSeiri = new uc_seiri();
            objReport = new uc_repot();
            objMail = new uc_mail();
            objLicense = new uc_license();
            // Gives the license screen a reference back to this form. The form exposes
            // toolStripStatusLabel_licence and the jikkou, mail, report and seiri buttons as
            // public fields.
            objLicense.ParentFormOBJ = this;
            objSummary = new uc_summary();
            //設定状況を初期化
            CDataCommon.SetteiJyokyo = E_Settei.setting1;
            //デフォルト値初期化

            //レジストリから監視間隔を取得
            int iRet = CComFunc.GetRegistryKey("SOFTWARE\\MeltaTra\\ecoMinder-FE\\", "TERM", out m_strWatchTerm);
            // A return of 0 means the TERM value was read. For example, a stored "30000" gives a
            // 30-second poll.
            if (iRet == 0)
            {
                // A zero interval is replaced because a WinForms Timer rejects an Interval below
                // 1. The stored value must be numeric text, because Convert.ToInt32 throws on
                // anything else.
                if (Convert.ToInt32(m_strWatchTerm) == 0)
                {
                    m_strWatchTerm = m_strDfWatchTerm;
                }
            }
            else
            {
                m_strWatchTerm = m_strDfWatchTerm;
            }
            // Runs from the constructor, so the status bar is filled once and the timer is running
            // before the form is first shown.
            WatchStatusRun();
        }

        private void Form_main_Load(object sender, EventArgs e)
        {
            // The basic-settings screen is the start screen. It is loaded here rather than through
            // btn_kihon1_Click, so no unsaved-change check or watcher handling runs at startup.
            panel1.Controls.Clear();
            panel1.Controls.Add(objKihon);
            objKihon.myLoad();
            // Starts with btn_kihon focused and shown with its selected image (resource 3), and
            // with iBtnState pointing at it. That state is what the Enter and hover handlers
            // compare against.
            this.ActiveControl = btn_kihon;
            iBtnState = CDataCommon.S_BTN_KIHON;
            btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon3;
            // Taking the side buttons out of the tab order keeps Tab from moving between screens.
            // Tab on btn_kihon instead turns on TabStop for the content area in
            // btn_kihon_PreviewKeyDown.
            btn_kihon.TabStop = false;
            btn_seiri.TabStop = false;
            btn_seiri.TabStop = false;
            btn_bunseki.TabStop = false;
            btn_simulation.TabStop = false;
            btn_jikkou.TabStop = false;
            btn_mail.TabStop = false;
            btn_report.TabStop = false;
            btn_licence.TabStop = false;
            btn_summary.TabStop = false;
            btn_idousettei.TabStop = false;
            btn_close.TabStop = false;


            //レジストリからバージョン情報を取得
            int iRet = CComFunc.GetRegistryKey("SOFTWARE\\MeltaTra\\ecoMinder-FE\\", "VERSION", out m_strRegVersionNo);
            // 0 means the VERSION value was read. Otherwise the version falls back to "1.0", which
            // also keeps the mail button inactive.
            if (iRet == 0)
            {
                CDataCommon.VersionNo = m_strRegVersionNo;
            }
            else
            {
                CDataCommon.VersionNo = m_strDfVersionNo;
            }

            // On a non-zero return, CDataCommon.LicenseKey keeps whatever value it had before.
            iRet = client.GetLicenseKey(ref m_strLicenseKey);
            if (iRet == 0)
            {
                CDataCommon.LicenseKey = m_strLicenseKey;
            }

            //ライセンス情報の取得
            emFE_com_License.CLicense.LicenseResult eLicense = emFE_com_License.CLicense.CS_GetLicenseStatus();
            // The report button always starts with its inactive image, whatever the license
            // result. Its click, hover and Enter handlers are all empty.
            btn_report.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_report_invalid;
            // Only a valid license switches the jikkou button to its normal image. In every other
            // branch it keeps the inactive image set in InitializeComponent.
            if (eLicense == emFE_com_License.CLicense.LicenseResult.NOERROR)
            {
                CDataCommon.VersionInfo = Properties.Resources.com_SystemNameClient + CDataCommon.VersionNo;
                btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou1;

                // ライセンスが無期限の場合
                if (emFE_com_License.CLicense.LicenseType.Equals('Z'))
                {
                    CDataCommon.LicenseTerm = Properties.Resources.license_msg_Infinite;
                    toolStripStatusLabel_licence.Text += CDataCommon.LicenseTerm;
                }
                // 有効期限内
                else
                {
                    // A time-limited license shows the term supplied by the license library after
                    // the same prefix.
                    CDataCommon.LicenseTerm = emFE_com_License.CLicense.LicenseTerm;
                    toolStripStatusLabel_licence.Text += emFE_com_License.CLicense.LicenseTerm;
                }

            }
            // ハードディスク等のハードウェアコピー
            else if (eLicense == emFE_com_License.CLicense.LicenseResult.INVALID_LICENSE)
            {
                // Unlike the valid case, the label text is replaced with = here, not appended, so
                // the designer prefix is dropped.
                CDataCommon.VersionInfo = Properties.Resources.com_SystemNameClient + CDataCommon.VersionNo;
                CDataCommon.LicenseTerm = Properties.Resources.license_msg_invalid;
                toolStripStatusLabel_licence.Text = CDataCommon.LicenseTerm;
            }
            else
            {
                // Only these four results show an error box. Any other non-valid result skips the
                // dialog and goes straight to the unregistered status below. Both
                // LICLIB_INVALID_SYSTEMTIME and REVOCATION_UNKNOWN show message 3012.
                switch (eLicense)
                {
                    case emFE_com_License.CLicense.LicenseResult.NO_LICENSE:
                        //ライセンスが見つからないというメッセージを出力　exeと同じフォルダにライセンスファイルがありません。アプリケーションを終了します。
                        MessageBox.Show(CMessage.CS_GetMessage(3009), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case emFE_com_License.CLicense.LicenseResult.REVOKED:
                        MessageBox.Show(CMessage.CS_GetMessage(3013), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //"試用期間はエラー"メッセージ出力
                        break;
                    case emFE_com_License.CLicense.LicenseResult.LICLIB_INVALID_SYSTEMTIME:
                        MessageBox.Show(CMessage.CS_GetMessage(3012), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //"日付エラー" メッセージ出力
                        break;
                    case emFE_com_License.CLicense.LicenseResult.REVOCATION_UNKNOWN:
                        MessageBox.Show(CMessage.CS_GetMessage(3012), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //"プロダクトエラー" メッセージ出力
                        break;
                }
                // Every result other than NOERROR and INVALID_LICENSE ends with the unregistered
                // license text in the status bar.
                CDataCommon.VersionInfo = Properties.Resources.com_SystemNameClient + CDataCommon.VersionNo;
                CDataCommon.LicenseTerm = Properties.Resources.license_msg_unregist;
                toolStripStatusLabel_licence.Text = CDataCommon.LicenseTerm;

            }
        }

        /// <summary>
        /// Typical switch handler. Clicking the button that is already selected does nothing, so
        /// the screen is not reloaded. For example, when moving from bunseki with unconfirmed
        /// edits, changeDisp shows the prompt. If the user cancels, focus goes back to btn_bunseki
        /// and nothing changes. If the user confirms, the switch proceeds.
        /// </summary>
        private void btn_kihon1_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_KIHON)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    // Returns focus to the current button. Its Enter handler then sees iBtnState
                    // unchanged and does not fire another switch.
                    setActiveControl(iBtnState);
                    return;
                }
                // Must run while iBtnState still holds the old id, because BtnImageChange uses it
                // to pick which button to reset to its normal image.
                BtnImageChange(CDataCommon.S_BTN_KIHON);
                iBtnState = CDataCommon.S_BTN_KIHON;
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon3;
                // Clearing the panel first keeps exactly one screen inside panel1.
                panel1.Controls.Clear();
                panel1.Controls.Add(objKihon);
                objKihon.myLoad();
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        /// <summary>
        /// The hover and click handlers for this button are named btn_dousasettei_*, but they are
        /// wired to btn_idousettei in InitializeComponent.
        /// </summary>
        private void btn_idousettei_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_IDOUSETTEI)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_IDOUSETTEI);
                iBtnState = CDataCommon.S_BTN_IDOUSETTEI;
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objIdou);
                objIdou.myLoad();
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        private void btn_bunseki_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_BUNSEKI)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_BUNSEKI);
                iBtnState = CDataCommon.S_BTN_BUNSEKI;
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objBunseki);
                objBunseki.myLoad();
                //Eventログ解析画面を監視中ではないならば、監視を開始する。
                if (!objBunseki.m_IsInquiry)
                {
                    objBunseki.StartBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        /// <summary>
        /// Same switch sequence as btn_kihon1_Click. The simulation screen does not poll, so all
        /// three watchers are stopped.
        /// </summary>
        private void btn_simulation_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_SIMULATION)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_SIMULATION);
                iBtnState = CDataCommon.S_BTN_SIMULATION;
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objSimulation);
                objSimulation.myLoad();
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        private void btn_jikkou_Click(object sender, EventArgs e)
        {
            // ライセンス許諾ならば対象
            if (!emFE_com_License.CLicense.IsValidLicense)
            {
                return;
            }

            if (iBtnState != CDataCommon.S_BTN_JIKKOU)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_JIKKOU);
                iBtnState = CDataCommon.S_BTN_JIKKOU;
                btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objSchedule);
                objSchedule.myLoad();
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ではないならば、監視を開始する。
                if (!objSchedule.m_IsInquiry)
                {
                    objSchedule.StartJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        /// <summary>
        /// Does nothing, so no handler in this form ever sets iBtnState to S_BTN_SEIRI.
        /// </summary>
        private void btn_seiri_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing, so no handler in this form ever sets iBtnState to S_BTN_REPORT.
        /// </summary>
        private void btn_report_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike the other switch handlers, this one does not call myLoad; the license screen is
        /// only re-added.
        /// </summary>
        private void btn_licence_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_LICENCE)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_LICENCE);
                iBtnState = CDataCommon.S_BTN_LICENCE;
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objLicense);
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        private void btn_mail_Click(object sender, EventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                panel1.Controls.Clear();
                panel1.Controls.Add(objMail);
            }
        }

        /// <summary>
        /// Same switch sequence as btn_kihon1_Click. The summary screen does not poll, so all three
        /// watchers are stopped.
        /// </summary>
        private void btn_summary_Click(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_SUMMARY)
            {
                //遷移先及び遷移前の情報をチェック
                if (!changeDisp(iBtnState))
                {
                    setActiveControl(iBtnState);
                    return;
                }
                BtnImageChange(CDataCommon.S_BTN_SUMMARY);
                iBtnState = CDataCommon.S_BTN_SUMMARY;
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary3;
                panel1.Controls.Clear();
                panel1.Controls.Add(objSummary);
                objSummary.myLoad();
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        /// <summary>
        /// Puts the image of the currently selected button back to normal and sets iBtnState to
        /// S_BTN_ERR. The caller must assign the new id afterwards. For example, moving from KIHON
        /// to SUMMARY sets btn_kihon to kihon1 and iBtnState to ERR, then the caller sets SUMMARY.
        /// It does nothing when i equals the current id or when the state is already ERR.
        /// </summary>
        private void BtnImageChange(int i)
        {
            if (iBtnState != i)
            {
                if (iBtnState == CDataCommon.S_BTN_ERR)
                {
                    return;
                }
                // Ids without a case, such as the initial 0, leave both the images and iBtnState
                // unchanged.
                switch (iBtnState)
                {
                    case CDataCommon.S_BTN_KIHON:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon1;
                        break;
                    case CDataCommon.S_BTN_IDOUSETTEI:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei1;
                        break;
                    case CDataCommon.S_BTN_BUNSEKI:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki1;
                        break;
                    case CDataCommon.S_BTN_SIMULATION:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation1;
                        break;
                    case CDataCommon.S_BTN_JIKKOU:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou1;
                        break;
                    case CDataCommon.S_BTN_SEIRI:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_seiri.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_seiri1;
                        break;
                    case CDataCommon.S_BTN_REPORT:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_report.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_report1;
                        break;
                    case CDataCommon.S_BTN_LICENCE:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence1;
                        break;
                    case CDataCommon.S_BTN_MAIL:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail1;
                        break;
                    case CDataCommon.S_BTN_SUMMARY:
                        iBtnState = CDataCommon.S_BTN_ERR;
                        btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary1;
                        break;
                }
            }
        }

        /// <summary>
        /// Hover pattern shared by the side buttons: the selected button keeps image 3 under the
        /// mouse, and any other button shows image 2.
        /// </summary>
        private void btn_kihon_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_KIHON)
            {
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon3;
            }
            else
            {
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon2;
            }
        }

        /// <summary>
        /// On leaving, the selected button keeps image 3 and any other button returns to image 1.
        /// This undoes the hover image set by MouseEnter.
        /// </summary>
        private void btn_kihon_MouseLeave(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_KIHON)
            {
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon3;
            }
            else
            {
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon1;
            }
        }

        /// <summary>
        /// Does nothing; the switch is handled by the Click event.
        /// </summary>
        private void btn_kihon_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Wired to btn_idousettei's MouseEnter; applies the same three-image hover rule to that
        /// button.
        /// </summary>
        private void btn_dousasettei_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_IDOUSETTEI)
            {
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei3;
            }
            else
            {
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei2;
            }
        }

        private void btn_dousasettei_MouseLeave(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_IDOUSETTEI)
            {
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei3;
            }
            else
            {
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei1;
            }
        }

        private void btn_dousasettei_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_bunseki_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_BUNSEKI)
            {
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki3;
            }
            else
            {
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki2;
            }
        }

        private void btn_bunseki_MouseLeave(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_BUNSEKI)
            {
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki3;
            }
            else
            {
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki1;
            }
        }

        private void btn_bunseki_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_simulation_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_SIMULATION)
            {
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation3;
            }
            else
            {
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation2;
            }
        }

        private void btn_simulation_MouseLeave(object sender, EventArgs e)
        {

            if (iBtnState == CDataCommon.S_BTN_SIMULATION)
            {
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation3;
            }
            else
            {
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation1;
            }
        }

        private void btn_simulation_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_jikkou_MouseEnter(object sender, EventArgs e)
        {
            // ライセンス許諾ならば対象
            if (emFE_com_License.CLicense.IsValidLicense)
            {
                if (iBtnState == CDataCommon.S_BTN_JIKKOU)
                {
                    btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou3;
                }
                else
                {
                    btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou2;
                }
            }
        }

        private void btn_jikkou_MouseLeave(object sender, EventArgs e)
        {
            // ライセンス許諾ならば対象
            if (emFE_com_License.CLicense.IsValidLicense)
            {
                if (iBtnState == CDataCommon.S_BTN_JIKKOU)
                {
                    btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou3;
                }
                else
                {
                    btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou1;
                }
            }
            else
            {
                btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou_invalid;
            }
        }

        private void btn_jikkou_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The seiri and report buttons do nothing on hover, so they keep the inactive images set
        /// in InitializeComponent and Load.
        /// </summary>
        private void btn_seiri_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btn_seiri_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btn_seiri_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_report_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btn_report_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btn_report_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void btn_licence_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_LICENCE)
            {
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence3;
            }
            else
            {
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence2;
            }
        }

        private void btn_licence_MouseLeave(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_LICENCE)
            {
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence3;
            }
            else
            {
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence1;
            }
        }

        private void btn_licence_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_mail_MouseEnter(object sender, EventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                if (iBtnState == CDataCommon.S_BTN_MAIL)
                {
                    btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail3;
                }
                else
                {
                    btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail2;
                }
            }
        }

        private void btn_mail_MouseLeave(object sender, EventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                if (iBtnState == CDataCommon.S_BTN_MAIL)
                {
                    btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail3;
                }
                else
                {
                    btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail1;
                }
            }
        }

        private void btn_mail_MouseClick(object sender, MouseEventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                BtnImageChange(CDataCommon.S_BTN_MAIL);
                iBtnState = CDataCommon.S_BTN_MAIL;
                btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail3;
            }
        }

        private void btn_summary_MouseEnter(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_SUMMARY)
            {
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary3;
            }
            else
            {
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary2;
            }
        }

        private void btn_summary_MouseLeave(object sender, EventArgs e)
        {
            if (iBtnState == CDataCommon.S_BTN_SUMMARY)
            {
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary3;
            }
            else
            {
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary1;
            }
        }

        private void btn_summary_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The close button has its own images: 2 on hover, 1 normally and 3 while clicked. They do
        /// not depend on iBtnState.
        /// </summary>
        private void btn_close_MouseEnter(object sender, EventArgs e)
        {
            btn_close.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_close2;
        }
        private void btn_close_MouseLeave(object sender, EventArgs e)
        {
            btn_close.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_close1;
        }
        private void btn_close_MouseClick(object sender, MouseEventArgs e)
        {
            btn_close.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_close3;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on this form. Form_main_FormClosing can cancel
            // it when the current screen has unconfirmed edits.
            Application.Exit();
        }

        /// <summary>
        /// Refreshes the status bar once now, then on every tick. A WinForms Timer ticks on the UI
        /// thread, so WatchStatus can write to the labels directly. Each call creates another
        /// timer; only the constructor calls it.
        /// </summary>
        public void WatchStatusRun()
        {
            //ステータスバーの内容を更新
            setStatusBar();
            //状態を定期的に取得するタイマーを起動
            Timer timer1 = new Timer();
            timer1.Tick += new System.EventHandler(WatchStatus);
            // For example, the default "60000" gives a refresh every minute.
            timer1.Interval = Convert.ToInt32(m_strWatchTerm);
            timer1.Start();

        }

        /// <summary>
        /// Tick handler for the timer created in WatchStatusRun.
        /// </summary>
        public void WatchStatus(System.Object sender, System.EventArgs e)
        {
            //ステータスバーの内容を更新
            setStatusBar();
        }

        public void setStatusBar()
        {
            // This local shadows the field, so errors are logged under setStatusBar's own method
            // name.
            CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                // Written before the server query, so the state text is updated even if a later
                // call throws.
                toolStripStatusLabel_dousa.Text = Properties.Resources.main_statusbar_exp_Jotai
                                    + CComFunc.getDousastr() + "";

                // 動作状況の取得
                E_ServerStatus eDousaJyokyo = E_ServerStatus.None;
                // Starts from default values. If GetExecutionInfo leaves them unchanged, the
                // status stays None and the progress label is cleared.
                E_SettingsID objSettingsID = default(E_SettingsID);
                decimal dblProgressRate = 0;

                // 動作状況の取得
                client.GetExecutionInfo(ref objSettingsID, ref eDousaJyokyo);

                // 分析の場合
                if (eDousaJyokyo == E_ServerStatus.ExecutingAnalyze)
                {
                    client.GetProgressAnalyze(objSettingsID, ref dblProgressRate);
                    toolStripStatusLabel_Progress.Text = "";
                }
                // 整理
                else if (eDousaJyokyo == E_ServerStatus.ExecutingArragnge)
                {
                    client.GetProgressArrange(objSettingsID, ref dblProgressRate);
                    // For example, a rate of 42.5 shows the progress prefix followed by "42.5%".
                    // decimal.ToString uses the current culture's decimal separator.
                    toolStripStatusLabel_Progress.Text = Properties.Resources.main_statusbar_exp_Sintyoku
                                                          + dblProgressRate.ToString() + "%";
                }
                // 復元
                else if (eDousaJyokyo == E_ServerStatus.ExecutingRestore)
                {
                    client.GetProgressRestore(objSettingsID, ref dblProgressRate);
                    toolStripStatusLabel_Progress.Text = Properties.Resources.main_statusbar_exp_Sintyoku
                                                          + dblProgressRate.ToString() + "%";
                }
                // 移動
                else if (eDousaJyokyo == E_ServerStatus.ExecutingDistinguish)
                {
                    client.GetProgressMove(objSettingsID, ref dblProgressRate);
                    toolStripStatusLabel_Progress.Text = Properties.Resources.main_statusbar_exp_Sintyoku
                                                          + dblProgressRate.ToString() + "%";
                }
                else
                {
                    toolStripStatusLabel_Progress.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with message 2008 and swallowed, so the timer keeps
                // ticking and retries on the next interval.
                TraceObj.Error(CMessage.CS_GetMessage(2008, ex.Message));
            }
        }

        /// <summary>
        /// Entering a side button by focus counts as clicking it. When its screen is not already
        /// selected, PerformClick runs the full switch in btn_kihon1_Click. Because of this check,
        /// the refocus done by setActiveControl triggers nothing.
        /// </summary>
        private void btn_kihon_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_KIHON)
            {
                btn_kihon.PerformClick();
            }
        }

        private void btn_idousettei_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_IDOUSETTEI)
            {
                btn_idousettei.PerformClick();
            }
        }

        private void btn_bunseki_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_BUNSEKI)
            {
                btn_bunseki.PerformClick();
            }
        }

        private void btn_simulation_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_SIMULATION)
            {
                btn_simulation.PerformClick();
            }
        }

        private void btn_jikkou_Enter(object sender, EventArgs e)
        {
            // ライセンス許諾ならば対象
            if (!emFE_com_License.CLicense.IsValidLicense)
            {
                return;
            }

            if (iBtnState != CDataCommon.S_BTN_JIKKOU)
            {
                btn_jikkou.PerformClick();
            }
        }

        /// <summary>
        /// Does nothing, so focus alone never changes screens for seiri or report.
        /// </summary>
        private void btn_seiri_Enter(object sender, EventArgs e)
        {
        }

        private void btn_report_Enter(object sender, EventArgs e)
        {
        }

        private void btn_licence_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_LICENCE)
            {
                btn_licence.PerformClick();
            }
        }

        /// <summary>
        /// Performs the full mail switch on focus: panel swap, image reset, state update and
        /// stopping of all three watchers. Unlike the other switches, it skips changeDisp, so edits
        /// on the previous screen are not checked.
        /// </summary>
        private void btn_mail_Enter(object sender, EventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                panel1.Controls.Clear();
                BtnImageChange(CDataCommon.S_BTN_MAIL);
                iBtnState = CDataCommon.S_BTN_MAIL;
                btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail3;
                panel1.Controls.Add(objMail);
                //Eventログ解析画面を監視中ならば、監視を停止する。
                if (objBunseki.m_IsInquiry)
                {
                    objBunseki.StopBunWatchStatusRun();
                }
                //分析計画スケジュール画面を監視中ならば、監視を停止する。
                if (objSchedule.m_IsInquiry)
                {
                    objSchedule.StopJikkouWatchStatusRun();
                }
                //分析実装整理画面を監視中ならば、監視を停止する。
                if (objSeiri.m_IsInquiry)
                {
                    objSeiri.StopSeiriWatchStatusRun();
                }
            }
        }

        private void btn_summary_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_SUMMARY)
            {
                btn_summary.PerformClick();
            }
        }

        /// <summary>
        /// iBtnState is S_BTN_ERR only inside BtnImageChange, so outside that method any focus
        /// reaching btn_close calls PerformClick, which calls Application.Exit.
        /// </summary>
        private void btn_close_Enter(object sender, EventArgs e)
        {
            if (iBtnState != CDataCommon.S_BTN_ERR)
            {
                btn_close.PerformClick();
            }
        }

        private void btn_close_Leave(object sender, EventArgs e)
        {
            // Puts back the normal image when focus leaves, because MouseClick leaves image 3 on
            // the button.
            btn_close.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_close1;
        }

        private void btn_kihon_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab shows the selected image on this button. Only this handler also turns on TabStop
            // for groupBox2 and panel1, so Tab can reach the screen content even though the side
            // buttons have TabStop off.
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_kihon.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_kihon3;
                groupBox2.TabStop = true;
                panel1.TabStop = true;
            }
        }

        /// <summary>
        /// Tab shows the selected image, whatever iBtnState holds.
        /// </summary>
        private void btn_idousettei_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_idousettei.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_idousettei3;
            }
        }

        private void btn_bunseki_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_bunseki.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_bunseki3;
            }
        }

        private void btn_simulation_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_simulation.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_simulation3;
            }
        }

        private void btn_jikkou_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // ライセンス許諾ならば対象
            if (!emFE_com_License.CLicense.IsValidLicense)
            {
                return;
            }

            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_jikkou.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_jikkou3;
            }
        }

        /// <summary>
        /// Does nothing; Tab leaves the seiri and report buttons' images unchanged.
        /// </summary>
        private void btn_seiri_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void btn_report_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void btn_licence_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_licence.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_licence3;
            }
        }

        private void btn_mail_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //体験版でなく、かつライセンス許諾ならば対象
            if (!CDataCommon.VersionNo.Equals(m_strDfVersionNo) && emFE_com_License.CLicense.IsValidLicense)
            {
                int iRet = GetPushKey(e);
                if (iRet == CDataCommon.S_KEYTAB)
                {
                    btn_mail.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_mail3;
                }
            }
        }

        private void btn_summary_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iRet = GetPushKey(e);
            if (iRet == CDataCommon.S_KEYTAB)
            {
                btn_summary.Image = global::emFE_gui_MainWindow.Properties.Resources.btn_summary3;
            }
        }

        /// <summary>
        /// Maps a key to the codes the handlers compare against. Up gives 1, Down gives 2 and Tab
        /// gives CDataCommon.S_KEYTAB. Any other key, for example Enter, gives m_iKeyDef (0).
        /// </summary>
        private int GetPushKey(PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    return m_iKeyUp;
                case Keys.Down:
                    return m_iKeyDown;
                case Keys.Tab:
                    return CDataCommon.S_KEYTAB;
            }
            return m_iKeyDef;
        }
        /// <summary>
        /// Returns false only when the current screen reports unconfirmed changes and the user
        /// cancels the prompt. Only the kihon, idousettei, bunseki and jikkou screens are checked.
        /// Every other id, including an unknown one, lets the switch go ahead.
        /// </summary>
        private bool changeDisp(int iSelectedButton)
        {
            switch (iSelectedButton)
            {
                case CDataCommon.S_BTN_KIHON:          //基本設定
                    if (objKihon.checkConfigChange())
                    {
                        return changeMsg();
                    }
                    break;

                case CDataCommon.S_BTN_IDOUSETTEI:       //動作設定
                    if (objIdou.checkConfigChange())
                    {
                        return changeMsg();
                    }
                    break;

                case CDataCommon.S_BTN_BUNSEKI:       //Eventログ解析
                    if (objBunseki.checkConfigChange())
                    {
                        return changeMsg();
                    }
                    break;

                case CDataCommon.S_BTN_JIKKOU:       //分析計画スケジュール
                    if (objSchedule.checkConfigChange())
                    {
                        return changeMsg();
                    }
                    break;

                // 以下はここで変更判定しない
                case CDataCommon.S_BTN_SIMULATION:     //システム構成シミュレーション
                    break;
                case CDataCommon.S_BTN_SEIRI:          //分析実装
                    break;
                case CDataCommon.S_BTN_REPORT:         //帳票出力
                    break;
                case CDataCommon.S_BTN_LICENCE:        //ライセンス管理
                    break;
                case CDataCommon.S_BTN_MAIL:           //メール送信
                    break;
                case CDataCommon.S_BTN_SUMMARY:        //更新内容サマリ
                    break;

                default:   //エラー
                    break;
            }
            return true;
        }
        /// <summary>
        /// Same screen checks as changeDisp but with no dialog: returns true when the current
        /// screen has unconfirmed changes. Form_main_FormClosing then shows its own message.
        /// </summary>
        private bool changeDispforClose(int iSelectedButton)
        {
            switch (iSelectedButton)
            {
                case CDataCommon.S_BTN_KIHON:          //基本設定
                    if (objKihon.checkConfigChange())
                    {
                        return true;
                    }
                    break;

                case CDataCommon.S_BTN_IDOUSETTEI:       //動作設定
                    if (objIdou.checkConfigChange())
                    {
                        return true;
                    }
                    break;

                case CDataCommon.S_BTN_BUNSEKI:       //Eventログ解析
                    if (objBunseki.checkConfigChange())
                    {
                        return true;
                    }
                    break;

                case CDataCommon.S_BTN_JIKKOU:       //分析計画スケジュール
                    if (objSchedule.checkConfigChange())
                    {
                        return true;
                    }
                    break;

                // 以下はここで変更判定しない
                case CDataCommon.S_BTN_SIMULATION:     //システム構成シミュレーション
                    break;
                case CDataCommon.S_BTN_SEIRI:          //分析実装
                    break;
                case CDataCommon.S_BTN_REPORT:         //帳票出力
                    break;
                case CDataCommon.S_BTN_LICENCE:        //ライセンス管理
                    break;
                case CDataCommon.S_BTN_MAIL:           //メール送信
                    break;
                case CDataCommon.S_BTN_SUMMARY:        //更新内容サマリ
                    break;

                default:   //エラー
                    break;
            }
            return false;
        }
        /// <summary>
        /// Shows message 2112 and returns true only for OK. Cancel, or closing the box (which an
        /// OK/Cancel box reports as Cancel), returns false and blocks the switch.
        /// </summary>
        public bool changeMsg()
        {

            //"表示中の画面情報は確定しておりません。" 
            //"このまま次の画面に遷移しますか?"
            DialogResult result = MessageBox.Show(CMessage.CS_GetMessage(2112),
                                                  Properties.Resources.dlg_exp_bar_Worning,
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void setActiveControl(int val)
        {
            // Mono grabs the mouse for a pressed side button only after its Enter handler (and the
            // 2112 prompt in it) has returned; release it once the press is done, or every later
            // click goes to that button and asks again.
            Control pressed = this.ActiveControl;
            BeginInvoke(new MethodInvoker(delegate { if (pressed != null) pressed.Capture = false; }));
            // Moves focus back to the button of the current screen. Its Enter handler finds
            // iBtnState unchanged and does nothing. For MAIL or an unknown id, focus stays on the
            // pressed button.
            switch (val)
            {
                case CDataCommon.S_BTN_KIHON:

                    this.ActiveControl = btn_kihon;
                    break;
                case CDataCommon.S_BTN_IDOUSETTEI:

                    this.ActiveControl = btn_idousettei;
                    break;
                case CDataCommon.S_BTN_BUNSEKI:

                    this.ActiveControl = btn_bunseki;
                    break;
                case CDataCommon.S_BTN_SIMULATION:

                    this.ActiveControl = btn_simulation;
                    break;
                case CDataCommon.S_BTN_JIKKOU:

                    this.ActiveControl = btn_jikkou;
                    break;
                case CDataCommon.S_BTN_SEIRI:

                    this.ActiveControl = btn_seiri;
                    break;
                case CDataCommon.S_BTN_REPORT:

                    this.ActiveControl = btn_report;
                    break;
                case CDataCommon.S_BTN_LICENCE:

                    this.ActiveControl = btn_licence;
                    break;
                case CDataCommon.S_BTN_SUMMARY:

                    this.ActiveControl = btn_summary;
                    break;
                case CDataCommon.S_BTN_MAIL:

                    break;
                default:

                    break;
            }
        }

        private void Form_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the current screen has unconfirmed changes, message 2114 is shown. With OK the
            // form closes; no save call is made here.
            if (changeDispforClose(iBtnState))//変更チェック&メッセージの確認
            {
                //"変更内容は確定されていません。確定しますか？"
                DialogResult result = MessageBox.Show(CMessage.CS_GetMessage(2114),
                                                           Properties.Resources.dlg_exp_bar_Worning,
                                                           MessageBoxButtons.OKCancel,
                                                           MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    // Cancel refocuses the current screen's button and sets e.Cancel. That stops
                    // both a normal close and the Application.Exit started by btn_close.
                    setActiveControl(iBtnState);
                    e.Cancel = true;
                }
            }
        }
    }
}
