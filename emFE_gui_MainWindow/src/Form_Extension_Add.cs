/*
 * Lets the user pick file extensions to add, either by typing one into a text box or by checking
 * entries in a list filled from the client's extension list for the current setting, and returns
 * the choice through the public m_List array. The two radio buttons swap which input is visible
 * and resize the dialog, and list mode is refused when the flag passed to the constructor is
 * false. The Add button lowercases the input and validates it through checkShitei or checkBunseki.
 * Those methods set DialogResult to OK only on success, which closes the modal dialog. Any close
 * without a successful Add leaves m_List as a single empty string, so callers must treat "" as
 * nothing chosen.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using emFE_api_Client;
using emFE_com_Trace;
using emFE_com_Message;
using emFE_gui_MainWindow.Class;

namespace emFE_gui_MainWindow
{
    /// <summary>
    /// 拡張子追加 設定値フォーム
    /// </summary>
    public class Form_Extension_Add : System.Windows.Forms.Form
    {
        #region 変数宣言
        /// <summary>
        /// 対象クラス名称
        /// </summary>
        private const string m_className = "Form_Extension_Add";

        /// <summary>
        /// 対象クラスのトレースクラスインスタンス
        /// </summary>
        CTrace TraceOBJ = new CTrace(m_className, System.Reflection.MethodBase.GetCurrentMethod().Name);

        /// <summary>
        /// Source of the extensions shown in list mode; it is queried again each time that mode is
        /// chosen.
        /// </summary>
        CClient client = new CClient();
        ArrayList bunArray = new ArrayList();

        /// <summary>
        /// 分析ファイルのオープンの有無
        /// </summary>
        private bool m_Bunfile;

        /// <summary>
        /// 対象拡張子
        /// </summary>
        public string[] m_List;

        /// <summary>
        /// 設定値フォーム終了フラグ
        /// </summary>
        private bool m_Close;
        #endregion

        #region 「コンポーネント デザイナ」で生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button button_Can;
        private System.Windows.Forms.TextBox textBox_Shitei;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.RadioButton radioButton_AddShitei;
        private System.Windows.Forms.RadioButton radioButton_AddBunseki;
        private System.Windows.Forms.CheckedListBox checkedListBox_Bunseki;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Extension_Add));
            this.button_Can = new System.Windows.Forms.Button();
            this.textBox_Shitei = new System.Windows.Forms.TextBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.radioButton_AddShitei = new System.Windows.Forms.RadioButton();
            this.radioButton_AddBunseki = new System.Windows.Forms.RadioButton();
            this.checkedListBox_Bunseki = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // button_Can
            // 
            this.button_Can.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Can.Location = new System.Drawing.Point(171, 83);
            this.button_Can.Name = "button_Can";
            this.button_Can.Size = new System.Drawing.Size(86, 22);
            this.button_Can.TabIndex = 78;
            this.button_Can.Text = "キャンセル";
            this.button_Can.UseVisualStyleBackColor = true;
            this.button_Can.Click += new System.EventHandler(this.button_Can_Click);
            // 
            // textBox_Shitei
            // 
            this.textBox_Shitei.Location = new System.Drawing.Point(19, 49);
            this.textBox_Shitei.MaxLength = 10;
            this.textBox_Shitei.Name = "textBox_Shitei";
            this.textBox_Shitei.Size = new System.Drawing.Size(238, 19);
            this.textBox_Shitei.TabIndex = 76;
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(79, 83);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(86, 22);
            this.button_Add.TabIndex = 77;
            this.button_Add.Text = "追加";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // radioButton_AddShitei
            // 
            this.radioButton_AddShitei.AutoSize = true;
            this.radioButton_AddShitei.Checked = true;
            this.radioButton_AddShitei.Location = new System.Drawing.Point(19, 9);
            this.radioButton_AddShitei.Name = "radioButton_AddShitei";
            this.radioButton_AddShitei.Size = new System.Drawing.Size(153, 16);
            this.radioButton_AddShitei.TabIndex = 82;
            this.radioButton_AddShitei.TabStop = true;
            this.radioButton_AddShitei.Text = "拡張子を指定して追加する";
            this.radioButton_AddShitei.UseVisualStyleBackColor = true;
            this.radioButton_AddShitei.CheckedChanged += new System.EventHandler(this.radioButton_AddShitei_CheckedChanged);
            // 
            // radioButton_AddBunseki
            // 
            this.radioButton_AddBunseki.AutoSize = true;
            this.radioButton_AddBunseki.Location = new System.Drawing.Point(19, 27);
            this.radioButton_AddBunseki.Name = "radioButton_AddBunseki";
            this.radioButton_AddBunseki.Size = new System.Drawing.Size(142, 16);
            this.radioButton_AddBunseki.TabIndex = 83;
            this.radioButton_AddBunseki.Text = "分析ファイルから追加する";
            this.radioButton_AddBunseki.UseVisualStyleBackColor = true;
            this.radioButton_AddBunseki.CheckedChanged += new System.EventHandler(this.radioButton_AddBunseki_CheckedChanged);
            // 
            // checkedListBox_Bunseki
            // 
            this.checkedListBox_Bunseki.FormattingEnabled = true;
            this.checkedListBox_Bunseki.Location = new System.Drawing.Point(19, 49);
            this.checkedListBox_Bunseki.Name = "checkedListBox_Bunseki";
            this.checkedListBox_Bunseki.Size = new System.Drawing.Size(238, 88);
            this.checkedListBox_Bunseki.TabIndex = 84;
            this.checkedListBox_Bunseki.Visible = false;
            // 
            // Form_Extension_Add
            // 
            this.AcceptButton = this.button_Add;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.button_Can;
            this.ClientSize = new System.Drawing.Size(269, 107);
            this.ControlBox = false;
            this.Controls.Add(this.checkedListBox_Bunseki);
            this.Controls.Add(this.radioButton_AddBunseki);
            this.Controls.Add(this.radioButton_AddShitei);
            this.Controls.Add(this.button_Can);
            this.Controls.Add(this.textBox_Shitei);
            this.Controls.Add(this.button_Add);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = m_className;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion コンポーネント デザイナで生成されたコード

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="m_IsBunfile">分析ファイルのオープンの有無</param>
        public Form_Extension_Add(bool m_IsBunfile)
        {
            InitializeComponent();

            this.button_Can.DialogResult = DialogResult.Cancel;
            // This flag decides whether list mode may be entered, and
            // radioButton_AddBunseki_CheckedChanged checks it before changing the layout.
            this.m_Bunfile = m_IsBunfile;
            // This handler blanks m_List on every close unless a validated Add has set m_Close
            // first.
            this.FormClosing += new FormClosingEventHandler(this.Form_Extension_Add_FormClosing);
        }
        #endregion

        #region イベント処理
        #region 拡張子を指定して追加する CheckedChanged
        /// <summary>
        /// 拡張子を指定して追加する CheckedChanged
        /// </summary>
        private void radioButton_AddShitei_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on the radio that became checked, since CheckedChanged also fires on the
            // one that was cleared.
            if (radioButton_AddShitei.Checked == true)
            {
                textBox_Shitei.Visible = true;
                checkedListBox_Bunseki.Visible = false;
                // Text mode layout puts the buttons just under the text box at y=83 and shrinks
                // the form back to 275x139.
                button_Add.SetBounds(79, 83, 86, 22);
                button_Can.SetBounds(171, 83, 86, 22);
                this.SetBounds(0, 0, 275, 139, BoundsSpecified.Size);
            }
        }
        #endregion

        #region 分析ファイルから追加する CheckedChanged
        /// <summary>
        /// 分析ファイルから追加する CheckedChanged
        /// </summary>
        private void radioButton_AddBunseki_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_AddBunseki.Checked == true)
            {
                bool alreadyListed = false;
                // List mode is refused here, and checking the text radio again keeps the compact
                // text layout.
                if (m_Bunfile == false)
                {
                    MessageBox.Show(CMessage.CS_GetMessage(2043), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    radioButton_AddBunseki.Checked = false;
                    radioButton_AddShitei.Checked = true;
                    return;
                }

                try
                {
                    textBox_Shitei.Visible = false;
                    checkedListBox_Bunseki.Visible = true;
                    // List mode layout: the list runs from y=49 to 137 (49 + 88), so the buttons
                    // move down to y=155 and the form grows to 275x215.
                    button_Add.SetBounds(79, 155, 86, 22);
                    button_Can.SetBounds(171, 155, 86, 22);
                    this.SetBounds(0, 0, 275, 215, BoundsSpecified.Size);

                    ArrayList extList = new ArrayList();
                    // A return of zero means success, and extList is filled through the ref
                    // argument.
                    if (client.GetExtentionsList(CComFunc.getNowSettingEnum(), ref extList) == 0)
                    {
                        for (int i = 0; i < extList.Count; i++)
                        {
                            // Skips any extension whose text is already in the list, so switching
                            // modes repeatedly never adds it twice and keeps earlier check marks.
                            // For example, if the list holds "txt" and the fetch returns
                            // "txt","csv", only "csv" is added. Items added earlier in this same
                            // loop are compared too, so repeats inside extList collapse as well.
                            foreach (Object item in checkedListBox_Bunseki.Items)
                            {
                                if (extList[i].ToString() == item.ToString())
                                {
                                    alreadyListed = true;
                                    break;
                                }
                            }

                            if (alreadyListed == false)
                            {
                                checkedListBox_Bunseki.Items.Add(extList[i]);
                            }

                            // The flag is reset for each extension so that one match does not
                            // suppress the ones after it.
                            alreadyListed = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(CMessage.CS_GetMessage(2008), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On failure, focus moves to the text radio while the list stays visible
                        // with whatever it already held.
                        this.ActiveControl = this.radioButton_AddShitei;
                    }
                }
                catch (System.IO.FileNotFoundException)
                {
                    // By the time this runs, the list layout has already been applied, so the
                    // dialog remains in list mode.
                    MessageBox.Show(CMessage.CS_GetMessage(2035), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region ウィンドウが閉じられた前処理
        /// <summary>
        /// ウィンドウが閉じられた前処理
        /// </summary>
        private void Form_Extension_Add_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_Close is set only by a validated Add. Cancel, Escape or any other close therefore
            // arrives here with it false and replaces m_List with one empty string.
            if (m_Close == false)
            {
                m_List = new string[1];
                m_List[0] = "";
            }
        }
        #endregion

        #region 拡張子を指定して追加 検証
        /// <summary>
        /// 拡張子を指定して追加 検証
        /// </summary>
        private int checkShitei(string extension)
        {
            // 文字入力チェック
            if (extension == "")
            {
                // The value is empty after its leading dots were trimmed, for example input "." or
                // "..".
                return -1;
            }
            // 文字数上限チェック
            if (extension.Length > 10)
            {
                // The text box already has MaxLength 10, and this repeats that limit for the
                // trimmed value.
                return -2;
            }
            // ドット入力チェック
            if (extension.IndexOf('.') != -1)
            {
                // A dot anywhere after the leading ones is rejected, for example "tar.gz".
                return -4;
            }

            // Setting OK on a modal dialog closes it, but button_Add_Click may still reset it to
            // None before that happens.
            DialogResult = DialogResult.OK;
            return 0;
        }
        #endregion

        #region 分析ファイルから追加 検証
        /// <summary>
        /// 分析ファイルから追加 検証
        /// </summary>
        private int checkBunseki(int checkedCount)
        {
            // 拡張子数チェック
            if (checkedCount < 1)
            {
                // With no item checked, DialogResult is left unchanged, so the dialog stays open.
                return -3;
            }

            DialogResult = DialogResult.OK;
            return 0;
        }
        #endregion

        #region フォームLoad
        /// <summary>
        /// フォームLoad
        /// </summary>
        private void Form_Extension_Add_Load(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region キャンセルボタン押下時
        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        private void button_Can_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region 追加ボタン押下時
        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            int i = 0;
            int checkResult = 0;

            if (radioButton_AddShitei.Checked == true)
            {
                // Text mode always produces exactly one entry.
                m_List = new string[1];
                m_List[0] = textBox_Shitei.Text.ToLower();
                i++;

                // Only input that starts with a dot is trimmed, and TrimStart drops every leading
                // dot: ".TXT" becomes ".txt" and then "txt".
                if (m_List[0].IndexOf(".") == 0)
                {
                    m_List[0] = m_List[0].TrimStart('.');
                }

                checkResult = checkShitei(m_List[0]);

                if (checkResult == 0)
                {
                    // If the value passes the earlier checks but CComFunc.checkFileNameCode
                    // rejects it, DialogResult goes back to None to undo the OK set by
                    // checkShitei, and the error is reported as -2.
                    if (CComFunc.checkFileNameCode(m_List[0]) == false)
                    {
                        DialogResult = DialogResult.None;
                        checkResult = -2;
                    }
                }
            }
            else
            {
                // The array is sized from the checked count before validation, so with nothing
                // checked it is empty and the clearing loop below does nothing.
                m_List = new string[checkedListBox_Bunseki.CheckedItems.Count];

                CheckedListBox.CheckedItemCollection checkedItem = checkedListBox_Bunseki.CheckedItems;
                // Validation runs before the copy, but the copy happens either way, and a failed
                // result is blanked below.
                checkResult = checkBunseki(checkedItem.Count);

                foreach (Object item in checkedItem)
                {
                    m_List[i] = item.ToString().ToLower();
                    i++;
                }
            }

            if (checkResult == 0)
            {
                // This tells the FormClosing handler to keep m_List as filled here.
                m_Close = true;
            }
            else
            {
                // エラー処理
                switch (checkResult)
                {
                    // The codes come from checkShitei and checkBunseki, plus -2 from the
                    // checkFileNameCode test; -2 and -4 show the same message.
                    case -1:
                        MessageBox.Show(CMessage.CS_GetMessage(2070), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -2:
                        MessageBox.Show(CMessage.CS_GetMessage(2042), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -3:
                        MessageBox.Show(CMessage.CS_GetMessage(2009, "追加"), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case -4:
                        MessageBox.Show(CMessage.CS_GetMessage(2042), Properties.Resources.dlg_exp_bar_err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // ***** フォーム入力情報クリア *****
                // 入力情報を一旦クリア
                for (i = 0; i < m_List.Length; i++)
                {
                    // After a failed Add, every slot holds "" while the dialog stays open for
                    // another try.
                    m_List[i] = "";
                }
            }
        }
        #endregion

        #endregion
    }
}
