/*
 * Shows and edits the daily start time of the settings entry picked by CDataCommon.SetteiJyokyo,
 * using an hour box (00–23) and a minute box in 5-minute steps. setDisp fills the boxes from
 * CConfig.Configs[index].EverydayStartTime, getDisp writes the chosen time back, and
 * checkConfigChangeGrandchild reports whether the boxes differ from the stored time. getDisp and
 * the change check read both SelectedItem values, so both boxes must always hold a selection; the
 * constructor gives them one.
 */
using System;
using System.Windows.Forms;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// 設定法法が「毎日」の場合
    /// </summary>
    public partial class uc_jikkou_sub_mainichi : UserControl
    {
        /// <summary>
        /// クラス名定義
        /// </summary>
        private const string m_className = "uc_jikkou_sub_mainichi";

        /// <summary>
        /// トレース定義
        /// </summary>
        private emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace( 
                                                    "uc_jikkou_sub_mainichi", System.Reflection.MethodBase.GetCurrentMethod().Name );

        /// <summary>
        /// 初期処理
        /// </summary>
        public uc_jikkou_sub_mainichi() {
            InitializeComponent();

            // Picks the last entry of each list, "23" and "55", so the control starts at 23:55 and
            // SelectedItem is never null before setDisp runs.
            comboBox_mainichi_h.SelectedIndex = comboBox_mainichi_h.Items.Count - 1;
            comboBox_mainichi_m.SelectedIndex = comboBox_mainichi_m.Items.Count - 1;
        }

        /// <summary>
        /// 値セット
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool setDisp( emFE_api_InterfaceObj.CConfig config ) {
            // Every method here uses the same entry of config.Configs, chosen by this enum value.
            Int32   index       = (Int32)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo;
            DateTime    nullDate    = new DateTime();
            string  timeStr     = "";
            int     ret         = 0;

            // A stored time equal to default(DateTime), 0001-01-01 00:00, counts as unset; the
            // boxes then keep whatever they already show, such as the 23:55 default.
            if( DateTime.Compare( config.Configs[index].EverydayStartTime,nullDate ) != 0 ) {
                DateTime    work            = config.Configs[ index ].EverydayStartTime;
                timeStr         = work.ToString( "HH" );
                ret             = this.comboBox_mainichi_h.Items.IndexOf( timeStr );
                this.comboBox_mainichi_h.SelectedIndex   = ret;
                timeStr         = ( work.Minute - work.Minute % 5 ).ToString( "00" );
                // The minute list holds only multiples of 5. A minute such as 07 is taken down
                // to 05, so the box keeps a selection, as getDisp needs both boxes selected.
                ret             = this.comboBox_mainichi_m.Items.IndexOf( timeStr );
                this.comboBox_mainichi_m.SelectedIndex   = ret;
            }
            return true;
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool getDisp( ref emFE_api_InterfaceObj.CConfig config ) {
            // getDisp writes into the same Configs entry that setDisp reads.
            Int32       index       = (Int32)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo;
            string      timeStr     = "";

            // 画面値取得
            timeStr     = this.comboBox_mainichi_h.SelectedItem.ToString().Trim() + this.comboBox_mainichi_m.SelectedItem.ToString().Trim();
            // With boxes at "08" and "35", timeStr is "0835". Because ParseExact gets no date, the
            // stored value takes the current date at 08:35.
            config.Configs[ index ].EverydayStartTime  = DateTime.ParseExact( timeStr, "HHmm", null );

            return true;
        }

        /// <summary>
        /// 階層3から設定内容の変更チェック（呼び出し親まで通知）
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool checkConfigChangeGrandchild( emFE_api_InterfaceObj.CConfig config ) {
            int             index   = (Int32)emFE_gui_MainWindow.Class.CDataCommon.SetteiJyokyo;
            string          timeStr = "";

            // 画面値取得
            timeStr     = this.comboBox_mainichi_h.SelectedItem.ToString().Trim() + this.comboBox_mainichi_m.SelectedItem.ToString().Trim();

            // Only the hour and minute are compared, so the date and seconds of the stored value
            // have no effect. A stored 08:07, which setDisp shows as 08:05, compares as changed
            // ("0807" against "0805").
            DateTime    dt  = config.Configs[ index ].EverydayStartTime;
            if( dt.ToString( "HHmm" ) != DateTime.ParseExact( timeStr, "HHmm", null ).ToString( "HHmm" ) ) {
                return true;
            }
            return false;
        }
    }
}
