/*
 * Runs the line-setting screen of a configuration wizard. On Load it reads the group-use setting,
 * the line table, the group table and the message channels from the database, then shows one grid
 * row per line and copies the selected row's text into the lower edit panel. The edit and reset
 * buttons rebuild T_LINEGROUP records from the panel or from fixed defaults, validate them, write
 * them and then refresh or patch the grid. _LineGrpTbl, the grid rows and LineId minus one are
 * used as the same index throughout. Every navigation path and the title-bar close command except
 * Return first saves the group-use radio state, and a failed save keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using TS_500PC.Base;
using TS_500PC.Share;
using TS_500PC.SoundLogic;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;

namespace TS_500PC
{
    /// <summary>
    /// 回線設定Form
    /// </summary>
    public partial class frmLineSetting : frmWizardBase
    {
        #region　 private　定数
        /// <summary>
        /// Column positions in dgvLineList. They must follow the order of the designer's
        /// Columns.AddRange call and the argument order of Rows.Add in UpdateLineGroupList;
        /// otherwise cells are read and written under the wrong header.
        /// </summary>
        private const int        INDEX_LINEGROUP_LINENO            = 0;           //回線番号INDEX
        private const int        INDEX_LINEGROUP_LINEUSE           = 1;           //回線使用INDEX
        private const int        INDEX_LINEGROUP_GROUP             = 2;           //グループINDEX
        private const int        INDEX_LINEGROUP_GUIDEMES          = 3;           //案内メッセージINDEX
        private const int        INDEX_LINEGROUP_LINETYPE          = 4;           //回線種別INDEX
        private const int        INDEX_LINEGROUP_BELLCOUNT         = 5;           //着信ベル回数INDEX
        private const int        INDEX_LINEGROUP_DISCONECTCHECK    = 6;           //回線抜けアラーム出力INDEX
        private const int        INDEX_LINEGROUP_BELLDETECTON      = 7;           //ベルON時間INDEX
        private const int        INDEX_LINEGROUP_BELLDETECTOFF     = 8;           //ベルOFF時間INDEX
        private const int        INDEX_LINEGROUP_BELLNOFIXTIME     = 9;           //ベル無し確定時間INDEX
        private const int        INDEX_LINEGROUP_DIALACTIVEGUARD   = 10;           //ダイヤル起動防止INDEX
        private const int        INDEX_LINEGROUP_PARATEL           = 11;          //並列電話機検出INDEX
        private const int        INDEX_LINEGROUP_PARATELDELEY      = 12;          //並列電話機検出ディレイINDEX
        private const int        INDEX_LINEGROUP_MESSAGEDELEY      = 13;          //メッセージ送出ディレイINDEX
        private const int        INDEX_LINEGROUP_BUSYDETECTMODE    = 14;          //話中音周期性検出方法INDEX
        private const int        INDEX_LINEGROUP_BUSYJUDGCOUNT     = 15;          //話中音判定回数INDEX
        private const int        INDEX_LINEGROUP_BUSYDETECTFREQ    = 16;          //話中音検出周波数INDEX
        private const int        INDEX_LINEGROUP_REVERSECHECK      = 17;          //リバース検出INDEX
        private const int        INDEX_LINEGROUP_BUSYTONECHECK     = 18;          //話中音検出INDEX
        /// <summary>
        /// The constructor ties the visibility of the columns from this index through
        /// INDEX_LINEGROUP_LINELEVEL to the ServiceMode setting.
        /// </summary>
        private const int        INDEX_LINEGROUP_TALKENDDELEY      = 19;          //終話検出ディレイINDEX
        private const int        INDEX_LINEGROUP_CPC               = 20;          //CPC検出INDEX
        private const int        INDEX_LINEGROUP_CPC_DELEY         = 21;          //CPC検出時間INDEX
        private const int        INDEX_LINEGROUP_BUSYDETECTOONDELEY  = 22;         //話中音ONディレイINDEX
        private const int        INDEX_LINEGROUP_BUSYDETECTOOFFDELEY = 23;         //話中音OFFディレイINDEX
        private const int        INDEX_LINEGROUP_DBUSYECHOCANCEL = 24;             //話中音エコーキャンセラINDEX
        private const int        INDEX_LINEGROUP_LINELEVEL  = 25;                  //回線送出レベルINDEX
        #endregion

        #region public　変数
        /// <summary>
        /// Holds one record per line. Handlers index it by grid row index, so its order must match
        /// the grid rows, which UpdateLineGroupList builds in LineId order. btnRegist_Click and
        /// LineGrpUpdate replace the whole list after they write to the database.
        /// </summary>
        public List<T_LINEGROUP> _LineGrpTbl;
        /// <summary>
        /// btnRegist_Click indexes this list by GroupId minus one. LineGrpUpdate treats entry 0 as
        /// the group that every line joins when multi-group use is switched off.
        /// </summary>
        public List<T_GROUP>     _GrpTbl;
        /// <summary>
        /// Replaced on Load by the channel list of CChannelLogic. LineGrpUpdate and btnReset_Click
        /// use it to look up a channel name by MessageChannelId.
        /// </summary>
        public List<T_MESSAGE>   _MesTbl;
        #endregion

        #region private 変数
        /// <summary>
        /// Stays true until the end of Load. While it is true, checking the "しない" radio button from
        /// the stored setting skips the confirmation prompt in rdbGroupUseFalse_CheckedChanged. If
        /// Load returns early after a failed read, the flag remains true.
        /// </summary>
        private bool _Init = true;
        #endregion
     
        #region ボタン＆画面処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLineSetting()
        {
            InitializeComponent();

            // In the designer btnLineSet shares btnBosaiSet's position at x 190. Moving it to x
            // 350 lays the three tab buttons out side by side.
            btnLineSet.Location = new System.Drawing.Point(350, 8);
            // The group-use box is hidden in both modes. Load still sets its radio buttons from
            // the stored value, and WriteGroupUse saves them.
            this.gpbGroupUse.Visible = false;
			
            //新規設定の場合
            if (ProgramBase._stInitSelect.NewSet)
            {
                //Wizardの初期設定
                WizardNum = 5;
                // In new-setup mode these values go to the wizard display of frmWizardBase, and
                // the tab buttons are hidden in favour of that wizard strip and its title image.
                WizardPosition = 3;

                //ボタンの非表示
                btnBosaiSet.Visible = false;
                btnLineSet.Visible = false;
                btnInitSet.Visible = false;
                WizardVisible = true;

                //上部タブ画像
                WizardTitleImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線設定;
                // In new-setup mode the screen has Next at the right and Return at the far left.
                btnNext.Visible = true;
                btnReturn.TabIndex = 5;
                btnReturn.Left = 12;
                gpbGroupUse.Left = 140;
            }
            else
            {
                // When editing existing settings there is no wizard. The tab buttons let the user
                // jump to the other screens, and Return takes the place of Next as a close button.
                btnBosaiSet.Visible = true;
                btnLineSet.Visible = true;
                btnInitSet.Visible = true;
                WizardVisible = false;

                //上部タブ画像
                this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
                btnNext.Visible = false;
                btnReturn.Left = 658;
                // In this mode btnReturn_Click closes the form without setting NextForm.
                btnReturn.Text = "閉じる";
                btnReturn.TabIndex = 8;
                gpbGroupUse.Left = 12;
            }

            // The list is rebuilt with "通常" at index 0 and "ナンバーディスプレイ" at index 1. UpdateLineList
            // stores the combo index as LineType, and ConvertLineTypeStr reads 1 back as
            // "ナンバーディスプレイ".
            if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
            {
                this.cbxLineType.Items.Clear();
                this.cbxLineType.Items.Add("通常");
                this.cbxLineType.Items.Add("ナンバーディスプレイ");
            }

            // サービスモードに設定されている場合、回線設定のパラメータを表示する
            this.dgvLineList.Columns[INDEX_LINEGROUP_TALKENDDELEY].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_CPC].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_CPC_DELEY].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_BUSYDETECTOONDELEY].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_BUSYDETECTOOFFDELEY].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_DBUSYECHOCANCEL].Visible = Properties.Settings.Default.ServiceMode;
            this.dgvLineList.Columns[INDEX_LINEGROUP_LINELEVEL].Visible = Properties.Settings.Default.ServiceMode;
        }

        // frmLineSetting_Load
        // Form起動時
        // in: object sender イベント発生したオブジェクト
        //     EventArgs e   イベント
        // out: -
        private void frmLineSetting_Load(object sender, EventArgs e)
        {
            // The lists are recreated on every Load. The database reads below fill them through
            // ref parameters.
            _LineGrpTbl = new List<T_LINEGROUP>();
            _MesTbl = new List<T_MESSAGE>();
            _GrpTbl = new List<T_GROUP>();
            CDbTable_LineGroup cLineGrpTbl = new CDbTable_LineGroup();
            CDbTable_Message cMesTbl = new CDbTable_Message();
            List<T_SETTING> _SetTbl = new List<T_SETTING>();
            CDbTable_Setting cSetTbl = new CDbTable_Setting();
            List<int> Pos = new List<int>();
            CChannelLogic cChLogic = new CChannelLogic();

            Pos.Add(0);

            dgvLineList.RowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_EVENROW_COLOR;
            dgvLineList.AlternatingRowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_ODDROW_COLOR;

            // Any failed read logs a warning, shows an error box and returns at once. The grid is
            // then left unfilled and _Init stays true.
            if (!cSetTbl.ReadSystemSetting(ref _SetTbl, "Base", "Group"))
            {
                // DBから設定取得に失敗
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING,ProgramBase.DEBUG_LEVEL0,
                                             string.Format("設定の読み込みに失敗しました。({0})",
                                                                                    cSetTbl.ErrorMessage));

                MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト",
                                                          MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            // Only the text "1" means multi-group use, and any other value means single-group.
            // Only element 0 of the list is examined. Checking a radio button here runs its
            // CheckedChanged handler before the line and group tables have been read.
            if (_SetTbl[0].KeyValue == "1")
            {
                rdbGroupUseTrue.Checked = true;
                ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                rdbGroupUseFalse.Checked = true;
                ProgramBase._stInitSelect.GroupUse = false;
            }

            // Fills _LineGrpTbl with the stored line records.
            if (!cLineGrpTbl.ReadLineGroupTbl(ref _LineGrpTbl))
            {
                // DBから設定取得に失敗
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                                             string.Format("設定の読み込みに失敗しました。({0})",
                                                                                    cLineGrpTbl.ErrorMessage));

                MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", 
                                                          MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            // Fills _GrpTbl with the stored group records.
            if (!cLineGrpTbl.ReadGroupTbl(ref _GrpTbl))
            {
                // DBから設定取得に失敗
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                                             string.Format("設定の読み込みに失敗しました。({0})",
                                                                                    cLineGrpTbl.ErrorMessage));

                MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", 
                                                          MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            // Channel data is read for the current action mode, and the channel logic then exposes
            // it as MesTbl.
            if (!cChLogic.ReadChannel(ProgramBase._stInitSelect.ActMode)) //new2014
            {
                // DBから設定取得に失敗
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                                             string.Format("設定の読み込みに失敗しました。({0})",
                                                                                    cChLogic.ErrorMessage));

                MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト",
                                                          MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            // Replaces the empty list created above with the list taken from the channel logic.
            _MesTbl = cChLogic.MesTbl;
            
            // The guide choices are sorted by channel id, with ids 300 and 340 to 343 left out.
            // Each item reads like " 5ch：name", with the id right-aligned in two characters.
            // cbxGroup_SelectedIndexChanged and LineGrpListDispUpdate select an item at index id
            // minus one, so that lookup matches only while the listed ids run 1, 2, 3 and so on
            // from index 0.
            foreach (var item in _MesTbl.OrderBy(x=> x.MessageChannelId).Where(x=>x.MessageChannelId != 300 &&
                                                                                   x.MessageChannelId != 340 &&
                                                                                   x.MessageChannelId != 341 &&
                                                                                   x.MessageChannelId != 342 &&
                                                                                   x.MessageChannelId != 343))
            {
                // The "ch" between the id and the full-width colon is what makes the parsers strip
                // two characters (num - 2) before reading the number.
                cbxGuideChannel.Items.Add(string.Format("{0, 2}ch：{1}", item.MessageChannelId,
                                                          item.MessageChannelName));
            }

            // DropDownList makes these combos non-editable, so Text is always one of their items.
            // The string parsing in UpdateLineList and the index mapping depend on this.
            cbxLine.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxDisconnectCheck.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxGuideChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxGuideChannel.MaxDropDownItems = 10;
            UpdateLineGroupList(_LineGrpTbl, Pos);

            // From here on, switching to single-group use asks for confirmation before the groups
            // are reset.
            _Init = false;
        }

        // WndProc
        // ウインドウプロシージャ(×ボタン押下時の終了イベント捕獲)
        // in: Message m
        // out: -
        protected override void WndProc(ref Message m)
        {
            //×ボタンが押された場合に終了イベントを
            //キャンセルする
            if (m.Msg == 0x0112)
            {
                // 0x0112 is the Win32 WM_SYSCOMMAND message, and masking wParam with 0xFFF0 drops
                // the low four bits that the system uses internally, leaving SC_CLOSE (0xF060) for
                // the title-bar close button. If saving the group-use setting fails, the message
                // is swallowed and the form stays open.
                if((m.WParam.ToInt64() & 0xFFF0) == 0xF060)
                {
                    //Form側に伝えない。
                    if (!WriteGroupUse())
                    {
                        // Returning without calling base.WndProc keeps the close command away from
                        // the form.
                        return;
                    }
                }
            }
            //ほかのメッセージは元のWndProcに渡す
            base.WndProc(ref m);
        }

        /// <summary>
        /// 回線グループ確認ボタン押下処理
        /// </summary>
        private void btnSetLineGroup_Click(object sender, EventArgs e)
        {
            // The check dialog receives the form's current lists. The using block disposes the
            // dialog once ShowDialog returns.
            using (frmGroupCheck cGroupChk = new frmGroupCheck(_LineGrpTbl, _GrpTbl, _MesTbl))
            {
                cGroupChk.ShowDialog(this);
            }
        }

        /// <summary>
        /// 次へボタン押下処理
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // ExecuteOtherApplication fills this through ref, and its value chooses the next
            // screen after the external message editor ends.
            int flg_num = 0;

            // The group-use setting is saved before leaving. On failure the form stays visible and
            // open.
            if (!WriteGroupUse())
            {
                return;
            }

            // The form is hidden before the next screen or the external editor takes over.
            this.Visible = false;

            //使用メッセージ有りの場合
            if (ProgramBase._stInitSelect.ScheduleUse) //new2014
            {
                // When scheduling is in use, multi-group use leads to the group-select screen.
                // Single-group use leads to the pattern list.
                if (ProgramBase._stInitSelect.GroupUse)
                {
                    //グループ使用ありの場合
                    if (ProgramBase._stInitSelect.GroupUse)
                    {
                        NextForm = TabForm.GROUP_SELECT;
                    }
                    else
                    {
                        NextForm = TabForm.PATTERN_LIST;
                    }
                }
                else
                {
                    NextForm = TabForm.PATTERN_LIST;
                }
            }
            else
            {
                // メッセージ編集App
                ProgramBase.ExecuteOtherApplication(ref flg_num, true, "メッセージ編集",
                                                             ProgramBase.MakeFullPath("SoundApp.exe"),
                                                             ProgramBase.MakeUserLoginArguments(true, ProgramBase._stInitSelect.ScheduleUse));
                // 時間更新
                ProgramBase.UpdateLastCtrlTime();

                // Tracing flg_num: 2 leads to file selection, 1 reopens this line-setting screen,
                // and any other value ends new-setup mode and asks the application to exit.
                if (flg_num == 2) // ファイル選択画面へ
                {
                    NextForm = TabForm.FILE;
                }
                else if (flg_num == 1) // 回線設定画面へ
                {
                    NextForm = TabForm.LINE_SETTING;
                }
                else
                {
                    ProgramBase._stInitSelect.NewSet = false;
                    Application.Exit();
                }
            }

            // Close runs after every branch. In the exit branch NextForm is not assigned here.
            Close();
        }

        /// <summary>
        /// 戻るボタン押下処理
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            //新規設定でない場合
            if(!ProgramBase._stInitSelect.NewSet)
            {
                // In edit mode Return only hides and closes the form. It neither saves the
                // group-use setting nor sets NextForm.
                this.Visible = false;
                Close();
                return;
            }

            this.Visible = false;

            //初期設定を選択されていた場合
            if (ProgramBase._stInitSelect.NewSet)
            {
                // In new-setup mode going back leads to the disaster-setting screen.
                NextForm = TabForm.BOSAI_SETTING;
            }

            Close();
        }

        /// <summary>
        /// 初期設定ボタン押下処理
        /// </summary>
        private void btnInitSet_Click(object sender, EventArgs e)
        {
            // The save must succeed before the tab jump. A failed write keeps the user on this
            // screen.
            if (!WriteGroupUse())
            {
                return;
            }

            NextForm = TabForm.INITIAL_SETTING;
            Close();
        }

        /// <summary>
        /// 防災モード編集ボタン押下時処理
        /// </summary>
        private void btnBosaiSet_Click(object sender, EventArgs e)
        {
            // Same order as btnInitSet_Click: the save comes first, and NextForm is set only after
            // it succeeds.
            if (!WriteGroupUse())
            {
                return;
            }
            NextForm = TabForm.BOSAI_SETTING;
            Close();
        }

        /// <summary>
        /// 回線リスト選択項目が変わった時処理
        /// </summary>
        private void dgvLineList_SelectionChanged(object sender, EventArgs e)
        {
            // Every change in grid selection refreshes the edit panel from the selected rows'
            // displayed text.
            LineGrpListDispUpdate();
        }

        /// <summary>
        /// 回線詳細設定情報画面表示更新
        /// </summary>
        private void LineGrpListDispUpdate()
        {
            // Copies grid text back into the panel controls. With several rows selected, each row
            // overwrites the panel in turn, so the panel shows the last row visited in
            // SelectedRows order. pos keeps that row's index.
            int pos = 0;

            foreach (DataGridViewRow row in dgvLineList.SelectedRows)
            {
                int num = 0;

                // Mono: Rows.Add(値) は値を入れる前に SelectionChanged を起こす
                if (row.Cells[INDEX_LINEGROUP_LINEUSE].Value == null)
                {
                    // A row without values is skipped, because calling ToString on its null cells
                    // below would throw.
                    continue;
                }

                pos = row.Index;
                // The caption is 1-based. For example, row index 0 shows "回線1".
                lblLineNo.Text = string.Format("回線{0}", row.Index + 1);
                
                // "使用する" maps to combo index 1 and any other text to index 0. When the index
                // actually changes, cbxLine_SelectedIndexChanged runs: for a used line it resets
                // the group, guide and name to group 1, and the group and guide parsing below then
                // overwrites those values.
                if (row.Cells[INDEX_LINEGROUP_LINEUSE].Value.ToString() == "使用する")
                {
                    cbxLine.SelectedIndex = 1;
                }
                else
                {
                    cbxLine.SelectedIndex = 0;
                }

                // The line-type text becomes 1 for "ナンバーディスプレイ" and 0 otherwise, which is the
                // order of cbxLineType's items.
                cbxLineType.SelectedIndex = ConvertStrToLineType((string)row.Cells[INDEX_LINEGROUP_LINETYPE].Value);
                // The cell reads like "3回". Trimming "回" leaves "3", which is parsed to 3. A value
                // outside udBellCount's range of 0 to 10 would make the Value assignment throw.
                udBellCount.Value = int.Parse(row.Cells[INDEX_LINEGROUP_BELLCOUNT].Value.ToString().TrimEnd('回'));
                // The text "する" or "しない" becomes a Flag value that is used directly as the combo
                // index. The combo's items are "しない" followed by "する".
                cbxDisconnectCheck.SelectedIndex = ConvertStrToUse((string)row.Cells[INDEX_LINEGROUP_DISCONECTCHECK].Value);

                
                // The group cell reads like " 3：name". The digits before the full-width colon are
                // parsed with leading spaces allowed, so " 3" gives 3 and selects index 2. The
                // text after the colon goes into the name box. An unused line's empty cell has no
                // colon, so it selects index 0 and leaves the name box unchanged.
                string temp = row.Cells[INDEX_LINEGROUP_GROUP].Value.ToString();
                num = temp.IndexOf("：");
                if (num >= 0)
                {
                    // Group number 1 or less selects index 0. Setting cbxGroup.SelectedIndex runs
                    // cbxGroup_SelectedIndexChanged, which loads the group's name and guide
                    // channel from _GrpTbl. The name from the cell then replaces that name, and
                    // the guide parsing below replaces the channel.
                    if (int.Parse(temp.Substring(0, num)) - 1 > 0)
                    {
                        cbxGroup.SelectedIndex = int.Parse(temp.Substring(0, num)) - 1;
                    }
                    else
                    {
                        cbxGroup.SelectedIndex = 0;
                    }
                    
                    tbxGroupName.Text = temp.Substring(num + 1, temp.Length - num - 1);
                }
                else
                {
                    cbxGroup.SelectedIndex = 0;
                }
      
                // The four fixed guide names all select index 0. Otherwise the cell reads like "
                // 5ch：name": the colon is at position 4, Substring(0, 2) gives " 5", and the value
                // 5 selects index 4. A cell without a colon also selects index 0.
                string temp1 = (string)row.Cells[INDEX_LINEGROUP_GUIDEMES].Value;
                if ((temp1.IndexOf("防災案内なし") >= 0) || (temp1.IndexOf("選択案内") >= 0) ||
                    (temp1.IndexOf("選択アラーム") >= 0) || (temp1.IndexOf("操作案内") >= 0))
                {
                    cbxGuideChannel.SelectedIndex = 0;
                }
                else
                {
                    num = temp1.IndexOf("：");
                    if (num >= 0)
                    {
                        if (int.Parse(temp1.Substring(0, num - 2)) > 0)
                        {
                            cbxGuideChannel.SelectedIndex = int.Parse(temp1.Substring(0, num - 2)) - 1;
                        }
                        else
                        {
                            cbxGuideChannel.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cbxGuideChannel.SelectedIndex = 0;
                    }
                }
            }

            // Narrowing the selection while all-select is checked unchecks the box. Unchecking it
            // runs ClearSelection through chbAllSelect_CheckedChanged, so the row remembered in
            // pos is selected again afterwards, which raises SelectionChanged once more.
            if (dgvLineList.SelectedRows.Count < dgvLineList.Rows.Count)
            {
                if (chbAllSelect.Checked)
                {
                    chbAllSelect.Checked = false;
                    dgvLineList.Rows[pos].Selected = true;
                }
            }
        }

        /// <summary>
        /// 詳細設定ボタン押下処理
        /// </summary>
        private void btnAdvanceSet_Click(object sender, EventArgs e)
        {
            // Pos collects the rows to select again after the grid is rebuilt. It stays empty in
            // the all-select case.
            List<int> Pos = new List<int>();
            CDbTable_LineGroup cLineGrpTbl = new CDbTable_LineGroup();
            CInputCheckLogic chkdata = new CInputCheckLogic();

            // The detail dialog needs a source row. Without a selection the user is warned and
            // focus moves to the grid.
            if (dgvLineList.SelectedRows.Count == 0)
            {
                // 回線が選択されていない
                MessageBox.Show("回線が選択されていません。", "TS-500Bデータ入力ソフト", 
                                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);

                dgvLineList.Focus();
                return;
            }

            // The dialog opens with the table and the index of the first entry in SelectedRows. On
            // OK, element 0 of the dialog's LineGrpTbl is copied to each target line by SetAdvSet.
            using (frmLineAdVSet cLineAdv = new frmLineAdVSet(_LineGrpTbl, dgvLineList.SelectedRows[0].Index))
            {
                bool selflg;
                // 詳細設定画面を開く
                if (cLineAdv.ShowDialog(this) == DialogResult.OK)
                {
                    // With all-select checked, every line receives the same detail values.
                    if (chbAllSelect.Checked) // 全選択時
                    {
                        foreach (DataGridViewRow row in dgvLineList.Rows)
                        {
                            SetAdvSet(row.Index, cLineAdv.LineGrpTbl);
                        }

                        selflg = true;
                    }
                    else // 複数指定
                    {
                        // Only the selected lines change, and their indexes are kept so
                        // UpdateLineGroupList can select them again.
                        foreach (DataGridViewRow row in dgvLineList.SelectedRows)
                        {
                            SetAdvSet(row.Index, cLineAdv.LineGrpTbl);
                            Pos.Add(row.Index);
                        }

                        selflg = false;
                    }


                    // Rebuilding from _LineGrpTbl makes the detail columns show the new values.
                    // selflg then restores the all-select box, and the handler re-selects every
                    // row whenever the box changes state.
                    UpdateLineGroupList(_LineGrpTbl, Pos);
                    chbAllSelect.Checked = selflg;

                    // 入力チェック
                    if (!chkdata.CheckLineData(_LineGrpTbl))
                    {
                        MessageBox.Show(string.Format("{0}が入力範囲外です。",chkdata.ErrorMessage), 
                                                                           "TS-500Bデータ入力ソフト",
                                                                           MessageBoxButtons.OK,
                                                                           MessageBoxIcon.Warning);
                        return;
                    }

                    // 保存
                    if (!cLineGrpTbl.WriteLineGrpTbl(_LineGrpTbl, false,false))
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING,
                                                                  ProgramBase.DEBUG_LEVEL0,
                                                     string.Format("設定の書き込みに失敗しました。({0})",
                                                                                 cLineGrpTbl.ErrorMessage));

                        MessageBox.Show("設定の書き込みに失敗しました。","TS-500Bデータ入力ソフト",
                                                                        MessageBoxButtons.OK, 
                                                                        MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 初期化ボタン押下処理
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Yes resets the detail settings as well, and No resets only the basic fields. Cancel,
            // which is the default button, leaves without any change.
            bool overwflg = false;
            DialogResult result = DialogResult.OK;
            CDbTable_LineGroup cLineGrpTbl = new CDbTable_LineGroup();
            List<int> Pos = new List<int>();

            result = MessageBox.Show("選択されている回線の設定を初期化します。" + Environment.NewLine +
                                      "回線詳細設定も初期化しますか？",
                                            "TS-500Bデータ入力ソフト",
                                            MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button3);

            if (result == DialogResult.Yes)
            {
                overwflg = true;
            }
            else if (result == DialogResult.No)
            {
                overwflg = false;
            }
            else
            {
                return;
            }

            // The defaults come from the group 1 entry of _GrpTbl. If that entry is missing,
            // FirstOrDefault yields a null name and channel 0. The channel name is then looked up
            // in _MesTbl.
            string DefGrpName = _GrpTbl.Where(x => x.GroupId == 1).Select(y=> y.GroupName).FirstOrDefault(); //グループ名を保持
            int    DefMesId   = _GrpTbl.Where(x => x.GroupId == 1).Select(y => y.MessageChannelId).FirstOrDefault(); //メッセージのChを保持
            string DefMesName = _MesTbl.Where(x => x.MessageChannelId == DefMesId).Select(y => y.MessageChannelName).FirstOrDefault(); //名前を保持

            // Each selected row's index addresses its record in _LineGrpTbl and is kept in Pos so
            // the row can be selected again after the rebuild.
            foreach (DataGridViewRow row in dgvLineList.SelectedRows)
            {
                Pos.Add(row.Index);
                _LineGrpTbl[row.Index].UseFlag           = 1;
                _LineGrpTbl[row.Index].GroupId           = 1;
                _LineGrpTbl[row.Index].GroupName         = DefGrpName;
                _LineGrpTbl[row.Index].MessageChannelId  = DefMesId;
                _LineGrpTbl[row.Index].MessageChannelName= DefMesName;
                _LineGrpTbl[row.Index].LineType          = 0;
                _LineGrpTbl[row.Index].BellCount         = 1;
                // The basic reset makes the line used, in group 1, with line type 0, one bell, and
                // disconnect output off.
                _LineGrpTbl[row.Index].DisconnectCheck   = (int)Flag.OFF;
                //詳細設定を初期化する場合
                if (overwflg)
                {
                    // Times are in milliseconds, matching the grid's "100ms" text. MessageDeley
                    // 1000 displays as 1000 / 1000 = 1, which is "1秒". The fields from
                    // TalkEndDeley through LineLevel keep their current values.
                    _LineGrpTbl[row.Index].BellOnTime        = 100;
                    _LineGrpTbl[row.Index].BellOffTime       = 700;
                    _LineGrpTbl[row.Index].BellNoFixTime     = 3000;
                    _LineGrpTbl[row.Index].DialActiveGuard   = (int)Flag.OFF;
                    _LineGrpTbl[row.Index].ParaTel           = (int)Flag.ON;
                    _LineGrpTbl[row.Index].ParaTelDeley      = 1000;
                    _LineGrpTbl[row.Index].MessageDeley      = 1000;
                    _LineGrpTbl[row.Index].BusyDetectMethod  = (int)DetectMethod.Detect1s;
                    _LineGrpTbl[row.Index].BusyJudgCount     = 4;
                    _LineGrpTbl[row.Index].BusyDetectFreq    = 400;
                    _LineGrpTbl[row.Index].ReverseCheck      = (int)Flag.ON;
                    _LineGrpTbl[row.Index].BusyToneCheck     = (int)Flag.ON;
                }
            }

            // The full table is written with true as the second argument. Only after a successful
            // write is the grid rebuilt, with the reset rows selected again.
            if (!cLineGrpTbl.WriteLineGrpTbl(_LineGrpTbl, true,false))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING,
                                                          ProgramBase.DEBUG_LEVEL0,
                                                 string.Format("設定の書き込みに失敗しました。({0})",
                                                                             cLineGrpTbl.ErrorMessage));

                MessageBox.Show("設定の書き込みに失敗しました。","TS-500Bデータ入力ソフト",
                                                                MessageBoxButtons.OK, 
                                                                MessageBoxIcon.Error);
                return;
            }

            UpdateLineGroupList(_LineGrpTbl, Pos);

            // The success message appears only after both the write and the grid rebuild have
            // finished.
            MessageBox.Show("初期化しました。","TS-500Bデータ入力ソフト", 
                                             MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            List<T_LINEGROUP> _TmpLineGrpTbl = new List<T_LINEGROUP>();
            CDbTable_LineGroup cLineGrpTbl = new CDbTable_LineGroup();
            CInputCheckLogic chkdata = new CInputCheckLogic();

            bool grpupdate = false;
            String errorMsg = string.Empty;
            //着信ベル回数を強制的に更新する
            udBellCount.Text = udBellCount.Value.ToString();

            //入力チェック
            if (!ProgramBase.LengthCheck("グループ名", tbxGroupName.Text,
                                                   10,ref errorMsg))
            {
                // The name must fit in 10 characters, the same limit as tbxGroupName.MaxLength.
                MessageBox.Show(errorMsg, "TS-500Bデータ入力ソフト",  //new2014
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                tbxGroupName.Focus();
                return;
            }
            // Without a selection there is nothing to register. The user is warned and focus moves
            // to the grid.
            if (dgvLineList.SelectedRows.Count == 0)
            {
                MessageBox.Show("回線が選択されていません。", "TS-500Bデータ入力ソフト",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);

                dgvLineList.Focus();
                return;
            }


            // The first pass passes DispUp as false and builds records only for validation, so an
            // out-of-range value leaves the grid untouched. grpupdate is not reset between the two
            // passes, so a change detected here still counts in the write.
            foreach (DataGridViewRow row in dgvLineList.SelectedRows)
            {
                UpdateLineList(row, ref _TmpLineGrpTbl, row.Index, ref grpupdate,false);
            }

            if (!chkdata.CheckLineData(_TmpLineGrpTbl))
            {
                MessageBox.Show(string.Format("{0}が入力範囲外です。", chkdata.ErrorMessage), 
                                                                    "TS-500Bデータ入力ソフト",
                                                                     MessageBoxButtons.OK,
                                                                     MessageBoxIcon.Warning);
                return;
            }

            // A fresh list is built for the actual write. This second pass also updates the grid
            // cells.
            _TmpLineGrpTbl = new List<T_LINEGROUP>();

            //全選択の場合
            if (chbAllSelect.Checked)
            {
                // Under all-select every row is written, but its detail values and detail cells
                // come from the first selected row's index. Every line therefore takes that line's
                // detail settings.
                foreach (DataGridViewRow row in this.dgvLineList.Rows)
                {
                    UpdateLineList(row, ref _TmpLineGrpTbl, dgvLineList.SelectedRows[0].Index, ref grpupdate,true);
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvLineList.SelectedRows)
                {
                    // Without all-select, each selected row keeps its own detail values through
                    // its own index.
                    UpdateLineList(row, ref _TmpLineGrpTbl, row.Index, ref grpupdate,true);
                }
            }

            // A failed write logs the error and returns before _LineGrpTbl, _GrpTbl or the grid
            // captions are patched.
            if (!cLineGrpTbl.WriteLineGrpTbl(_TmpLineGrpTbl, grpupdate,false))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING,
                                                          ProgramBase.DEBUG_LEVEL0,
                                                 string.Format("設定の書き込みに失敗しました。({0})",
                                                                             cLineGrpTbl.ErrorMessage));

                MessageBox.Show("設定の書き込みに失敗しました。","TS-500Bデータ入力ソフト",
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < _TmpLineGrpTbl.Count; i++)
            {
                _LineGrpTbl[_TmpLineGrpTbl[i].LineId - 1] = _TmpLineGrpTbl[i];
            }

            // The group entry at GroupId minus one takes the name and channel of the first written
            // record. An unused line has GroupId 0 and skips this step. A name containing "外部音源"
            // stores channel 350 instead of the chosen channel.
            if (_TmpLineGrpTbl[0].GroupId > 0)
            {
                _GrpTbl[_TmpLineGrpTbl[0].GroupId - 1].GroupName = _TmpLineGrpTbl[0].GroupName;
                if (_TmpLineGrpTbl[0].GroupName.IndexOf("外部音源") >= 0)
                {
                    _GrpTbl[_TmpLineGrpTbl[0].GroupId - 1].MessageChannelId = 350;
                }
                else
                {
                    _GrpTbl[_TmpLineGrpTbl[0].GroupId - 1].MessageChannelId = _TmpLineGrpTbl[0].MessageChannelId;
                }
            }

            // When the group or guide text changed, this step rebuilds the caption strings for
            // that group and reloads the line table. It then gives every grid row with the same
            // group number the new group and guide text, so the other lines of the group show the
            // change too.
            if (grpupdate)
            {
                string GroupName = string.Format("{0, 2}：{1}", _TmpLineGrpTbl[0].GroupId,
                                                                _TmpLineGrpTbl[0].GroupName);

                string GrpNo = string.Format("{0}", _TmpLineGrpTbl[0].GroupId);

                string MesName = string.Empty;
                // The four fixed channels show their bare name, and the other channels show "
                // 5ch：name", the same format UpdateLineGroupList produces.
                if ((_TmpLineGrpTbl[0].MessageChannelId == CDefines.NonMessageChannelId) ||
                    (_TmpLineGrpTbl[0].MessageChannelId == CDefines.SelectMessageChannelId) ||
                    (_TmpLineGrpTbl[0].MessageChannelId == CDefines.AlartMessageChannelId) ||
                    (_TmpLineGrpTbl[0].MessageChannelId == CDefines.OperateMessageChannelId))
                {
                    MesName = _TmpLineGrpTbl[0].MessageChannelName;
                }
                else
                {
                    MesName = string.Format("{0, 2}ch：{1}", _TmpLineGrpTbl[0].MessageChannelId, 
                                                             _TmpLineGrpTbl[0].MessageChannelName);
                }

                _TmpLineGrpTbl = new List<T_LINEGROUP>();
                // The reloaded list replaces _LineGrpTbl, so the field matches what the database
                // now holds.
                cLineGrpTbl.ReadLineGroupTbl(ref _TmpLineGrpTbl);
                _LineGrpTbl = _TmpLineGrpTbl;

                foreach(DataGridViewRow row in this.dgvLineList.Rows)
                {
                    // Unused rows have empty group text with no colon, so the number comparison
                    // skips them.
                    string GrpTmp = (string)row.Cells[INDEX_LINEGROUP_GROUP].Value;
                    int pos = GrpTmp.IndexOf("：");
                    if (pos >= 0)
                    {
                        if (int.Parse(GrpTmp.Substring(0, pos)) == int.Parse(GrpNo))
                        {
                            row.Cells[INDEX_LINEGROUP_GROUP].Value = GroupName;
                            row.Cells[INDEX_LINEGROUP_GUIDEMES].Value = MesName;
                        }
                    }
                } 
            }

            MessageBox.Show("登録しました。","TS-500Bデータ入力ソフト",
                                                MessageBoxButtons.OK, 
                                                MessageBoxIcon.Information);
        }

        /// <summary>
        /// 複数グループ使用「する」ラジオボタン押下処理
        /// </summary>
        private void rdbGroupUseTrue_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the group number, group name and group-check controls and the group column.
            // The guide row moves down below the group fields, to y 116 and 119.
            if (rdbGroupUseTrue.Checked)
            {
                this.lblGroupNum.Visible = true;
                this.cbxGroup.Visible = true;
                this.btnSetLineGroup.Visible = true;
                this.tbxGroupName.Visible = true;
                this.lblGroupName.Visible = true;
                this.dgvLineList.Columns[INDEX_LINEGROUP_GROUP].Visible = true;
                this.lblGuideChannel.Top = 119;
                this.cbxGuideChannel.Top = 116;
            }
        }

        /// <summary>
        /// 複数グループ使用「しない」ラジオボタン押下処理
        /// </summary>
        private void rdbGroupUseFalse_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button acts, because unchecking a radio button also raises
            // CheckedChanged.
            if (rdbGroupUseFalse.Checked)
            {
                //グループ設定を初期化しますか？
                if (!_Init)
                {
                    // After Load the prompt defaults to No. Answering No checks "する" again, which
                    // unchecks this button and runs rdbGroupUseTrue_CheckedChanged, and nothing is
                    // reset.
                    DialogResult result = MessageBox.Show("グループ設定が初期化されますがよろしいですか？",
                                                          "TS-500Bデータ入力ソフト",
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Question,
                                                          MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        this.rdbGroupUseTrue.Checked = true;
                        return;
                    }
                }

                // LineGrpUpdate puts every line into the first group and saves the table, and the
                // panel is then refreshed from the grid. This runs during Load as well, when the
                // grid still has no rows.
                LineGrpUpdate();
                LineGrpListDispUpdate();
                this.lblGroupNum.Visible = false;
                this.cbxGroup.Visible = false;
                this.btnSetLineGroup.Visible = false;
                this.tbxGroupName.Visible = false;
                this.lblGroupName.Visible = false;
                this.dgvLineList.Columns[INDEX_LINEGROUP_GROUP].Visible = false;
                // With the group fields hidden, the guide row moves up into the group number's
                // place, to y 39 and 43.
                this.lblGuideChannel.Top = 43;
                this.cbxGuideChannel.Top = 39;
            }
        }

        /// <summary>
        /// グループ番号コンボボックス値変更時処理
        /// </summary>
        private void cbxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GrpNo stays 0 when the combo text is empty, and 0 matches no group.
            int GrpNo = 0;

            if (!string.IsNullOrEmpty(cbxGroup.Text))
            {
                GrpNo = int.Parse(cbxGroup.Text);
            }
            // A group that is not found yields null, which leaves the name box empty.
            this.tbxGroupName.Text = _GrpTbl.Where(x => x.GroupId == GrpNo).Select(x => x.GroupName).ToList().FirstOrDefault();
            // The guide index is the channel id minus one. For example, channel 5 gives temp 4 and
            // selects index 4. Results of 0 or below, from channel 1 or from a missing group (0 -
            // 1 = -1), select index 0.
            int temp = _GrpTbl.Where(x => x.GroupId == GrpNo).Select(y => y.MessageChannelId).ToList().FirstOrDefault() - 1;

            if (temp > 0)
            {
                this.cbxGuideChannel.SelectedIndex = temp;
            }
            else
            {
                this.cbxGuideChannel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 回線コンボボックス値変更時処理
        /// </summary>
        private void cbxLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ("使用しない") disables the group and guide controls.
            if (cbxLine.SelectedIndex == 0)
            {
                this.cbxGroup.Enabled = false;
                this.tbxGroupName.Enabled = false;
                this.lblGuideChannel.Enabled = false;
                this.cbxGuideChannel.Enabled = false;
            }
            else
            {
                this.cbxGroup.Enabled = true;
                this.tbxGroupName.Enabled = true;
                this.lblGuideChannel.Enabled = true;
                this.cbxGuideChannel.Enabled = true;
                // Switching a line to used resets the panel to group 1, the first guide item and
                // group 1's name. Each of the SelectedIndex assignments raises its own change
                // handler when the index changes.
                this.cbxGroup.SelectedIndex = 0;
                this.cbxGuideChannel.SelectedIndex = 0;
                this.tbxGroupName.Text = _GrpTbl.Where(x => x.GroupId == 1).Select(x => x.GroupName).ToList().FirstOrDefault();
            }
        }

        /// <summary>
        /// 全選択チェックボックス値変更時処理
        /// </summary>
        private void chbAllSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box selects every row and unchecking it clears the selection. Either
            // way SelectionChanged refreshes the edit panel.
            if (this.chbAllSelect.Checked)
            {
                this.dgvLineList.SelectAll();
            }
            else
            {
                this.dgvLineList.ClearSelection();
            }
        }

        /// <summary>
        /// The four mouse handlers swap the tab image between its normal and hover versions while
        /// the pointer is over the tab.
        /// </summary>
        private void btnInitSet_MouseEnter(object sender, EventArgs e)
        {
            btnInitSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定03;
        }

        private void btnInitSet_MouseLeave(object sender, EventArgs e)
        {
            btnInitSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定02;
        }

        private void btnBosaiSet_MouseEnter(object sender, EventArgs e)
        {
            btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定03;
        }

        private void btnBosaiSet_MouseLeave(object sender, EventArgs e)
        {
            btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定02;
        }

        // udBellCount_ValueChanged
        // 数値入力欄変更時
        // in: object sender 変更した対象物
        //     EventArgs e   変更イベント
        // out: -
        private void udBellCount_ValueChanged(object sender, EventArgs e)
        {
            // 数値回り込み
            Share.Utility.RotateNumericValue(udBellCount, false);
        }

        // udBellCount_KeyDown
        // 数値入力欄にキー入力時
        // in: object sender 変更した対象物
        //     EventArgs e   キー入力イベント
        // out: -
        private void udBellCount_KeyDown(object sender, KeyEventArgs e)
        {
            // EnterはValueChanged引き起こし用
            if (e.KeyData == Keys.Enter)
            {
                // Enter calls the rotation helper with true on the control that raised the event.
                Share.Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                // 数値でなければ入力を無しにする
                if (!Share.Utility.NumericUpDown_KeyInputCheck(e.KeyData))
                {
                    // SuppressKeyPress keeps a rejected key from reaching the control, so it never
                    // appears in the box.
                    e.SuppressKeyPress = true;
                }
            }
        }
        #endregion

        #region function
        /// <summary>
        /// Clears and rebuilds every row from LineGrpTbl sorted by LineId, then selects the rows
        /// listed in Pos. Grid row i corresponds to _LineGrpTbl[i] only while that list is itself
        /// in LineId order.
        /// </summary>
        private void UpdateLineGroupList(List<T_LINEGROUP> LineGrpTbl, List<int> Pos) 
        {
            string UseFlg;
            
            int MesDeley = 0;
            // Clearing the rows raises SelectionChanged. LineGrpListDispUpdate skips rows whose
            // values are still empty.
            this.dgvLineList.Rows.Clear();

            string MesName= string.Empty;
            string GrpName = string.Empty;

            foreach (T_LINEGROUP index in LineGrpTbl.OrderBy(x => x.LineId))
            {
                // A used line shows " 2：name" in the group column and its guide text. An unused
                // line gets empty group and guide cells, which the parsers read as having no
                // colon.
                if (index.UseFlag == (int)Flag.ON)
                {
                    UseFlg = "使用する";
                    GrpName = string.Format("{0, 2}：{1}", index.GroupId, index.GroupName);

                    if (index.MessageChannelId == CDefines.NonMessageChannelId)
                    {
                        MesName = "防災案内なし";
                    }
                    else if (index.MessageChannelId == CDefines.SelectMessageChannelId)
                    {
                        MesName = "選択案内";
                    }
                    else if (index.MessageChannelId == CDefines.AlartMessageChannelId)
                    {
                        MesName = "選択アラーム";
                    }
                    else if (index.MessageChannelId == CDefines.OperateMessageChannelId)
                    {
                        MesName = "操作案内";
                    }
                    else
                    {
                        // An ordinary channel reads like " 5ch：name", the same format as the guide
                        // combo items, so the combo text and the cell text can be compared as
                        // strings.
                        MesName = string.Format("{0, 2}ch：{1}", index.MessageChannelId, index.MessageChannelName);
                    }
                }
                else
                {
                    UseFlg= "使用しない";
                    MesName = string.Empty;
                    GrpName = string.Empty;
                }
                // MessageDeley is stored in milliseconds and shown in whole seconds by integer
                // division. For example, 2500 gives 2 and displays "2秒".
                if (index.MessageDeley > 0)
                {
                    MesDeley = index.MessageDeley / 1000;
                }
                else
                {
                    MesDeley = 0;
                }

                // The arguments must follow the column index order. The line number reads like "回線
                // 3". ParaTelDeley and TalkEndDeley become milliseconds / 1000 minus 1 before the
                // lookup, so 2000 ms becomes 1.
                dgvLineList.Rows.Add(String.Format("回線{0, 2}", index.LineId),
                                     UseFlg,
                                     GrpName,
                                     MesName,
                                     ConvertLineTypeStr(index.LineType),
                                     String.Format("{0}回",index.BellCount),
                                     ConvertUseToStr(index.DisconnectCheck),
                                     String.Format("{0}ms", index.BellOnTime),
                                     String.Format("{0}ms", index.BellOffTime),
                                     ConvertTime1ToStr(index.BellNoFixTime),
                                     ConvertUseToStr(index.DialActiveGuard),
                                     ConvertUseToStr(index.ParaTel),
                                     ConvertTime2ToStr((index.ParaTelDeley/1000)-1),
                                     ConvertTime3ToStr(MesDeley),
                                     ConvertDetectMethodtoStr(index.BusyDetectMethod),
                                     ConvertCounttoStr(index.BusyJudgCount),
                                     String.Format("{0}Hz",  index.BusyDetectFreq),
                                     ConvertUseToStr(index.ReverseCheck),
                                     ConvertUseToStr(index.BusyToneCheck),
                                     ConvertTime2ToStr((index.TalkEndDeley/1000)-1),
                                     ConvertUseToStr(index.Cpc),
                                     ConvertTime4ToStr(index.CpcTime),
                                     String.Format("{0}ms", index.BusyOnDeley),
                                     String.Format("{0}ms", index.BusyOffDeley),
                                     ConvertEchotoStr(index.BusyEchoCancel),
                                     ConvertOutputLeveltoStr(index.LineLevel));
            }
            
            // Freezing the first column keeps the line number visible while the wide grid scrolls
            // sideways.
            dgvLineList.Columns[0].Frozen = true;
            // Row 0 is deselected before the Pos rows are selected, so an empty Pos leaves no row
            // selected by this method. An empty table would make Rows[0] throw.
            dgvLineList.Rows[0].Selected = false;
            foreach (int pos in Pos)
            {
                dgvLineList.Rows[pos].Selected = true;
            }
        }

        /// <summary>
        /// Appends one new T_LINEGROUP for the grid row Row, built from the panel controls, with
        /// its detail fields copied from _LineGrpTbl[Idx]. When DispUp is true the panel values are
        /// also written into Row's cells. GrpUp becomes true when the group or guide text differs
        /// and false for an unused line, so with several rows the last row processed decides the
        /// value.
        /// </summary>
        private void UpdateLineList(DataGridViewRow Row, ref List<T_LINEGROUP> LineGrpTbl, 
                                    int Idx, ref bool GrpUp, bool DispUp)
        {
            LineGrpTbl.Add(new T_LINEGROUP());
            LineGrpTbl[LineGrpTbl.Count - 1].LineId = Row.Index + 1;
            int num = 0;
            // An unused line gets group 0 and an empty name. As a side effect, the panel's group
            // and guide combos are reset to index 0, so num is taken from the first guide item's
            // text.
            if (cbxLine.SelectedIndex == 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].UseFlag = (int)Flag.OFF;
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_LINEUSE].Value = "使用しない";
                }
                GrpUp = false;
                LineGrpTbl[LineGrpTbl.Count - 1].GroupId = 0;
                LineGrpTbl[LineGrpTbl.Count - 1].GroupName = string.Empty;
                // This assignment runs cbxGroup_SelectedIndexChanged when the index changes, which
                // also rewrites tbxGroupName.
                this.cbxGroup.SelectedIndex = 0;
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_GROUP].Value = string.Empty;
                }
                this.cbxGuideChannel.SelectedIndex = 0;
                num = cbxGuideChannel.Text.IndexOf("：");
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_GUIDEMES].Value = string.Empty;
                }
            }
            else
            {
                LineGrpTbl[LineGrpTbl.Count - 1].UseFlag = (int)Flag.ON;
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_LINEUSE].Value = "使用する";
                }
                // The comparison uses the same " {0,2}：{1}" format as UpdateLineGroupList. For
                // example, cbxGroup.Text "3" gives " 3：name".
                if ((string)Row.Cells[INDEX_LINEGROUP_GROUP].Value != string.Format("{0, 2}：{1}", 
                                                                                                cbxGroup.Text, tbxGroupName.Text))
                {
                    GrpUp = true;
                }
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_GROUP].Value = string.Format("{0, 2}：{1}", cbxGroup.Text, tbxGroupName.Text);
                }
                // The GroupId is the combo index plus one, matching the items "1" to "10".
                LineGrpTbl[LineGrpTbl.Count - 1].GroupId = this.cbxGroup.SelectedIndex + 1;
                LineGrpTbl[LineGrpTbl.Count - 1].GroupName = this.tbxGroupName.Text;
                if (DispUp)
                {
                    Row.Cells[INDEX_LINEGROUP_GUIDEMES].Value = this.cbxGuideChannel.Text;
                }
                num = cbxGuideChannel.Text.IndexOf("：");
                // With DispUp true the cell has just been set to the combo text, so only the
                // display-free first pass can find a guide change here.
                if ((string)Row.Cells[INDEX_LINEGROUP_GUIDEMES].Value != this.cbxGuideChannel.Text)
                {
                    GrpUp = true;
                }
            }


            // The name is the text after the full-width colon. For example, " 5ch：Guide" gives
            // "Guide". Items without a colon are matched against the fixed names instead.
            if (num >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName =
                                 this.cbxGuideChannel.Text.Substring(num + 1, this.cbxGuideChannel.Text.Length - num - 1);
            }
            else if (cbxGuideChannel.Text.IndexOf("選択案内") >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName = "選択案内";
            }
            else if (cbxGuideChannel.Text.IndexOf("選択アラーム") >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName = "選択アラーム";
            }
            else if (cbxGuideChannel.Text.IndexOf("防災案内なし") >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName = "防災案内なし";
            }
            else if (cbxGuideChannel.Text.IndexOf("操作案内") >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName = "操作案内";
            }
            else
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName = string.Empty;
            }


            // The fixed names map to their CDefines ids. Otherwise the digits before "ch" are
            // parsed, so " 5ch" gives 5, and anything else gives 0.
            if (LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName == "防災案内なし")
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = CDefines.NonMessageChannelId;
            }
            else if (LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName == "選択案内")
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = CDefines.SelectMessageChannelId;
            }
            else if (LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName == "選択アラーム")
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = CDefines.AlartMessageChannelId;
            }
            else if (LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelName == "操作案内")
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = CDefines.OperateMessageChannelId;
            }
            else if (num >= 0)
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = 
                                   int.Parse(cbxGuideChannel.Text.Substring(0, num - 2));
            }
            else
            {
                LineGrpTbl[LineGrpTbl.Count - 1].MessageChannelId = 0;
            }

            // The detail cells come from _LineGrpTbl[Idx], so under all-select every row shows the
            // details of the Idx line.
            if (DispUp)
            {
                Row.Cells[INDEX_LINEGROUP_LINETYPE].Value = this.cbxLineType.Text;
                Row.Cells[INDEX_LINEGROUP_BELLCOUNT].Value = string.Format("{0}回", (int)udBellCount.Value);
                Row.Cells[INDEX_LINEGROUP_DISCONECTCHECK].Value = this.cbxDisconnectCheck.Text;
                Row.Cells[INDEX_LINEGROUP_BELLDETECTON].Value = string.Format("{0}ms", _LineGrpTbl[Idx].BellOnTime); 
                Row.Cells[INDEX_LINEGROUP_BELLDETECTOFF].Value = string.Format("{0}ms", _LineGrpTbl[Idx].BellOffTime);
                    
                Row.Cells[INDEX_LINEGROUP_BELLNOFIXTIME].Value = ConvertTime1ToStr(_LineGrpTbl[Idx].BellNoFixTime);
                Row.Cells[INDEX_LINEGROUP_DIALACTIVEGUARD].Value = ConvertUseToStr(_LineGrpTbl[Idx].DialActiveGuard);
                Row.Cells[INDEX_LINEGROUP_PARATEL].Value = ConvertUseToStr(_LineGrpTbl[Idx].ParaTel);
                Row.Cells[INDEX_LINEGROUP_PARATELDELEY].Value = 
                                                       ConvertTime2ToStr((_LineGrpTbl[Idx].ParaTelDeley / 1000)-1);

                if (_LineGrpTbl[Idx].MessageDeley > 0)
                {
                    Row.Cells[INDEX_LINEGROUP_MESSAGEDELEY].Value = 
                                    ConvertTime3ToStr(_LineGrpTbl[Idx].MessageDeley / 1000);
                }
                else
                {
                    Row.Cells[INDEX_LINEGROUP_MESSAGEDELEY].Value = ConvertTime3ToStr(0);
                }

                Row.Cells[INDEX_LINEGROUP_BUSYDETECTMODE].Value = 
                                 ConvertDetectMethodtoStr(_LineGrpTbl[Idx].BusyDetectMethod);
                Row.Cells[INDEX_LINEGROUP_BUSYJUDGCOUNT].Value = 
                                  ConvertCounttoStr(_LineGrpTbl[Idx].BusyJudgCount);
                Row.Cells[INDEX_LINEGROUP_BUSYDETECTFREQ].Value = 
                                  string.Format("{0}Hz", _LineGrpTbl[Idx].BusyDetectFreq);
                Row.Cells[INDEX_LINEGROUP_REVERSECHECK].Value = 
                                  ConvertUseToStr(_LineGrpTbl[Idx].ReverseCheck);
                Row.Cells[INDEX_LINEGROUP_BUSYTONECHECK].Value = 
                                  ConvertUseToStr(_LineGrpTbl[Idx].BusyToneCheck);
                Row.Cells[INDEX_LINEGROUP_TALKENDDELEY].Value = 
                                      ConvertTime2ToStr((_LineGrpTbl[Idx].TalkEndDeley / 1000)-1);
                Row.Cells[INDEX_LINEGROUP_CPC].Value = 
                                  ConvertUseToStr(_LineGrpTbl[Idx].Cpc);
                Row.Cells[INDEX_LINEGROUP_CPC_DELEY].Value = 
                                  ConvertTime4ToStr(_LineGrpTbl[Idx].CpcTime);
                Row.Cells[INDEX_LINEGROUP_BUSYDETECTOONDELEY].Value = 
                                  string.Format("{0}ms", _LineGrpTbl[Idx].BusyOnDeley);
                Row.Cells[INDEX_LINEGROUP_BUSYDETECTOOFFDELEY].Value = 
                                  string.Format("{0}ms", _LineGrpTbl[Idx].BusyOffDeley);
                Row.Cells[INDEX_LINEGROUP_DBUSYECHOCANCEL].Value = 
                                  ConvertEchotoStr(_LineGrpTbl[Idx].BusyEchoCancel);
                Row.Cells[INDEX_LINEGROUP_LINELEVEL].Value = 
                                  ConvertOutputLeveltoStr(_LineGrpTbl[Idx].LineLevel);
            }

            // The combo indexes are stored directly as LineType and DisconnectCheck, which ties
            // the order of the combo items to the stored values.
            LineGrpTbl[LineGrpTbl.Count - 1].LineType              = this.cbxLineType.SelectedIndex;
            LineGrpTbl[LineGrpTbl.Count - 1].BellCount             = (int)udBellCount.Value;
            LineGrpTbl[LineGrpTbl.Count - 1].DisconnectCheck       = this.cbxDisconnectCheck.SelectedIndex;

            // The detail fields are copied unchanged from the Idx line. Only the detail dialog
            // changes them.
            LineGrpTbl[LineGrpTbl.Count - 1].BellOnTime            = _LineGrpTbl[Idx].BellOnTime;
            LineGrpTbl[LineGrpTbl.Count - 1].BellOffTime           = _LineGrpTbl[Idx].BellOffTime;
            LineGrpTbl[LineGrpTbl.Count - 1].BellNoFixTime         = _LineGrpTbl[Idx].BellNoFixTime;
            LineGrpTbl[LineGrpTbl.Count - 1].DialActiveGuard       = _LineGrpTbl[Idx].DialActiveGuard;
            LineGrpTbl[LineGrpTbl.Count - 1].ParaTel               = _LineGrpTbl[Idx].ParaTel;
            LineGrpTbl[LineGrpTbl.Count - 1].ParaTelDeley          = _LineGrpTbl[Idx].ParaTelDeley;
            LineGrpTbl[LineGrpTbl.Count - 1].MessageDeley          = _LineGrpTbl[Idx].MessageDeley;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyDetectMethod      = _LineGrpTbl[Idx].BusyDetectMethod;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyJudgCount         = _LineGrpTbl[Idx].BusyJudgCount;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyDetectFreq        = _LineGrpTbl[Idx].BusyDetectFreq;
            LineGrpTbl[LineGrpTbl.Count - 1].ReverseCheck          = _LineGrpTbl[Idx].ReverseCheck;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyToneCheck         = _LineGrpTbl[Idx].BusyToneCheck;
            LineGrpTbl[LineGrpTbl.Count - 1].TalkEndDeley          = _LineGrpTbl[Idx].TalkEndDeley;
            LineGrpTbl[LineGrpTbl.Count - 1].Cpc                   = _LineGrpTbl[Idx].Cpc;
            LineGrpTbl[LineGrpTbl.Count - 1].CpcTime               = _LineGrpTbl[Idx].CpcTime;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyOnDeley           = _LineGrpTbl[Idx].BusyOnDeley;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyOffDeley          = _LineGrpTbl[Idx].BusyOffDeley;
            LineGrpTbl[LineGrpTbl.Count - 1].BusyEchoCancel        = _LineGrpTbl[Idx].BusyEchoCancel;
            LineGrpTbl[LineGrpTbl.Count - 1].LineLevel             = _LineGrpTbl[Idx].LineLevel;
        }

        /// <summary>
        /// Copies every detail field from Tbl[0] into _LineGrpTbl[Idx]. The use flag, group, guide,
        /// line type, bell count and disconnect fields are left as they are.
        /// </summary>
        private void SetAdvSet(int Idx, List<T_LINEGROUP> Tbl) //new2014
        {
            _LineGrpTbl[Idx].BellOnTime             = Tbl[0].BellOnTime;
            _LineGrpTbl[Idx].BellOffTime            = Tbl[0].BellOffTime;
            _LineGrpTbl[Idx].BellNoFixTime          = Tbl[0].BellNoFixTime;
            _LineGrpTbl[Idx].DialActiveGuard        = Tbl[0].DialActiveGuard;
            _LineGrpTbl[Idx].ParaTel                = Tbl[0].ParaTel;
            _LineGrpTbl[Idx].ParaTelDeley           = Tbl[0].ParaTelDeley;
            _LineGrpTbl[Idx].MessageDeley           = Tbl[0].MessageDeley;
            _LineGrpTbl[Idx].BusyDetectMethod       = Tbl[0].BusyDetectMethod;
            _LineGrpTbl[Idx].BusyJudgCount          = Tbl[0].BusyJudgCount;
            _LineGrpTbl[Idx].BusyDetectFreq         = Tbl[0].BusyDetectFreq;
            _LineGrpTbl[Idx].ReverseCheck           = Tbl[0].ReverseCheck;
            _LineGrpTbl[Idx].BusyToneCheck          = Tbl[0].BusyToneCheck;
            _LineGrpTbl[Idx].TalkEndDeley           = Tbl[0].TalkEndDeley;
            _LineGrpTbl[Idx].Cpc                    = Tbl[0].Cpc;
            _LineGrpTbl[Idx].CpcTime                = Tbl[0].CpcTime;
            _LineGrpTbl[Idx].BusyOnDeley            = Tbl[0].BusyOnDeley;
            _LineGrpTbl[Idx].BusyOffDeley           = Tbl[0].BusyOffDeley;
            _LineGrpTbl[Idx].BusyEchoCancel         = Tbl[0].BusyEchoCancel;
            _LineGrpTbl[Idx].LineLevel              = Tbl[0].LineLevel;
        }

        /// <summary>
        /// Stores "1" or "0" under Base/Group, the key Load reads. GroupUse is updated only after
        /// the write succeeds, and a false return tells the callers to stay on this screen.
        /// </summary>
        private bool WriteGroupUse()
        {
            List<T_SETTING> _SetTbl = new List<T_SETTING>();
            CDbTable_Setting cSetTbl = new CDbTable_Setting();

            string temp;
            if (rdbGroupUseTrue.Checked)
            {
                temp = "1";
            }
            else
            {
                temp = "0";
            }
            if (!cSetTbl.WriteSystemSetting("Base","Group",temp))
            {
                // DBへ設定書き込みに失敗
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                                             string.Format("設定の書き込みに失敗しました。({0})",  //new2014
                                                                                    cSetTbl.ErrorMessage));

                MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (rdbGroupUseTrue.Checked)
            {
                ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                ProgramBase._stInitSelect.GroupUse = false;
            }
            return true;
        }

        /// <summary>
        /// The local _LineGrpTbl hides the field of the same name. The table is read fresh from the
        /// database, given the first group, validated and written. Only after all of that succeeds
        /// is it stored in the field and are the grid captions rewritten.
        /// </summary>
        private void LineGrpUpdate()
        {
            List<T_LINEGROUP> _LineGrpTbl = new List<T_LINEGROUP>();
            CDbTable_LineGroup cLineGrpTbl = new CDbTable_LineGroup();
            CInputCheckLogic chkdata = new CInputCheckLogic();

            string GroupName = string.Empty;
            string MesName = string.Empty;

            int pos = 0;
            cLineGrpTbl.ReadLineGroupTbl(ref _LineGrpTbl);
            // pos advances once per grid row, so entries 0 up to the row count minus one receive
            // the group from _GrpTbl[0]. Channel 350 gets the name "外部音源", and any other channel's
            // name is looked up in _MesTbl, which gives null if it is not found.
            foreach (DataGridViewRow row in this.dgvLineList.Rows)
            {
                _LineGrpTbl[pos].GroupId = _GrpTbl[0].GroupId;
                _LineGrpTbl[pos].GroupName = _GrpTbl[0].GroupName;
                _LineGrpTbl[pos].MessageChannelId = _GrpTbl[0].MessageChannelId;
                if (_GrpTbl[0].MessageChannelId == 350)
                {
                    _LineGrpTbl[pos++].MessageChannelName = "外部音源";
                }
                else
                {
                    _LineGrpTbl[pos++].MessageChannelName = _MesTbl.Where(x => x.MessageChannelId == _GrpTbl[0].MessageChannelId).Select(y => y.MessageChannelName).FirstOrDefault();
                }
            }

            // 入力チェック
            if (!chkdata.CheckLineData(_LineGrpTbl))
            {
                // On a range error nothing is written and the field keeps its previous list.
                MessageBox.Show(string.Format("{0}が入力範囲外です。", chkdata.ErrorMessage),
                                                  "TS-500Bデータ入力ソフト",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Warning);
                return;
            }

            if (!cLineGrpTbl.WriteLineGrpTbl(_LineGrpTbl, false,false))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING,
                                                 ProgramBase.DEBUG_LEVEL0,
                                                 string.Format("設定の書き込みに失敗しました。({0})",
                                                                             cLineGrpTbl.ErrorMessage));

                MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The field takes the list that was just written.
            this._LineGrpTbl = _LineGrpTbl;
            // The captions are built from entry 0. Channel 350 shows its bare name, and any other
            // channel shows " 5ch：name".
            GroupName = string.Format("{0, 2}：{1}", _LineGrpTbl[0].GroupId, _LineGrpTbl[0].GroupName);
            MesName = string.Empty;
            if (_LineGrpTbl[0].MessageChannelId == 350)
            {
                MesName = _LineGrpTbl[0].MessageChannelName;
            }
            else
            {
                MesName = string.Format("{0, 2}ch：{1}", _LineGrpTbl[0].MessageChannelId, _LineGrpTbl[0].MessageChannelName);
            }

            foreach (DataGridViewRow row in this.dgvLineList.Rows)
            {
                // Used rows take the new captions. Unused rows keep empty group and guide cells.
                if (row.Cells[INDEX_LINEGROUP_LINEUSE].Value.ToString() == "使用する")
                {
                    row.Cells[INDEX_LINEGROUP_GROUP].Value    = GroupName;
                    row.Cells[INDEX_LINEGROUP_GUIDEMES].Value = MesName;
                }
                else
                {
                    row.Cells[INDEX_LINEGROUP_GROUP].Value    = string.Empty;
                    row.Cells[INDEX_LINEGROUP_GUIDEMES].Value = string.Empty;
                }
            }  

        }

        // 回線種別を文字列に変換する
        // in: int LineType: 回線種別
        // out: string 回線種別文字列
        private string ConvertLineTypeStr(int LineType)
        {
            string retValue;
            // 1 maps to "ナンバーディスプレイ" and any other value to "通常".
            if (LineType == 1)
            {
                retValue = "ナンバーディスプレイ";
            } 
            else
            {
                retValue = "通常";
            }

            return retValue;
        }

        // 回線種別を値に変換する
        // in: string LineType: 回線種別文字列
        // out: int 回線種別
        private int ConvertStrToLineType(string LineType)
        {
            int retValue;
            // Only the exact text "ナンバーディスプレイ" gives 1. Anything else, including null, gives 0.
            if (LineType == "ナンバーディスプレイ")
            {
                retValue = 1;
            }
            else
            {
                retValue = 0;
            }

            return retValue;
        }

        //ディレイ時間１を文字列に変換する
        //in:int Time
        //out:string
        private string ConvertTime1ToStr(int Time)
        {
            string retValue = string.Empty;

            // The stored value is compared with the members of SetTime1. Any value that matches
            // none of them shows "4.0秒".
            switch (Time)
            {
                case (int)SetTime1.Time2_5s:
                    retValue = "2.5秒";
                    break;
                case (int)SetTime1.Time3_0s:
                    retValue = "3.0秒";
                    break;
                case (int)SetTime1.Time3_5s:
                    retValue = "3.5秒";
                    break;
                default:
                    retValue = "4.0秒";
                    break;
            }
            return retValue;
        }

        //ディレイ時間２を文字列に変換する
        //in:int Time
        //out:string
        private string ConvertTime2ToStr(int Time)
        {
            string retValue = string.Empty;

            // The callers pass milliseconds / 1000 minus 1. Any unmatched value shows "3秒".
            switch (Time)
            {
                case (int)SetTime2_1.Time1s:
                    retValue = "1秒";
                    break;
                case (int)SetTime2_1.Time2s:
                    retValue = "2秒";
                    break;
                //以下３秒
                default:
                    retValue = "3秒";
                    break;
            }
            return retValue;
        }

        //ディレイ時間３を文字列に変換する
        //in:int Time
        //out:string
        private string ConvertTime3ToStr(int Time)
        {
            string retValue = string.Empty;

            // The caller passes whole seconds. Any unmatched value shows "3秒".
            switch (Time)
            {
                case (int)SetTime3_1.TimeNon:
                    retValue = "0秒";
                    break;
                case (int)SetTime3_1.Time1s:
                    retValue = "1秒";
                    break;
                case (int)SetTime3_1.Time2s:
                    retValue = "2秒";
                    break;
                default:
                    retValue = "3秒";
                    break;
            }
            return retValue;
        }

        //ディレイ時間４を文字列に変換する
        //in:int Time
        //out:string
        private string ConvertTime4ToStr(int Time)
        {
            string retValue = string.Empty;

            // Only an exact Time6ms value shows "6ms". Every other value shows "600ms".
            if(Time == (int)SetTime4.Time6ms)
            {
                retValue = "6ms";
            }
            else
            {
                retValue = "600ms";
            }

            return retValue;
        }

        //話中音周期性検出方法を文字列に変換する
        //in:int DetectMethod
        //out:string
        private string ConvertDetectMethodtoStr(int val)
        {
            string retValue = string.Empty;

            // Only Detect1s shows "1秒周期". Any other value shows "周期性".
            if(val == (int)DetectMethod.Detect1s)
            {
                retValue = "1秒周期";
            }
            else
            {
                retValue = "周期性";
            }

            return retValue;
        }

        //話中音判定回数を文字列に変換する
        //in:int Count
        //out:string
        private string ConvertCounttoStr(int val)
        {
            string retValue = string.Empty;

            // Count2 and Count4 have their own text, and any other value shows "8回".
            switch (val)
            {
                case (int)JudgeCount.Count2:
                    retValue = "2回";
                    break;
                case (int)JudgeCount.Count4:
                    retValue = "4回";
                    break;
                default:
                    retValue = "8回";
                    break;
            }

            return retValue;
        }

        //話中音エコーキャンセラーを文字列に変換する
        //in:int Count
        //out:string
        private string ConvertEchotoStr(int val)
        {
            string retValue = string.Empty;

            // 0 shows "無効", and any non-zero value shows "有効".
            if(val == 0)
            {
                retValue = "無効";
            }
            else
            {
                retValue = "有効";
            }

            return retValue;
        }

        //回線送出レベルを文字列に変換する
        //in:int Count
        //out:string
        private string ConvertOutputLeveltoStr(int val)
        {
            string retValue = string.Empty;

            // Normal shows "標準" and Max shows "大". Any other value shows "最大".
            switch (val)
            {
                case (int)OutputLevel.Normal:
                    retValue = "標準";
                    break;
                case (int)OutputLevel.Max:
                    retValue = "大";
                    break;
                default:
                    retValue = "最大";
                    break;
            }

            return retValue;
        }

        // 使用する使用しないを文字列に変換する
        // in: int Use: 使用する使用しないの値
        // out: string 回使用する使用しない文字列
        private string ConvertUseToStr(int Use)
        {
            string retValue = string.Empty;

            // Flag.ON gives "する" and anything else gives "しない". These short forms are what
            // ConvertStrToUse and cbxDisconnectCheck expect.
            if (Use == (int)Flag.ON)
            {
                retValue = "する";
            } 
            else
            {
                retValue = "しない";
            }

            return retValue;
        }

        // 使用する使用しないを値に変換する
        // in: string Use: 使用する使用しないの文字列
        // out: int 使用する使用しない値
        private int ConvertStrToUse(string Use)
        {
            int retValue = 0;
            // Only the exact text "する" gives Flag.ON. Null, "しない" or any other text gives
            // Flag.OFF.
            if (Use == "する")
            {
                retValue = (int)Flag.ON;
            }
            else
            {
                retValue = (int)Flag.OFF;
            }

            return retValue;
        }
        #endregion
    }
}
