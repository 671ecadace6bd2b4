/*
 * Base settings panel that edits the analysis database folder held in
 * CConfig.StrAnalyzeDatabasePath. setDisp copies the path into the text box, getDisp copies it
 * back, and checkConfigChangeSub compares the two. The path can be typed in or picked with a
 * folder dialog, and inputPathCheck returns a code telling whether the entry can be used. A
 * separate button asks the client layer to delete the analysis database and reports the result.
 * The database group starts hidden until ShowDetail is set, and the speed group starts disabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// 基本設定画面
    /// </summary>
    public partial class uc_kihon_sub : UserControl
    {
        /// <summary>
        /// クラス名定義
        /// </summary>
        private const string m_className = "uc_kihon";

        /// <summary>
        /// トレース定義
        /// </summary>
        private emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace( 
                                                        "uc_kihon", System.Reflection.MethodBase.GetCurrentMethod().Name );

        /// <summary>
        /// The client for this control. Only the delete button uses it.
        /// </summary>
        emFE_api_Client.CClient                 client  = new emFE_api_Client.CClient();

        public uc_kihon_sub()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面初期表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_kihon_sub_Load( object sender, EventArgs e ) {

        }

        /// <summary>
        /// 動作速度設定っ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_sokudo_SelectedIndexChanged( object sender, EventArgs e ) {
            // Index 0 is "通常" and hides the balance inputs. Any other index, in practice 1 for
            // "バランス", shows them.
            if( comboBox_sokudo.SelectedIndex == 0 ) {
                panel_balance.Visible   = false;
            } else {
                panel_balance.Visible = true;
            }
        }

        /// <summary>
        /// 画面表示時
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool setDisp( emFE_api_InterfaceObj.CConfig config ) {
            emFE_com_Trace.CTrace CTrace = new emFE_com_Trace.CTrace( m_className, System.Reflection.MethodBase.GetCurrentMethod().Name );

            // The path is shown exactly as stored, with no trimming or checking.
            textBox_BunsekiDbPath.Text      = config.StrAnalyzeDatabasePath;

            return true;
        }

        /// <summary>
        /// 画面値取得
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool getDisp( ref emFE_api_InterfaceObj.CConfig config ) {

            // No validation happens here. Run inputPathCheck first if the path has to be usable.
            config.StrAnalyzeDatabasePath  = textBox_BunsekiDbPath.Text;

            return true;
        }

        /// <summary>
        ///  設定変更時に表示の更新が必要な場合に使用
        /// </summary>
        public  bool ShowDetail {
            // This property can only be written. True reveals the analysis database group, which
            // the designer hides.
            set {
                if( value ) {
                    groupBox_tempfile.Visible   = true;
                } else {
                    groupBox_tempfile.Visible   = false;
                }
            }
        }

        /// <summary>
        /// 設定変更チェック
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool checkConfigChangeSub( emFE_api_InterfaceObj.CConfig config ) {
            // An exact, case-sensitive string comparison. A trailing space or a change in letter
            // case alone counts as a change.
            if( textBox_BunsekiDbPath.Text  != config.StrAnalyzeDatabasePath) {
                return  true;
            }
            return  false;
        }

        /// <summary>
        /// 分析データベース出力先の指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fbd_Click(object sender, EventArgs e) {
            // Clears whatever the previous opening of the dialog left behind, so each time starts
            // from the settings below.
            this.folderBrowserDialog1.Reset();

            // [フォルダーの参照] ダイアログで表示するタイトルを指示する文字列を取得または設定
            this.folderBrowserDialog1.Description = emFE_gui_MainWindow.Properties.Resources.kihon_exp_FbdialogBunseki;

            // The typed path becomes the starting folder only if it exists. Otherwise the dialog
            // opens at the common application data folder.
            if( System.IO.Directory.Exists( textBox_BunsekiDbPath.Text ) ) {
                //現在選択しているディレクトリ
                this.folderBrowserDialog1.SelectedPath      = textBox_BunsekiDbPath.Text;
            } else {
                //システムに設定されているディレクトリ
                this.folderBrowserDialog1.SelectedPath      = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ); 
            }

            System.Windows.Forms.DialogResult result = this.folderBrowserDialog1.ShowDialog();
            // The text box changes only on OK. Cancel keeps the earlier text.
            if( result == System.Windows.Forms.DialogResult.OK ) {
                this.textBox_BunsekiDbPath.Text = this.folderBrowserDialog1.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// 分析データベース削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_clear_Click( object sender, EventArgs e ) {
            emFE_com_Trace.CTrace CTrace   = new emFE_com_Trace.CTrace( m_className, System.Reflection.MethodBase.GetCurrentMethod().Name );

            int     ret     = 0;

            // Deleting needs confirmation. Anything other than OK leaves the method without
            // calling the client.
            System.Windows.Forms.DialogResult retDlg = System.Windows.Forms.MessageBox.Show( emFE_gui_MainWindow.Properties.Resources.kihon_msg_Dbsakujyo,
                                                                                                emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_kakunin,
                                                                                                System.Windows.Forms.MessageBoxButtons.OKCancel,
                                                                                                System.Windows.Forms.MessageBoxIcon.Exclamation );
            if( retDlg == System.Windows.Forms.DialogResult.OK ) {
                // The result code is split three ways. RET_NORMAL is success, RET_WARNING means
                // the database is in use, and every other value is treated as failure. Each
                // outcome is logged through CTrace and then shown to the user.
                ret = client.DeleteAnalyzeDB();
                if( ret == (int)emFE_api_InterfaceObj.CEnum.enmError.RET_NORMAL ) {
                    // ## メッセージ ##
                    // 2110
                    CTrace.Event( emFE_com_Message.CMessage.CS_GetMessage( 2110 ) );
                    System.Windows.Forms.MessageBox.Show( emFE_com_Message.CMessage.CS_GetMessage( 2110 ),
                                                            emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_kakunin,
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Information );
                } else if( ret == (int)emFE_api_InterfaceObj.CEnum.enmError.RET_WARNING ) {
                    // ## メッセージ ##
                    // 2058 現在データベースを使用中です。
                    CTrace.Event( emFE_com_Message.CMessage.CS_GetMessage( 2058 ) );
                    // In-use is logged as an event, not an error, and shown with a warning icon.
                    System.Windows.Forms.MessageBox.Show( emFE_com_Message.CMessage.CS_GetMessage( 2058 ),
                                                            emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_Worning,
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Warning );                    
                } else {
                    // ## メッセージ ##
                    // 2080 データベースファイルの削除に失敗しました。
                    CTrace.Error( emFE_com_Message.CMessage.CS_GetMessage( 2080 ) );
                    // Failure is the only outcome logged with CTrace.Error.
                    System.Windows.Forms.MessageBox.Show( emFE_com_Message.CMessage.CS_GetMessage( 2080 ),
                                                            emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Error );
                }
            }
        }

        /// <summary>
        /// 値チェック
        /// </summary>
        /// <returns></returns>
        public int inputPathCheck() {
            // inputTargetFolderPathCheck fills this through ref, and the final existence check
            // uses it.
            string  shareTempFilePath   = "";

            // --------------------------------------------
            //  入力値チェック
            // --------------------------------------------
            if( this.textBox_BunsekiDbPath.Text.Trim() == "" ) {
                // Each failed check moves focus to the path box and selects its text so it can be
                // retyped. The codes are -1 for blank or whitespace only, -4 for non-ASCII, -2
                // when the folder check fails and -3 when the derived folder is missing, tested in
                // that order.
                ActiveControl = this.textBox_BunsekiDbPath;
                textBox_BunsekiDbPath.SelectAll();
                return -1;
            }

            // 入力された一時ファイルフォルダがASCIIコードのみで構成されているか確認
            if ( emFE_gui_MainWindow.Class.CComFunc.checkFolderPathCode( this.textBox_BunsekiDbPath.Text ) == false ) {
                ActiveControl = this.textBox_BunsekiDbPath;
                textBox_BunsekiDbPath.SelectAll();
                return -4;
            }

            // システム制御用の共有一時ファイルフォルダが利用可能があるか確認
            if( emFE_gui_MainWindow.Class.CComFunc.inputTargetFolderPathCheck( this.textBox_BunsekiDbPath.Text, ref shareTempFilePath ) < 0 ) {
                ActiveControl = this.textBox_BunsekiDbPath;
                textBox_BunsekiDbPath.SelectAll();
                return -2;
            }

            // This tests the folder returned by inputTargetFolderPathCheck, not the typed text
            // itself.
            if( !System.IO.Directory.Exists( shareTempFilePath ) ) {
                ActiveControl = this.textBox_BunsekiDbPath;
                textBox_BunsekiDbPath.SelectAll();
                return -3;
            }
            // 0 means every check passed and the caller may go on to getDisp.
            return 0;
        }
    }
}
