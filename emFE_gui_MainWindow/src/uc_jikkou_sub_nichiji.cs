/*
 * Edits a scheduled start date-time and an optional forced end date-time kept in one entry of a
 * config object, each split into a date picker plus an hour box (00–23) and a minute box
 * (five-minute steps). setDisp loads the controls from that entry, getDisp writes them back,
 * CheckNichijiItem checks them against the current time, and checkConfigChangeGrandchild reports
 * whether the controls differ from the entry. All four use the entry at index
 * CDataCommon.SetteiJyokyo. The end controls sit in a panel that is enabled only while the
 * forced-end check box is ticked, and an end value of DateTime(0) in the entry means no end is
 * set.
 */
namespace emFE_gui_MainWindow
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using emFE_com_Message;
    using emFE_gui_MainWindow.Class;
    using emFE_gui_MainWindow.Properties;
    using emFE_com_Trace;

    public class uc_jikkou_sub_nichiji : UserControl
    {
        // コンポーネントで使用したいフィールド用
        private const string m_className = "uc_jikkou_sub_nichiji";

        private IContainer components;

        private Panel panel_nichijiend;

        private Label label_nichijiend;

        private Label label_nichijiend_m;

        private ComboBox comboBox_nichijiend_m;

        private ComboBox comboBox_nichijiend_h;

        private Label label_nichijiend_h;

        private DateTimePicker dateTimePicker_end;

        private CheckBox checkBox_kyousei;

        private Label label10;

        private Label label7;

        private ComboBox comboBox_nichijistart_m;

        private ComboBox comboBox_nichijistart_h;

        private Label label9;

        private DateTimePicker dateTimePicker_start;

        /// <summary>
        /// Built with the constructor's method name; setDisp and getDisp make their own local trace
        /// objects so their errors carry their own method names.
        /// </summary>
        private emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every combo box is DropDownList, so only listed items can be selected; the other methods
        /// rely on this to build strings that ParseExact accepts. The end panel starts disabled to
        /// match the unticked check box.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_nichijiend = new Panel();
            this.label_nichijiend = new Label();
            this.label_nichijiend_m = new Label();
            this.comboBox_nichijiend_m = new ComboBox();
            this.comboBox_nichijiend_h = new ComboBox();
            this.label_nichijiend_h = new Label();
            this.dateTimePicker_end = new DateTimePicker();
            this.checkBox_kyousei = new CheckBox();
            this.label10 = new Label();
            this.label7 = new Label();
            this.comboBox_nichijistart_m = new ComboBox();
            this.comboBox_nichijistart_h = new ComboBox();
            this.label9 = new Label();
            this.dateTimePicker_start = new DateTimePicker();
            this.panel_nichijiend.SuspendLayout();
            this.SuspendLayout();

            //
            // panel_nichijiend
            //
            this.panel_nichijiend.Controls.Add(this.label_nichijiend);
            this.panel_nichijiend.Controls.Add(this.label_nichijiend_m);
            this.panel_nichijiend.Controls.Add(this.comboBox_nichijiend_m);
            this.panel_nichijiend.Controls.Add(this.comboBox_nichijiend_h);
            this.panel_nichijiend.Controls.Add(this.label_nichijiend_h);
            this.panel_nichijiend.Controls.Add(this.dateTimePicker_end);
            this.panel_nichijiend.Enabled = false;
            this.panel_nichijiend.Location = new Point(6, 59);
            this.panel_nichijiend.Name = "panel_nichijiend";
            this.panel_nichijiend.Size = new Size(316, 30);
            this.panel_nichijiend.TabIndex = 5;
            //
            // label_nichijiend
            //
            this.label_nichijiend.AutoSize = true;
            this.label_nichijiend.Location = new Point(5, 9);
            this.label_nichijiend.Name = "label_nichijiend";
            this.label_nichijiend.Size = new Size(31, 12);
            this.label_nichijiend.TabIndex = 52;
            this.label_nichijiend.Text = "終了:";
            //
            // label_nichijiend_m
            //
            this.label_nichijiend_m.AutoSize = true;
            this.label_nichijiend_m.Location = new Point(289, 9);
            this.label_nichijiend_m.Name = "label_nichijiend_m";
            this.label_nichijiend_m.Size = new Size(17, 12);
            this.label_nichijiend_m.TabIndex = 51;
            this.label_nichijiend_m.Text = "分";
            //
            // comboBox_nichijiend_m
            //
            this.comboBox_nichijiend_m.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_nichijiend_m.FormattingEnabled = true;
            this.comboBox_nichijiend_m.Items.AddRange(new object[] { "00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55" });
            this.comboBox_nichijiend_m.Location = new Point(243, 5);
            this.comboBox_nichijiend_m.Name = "comboBox_nichijiend_m";
            this.comboBox_nichijiend_m.Size = new Size(44, 20);
            this.comboBox_nichijiend_m.TabIndex = 3;
            //
            // comboBox_nichijiend_h
            //
            this.comboBox_nichijiend_h.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_nichijiend_h.FormattingEnabled = true;
            this.comboBox_nichijiend_h.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            this.comboBox_nichijiend_h.Location = new Point(177, 5);
            this.comboBox_nichijiend_h.Name = "comboBox_nichijiend_h";
            this.comboBox_nichijiend_h.Size = new Size(44, 20);
            this.comboBox_nichijiend_h.TabIndex = 2;
            //
            // label_nichijiend_h
            //
            this.label_nichijiend_h.AutoSize = true;
            this.label_nichijiend_h.Location = new Point(225, 10);
            this.label_nichijiend_h.Name = "label_nichijiend_h";
            this.label_nichijiend_h.Size = new Size(17, 12);
            this.label_nichijiend_h.TabIndex = 50;
            this.label_nichijiend_h.Text = "時";
            //
            // dateTimePicker_end
            //
            this.dateTimePicker_end.Location = new Point(43, 6);
            this.dateTimePicker_end.MaxDate = DateTimePicker.MaximumDateTime;
            this.dateTimePicker_end.MinDate = new DateTime(1986, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.Size = new Size(128, 19);
            this.dateTimePicker_end.TabIndex = 1;
            //
            // checkBox_kyousei
            //
            this.checkBox_kyousei.AutoSize = true;
            this.checkBox_kyousei.Location = new Point(13, 17);
            this.checkBox_kyousei.Name = "checkBox_kyousei";
            this.checkBox_kyousei.Size = new Size(218, 16);
            this.checkBox_kyousei.TabIndex = 1;
            this.checkBox_kyousei.Text = "時間が来たら動作終了する。(強制終了)";
            this.checkBox_kyousei.UseVisualStyleBackColor = true;
            this.checkBox_kyousei.CheckedChanged += new EventHandler(this.checkBox_kyousei_CheckedChanged);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new Point(11, 43);
            this.label10.Name = "label10";
            this.label10.Size = new Size(31, 12);
            this.label10.TabIndex = 54;
            this.label10.Text = "開始:";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(295, 43);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "分";
            //
            // comboBox_nichijistart_m
            //
            this.comboBox_nichijistart_m.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_nichijistart_m.FormattingEnabled = true;
            this.comboBox_nichijistart_m.Items.AddRange(new object[] { "00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55" });
            this.comboBox_nichijistart_m.Location = new Point(249, 39);
            this.comboBox_nichijistart_m.Name = "comboBox_nichijistart_m";
            this.comboBox_nichijistart_m.Size = new Size(44, 20);
            this.comboBox_nichijistart_m.TabIndex = 4;
            //
            // comboBox_nichijistart_h
            //
            this.comboBox_nichijistart_h.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_nichijistart_h.FormattingEnabled = true;
            this.comboBox_nichijistart_h.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
            this.comboBox_nichijistart_h.Location = new Point(183, 39);
            this.comboBox_nichijistart_h.Name = "comboBox_nichijistart_h";
            this.comboBox_nichijistart_h.Size = new Size(44, 20);
            this.comboBox_nichijistart_h.TabIndex = 3;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new Point(231, 44);
            this.label9.Name = "label9";
            this.label9.Size = new Size(17, 12);
            this.label9.TabIndex = 52;
            this.label9.Text = "時";
            //
            // dateTimePicker_start
            //
            this.dateTimePicker_start.Location = new Point(49, 40);
            this.dateTimePicker_start.MaxDate = DateTimePicker.MaximumDateTime;
            this.dateTimePicker_start.MinDate = new DateTime(1986, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.Size = new Size(128, 19);
            this.dateTimePicker_start.TabIndex = 2;
            //
            // uc_jikkou_sub_nichiji
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_nichijiend);
            this.Controls.Add(this.checkBox_kyousei);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox_nichijistart_m);
            this.Controls.Add(this.comboBox_nichijistart_h);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dateTimePicker_start);
            this.Name = m_className;
            this.Size = new Size(320, 189);
            this.panel_nichijiend.ResumeLayout(false);
            this.panel_nichijiend.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public uc_jikkou_sub_nichiji()
        {
            this.InitializeComponent();
            // Selecting the last item (hour 23, minute 55) gives every box a selection before
            // setDisp runs, so SelectedItem is not null in the other methods.
            this.comboBox_nichijistart_h.SelectedIndex = (this.comboBox_nichijistart_h.Items.Count - 1);
            this.comboBox_nichijistart_m.SelectedIndex = (this.comboBox_nichijistart_m.Items.Count - 1);
            this.comboBox_nichijiend_h.SelectedIndex = (this.comboBox_nichijiend_h.Items.Count - 1);
            this.comboBox_nichijiend_m.SelectedIndex = (this.comboBox_nichijiend_m.Items.Count - 1);
        }

        /// <summary>
        /// setDisp also sets Checked, which raises this handler whenever the value changes, so the
        /// panel's enabled state follows the box.
        /// </summary>
        private void checkBox_kyousei_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_kyousei.Checked)
            {
                this.panel_nichijiend.Enabled = true;
            }
            else
            {
                this.panel_nichijiend.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false and logs message 2008 if any step throws, such as a bad Configs index or a
        /// stored date outside the picker's MinDate/MaxDate. A stored start whose date equals
        /// DateTime(0).Date counts as unset: the picker gets the current time and the boxes get
        /// 23:55.
        /// </summary>
        public bool setDisp(emFE_api_InterfaceObj.CConfig config)
        {
            emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            int index = (int)CDataCommon.SetteiJyokyo;
            int tmp_val = 0;
            // These last indexes come from the start boxes but are also used for the end boxes,
            // which have the same 24 and 12 items.
            int defalt_price_h = this.comboBox_nichijistart_h.Items.Count - 1;
            int defalt_price_m = this.comboBox_nichijistart_m.Items.Count - 1;
            string tmp_str = "";

            DateTime tmp_datetime = new DateTime(0);

            try
            {
                // Specified time start
                // yyyymmdd HH
                if ((DateTime.Compare(config.Configs[index].SpecifiedStartDateTime.Date, tmp_datetime.Date) == 0))
                {
                    // none and init
                    this.dateTimePicker_start.Value = DateTime.Now;
                    this.comboBox_nichijistart_h.SelectedIndex = defalt_price_h;
                    this.comboBox_nichijistart_m.SelectedIndex = defalt_price_m;

                }
                else
                {
                    // yyyymmdd HH
                    this.dateTimePicker_start.Value = config.Configs[index].SpecifiedStartDateTime;

                    // HH
                    tmp_str = config.Configs[index].SpecifiedStartDateTime.ToString("HH");
                    // IndexOf gives -1 when the stored hour is not in the list, and SelectedIndex
                    // -1 leaves the box with no selection. A minute off the five-minute step is
                    // taken down to it, such as 07 to 05.
                    tmp_val = this.comboBox_nichijistart_h.Items.IndexOf(tmp_str);
                    // For example, a stored 14:37 selects hour "14" and minute "35".
                    this.comboBox_nichijistart_h.SelectedIndex = tmp_val;     // h
                    // mm
                    tmp_str = (config.Configs[index].SpecifiedStartDateTime.Minute / 5 * 5).ToString("00");
                    tmp_val = this.comboBox_nichijistart_m.Items.IndexOf(tmp_str);
                    this.comboBox_nichijistart_m.SelectedIndex = tmp_val;     // m
                }

                // Specified time end
                if ((DateTime.Compare(config.Configs[index].SpecifiedEndDateTime.Date, tmp_datetime.Date) == 0))
                {
                    // none and init
                    this.checkBox_kyousei.Checked = false;
                    // With no stored end, the end date defaults to one day after the start picker,
                    // so ticking forced end begins from a later date.
                    this.dateTimePicker_end.Value = this.dateTimePicker_start.Value.AddDays(1);
                    this.comboBox_nichijiend_h.SelectedIndex = defalt_price_h;
                    this.comboBox_nichijiend_m.SelectedIndex = defalt_price_m;
                }
                else
                {
                    // set
                    this.checkBox_kyousei.Checked = true;

                    this.dateTimePicker_end.Value = config.Configs[index].SpecifiedEndDateTime;

                    // HH
                    tmp_str = config.Configs[index].SpecifiedEndDateTime.ToString("HH");
                    tmp_val = this.comboBox_nichijiend_h.Items.IndexOf(tmp_str);
                    this.comboBox_nichijiend_h.SelectedIndex = tmp_val;     // h
                    // mm
                    tmp_str = (config.Configs[index].SpecifiedEndDateTime.Minute / 5 * 5).ToString("00");
                    tmp_val = this.comboBox_nichijiend_m.Items.IndexOf(tmp_str);
                    this.comboBox_nichijiend_m.SelectedIndex = tmp_val;     // m
                }

            }
            catch (Exception e)
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(2008, e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds "yyyyMMddHHmm" from the picker's date and the two selected items, e.g. hour "09"
        /// and minute "30" end in "0930", and discards the picker's own time of day. A box with no
        /// selection makes SelectedItem null, which throws and returns false after logging message
        /// 2008.
        /// </summary>
        public bool getDisp(ref emFE_api_InterfaceObj.CConfig config)
        {
            emFE_com_Trace.CTrace TraceOBJ = new emFE_com_Trace.CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

            int index = (int)CDataCommon.SetteiJyokyo;
            string tmp_str = "";

            try
            {

                // Specified time start yyyymmdd HHmm
                tmp_str = this.dateTimePicker_start.Value.ToString("yyyyMMdd");
                tmp_str += this.comboBox_nichijistart_h.SelectedItem.ToString().Trim();
                tmp_str += this.comboBox_nichijistart_m.SelectedItem.ToString().Trim();

                config.Configs[index].SpecifiedStartDateTime = DateTime.ParseExact(tmp_str, "yyyyMMddHHmm", null);

                // Specified time end yyyymmdd HHmm
                if ((this.checkBox_kyousei.Checked))
                {
                    tmp_str = this.dateTimePicker_end.Value.ToString("yyyyMMdd");
                    tmp_str += this.comboBox_nichijiend_h.SelectedItem.ToString().Trim();
                    tmp_str += this.comboBox_nichijiend_m.SelectedItem.ToString().Trim();

                    config.Configs[index].SpecifiedEndDateTime = DateTime.ParseExact(tmp_str, "yyyyMMddHHmm", null);
                }
                else
                {
                    // DateTime(0) is the value setDisp and checkConfigChangeGrandchild treat as no
                    // end.
                    config.Configs[index].SpecifiedEndDateTime = new DateTime(0);
                }
            }
            catch (Exception e)
            {
                TraceOBJ.Error(CMessage.CS_GetMessage(2008, e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Has no try block, so a box with no selection throws to the caller. It shows message 2049
        /// and returns false when the start is not later than now, and message 2010 when forced end
        /// is on and the end is not strictly after the start; equal times fail both checks.
        /// </summary>
        public bool CheckNichijiItem()
        {
            DateTime dtStart = this.dateTimePicker_start.Value;
            DateTime dtEnd = this.dateTimePicker_end.Value;
            // Unlike the other methods this does not Trim the items, but the listed items contain
            // no spaces, so the strings are identical.
            string startTime = dtStart.ToString("yyyyMMdd") + this.comboBox_nichijistart_h.SelectedItem.ToString() + this.comboBox_nichijistart_m.SelectedItem.ToString();
            string endTime = dtEnd.ToString("yyyyMMdd") + this.comboBox_nichijiend_h.SelectedItem.ToString() + this.comboBox_nichijiend_m.SelectedItem.ToString();

            dtStart = DateTime.ParseExact(startTime, "yyyyMMddHHmm", null);
            dtEnd = DateTime.ParseExact(endTime, "yyyyMMddHHmm", null);

            if (DateTime.Compare(DateTime.Now, dtStart) >= 0)
            {
                MessageBox.Show(
                    emFE_com_Message.CMessage.CS_GetMessage(2049),
                    Resources.dlg_exp_bar_err,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return false;
            }

            if (this.checkBox_kyousei.Checked == true)
            {
                if (DateTime.Compare(dtStart, dtEnd) >= 0)
                {
                    MessageBox.Show(
                        emFE_com_Message.CMessage.CS_GetMessage(2010),
                        Resources.dlg_exp_bar_err,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as the controls differ from the entry. Comparison is at minute
        /// precision on five-minute steps, so a stored start of 14:37 shown as 14:35 counts as
        /// changed even right after setDisp.
        /// </summary>
        public bool checkConfigChangeGrandchild(emFE_api_InterfaceObj.CConfig config)
        {
            int index = (int)CDataCommon.SetteiJyokyo;
            DateTime w_datetime = new DateTime(0);
            string tmp_str = "";
            DateTime tmp_datetime = this.dateTimePicker_start.Value;
            tmp_str = tmp_datetime.ToString("yyyyMMdd");
            tmp_str += this.comboBox_nichijistart_h.SelectedItem.ToString().Trim();
            tmp_str += this.comboBox_nichijistart_m.SelectedItem.ToString().Trim();
            if (DateTime.Compare(config.Configs[index].SpecifiedStartDateTime, DateTime.ParseExact(tmp_str, "yyyyMMddHHmm", null)) != 0)
            {
                return true;
            }
            // The end time is compared only while forced end is ticked; otherwise the hidden end
            // controls are ignored.
            if (this.checkBox_kyousei.Checked)
            {
                tmp_str = this.dateTimePicker_end.Value.ToString("yyyyMMdd");
                tmp_str += this.comboBox_nichijiend_h.SelectedItem.ToString().Trim();
                tmp_str += this.comboBox_nichijiend_m.SelectedItem.ToString().Trim();
                if (DateTime.Compare(config.Configs[index].SpecifiedEndDateTime, DateTime.ParseExact(tmp_str, "yyyyMMddHHmm", null)) != 0)
                {
                    return true;
                }
            }
            else if (DateTime.Compare(config.Configs[index].SpecifiedEndDateTime, w_datetime) != 0)
            {
                return true;
            }

            return false;
        }
    }
}
