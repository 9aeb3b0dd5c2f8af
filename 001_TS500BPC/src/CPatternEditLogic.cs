/*
 * Loads a day pattern's time steps for one group and pattern from the SQLite tables, turns them
 * into grid rows, validates edits and writes step changes back. GetStepListData derives each
 * step's end from the next step's start. GetPatternListData spreads those steps over a per-minute
 * row list. RegistStep and DeleteStep change the stored steps, then merge neighbours that share a
 * channel and refresh the channel-use and pattern-step flags. All database work goes through the
 * one DbAccessor created in the constructor. The validation methods report failures through
 * Message and ErrorColIndex, which the caller reads after a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;
using TS_500PC.Share;
using TS_500PC.DisplayInterface;

namespace TS_500PC
{
    /// <summary>
    /// The four column-index properties are plain slots that the caller fills, so that a failed
    /// check can point at a grid column; they stay -1 until set.
    /// </summary>
    class CPatternEditLogic : Base.clsBase
    {
        /// <summary>
        /// Name of the display column that GetMessageListForCombo adds to the channel table.
        /// </summary>
        public const string COL_MESSAGE_CHANNEL_ID_NAME = "MessageChannelIdName";

        private CSqLite _DbAccessor = null;
        private string _message = string.Empty;
        /// <summary>
        /// Set by CheckForRegistStep to whichever column index belongs to the failing check; a
        /// passing check leaves the previous value in place.
        /// </summary>
        private int _errorColIndex = -1;
        private int _StartTimeColIndex = -1;
        private int _EndTimeColIndex = -1;
        private int _MessageChanelColIndex = -1;

        public CPatternEditLogic()
        {
            DbAccessor = new CSqLite();
        }

        public CSqLite DbAccessor
        {
            get { return _DbAccessor; }
            set { _DbAccessor = value; }
        }
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public int ErrorColIndex
        {
            get { return this._errorColIndex; }
            set { this._errorColIndex = value; }
        }

        public int StartTimeColIndex
        {
            get { return this._StartTimeColIndex; }
            set { this._StartTimeColIndex = value; }
        }

        public int EndTimeColIndex
        {
            get { return this._EndTimeColIndex; }
            set { this._EndTimeColIndex = value; }
        }

        public int MessageChanelColIndex
        {
            get { return this._MessageChanelColIndex; }
            set { this._MessageChanelColIndex = value; }
        }

        /// <summary>
        /// ステップリストからパターンリストを作成します。
        /// </summary>
        public List<DgvPatternList> GetPatternListData(List<DgvStepList> listStep)
        {
            // Returned even if the work inside MethodTryCatch stops early, so the caller may get
            // fewer than 1440 rows.
            List<DgvPatternList> patternList = new List<DgvPatternList>();
            this.MethodTryCatch(() =>
            {
                // Builds 1440 rows, which matches 24 × 60. Utility.RowIndexToHourMinute turns each
                // row index into an hour and minute.
                for (int i = 0; i < 1440; i++)
                {
                    int startHour = -1;
                    int startMinute = -1;

                    Utility.RowIndexToHourMinute(i, ref startHour, ref startMinute, TimeDiv.Start);
                    // Every marker starts at -1 or 0, so a row that no step touches reports no
                    // step and no channel.
                    patternList.Add(new DgvPatternList()
                                {
                                    RowIndex = i,
                                    Hour = startHour,
                                    Minute = startMinute,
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
                                    MultiStepB = 0
                                });
                }

                // Rows with a null GroupId are the blank padding rows from AddEmpRowToStepList, so
                // they are skipped. Steps run in StepIndex order, and a later step overwrites any
                // fields it shares with an earlier one on the same rows.
                listStep.Where(x => x.GroupId != null).OrderBy(x => x.StepIndex).ToList().ForEach(row =>
                {
                    int startRow = 0;
                    int endRow = 0;
                    int messageChannel = 0;
                    string messageChannelName = string.Empty;

                    // The nullable hour and minute are cast to int, so any row with a GroupId must
                    // also carry start and end times or the cast throws. The start uses
                    // TimeDiv.Start and the end uses TimeDiv.End.
                    Utility.HourMinuteToRowIndex((int)row.StartHour, (int)row.StartMinute, ref startRow, TimeDiv.Start);
                    Utility.HourMinuteToRowIndex((int)row.EndHour, (int)row.EndMinute, ref endRow, TimeDiv.End);
                    messageChannel = (int)row.MessageChannelId;
                    messageChannelName = row.MessageChanneName;
                    // Select only runs its assignment when ToList enumerates it, so each line's
                    // ToList is what actually writes the fields. Rows strictly between startRow
                    // and endRow get both the start-side and end-side values of this step.
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.StepIndexForStart = row.StepIndex).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.StepIndexForEnd = row.StepIndex).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.MessageChannelForStart = messageChannel).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.MessageChannelForEnd = messageChannel).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.MessageChannelNameForStart = messageChannelName).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex > startRow && x.RowIndex < endRow).Select(x => x.MessageChannelNameForEnd = messageChannelName).ToList();

                    // The start row gets only the start-side fields and the StepStart flag. Its
                    // end-side fields keep whatever an earlier step wrote there, for example the
                    // previous step's end marker when that step's endRow equals this startRow.
                    patternList.AsEnumerable().Where(x => x.RowIndex == startRow).Select(x => x.StepIndexForStart = row.StepIndex).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == startRow).Select(x => x.StepStart = 1).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == startRow).Select(x => x.MessageChannelForStart = messageChannel).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == startRow).Select(x => x.MessageChannelNameForStart = messageChannelName).ToList();

                    // The end row gets only the end-side fields and the StepEnd flag, mirroring
                    // the start row.
                    patternList.AsEnumerable().Where(x => x.RowIndex == endRow).Select(x => x.StepIndexForEnd = row.StepIndex).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == endRow).Select(x => x.StepEnd = 1).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == endRow).Select(x => x.MessageChannelForEnd = messageChannel).ToList();
                    patternList.AsEnumerable().Where(x => x.RowIndex == endRow).Select(x => x.MessageChannelNameForEnd = messageChannelName).ToList();
                });
            });

            return patternList;
        }


        /// <summary>
        /// 日ステップ情報から表示用ステップリストを作成します。
        /// </summary>
        /// <param name="groupId">グループ番号</param>
        /// <param name="patternNo">パターンNO</param>
        /// <returns>取得結果</returns>
        public List<DgvStepList> GetStepListData(List<T_DAYSTEP> stepDay, int groupId, int patternNo)
        {
            List<DgvStepList> stepList = null;

            this.MethodTryCatch(() =>
            {
                // The channel list is read once per call and used to look up the name and colour
                // of every step.
                List<T_MESSAGE> msgChanelList = this.GetMessageChannelInfo();

                // StepIndex is the element's position in stepDay, found by IndexOf. Name and
                // colour come from the first channel with a matching id, or stay null when no
                // channel matches.
                stepList = stepDay.Select(x => new DgvStepList()
                {
                    StepIndex = stepDay.IndexOf(x),
                    GroupId = x.GroupId,
                    PatternId = x.PatternId,
                    StartHour = x.StartHour,
                    StartMinute = x.StartMinute,
                    MessageChannelId = x.MessageChannel,
                    MessageChanneName = msgChanelList.Where(y => y.MessageChannelId == x.MessageChannel).Select(y => y.MessageChannelName).FirstOrDefault(),
                    MessageChanneColor = msgChanelList.Where(y => y.MessageChannelId == x.MessageChannel).Select(y => y.ViewColor).FirstOrDefault()
                }).ToList<DgvStepList>();

                // Each step ends where the next one starts, and the last ends at "24:00". For
                // example, starts of 00:00, 08:00 and 17:00 give ends of 08:00, 17:00 and 24:00,
                // so stepDay is expected in start-time order. The Old copies keep the values as
                // loaded, to compare against after edits.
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
                    stepList[i].StartTimeOld = stepList[i].StartTime;
                    stepList[i].EndTimeOld = stepList[i].EndTime;
                    stepList[i].MessageChannelIdOld = stepList[i].MessageChannelId;
                }

                // With no stored steps, the grid shows one step covering 00:00–24:00 on channel 0.
                // This matches the step that RegistStep inserts at 0:00 with channel 0 into an
                // empty pattern.
                if (stepList.Count == 0)
                {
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
                        MessageChanneName = msgChanelList.Where(y => y.MessageChannelId == 0).Select(y => y.MessageChannelName).FirstOrDefault(),
                        MessageChanneColor = msgChanelList.Where(y => y.MessageChannelId == 0).Select(y => y.ViewColor).FirstOrDefault()
                    });
                }
            });

            return stepList;
        }

        /// <summary>
        ///  ステップリストに最大ステップ数までブランク行を追加
        /// </summary>
        /// <param name="stepList"></param>
        public List<DgvStepList> AddEmpRowToStepList(List<DgvStepList> stepList)
        {
            this.MethodTryCatch(() =>
            {
                // Pads the list up to 25 rows, the same limit RegistStep enforces. A list that
                // already has 25 or more rows is left unchanged. The list passed in is modified
                // and then returned.
                for (int i = stepList.Count; i < 25; i++)
                {
                    // Blank rows keep a StepIndex equal to their position but have a null GroupId,
                    // which GetPatternListData and RegistStep use to tell them apart from stored
                    // steps.
                    stepList.Add(new DgvStepList()
                    {
                        StepIndex = i,
                        GroupId = null,
                        PatternId = null,
                        StartHour = null,
                        StartMinute = null,
                        MessageChannelId = null
                    });
                }
            });

            return stepList;
        }

        public bool isSelectPatternList(List<DgvPatternList> listPattern)
        {
            bool result = false;
            this.MethodTryCatch(() =>
            {
                // Only rows with Select == 1 survive the filter, so the maximum is 1 if any row is
                // selected and the default -1 if none is. The result is true exactly when at least
                // one row has Select equal to 1.
                result = listPattern.Where(x => x.Select == 1).Select(x => x.Select).DefaultIfEmpty(-1).Max() >= 1;
            });

            return result;
        }
        public List<T_DAYSTEP> GetDayStepInfo(int groupId, int patternNo)
        {
            List<T_DAYSTEP> dayStepInfo = null;

            // dayStepInfo stays null unless the lambda completes its assignment.
            this.DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_DayStep dbAccDayStep = new CDbTable_DayStep(DbAccessor.Conn);
                dayStepInfo = dbAccDayStep.GetDayStepInfo(groupId, patternNo);
            });

            return dayStepInfo;
        }

        public List<T_MESSAGE> GetMessageChannelInfo()
        {
            List<T_MESSAGE> msgList = null;

            this.MethodTryCatch(() =>
            {
                CChannelLogic channelLogic = new CChannelLogic();

                // The channel table read depends on the current ActMode, so the same group and
                // pattern can show different channel lists in different modes.
                channelLogic.ReadChannelForSchedule(ProgramBase._stInitSelect.ActMode);
                msgList = channelLogic.MesTbl;

            });

            return msgList;
        }

        public List<T_SETTING> GetFixedPatternName()
        {
            List<T_SETTING> patternNameTemplateList = null;

            this.DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Setting dbAccSetting = new CDbTable_Setting(DbAccessor);
                // Reads the system setting rows stored under "PatternNameTemplate" into the list
                // passed by ref.
                dbAccSetting.ReadSystemSetting(ref patternNameTemplateList, "PatternNameTemplate", "");
            });

            return patternNameTemplateList;
        }


        public T_DAYPATTERN GetPatternInfo(int groupId, int patternNo)
        {
            T_DAYPATTERN patternInfo = null;

            this.DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_DayPattern dbAccDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);

                patternInfo = dbAccDayPattern.GetPatternInfo(groupId, patternNo);

            });


            return patternInfo;
        }

        public bool CheckForRegistStep(List<DgvStepList> listDgvStep, int stepInedx)
        {
            bool result = true;

            // Runs the checks in a fixed order, and the first failure sets Message and
            // ErrorColIndex and ends the lambda. stepInedx is used as a list position here, while
            // DeleteStep and RegistStep match it against StepIndex; the two agree for lists built
            // by GetStepListData and AddEmpRowToStepList, where StepIndex equals position.
            this.MethodTryCatch(() =>
            {
                CInputCheckLogic checker = new CInputCheckLogic();

                // 開始時刻の入力チェック
                if (!checker.StartTime(listDgvStep[stepInedx].StartTime))
                {
                    this.Message = checker.ErrorMessage;
                    this.ErrorColIndex = this.StartTimeColIndex;
                    result = false;
                    return;
                }

                // 終了時刻の入力チェック
                if (!checker.EndTime(listDgvStep[stepInedx].EndTime))
                {
                    this.Message = checker.ErrorMessage;
                    this.ErrorColIndex = this.EndTimeColIndex;
                    result = false;
                    return;
                }

                // 開始時刻 < 終了時刻のチェック
                if (!checker.TimeRange(listDgvStep[stepInedx].StartTime, listDgvStep[stepInedx].EndTime))
                {
                    this.Message = checker.ErrorMessage;
                    this.ErrorColIndex = this.StartTimeColIndex;
                    result = false;
                    return;
                }

                if (!checker.MessageChanel(listDgvStep[stepInedx].MessageChannelId))
                {
                    this.Message = checker.ErrorMessage;
                    this.ErrorColIndex = this.MessageChanelColIndex;
                    result = false;
                    return;
                }
            });

            return result;
        }

        public bool CheckForRegistHeader(string patternName)
        {
            bool result = true;

            // Only the pattern name is checked, so ErrorColIndex is not changed here.
            this.MethodTryCatch(() =>
            {
                CInputCheckLogic checker = new CInputCheckLogic();

                // パターン名称のチェック
                if (!checker.PatternName(patternName))
                {
                    this.Message = checker.ErrorMessage;
                    result = false;
                    return;
                }

            });

            return result;
        }

        public void DeleteStep(List<DgvStepList> listDgvStep, int groupId, int patternNo, int stepInedx)
        {
            this.DbWriteMethodTryCatch(DbAccessor, () =>
            {
                // Looks up the edited row by StepIndex. If no row matches, DefaultIfEmpty makes
                // the old start -1.
                int startHourOld = (int)listDgvStep.Where(y => y.StepIndex == stepInedx).Select(y => y.StartHourOld).DefaultIfEmpty(-1).Max();
                int startMinuteOld = (int)listDgvStep.Where(y => y.StepIndex == stepInedx).Select(y => y.StartMinuteOld).DefaultIfEmpty(-1).Max();

                CDbTable_DayStep dbAccDayStep = new CDbTable_DayStep(DbAccessor.Conn);
                // Deleting does not remove the stored row directly. It sets the row's channel to 0
                // and leaves the removal to the merge pass below.
                dbAccDayStep.UpdateStepMessage(groupId, patternNo, startHourOld, startMinuteOld, 0);

                // メッセージ未使用データ(連続したステップでメッセージが同じステップを削除)
                List<T_DAYSTEP> delDataList = dbAccDayStep.GetDayStepInfo(groupId, patternNo);

                // Walks the steps in the order GetDayStepInfo returns them and removes any step
                // whose channel equals the previous row's channel. The -1 start keeps the first
                // row from being removed. For example, with 00:00 ch0, 08:00 ch3 and 17:00 ch0,
                // deleting 08:00 makes it ch0, and the pass then removes both 08:00 and 17:00,
                // leaving 00:00 ch0.
                int preMealSeason = -1;
                foreach (T_DAYSTEP row in delDataList)
                {
                    if (preMealSeason == row.MessageChannel)
                    {
                        dbAccDayStep.RemoveStep(groupId, patternNo, row.StartHour, row.StartMinute);
                    }
                    // The tracked channel is updated even for rows that were just removed, so a
                    // run of equal channels collapses to its first row.
                    preMealSeason = row.MessageChannel;
                }

                // Both flags are recomputed from the stored steps after the changes. The
                // channel-use flag is built from every group's day steps, not just this pattern's.
                UpdateChannelUseFlag();
                UpdatePatternStepFlag(groupId, patternNo);

            });

        }

        private void UpdatePatternStepFlag(int groupId, int patternNo)
        {
            this.MethodTryCatch(() =>
            {
                // The step flag is rebuilt from the pattern's current stored steps, so this must
                // run after all inserts and removals.
                CDbTable_DayStep dbAccDayStep = new CDbTable_DayStep(DbAccessor.Conn);
                CDbTable_DayPattern dbAccDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);

                List<T_DAYSTEP> dayStep = dbAccDayStep.GetDayStepInfo(groupId, patternNo);
                dbAccDayPattern.UpdateStepFlag(groupId, patternNo, dayStep);

            });
        }

        private void UpdateChannelUseFlag()
        {
            this.MethodTryCatch(() =>
            {
                CDbTable_DayStep dbAccDayStep = new CDbTable_DayStep(this.DbAccessor.Conn);

                List<T_DAYSTEP> dayStep = dbAccDayStep.GetDayStepInfo();
                CDbTable_Message dbAccMessage = new CDbTable_Message(this.DbAccessor);
                dbAccMessage.UpdateUseFlag(dayStep);
            });
        }

        public bool RegistStep(List<DgvStepList> listDgvStep, int groupId, int patternNo, int stepInedx)
        {
            bool result = true;

            this.MethodTryCatch(() =>
            {
                // Opens the connection by hand so every remove and insert below shares one
                // transaction, which can be rolled back as a whole when the step limit is
                // exceeded.
                DbAccessor.Open();

                using (SQLiteTransaction trans = DbAccessor.Conn.BeginTransaction())
                {
                    // The edited grid row is found by StepIndex. If none matches, the null result
                    // makes the casts below throw. Start and end are compared as the integers
                    // returned by HourMinuteToTimeInt.
                    DgvStepList targertDgvStepList = listDgvStep.Where(y => y.StepIndex == stepInedx).FirstOrDefault();
                    int targetStartTime = Utility.HourMinuteToTimeInt((int)targertDgvStepList.StartHour, (int)targertDgvStepList.StartMinute);
                    int targetEndTime = Utility.HourMinuteToTimeInt((int)targertDgvStepList.EndHour, (int)targertDgvStepList.EndMinute);

                    List<DgvStepList> formerStepList = new List<DgvStepList>();
                    List<DgvStepList> latterStepList = new List<DgvStepList>();
                    CDbTable_DayStep dbAcDayStep = new CDbTable_DayStep(DbAccessor.Conn);

                    // Works from the steps stored in the database, not from the grid rows, and
                    // derives their ends through GetStepListData. When nothing is stored, that
                    // list already holds the 00:00–24:00 channel-0 placeholder.
                    List<T_DAYSTEP> listDayStep = dbAcDayStep.GetDayStepInfo(groupId, patternNo);
                    List<DgvStepList> listStep = this.GetStepListData(listDayStep, groupId, patternNo);

                    if (listDayStep.Count == 0)
                    {
                        // ステップが登録されていない場合
                        dbAcDayStep.InsertStep(groupId, patternNo, 0, 0, 0);
                    }

                    // Selects stored steps that start in [targetStart, targetEnd) or end in
                    // (targetStart, targetEnd], meaning steps that partly or wholly overlap the
                    // new range.
                    latterStepList = listStep.Where(x => (Utility.HourMinuteToTimeInt((int)x.StartHour, (int)x.StartMinute) >= targetStartTime && Utility.HourMinuteToTimeInt((int)x.StartHour, (int)x.StartMinute) < targetEndTime) || (Utility.HourMinuteToTimeInt((int)x.EndHour, (int)x.EndMinute) > targetStartTime && Utility.HourMinuteToTimeInt((int)x.EndHour, (int)x.EndMinute) <= targetEndTime)).ToList();

                    if (latterStepList != null)
                    {
                        formerStepList.AddRange(latterStepList);
                    }

                    // Selects steps that start before and end after the new range. These match
                    // neither condition above, so the two sets never share a step.
                    latterStepList = listStep.Where(x => Utility.HourMinuteToTimeInt((int)x.StartHour, (int)x.StartMinute) < targetStartTime && Utility.HourMinuteToTimeInt((int)x.EndHour, (int)x.EndMinute) > targetEndTime).ToList();

                    if (latterStepList != null)
                    {
                        formerStepList.AddRange(latterStepList);
                    }

                    // Each overlapping step falls into one of four cases: it encloses the new
                    // range, covers its start, covers its end, or lies wholly inside it. Whenever
                    // the edited row had a stored step (a non-null GroupId) and a different step
                    // overlaps, the edited row's old start is set back to channel 0 first.
                    formerStepList.ForEach(row =>
                    {
                        if (Utility.HourMinuteToTimeInt((int)row.StartHour, (int)row.StartMinute) < targetStartTime)
                        {
                            if (targetEndTime < Utility.HourMinuteToTimeInt((int)row.EndHour, (int)row.EndMinute))
                            {
                                // The row in this position is the one being edited. It is reset to
                                // channel 0 at its own start, and a channel-0 step is added at the
                                // new end, so the time outside the new range goes back to channel
                                // 0.
                                if (row.StepIndex == targertDgvStepList.StepIndex)
                                {
                                    dbAcDayStep.RemoveStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute);
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute, 0);
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)targertDgvStepList.EndHour, (int)targertDgvStepList.EndMinute, 0);
                                }
                                else
                                {
                                    if (targertDgvStepList.GroupId != null)
                                    {
                                        dbAcDayStep.UpdateStepMessage(groupId, patternNo, (int)targertDgvStepList.StartHourOld, (int)targertDgvStepList.StartMinuteOld, 0);
                                    }

                                    // Another step encloses the new range, so a step with that
                                    // step's channel is inserted at the new end. For example, with
                                    // 08:00–17:00 ch3 and a new 10:00–12:00 ch5, 12:00 gets ch3,
                                    // and the insert below adds 10:00 ch5.
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)targertDgvStepList.EndHour, (int)targertDgvStepList.EndMinute, (int)row.MessageChannelId);
                                }
                            }
                            else
                            {
                                if (row.StepIndex == targertDgvStepList.StepIndex)
                                {
                                    // The step covers only the new start, so its stored start is
                                    // reset to channel 0. Its tail is cut off once the new step is
                                    // inserted, because each step ends where the next starts.
                                    dbAcDayStep.RemoveStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute);
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute, 0);
                                }
                                else
                                {
                                    if (targertDgvStepList.GroupId != null)
                                    {
                                        dbAcDayStep.UpdateStepMessage(groupId, patternNo, (int)targertDgvStepList.StartHourOld, (int)targertDgvStepList.StartMinuteOld, 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Utility.HourMinuteToTimeInt((int)row.EndHour, (int)row.EndMinute) > targetEndTime)
                            {
                                // The step covers only the new end, so its start moves to the new
                                // end time, on channel 0 when it is the edited row and on its own
                                // channel otherwise.
                                if (row.StepIndex == targertDgvStepList.StepIndex)
                                {
                                    dbAcDayStep.RemoveStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute);
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)targertDgvStepList.EndHour, (int)targertDgvStepList.EndMinute, 0);
                                }
                                else
                                {
                                    if (targertDgvStepList.GroupId != null)
                                    {
                                        dbAcDayStep.UpdateStepMessage(groupId, patternNo, (int)targertDgvStepList.StartHourOld, (int)targertDgvStepList.StartMinuteOld, 0);
                                    }

                                    dbAcDayStep.RemoveStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute);
                                    dbAcDayStep.InsertStep(groupId, patternNo, (int)targertDgvStepList.EndHour, (int)targertDgvStepList.EndMinute, (int)row.MessageChannelId);
                                }
                            }
                            else
                            {
                                if (targertDgvStepList.GroupId != null)
                                {
                                    dbAcDayStep.UpdateStepMessage(groupId, patternNo, (int)targertDgvStepList.StartHourOld, (int)targertDgvStepList.StartMinuteOld, 0);
                                }

                                // The step lies wholly inside the new range and is removed.
                                dbAcDayStep.RemoveStep(groupId, patternNo, (int)row.StartHour, (int)row.StartMinute);
                            }
                        }
                    });

                    // The new step is inserted only after the overlaps are cleared, so the steps
                    // around it already end and resume at its boundaries.
                    dbAcDayStep.InsertStep(groupId, patternNo, (int)targertDgvStepList.StartHour, (int)targertDgvStepList.StartMinute, (int)targertDgvStepList.MessageChannelId);

                    // メッセージ未使用データ(連続したステップでメッセージが同じステップを削除)
                    List<T_DAYSTEP> delDataList = dbAcDayStep.GetDayStepInfo(groupId, patternNo);

                    // Same merge of consecutive equal-channel steps as in DeleteStep, which can
                    // also undo a split made above when the new channel matches a neighbour.
                    int preMealSeason = -1;
                    foreach (T_DAYSTEP row in delDataList)
                    {
                        if (preMealSeason == row.MessageChannel)
                        {
                            dbAcDayStep.RemoveStep(groupId, patternNo, row.StartHour, row.StartMinute);
                        }
                        preMealSeason = row.MessageChannel;
                    }

                    // More than 25 stored steps rolls back everything done in this call, sets the
                    // message (registration is limited to 25 steps) and closes the connection. The
                    // early return skips the Close further down.
                    if (dbAcDayStep.GetDayStepCount(groupId, patternNo) > 25)
                    {
                        result = false;
                        this.Message = "25ステップまでしか登録できません。";
                        trans.Rollback();
                        DbAccessor.Close(true);
                        return;
                    }
                    else
                    {
                        // The flags are updated inside the transaction, before Commit, so they
                        // reflect the committed steps.
                        UpdateChannelUseFlag();
                        UpdatePatternStepFlag(groupId, patternNo);
                    }

                    trans.Commit();
                }

                DbAccessor.Close(true);
            });

            return result;
        }

        public void UpdatePatternName(int groupId, int patternNo, string patternName)
        {
            this.DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_DayPattern dbAccDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                dbAccDayPattern.UpdatePatternName(groupId, patternNo, patternName);
            });

        }

        /// <summary>
        /// メッセージチャネル情報を表示用データテーブルに変換
        /// </summary>
        public DataTable GetMessageListForCombo()
        {
            DataTable dt = null;

            this.MethodTryCatch(() =>
            {
                // Turns the channel list for the current mode into a DataTable and adds a display
                // column that each row fills below.
                dt = Utility.ConvertListToDataTable(this.GetMessageChannelInfo());

                dt.Columns.Add(COL_MESSAGE_CHANNEL_ID_NAME, typeof(System.String));

                foreach (DataRow dtrow in dt.Rows)
                {
                    string strname = null;

                    switch (ProgramBase._stInitSelect.ActMode)
                    {
                        case ActionMode.TS500_Basic:
                        case ActionMode.TS500F_Basic:
                            // In the basic modes, channel 0 shows its name after seven spaces and
                            // every other channel shows its id padded to two characters, then "ch
                            // : " and the name; for example, id 3 becomes " 3ch : " followed by
                            // the name.
                            if ((int)dtrow["MessageChannelId"] == 0)
                            {
                                strname = "       " + dtrow["MessageChannelName"]?.ToString();
                            }
                            else
                            {
                                strname = dtrow["MessageChannelId"].ToString().PadLeft(2);
                                strname = strname + "ch : " + dtrow["MessageChannelName"]?.ToString();
                            }
                            break;
                        case ActionMode.TS500_ExtSound:
                            strname = dtrow["MessageChannelName"].ToString();
                            break;
                        case ActionMode.TS500F_Select:
                            strname = dtrow["MessageChannelName"].ToString();
                            break;
                        // In the TS500B modes, and in any mode not listed, strname stays null, so
                        // the display column is set to null.
                        case ActionMode.TS500B_Basic:
                            break;
                        case ActionMode.TS500B_Select:
                            break;
                    }
                    dtrow[COL_MESSAGE_CHANNEL_ID_NAME] = strname;
                }

            });

            return dt;
        }
    }
}
