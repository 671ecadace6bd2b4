//----------------------------------------------------
// プログラム名：歌謡宣伝支援システム emFE
//----------------------------------------------------
using System;
using System.Windows.Forms;
using System.Reflection;
using emFE_com_Trace;
using emFE_api_Client;
using emFE_com_License;
using emFE_api_InterfaceObj;
using emFE_gui_MainWindow.Class;

namespace emFE_gui_MainWindow
{
	public partial class uc_jikkou_sub_youbi : UserControl
	{
		/// <summary>
		/// Each value is the slot for that day in the CheckDayOfWeek and EveryWeekStartTimes
		/// arrays, with Monday at 0 and Sunday at 6, so the order here must match the order those
		/// arrays are stored in.
		/// </summary>
		private enum week : int
		{ 
			mon = 0,
			tue,
			wed,
			thu,
			fri,
			sat,
			sun
		}

		/// <summary>
		/// Besides feeding the tracer, this constant is assigned as the control's Name in
		/// InitializeComponent, so renaming it also changes that Name.
		/// </summary>
		private const string  m_className = "uc_jikkou_sub_youbi";
		/// <summary>
		/// Field initializers run inside the constructor, so GetCurrentMethod here reports the
		/// constructor rather than any of the methods below.
		/// </summary>
		CTrace TraceOBJ = new CTrace(m_className, MethodBase.GetCurrentMethod().Name);

		//----------------------------------------------
		//	コンストラクタ
		//----------------------------------------------
		public uc_jikkou_sub_youbi()
		{
			// This must come first because the combo boxes and their item lists are created in
			// InitializeComponent; setting SelectedIndex before that would hit null fields.
			InitializeComponent();										//コントロール初期化

			// Gives every day a defined selection, so getDisp and checkConfigChangeGrandchild can
			// read SelectedItem even if setDisp is never called.
			InitializeWeeks();											//曜日Combo設定
		}

		//----------------------------------------------------
		//	曜日コンボボックス設定
		//----------------------------------------------------
		public void InitializeWeeks()
		{
			// These are list positions, not clock values. Index 23 of the 24-item hour list is
			// "23", and index 11 of the 12-item minute list is "55", so every day starts unchecked
			// at 23:55. An index past the end of a list would throw.
			int start_h = 23;
			int start_m = 11;

			//月曜初期化
			this.checkBox_mon.Checked = false;
			this.comboBox_mon_h.SelectedIndex = start_h;
			this.comboBox_mon_m.SelectedIndex = start_m;

			//火曜初期化
			this.checkBox_tue.Checked = false;
			this.comboBox_tue_h.SelectedIndex = start_h;
			this.comboBox_tue_m.SelectedIndex = start_m;

			//水曜初期化
			this.checkBox_wed.Checked = false;
			this.comboBox_wed_h.SelectedIndex = start_h;
			this.comboBox_wed_m.SelectedIndex = start_m;
			
			//木曜初期化
			this.checkBox_thu.Checked = false;
			this.comboBox_ths_h.SelectedIndex = start_h;
			this.comboBox_ths_m.SelectedIndex = start_m;

			//金曜初期化
			this.checkBox_fri.Checked = false;
			this.comboBox_fri_h.SelectedIndex = start_h;
			this.comboBox_fri_m.SelectedIndex = start_m;

			//土曜初期化
			this.checkBox_sat.Checked = false;
			this.comboBox_sat_h.SelectedIndex = start_h;
			this.comboBox_sat_m.SelectedIndex = start_m;
			
			//日曜初期化
			this.checkBox_sun.Checked = false;
			this.comboBox_sun_h.SelectedIndex = start_h;
			this.comboBox_sun_m.SelectedIndex = start_m;
		}

