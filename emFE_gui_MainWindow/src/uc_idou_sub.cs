/*
 * Edits the move settings for one configuration slot, the one chosen by CDataCommon.SetteiJyokyo,
 * whose numeric value indexes aCconfig.Configs in the load, save and compare methods. setDisp
 * copies a slot into the controls, getDisp writes the controls back into the same slot, and
 * checkConfigChangeSub reports whether any control differs from a slot. inputCheck and
 * inputFolderCheck validate the number boxes and the two folders and return negative codes for the
 * caller to report. The keep-folder credentials are held only in three private fields, which pass
 * between setDisp, the authentication dialog and getDisp. Several control events cascade: choosing
 * a date kind rebuilds the condition list, editing the keep-size box clears the unlimited check,
 * and the move method enables or disables the restore panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using emFE_com_Trace;
using emFE_api_InterfaceObj;

using emFE_gui_MainWindow.Class;
using emFE_com_Message;

namespace emFE_gui_MainWindow
{
	/// <summary>
	/// 移動条件画面
	/// </summary>
	public partial class uc_idou_sub : UserControl
	{
		#region メンバ変数
		/// <summary>
		/// Class-level trace object; the methods that trace declare their own local CTrace named
		/// after the calling method, and that local hides this field inside them.
		/// </summary>
		private CTrace TraceObj = new CTrace("uc_idou_sub", System.Reflection.MethodBase.GetCurrentMethod().Name);
		/// <summary>
		/// The user name, password and domain for the keep folder are filled by setDisp and
		/// replaced by the authentication dialog when it reports success. getDisp writes them back,
		/// and checkConfigChangeSub compares them against the slot.
		/// </summary>
		private string m_UserID ="";
		private string m_Password ="";
		private string m_Domain ="";
		private const string m_className = "uc_idou_sub";
		/// <summary>
		/// Copied from Results[idx].IsLastAbalisys in setDisp and handed to each extension add
		/// dialog; it stays false until setDisp has run.
		/// </summary>
		private bool m_IsBunfile;
		/// <summary>
		/// Holds the hover text for the authentication button and the four add and delete icon
		/// buttons; it is created in the constructor.
		/// </summary>
		private System.Windows.Forms.ToolTip ToolTipobj;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public uc_idou_sub()
		{
			// InitializeComponent has to run first, because every following line uses controls
			// that it creates.
			InitializeComponent();


			// コンボボックスに内容を追加
			this.comboBox_dousa1_JokenNichiji.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNichijiAcc);
			// With the access entry added just above, the item order fixes what each index means
			// everywhere else: 0 is access time, 1 is update time and 2 is creation time.
			// setComboDousa1Joken, getDisp and checkConfigChangeSub all rely on these positions.
			this.comboBox_dousa1_JokenNichiji.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNichijiUp);
			this.comboBox_dousa1_JokenNichiji.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNichijiCre);

			//入力数を制限
			this.textBox_TaisyoMinFileSize.MaxLength = 7;
			// Seven digits allow up to 9,999,999, which is above every upper limit inputCheck
			// enforces, so the range checks there still decide. The past value's four digits stop
			// at 9999, the same as the day limit.
			this.textBox_TaisyoMaxFileSize.MaxLength = 7;
			this.textBox_HokanFldSize.MaxLength = 7;
			this.textBox_dousa1_suuchi.MaxLength = 4;

			//新しいToolTipを作成する
			this.ToolTipobj = new System.Windows.Forms.ToolTip();
			this.ToolTipobj.SetToolTip(hokan_ninsyo, emFE_gui_MainWindow.Properties.Resources.tooltip_idou_ninsyo);
			this.ToolTipobj.SetToolTip(button_KakutyoshiAdd, emFE_gui_MainWindow.Properties.Resources.tooltip_idou_extention_add);			
			this.ToolTipobj.SetToolTip(button_KakutyoshiDle, emFE_gui_MainWindow.Properties.Resources.tooltip_idou_extention_delete);
			this.ToolTipobj.SetToolTip(button_AssyukuAdd, emFE_gui_MainWindow.Properties.Resources.tooltip_idou_comp_add);
			this.ToolTipobj.SetToolTip(button_AssyukuDelete, emFE_gui_MainWindow.Properties.Resources.tooltip_idou_comp_delete);
			
		}
		#endregion

		#region フォームロード設定
		/// <summary>
		/// フォームロード設定
		/// </summary>
		private void uc_idou_sub_Load(object sender, EventArgs e)
		{
			//保管フォルダ監査情報参照チェックの無効化
			this.checkBox_kansajyoho.Enabled = false;
			// The audit-info check and its note start disabled whatever the loaded values are;
			// comboBox_kijyun_SelectedIndexChanged changes only their visibility. The unlimited
			// check box also stays disabled, but changing its value still toggles the size box
			// through chkbox_museigen_CheckedChanged.
			this.label_setumei_kijyun_seikaku.Enabled = false;

			//容量チェック無効化
			this.button_youryochk.Enabled = false;

			//同一ファイル統合無効化
			this.groupBox_douitsu.Enabled = false;

			//上限容量無効化
			this.textBox_HokanFldSize.Enabled = false;

			//無制限無効化
			this.chkbox_museigen.Enabled = false;


			
		}
		#endregion
		

		#region 表示
		/// <summary>
		/// 表示
		/// </summary>
		/// <param name="aCconfig">目標の表示内容</param>
		/// <returns>true:成功 / false:失敗</returns>
		public bool setDisp(CConfig aCconfig)
		{
			CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
			// The current slot's enum value is used directly as the index into aCconfig.Configs
			// and aCconfig.Results, so each slot reads the entry at its enum's numeric value.
			int idx = (int)CDataCommon.SetteiJyokyo;

			//対象フォルダ
			this.textBox_TaisyoFldPath.Text = aCconfig.Configs[idx].TargetDir;

			//保管フォルダ
			this.textBox_HokanFldPath.Text = aCconfig.Configs[idx].KeepDir;

			//認証ユーザ名
			this.m_UserID = aCconfig.Configs[idx].ServUsrName;

			//認証パスワード
			this.m_Password = aCconfig.Configs[idx].ServPassword;

			//認証ドメイン
			this.m_Domain = aCconfig.Configs[idx].ServDomain;


			//設定無効チェック
			if(CDataCommon.SetteiJyokyo == E_Settei.setting1)
			{
				// Setting Checked raises checkBox_mukou_CheckedChanged when the value changes.
				// That handler enables or disables the groups and writes the same flag back to
				// CDataCommon.
				this.checkBox_mukou.Checked = CDataCommon.Settei1Mukou;
			}
			else if(CDataCommon.SetteiJyokyo == E_Settei.setting2)
			{
				this.checkBox_mukou.Checked = CDataCommon.Settei2Mukou;
			}
			else if(CDataCommon.SetteiJyokyo == E_Settei.setting3)
			{
				this.checkBox_mukou.Checked = CDataCommon.Settei3Mukou;
			}

			// This method only shows the detail groups; hiding them is left to ShowDetail. Further
			// down, the keep-size text is set before the unlimited flag, because writing the text
			// raises textBox_HokanFldSize_TextChanged, which clears the check; in the reverse
			// order a stored true would be lost.
			if(CDataCommon.Koudo)
			{
				this.groupBox_dousas2.Visible = true;
				this.groupBox_kakutyousi.Visible = true;
				this.groupBox_douitsu.Visible = true;
			}

			//最小ファイルサイズ(KB)
			this.textBox_TaisyoMinFileSize.Text = aCconfig.Configs[idx].FileSizeFromKB.ToString();

			//最大ファイルサイズ(MB)
			this.textBox_TaisyoMaxFileSize.Text = aCconfig.Configs[idx].FileSizeToMB.ToString();

			//保管フォルダの上限容量(MB)
			this.textBox_HokanFldSize.Text = aCconfig.Configs[idx].KeepMaxSizeMB.ToString();

			//無制限フラグ
			this.chkbox_museigen.Checked =  aCconfig.Configs[idx].IsSizeUnlimited;

			//動作条件の画面表示
			//条件日時
			this.comboBox_dousa1_JokenNichiji.SelectedIndex = (int)aCconfig.Configs[idx].DateCondition;
			//過去　タイマー　対象期間
			this.textBox_dousa1_suuchi.Text = aCconfig.Configs[idx].PastVal.ToString();
			
			//「年・月・日」選択肢
			this.comboBox_dousa1_tanyi.SelectedIndex = (int)aCconfig.Configs[idx].TermVal;
			
			//「条件日時」と「移動条件」別に表示対策フラグ
			if ((aCconfig.Configs[idx].FileType == CConfig.E_FileType.Access ) 
				|| (aCconfig.Configs[idx].FileType == CConfig.E_FileType.NotAccess))
			{
				//条件日時がアクセス日時の場合
				setComboDousa1Joken(0);
			} 
			else if ((aCconfig.Configs[idx].FileType == CConfig.E_FileType.Update) 
				|| (aCconfig.Configs[idx].FileType == CConfig.E_FileType.NotUpdate ))
			{
				//条件日時が更新日時の場合
				setComboDousa1Joken(1);
			}
			else 
			{
				//条件日時が作成日時の場合
				setComboDousa1Joken(2);
			}

			//「条件日時」と「移動条件」の表示
			if ((aCconfig.Configs[idx].FileType == CConfig.E_FileType.NotAccess) 
				|| (aCconfig.Configs[idx].FileType == CConfig.E_FileType.NotUpdate )
				|| (aCconfig.Configs[idx].FileType == CConfig.E_FileType.NotCreate ))
			{
				// Setting the date kind above raised its handler, which rebuilt this list, and the
				// explicit call rebuilt it again; so the index must be chosen only now. Index 0 is
				// the Not entry and index 1 the positive one. Example: with DateCondition 1 and
				// FileType NotUpdate, the list holds the update pair and index 0 is selected.
				this.comboBox_dousa1_Joken.SelectedIndex = 0;
			}
			else
			{
				this.comboBox_dousa1_Joken.SelectedIndex = 1;
			}

			//ファイルの移動方式
			this.comboBox_housiki.SelectedIndex = (int)aCconfig.Configs[idx].FileMoveMethod;


			//ファイルの自動復元
			if (aCconfig.Configs[idx].IsFileRestoration)
			{
				// Selecting here raises comboBox_kijyun_SelectedIndexChanged, which sets the
				// explanation and shows or hides the audit controls. Index 0 means restore and
				// index 1 means no restore.
				this.comboBox_Fukugen.SelectedIndex  = 0;
			}
			else
			{	
				this.comboBox_Fukugen.SelectedIndex  = 1;
			}

			//対策フォルダの監査情報を参照する
			this.checkBox_kansajyoho.Checked = aCconfig.Configs[idx].IsRefIventLog;

			//対象ファイルの拡張子リスト
			this.checkedListBox_Ext.Items.Clear();
			// After the list is cleared, keys are shown lower-cased, while getDisp stores them
			// upper-cased; so a stored 'TXT' is shown as 'txt' and saved again as 'TXT'. Item i
			// takes its check from Values[i], which relies on Keys and Values sharing positions.
			for (int i = 0; i < aCconfig.Configs[idx].ObjExtensions.Count; i++)
			{
				//拡張子
				this.checkedListBox_Ext.Items.Add(aCconfig.Configs[idx].ObjExtensions.Keys[i].ToString().ToLower());
				
				//チェック
				if (aCconfig.Configs[idx].ObjExtensions.Values[i])
				{
					// Index i matches the item just added, because the list was cleared and is
					// filled in key order.
					this.checkedListBox_Ext.SetItemChecked(i,true);
				}
			}

			//対象圧縮ファイルの拡張子リスト
			this.checkedListBox_Comp.Items.Clear();
			// The archive extension list is filled in the same way, with lower-cased keys and
			// checks taken from Values[i].
			for (int i = 0; i < aCconfig.Configs[idx].AryArchiveExt.Count; i++)
			{
				//拡張子
				this.checkedListBox_Comp.Items.Add(aCconfig.Configs[idx].AryArchiveExt.Keys[i].ToString().ToLower());

				//チェック
				if (aCconfig.Configs[idx].AryArchiveExt.Values[i])
				{
					this.checkedListBox_Comp.SetItemChecked(i,true);
				}
			}

			// Kept so the extension add dialogs can be built with this slot's result value.
			m_IsBunfile = aCconfig.Results[idx].IsLastAbalisys;

			//圧縮ファイルの強制移動を行う
			this.checkBox_assyuku.Checked = aCconfig.Configs[idx].IsCompulsionMovement;

			//同一ファイル統合を行う
			this.checkBox_douitsu.Checked = aCconfig.Configs[idx].IsFileIntegration;

			// Called again at the end so the restore panel matches the move method even when
			// setting comboBox_housiki did not change its index and raised no handler.
			fukugenPanelDisp();
			// Returns true whenever it completes; an exception from reading the config goes to the
			// caller.
			return true;
		}
		#endregion

		#region 取得
		/// <summary>
		/// 取得
		/// </summary>
		/// <param name="aCconfig">取得内容</param>
		/// <returns>true:成功 / false:失敗</returns>
		public bool getDisp(ref CConfig aCconfig)
		{
			// Writes into the same slot that setDisp read, chosen by the current setting state.
			int idx = (int)CDataCommon.SetteiJyokyo;

			//対象フォルダ
			aCconfig.Configs[idx].TargetDir = this.textBox_TaisyoFldPath.Text;

			//保管対象
			string reStr="";

			// IsSettingInvalid is read from the config as it was passed in, not from
			// checkBox_mukou. Only for a valid slot is the keep path passed through
			// CComFunc.GetUncPath, and a result of 0 replaces both the stored path and the text
			// box with the converted path.
			if ( ! aCconfig.Configs[idx].IsSettingInvalid)
			{
				if (CComFunc.GetUncPath(this.textBox_HokanFldPath.Text,ref reStr )==0)
				{
					aCconfig.Configs[idx].KeepDir = reStr;
					//保管フォルダ
					this.textBox_HokanFldPath.Text = reStr;
				}
				else
				{
					//保管フォルダ
					aCconfig.Configs[idx].KeepDir = this.textBox_HokanFldPath.Text;
				}
			} 
			else
			{
				//保管フォルダ
				aCconfig.Configs[idx].KeepDir = this.textBox_HokanFldPath.Text;
			}

			//認証ユーザ名
			aCconfig.Configs[idx].ServUsrName = this.m_UserID;

			//認証ドメイン
			aCconfig.Configs[idx].ServDomain = this.m_Domain;

			//認証パスワード
			aCconfig.Configs[idx].ServPassword = this.m_Password;

			// Each number box falls back to a default when int.TryParse fails, for example on
			// empty text, and the box is rewritten with that default: 4 KB for the minimum, 4096
			// MB for the maximum and 0 MB for the keep size. Example: an empty minimum box saves 4
			// and then shows '4'.
			int sValue = 0;
			if (!int.TryParse ( this.textBox_TaisyoMinFileSize.Text, out sValue))
			{
				//画面表示も初期値に戻す
				sValue = 4;
				this.textBox_TaisyoMinFileSize.Text = System.Convert.ToString(sValue);
				
			}
			//最小ファイルサイズ
			aCconfig.Configs[idx].FileSizeFromKB = sValue;

			if (!int.TryParse ( this.textBox_TaisyoMaxFileSize.Text, out sValue))
			{
				//画面表示も初期値に戻す
				sValue = 4096;
				this.textBox_TaisyoMaxFileSize.Text = System.Convert.ToString(sValue);
				
			}
			//最大ファイルサイズ
			aCconfig.Configs[idx].FileSizeToMB = sValue;	
	
			if (!int.TryParse ( this.textBox_HokanFldSize.Text, out sValue))
			{
				//画面表示も初期値に戻す
				sValue = 0;
				// Rewriting this box raises TextChanged, which clears the unlimited check before
				// IsSizeUnlimited is read below. So a fallback here also saves the flag as false.
				this.textBox_HokanFldSize.Text = System.Convert.ToString(sValue);
				
			}
			//保管フォルダの上限容量(MB)
			aCconfig.Configs[idx].KeepMaxSizeMB = sValue;	

			//無制限フラグ
			aCconfig.Configs[idx].IsSizeUnlimited = this.chkbox_museigen.Checked;

			//動作条件の画面表示
			//条件日時
			aCconfig.Configs[idx].DateCondition = (CConfig.E_DateCondition)this.comboBox_dousa1_JokenNichiji.SelectedIndex;
			//過去
			if (!int.TryParse ( this.textBox_dousa1_suuchi.Text, out sValue))
			{
				//画面表示も初期値に戻す
				sValue = 1;
				// A past value that cannot be parsed becomes 1, and the unit is reset to its first
				// entry; TermVal below is then read from that reset unit.
				this.textBox_dousa1_suuchi.Text = System.Convert.ToString(sValue);
				this.comboBox_dousa1_tanyi.SelectedIndex = 0;

			}
			
			aCconfig.Configs[idx].PastVal = sValue;
			
			//前の時間のみ
			aCconfig.Configs[idx].TermVal = (CConfig.E_TermVal)this.comboBox_dousa1_tanyi.SelectedIndex;

			// FileType combines the date kind with the condition: condition index 0 picks the Not
			// variant and index 1 the positive one. Example: update time (1) with condition 1
			// stores E_FileType.Update. Any date index other than 0 or 1 falls to the creation
			// pair.
			if (this.comboBox_dousa1_JokenNichiji.SelectedIndex == 0)
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.NotAccess; 
				} 
				else
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.Access; 
				}

			}
			else if (this.comboBox_dousa1_JokenNichiji.SelectedIndex == 1)
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.NotUpdate; 
				} 
				else
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.Update; 
				}
			} 
			else
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.NotCreate ; 
				}
				else
				{
					aCconfig.Configs[idx].FileType = CConfig.E_FileType.Create; 
				}

			}

			//ファイルの移動方式
			aCconfig.Configs[idx].FileMoveMethod = (CConfig.E_FileMoveMethod)this.comboBox_housiki.SelectedIndex  ;


			//ファイルの自動復元
			if (this.comboBox_Fukugen.SelectedIndex  == 0)
			{
				// Index 0 means restore; any other index, including no selection, stores false.
				aCconfig.Configs[idx].IsFileRestoration = true;
			} 
			else
			{
				aCconfig.Configs[idx].IsFileRestoration = false ;
			}

			// Saved from the check box whether or not it is currently visible or enabled.
			aCconfig.Configs[idx].IsRefIventLog = this.checkBox_kansajyoho.Checked;

			//対象ファイルの拡張子
			string keys ="";
			bool cheked = false;
			
			//辞書型リストを初期化する
			aCconfig.Configs[idx].ObjExtensions.Clear();
			// Both extension collections are cleared and rebuilt from the lists in display order,
			// each key upper-cased and paired with its check state. Example: a checked item 'zip'
			// becomes ('ZIP', true).
			for (int i = 0 ; i < this.checkedListBox_Ext.Items.Count; i++)
			{

				keys = (String)checkedListBox_Ext.Items[i];
				cheked = this.checkedListBox_Ext.GetItemChecked(i);
				aCconfig.Configs[idx].ObjExtensions.Add(keys.ToUpper() ,cheked);
			}

			//対象圧縮ファイルの拡張子
			//辞書型リストを初期化する
			aCconfig.Configs[idx].AryArchiveExt.Clear();
			// The archive extensions are rebuilt the same way from checkedListBox_Comp.
			for (int i = 0 ; i < this.checkedListBox_Comp.Items.Count; i++)
			{
				keys = (String)checkedListBox_Comp.Items[i];
				cheked = this.checkedListBox_Comp.GetItemChecked(i);
				aCconfig.Configs[idx].AryArchiveExt.Add(keys.ToUpper(),cheked);
			}

			//圧縮ファイルの強制移動を行う
			aCconfig.Configs[idx].IsCompulsionMovement = this.checkBox_assyuku.Checked;

			//同一ファイル統合を行う
			aCconfig.Configs[idx].IsFileIntegration = this.checkBox_douitsu.Checked;

			// Returns true whenever it completes. The slot is changed in place, and invalid
			// numbers have already been replaced by defaults instead of being reported.
			return true;
		}
		#endregion

		#region フォルダ選択
		/// <summary>
		/// フォルダ選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_TaisyoFldbrws_Click(object sender, EventArgs e)
		{
			// Reset clears the description and path left over from the other browse button, since
			// both buttons share folderBrowserDialog1.
			folderBrowserDialog1.Reset();
			folderBrowserDialog1.Description = emFE_gui_MainWindow.Properties.Resources.idou_exp_FbdialogTaisyo;
			// The new-folder button is hidden only for the target folder; the keep browser keeps
			// the default that Reset restores.
			folderBrowserDialog1.ShowNewFolderButton = false;
			DialogResult result;
			string dirpath = "";
			// The dialog opens at the typed path when it exists, otherwise at the desktop.
			if (System.IO.Directory.Exists(this.textBox_TaisyoFldPath.Text))
			{
				folderBrowserDialog1.SelectedPath = this.textBox_TaisyoFldPath.Text;
			}
			else
			{
				folderBrowserDialog1.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop); 
			}

			result = folderBrowserDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				dirpath = folderBrowserDialog1.SelectedPath.ToString();

				// A chosen folder that fails CComFunc.CheckFolderAccess shows message 2090 and
				// leaves the text box as it was.
				if (! emFE_gui_MainWindow.Class.CComFunc.CheckFolderAccess(dirpath))
				{
					MessageBox.Show(CMessage.CS_GetMessage(2090),
						emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
				this.textBox_TaisyoFldPath.Text = folderBrowserDialog1.SelectedPath.ToString();
			}

		}

		/// <summary>
		/// フォルダ選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_HokanFldbrws_Click(object sender, EventArgs e)
		{
			// Same flow as the target browser: reset, open at the typed or desktop path, check
			// access, then write the path back.
			folderBrowserDialog1.Reset();
			folderBrowserDialog1.Description = emFE_gui_MainWindow.Properties.Resources.idou_exp_FbdialogHokan;

			DialogResult result;
			string dirpath = "";

			if (System.IO.Directory.Exists(this.textBox_HokanFldPath.Text))
			{
				folderBrowserDialog1.SelectedPath = this.textBox_HokanFldPath.Text;
			}
			else
			{
				folderBrowserDialog1.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop); 
			}

			result = folderBrowserDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				dirpath = folderBrowserDialog1.SelectedPath.ToString();

				if (! emFE_gui_MainWindow.Class.CComFunc.CheckFolderAccess(dirpath))
				{
					MessageBox.Show(CMessage.CS_GetMessage(2090),
						emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
				this.textBox_HokanFldPath.Text = folderBrowserDialog1.SelectedPath.ToString();
			}

		}
		#endregion

		#region 認証ボタン選択
		/// <summary>
		/// 認証ボタン選択
		/// </summary>
		private void hokan_ninsyo_Click(object sender, EventArgs e)
		{
			// The dialog starts from the cached credentials and the keep path as currently typed.
			// The cached values are replaced only when it reports m_IsCheckOK, so cancelling keeps
			// the previous credentials.
			Form_kihon_ninsyo FormKihonNinsyo = new Form_kihon_ninsyo(this.m_UserID, 
				this.m_Password, 
				this.m_Domain,
				this.textBox_HokanFldPath.Text);
			
			FormKihonNinsyo.ShowDialog();

			if (FormKihonNinsyo.m_IsCheckOK)
			{
				//認証ユーザー名
				this.m_UserID = FormKihonNinsyo.m_UserID;
				
				//認証パスワード
				this.m_Password = FormKihonNinsyo.m_Password;
				
				//認証ドメイン
				this.m_Domain = FormKihonNinsyo.m_Domain;
				
			} 

		}
		#endregion

		#region 「移動条件」の「上限容量」が変更された場合でも、「無制限」にチェックを入れない。
		/// <summary>
		/// 「移動条件」の「上限容量」が変更された場合でも、「無制限」にチェックを入れない。
		/// </summary>
		private void textBox_HokanFldSize_TextChanged(object sender, EventArgs e)
		{
			//「移動条件」の「上限容量」が変更された場合でも、「無制限」にチェックを入れない。
			this.chkbox_museigen.Checked = false;
		}
				
		/// <summary>
		/// 「無制限」にチェックが入っていた時の処理
		/// </summary>
		private void chkbox_museigen_CheckedChanged(object sender, EventArgs e)
		{
			// Unlimited disables the size box, and unchecking re-enables it. Together with
			// textBox_HokanFldSize_TextChanged, any change of the size text clears the unlimited
			// check, including changes made by setDisp and getDisp.
			if (this.chkbox_museigen.Checked)
			{
				this.textBox_HokanFldSize.Enabled = false;
			} 
			else
			{
				this.textBox_HokanFldSize.Enabled = true;
			}

		}
		#endregion
		
		/// <summary>
		/// 設定無効チェック
		/// </summary>
		private void checkBox_mukou_CheckedChanged(object sender, EventArgs e)
		{
			//チェックされている場合
			if(this.checkBox_mukou.Checked)
			{
				// While the slot is marked invalid, its settings cannot be edited. The flag for
				// the current slot is written into CDataCommon at once, not only when getDisp
				// runs.
				this.panel_default.Enabled = false;
				this.groupBox_dousa1.Enabled = false;
				this.groupBox_dousas2.Enabled = false;
				this.groupBox_kakutyousi.Enabled = false;
				this.groupBox_douitsu.Enabled = false;

				if(CDataCommon.SetteiJyokyo == E_Settei.setting1)
				{
					CDataCommon.Settei1Mukou = true;
				}
				else if(CDataCommon.SetteiJyokyo == E_Settei.setting2)
				{
					CDataCommon.Settei2Mukou = true;
				}
				else if(CDataCommon.SetteiJyokyo == E_Settei.setting3)
				{
					CDataCommon.Settei3Mukou = true;
				}

			}
			//チェックされていない場合
			else
			{
				this.panel_default.Enabled = true;
				this.groupBox_dousa1.Enabled = true;
				this.groupBox_dousas2.Enabled = true;
				this.groupBox_kakutyousi.Enabled = true;

				if(CDataCommon.SetteiJyokyo == E_Settei.setting1)
				{
					CDataCommon.Settei1Mukou = false;
				}
				else if(CDataCommon.SetteiJyokyo == E_Settei.setting2)
				{
					CDataCommon.Settei2Mukou = false;
				}
				else if(CDataCommon.SetteiJyokyo == E_Settei.setting3)
				{
					CDataCommon.Settei3Mukou = false;
				}

			}

		}

		private void comboBox_housiki_SelectedIndexChanged(object sender, EventArgs e)
		{
			//復元パネルの表示制御
			fukugenPanelDisp();

			// The restore panel is updated before the explanation label is set; no selection, or
			// any index outside 0 to 2, shows the shortcut text.
			switch (this.comboBox_housiki.SelectedIndex )
			{
				case 0: // ショートカットを作成して移動
					this.label_setumei_housiki.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_housiki_shortcut	;
					break;
				case 1: // コピー
					this.label_setumei_housiki.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_housiki_copy	;
					break;
				case 2: // 移動のみ
					this.label_setumei_housiki.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_housiki_move	;
					break;
				default: // ショートカットを作成して移動
					this.label_setumei_housiki.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_housiki_shortcut;
					break;
			}
		}

		#region 「ファイルの自動復元」と拡張子選択
		private void comboBox_kijyun_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 shows the audit check and its note, and index 1 hides them; any other index
			// sets only the restore text and leaves visibility as it was.
			switch (this.comboBox_Fukugen.SelectedIndex )
			{
				case 0: // ファイルの復元をする
					this.label_setumei_kijyun.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_JidoufukugenOk;	
					this.checkBox_kansajyoho.Visible = true;
					this.label_setumei_kijyun_seikaku.Visible = true;
					break;
				case 1: // ファイルの復元をしない
					this.label_setumei_kijyun.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_JidoufukugenNg	;	
					this.checkBox_kansajyoho.Visible = false;
					this.label_setumei_kijyun_seikaku.Visible = false;
					break;
				default:
					this.label_setumei_kijyun.Text = emFE_gui_MainWindow.Properties.Resources.idou_exp_JidoufukugenOk	;	
					break;
			}
		}

		/// <summary>
		/// 拡張子選択リス追加ボタン
		/// </summary>
		private void button_KakutyoshiAdd_Click(object sender, EventArgs e)
		{
			CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				
				// The dialog gets m_IsBunfile from setDisp, and only an OK result adds anything to
				// the list.
				Form_Extension_Add extensionForm = new Form_Extension_Add(m_IsBunfile);
				
				//拡張子選択用専用です。
				extensionForm.Text = emFE_gui_MainWindow.Properties.Resources.extensionadd_exp_KakutyoFormName;
				if (extensionForm.ShowDialog() == DialogResult.OK)
				{
					//リスト要素のチェック
					for(int j = 0; j < extensionForm.m_List.Length; j++)
					{
						// Each returned entry is blanked when it exactly matches an existing item
						// (the comparison is case-sensitive) and is added only if it is not blank.
						// Items is scanned again for every entry, so a value repeated in m_List is
						// added once. Example: a list holding {zip} and m_List {rar, zip, rar}
						// adds only 'rar'.
						foreach (object checkobj in this.checkedListBox_Ext.Items)
						{	
							if (extensionForm.m_List[j] == checkobj.ToString())
							{
								//リストに重複する値があったので、空白で置き換え
								extensionForm.m_List[j] = "";
							}
						}
						
						//値が空白でない場合は追加
						if (extensionForm.m_List[j] !="")
						{
							//リストに追加
							this.checkedListBox_Ext.Items.Add(extensionForm.m_List[j]);
						}
					}
					
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one from the dialog, is traced with the exception message
				// and shown to the user as message 2008 without it.
				TraceObj.Error(CMessage.CS_GetMessage(2008, ex.Message));
				//{0}に失敗しました。
				System.Windows.Forms.MessageBox.Show(CMessage.CS_GetMessage(2008),
					emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// 拡張子選択リス削除ボタン
		/// </summary>
		private void button_KakutyoshiDle_Click(object sender, EventArgs e)
		{
			// Removes the highlighted item, not the checked ones; when nothing is highlighted,
			// message 2009 is shown instead.
			if (this.checkedListBox_Ext.SelectedItem != null)
			{
				this.checkedListBox_Ext.Items.Remove(this.checkedListBox_Ext.SelectedItem);
			}
			else
			{
				MessageBox.Show(CMessage.CS_GetMessage(2009,"削除"),
					emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// 対象拡張子リストのすべてチェック
		/// </summary>
		private void checkBox_Allchk_Ext_CheckedChanged(object sender, EventArgs e)
		{
			// Forces every extension check to match this box. Items added later start unchecked
			// and stay so until the box changes again.
			if (this.checkBox_Allchk_Ext.Checked)
			{

				for (int i = 0 ; i < this.checkedListBox_Ext.Items.Count; i++)
				{
					this.checkedListBox_Ext.SetItemChecked(i, true);
				}
			}
			else
			{
				for (int i = 0 ; i < this.checkedListBox_Ext.Items.Count; i++)
				{
					this.checkedListBox_Ext.SetItemChecked(i, false);
				}
			}
		}

		/// <summary>
		/// 拡張子選択リス追加ボタン
		/// </summary>
		private void button_AssyukuAdd_Click(object sender, EventArgs e)
		{
			CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				
				// Same dedupe-and-add flow as the extension list, but run against
				// checkedListBox_Comp with the archive dialog title.
				Form_Extension_Add extensionForm = new Form_Extension_Add(m_IsBunfile);
				
				//拡張子選択用専用です。
				extensionForm.Text = emFE_gui_MainWindow.Properties.Resources.extensionadd_exp_AssyukuFormName;
				if (extensionForm.ShowDialog() == DialogResult.OK)
				{
					//リスト要素のチェック
					for(int j = 0; j < extensionForm.m_List.Length; j++)
					{
						foreach (object checkobj in this.checkedListBox_Comp.Items)
						{	
							if (extensionForm.m_List[j] == checkobj.ToString())
							{
								//リストに重複する値があったので、空白で置き換え
								extensionForm.m_List[j] = "";
							}
						}
						
						//値が空白でない場合は追加
						if (extensionForm.m_List[j] !="")
						{
							//リストに追加
							this.checkedListBox_Comp.Items.Add(extensionForm.m_List[j]);
						}
					}
					
				}
			}
			catch (Exception ex)
			{
				TraceObj.Error(CMessage.CS_GetMessage(2008, ex.Message));
				//{0}に失敗しました。
				System.Windows.Forms.MessageBox.Show(CMessage.CS_GetMessage(2008),
					emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 拡張子選択リス削除ボタン
		/// </summary>
		private void button_AssyukuDelete_Click(object sender, EventArgs e)
		{
			// Removes the highlighted archive extension, or shows message 2009 when none is
			// highlighted.
			if (this.checkedListBox_Comp.SelectedItem != null)
			{
				this.checkedListBox_Comp.Items.Remove(this.checkedListBox_Comp.SelectedItem);
			}
			else
			{
				MessageBox.Show(CMessage.CS_GetMessage(2009,"削除"),
					emFE_gui_MainWindow.Properties.Resources.dlg_exp_bar_err,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 対象圧縮拡張子リストのすべてチェック
		/// </summary>
		private void checkBox_Allchk_Comp_CheckedChanged(object sender, EventArgs e)
		{
			// Sets every archive check to this box's state; the list's own checks are not tracked
			// back into the box.
			if (this.checkBox_Allchk_Comp.Checked)
			{

				for (int i = 0 ; i < this.checkedListBox_Comp.Items.Count; i++)
				{
					this.checkedListBox_Comp.SetItemChecked(i, true);
				}
			}
			else
			{
				for (int i = 0 ; i < this.checkedListBox_Comp.Items.Count; i++)
				{
					this.checkedListBox_Comp.SetItemChecked(i, false);
				}
			}
		}
		#endregion

		#region 復元パネルの表示制御
		/// <summary>
		/// 復元パネルの表示制御
		/// </summary>
		private void fukugenPanelDisp()
		{
			//ファイルの移動方式　がショートカットの場合
			if (this.comboBox_housiki.SelectedIndex == 0 || this.comboBox_housiki.SelectedIndex == 3)
			{
				// With the designer's three move methods, only index 0 (shortcut then move)
				// enables the restore panel; copy (1), move only (2) and no selection disable it.
				this.panel_fukugen.Enabled = true;
			} 
			else
			{
				this.panel_fukugen.Enabled = false;
			}

		}
		#endregion

		#region プロパティ(動作条件２、拡張子選択の表示プロパティ)
		/// <summary>
		/// プロパティ(動作条件２、拡張子選択の表示プロパティ)
		/// </summary>
		public bool ShowDetail
		{
			set
			{
				// Write-only setter that shows or hides the second condition group, the extension
				// group and the integration group together.
				if (value)
				{
					this.groupBox_dousas2.Visible = true;
					this.groupBox_kakutyousi.Visible = true;
					this.groupBox_douitsu.Visible = true;
				}
				else
				{
					this.groupBox_dousas2.Visible =false;
					this.groupBox_kakutyousi.Visible = false;
					this.groupBox_douitsu.Visible = false;
				}
			}
		}
		#endregion

		#region 条件日時その他
		/// <summary>
		/// 条件日時その他
		/// </summary>
		private void comboBox_dousa1_JokenNichiji_SelectedIndexChanged(object sender, EventArgs e)
		{
							// Rebuilds the condition list for the newly chosen date kind, which
							// resets the condition to index 0, the entry that getDisp maps to a
							// Not file type.
							setComboDousa1Joken(comboBox_dousa1_JokenNichiji.SelectedIndex);
		}

		/// <summary>
		/// 条件のコンボボックスを決める。
		/// </summary>
		private void setComboDousa1Joken(int i)
		{
			this.comboBox_dousa1_Joken.Items.Clear();
			
			// The items are cleared and refilled from the date combo's current selection, so each
			// call leaves the two entries for that date kind.
			switch (comboBox_dousa1_JokenNichiji.SelectedIndex)
			{
				case 0: //アクセス日時
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNoAcc);
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenAcc);
					break;
				case 1: // 更新日時
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNoUp);
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenUp);
					break;
				case 2: // 作成日時
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenNoCre);
					this.comboBox_dousa1_Joken.Items.Add(emFE_gui_MainWindow.Properties.Resources.idou_exp_JokenCre);
					break;
			}

			// setDisp overrides this default selection afterwards with the stored condition.
			this.comboBox_dousa1_Joken.SelectedIndex = 0;
		}
	
		/// <summary>
		/// コピーかどうか
		/// </summary>
		public bool getDispCopyFlg
		{
			get
			{
				//コピー
				if (this.comboBox_housiki.SelectedIndex == 1 )
				{
					// True only for the copy entry, index 1 of the move method list.
					return true;
				} 
				return false;
			}
		}
		#endregion
		
		#region フォルダチェック
		/// <summary>
		/// フォルダチェック
		/// </summary>
		public int inputFolderCheck(CConfig aCconfig)
		{
			// A negative result is an error. -1/-2 mean the target/keep path is empty and -6/-7
			// that its path code is bad. -3 means the target check failed and -5 that keep and
			// target are nested. -4 means the target is under windir. -11 means the target is
			// under Program Files or under the system folder taken from common application data.
			// -14/-15 mean no access to target/keep. -13 means keep is under windir, and -12 that
			// it is under Program Files or that folder. -8 means the target does not exist and -10
			// that an exception occurred. Zero or more is a bit set: 1 if the target is on the
			// windir drive, 2 if keep is on the windir drive, 4 if keep is not empty. Example:
			// both on the windir drive with files in keep gives 1+2+4 = 7.
			CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

			string temp_in;
			//対象フォルダ
			temp_in = this.textBox_TaisyoFldPath.Text;

			string temp_out;
			//保管フォルダ
			temp_out = this.textBox_HokanFldPath.Text;


			string target_folder = "";
			string keep_folder = "";
			
			// These system locations are used in the nest tests: windir, Program Files and the
			// common application data folder.
			string windows_folder=System.Environment.GetEnvironmentVariable("windir");
			string programfiles_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
			string common_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			string systemdrive_folder = System.Environment.GetEnvironmentVariable("systemDrive");
			
			bool non_unc = true;
			string[] entries;
			int mode = 0;

			// The emptiness and path-code checks run before any disk access, target first, so an
			// empty target reports -1 even when keep is empty too.
			try
			{
				
				//対象フォルダが入力されていなかったら
				if(temp_in == "")
				{
					//入力エラー
					return -1;
				}
				else
				{
					//フォルダパスコードが正しいでしょうか
					if (!emFE_gui_MainWindow.Class.CComFunc.checkFolderPathCode(temp_in))
					{
						//入力エラー
						return -6;
					}
				}

				//保管フォルダが入力されていなかったら
				if(temp_out.ToString() == "")
				{
					//入力エラー
					return -2;
				}
				else
				{
					//フォルダパスコードが正しいでしょうか
					if (!emFE_gui_MainWindow.Class.CComFunc.checkFolderPathCode(temp_out))
					{
						//入力エラー
						return -7;
					}
				}

				//対象フォルダの入力チェック
				if (emFE_gui_MainWindow.Class.CComFunc.inputTargetFolderPathCheck(temp_in,ref target_folder) < 0)
				{
					// inputTargetFolderPathCheck fills target_folder, and from here on the checks
					// use it instead of the raw text.
					return -3;
				}

				//保管フォルダの入力チェック
				if (emFE_gui_MainWindow.Class.CComFunc.inputKeepFolderPathCheck(temp_out,ref keep_folder) == 0)
				{
					// A keep path that passes inputKeepFolderPathCheck must neither equal, contain
					// nor lie inside the target.
					non_unc = true;
					
					//ネストの確認
					if (!NestCheck(target_folder,keep_folder))
					{
						//入力エラー
						return -5;
					}
					
				}
				else
				{
					// A non-zero keep check result skips the nest test and uses the typed keep
					// text as it is. The later system-folder, access and drive tests for keep are
					// skipped too, which leaves only the non-empty test.
					non_unc = false;
					keep_folder = temp_out;		
				}

				// The parent of the common application data folder, or the folder itself when that
				// parent is a drive root, is treated as a system folder for both target and keep.
				System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(common_folder);
				System.IO.DirectoryInfo parent = (info.Parent == null || info.Parent.Parent == null) ? info : info.Parent;

				//対象フォルダが存在する場合
				if (System.IO.Directory.Exists(target_folder))
				{

					// The target must neither equal, contain nor lie inside windir, Program Files
					// or the derived system folder; a match returns before any access test.
					if (!NestCheck(target_folder,windows_folder))
					{
						return -4;
					}

					if (!NestCheck(target_folder,programfiles_folder))
					{
						return -11;
					}

					if (!NestCheck(target_folder,parent.FullName))
					{
						return -11;
					}

					//システムは書き込み不可パスかどうか
					if (!CComFunc.CheckFolderAccess(target_folder))
					{
						return -14;
					}

					// Drive letters are the first character of each path, compared with
					// string.Compare, which is case-sensitive by default. Example: target D:\Work
					// with windir C:\Windows leaves mode at 0.
					string driveLetter = target_folder.Substring(0,1);
					string windowsDriveLetter = windows_folder.Substring(0,1);

					if (string.Compare(driveLetter,windowsDriveLetter) == 0)
					{
						mode = 1;
					}

					// Keep is examined only when it exists, so a missing keep folder adds no bits.
					if (System.IO.Directory.Exists(keep_folder))
					{
						if (non_unc)
						{
							if (!NestCheck(keep_folder,windows_folder))
							{
								return -13;
							}

							if (!NestCheck(keep_folder,programfiles_folder))
							{
								return -12;
							}

							if (!NestCheck(keep_folder,parent.FullName))
							{
								return -12;
							}

							//システムは書き込み不可パスかどうか
							if (!CComFunc.CheckFolderAccess(keep_folder))
							{
								return -15;
							}

							driveLetter = keep_folder.Substring(0,1);

							if (String.Compare(driveLetter,windowsDriveLetter) == 0)
							{
								mode = mode + 2;
							}
						}

						// Any file or subfolder in keep adds 4, in both keep branches.
						entries = System.IO.Directory.GetFileSystemEntries(keep_folder);

						if (entries.Length != 0)
						{
							//フォルダの中身が入っている
							mode = mode + 4;
						}
					}
				}
				else
				{
					// フォルダが存在しない
					mode = -8;
				}

				return mode;
			}
			catch (Exception ex)
			{
				TraceObj.Error(CMessage.CS_GetMessage(2008, ex));
				//フォルダチェック中にエラーが発生しました。
				return -10;
			}
		}

		/// <summary>
		/// 二つのフォルダが入れ子になっているかどうか
		/// 入れ子になっていなければ、True
		/// </summary>
		public bool NestCheck(string path1,string path2)
		{

			// Returns false when the two paths are equal or one lies inside the other, and true
			// otherwise. Both paths are upper-cased and lose one trailing backslash or slash. They are then
			// split on backslashes and slashes and compared segment by segment over the shorter length.
			// Example: "C:\Data" and "c:\data\sub\" give C:|DATA and C:|DATA|SUB; both compared
			// segments match, so the result is false. "C:\Data" and "C:\Data2" differ at DATA vs
			// DATA2, so the result is true.
			string upperPath1 = path1.ToUpper();
			string upperPath2 = path2.ToUpper();

			// An empty path (Program Files on Mono/Linux) names no folder; on Linux its single
			// empty segment would match the root segment of every absolute path.
			if (upperPath1 == "" || upperPath2 == "")
			{
				return true;
			}

			if (upperPath1.EndsWith("\\") || upperPath1.EndsWith("/"))
			{
				upperPath1 = upperPath1.Remove(upperPath1.Length-1,1);
			}

			if (upperPath2.EndsWith("\\") || upperPath2.EndsWith("/"))
			{
				upperPath2 = upperPath2.Remove(upperPath2.Length-1,1);
			}

			string[] segments1 = upperPath1.Split('\\', '/');

			string[] segments2 = upperPath2.Split('\\', '/');

			bool result = false;

			// The shorter segment list is walked against the longer one, and only a mismatch
			// inside it makes the result true. Example: the drive root 'C:\' trims to 'C:', a
			// single segment, so it nests with every path starting with 'C:'.
			if (segments1.Length <= segments2.Length)
			{
				for(int i=0; i < segments1.Length; i++)
				{
					if (segments1[i].CompareTo(segments2[i]) == 0)
					{
						result = false;
					}
					else
					{
						result = true;
					}

					//異なる値を見つけた場合は終了
					if (result)
					{
						break;
					}
				}

			}
			else
			{
				for(int i=0; i < segments2.Length; i++)
				{
					if (segments2[i].CompareTo(segments1[i]) == 0)
					{
						result = false;
					}
					else
					{
						result = true;
					}

					//異なる値を見つけた場合は終了
					if (result)
					{
						break;
					}
				}
			}

			return result;
		}
		#endregion

		#region 入力チェック
		/// <summary>
		/// 入力チェック
		/// </summary>
		public int inputCheck()
		{
			CTrace TraceObj = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Return codes: -5 for the minimum size, -6 when the minimum is not below the maximum,
			// -7 for the maximum size, -8 for the keep size, -9, -10 and -11 for the past value in
			// years, months and days, -20 on an exception, and 0 when all are valid. Each failing
			// check moves focus to its box and selects its text.
			try
			{
				// 最小ファイルサイズ
				double DblOpMinSize = 0;
				// 最大ファイルサイズ
				double DblOpMaxSize = 0;
				// 保管フォルダの最大ファイルサイズ
				double DblOpKMaxSize = 0;
				// OpSuuchi
				int IntOpSuuchi = 0;

				//最小ファイルサイズ
				if (this.textBox_TaisyoMinFileSize.Text == "")
				{
					this.ActiveControl = this.textBox_TaisyoMinFileSize;
					this.textBox_TaisyoMinFileSize.SelectAll();
					return  -5;
				}

				//最大ファイルサイズ
				if (this.textBox_TaisyoMaxFileSize.Text == "")
				{
					this.ActiveControl = this.textBox_TaisyoMaxFileSize;
					this.textBox_TaisyoMaxFileSize.SelectAll();
					return  -7;
				}
			
				//保管フォルダの上限容量
				if (this.textBox_HokanFldSize.Text == "")
				{
					this.ActiveControl = this.textBox_HokanFldSize;
					this.textBox_HokanFldSize.SelectAll();
					return  -8;
				}

				//過去
				if (this.textBox_dousa1_suuchi.Text == "")
				{
					// An empty past value is reported by the selected unit; when no unit case
					// matches, the method goes on to the parse checks.
					this.ActiveControl = this.textBox_dousa1_suuchi;
					this.textBox_dousa1_suuchi.SelectAll();
					switch ((CConfig.E_TermVal)this.comboBox_dousa1_tanyi.SelectedIndex)
					{
						case CConfig.E_TermVal.Year:
							return  -9;
						case CConfig.E_TermVal.Month:
							return  -10;
						case CConfig.E_TermVal.Day:
							return  -11;									
					}
				}
			
				// Parsing happens only after every emptiness check; text that is not an integer is
				// reported with the same codes as empty text.
				int intres = 0;
				//最小ファイルサイズ
				if (! int.TryParse(this.textBox_TaisyoMinFileSize.Text,out intres ))
				{
					//変換エラー
					this.ActiveControl = this.textBox_TaisyoMinFileSize;
					this.textBox_TaisyoMinFileSize.SelectAll();
					return  -5;
				}
				
				//整数作成
				DblOpMinSize = intres;

				//最大ファイルサイズ
				if (! int.TryParse(this.textBox_TaisyoMaxFileSize.Text,out intres ))
				{
					//変換エラー
					this.ActiveControl = this.textBox_TaisyoMaxFileSize;
					this.textBox_TaisyoMaxFileSize.SelectAll();
					return  -7;
				}
				
				//整数作成
				DblOpMaxSize = intres;

				//保管フォルダの上限容量
				if (! int.TryParse(this.textBox_HokanFldSize.Text , out intres))
				{
					//変換エラー
					this.ActiveControl = this.textBox_HokanFldSize;
					this.textBox_HokanFldSize.SelectAll();
					return  -8;
				}
				
				//整数作成
				DblOpKMaxSize = intres;

				//過去
				if (! int.TryParse(this.textBox_dousa1_suuchi.Text , out IntOpSuuchi))
				{
					//変換エラー
					this.ActiveControl = this.textBox_dousa1_suuchi;
					this.textBox_dousa1_suuchi.SelectAll();
					switch ((CConfig.E_TermVal)this.comboBox_dousa1_tanyi.SelectedIndex)
					{
						case CConfig.E_TermVal.Year:
							return  -9;
						case CConfig.E_TermVal.Month:
							return  -10;
						case CConfig.E_TermVal.Day:
							return  -11;
					}
				}

				//最小ファイルサイズ
				if (DblOpMinSize < 0 || 4194304 < DblOpMinSize)
				{
					// The minimum must lie between 0 and 4194304 KB.
					this.ActiveControl = this.textBox_TaisyoMinFileSize;
					this.textBox_TaisyoMinFileSize.SelectAll();
					return  -5;
				}
				
				//最小ファイルサイズよりも最大ファイルサイズが小さい
				if (DblOpMinSize / 1024 >= DblOpMaxSize)
				{
					// The minimum in KB, divided by 1024, must stay below the maximum in MB, and
					// the doubles keep the fraction. Example: min 4096 KB with max 4 MB gives 4 >=
					// 4 and returns -6, while min 4095 KB gives 3.999 and passes. Since this runs
					// before the maximum range test, a maximum of 0 returns -6.
					this.ActiveControl = this.textBox_TaisyoMinFileSize;
					this.textBox_TaisyoMinFileSize.SelectAll();
					return  -6;
				}

				//最大ファイルサイズ
				if ((DblOpMaxSize < 1) || (2097152 < DblOpMaxSize ))
				{
					// The maximum must lie between 1 and 2097152 MB.
					this.ActiveControl = this.textBox_TaisyoMaxFileSize;
					this.textBox_TaisyoMaxFileSize.SelectAll();
					return  -7;
				}

				//保管フォルダの上限容量
				if((DblOpKMaxSize < 1) || ( 2097152 < DblOpKMaxSize ) )
				{
					// A keep size outside 1 to 2097152 MB is accepted when unlimited is checked,
					// so 0 passes only in that case.
					if (!this.chkbox_museigen.Checked )
					{
						this.ActiveControl = this.textBox_HokanFldSize;
						this.textBox_HokanFldSize.SelectAll();
						return  -8;
					}
				}
				// The past value is parsed again here for the unit ranges: 1 to 25 years, 1 to 300
				// months, 1 to 9999 days. With no unit selected and an empty box, this Parse
				// throws and the method returns -20.
				int nStr1 = int.Parse(this.textBox_dousa1_suuchi.Text);

					switch ((CConfig.E_TermVal)this.comboBox_dousa1_tanyi.SelectedIndex)
					{
						case CConfig.E_TermVal.Year:
									if ((nStr1 < 1) || (25 < nStr1))
									{
										//過去入力チェック
										this.ActiveControl = this.textBox_dousa1_suuchi;
										this.textBox_dousa1_suuchi.SelectAll();
										return  -9;
									} 
									break;
						case CConfig.E_TermVal.Month:
									if ((nStr1 < 1) || (300 < nStr1))
									{
										//過去入力チェック
										this.ActiveControl = this.textBox_dousa1_suuchi;
										this.textBox_dousa1_suuchi.SelectAll();
										return  -10;
									} 
									break;
						case CConfig.E_TermVal.Day:
									if ((nStr1 < 1) || (9999 < nStr1))
									{
										//過去入力チェック
										this.ActiveControl = this.textBox_dousa1_suuchi;
										this.textBox_dousa1_suuchi.SelectAll();
										return  -11;
									} 
									break;
						default:
							break;
					}
				return 0;
			}
			catch (Exception ex)
			{
				TraceObj.Error(CMessage.CS_GetMessage(1001, ex.Message));
				//入力値の判定中にエラーが発生しました
				return -20;
			}

		}

		/// <summary>
		/// 最小容量
		/// </summary>
		private void textBox_TaisyoMinFileSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 押されたキーが 0～9でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
			{
				// Only digits and backspace (character 8) reach the box; any other typed character
				// is dropped by setting Handled.
				e.Handled = true;
			}
		}

		/// <summary>
		/// 最大容量
		/// </summary>
		private void textBox_TaisyoMaxFileSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 押されたキーが 0～9でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
			{
				// Same digit-and-backspace filter for the maximum size.
				e.Handled = true;
			}
		}

		/// <summary>
		/// 容量上限
		/// </summary>
		private void textBox_HokanFldSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 押されたキーが 0～9でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
			{
				// Same filter for the keep size.
				e.Handled = true;
			}
		}

		/// <summary>
		/// 過去
		/// </summary>
		private void textBox_dousa1_suuchi_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 押されたキーが 0～9でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
			{
				// Same filter for the past value.
				e.Handled = true;
			}
		}
		#endregion

		#region 設定内容変更チェック
		/// <summary>
		/// 設定内容変更チェック
		/// </summary>
		/// <param name="aCconfig"></param>
		/// <returns></returns>
		public bool checkConfigChangeSub(CConfig aCconfig)
		{
			// Returns true at the first difference between the controls and the slot, and false
			// when none is found.
			int idx = (int)CDataCommon.SetteiJyokyo;

			if(CDataCommon.SetteiJyokyo == E_Settei.setting1)
			{
				// The invalid flag is compared with Configs[1], [2] or [3] for setting1, 2 or 3,
				// while the remaining fields use idx.
				if(this.checkBox_mukou.Checked != aCconfig.Configs[1].IsSettingInvalid)
				{
					return true;
				}
			}
			else if(CDataCommon.SetteiJyokyo == E_Settei.setting2)
			{
				if(this.checkBox_mukou.Checked != aCconfig.Configs[2].IsSettingInvalid)
				{
					return true;
				}
			}
			else if(CDataCommon.SetteiJyokyo == E_Settei.setting3)
			{
				if(this.checkBox_mukou.Checked != aCconfig.Configs[3].IsSettingInvalid)
				{
					return true;
				}
			}

			//対象フォルダ
			if(aCconfig.Configs[idx].TargetDir != this.textBox_TaisyoFldPath.Text)
			{
				return true;
			}

			//保管フォルダ
			if(aCconfig.Configs[idx].KeepDir != this.textBox_HokanFldPath.Text)
			{
				return true;
			}

			//認証ユーザ名
			if(aCconfig.Configs[idx].ServUsrName != this.m_UserID)
			{
				return true;
			}
			
			//認証ドメイン
			if(aCconfig.Configs[idx].ServDomain != this.m_Domain)
			{
				return true;
			}

			//認証パスワード
			if(aCconfig.Configs[idx].ServPassword != this.m_Password)
			{
				return true;
			}

			//最小ファイルサイズ(KB)
			if(this.textBox_TaisyoMinFileSize.Text != aCconfig.Configs[idx].FileSizeFromKB.ToString())
			{
				// Numbers are compared as text against ToString of the stored int, so a box
				// showing '04' counts as different from a stored 4.
				return true;
			}

			//最大ファイルサイズ(MB)
			if(this.textBox_TaisyoMaxFileSize.Text != aCconfig.Configs[idx].FileSizeToMB.ToString())
			{
				return true;
			}

			//保管フォルダの上限容量(MB)
			if(this.textBox_HokanFldSize.Text != aCconfig.Configs[idx].KeepMaxSizeMB.ToString() )
			{
				return true;
			}

			//無制限フラグ
			if(aCconfig.Configs[idx].IsSizeUnlimited != this.chkbox_museigen.Checked)
			{
				return true;
			}

			//動作条件の画面表示
			//条件日時
			if((int)aCconfig.Configs[idx].DateCondition != this.comboBox_dousa1_JokenNichiji.SelectedIndex)
			{
				return true;
			}

			//過去
			if(this.textBox_dousa1_suuchi.Text != aCconfig.Configs[idx].PastVal.ToString() )
			{
				return true;
			}
			
			//前の時間のみ
			if((int)aCconfig.Configs[idx].TermVal != this.comboBox_dousa1_tanyi.SelectedIndex)
			{
				return true;
			}

			// The expected FileType is derived from the two combos as in getDisp and then compared
			// with the stored one.
			if (this.comboBox_dousa1_JokenNichiji.SelectedIndex == 0)
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.NotAccess)
					{
						return true;
					}
				} 
				else
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.Access)
					{
						return true;
					}
				
				}

			}
			else if (this.comboBox_dousa1_JokenNichiji.SelectedIndex == 1)
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.NotUpdate)
					{
						return true;
					}
				} 
				else
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.Update)
					{
						return true;
					}
				
				}
			} 
			else
			{
				if (comboBox_dousa1_Joken.SelectedIndex == 0)
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.NotCreate)
					{
						return true;
					}
				}
				else
				{
					if(aCconfig.Configs[idx].FileType != CConfig.E_FileType.Create)
					{
						return true;
					}
				
				}
			}

			//ファイルの移動方式
			if((int)aCconfig.Configs[idx].FileMoveMethod != this.comboBox_housiki.SelectedIndex )
			{
				return true;
			}

			//ファイルの自動復元
			if (this.comboBox_Fukugen.SelectedIndex  == 0)
			{
				if(!aCconfig.Configs[idx].IsFileRestoration )
				{
					return true;
				}
			} 
			else
			{
				if(aCconfig.Configs[idx].IsFileRestoration )
				{
					return true;
				}
			}
			
			// The lists differ when their counts differ. Otherwise they are compared position by
			// position, by lower-cased key and by check state, so the same extensions in another
			// order count as a change.
			if(this.checkedListBox_Ext.Items.Count != aCconfig.Configs[idx].ObjExtensions.Count)
			{
				return true;
			}

			//対象ファイルの拡張子
			for (int i = 0 ; i < this.checkedListBox_Ext.Items.Count; i++)
			{
				if( aCconfig.Configs[idx].ObjExtensions.Keys[i].ToString().ToLower() != (string)checkedListBox_Ext.Items[i])
				{
					return true;
				}
				if(aCconfig.Configs[idx].ObjExtensions.Values[i] != this.checkedListBox_Ext.GetItemChecked(i))
				{
					return true;
				}
			}

			if(this.checkedListBox_Comp.Items.Count != aCconfig.Configs[idx].AryArchiveExt.Count)
			{
				return true;
			}

			//対象圧縮ファイルの拡張子
			for (int i = 0 ; i < this.checkedListBox_Comp.Items.Count; i++)
			{
				if( aCconfig.Configs[idx].AryArchiveExt.Keys[i].ToString().ToLower() != (string)checkedListBox_Comp.Items[i])
				{
					return true;
				}
				if(aCconfig.Configs[idx].AryArchiveExt.Values[i] != this.checkedListBox_Comp.GetItemChecked(i))
				{
					return true;
				}
			}

			//圧縮ファイルの強制移動を行う
			if(aCconfig.Configs[idx].IsCompulsionMovement != this.checkBox_assyuku.Checked)
			{
				return true;
			}

			// Reaching here means no compared field differs from the slot.
			return false;
		}
		#endregion

	}
}
