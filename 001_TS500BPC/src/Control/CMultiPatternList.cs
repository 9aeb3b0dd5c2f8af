/*
 * Hosts twenty pattern-select lists side by side in a horizontally scrolling panel, each with a
 * time-row header on its left and one more header after the last list, and fills them from the
 * day-step and day-pattern lists the caller assigns. DispInfo first reads the channel table into
 * _Message. Then, for each pattern number 1–20, it turns that pattern's day steps into a step list
 * (GetStepListData), expands it into 1440 per-row entries (GetPatternListData) and binds both to
 * the matching list through SetBind. The selected pattern lives in PatternNo; changing it clears
 * every other list's selection, highlights the chosen list and raises SelectPatternChanged.
 * Left-dragging one list onto another records the source and destination pattern numbers and
 * raises DragDrop so the owner can do the copy. DayStep and DayPattern must be set before
 * DispInfo, and AddEventHandle must be called before mouse and drag input reaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Control;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Share;
using TS_500PC.SoundLogic;

namespace TS_500PC.Control
{
  /// <summary>
  /// Slot i of _patternLists, _ListStep and _ListPattern belongs to pattern number i+1. Slot i of
  /// _TimeLabelList is the header to the left of list i+1, so slot 20 is the trailing header after
  /// the last list.
  /// </summary>
  public class CMultiPatternList : ctlBase
  {
    #region Define

    /// <summary>時刻ラベルの幅</summary>
    private const int TIME_LABEL_WIDTH = 43;
    /// <summary>パターンリストの幅</summary>
    private const int PATTERN_LIST_WIDTH = 153;
    /// <summary>ドラッグエリアの幅</summary>
    private const int DRAG_PANEL_WIDTH = 829;
    /// <summary>パターンリストのサイズ調整値</summary>
    private const int PATTERN_LIST_WIDTH_ADJUST = 1;

    #endregion Define

    #region Member

    /// <summary>パターンリストの配列</summary>
    private CPatternSelectList[] _patternLists;

    /// <summary>時刻ラベルリスト</summary>
    private List<CTimeRowHeader> _TimeLabelList;

    /// <summary>メッセージリスト</summary>
    private List<T_MESSAGE> _Message;

    /// <summary>日ステップ設定リスト</summary>
    private List<T_DAYSTEP> _DayStep;

    /// <summary>日パターン設定リスト</summary>
    private List<T_DAYPATTERN> _DayPattern;

    /// <summary>ステップ設定リスト</summary>
    private List<DgvStepList>[] _ListStep = new List<DgvStepList>[20];

    /// <summary>パターン設定リスト</summary>
    private List<DgvPatternList>[] _ListPattern = new List<DgvPatternList>[20];

    /// <summary>パターン番号</summary>
    private int _PatternNo;

    /// <summary>コピー元のパターン番号</summary>
    private int _PatternNoCopySource;

    /// <summary>ペースト先のパターン番号</summary>
    private int _PatternNoCopyDestination;

    #endregion Member

    #region Property

    /// <summary>日ステップリスト設定・取得</summary>
    public List<T_DAYSTEP> DayStep
    {
      // Holds the steps of every pattern at once; DispInfo filters it by PatternId, and calling
      // DispInfo while this is null makes the Where call throw.
      set { _DayStep = value; }
      get { return _DayStep; }
    }

    /// <summary>日パターンリスト設定・取得</summary>
    public List<T_DAYPATTERN> DayPattern
    {
      // Only read by DispInfo for the header text; a pattern number with no entry here gets a
      // header made of just its number and the colon.
      set { _DayPattern = value; }
      get { return _DayPattern; }
    }

    /// <summary>パターン番号を設定・取得</summary>
    public int PatternNo
    {
      get
      {
        return _PatternNo;
      }
      set
      {
        // An unchanged value returns without notifying, so reselecting the current pattern raises
        // no SelectPatternChanged; DispInfo relies on this by setting -1 before the real number.
        if (_PatternNo == value){return;}

        _PatternNo = value;

        // 選択中のパターン番号の変更を通知
        this.OnSelectPatternChanged(EventArgs.Empty);
      }
    }

    /// <summary>パターン番号を設定・取得</summary>
    public int PatternNoCopySource
    {
      // Written only by the drop handler just before DragDrop is raised, together with
      // PatternNoCopyDestination, so DragDrop subscribers read the pair belonging to the drop in
      // progress.
      get { return _PatternNoCopySource; }
      set { _PatternNoCopySource = value; }
    }

    /// <summary>パターン番号を設定・取得</summary>
    public int PatternNoCopyDestination
    {
      get { return _PatternNoCopyDestination; }
      set { _PatternNoCopyDestination = value; }
    }

    #endregion Property

    #region Function

    #region 初期化

    /// <summary>
    /// Order matters: both control arrays must be filled before SetPatternListPosition walks
    /// _patternLists. No event handlers are attached here; that happens in AddEventHandle.
    /// </summary>
    public CMultiPatternList()
    {
      InitializeComponent();
      SetPatternListToArray();
      SetTimeLabelToArray();
      this.SetPatternListPosition();
      this.SetPanelInfo();
    }

    /// <summary>パターンリストのパターン選択時に発生するイベント</summary>
    private void patternSelectList_PaintPatternSelect(Object sender, PaintEventArgs e)
    {
      this.EventTryCatch(() =>
      {
        Console.WriteLine(this.Name + ":patternSelectList_PaintPatternSelect");
        // The (int) unbox needs the int Tag that DispInfo assigns, since a string Tag cannot be
        // unboxed to int. On every paint, a list that is not PatternNo's clears its highlight, so
        // only the selected list stays marked.
        if (this.PatternNo != (int)((CPatternSelectList)sender).Tag)
        {
          ((CPatternSelectList)sender).ClearSelection();
        }
        else
        {
          ((CPatternSelectList)sender).SelectRowIndexCol();
        }
      });
    }

    /// <summary>パターンリスト上をドラッグされている時に発生するイベント</summary>
    private void patternSelectList_DragOver(Object sender, DragEventArgs e)
    {
      this.EventTryCatch(() =>
      {
        Console.WriteLine(this.Name + ":patternSelectList_DragOver");
        Console.WriteLine("((PatternSelectList)sender).Tag:" + ((CPatternSelectList)sender).Tag?.ToString());
        Console.WriteLine("e.Data.GetData(typeof(int)):" + e.Data.GetData(typeof(int))?.ToString());

        // Copy is offered only when the payload is an int pattern number, it differs from this
        // list's own Tag so a list cannot be dropped on itself, and the drag allows exactly Copy,
        // as MouseDown starts it.
        if ((e.Data.GetDataPresent(typeof(int))) &&
            ((int)e.Data.GetData(typeof(int)) != ((int)((CPatternSelectList)sender).Tag)) &&
            (e.AllowedEffect == DragDropEffects.Copy))
        {
          // ドロップ操作が行われるとコピーされる
          e.Effect = DragDropEffects.Copy;
        }
        else
        {
          // Any other drag, including one carrying non-int data, shows the no-drop cursor, and
          // WinForms then raises no DragDrop on this list.
          e.Effect = DragDropEffects.None;
        }
      });
    }

    /// <summary>パターンリストのドラッグアンドドロップ操作が完了したときに発生するイベント</summary>
    private void patternSelectList_DragDrop(Object sender, DragEventArgs e)
    {
      this.EventTryCatch(() =>
      {
        Console.WriteLine(this.Name + ":patternSelectList_DragDrop");
        Console.WriteLine("((PatternSelectList)sender).Tag:" + ((CPatternSelectList)sender).Tag?.ToString());
        Console.WriteLine("e.Data.GetData(typeof(int)):" + e.Data.GetData(typeof(int))?.ToString());

        // Repeats DragOver's checks against e.Effect, which holds the last value DragOver set for
        // this target.
        if ((e.Data.GetDataPresent(typeof(int))) &&
            ((int)e.Data.GetData(typeof(int)) !=((int)((CPatternSelectList)sender).Tag)) &&
            (e.Effect == DragDropEffects.Copy))
        {
          // Source and destination are stored before the event fires, so subscribers read them
          // from the properties. The e passed on is the drop's own DragEventArgs, typed as plain
          // EventArgs.
          this.PatternNoCopySource = (int)e.Data.GetData(typeof(int));
          this.PatternNoCopyDestination = (int)((CPatternSelectList)sender).Tag;

          this.OnDragDrop(e);
        }
      });
    }

    /// <summary>パターンリストの左ボタンを押したときに発生するイベント</summary>
    private void patternSelectList_MouseDown(Object sender, MouseEventArgs e)
    {
      this.EventTryCatch(() =>
      {
        Console.WriteLine(this.Name + ":patternSelectList_MouseDown");

        // Selects by array slot rather than Tag: the list at slot i-1 becomes pattern i. This runs
        // before the drag starts, so the pressed list is already selected when the drag loop
        // blocks.
        for (int i = 1; i <= 20; i++)
        {
          if (sender == _patternLists[i - 1])
          {
            this.PatternNo = i;
          }
        }

        // 左ボタンの時はコピーのドラッグアンドドロップを開始する
        if (e.Button == MouseButtons.Left)
        {
          // DoDragDrop returns only when the drag ends. Its boxed Tag is the source pattern number
          // that DragOver and DragDrop compare with the target's Tag. Presses with other buttons
          // only change the selection.
          this.DoDragDrop((int)((CPatternSelectList)sender).Tag, DragDropEffects.Copy);
        }
      });
    }

    /// <summary>離されたときに発生するイベント</summary>
    private void patternSelectList_MouseUpList(Object sender, MouseEventArgs e)
    {
      this.EventTryCatch(() =>
      {
        Console.WriteLine(this.Name + ":patternSelectList_MouseUpList");
        // Sets the same number MouseDown already set in the normal case, so the setter ignores it;
        // it only takes effect when the release lands on a different list than the press.
        this.PatternNo = (int)((CPatternSelectList)sender).Tag;
      });
    }

    /// <summary>ドラッグされている時に発生するイベント</summary>
    private void MultiPatternList_DragOver(Object sender, DragEventArgs e)
    {
      // ドラッグをしているときにスクロールをしやすくするイベント
      Console.WriteLine("MultiPatternList_DragOver");
      Console.WriteLine("e.X" + e.X.ToString());
      Console.WriteLine("e.Y" + e.Y.ToString());

      this.EventTryCatch(() =>
      {
        const int ADJUST_VALUE = PATTERN_LIST_WIDTH + TIME_LABEL_WIDTH;//196
        // A pointer in the left half of this control scrolls left by one column of 196 px, and the
        // right half scrolls right, so each DragOver event while the pointer is held moves the
        // panel one more column.
        if (this.PointToClient(new Point(e.X, e.Y)).X <= this.Width / 2)
        {
          // Clamped at the left end: with Value 150, 150 - 196 is not above Minimum 0, so Value is
          // set to 0 instead of going negative.
          if (pnlDrag.HorizontalScroll.Value - ADJUST_VALUE > pnlDrag.HorizontalScroll.Minimum)
          {
            pnlDrag.HorizontalScroll.Value -= ADJUST_VALUE;
          }
          else
          {
            pnlDrag.HorizontalScroll.Value = pnlDrag.HorizontalScroll.Minimum;
          }
        }
        else if (pnlDrag.HorizontalScroll.Value + ADJUST_VALUE < pnlDrag.HorizontalScroll.Maximum)
        {
          pnlDrag.HorizontalScroll.Value += ADJUST_VALUE;
        }
        else
        {
          // Clamped at the right end: with Value 3000 and Maximum 3100, 3000 + 196 = 3196 is not
          // below 3100, so Value becomes 3100.
          pnlDrag.HorizontalScroll.Value = pnlDrag.HorizontalScroll.Maximum;
        }
      });
    }

    #endregion 初期化

    #region 表示

    /// <summary>メッセージチャンネル名を取得する</summary>
    /// <returns> T_MESSAGEリスト</returns>
    public List<T_MESSAGE> GetMessageChannelName()
    {
      // Stays null unless ReadMessageTbl assigns the list through the ref argument, so callers
      // must handle a null result.
      List<T_MESSAGE> message = null;

      this.MethodTryCatch(() =>
      {
        DataTable dt = new DataTable();
        CDbTable_Message clsMessage = new CDbTable_Message();
        clsMessage.ReadMessageTbl(ref message);
      });

      return message;
    }

    /// <summary>DgvStepデータを取得する</summary>
    /// <param name="stepDay"> 日ステップ設定リスト</param>
    /// <param name="groupId"> グループID</param>
    /// <param name="patternNo"> パターン番号</param>
    /// <returns> DgvStepPatternクラスのリスト</returns>
    public List<DgvStepList> GetStepListData(List<T_DAYSTEP> stepDay, int groupId, int patternNo)
    {
      List<DgvStepList> stepList = null;

      // Output keeps the input order of stepDay. StepIndex comes from IndexOf, which gives the
      // first index of an equal item. Name and color are looked up in _Message, which DispInfo
      // loads, so it must be filled first; a channel id missing from it yields null for both.
      this.MethodTryCatch(() =>
      {
        // 条件に合致するデータを取析して、DgvStepListのリストに格納するメソッド
        stepList = stepDay
          .Select(x => new DgvStepList
          {
            // stepDayのデータの行数を代入している。
            StepIndex = stepDay.IndexOf(x),
            GroupId = x.GroupId,
            PatternId = x.PatternId,
            StartHour = x.StartHour,
            StartMinute = x.StartMinute,
            MessageChannelId = x.MessageChannel,
            MessageChanneName =
              _Message.Where(y => (y.MessageChannelId == x.MessageChannel)).Select(y => y.MessageChannelName).FirstOrDefault(),
            MessageChanneColor =
              _Message.Where(y => (y.MessageChannelId == x.MessageChannel)).Select(y => y.ViewColor).FirstOrDefault()
          })
          .ToList();

        // stepListのデータの行数分ループ
        for (int i = 0; i < stepList.Count; i++)
        {
          // End times chain: each step ends where the next one begins, and the last ends at 24:00,
          // so the input must already be sorted by start time. For steps starting at 00:00, 08:30
          // and 17:00, the ends are 08:30, 17:00 and 24:00. The Old fields then snapshot the
          // values as loaded.
          if (i >= stepList.Count - 1)
          {
            // stepListの行数が最終行の時の処理
            stepList[i].EndTime = "24:00";
          }
          else
          {
            // stepListの終了時刻が次行の開始時刻
            stepList[i].EndTime = stepList[i + 1].StartTime;
          }

          // 保存前の開始時刻
          stepList[i].StartTimeOld = stepList[i].StartTime;
          // 保存前の終了時刻
          stepList[i].EndTimeOld = stepList[i].EndTime;
          // 保存前のメッセージチャンネルNO
          stepList[i].MessageChannelIdOld = stepList[i].MessageChannelId;
        }

        // stepListが空データだった場合、00：00～24：00のチャンネルNoが0(空)のデータをセットする
        if (stepList.Count == 0)
        {
          // A pattern with no steps still gets one step from 00:00 to 24:00 on channel 0, so the
          // list always has a row to show. Its name and color are whatever _Message holds for
          // channel 0, or null.
          stepList.Add(new DgvStepList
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
            MessageChanneName = _Message.Where(y => (y.MessageChannelId == 0))
                .Select(y => y.MessageChannelName).FirstOrDefault(),
            MessageChanneColor = _Message.Where(y => (y.MessageChannelId == 0)).Select(y => y.ViewColor)
                .FirstOrDefault()
          });
        }
      });

      return stepList;
    }

    /// <summary>DgvPatternデータを取得する</summary>
    /// <param name="stepDay"> 時間帯設定日ステップリスト</param>
    /// <param name="listStep"> ステップリスト</param>
    /// <returns> DgvPatternクラスのリスト</returns>
    public List<DgvPatternList> GetPatternListData(List<T_DAYSTEP> stepDay, List<DgvStepList> listStep)
    {
      List<DgvPatternList> patternList = new List<DgvPatternList>();

      // One entry per minute of the day: 24 × 60 = 1440 rows, with RowIndex 0 to 1439.
      this.MethodTryCatch(() =>
      {
        // 行数1440行分ループする
        for (int i = 0; i < 1440; i++)
        {
          // 行番号から時刻を計算する。
          int hour = -1; // 時間を表す
          // Every row starts with -1 in its step and channel fields, meaning no step covers it,
          // and 0 in its marker and selection flags. The loop over the steps below then overwrites
          // the rows that are covered.
          int min = -1; // 分を表す

          // 指定した行番号をもとに時間と分を取得する。
          Utility.RowIndexToHourMinute(i, ref hour, ref min, TimeDiv.Start);

          // パターン行設定インスタンスの生成
          DgvPatternList tmpClass = new DgvPatternList
          {
            // インスタンスでメンバーの値を設定
            RowIndex = i,
            Hour = hour,
            Minute = min,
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
            SelEndB = 0
          };
          // 生成したクラスを1440行ループしてリストのListPatternに格納。
          patternList.Add(tmpClass);
        }

        // 現状時間帯毎に保存しているデータをラインで動くフィールドで持つように変換
        listStep.Where(x => x.GroupId != null)
          .OrderBy(x => x.StepIndex)
          .ToList()
          .ForEach(row =>
          {
            // DgvStepListのメンバーを定義
            // 開始行位置
            int startRow = 0;
            // 終了行位置
            int endRow = 0;
            // チャンネルID
            int messageChannel = 0;
            // チャンネル名
            string messageChannelName = string.Empty;

            // 指定した時間と分をもとに行位置を取得する。
            Utility.HourMinuteToRowIndex(row.StartHour.Value, row.StartMinute.Value, ref startRow, TimeDiv.Start);
            // 指定した時間と分をもとに行位置を取得する。
            Utility.HourMinuteToRowIndex(row.EndHour.Value, row.EndMinute.Value, ref endRow, TimeDiv.End);

            // Value throws on null, so every step that passes the GroupId filter must carry its
            // channel id and all four hour and minute values used above.
            messageChannel = row.MessageChannelId.Value;
            messageChannelName = row.MessageChanneName;

            // パターン行設定インスタンスに取得したデータをセット
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.StepIndexForStart = row.StepIndex)
              .ToList();
            // Each Select assigns inside its lambda, and the assignment runs only because ToList
            // enumerates the query; without ToList every row would stay unchanged. Rows strictly
            // between startRow and endRow get both the start side and the end side of this step.
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.StepIndexForEnd = row.StepIndex)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.MessageChannelForStart = messageChannel)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.MessageChannelForEnd = messageChannel)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.MessageChannelNameForStart = messageChannelName)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex > startRow && x.RowIndex < endRow)
              .Select(x => x.MessageChannelNameForEnd = messageChannelName)
              .ToList();

            // startRow receives only the start side plus StepStart = 1. If step A's end and step
            // B's start map to the same row, that row keeps A's end data and B's start data.
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == startRow)
              .Select(x => x.StepIndexForStart = row.StepIndex)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == startRow)
              .Select(x => x.StepStart = 1)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == startRow)
              .Select(x => x.MessageChannelForStart = messageChannel)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == startRow)
              .Select(x => x.MessageChannelNameForStart = messageChannelName)
              .ToList();

            // endRow receives only the end side plus StepEnd = 1. Steps are applied in StepIndex
            // order, so where two steps cover the same rows, the later step's values remain.
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == endRow)
              .Select(x => x.StepIndexForEnd = row.StepIndex)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == endRow)
              .Select(x => x.StepEnd = 1)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == endRow)
              .Select(x => x.MessageChannelForEnd = messageChannel)
              .ToList();
            patternList.AsEnumerable()
              .Where(x => x.RowIndex == endRow)
              .Select(x => x.MessageChannelNameForEnd = messageChannelName)
              .ToList();
          }
        );
      });

      return patternList;
    }

    /// <summary>デフォルト値の表示をする</summary>
    public void DefaultSetting()
    {
      this.MethodTryCatch(()=>
      {
        // Places the lists in steps of 196 px (153 + 43): pattern 1 at 43, pattern 2 at 239,
        // pattern 3 at 435, the same as the designer positions. SetPatternListPosition instead
        // uses the 154 px width and puts pattern 2 at 240.
        for (int i = 1; i <= 20; i++)
        {
          // 時刻ラベルも含めたコントロール間の間隔
          if ((i - 1) == 0)
          {
            // 初回は時刻ラベル43を空けてからのパターンリスト
            _patternLists[i - 1].Left = TIME_LABEL_WIDTH;
          }
          else
          {
            // 以降はひとつ前のパターンリストの位置(Left) + パターンリストの幅(153) + 時刻ラベルの幅(43)
            _patternLists[i - 1].Left = _patternLists[i - 2].Left + PATTERN_LIST_WIDTH + TIME_LABEL_WIDTH;
          }

          // Each list takes the action mode from the shared ProgramBase selection state as it is
          // at the time of this call.
          _patternLists[i - 1]._ActionMode = ProgramBase._stInitSelect.ActMode;
        }
      });
    }

    /// <summary>指定したグループIDの日ステップ、日パターンの情報から各データの情報を表示する</summary>
    /// <param name="groupId">グループID</param>
    /// <param name="patternNo">パターン番号（表示更新対象のパターン番号）</param>
    public void DispInfo(int groupId, int patternNo = 1)
    {
      this.MethodTryCatch(()=>
      {
        // チャンネル設定一覧の読み込み
        CChannelLogic clsChannelLogic = new CChannelLogic();
        // The channel table is re-read for the current action mode on every DispInfo call, so the
        // names and colors shown follow the latest data.
        clsChannelLogic.ReadChannelForSchedule(ProgramBase._stInitSelect.ActMode);
        _Message = clsChannelLogic.MesTbl;

        // Setting -1 first makes the final assignment always a change, so SelectPatternChanged
        // fires even when patternNo equals the old selection. In between, all 20 lists are
        // cleared, because no list matches -1.
        this.PatternNo = -1;

        // パターンの数だけループ
        for (int patNo = 1; patNo <= 20; patNo++)
        {
          // Only the steps whose PatternId equals this pattern number go into its step list.
          List<T_DAYSTEP> tmpDayStep =
            DayStep.Where(x => x.PatternId == patNo).ToList();

          // 日ステップ設定を取得して、ステップタイプに登録
          _ListStep[patNo - 1] = GetStepListData(tmpDayStep, groupId, patNo);

          // ステップタイプをもとに、1440行分のパターンタイプのリストを作成する
          _ListPattern[patNo - 1] = GetPatternListData(this.DayStep, _ListStep[patNo - 1]);

          // パターンリストのデフォルト値セット
          _patternLists[patNo - 1].SetDefalutPatternList(CPatternSelectList.UseModeType.MULTI);

          // DataGridViewに表示
          this.SetBind(patNo);

          // Runs after SetBind, so the list redraws from the data sources just assigned for this
          // pattern.
          _patternLists[patNo - 1].DispPatternList();
          _patternLists[patNo - 1].SetColor();

          // パターンリストのRowIndexColのヘッダーにパターン名を表示
          string pattern = patNo.ToString() + "：";
          // FirstOrDefault gives null when no DayPattern entry has this number, and string
          // concatenation treats null as empty, so the header becomes, for example, "3：".
          pattern += DayPattern.Where(x => x.PatternId == patNo).Select(x => x.PatternName).FirstOrDefault();
          _patternLists[patNo - 1].SetRowIndexColHeaderText(pattern);

          // 選択状態のパターンを解除する
          _patternLists[patNo - 1].ClearSelection();
          // パターンリストにパターン番号を格納する
          _patternLists[patNo - 1].Tag = patNo;
        }

        // The handlers unbox Tag as int, which works only once this loop has replaced the
        // designer's string Tags. ShowCurrentPattaern indexes with this value, so it must be 1–20.
        this.PatternNo = patternNo;
      });
    }

    /// <summary>パターンリストコントロールをコントロール配列に格納する。</summary>
    private void SetPatternListToArray()
    {
      this.MethodTryCatch(() =>
      {
        // Slot i holds the list for pattern i+1; the handlers, DispInfo and SetBind all index by
        // pattern number minus 1.
        _patternLists = new CPatternSelectList[20];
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
        _patternLists[10] = uctPatternSelectList11;
        _patternLists[11] = uctPatternSelectList12;
        _patternLists[12] = uctPatternSelectList13;
        _patternLists[13] = uctPatternSelectList14;
        _patternLists[14] = uctPatternSelectList15;
        _patternLists[15] = uctPatternSelectList16;
        _patternLists[16] = uctPatternSelectList17;
        _patternLists[17] = uctPatternSelectList18;
        _patternLists[18] = uctPatternSelectList19;
        _patternLists[19] = uctPatternSelectList20;

        // 全てのコントロールのTabStopをfalseに
        this.uctPatternSelectList01.TabStop = false;
        this.uctPatternSelectList02.TabStop = false;
        this.uctPatternSelectList03.TabStop = false;
        this.uctPatternSelectList04.TabStop = false;
        this.uctPatternSelectList05.TabStop = false;
        this.uctPatternSelectList06.TabStop = false;
        this.uctPatternSelectList07.TabStop = false;
        this.uctPatternSelectList08.TabStop = false;
        this.uctPatternSelectList09.TabStop = false;
        this.uctPatternSelectList10.TabStop = false;
        this.uctPatternSelectList11.TabStop = false;
        this.uctPatternSelectList12.TabStop = false;
        this.uctPatternSelectList13.TabStop = false;
        this.uctPatternSelectList14.TabStop = false;
        this.uctPatternSelectList15.TabStop = false;
        this.uctPatternSelectList16.TabStop = false;
        this.uctPatternSelectList17.TabStop = false;
        this.uctPatternSelectList18.TabStop = false;
        this.uctPatternSelectList19.TabStop = false;
        this.uctPatternSelectList20.TabStop = false;
      });
    }

    /// <summary>時刻ラベルコントロールリストを作成する(21)</summary>
    private void SetTimeLabelToArray()
    {
      this.MethodTryCatch(() =>
      {
        // 21 headers serve 20 lists: header n sits to the left of list n, and header 21 closes the
        // right edge. ShowCurrentPattaern reaches the header to the right of list n at index
        // PatternNo.
        _TimeLabelList = new List<CTimeRowHeader>(21);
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
        _TimeLabelList.Add(uctTimeRowHeader12);
        _TimeLabelList.Add(uctTimeRowHeader13);
        _TimeLabelList.Add(uctTimeRowHeader14);
        _TimeLabelList.Add(uctTimeRowHeader15);
        _TimeLabelList.Add(uctTimeRowHeader16);
        _TimeLabelList.Add(uctTimeRowHeader17);
        _TimeLabelList.Add(uctTimeRowHeader18);
        _TimeLabelList.Add(uctTimeRowHeader19);
        _TimeLabelList.Add(uctTimeRowHeader20);
        _TimeLabelList.Add(uctTimeRowHeader21);

        // 全てのコントロールのTabStopをfalseに
        this.uctTimeRowHeader1.TabStop = false;
        this.uctTimeRowHeader2.TabStop = false;
        this.uctTimeRowHeader3.TabStop = false;
        this.uctTimeRowHeader4.TabStop = false;
        this.uctTimeRowHeader5.TabStop = false;
        this.uctTimeRowHeader6.TabStop = false;
        this.uctTimeRowHeader7.TabStop = false;
        this.uctTimeRowHeader8.TabStop = false;
        this.uctTimeRowHeader9.TabStop = false;
        this.uctTimeRowHeader10.TabStop = false;
        this.uctTimeRowHeader11.TabStop = false;
        this.uctTimeRowHeader12.TabStop = false;
        this.uctTimeRowHeader13.TabStop = false;
        this.uctTimeRowHeader14.TabStop = false;
        this.uctTimeRowHeader15.TabStop = false;
        this.uctTimeRowHeader16.TabStop = false;
        this.uctTimeRowHeader17.TabStop = false;
        this.uctTimeRowHeader18.TabStop = false;
        this.uctTimeRowHeader19.TabStop = false;
        this.uctTimeRowHeader20.TabStop = false;
        this.uctTimeRowHeader21.TabStop = false;
      });
    }

    /// <summary>パターンリストの表示位置を調整する</summary>
    private void SetPatternListPosition()
    {
      this.MethodTryCatch(() =>
      {
        // Starts just past the first header. Each list is 154 px (153 + 1), and the next list
        // begins one header width further on: 43, 240, 437 and so on.
        int currentWidth = TIME_LABEL_WIDTH;
        foreach (CPatternSelectList patternlist in _patternLists)
        {
          patternlist.Width = (PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST);
          patternlist.Left = currentWidth;
          currentWidth += patternlist.Width + TIME_LABEL_WIDTH;
        }
      });
    }

    /// <summary>ドラッグエリアの情報を設定する</summary>
    private void SetPanelInfo()
    {
      this.MethodTryCatch(() =>
      {
        // SmallChange 196 is one header plus one list (43 + 153), and LargeChange 784 is four such
        // columns; the 829 px panel shows a little over four columns.
        pnlDrag.Width = DRAG_PANEL_WIDTH;
        pnlDrag.HorizontalScroll.SmallChange = 196;
        pnlDrag.HorizontalScroll.LargeChange = 784;
      });
    }

    #endregion 表示

    #region その他
    /// <summary>イベントハンドラを追加する</summary>
    public void AddEventHandle()
    {
      this.MethodTryCatch(() =>
      {
        // Subscribes all 20 lists. Calling this twice attaches every handler twice, so each call
        // must be paired with one RemoveEventHandle call.
        for (int i = 1; i <= 20; i++)
        {
          _patternLists[i - 1].MouseDown += new MouseEventHandler(patternSelectList_MouseDown);
          _patternLists[i - 1].MouseUpList += new MouseEventHandler(patternSelectList_MouseUpList);
          _patternLists[i - 1].DragDrop += new DragEventHandler(patternSelectList_DragDrop);
          _patternLists[i - 1].DragOver += new DragEventHandler(patternSelectList_DragOver);
          _patternLists[i - 1].PaintPatternSelect += new PaintEventHandler(patternSelectList_PaintPatternSelect);
          _patternLists[i - 1].AddEventHandle(FormKbn.PATTERN_LIST);
        }
      });
    }

    /// <summary>イベントハンドラを削除する</summary>
    public void RemoveEventHandle()
    {
      this.MethodTryCatch(() =>
      {
        for (int i = 1; i <= 20; i++)
        {
          // A newly created delegate still removes the earlier subscription, because delegates for
          // the same method on the same instance compare equal.
          _patternLists[i - 1].MouseDown -= new MouseEventHandler(patternSelectList_MouseDown);
          _patternLists[i - 1].MouseUpList -= new MouseEventHandler(patternSelectList_MouseUpList);
          _patternLists[i - 1].DragDrop -= new DragEventHandler(patternSelectList_DragDrop);
          _patternLists[i - 1].DragOver -= new DragEventHandler(patternSelectList_DragOver);
          _patternLists[i - 1].PaintPatternSelect -= new PaintEventHandler(patternSelectList_PaintPatternSelect);
          _patternLists[i - 1].RemoveEventHandle(FormKbn.PATTERN_LIST);
        }
      });
    }

    /// <summary>パターンリストのDataGridViewにバインドをセットするメソッド</summary>
    /// <param name="patternNo">パターン番号</param>
    private void SetBind(int patternNo)
    {
      this.MethodTryCatch(() =>
      {
        BindingSource bind = new BindingSource();  // 通常行の表示
        BindingSource bind10 = new BindingSource();  // 10行間隔毎の表示
        // The full source holds 1440 rows. The filtered copy keeps every tenth row (RowIndex 0,
        // 10, …, 1430), which is 144 rows. It is built here, so rows added to _ListPattern later
        // do not appear in it.
        bind.DataSource = _ListPattern[patternNo - 1];
        // リストパターンのRowIndexが10で割り切れる行に絞り込む
        bind10.DataSource = _ListPattern[patternNo - 1]
          .Where(x => x.RowIndex % 10 == 0).ToList();

        // パターン毎のリストステップ格納する変数に値を代入
        _patternLists[patternNo - 1].ListStep = _ListStep[patternNo - 1];
        // バインド情報をパターンリストコントロールに設定
        _patternLists[patternNo - 1].DataSource = bind;
        // 10分毎のバインド情報をパターンリストコントロールに設定
        _patternLists[patternNo - 1].DataSource10 = bind10;
      });
    }

    /// <summary>選択している時刻ラベル・パターンリストへスクロールするメソッド</summary>
    public void ShowCurrentPattaern()
    {
      // Scrolls to the list, then to its left header (index PatternNo - 1) and its right header
      // (index PatternNo), so the whole column with both scales ends up in view. A PatternNo
      // outside 1–20, such as -1, makes the indexing throw.
      this.MethodTryCatch(() =>
      {
        // スクロールバーを選択している時刻ラベル・パターンリストの座標へ移動する
        pnlDrag.ScrollControlIntoView(_patternLists[this.PatternNo - 1]);
        pnlDrag.ScrollControlIntoView(_TimeLabelList[this.PatternNo - 1]);
        pnlDrag.ScrollControlIntoView(_TimeLabelList[this.PatternNo]);
      });
    }

    #endregion その他

    #endregion Function

    #region Event

    /// <summary>他のパターン番号をコピーした時に発生するイベント</summary>
    [Browsable(true)]
    public event EventHandler DragDrop;

    /// <summary>DragDropイベントをハンドルするメソッド</summary>
    /// <param name="e">EventArgs</param>
    [Browsable(true)]
    protected virtual void OnDragDrop(EventArgs e)
    {
      // Copying the delegate to a local before the null check means an unsubscribe between the
      // check and the call cannot leave a null to invoke.
      EventHandler handler = DragDrop;
      handler?.Invoke(this, e);
    }

    /// <summary>選択しているパターン番号が変化した時に発生するイベント</summary>
    [Browsable(true)]
    public event EventHandler SelectPatternChanged;

    /// <summary>選択中のパターン番号の変更を通知</summary>
    [Browsable(true)]
    private void OnSelectPatternChanged(EventArgs e)
    {
      // 各パターンリストに選択されているパターンを教える
      for (int i = 1; i <= 20; i++)
      {
        // Runs only on a real change of PatternNo, after the field is updated, so this.PatternNo
        // already holds the new number; with -1, every list is cleared.
        if (i != this.PatternNo)
        {
          _patternLists[i - 1].ClearSelection();
        }
        else
        {
          _patternLists[i - 1].SelectRowIndexCol();
        }
      }

      EventHandler handler = SelectPatternChanged;
      handler?.Invoke(this, e);
    }

    #endregion Event

    #region コンポーネント デザイナーで生成されたコード

    private System.ComponentModel.IContainer components;
    private CPatternSelectList uctPatternSelectList20;
    private CPatternSelectList uctPatternSelectList19;
    private CPatternSelectList uctPatternSelectList18;
    private CPatternSelectList uctPatternSelectList17;
    private CPatternSelectList uctPatternSelectList16;
    private CPatternSelectList uctPatternSelectList15;
    private CPatternSelectList uctPatternSelectList14;
    private CPatternSelectList uctPatternSelectList13;
    private CPatternSelectList uctPatternSelectList12;
    private CPatternSelectList uctPatternSelectList11;
    private CPatternSelectList uctPatternSelectList10;
    private CPatternSelectList uctPatternSelectList09;
    private CPatternSelectList uctPatternSelectList08;
    private CPatternSelectList uctPatternSelectList07;
    private CPatternSelectList uctPatternSelectList06;
    private CPatternSelectList uctPatternSelectList05;
    private CPatternSelectList uctPatternSelectList04;
    private CPatternSelectList uctPatternSelectList03;
    private CPatternSelectList uctPatternSelectList02;
    private CPatternSelectList uctPatternSelectList01;
    private System.Windows.Forms.Panel pnlDrag;
    private CTimeRowHeader uctTimeRowHeader1;
    private CTimeRowHeader uctTimeRowHeader2;
    private CTimeRowHeader uctTimeRowHeader5;
    private CTimeRowHeader uctTimeRowHeader4;
    private CTimeRowHeader uctTimeRowHeader3;
    private CTimeRowHeader uctTimeRowHeader6;
    private CTimeRowHeader uctTimeRowHeader21;
    private CTimeRowHeader uctTimeRowHeader20;
    private CTimeRowHeader uctTimeRowHeader19;
    private CTimeRowHeader uctTimeRowHeader18;
    private CTimeRowHeader uctTimeRowHeader17;
    private CTimeRowHeader uctTimeRowHeader16;
    private CTimeRowHeader uctTimeRowHeader15;
    private CTimeRowHeader uctTimeRowHeader14;
    private CTimeRowHeader uctTimeRowHeader13;
    private CTimeRowHeader uctTimeRowHeader12;
    private CTimeRowHeader uctTimeRowHeader11;
    private CTimeRowHeader uctTimeRowHeader10;
    private CTimeRowHeader uctTimeRowHeader9;
    private CTimeRowHeader uctTimeRowHeader8;
    private CTimeRowHeader uctTimeRowHeader7;

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on explicit disposal; base.Dispose releases the child controls
      // through the Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Places 21 headers and 20 lists in pnlDrag at 196 px intervals: header n at (n-1)·196 and
    /// list n at 43 + (n-1)·196, so header 21 is at 3920. It also hooks this control's DragOver to
    /// MultiPatternList_DragOver. The Tags are strings here, and DispInfo replaces them with ints.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pnlDrag = new System.Windows.Forms.Panel();
      this.uctTimeRowHeader21 = new CTimeRowHeader();
      this.uctPatternSelectList20 = new CPatternSelectList();
      this.uctTimeRowHeader20 = new CTimeRowHeader();
      this.uctPatternSelectList19 = new CPatternSelectList();
      this.uctTimeRowHeader19 = new CTimeRowHeader();
      this.uctPatternSelectList18 = new CPatternSelectList();
      this.uctTimeRowHeader18 = new CTimeRowHeader();
      this.uctPatternSelectList17 = new CPatternSelectList();
      this.uctTimeRowHeader17 = new CTimeRowHeader();
      this.uctPatternSelectList16 = new CPatternSelectList();
      this.uctTimeRowHeader16 = new CTimeRowHeader();
      this.uctPatternSelectList15 = new CPatternSelectList();
      this.uctTimeRowHeader15 = new CTimeRowHeader();
      this.uctPatternSelectList14 = new CPatternSelectList();
      this.uctTimeRowHeader14 = new CTimeRowHeader();
      this.uctPatternSelectList13 = new CPatternSelectList();
      this.uctTimeRowHeader13 = new CTimeRowHeader();
      this.uctPatternSelectList12 = new CPatternSelectList();
      this.uctTimeRowHeader12 = new CTimeRowHeader();
      this.uctPatternSelectList11 = new CPatternSelectList();
      this.uctTimeRowHeader11 = new CTimeRowHeader();
      this.uctPatternSelectList10 = new CPatternSelectList();
      this.uctTimeRowHeader10 = new CTimeRowHeader();
      this.uctPatternSelectList09 = new CPatternSelectList();
      this.uctTimeRowHeader9 = new CTimeRowHeader();
      this.uctPatternSelectList08 = new CPatternSelectList();
      this.uctTimeRowHeader8 = new CTimeRowHeader();
      this.uctPatternSelectList07 = new CPatternSelectList();
      this.uctTimeRowHeader7 = new CTimeRowHeader();
      this.uctPatternSelectList06 = new CPatternSelectList();
      this.uctTimeRowHeader6 = new CTimeRowHeader();
      this.uctPatternSelectList05 = new CPatternSelectList();
      this.uctTimeRowHeader5 = new CTimeRowHeader();
      this.uctPatternSelectList04 = new CPatternSelectList();
      this.uctTimeRowHeader4 = new CTimeRowHeader();
      this.uctPatternSelectList03 = new CPatternSelectList();
      this.uctTimeRowHeader3 = new CTimeRowHeader();
      this.uctPatternSelectList02 = new CPatternSelectList();
      this.uctTimeRowHeader2 = new CTimeRowHeader();
      this.uctPatternSelectList01 = new CPatternSelectList();
      this.uctTimeRowHeader1 = new CTimeRowHeader();
      this.pnlDrag.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlDrag
      // 
      this.pnlDrag.AllowDrop = true;
      this.pnlDrag.AutoScroll = true;
      this.pnlDrag.BackColor = System.Drawing.SystemColors.Window;
      this.pnlDrag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader21);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList20);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader20);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList19);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader19);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList18);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader18);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList17);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader17);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList16);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader16);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList15);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader15);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList14);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader14);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList13);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader13);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList12);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader12);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList11);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader11);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList10);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader10);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList09);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader9);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList08);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader8);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList07);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader7);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList06);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader6);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList05);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader5);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList04);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader4);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList03);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader3);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList02);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader2);
      this.pnlDrag.Controls.Add(this.uctPatternSelectList01);
      this.pnlDrag.Controls.Add(this.uctTimeRowHeader1);
      this.pnlDrag.Location = new System.Drawing.Point(10, 0);
      this.pnlDrag.Name = "pnlDrag";
      this.pnlDrag.Size = new System.Drawing.Size(829, 479);
      this.pnlDrag.TabIndex = 0;
      // 
      // uctTimeRowHeader21
      // 
      this.uctTimeRowHeader21.AutoSize = true;
      this.uctTimeRowHeader21.LeftScale = true;
      this.uctTimeRowHeader21.Location = new System.Drawing.Point(3920, 0);
      this.uctTimeRowHeader21.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader21.Name = "uctTimeRowHeader21";
      this.uctTimeRowHeader21.RightScale = false;
      this.uctTimeRowHeader21.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader21.TabIndex = 21;
      // 
      // uctPatternSelectList20
      // 
      this.uctPatternSelectList20.EditStepIndex = -1;
      this.uctPatternSelectList20.IsOutputErrorLog = false;
      this.uctPatternSelectList20.IsOutputTraceLog = false;
      this.uctPatternSelectList20.ListPattern = null;
      this.uctPatternSelectList20.ListPattern10 = null;
      this.uctPatternSelectList20.ListStep = null;
      this.uctPatternSelectList20.Location = new System.Drawing.Point(3767, 0);
      this.uctPatternSelectList20.MouseDownRowIndex = -1;
      this.uctPatternSelectList20.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList20.MoveUpEndHour = 0;
      this.uctPatternSelectList20.MoveUpEndMin = 0;
      this.uctPatternSelectList20.MoveUpStartHour = 0;
      this.uctPatternSelectList20.MoveUpStartMin = 0;
      this.uctPatternSelectList20.Name = "uctPatternSelectList20";
      this.uctPatternSelectList20.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList20.TabIndex = 19;
      this.uctPatternSelectList20.Tag = "20";
      this.uctPatternSelectList20.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader20
      // 
      this.uctTimeRowHeader20.AutoSize = true;
      this.uctTimeRowHeader20.LeftScale = true;
      this.uctTimeRowHeader20.Location = new System.Drawing.Point(3724, 0);
      this.uctTimeRowHeader20.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader20.Name = "uctTimeRowHeader20";
      this.uctTimeRowHeader20.RightScale = true;
      this.uctTimeRowHeader20.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader20.TabIndex = 21;
      // 
      // uctPatternSelectList19
      // 
      this.uctPatternSelectList19.EditStepIndex = -1;
      this.uctPatternSelectList19.IsOutputErrorLog = false;
      this.uctPatternSelectList19.IsOutputTraceLog = false;
      this.uctPatternSelectList19.ListPattern = null;
      this.uctPatternSelectList19.ListPattern10 = null;
      this.uctPatternSelectList19.ListStep = null;
      this.uctPatternSelectList19.Location = new System.Drawing.Point(3571, 0);
      this.uctPatternSelectList19.MouseDownRowIndex = -1;
      this.uctPatternSelectList19.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList19.MoveUpEndHour = 0;
      this.uctPatternSelectList19.MoveUpEndMin = 0;
      this.uctPatternSelectList19.MoveUpStartHour = 0;
      this.uctPatternSelectList19.MoveUpStartMin = 0;
      this.uctPatternSelectList19.Name = "uctPatternSelectList19";
      this.uctPatternSelectList19.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList19.TabIndex = 18;
      this.uctPatternSelectList19.Tag = "19";
      this.uctPatternSelectList19.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader19
      // 
      this.uctTimeRowHeader19.AutoSize = true;
      this.uctTimeRowHeader19.LeftScale = true;
      this.uctTimeRowHeader19.Location = new System.Drawing.Point(3528, 0);
      this.uctTimeRowHeader19.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader19.Name = "uctTimeRowHeader19";
      this.uctTimeRowHeader19.RightScale = true;
      this.uctTimeRowHeader19.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader19.TabIndex = 21;
      // 
      // uctPatternSelectList18
      // 
      this.uctPatternSelectList18.EditStepIndex = -1;
      this.uctPatternSelectList18.IsOutputErrorLog = false;
      this.uctPatternSelectList18.IsOutputTraceLog = false;
      this.uctPatternSelectList18.ListPattern = null;
      this.uctPatternSelectList18.ListPattern10 = null;
      this.uctPatternSelectList18.ListStep = null;
      this.uctPatternSelectList18.Location = new System.Drawing.Point(3375, 0);
      this.uctPatternSelectList18.MouseDownRowIndex = -1;
      this.uctPatternSelectList18.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList18.MoveUpEndHour = 0;
      this.uctPatternSelectList18.MoveUpEndMin = 0;
      this.uctPatternSelectList18.MoveUpStartHour = 0;
      this.uctPatternSelectList18.MoveUpStartMin = 0;
      this.uctPatternSelectList18.Name = "uctPatternSelectList18";
      this.uctPatternSelectList18.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList18.TabIndex = 17;
      this.uctPatternSelectList18.Tag = "18";
      this.uctPatternSelectList18.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader18
      // 
      this.uctTimeRowHeader18.AutoSize = true;
      this.uctTimeRowHeader18.LeftScale = true;
      this.uctTimeRowHeader18.Location = new System.Drawing.Point(3332, 0);
      this.uctTimeRowHeader18.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader18.Name = "uctTimeRowHeader18";
      this.uctTimeRowHeader18.RightScale = true;
      this.uctTimeRowHeader18.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader18.TabIndex = 21;
      // 
      // uctPatternSelectList17
      // 
      this.uctPatternSelectList17.EditStepIndex = -1;
      this.uctPatternSelectList17.IsOutputErrorLog = false;
      this.uctPatternSelectList17.IsOutputTraceLog = false;
      this.uctPatternSelectList17.ListPattern = null;
      this.uctPatternSelectList17.ListPattern10 = null;
      this.uctPatternSelectList17.ListStep = null;
      this.uctPatternSelectList17.Location = new System.Drawing.Point(3179, 0);
      this.uctPatternSelectList17.MouseDownRowIndex = -1;
      this.uctPatternSelectList17.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList17.MoveUpEndHour = 0;
      this.uctPatternSelectList17.MoveUpEndMin = 0;
      this.uctPatternSelectList17.MoveUpStartHour = 0;
      this.uctPatternSelectList17.MoveUpStartMin = 0;
      this.uctPatternSelectList17.Name = "uctPatternSelectList17";
      this.uctPatternSelectList17.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList17.TabIndex = 16;
      this.uctPatternSelectList17.Tag = "17";
      this.uctPatternSelectList17.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader17
      // 
      this.uctTimeRowHeader17.AutoSize = true;
      this.uctTimeRowHeader17.LeftScale = true;
      this.uctTimeRowHeader17.Location = new System.Drawing.Point(3136, 0);
      this.uctTimeRowHeader17.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader17.Name = "uctTimeRowHeader17";
      this.uctTimeRowHeader17.RightScale = true;
      this.uctTimeRowHeader17.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader17.TabIndex = 21;
      // 
      // uctPatternSelectList16
      // 
      this.uctPatternSelectList16.EditStepIndex = -1;
      this.uctPatternSelectList16.IsOutputErrorLog = false;
      this.uctPatternSelectList16.IsOutputTraceLog = false;
      this.uctPatternSelectList16.ListPattern = null;
      this.uctPatternSelectList16.ListPattern10 = null;
      this.uctPatternSelectList16.ListStep = null;
      this.uctPatternSelectList16.Location = new System.Drawing.Point(2983, 0);
      this.uctPatternSelectList16.MouseDownRowIndex = -1;
      this.uctPatternSelectList16.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList16.MoveUpEndHour = 0;
      this.uctPatternSelectList16.MoveUpEndMin = 0;
      this.uctPatternSelectList16.MoveUpStartHour = 0;
      this.uctPatternSelectList16.MoveUpStartMin = 0;
      this.uctPatternSelectList16.Name = "uctPatternSelectList16";
      this.uctPatternSelectList16.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList16.TabIndex = 15;
      this.uctPatternSelectList16.Tag = "16";
      this.uctPatternSelectList16.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader16
      // 
      this.uctTimeRowHeader16.AutoSize = true;
      this.uctTimeRowHeader16.LeftScale = true;
      this.uctTimeRowHeader16.Location = new System.Drawing.Point(2940, 0);
      this.uctTimeRowHeader16.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader16.Name = "uctTimeRowHeader16";
      this.uctTimeRowHeader16.RightScale = true;
      this.uctTimeRowHeader16.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader16.TabIndex = 21;
      // 
      // uctPatternSelectList15
      // 
      this.uctPatternSelectList15.EditStepIndex = -1;
      this.uctPatternSelectList15.IsOutputErrorLog = false;
      this.uctPatternSelectList15.IsOutputTraceLog = false;
      this.uctPatternSelectList15.ListPattern = null;
      this.uctPatternSelectList15.ListPattern10 = null;
      this.uctPatternSelectList15.ListStep = null;
      this.uctPatternSelectList15.Location = new System.Drawing.Point(2787, 0);
      this.uctPatternSelectList15.MouseDownRowIndex = -1;
      this.uctPatternSelectList15.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList15.MoveUpEndHour = 0;
      this.uctPatternSelectList15.MoveUpEndMin = 0;
      this.uctPatternSelectList15.MoveUpStartHour = 0;
      this.uctPatternSelectList15.MoveUpStartMin = 0;
      this.uctPatternSelectList15.Name = "uctPatternSelectList15";
      this.uctPatternSelectList15.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList15.TabIndex = 14;
      this.uctPatternSelectList15.Tag = "15";
      this.uctPatternSelectList15.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader15
      // 
      this.uctTimeRowHeader15.AutoSize = true;
      this.uctTimeRowHeader15.LeftScale = true;
      this.uctTimeRowHeader15.Location = new System.Drawing.Point(2744, 0);
      this.uctTimeRowHeader15.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader15.Name = "uctTimeRowHeader15";
      this.uctTimeRowHeader15.RightScale = true;
      this.uctTimeRowHeader15.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader15.TabIndex = 21;
      // 
      // uctPatternSelectList14
      // 
      this.uctPatternSelectList14.EditStepIndex = -1;
      this.uctPatternSelectList14.IsOutputErrorLog = false;
      this.uctPatternSelectList14.IsOutputTraceLog = false;
      this.uctPatternSelectList14.ListPattern = null;
      this.uctPatternSelectList14.ListPattern10 = null;
      this.uctPatternSelectList14.ListStep = null;
      this.uctPatternSelectList14.Location = new System.Drawing.Point(2591, 0);
      this.uctPatternSelectList14.MouseDownRowIndex = -1;
      this.uctPatternSelectList14.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList14.MoveUpEndHour = 0;
      this.uctPatternSelectList14.MoveUpEndMin = 0;
      this.uctPatternSelectList14.MoveUpStartHour = 0;
      this.uctPatternSelectList14.MoveUpStartMin = 0;
      this.uctPatternSelectList14.Name = "uctPatternSelectList14";
      this.uctPatternSelectList14.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList14.TabIndex = 13;
      this.uctPatternSelectList14.Tag = "14";
      this.uctPatternSelectList14.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader14
      // 
      this.uctTimeRowHeader14.AutoSize = true;
      this.uctTimeRowHeader14.LeftScale = true;
      this.uctTimeRowHeader14.Location = new System.Drawing.Point(2548, 0);
      this.uctTimeRowHeader14.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader14.Name = "uctTimeRowHeader14";
      this.uctTimeRowHeader14.RightScale = true;
      this.uctTimeRowHeader14.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader14.TabIndex = 21;
      // 
      // uctPatternSelectList13
      // 
      this.uctPatternSelectList13.EditStepIndex = -1;
      this.uctPatternSelectList13.IsOutputErrorLog = false;
      this.uctPatternSelectList13.IsOutputTraceLog = false;
      this.uctPatternSelectList13.ListPattern = null;
      this.uctPatternSelectList13.ListPattern10 = null;
      this.uctPatternSelectList13.ListStep = null;
      this.uctPatternSelectList13.Location = new System.Drawing.Point(2395, 0);
      this.uctPatternSelectList13.MouseDownRowIndex = -1;
      this.uctPatternSelectList13.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList13.MoveUpEndHour = 0;
      this.uctPatternSelectList13.MoveUpEndMin = 0;
      this.uctPatternSelectList13.MoveUpStartHour = 0;
      this.uctPatternSelectList13.MoveUpStartMin = 0;
      this.uctPatternSelectList13.Name = "uctPatternSelectList13";
      this.uctPatternSelectList13.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList13.TabIndex = 12;
      this.uctPatternSelectList13.Tag = "13";
      this.uctPatternSelectList13.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader13
      // 
      this.uctTimeRowHeader13.AutoSize = true;
      this.uctTimeRowHeader13.LeftScale = true;
      this.uctTimeRowHeader13.Location = new System.Drawing.Point(2352, 0);
      this.uctTimeRowHeader13.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader13.Name = "uctTimeRowHeader13";
      this.uctTimeRowHeader13.RightScale = true;
      this.uctTimeRowHeader13.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader13.TabIndex = 21;
      // 
      // uctPatternSelectList12
      // 
      this.uctPatternSelectList12.EditStepIndex = -1;
      this.uctPatternSelectList12.IsOutputErrorLog = false;
      this.uctPatternSelectList12.IsOutputTraceLog = false;
      this.uctPatternSelectList12.ListPattern = null;
      this.uctPatternSelectList12.ListPattern10 = null;
      this.uctPatternSelectList12.ListStep = null;
      this.uctPatternSelectList12.Location = new System.Drawing.Point(2199, 0);
      this.uctPatternSelectList12.MouseDownRowIndex = -1;
      this.uctPatternSelectList12.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList12.MoveUpEndHour = 0;
      this.uctPatternSelectList12.MoveUpEndMin = 0;
      this.uctPatternSelectList12.MoveUpStartHour = 0;
      this.uctPatternSelectList12.MoveUpStartMin = 0;
      this.uctPatternSelectList12.Name = "uctPatternSelectList12";
      this.uctPatternSelectList12.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList12.TabIndex = 11;
      this.uctPatternSelectList12.Tag = "12";
      this.uctPatternSelectList12.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader12
      // 
      this.uctTimeRowHeader12.AutoSize = true;
      this.uctTimeRowHeader12.LeftScale = true;
      this.uctTimeRowHeader12.Location = new System.Drawing.Point(2156, 0);
      this.uctTimeRowHeader12.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader12.Name = "uctTimeRowHeader12";
      this.uctTimeRowHeader12.RightScale = true;
      this.uctTimeRowHeader12.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader12.TabIndex = 21;
      // 
      // uctPatternSelectList11
      // 
      this.uctPatternSelectList11.EditStepIndex = -1;
      this.uctPatternSelectList11.IsOutputErrorLog = false;
      this.uctPatternSelectList11.IsOutputTraceLog = false;
      this.uctPatternSelectList11.ListPattern = null;
      this.uctPatternSelectList11.ListPattern10 = null;
      this.uctPatternSelectList11.ListStep = null;
      this.uctPatternSelectList11.Location = new System.Drawing.Point(2003, 0);
      this.uctPatternSelectList11.MouseDownRowIndex = -1;
      this.uctPatternSelectList11.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList11.MoveUpEndHour = 0;
      this.uctPatternSelectList11.MoveUpEndMin = 0;
      this.uctPatternSelectList11.MoveUpStartHour = 0;
      this.uctPatternSelectList11.MoveUpStartMin = 0;
      this.uctPatternSelectList11.Name = "uctPatternSelectList11";
      this.uctPatternSelectList11.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList11.TabIndex = 10;
      this.uctPatternSelectList11.Tag = "11";
      this.uctPatternSelectList11.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader11
      // 
      this.uctTimeRowHeader11.AutoSize = true;
      this.uctTimeRowHeader11.LeftScale = true;
      this.uctTimeRowHeader11.Location = new System.Drawing.Point(1960, 0);
      this.uctTimeRowHeader11.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader11.Name = "uctTimeRowHeader11";
      this.uctTimeRowHeader11.RightScale = true;
      this.uctTimeRowHeader11.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader11.TabIndex = 21;
      // 
      // uctPatternSelectList10
      // 
      this.uctPatternSelectList10.EditStepIndex = -1;
      this.uctPatternSelectList10.IsOutputErrorLog = false;
      this.uctPatternSelectList10.IsOutputTraceLog = false;
      this.uctPatternSelectList10.ListPattern = null;
      this.uctPatternSelectList10.ListPattern10 = null;
      this.uctPatternSelectList10.ListStep = null;
      this.uctPatternSelectList10.Location = new System.Drawing.Point(1807, 0);
      this.uctPatternSelectList10.MouseDownRowIndex = -1;
      this.uctPatternSelectList10.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList10.MoveUpEndHour = 0;
      this.uctPatternSelectList10.MoveUpEndMin = 0;
      this.uctPatternSelectList10.MoveUpStartHour = 0;
      this.uctPatternSelectList10.MoveUpStartMin = 0;
      this.uctPatternSelectList10.Name = "uctPatternSelectList10";
      this.uctPatternSelectList10.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList10.TabIndex = 9;
      this.uctPatternSelectList10.Tag = "10";
      this.uctPatternSelectList10.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader10
      // 
      this.uctTimeRowHeader10.AutoSize = true;
      this.uctTimeRowHeader10.LeftScale = true;
      this.uctTimeRowHeader10.Location = new System.Drawing.Point(1764, 0);
      this.uctTimeRowHeader10.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader10.Name = "uctTimeRowHeader10";
      this.uctTimeRowHeader10.RightScale = true;
      this.uctTimeRowHeader10.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader10.TabIndex = 21;
      // 
      // uctPatternSelectList09
      // 
      this.uctPatternSelectList09.EditStepIndex = -1;
      this.uctPatternSelectList09.IsOutputErrorLog = false;
      this.uctPatternSelectList09.IsOutputTraceLog = false;
      this.uctPatternSelectList09.ListPattern = null;
      this.uctPatternSelectList09.ListPattern10 = null;
      this.uctPatternSelectList09.ListStep = null;
      this.uctPatternSelectList09.Location = new System.Drawing.Point(1611, 0);
      this.uctPatternSelectList09.MouseDownRowIndex = -1;
      this.uctPatternSelectList09.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList09.MoveUpEndHour = 0;
      this.uctPatternSelectList09.MoveUpEndMin = 0;
      this.uctPatternSelectList09.MoveUpStartHour = 0;
      this.uctPatternSelectList09.MoveUpStartMin = 0;
      this.uctPatternSelectList09.Name = "uctPatternSelectList09";
      this.uctPatternSelectList09.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList09.TabIndex = 8;
      this.uctPatternSelectList09.Tag = "9";
      this.uctPatternSelectList09.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader9
      // 
      this.uctTimeRowHeader9.AutoSize = true;
      this.uctTimeRowHeader9.LeftScale = true;
      this.uctTimeRowHeader9.Location = new System.Drawing.Point(1568, 0);
      this.uctTimeRowHeader9.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader9.Name = "uctTimeRowHeader9";
      this.uctTimeRowHeader9.RightScale = true;
      this.uctTimeRowHeader9.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader9.TabIndex = 21;
      // 
      // uctPatternSelectList08
      // 
      this.uctPatternSelectList08.EditStepIndex = -1;
      this.uctPatternSelectList08.IsOutputErrorLog = false;
      this.uctPatternSelectList08.IsOutputTraceLog = false;
      this.uctPatternSelectList08.ListPattern = null;
      this.uctPatternSelectList08.ListPattern10 = null;
      this.uctPatternSelectList08.ListStep = null;
      this.uctPatternSelectList08.Location = new System.Drawing.Point(1415, 0);
      this.uctPatternSelectList08.MouseDownRowIndex = -1;
      this.uctPatternSelectList08.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList08.MoveUpEndHour = 0;
      this.uctPatternSelectList08.MoveUpEndMin = 0;
      this.uctPatternSelectList08.MoveUpStartHour = 0;
      this.uctPatternSelectList08.MoveUpStartMin = 0;
      this.uctPatternSelectList08.Name = "uctPatternSelectList08";
      this.uctPatternSelectList08.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList08.TabIndex = 7;
      this.uctPatternSelectList08.Tag = "8";
      this.uctPatternSelectList08.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader8
      // 
      this.uctTimeRowHeader8.AutoSize = true;
      this.uctTimeRowHeader8.LeftScale = true;
      this.uctTimeRowHeader8.Location = new System.Drawing.Point(1372, 0);
      this.uctTimeRowHeader8.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader8.Name = "uctTimeRowHeader8";
      this.uctTimeRowHeader8.RightScale = true;
      this.uctTimeRowHeader8.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader8.TabIndex = 21;
      // 
      // uctPatternSelectList07
      // 
      this.uctPatternSelectList07.EditStepIndex = -1;
      this.uctPatternSelectList07.IsOutputErrorLog = false;
      this.uctPatternSelectList07.IsOutputTraceLog = false;
      this.uctPatternSelectList07.ListPattern = null;
      this.uctPatternSelectList07.ListPattern10 = null;
      this.uctPatternSelectList07.ListStep = null;
      this.uctPatternSelectList07.Location = new System.Drawing.Point(1219, 0);
      this.uctPatternSelectList07.MouseDownRowIndex = -1;
      this.uctPatternSelectList07.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList07.MoveUpEndHour = 0;
      this.uctPatternSelectList07.MoveUpEndMin = 0;
      this.uctPatternSelectList07.MoveUpStartHour = 0;
      this.uctPatternSelectList07.MoveUpStartMin = 0;
      this.uctPatternSelectList07.Name = "uctPatternSelectList07";
      this.uctPatternSelectList07.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList07.TabIndex = 6;
      this.uctPatternSelectList07.Tag = "7";
      this.uctPatternSelectList07.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader7
      // 
      this.uctTimeRowHeader7.AutoSize = true;
      this.uctTimeRowHeader7.LeftScale = true;
      this.uctTimeRowHeader7.Location = new System.Drawing.Point(1176, 0);
      this.uctTimeRowHeader7.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader7.Name = "uctTimeRowHeader7";
      this.uctTimeRowHeader7.RightScale = true;
      this.uctTimeRowHeader7.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader7.TabIndex = 21;
      // 
      // uctPatternSelectList06
      // 
      this.uctPatternSelectList06.EditStepIndex = -1;
      this.uctPatternSelectList06.IsOutputErrorLog = false;
      this.uctPatternSelectList06.IsOutputTraceLog = false;
      this.uctPatternSelectList06.ListPattern = null;
      this.uctPatternSelectList06.ListPattern10 = null;
      this.uctPatternSelectList06.ListStep = null;
      this.uctPatternSelectList06.Location = new System.Drawing.Point(1023, 0);
      this.uctPatternSelectList06.MouseDownRowIndex = -1;
      this.uctPatternSelectList06.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList06.MoveUpEndHour = 0;
      this.uctPatternSelectList06.MoveUpEndMin = 0;
      this.uctPatternSelectList06.MoveUpStartHour = 0;
      this.uctPatternSelectList06.MoveUpStartMin = 0;
      this.uctPatternSelectList06.Name = "uctPatternSelectList06";
      this.uctPatternSelectList06.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList06.TabIndex = 5;
      this.uctPatternSelectList06.Tag = "6";
      this.uctPatternSelectList06.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader6
      // 
      this.uctTimeRowHeader6.AutoSize = true;
      this.uctTimeRowHeader6.LeftScale = true;
      this.uctTimeRowHeader6.Location = new System.Drawing.Point(980, 0);
      this.uctTimeRowHeader6.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader6.Name = "uctTimeRowHeader6";
      this.uctTimeRowHeader6.RightScale = true;
      this.uctTimeRowHeader6.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader6.TabIndex = 21;
      // 
      // uctPatternSelectList05
      // 
      this.uctPatternSelectList05.EditStepIndex = -1;
      this.uctPatternSelectList05.IsOutputErrorLog = false;
      this.uctPatternSelectList05.IsOutputTraceLog = false;
      this.uctPatternSelectList05.ListPattern = null;
      this.uctPatternSelectList05.ListPattern10 = null;
      this.uctPatternSelectList05.ListStep = null;
      this.uctPatternSelectList05.Location = new System.Drawing.Point(827, 0);
      this.uctPatternSelectList05.MouseDownRowIndex = -1;
      this.uctPatternSelectList05.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList05.MoveUpEndHour = 0;
      this.uctPatternSelectList05.MoveUpEndMin = 0;
      this.uctPatternSelectList05.MoveUpStartHour = 0;
      this.uctPatternSelectList05.MoveUpStartMin = 0;
      this.uctPatternSelectList05.Name = "uctPatternSelectList05";
      this.uctPatternSelectList05.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList05.TabIndex = 4;
      this.uctPatternSelectList05.Tag = "5";
      this.uctPatternSelectList05.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader5
      // 
      this.uctTimeRowHeader5.AutoSize = true;
      this.uctTimeRowHeader5.LeftScale = true;
      this.uctTimeRowHeader5.Location = new System.Drawing.Point(784, 0);
      this.uctTimeRowHeader5.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader5.Name = "uctTimeRowHeader5";
      this.uctTimeRowHeader5.RightScale = true;
      this.uctTimeRowHeader5.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader5.TabIndex = 21;
      // 
      // uctPatternSelectList04
      // 
      this.uctPatternSelectList04.EditStepIndex = -1;
      this.uctPatternSelectList04.IsOutputErrorLog = false;
      this.uctPatternSelectList04.IsOutputTraceLog = false;
      this.uctPatternSelectList04.ListPattern = null;
      this.uctPatternSelectList04.ListPattern10 = null;
      this.uctPatternSelectList04.ListStep = null;
      this.uctPatternSelectList04.Location = new System.Drawing.Point(631, 0);
      this.uctPatternSelectList04.MouseDownRowIndex = -1;
      this.uctPatternSelectList04.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList04.MoveUpEndHour = 0;
      this.uctPatternSelectList04.MoveUpEndMin = 0;
      this.uctPatternSelectList04.MoveUpStartHour = 0;
      this.uctPatternSelectList04.MoveUpStartMin = 0;
      this.uctPatternSelectList04.Name = "uctPatternSelectList04";
      this.uctPatternSelectList04.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList04.TabIndex = 3;
      this.uctPatternSelectList04.Tag = "4";
      this.uctPatternSelectList04.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader4
      // 
      this.uctTimeRowHeader4.AutoSize = true;
      this.uctTimeRowHeader4.LeftScale = true;
      this.uctTimeRowHeader4.Location = new System.Drawing.Point(588, 0);
      this.uctTimeRowHeader4.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader4.Name = "uctTimeRowHeader4";
      this.uctTimeRowHeader4.RightScale = true;
      this.uctTimeRowHeader4.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader4.TabIndex = 21;
      // 
      // uctPatternSelectList03
      // 
      this.uctPatternSelectList03.EditStepIndex = -1;
      this.uctPatternSelectList03.IsOutputErrorLog = false;
      this.uctPatternSelectList03.IsOutputTraceLog = false;
      this.uctPatternSelectList03.ListPattern = null;
      this.uctPatternSelectList03.ListPattern10 = null;
      this.uctPatternSelectList03.ListStep = null;
      this.uctPatternSelectList03.Location = new System.Drawing.Point(435, 0);
      this.uctPatternSelectList03.MouseDownRowIndex = -1;
      this.uctPatternSelectList03.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList03.MoveUpEndHour = 0;
      this.uctPatternSelectList03.MoveUpEndMin = 0;
      this.uctPatternSelectList03.MoveUpStartHour = 0;
      this.uctPatternSelectList03.MoveUpStartMin = 0;
      this.uctPatternSelectList03.Name = "uctPatternSelectList03";
      this.uctPatternSelectList03.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList03.TabIndex = 2;
      this.uctPatternSelectList03.Tag = "3";
      this.uctPatternSelectList03.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader3
      // 
      this.uctTimeRowHeader3.AutoSize = true;
      this.uctTimeRowHeader3.LeftScale = true;
      this.uctTimeRowHeader3.Location = new System.Drawing.Point(392, 0);
      this.uctTimeRowHeader3.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader3.Name = "uctTimeRowHeader3";
      this.uctTimeRowHeader3.RightScale = true;
      this.uctTimeRowHeader3.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader3.TabIndex = 21;
      // 
      // uctPatternSelectList02
      // 
      this.uctPatternSelectList02.EditStepIndex = -1;
      this.uctPatternSelectList02.IsOutputErrorLog = false;
      this.uctPatternSelectList02.IsOutputTraceLog = false;
      this.uctPatternSelectList02.ListPattern = null;
      this.uctPatternSelectList02.ListPattern10 = null;
      this.uctPatternSelectList02.ListStep = null;
      this.uctPatternSelectList02.Location = new System.Drawing.Point(239, 0);
      this.uctPatternSelectList02.MouseDownRowIndex = -1;
      this.uctPatternSelectList02.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList02.MoveUpEndHour = 0;
      this.uctPatternSelectList02.MoveUpEndMin = 0;
      this.uctPatternSelectList02.MoveUpStartHour = 0;
      this.uctPatternSelectList02.MoveUpStartMin = 0;
      this.uctPatternSelectList02.Name = "uctPatternSelectList02";
      this.uctPatternSelectList02.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList02.TabIndex = 1;
      this.uctPatternSelectList02.Tag = "2";
      this.uctPatternSelectList02.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader2
      // 
      this.uctTimeRowHeader2.AutoSize = true;
      this.uctTimeRowHeader2.LeftScale = true;
      this.uctTimeRowHeader2.Location = new System.Drawing.Point(196, 0);
      this.uctTimeRowHeader2.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader2.Name = "uctTimeRowHeader2";
      this.uctTimeRowHeader2.RightScale = true;
      this.uctTimeRowHeader2.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader2.TabIndex = 21;
      // 
      // uctPatternSelectList01
      // 
      this.uctPatternSelectList01.EditStepIndex = -1;
      this.uctPatternSelectList01.IsOutputErrorLog = false;
      this.uctPatternSelectList01.IsOutputTraceLog = false;
      this.uctPatternSelectList01.ListPattern = null;
      this.uctPatternSelectList01.ListPattern10 = null;
      this.uctPatternSelectList01.ListStep = null;
      this.uctPatternSelectList01.Location = new System.Drawing.Point(43, 0);
      this.uctPatternSelectList01.MouseDownRowIndex = -1;
      this.uctPatternSelectList01.MoveUp = MoveUpStatus.Non;
      this.uctPatternSelectList01.MoveUpEndHour = 0;
      this.uctPatternSelectList01.MoveUpEndMin = 0;
      this.uctPatternSelectList01.MoveUpStartHour = 0;
      this.uctPatternSelectList01.MoveUpStartMin = 0;
      this.uctPatternSelectList01.Name = "uctPatternSelectList01";
      this.uctPatternSelectList01.Size = new System.Drawing.Size(154, 454);
      this.uctPatternSelectList01.TabIndex = 0;
      this.uctPatternSelectList01.Tag = "1";
      this.uctPatternSelectList01.UseType = CPatternSelectList.UseModeType.SINGLE;
      // 
      // uctTimeRowHeader1
      // 
      this.uctTimeRowHeader1.AutoSize = true;
      this.uctTimeRowHeader1.LeftScale = false;
      this.uctTimeRowHeader1.Location = new System.Drawing.Point(0, 0);
      this.uctTimeRowHeader1.Margin = new System.Windows.Forms.Padding(0);
      this.uctTimeRowHeader1.Name = "uctTimeRowHeader1";
      this.uctTimeRowHeader1.RightScale = true;
      this.uctTimeRowHeader1.Size = new System.Drawing.Size(43, 460);
      this.uctTimeRowHeader1.TabIndex = 21;
      // 
      // CMultiPatternList
      // 
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlDrag);
      this.Name = "CMultiPatternList";
      this.Size = new System.Drawing.Size(845, 480);
      this.DragOver += new System.Windows.Forms.DragEventHandler(this.MultiPatternList_DragOver);
      this.pnlDrag.ResumeLayout(false);
      this.pnlDrag.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion コンポーネント デザイナーで生成されたコード
  }
}
