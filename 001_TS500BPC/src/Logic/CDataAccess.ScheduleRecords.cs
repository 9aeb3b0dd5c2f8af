/*
 * Writes schedule tables in a fixed binary layout through one shared BinaryWriter, with one method
 * for each table: day steps, day patterns, holidays and yearly entries. Each method sorts its rows
 * and writes fixed-size records field by field. Numbers are cast to single bytes, and text is
 * encoded as Shift_JIS and passed through BytesCopy to 40 bytes. Because the writer's position is
 * shared, the order in which callers run these methods sets the layout of the output. Only
 * WriteDayStep adds filler records, giving each pattern a fixed run of slots.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TS_500PC.Entities;
using System.Data.Linq;

namespace TS_500PC.Logic
{
    internal partial class CDataAccess
    {
        /// <summary>
        /// Writes patterns 1 to 20 of one group as time spans made from consecutive steps. Each
        /// step's span runs from its own start to the next step's start, and the last span ends at
        /// 24:00. TempDayStep carries the previous step across iterations and across patterns.
        /// </summary>
        private void WriteDayStep(System.IO.BinaryWriter bw, List<T_DAYSTEP> DayStepTbl, int GroupId)
        {
            byte[] rec;

            T_DAYSTEP TempDayStep = new T_DAYSTEP();

            int DetailCount = 1;

            for (int PatId = 1; PatId <= 20; PatId++)
            {
                DetailCount = 1;

                // OrderBy is stable, and the second OrderBy becomes the primary key. Rows are
                // therefore sorted by start hour and minute, and GroupId only breaks remaining
                // ties.
                foreach (T_DAYSTEP DayStep in DayStepTbl.Where(x => x.GroupId == GroupId && x.PatternId == PatId).OrderBy(x => x.GroupId).OrderBy(x => x.StartHour).ThenBy(x => x.StartMinute))
                {
                    // After the resets below, TempDayStep holds zero or 0xFF, so a pattern's first
                    // step writes nothing. For each later step, the else branch writes the
                    // previous step's span, ending at this step's start and carrying the previous
                    // step's channel.
                    if (TempDayStep.GroupId != DayStep.GroupId && TempDayStep.PatternId != DayStep.PatternId
                        && TempDayStep.GroupId > 0 && TempDayStep.PatternId > 0
                        && TempDayStep.GroupId != 0xFF && TempDayStep.PatternId != 0xFF)
                    {
                        rec = new byte[] { (byte)DayStep.GroupId, (byte)DayStep.PatternId, (byte)(DetailCount - 1), (byte)TempDayStep.StartHour, (byte)TempDayStep.StartMinute, (byte)DayStep.StartHour, (byte)DayStep.StartMinute, 0x00 }.Concat(BitConverter.GetBytes(TempDayStep.MessageChannel)).ToArray();
                        //データの設定
                        bw.Write(rec);
                    }
                    else if (TempDayStep.GroupId == DayStep.GroupId && TempDayStep.PatternId == DayStep.PatternId)
                    {
                        // Example: steps at 06:00 and 12:00 give {G, P, 1, 6, 0, 12, 0, 0, channel
                        // of 06:00} here. The code after the loop then writes {G, P, 2, 12, 0, 24,
                        // 0, 0, channel of 12:00}, and filler slots 3 to 25 follow.
                        rec = new byte[] { (byte)DayStep.GroupId, (byte)DayStep.PatternId, (byte)(DetailCount - 1), (byte)TempDayStep.StartHour, (byte)TempDayStep.StartMinute, (byte)DayStep.StartHour, (byte)DayStep.StartMinute, 0x00 }.Concat(BitConverter.GetBytes(TempDayStep.MessageChannel)).ToArray();
                        //データの設定
                        bw.Write(rec);
                    }

                    DetailCount++;
                    TempDayStep = DayStep;
                }

                if (TempDayStep.GroupId > 0 && TempDayStep.PatternId > 0
                        && TempDayStep.GroupId != 0xFF && TempDayStep.PatternId != 0xFF)
                {

                    // Closes the pattern's last step with an end time of 24:00. This is skipped
                    // for a pattern with no steps, because TempDayStep is then zero or 0xFF.
                    rec = new byte[] { (byte)TempDayStep.GroupId, (byte)TempDayStep.PatternId, (byte)(DetailCount - 1), (byte)TempDayStep.StartHour, (byte)TempDayStep.StartMinute, 24, 0, 0x00 }.Concat(BitConverter.GetBytes(TempDayStep.MessageChannel)).ToArray();
                    
                    //データの設定
                    bw.Write(rec);

                    // Zeroing these fields keeps the next pattern's first step out of both
                    // branches above.
                    TempDayStep.GroupId = TempDayStep.PatternId = TempDayStep.StartHour = TempDayStep.StartMinute = TempDayStep.EndMinute = TempDayStep.EndHour = TempDayStep.MessageChannel = 0;

                }


                // Pads the pattern with 12-byte filler records numbered from DetailCount up to 25,
                // with every time and channel byte set to 0xFF.
                while (DetailCount <= 25)
                {
                    rec = new byte[] { (byte)GroupId, (byte)PatId, (byte)DetailCount, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

                    //データの設定
                    bw.Write(rec);
                    DetailCount++;
                    // Marks TempDayStep as empty, so the closing check is skipped and the next
                    // pattern's first step writes nothing.
                    TempDayStep.GroupId = 0xFF;
                    TempDayStep.PatternId = 0xFF;
                }
            }
        }

        /// <summary>
        /// Writes one 84-byte record per pattern, sorted by group and then pattern: the two id
        /// bytes, the two 40-byte names, then StepFlag and UseFlag.
        /// </summary>
        private void WriteDayPattern(System.IO.BinaryWriter bw, List<T_DAYPATTERN> DayPatternTbl)
        {
            /*
             * 各曜日パターン
                        曜日パターンNo                  1
                        曜日パターン名                  40
                                PBSパターン名           40      リモコン表示用曜日パターン名
                        曜日パターン有無                1
                        曜日パターン利用フラグ          1    

            */
            byte[] rec;
            byte[] encBytes;

            foreach (T_DAYPATTERN DayPattern in DayPatternTbl.OrderBy(x => x.GroupId).ThenBy(x => x.PatternId))
            {
                encBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(DayPattern.PatternName);

                //バイト配列の型に合わせて長さを調整する
                byte[] patternNameArray = BytesCopy(encBytes, 40);

                encBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(DayPattern.PatternNamePBS);

                //バイト配列の型に合わせて長さを調整する
                byte[] patternPBSNameArray = BytesCopy(encBytes, 40);


                rec = new byte[] { (byte)DayPattern.GroupId, (byte)DayPattern.PatternId };
                //データの設定
                bw.Write(rec);
                bw.Write(patternNameArray);
                bw.Write(patternPBSNameArray);

                rec = new byte[] { (byte)(DayPattern.StepFlag), (byte)DayPattern.UseFlag };
                //データの設定
                bw.Write(rec);
            }


        }

        private void WriteHoliday(System.IO.BinaryWriter bw, List<T_HOLIDAY> HolidayTbl)
        {
            byte[] rec;
            byte[] encBytes;

            // Each holiday becomes a 46-byte record in calendar order: category, month and day,
            // the 40-byte name, then the three pattern bytes.
            foreach (T_HOLIDAY Holiday in HolidayTbl.OrderBy(x => x.Month).ThenBy(x => x.Day))
            {
                //各祝日
                //祝日区分 1
                //月 1 1～12
                //日 1 1～31
                //祝日名 40
                //国民の祝日扱い日 1 国民の祝日扱い日
                //月曜日扱い日 1 月曜日扱い日
                //日曜日扱い日 1 日曜日扱い日

                encBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(Holiday.Name);

                //バイト配列の型に合わせて長さを調整する
                byte[] nameArray = BytesCopy(encBytes, 40);

                rec = new byte[] { (byte)Holiday.Category, (byte)Holiday.Month, (byte)Holiday.Day };
                //データの設定
                bw.Write(rec);
                bw.Write(nameArray);

                rec = new byte[] { (byte)Holiday.NationalHolidayPattern, (byte)Holiday.MondayPattern, (byte)Holiday.SundayPattern };
                //データの設定
                bw.Write(rec);
            }

        }

        private void WriteYear(System.IO.BinaryWriter bw, List<T_YEAR> YearTbl)
        {
            byte[] rec;
            byte[] encBytes;

            // The second OrderBy becomes the primary key, so entries sort by year, month and day.
            // Through the stable sort, GroupId only breaks remaining ties.
            foreach (T_YEAR Year in YearTbl.OrderBy(x => x.GroupId).OrderBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day))
            {
                encBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(Year.Comment);

                //バイト配列の型に合わせて長さを調整する
                byte[] commentArray = BytesCopy(encBytes, 40);

                //年 1 西暦-2000
                //月 1 0-１２
                //日 1 0-31
                //日指定 1 １～５：第●週
                //曜日 1 0-6
                //曜日パターン 1

                int TmpYear = 0;
                // The year is stored as an offset from 2000, so 2024 becomes 24. Years before 2000
                // are written as 0.
                if (Year.Year >= 2000)
                {
                    TmpYear = Year.Year - 2000;
                }

                // Each entry is nine single bytes followed by the 40-byte comment, 49 bytes in
                // all.
                rec = new byte[] { (byte)Year.GroupId, (byte)Year.ScheduleType, (byte)Year.Priority, (byte)TmpYear, (byte)Year.Month, (byte)Year.Day, (byte)Year.WeekNum, (byte)Year.Week, (byte)Year.PatternId };
                //データの設定
                bw.Write(rec);
                bw.Write(commentArray);


            }
        }

    }
}
