/*
 * Imports schedule settings from binary files in a SCHEDULE folder into five lists, range-checks
 * them, and writes them to the database when DbUp is true. Each file begins with a 64-byte header.
 * HeaderInfo.CheckHeader checks that header against the payload length, the MakeSum checksum and a
 * four-letter tag, and returns an action mode. That mode must agree with the expected one and is
 * then kept in _ActMode. Ten ts500schNN files supply calendar and day-step rows, and one file each
 * supplies day patterns, holidays and yearly entries; any failure sets _ErrorMessage and returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Text;

using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;

namespace TS_500PC.Logic
{
    partial class CDataAccess
    {
        #region スケジュール
        /// <summary>
        /// スケジュール設定ファイルの取込
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="DbUp">ＤＢ取込するかどうかの判定</param>
        /// <param name="CalendarTbl">スケジュール（カレンダーテーブルレイアウト）</param>
        /// <param name="DayStepTbl">日課ステップテーブルレイアウト</param>
        /// <param name="DayPatternTbl">日課パターンテーブルレイアウト</param>
        /// <param name="HolidayTbl">祝日設定テーブルレイアウト</param>
        /// <param name="YearTbl">年間スケジュールテーブルレイアウト</param>
        /// <returns></returns>
        public bool ScheduleSetImport(string FileName, bool DbUp, ref List<T_CALENDAR> CalendarTbl, ref List<T_DAYSTEP> DayStepTbl,
            ref List<T_DAYPATTERN> DayPatternTbl, ref List<T_HOLIDAY> HolidayTbl, ref List<T_YEAR> YearTbl, bool AllCheck)
        {
            // ret never changes from true, so the guarded block always runs and true is returned
            // only when every file, check and requested write succeeded.
            bool ret = true;
            string fname = string.Empty;

            // The table writers are created here but used only when DbUp is true, after all five
            // lists pass validation.
            CDbTable_Calendar CalendarDA = new CDbTable_Calendar();
            CDbTable_DayStep DayStepDA = new CDbTable_DayStep();
            CDbTable_DayPattern DayPatternDA = new CDbTable_DayPattern();
            CDbTable_Holiday HolidayDA = new CDbTable_Holiday();
            CDbTable_Year YearDA = new CDbTable_Year();

            ActionMode actionMode = ActionMode.TS500_Basic;

            if (ret)
            {
                try
                {

                    // Ten files are read in turn; with D2 formatting, i = 3 gives
                    // FileName\SCHEDULE\ts500sch03.bin. A missing or unreadable file throws, and
                    // the catch below aborts the whole import.
                    for (int i = 1; i <= 10; i++)
                    {
                        fname = string.Format("{0}\\{1}\\{2}{3:D2}{4}", FileName, "SCHEDULE", "ts500sch", i, ".bin");

                        using (FileStream fst = File.Open(fname, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (BinaryReader br = new BinaryReader(fst, Encoding.GetEncoding("utf-8")))
                        {
                            byte[] Header = new byte[64];
                            // The header comes straight off the stream, so a file shorter than 64
                            // bytes is rejected before any payload is parsed.
                            if (fst.Read(Header, 0, 64) != 64)
                            { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }


                            // The header was already consumed from the same stream, so ReadBytes
                            // stops at end of file and buf holds only the payload, even though the
                            // full file length is requested.
                            byte[] buf = br.ReadBytes((int)fst.Length);
                            ushort buf_sum = this.MakeSum(buf);

                            // The length and checksum passed in cover the payload only, and the
                            // tag "sche" names the expected file kind.
                            actionMode = HeaderInfo.CheckHeader(Header, (uint)buf.Length, buf_sum, "sche", true);
                            // Without AllCheck, each file must match the mode chosen at initial
                            // selection; with AllCheck, it must match the mode already held in
                            // _ActMode.
                            if (actionMode != Base.ProgramBase._stInitSelect.ActMode && !AllCheck)
                            {
                                throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                            }
                            if (AllCheck && _ActMode != actionMode)
                            {
                                throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                            }

                            // _ActMode is updated after every file, so later AllCheck comparisons
                            // use this value.
                            _ActMode = actionMode;

                            // Parsing starts 20 bytes into the payload and moves in 12-byte
                            // records. Offsets below 65900 hold calendar rows, and offsets from
                            // 65900 on hold day-step rows.
                            int num = 20;
                            while (num < buf.Length)
                            {
                                if (num < 65900)
                                {
                                    // A calendar row is kept only when none of its first four
                                    // bytes is 0xff; a 0xff in any of them skips the whole 12-byte
                                    // slot.
                                    if (buf[num] != 0xff && buf[num + 1] != 0xff && buf[num + 2] != 0xff && buf[num + 3] != 0xff)
                                    {
                                        // Object initializer members are assigned in order, so
                                        // each num++ reads the next byte, ten in all. The year is
                                        // stored as an offset from 2000, so byte 24 becomes 2024.
                                        CalendarTbl.Add(new T_CALENDAR
                                        {
                                            GroupId = buf[num++],
                                            Year = buf[num++] + 2000,
                                            Month = buf[num++],
                                            Day = buf[num++],
                                            WeekNum = buf[num++],
                                            Week = buf[num++],

                                            ScheduleType = buf[num++],
                                            Priority = buf[num++],
                                            HolidayFlag = buf[num++],
                                            PatternId = buf[num++],
                                            Comment = "",
                                        });
                                        // Skips the last two bytes of the record so num lands on
                                        // the next 12-byte boundary.
                                        num += 2;

                                    }
                                    else { num += 12; }
                                }
                                else if (buf[num + 2] != 0xff && buf[num + 3] != 0xff)
                                {
                                    // From record start s, GroupId is buf[s] and PatternId is
                                    // buf[s+1]; the 1+ offsets read StartHour from buf[s+3] and
                                    // StartMinute from buf[s+4], leaving num at s+4.
                                    // MessageChannel is then a 4-byte BitConverter integer from
                                    // s+8 to s+11, and end times are fixed at 0.
                                    DayStepTbl.Add(new T_DAYSTEP
                                    {
                                        GroupId = buf[num++],
                                        PatternId = buf[num++],
                                        StartHour = buf[1 + num++],
                                        StartMinute = buf[1 + num++],
                                        EndHour = 0,
                                        EndMinute = 0,
                                        MessageChannel = BitConverter.ToInt32(buf, 4 + num)
                                    });

                                    // Moves num from s+4 to s+12, the next record; these steps
                                    // must stay in step with the reads above.
                                    num = num + 2 + 2 + 4;

                                }
                                else { num += 12; }
                            }
                        }
                    }
                    ///////////////////////////////
                    /////日課パターン
                    ///////////////////////////////
                    using (FileStream fst = File.Open(string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500dpa.bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(fst, Encoding.GetEncoding("Shift_JIS")))
                    {

                        byte[] Header = new byte[64];
                        if (fst.Read(Header, 0, 64) != 64)
                        { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                        byte[] buf = br.ReadBytes((int)fst.Length);
                        ushort buf_sum = this.MakeSum(buf);

                        // Uses the same header and mode checks as the schedule files, with tag
                        // "dpat".
                        actionMode = HeaderInfo.CheckHeader(Header, (uint)buf.Length, buf_sum, "dpat", true);
                        if (actionMode != Base.ProgramBase._stInitSelect.ActMode && !AllCheck)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }
                        if (AllCheck && _ActMode != actionMode)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }

                        _ActMode = actionMode;

                        // Four i++ reads leave i four past the record start, so with the += 80
                        // each record spans 84 bytes. From start s: GroupId s, PatternId s+1, two
                        // 40-byte Shift_JIS names at s+2 and s+42, StepFlag s+82, UseFlag s+83.
                        for (int i = 0; i < buf.Length; i += 80)
                        {
                            DayPatternTbl.Add(new T_DAYPATTERN
                            {
                                GroupId = buf[i++],
                                PatternId = buf[i++],
                                PatternName = Encoding.GetEncoding("Shift_JIS").GetString(buf, i, 40),
                                PatternNamePBS = Encoding.GetEncoding("Shift_JIS").GetString(buf, i + 40, 40),
                                StepFlag = buf[80 + i++],
                                UseFlag = buf[80 + i++],
                            });
                        }
                    }

                    ///////////////////////////////
                    /////祝日
                    ///////////////////////////////

                    using (FileStream HDArdr = File.Open(string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500hda.bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(HDArdr, Encoding.GetEncoding("Shift_JIS")))
                    {
                        byte[] Header = new byte[64];
                        if (HDArdr.Read(Header, 0, 64) != 64)
                        { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                        byte[] buf = br.ReadBytes((int)HDArdr.Length);
                        ushort buf_sum = this.MakeSum(buf);

                        // Uses the same header and mode checks, with tag "hday".
                        actionMode = HeaderInfo.CheckHeader(Header, (uint)buf.Length, buf_sum, "hday", true);
                        if (actionMode != Base.ProgramBase._stInitSelect.ActMode && !AllCheck)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }
                        if (AllCheck && _ActMode != actionMode)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }

                        _ActMode = actionMode;

                        // Six i++ reads plus the += 40 make each holiday record 46 bytes. From
                        // start s: Category s, Month s+1, Day s+2, Name s+3 to s+42, then the
                        // national-holiday, Monday and Sunday patterns at s+43, s+44 and s+45.
                        for (int i = 0; i < buf.Length; i += 40)
                        {
                            HolidayTbl.Add(new T_HOLIDAY
                            {
                                Category = buf[i++],
                                Month = buf[i++],
                                Day = buf[i++],
                                Name = Encoding.GetEncoding("Shift_JIS").GetString(buf, i, 40),
                                NationalHolidayPattern = buf[40 + i++],
                                MondayPattern = buf[40 + i++],
                                SundayPattern = buf[40 + i++],
                            });
                        }
                    }

                    ///////////////////////////////
                    /////年間スケジュール
                    ///////////////////////////////

                    using (FileStream YSfs = File.Open(string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500ysh.bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(YSfs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        byte[] Header = new byte[64];
                        if (YSfs.Read(Header, 0, 64) != 64)
                        { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                        byte[] buf = br.ReadBytes((int)YSfs.Length);
                        ushort buf_sum = this.MakeSum(buf);

                        // Uses the same header and mode checks, with tag "ysch".
                        actionMode = HeaderInfo.CheckHeader(Header, (uint)buf.Length, buf_sum, "ysch", true);
                        if (actionMode != Base.ProgramBase._stInitSelect.ActMode && !AllCheck)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }
                        if (AllCheck && _ActMode != actionMode)
                        {
                            throw new Exception("動作モードが異なります。\nファイルを確認してください。");
                        }

                        _ActMode = actionMode;

                        // Nine i++ reads plus the += 40 make each record 49 bytes: nine
                        // single-byte fields from s to s+8, then a 40-byte comment from s+9. Year
                        // is kept as the raw byte, unlike calendar rows, which add 2000.
                        for (int i = 0; i < buf.Length; i += 40)
                        {
                            YearTbl.Add(new T_YEAR
                            {
                                GroupId = buf[i++],
                                ScheduleType = buf[i++],
                                Priority = buf[i++],
                                Year = buf[i++],
                                Month = buf[i++],
                                Day = buf[i++],
                                WeekNum = buf[i++],
                                Week = buf[i++],
                                PatternId = buf[i++],
                                Comment = Encoding.GetEncoding("Shift_JIS").GetString(buf, i, 40),

                            });
                        }
                    }

                    // All five lists are validated before anything is written, so an out-of-range
                    // value in any table blocks every database write. The lists are only appended
                    // to here, so rows already in the caller's lists are checked and written too.
                    CInputCheckLogic cinChk = new CInputCheckLogic();

                    if (!cinChk.CheckCalendarData(CalendarTbl))
                    {
                        // Prefixes the checker's own message with the name of the table that
                        // failed.
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（カレンダー）{0}", cinChk.ErrorMessage);
                        return false;
                    }
                    if (!cinChk.CheckDatStepData(DayStepTbl))
                    {
                        _ErrorMessage = string.Format("入力範囲外のデータがあります。（日課ステップ）{0}", cinChk.ErrorMessage);
                        return false;
                    }
                    if (!cinChk.CheckDaypatternData(DayPatternTbl))
                    {
                        _ErrorMessage = string.Format("入力範囲外のデータがあります。（日課パターン）{0}", cinChk.ErrorMessage);
                        return false;
                    }
                    if (!cinChk.CheckHolidayData(HolidayTbl))
                    {
                        _ErrorMessage = string.Format("入力範囲外のデータがあります。（祝日）{0}", cinChk.ErrorMessage);
                        return false;
                    }
                    if (!cinChk.CheckYearData(YearTbl))
                    {
                        _ErrorMessage = string.Format("入力範囲外のデータがあります。（年間スケジュール）{0}", cinChk.ErrorMessage);
                        return false;
                    }


                    // Writes run in a fixed order: calendar, day step, day pattern, holiday, year.
                    // The first failure copies that writer's message and returns, and nothing here
                    // undoes tables written before it.
                    if (DbUp)
                    {
                        if (!CalendarDA.WriteCalendarTbl(CalendarTbl))
                        {
                            this._ErrorMessage = CalendarDA.ErrorMessage;
                            return false;
                        }
                        if (!DayStepDA.WriteDayStepTbl(DayStepTbl))
                        {
                            this._ErrorMessage = DayStepDA.ErrorMessage;
                            return false;
                        }
                        if (!DayPatternDA.WriteDayPatternTbl(DayPatternTbl))
                        {
                            this._ErrorMessage = DayPatternDA.ErrorMessage;
                            return false;
                        }
                        if (!HolidayDA.WritHolidayTbl(HolidayTbl))
                        {
                            this._ErrorMessage = HolidayDA.ErrorMessage;
                            return false;
                        }
                        if (!YearDA.WriteYearTbl(YearTbl))
                        {
                            this._ErrorMessage = YearDA.ErrorMessage;
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // File access, header, parsing and writer exceptions all end up here, with the
                    // message appended to the schedule-read error text. The ref lists keep
                    // whatever rows were added before the failure.
                    this._ErrorMessage = string.Format("スケジュール設定読み込み中にエラーが発生しました。{0}", ex.Message);
                    return false;
                }
            }


            // Reached only after every file was parsed and validated and, when DbUp is set, every
            // table write succeeded.
            return ret;
        }
        #endregion
    }
}