		//----------------------------------------------------
		//	ＤＢネーミング設定
		//----------------------------------------------------
		public bool setDisp(CConfig config)
		{
			// Selects which entry of config.Configs this control reads and writes; getDisp and
			// checkConfigChangeGrandchild use the same index, so all three work on one entry.
			int i = (int)CDataCommon.SetteiJyokyo;
			int index = 0;
			string hour = "";
			string min = "";

			// The switch maps each array slot to its own set of controls. A day whose case is
			// removed keeps whatever its controls showed before.
			for (int dayIndex = 0; dayIndex < 7; dayIndex++)
			{
				switch (dayIndex)
				{
					case (int)week.mon:
						this.checkBox_mon.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						// "HH" always gives two digits from "00" to "23", so the hour lookup
						// always finds an item in the 24-entry list.
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");

						// IndexOf returns -1 when the stored value has no matching item. The
						// minute is rounded down to the five-minute list, so 12:07 selects "05".
						// Setting SelectedIndex to -1 leaves that box with no selection.
						index = this.comboBox_mon_h.Items.IndexOf(hour);
						this.comboBox_mon_h.SelectedIndex =index;

						index = this.comboBox_mon_m.Items.IndexOf(min);
						this.comboBox_mon_m.SelectedIndex = index;

						break;
					// Tuesday looks up the hour before computing the minute, unlike the other
					// days, but the result is the same because the two steps do not depend on each
					// other.
					case (int)week.tue:
						this.checkBox_tue.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];

						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_tue_h.Items.IndexOf(hour);
						this.comboBox_tue_h.SelectedIndex =index ;

						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_tue_m.Items.IndexOf(min);
						this.comboBox_tue_m.SelectedIndex = index;

						break;
					case (int)week.wed:
						this.checkBox_wed.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_wed_h.Items.IndexOf(hour);
						this.comboBox_wed_h.SelectedIndex =index;
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_wed_m.Items.IndexOf(min);
						this.comboBox_wed_m.SelectedIndex = index;

						break;
					case (int)week.thu:
						this.checkBox_thu.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_ths_h.Items.IndexOf(hour);
						this.comboBox_ths_h.SelectedIndex =index;
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_ths_m.Items.IndexOf(min);
						this.comboBox_ths_m.SelectedIndex = index;

						break;
					case (int)week.fri:
						this.checkBox_fri.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_fri_h.Items.IndexOf(hour);
						this.comboBox_fri_h.SelectedIndex =index;
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_fri_m.Items.IndexOf(min);
						this.comboBox_fri_m.SelectedIndex = index;

						break;
					case (int)week.sat:
						this.checkBox_sat.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_sat_h.Items.IndexOf(hour);
						this.comboBox_sat_h.SelectedIndex =index;
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_sat_m.Items.IndexOf(min);
						this.comboBox_sat_m.SelectedIndex = index;

						break;
					case (int)week.sun:
						this.checkBox_sun.Checked = config.Configs[i].CheckDayOfWeek[dayIndex];
						hour = config.Configs[i].EveryWeekStartTimes[dayIndex].ToString("HH");
						index = this.comboBox_sun_h.Items.IndexOf(hour);
						this.comboBox_sun_h.SelectedIndex =index;
						min = (config.Configs[i].EveryWeekStartTimes[dayIndex].Minute / 5 * 5).ToString("00");
						index = this.comboBox_sun_m.Items.IndexOf(min);
						this.comboBox_sun_m.SelectedIndex = index;
						break;
				}
			}

			// Returns true on every path; failures show up only as exceptions, such as a null
			// config or arrays shorter than seven.
			return true;
		}

		//----------------------------------------------------
		//	CombBoxから値取得
		//----------------------------------------------------
		public bool getDisp(ref CConfig config)
		{
			// The hour and minute strings are joined and parsed below, so each of the fourteen
			// time boxes must have a selection. If setDisp left a box at index -1, SelectedItem is
			// null and the ToString call throws.
			int i = (int)CDataCommon.SetteiJyokyo;
			string stTime = "";
			DateTime dt = DateTime.ParseExact("2355", "HHmm", null);
			// Joining the two box texts gives a four-character "HHmm" string; for example, "09"
			// and "30" make "0930", which parses to 9:30.
			stTime = this.comboBox_mon_h.SelectedItem.ToString().Trim() + this.comboBox_mon_m.SelectedItem.ToString().Trim();
			
			config.Configs[i].CheckDayOfWeek[(int)week.mon] = this.checkBox_mon.Checked;
			// With a format that has only a time, ParseExact fills in today's date, so only the
			// hour and minute of the stored value carry meaning. Passing null as the provider uses
			// the current culture.
			config.Configs[i].EveryWeekStartTimes[(int)week.mon] = DateTime.ParseExact(stTime, "HHmm", null);

			//火曜
			stTime = this.comboBox_tue_h.SelectedItem.ToString().Trim() + this.comboBox_tue_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.tue] = this.checkBox_tue.Checked;
			config.Configs[i].EveryWeekStartTimes[(int)week.tue] = DateTime.ParseExact(stTime, "HHmm", null);

