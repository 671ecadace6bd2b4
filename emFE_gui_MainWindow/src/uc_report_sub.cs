/*
 * Lets the user pick which report sections to produce, with one checkbox group for the last
 * analysis and one for the last execution, both hidden until ShowDetail is set to true. setDisp
 * clears every checkbox, then reads the result record for the current setting. It enables each
 * group's panel only when that kind of run exists, and writes either the run's start time or a
 * no-run message into the group's label. getOnChk then copies the eight checkbox states into the
 * ReportType the caller passes by reference.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using emFE_api_InterfaceObj;
using emFE_gui_MainWindow.Class;
using emFE_gui_MainWindow.Properties;


namespace emFE_gui_MainWindow
{
    public partial class uc_report_sub : UserControl
    {
        #region Fields
        private const String m_className = "uc_report_sub";
        private emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
        /// <summary>
        /// Within setDisp, the parameter of the same name hides this field.
        /// </summary>
        private CConfig config = new CConfig();
        #endregion

        #region Property
        /// <summary>
        /// Write-only: true shows both report groups and false hides both. The designer starts them
        /// hidden.
        /// </summary>
        public bool ShowDetail
        {
            set 
            {
                if( value == true )
                {
                    groupBox_Bunseki.Visible = true;
                    groupBox_Jikkou.Visible = true;
                }
                else
                {
                    groupBox_Bunseki.Visible = false;
                    groupBox_Jikkou.Visible = false;
                }
            }
        }
        #endregion

        #region Construct
        public uc_report_sub()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Functions
        public bool setDisp(CConfig config)
        {
            // The current setting enum is cast to an int and used as an index into config.Results,
            // so it must fall within that collection's range.
            int m_SettingIndex = (int)CDataCommon.SetteiJyokyo;     // バックアップ元のインデックス

            bool isChk = false;

            // Clearing first stops ticks left from an earlier display or setting from reaching
            // getOnChk.
            clearChk();
            // 分析の有無
	        if(config.Results[m_SettingIndex].IsLastAbalisys == false)
	        {
	            this.label_ZenBunseki.Text = Resources.report_exp_NoZenkaiBun;
                this.panel_Bunseki.Enabled = false;
	        }
	        else
	        {
	            // The start time is formatted as "yyyy/MM/dd HH:mm" and followed by a resource
	            // suffix.
	            this.label_ZenBunseki.Text = config.Results[m_SettingIndex].LastAnalisysStart.ToString("yyyy/MM/dd HH:mm") + Resources.report_exp_ZenkaiBunBackPart;
                this.panel_Bunseki.Enabled = true;

                isChk = true;
	        }

	        // 実行の有無
	        if(config.Results[m_SettingIndex].IsLastMove == false)
	        {
	            this.label_ZenkaiJikkou.Text = Resources.report_exp_NoZenkaiJikkou;
                this.panel_Jikkou.Enabled = false;
	        }
	        else
	        {
	            this.label_ZenkaiJikkou.Text = config.Results[m_SettingIndex].LastMoveStart.ToString("yyyy/MM/dd HH:mm") + Resources.report_exp_ZenkaiJikouBackPart;
                this.panel_Jikkou.Enabled = true;
                // The same-file checkbox stays disabled even while its panel is enabled. clearChk
                // has already unticked it, so getOnChk reports IsSameFileList as false after
                // setDisp.
                this.checkBox_Same.Enabled = false;

                isChk = true;
	        }

            // カウントチェック
            if (this.TabStop == true)
            {
                // TabStop can only be lowered here. If it was true, it stays true only when at
                // least one group has a previous run; if it was already false, it stays false.
                this.TabStop = isChk;
            }

            // Returns true in every case.
            return true;
        }

        #region 
        /**
         * @brief	チェック状況の取得
         * @param	report	チェック状況
         */
        public void getOnChk(ref ReportType report)
        {
            // A checkbox in a disabled panel cannot be ticked by the user after setDisp cleared
            // it, so it reports false.
            report.IsFileCapacityByOwner = this.checkBox_User.Checked;
            report.IsFileCapacityByExt = this.checkBox_Ext.Checked;
            report.IsBest10 = this.checkBox_Best.Checked;
            report.IsNoAdjustmentFileList = this.checkBox_Noajust.Checked;
            report.IsMoveFileList = this.checkBox_Move.Checked;
            report.IsSameFileList = this.checkBox_Same.Checked;
            report.IsArchiveFileList = this.checkBox_Comp.Checked;
            report.IsExceptionFileList = this.checkBox_Notarget.Checked;
	    }

        /**
         * @brief	チェックの解除
         */
        public void clearChk()
        {
            this.checkBox_User.Checked = false;
            this.checkBox_Ext.Checked = false;
            this.checkBox_Best.Checked = false;

            this.checkBox_Noajust.Checked = false;

            this.checkBox_Move.Checked = false;
            this.checkBox_Same.Checked = false;
            this.checkBox_Comp.Checked = false;
            this.checkBox_Notarget.Checked = false;
        }
        #endregion
        #endregion

    }
}
