/*
 * Shows up to ten groups' daily step schedules side by side, each as a 1440-row pattern list with
 * one row per minute, separated by time-scale headers, and lets the caller mark a move-up time
 * range on any group. DispInfo needs Group, DayStep, DayPattern and Message to be assigned first.
 * For each group it builds a DgvStepList list with end times, expands that list into per-minute
 * DgvPatternList rows, and binds both to that group's CPatternSelectList. GroupUse shows or hides
 * lists 2–10 and resizes the panel. A click on a list clears every list's selection and sets
 * GroupId, which raises SelectGroupChanged only when the value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC.Control
{
    public partial class CMoveUpPatternList : ctlBase
    {
        /// <summary>
        /// TIME_LABEL_WIDTH + PATTERN_LIST_WIDTH = 196 is the column pitch. Header n sits at
        /// (n-1)*196 and list n at 43 + (n-1)*196, so list 10 is at 1807.
        /// </summary>
        private const int TIME_LABEL_WIDTH = 43;                //!< 時間ラベルの幅
        private const int PATTERN_LIST_WIDTH = 153;             //!< パターンリストの幅
        private const int DRAG_PANEL_WIDTH_GROUP_USE = 829;     //!< ドラッグ＆ドロップパネルの幅（グループをチェック使用時）
        /// <summary>
        /// 197 = 43 + 153 + 1: one header, one list and the width adjustment, which is exactly
        /// enough for group 1 alone.
        /// </summary>
        private const int DRAG_PANEL_WIDTH = 197;               //!< ドラッグ＆ドロップパネルの幅（グループをチェック未使用時）
        private const int PATTERN_LIST_WIDTH_ADJUST = 1;        //!< パターンリスト幅の調整値

        /// <summary>
        /// Index i holds the list for group i+1. DispInfo, SetBind and the SetMoveUp methods all
        /// rely on this groupId - 1 mapping.
        /// </summary>
        private CPatternSelectList[] _patternLists;                 //!< パターンリストの配列
        /// <summary>
        /// Holds 11 headers, one more than the lists, so that the last list has a scale on its
        /// right. Index 0 is always visible, and GroupUse toggles indexes 1 to 10.
        /// </summary>
        private List<CTimeRowHeader> _TimeLabelList;                //!< 時間ラベルのリスト

        /// <summary>
        /// These four lists are supplied by the caller and read by DispInfo. Message must be set
        /// before DispInfo because GetStepListData looks up channel names and colors in it.
        /// </summary>
        private List<T_GROUP> _Group;                               //!< グループのリスト
        private List<T_DAYSTEP> _DayStep;                           //!< スットのリスト
        private List<T_DAYPATTERN> _DayPattern;                     //!< パターンのリスト
        private List<T_MESSAGE> _Message;                           //!< メッセージのリスト

        /// <summary>
        /// コントロールの作動モードのプロパティ
        /// </summary>
        public ActionMode ActMode
        {
            // Write-only. The value is pushed into every list immediately, so it must be assigned
            // after the constructor has filled _patternLists.
            set
            {
                foreach (var ctrl in _patternLists)
                {
                    ctrl._ActionMode = value;
                }
            }
        }

        //!< グループリスト
        public List<T_GROUP> Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        //!< ステップリスト
        public List<T_DAYSTEP> DayStep
        {
            get { return _DayStep; }
            set { _DayStep = value; }
        }

        //!< パターンリスト
        public List<T_DAYPATTERN> DayPattern
        {
            get { return _DayPattern; }
            set { _DayPattern = value; }
        }

        //!< メッセージリスト
        public List<T_MESSAGE> Message
        {
            get
            {
                return _Message;
            }
            set
            {
                // The setter keeps the caller's list instance and appends to it. As a result, the
                // caller's own list also gains this entry.
                _Message = value;
                // This appends a channel-0 "停止" entry. Lookups for channel 0, including the
                // placeholder step that GetStepListData creates for a group with no steps, resolve
                // to this name and white color. Each assignment appends another entry, and the
                // lookups take the first match.
                _Message.Add(new T_MESSAGE()
                {
                    MessageId = 0,  /* [内部処理用] メッセージID */
                    MessageChannelId = 0,   /* [内部処理用] メッセージチャンネルID 0:停止を示す */

                    MessageChannelName = "停止",    //!< メッセージチャンネル名 ※DB保存時の停止については、ここで指定したメッセージチャンネル名で保存される。
                    MessageChannelNamePBS = "",     //!< メッセージチャンネル名(PBSテロップ用)
                    WaveFile = "",          //!< ファイル名
                    RecordLength = 0,       //!< 録音時間
                    ViewColor = 16777215,   //!< 表示色(白)
                    HoyaFlag = 0,           //!< 報知フラグ(0:報知なし,1:報知あり)
                    UseFlag = 0,            //!< 有効フラグ(0:無効,1:有効)
                    ExistFlag = 0,          //!< 存在フラグ(0:削除状態,,1:存在状態)
                    Format = 0      //!< 録音形式(0:WAV形式,1:TS-R1専用形式)
                });
            }
        }

        /// <summary>
        /// 選択したグループIDのプロパティ
        /// ※変更されたら、SelectGroupChangedイベントを発生させる
        /// </summary>
        public int GroupId 
        { 
            get { return _GroupId; }
            set
            {
                // The change is computed before the field is overwritten. Assigning the same group
                // again therefore raises no event.
                bool changed = (_GroupId != value);
                _GroupId = value;
                // 選択されたグループIDが変更されたことを通知する
                if (changed)
                {
                    OnSelectGroupChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// グループの使用可否のプロパティ
        /// </summary>
        public bool GroupUse
        {
            get { return _GroupUse; }
            set
            {
                _GroupUse = value;
                // Only lists 2–10 and headers 2–11 are toggled. Group 1 and its left header stay
                // visible in both modes, which matches the 197-pixel single-group panel width.
                if (_GroupUse)
                {
                    for (int index = 1; index < 10; index++)
                    {
                        _patternLists[index].Visible = true;
                        _TimeLabelList[index].Visible = true;
                    }
                    _TimeLabelList[10].Visible = true;
                }
                else
                {
                    for (int index = 1; index < 10; index++)
                    {
                        _patternLists[index].Visible = false;
                        _TimeLabelList[index].Visible = false;
                    }
                    _TimeLabelList[10].Visible = false;
                }

                // The panel width and scrolling must follow the visibility change. Without this
                // step, hidden columns would leave a wide empty panel, or shown columns would be
                // clipped.
                SetPanelInfo();
            }
        }

        /// <summary>
        /// グループのそれぞれの使用の有無のプロパティ
        /// </summary>
        public bool[] UseGroup
        {
            get { return _UseGroup; }
            set { _UseGroup = value; }
        }

        /// <summary>
        /// Starts at 0, which matches no list Tag (tags become 1–10 in DispInfo). Until a list is
        /// clicked, every paint clears that list's selection.
        /// </summary>
        private int _GroupId;                               //!< 選択したグループID
        private bool _GroupUse;                             //!< グループの使用の有無
        /// <summary>
        /// DispInfo reads this array by index 0–9 whenever GroupUse is true, so it must then have
        /// at least ten entries.
        /// </summary>
        private bool[] _UseGroup;                           //!< グループのそれぞれの使用の有無

        /// <summary>
        /// Both arrays are indexed by groupId - 1. They are filled by DispInfo and consumed by
        /// SetBind.
        /// </summary>
        private List<DgvStepList>[] _ListStep = new List<DgvStepList>[10];             //!< グループ毎のステップリスト
        private List<DgvPatternList>[] _ListPattern = new List<DgvPatternList>[10];    //!< グループ毎のパターンリスト

        /// <summary>
        /// 選択したグループIDに変化があったときに発生するイベント
        /// </summary>
        public event EventHandler SelectGroupChanged;

        public CMoveUpPatternList()
        {
            // InitializeComponent must run first, because the two array builders copy the
            // designer-created controls into _patternLists and _TimeLabelList.
            InitializeComponent();

            // パターンリストの配列
            SetPatternListToArray();
            // 時刻ラベルのリスト
            SetTimeLabelToArray();

            // _GroupUse is false here, so the panel shrinks from the designer's 829 pixels to 197
            // and auto-scroll is turned off.
            SetPanelInfo();
        }

        /// <summary>
        /// pnlPatternSelectListのパターンリストでPaintPatternSelectイベントが発生時の処理
        /// </summary>
        private void patternSelectList_PaintPatternSelect(object sender, PaintEventArgs e)
        {
            // Each list paints independently. The non-selected lists drop their highlight, so only
            // the list whose Tag equals GroupId shows a selection.
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":patternSelectList_PaintPatternSelect");
                // 選択されたパターンリスト以外
                if (GroupId != (int)((CPatternSelectList)sender).Tag)
                {
                    ((CPatternSelectList)sender).ClearSelection();
                    // The (int) cast on Tag needs the integer that DispInfo stores. The designer's
                    // string tags would not unbox to int.
                    return;
                }

                ((CPatternSelectList)sender).SelectRowIndexCol();
            });
        }

        /// <summary>
        /// pnlPatternSelectListのパターンリストでMouseDownイベントが発生時の処理
        /// </summary>
        private void patternSelectList_MouseDown(object sender, MouseEventArgs e)
        {
            // Clearing all ten lists first keeps at most one list highlighted. Setting GroupId
            // last fires SelectGroupChanged after the new selection is in place.
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":patternSelectList_MouseDown");
                
                // 全てのパターンリストの選択を解除
                for (int index = 0; index < 10; index++)
                {
                    _patternLists[index].ClearSelection();
                }
                ((CPatternSelectList)sender).SelectRowIndexCol();
                // グループIDの取得
                GroupId = (int)((CPatternSelectList)sender).Tag;
            });
        }
        #region イベント

        /// <summary>
        /// 選択しているグループIDが変更されたときに発生するイベント
        /// </summary>
        [Browsable(true)]
        private void OnSelectGroupChanged(EventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed in
            // between cannot cause a null invocation.
            EventHandler handler = this.SelectGroupChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region メッセージチャンネル名の取得
        /// <summary>
        /// メッセージチャンネル名の取得する
        /// </summary>
        public List<T_MESSAGE> GetMessageChannelName()
        {
            // Starts null and is filled only through the ref argument of ReadMessageTbl. The
            // method returns whatever that call leaves in it.
            List<T_MESSAGE> list = null;

            MethodTryCatch(() =>
            {
                DataTable dTable = new DataTable();
                //ローカル
                CDbTable_Message dbTable = new CDbTable_Message();

                dbTable.ReadMessageTbl(ref list);
            });

            return list;
        }
        #endregion

        #region ステップリストの取得
        /// <summary>
        /// ステップリストの取得する
        /// </summary>
        /// <param name="stepDay">指定したグループに属するステップリスト</param>
        /// <param name="groupId">グループID</param>
        /// <param name="patternNo">パターン番号</param>
        public List<DgvStepList> GetStepListData(List<T_DAYSTEP> stepDay, int groupId, int patternNo)
        {
            List<DgvStepList> stepList = null; //指定したグループIDのステップリスト

            MethodTryCatch(() =>
            {
                // StepIndex is the step's position in stepDay found by IndexOf. Name and color
                // come from the first Message entry with the same channel id; if none matches,
                // they are the FirstOrDefault defaults (null and 0).
                stepList = stepDay.Select(x => new DgvStepList
                {
                    StepIndex = stepDay.IndexOf(x),
                    GroupId = x.GroupId,
                    PatternId = x.PatternId,
                    StartHour = x.StartHour,
                    StartMinute = x.StartMinute,
                    MessageChannelId = x.MessageChannel,
                    MessageChanneName = _Message.Where(y => y.MessageChannelId == x.MessageChannel).Select(y => y.MessageChannelName).FirstOrDefault(),
                    MessageChanneColor = _Message.Where(y => y.MessageChannelId == x.MessageChannel).Select(y => y.ViewColor).FirstOrDefault(),
                }).ToList();

                // Each step ends where the next one starts, and the last step ends at "24:00".
                // This assumes stepDay is ordered by start time. Example: starts 06:00 and 12:00
                // give the ranges 06:00–12:00 and 12:00–24:00.
                for (int i = 0; i < stepList.Count; i++)
                {
                    if (i >= stepList.Count - 1)
                    {
                        stepList[i].EndTime = "24:00";
                    }
                    else
                    {
                        stepList[i].EndTime = stepList[i + 1].StartTime;
                    }
                    // The *Old fields keep a copy of the values as loaded, alongside the editable
                    // ones.
                    stepList[i].StartTimeOld = stepList[i].StartTime;
                    stepList[i].EndTimeOld = stepList[i].EndTime;
                    stepList[i].MessageChannelIdOld = stepList[i].MessageChannelId;
                }
                //指定したグループのスッテプリストが存在しなかった場合、
                //STEP0番　0:00～24:00  停止を作成する
                if (stepList.Count == 0)
                {
                    // A group with no steps still gets one full-day stop step, 00:00–24:00 on
                    // channel 0. As a result, every group's list has at least one step and the
                    // pattern list always has something to draw.
                    stepList.Add(new DgvStepList()
                    {
                        StepIndex = 0,
                        GroupId = groupId,
                        PatternId = patternNo,
                        StartHour = 0,
                        StartHourOld = 0,
                        StartMinute = 0,
                        StartMinuteOld = 0,
                        EndHour = 24,
                        EndHourOld = 24,
                        EndMinute = 0,
                        EndMinuteOld = 0,
                        StartTime = "00:00",
                        StartTimeOld = "00:00",
                        EndTime = "24:00",
                        EndTimeOld = "24:00",
                        MessageChannelId = 0,
                        MessageChannelIdOld = 0,
                        MessageChanneName = _Message.Where(y => y.MessageChannelId == 0).Select(y => y.MessageChannelName).FirstOrDefault(),
                        MessageChanneColor = _Message.Where(y => y.MessageChannelId == 0).Select(y => y.ViewColor).FirstOrDefault(),
                    });
                }
            });

            return stepList;
        }
        #endregion

        #region パターンリストの取得
        /// <summary>
        /// パターンリストの取得する
        /// </summary>
        /// <param name="stepDay">曜日毎のステップデータ</param>
        /// <param name="listStep">ステップリスト</param>
        public List<DgvPatternList> GetPatternListData(List<T_DAYSTEP> stepDay, List<DgvStepList> listStep)
        {
            // Created outside MethodTryCatch, so the method returns a non-null list, which may be
            // partly filled if the body fails.
            List<DgvPatternList> patternList = new List<DgvPatternList>();    //パターンリスト
            
            MethodTryCatch(() =>
            {
                // One row per minute of the day: 24 × 60 = 1440. Rows that no step covers keep the
                // -1 and 0 defaults set below.
                for (int no = 0; no < 1440; no++)
                {
                    int hour = -1, minute = -1;
                    // 行からHHmmを取得
                    Utility.RowIndexToHourMinute(no, ref hour, ref minute, TimeDiv.Start);

                    // 時刻の作成
                    patternList.Add(new DgvPatternList
                    {
                        RowIndex = no,
                        Hour = hour,
                        Minute = minute,
                        Pattern = -1,
                        MessageChannelForEnd = -1,
                        MessageChannelForStart = -1,
                        StepIndexForEnd = -1,
                        StepIndexForStart = -1,
                        StepStart = 0,
                        StepEnd = 0,
                        StepStartB = 0,
                        StepEndB = 0,
                        Select = 0,
                        SelStart = 0,
                        SelEnd = 0,
                        SelStartB = 0,
                        SelEndB = 0,
                    });
                }

                #region SetStepStartAndEnd
                // ステップリストの各ステップの範囲について、パターンリストの行の情報を更新する
                listStep.Where(x => x.GroupId.HasValue).OrderBy(x => x.StepIndex).ToList().ForEach(row =>
                {
                    // ステップの開始位置の行の取得
                    int startRow = 0;
                    // Start and end use different TimeDiv values. A step's end time and the next
                    // step's start time can therefore map to rows through different rules, even
                    // when their HH:mm is equal.
                    Utility.HourMinuteToRowIndex(row.StartHour.Value, row.StartMinute.Value, ref startRow, TimeDiv.Start);
                    // ステップの終了位置の行の取得
                    int endRow = 0;
                    Utility.HourMinuteToRowIndex(row.EndHour.Value, row.EndMinute.Value, ref endRow, TimeDiv.End);

                    int messageChannel = row.MessageChannelId.Value;
                    String messageChannelName = row.MessageChanneName;

                    // ステップの行の開始位置から終了位置の行まで
                    // パターンリストのステップIndexの値
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.StepIndexForStart = row.StepIndex).ToList();
                    // Steps are processed in StepIndex order, so where ranges overlap, the later
                    // step's values overwrite the earlier ones.
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.StepIndexForEnd = row.StepIndex).ToList();
                    // パターンリストのメッセージのid
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.MessageChannelForStart = messageChannel).ToList();
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.MessageChannelForEnd = messageChannel).ToList();
                    // パターンリストのメッセージ
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.MessageChannelNameForStart = messageChannelName).ToList();
                    patternList.AsEnumerable().Where(x => (x.RowIndex > startRow && x.RowIndex < endRow)).Select(x => x.MessageChannelNameForEnd = messageChannelName).ToList();

                    // ステップの開始位置
                    // パターンリストのステップIndexの値
                    patternList.AsEnumerable().Where(x => (x.RowIndex == startRow)).Select(x => x.StepIndexForStart = row.StepIndex).ToList();
                    // Only the start row gets the ForStart fields and StepStart = 1. If one step's
                    // end row equals the next step's start row, that row ends up holding the
                    // earlier step in ForEnd and the later one in ForStart.
                    patternList.AsEnumerable().Where(x => (x.RowIndex == startRow)).Select(x => x.StepStart = 1).ToList(); // StepStart
                    // パターンリストのメッセージのid
                    patternList.AsEnumerable().Where(x => (x.RowIndex == startRow)).Select(x => x.MessageChannelForStart = messageChannel).ToList();
                    // パターンリストのメッセージ
                    patternList.AsEnumerable().Where(x => (x.RowIndex == startRow)).Select(x => x.MessageChannelNameForStart = messageChannelName).ToList();
                    // ステップの終了位置
                    // パターンリストのステップIndexの値
                    patternList.AsEnumerable().Where(x => (x.RowIndex == endRow)).Select(x => x.StepIndexForEnd = row.StepIndex).ToList();
                    // The end row is marked with StepEnd = 1, and only its ForEnd fields are
                    // written. Its ForStart side is left to whichever step starts there.
                    patternList.AsEnumerable().Where(x => (x.RowIndex == endRow)).Select(x => x.StepEnd = 1).ToList(); // StepEnd
                    // パターンリストのメッセージのid
                    patternList.AsEnumerable().Where(x => (x.RowIndex == endRow)).Select(x => x.MessageChannelForEnd = messageChannel).ToList();
                    // パターンリストのメッセージ
                    patternList.AsEnumerable().Where(x => (x.RowIndex == endRow)).Select(x => x.MessageChannelNameForEnd = messageChannelName).ToList();
                });
                #endregion
            });
            return patternList;
        }
        #endregion

        #region DB情報の表示用にデフォルトの設定
        /// <summary>
        /// 前移動操作でDB情報の表示用にデフォルトの設定
        /// </summary>
        public void DefaultSetting()
        {
            // Lays the lists out at the 196-pixel pitch: 43, 239, 435 … 1807. This reproduces the
            // designer positions, so each list sits just right of its header.
            MethodTryCatch(() =>
            {
                for (int index = 0; index < 10; index++)
                {
                    if (index == 0)
                    {
                        _patternLists[index].Left = TIME_LABEL_WIDTH;
                    }
                    else
                    {
                        _patternLists[index].Left = (_patternLists[index - 1]).Left + PATTERN_LIST_WIDTH + TIME_LABEL_WIDTH;
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// DB情報の表示
        /// </summary>
        public void DispInfo()
        {
            // Each group id from 1 to 10 needs a DayPattern entry, because First throws if none
            // matches. DayStep must also be non-null.
            MethodTryCatch(() =>
            {
                int groupId = 0;

                for (int index = 0; index < 10; index++)
                {
                    groupId = index + 1;

                    // -- 曜日毎のステップでグループIDが等しい値
                    List<T_DAYSTEP> targetStepDay = DayStep.Where(x => x.GroupId == groupId).ToList();
                    // -- ステップリストの作成
                    _ListStep[index] = GetStepListData(targetStepDay, groupId, DayPattern.First(x => x.GroupId == groupId).PatternId);
                    // -- パターンリストの作成
                    _ListPattern[index] = GetPatternListData(DayStep, _ListStep[index]);

                    //パターンリストでいろんなセットアップ
                    _patternLists[index].SetDefalutPatternList(CPatternSelectList.UseModeType.MULTI);

                    // バインディング
                    SetBind(groupId);

                    // グループ毎にパターンリストを表示
                    _patternLists[index].DispPatternList();

                    // When GroupUse is false, the header text, GrayOut and Enabled are left as
                    // they were. Only group 1 is visible in that mode.
                    if (_GroupUse)  // グループをチェック使用する
                    {
                        if (_UseGroup[index])
                        {
                            // グループ名をパターンリストの１列目の最初20文字の列ヘッダーのテキストに設定
                            String text = groupId.ToString() + "：";
                            // The header becomes, for example, "3：" followed by the group's name.
                            // Group must contain every enabled group id, because First throws
                            // otherwise.
                            text += Group.First(x => x.GroupId == groupId).GroupName;
                            _patternLists[index].SetRowIndexColHeaderText(text);

                            //パターンリストの使用可
                            _patternLists[index].GrayOut = false;
                            _patternLists[index].Enabled = true;
                        }
                        else
                        {
                            // グループ名をパターンリストの１列目の最初20文字の列ヘッダーのテキストに設定
                            String text = groupId.ToString() + "：";
                            // Disabled groups show only the number, for example "3：", and are
                            // greyed out and cannot take input.
                            _patternLists[index].SetRowIndexColHeaderText(text);

                            //パターンリストの使用不可
                            _patternLists[index].GrayOut = true;
                            _patternLists[index].Enabled = false;
                        }
                    }

                    // Clearing here drops any selection left from an earlier display, so only a
                    // later click or paint selects a row.
                    _patternLists[index].ClearSelection();

                    // トグルボタン、グループを編集で使用するのでTagプロパティにグループIDを設定する
                    _patternLists[index].Tag = groupId;

                    // The integer Tag replaces the designer's string tag. The paint and mouse
                    // handlers cast Tag to int and compare it with GroupId.
                    _patternLists[index].SetColor();
                }
            });
        }

        /// <summary>
        /// パターンリストを配列
        /// </summary>
        private void SetPatternListToArray()
        {
            MethodTryCatch(() =>
            {
                // The order of the designer fields gives index i the list at x = 43 + i*196,
                // matching the groupId - 1 mapping.
                _patternLists = new CPatternSelectList[10];
                _patternLists[0] = uctPatternSelectList01;
                _patternLists[1] = uctPatternSelectList02;
                _patternLists[2] = uctPatternSelectList03;
                _patternLists[3] = uctPatternSelectList04;
                _patternLists[4] = uctPatternSelectList05;
                _patternLists[5] = uctPatternSelectList06;
                _patternLists[6] = uctPatternSelectList07;
                _patternLists[7] = uctPatternSelectList08;
                _patternLists[8] = uctPatternSelectList09;
                _patternLists[9] = uctPatternSelectList10;
            });
        }

        /// <summary>
        /// 時刻ラベルを配列
        /// </summary>
        private void SetTimeLabelToArray()
        {
            MethodTryCatch(() =>
            {
                // 11 is only the initial capacity. The list holds exactly the eleven headers,
                // added left to right.
                _TimeLabelList = new List<CTimeRowHeader>(11);
                _TimeLabelList.Add(uctTimeRowHeader1);
                _TimeLabelList.Add(uctTimeRowHeader2);
                _TimeLabelList.Add(uctTimeRowHeader3);
                _TimeLabelList.Add(uctTimeRowHeader4);
                _TimeLabelList.Add(uctTimeRowHeader5);
                _TimeLabelList.Add(uctTimeRowHeader6);
                _TimeLabelList.Add(uctTimeRowHeader7);
                _TimeLabelList.Add(uctTimeRowHeader8);
                _TimeLabelList.Add(uctTimeRowHeader9);
                _TimeLabelList.Add(uctTimeRowHeader10);
                _TimeLabelList.Add(uctTimeRowHeader11);

            });
        }

        /// <summary>
        /// パネルの情報を設定する
        /// </summary>
        private void SetPanelInfo()
        {
            MethodTryCatch(() =>
            {
                if (_GroupUse)
                {
                    // With all ten groups shown, a SmallChange of 196 scrolls one header-plus-list
                    // column, and a LargeChange of 784 scrolls four columns.
                    pnlDrag.Width = DRAG_PANEL_WIDTH_GROUP_USE;
                    pnlDrag.AutoScroll = true;
                    pnlDrag.HorizontalScroll.SmallChange = PATTERN_LIST_WIDTH + TIME_LABEL_WIDTH;
                    pnlDrag.HorizontalScroll.LargeChange = (PATTERN_LIST_WIDTH + TIME_LABEL_WIDTH) * 4;
                }
                else
                {
                    pnlDrag.Width = DRAG_PANEL_WIDTH;
                    // Single-group mode fits group 1 and its header exactly, so no scrollbar is
                    // needed.
                    pnlDrag.AutoScroll = false;
                }
            });
        }

        /// <summary>
        /// EVENT HANDLEを追加する
        /// </summary>
        public void AddEventHandle()
        {
            MethodTryCatch(() =>
            {
                // Each list gets this control's two handlers plus its own internal handlers.
                // Calling this twice subscribes twice, so it should be paired with exactly one
                // RemoveEventHandle.
                for (int index = 0; index < _patternLists.Count(); index++)
                {
                    _patternLists[index].MouseDown += patternSelectList_MouseDown;
                    _patternLists[index].PaintPatternSelect += patternSelectList_PaintPatternSelect;

                    _patternLists[index].AddEventHandle(FormKbn.PATTERN_LIST);
                }
            });
        }

        /// <summary>
        /// EVENT HANDLEを削除する
        /// </summary>
        public void RemoveEventHandle()
        {
            MethodTryCatch(() =>
            {
                // Removal mirrors AddEventHandle. Removing a handler that was never added leaves
                // the event unchanged.
                for (int index = 0; index < _patternLists.Count(); index++)
                {
                    _patternLists[index].MouseDown -= patternSelectList_MouseDown;
                    _patternLists[index].PaintPatternSelect -= patternSelectList_PaintPatternSelect;

                    _patternLists[index].RemoveEventHandle(FormKbn.PATTERN_LIST);
                }
            });
        }

        /// <summary>
        /// バインディングの設定
        /// </summary>
        /// <param name="groupId">グループID</param>
        private void SetBind(int groupId)
        {
            MethodTryCatch(() =>
            {
                // Two sources per list: the full 1440-minute list, and a second one holding every
                // tenth row (RowIndex 0, 10 … 1430, which is 144 rows).
                BindingSource bindSource = new BindingSource();
                BindingSource bindSource10 = new BindingSource();

                bindSource.DataSource = _ListPattern[groupId - 1];
                // The filter creates a new list, but it selects entries from _ListPattern without
                // copying them.
                bindSource10.DataSource = _ListPattern[groupId - 1].Where(x => x.RowIndex % 10 == 0).ToList();

                // ListStep is assigned before the data sources, so the step data is in place when
                // the list is bound.
                _patternLists[groupId - 1].ListStep = _ListStep[groupId - 1];

                _patternLists[groupId - 1].DataSource = bindSource;
                _patternLists[groupId - 1].DataSource10 = bindSource10;
            });
        }

        /// <summary>
        /// groupId runs from 1 to 10 and selects _patternLists[groupId - 1]. The range is stored as
        /// separate hours and minutes, and the list is repainted at once.
        /// </summary>
        public void SetMoveUp(int groupId, int start_hour, int start_min, int end_hour, int end_min)
        {
            MethodTryCatch(() =>
            {
                _patternLists[groupId - 1].MoveUp = MoveUpStatus.Set;
                _patternLists[groupId - 1].MoveUpStartHour = start_hour;
                _patternLists[groupId - 1].MoveUpStartMin = start_min;
                _patternLists[groupId - 1].MoveUpEndHour = end_hour;
                _patternLists[groupId - 1].MoveUpEndMin = end_min;
                _patternLists[groupId - 1].Refresh();
            });
        }

        /// <summary>
        /// Same as SetMoveUp, except that the status is Already rather than Set.
        /// </summary>
        public void SetMoveUpAlready(int groupId, int start_hour, int start_min, int end_hour, int end_min)
        {
            MethodTryCatch(() =>
            {
                _patternLists[groupId - 1].MoveUp = MoveUpStatus.Already;
                _patternLists[groupId - 1].MoveUpStartHour = start_hour;
                _patternLists[groupId - 1].MoveUpStartMin = start_min;
                _patternLists[groupId - 1].MoveUpEndHour = end_hour;
                _patternLists[groupId - 1].MoveUpEndMin = end_min;
                _patternLists[groupId - 1].Refresh();
            });
        }

        /// <summary>
        /// Restores the designer defaults: no status and all range values set to zero, followed by
        /// a repaint.
        /// </summary>
        public void ResetMoveUp(int groupId)
        {
            MethodTryCatch(() =>
            {
                _patternLists[groupId - 1].MoveUp = MoveUpStatus.Non;
                _patternLists[groupId - 1].MoveUpStartHour = 0;
                _patternLists[groupId - 1].MoveUpStartMin = 0;
                _patternLists[groupId - 1].MoveUpEndHour = 0;
                _patternLists[groupId - 1].MoveUpEndMin = 0;
                _patternLists[groupId - 1].Refresh();
            });
        }
    }
}