			//水曜
			stTime = this.comboBox_wed_h.SelectedItem.ToString().Trim() + this.comboBox_wed_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.wed] = this.checkBox_wed.Checked;
			config.Configs[i].EveryWeekStartTimes[(int)week.wed] = DateTime.ParseExact(stTime, "HHmm", null);

			//木曜
			stTime = this.comboBox_ths_h.SelectedItem.ToString().Trim() + this.comboBox_ths_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.thu] = this.checkBox_thu.Checked;
			config.Configs[i].EveryWeekStartTimes[(int)week.thu] = DateTime.ParseExact(stTime, "HHmm", null);
			
			//金曜
			stTime = this.comboBox_fri_h.SelectedItem.ToString().Trim() + this.comboBox_fri_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.fri] = this.checkBox_fri.Checked;
			config.Configs[i].EveryWeekStartTimes[(int)week.fri] = DateTime.ParseExact(stTime, "HHmm", null);
			
			//土曜
			stTime = this.comboBox_sat_h.SelectedItem.ToString().Trim() + this.comboBox_sat_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.sat] = this.checkBox_sat.Checked;
			config.Configs[i].EveryWeekStartTimes[(int)week.sat] = DateTime.ParseExact(stTime, "HHmm", null);	
			
			//日曜
			stTime = this.comboBox_sun_h.SelectedItem.ToString().Trim() + this.comboBox_sun_m.SelectedItem.ToString().Trim();
			config.Configs[i].CheckDayOfWeek[(int)week.sun] = this.checkBox_sun.Checked;

			// All seven days are written into the existing Configs entry in place; the ref is not
			// reassigned, so the caller's object is the one changed.
			config.Configs[i].EveryWeekStartTimes[(int)week.sun] = DateTime.ParseExact(stTime, "HHmm", null);

			// Always returns true; a box without a selection makes the method throw before this
			// line, leaving the earlier days already written.
			return true;
		}

		//-----------------------------------
		//	Config情報が変更ないか孫を検査
		//-----------------------------------
		public bool checkConfigChangeGrandchild(CConfig config)
		{
			// Reports whether the on-screen state differs from the same Configs entry that setDisp
			// loads and getDisp writes. It returns true at the first difference and does not look
			// at the later days.
			int i = (int)CDataCommon.SetteiJyokyo;
			string hour = "";
			string min = "";

			//月曜
			hour = this.comboBox_mon_h.SelectedItem.ToString().Trim();
			min = this.comboBox_mon_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.mon] != checkBox_mon.Checked) return true;
			// Only the "HHmm" text of the two times is compared, so the date part of the stored
			// value never counts. A stored 12:07 is shown by setDisp as "12" and "05", which gives
			// "1205" against the stored "1207", so this reports a change even when nothing was
			// edited.
			if (config.Configs[i].EveryWeekStartTimes[(int)week.mon].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//火曜
			hour = this.comboBox_tue_h.SelectedItem.ToString().Trim();
			min = this.comboBox_tue_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.tue] != checkBox_tue.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.tue].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//水曜
			hour = this.comboBox_wed_h.SelectedItem.ToString().Trim();
			min = this.comboBox_wed_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.wed] != checkBox_wed.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.wed].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//木曜
			hour = this.comboBox_ths_h.SelectedItem.ToString().Trim();
			min = this.comboBox_ths_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.thu] != checkBox_thu.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.thu].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//金曜
			hour = this.comboBox_fri_h.SelectedItem.ToString().Trim();
			min = this.comboBox_fri_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.fri] != checkBox_fri.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.fri].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//土曜
			hour = this.comboBox_sat_h.SelectedItem.ToString().Trim();
			min = this.comboBox_sat_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.sat] != checkBox_sat.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.sat].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			//日曜
			hour = this.comboBox_sun_h.SelectedItem.ToString().Trim();
			min = this.comboBox_sun_m.SelectedItem.ToString().Trim();
			if (config.Configs[i].CheckDayOfWeek[(int)week.sun] != checkBox_sun.Checked) return true;
			if (config.Configs[i].EveryWeekStartTimes[(int)week.sun].ToString("HHmm") != DateTime.ParseExact(hour+min, "HHmm", null).ToString("HHmm")) return true;

			// Reached only when the checkbox and the time match for all seven days.
			return false;
		}
	}
}
