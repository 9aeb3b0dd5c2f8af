/*
 * Exports schedule and message settings to binary files under a chosen folder, and imports initial
 * and line settings from such files. Each exported file is built in a memory stream first, so that
 * a 16-bit checksum from MakeSum and the body length can go into a 64-byte header from
 * HeaderInfo.MakeHeader, which is written ahead of the body. Import reverses this: it reads the
 * 64-byte header, reads the rest as text, re-encodes it to recompute the checksum, and lets
 * HeaderInfo.CheckHeader return the file's ActionMode, which must match the running mode unless
 * AllCheck is set. Body lines of the form "Name:Value" go to setter methods, and the number of
 * data lines must equal a fixed count per file. Every failure path sets the shared _ErrorMessage
 * and returns false, and the last action mode read is kept in _ActMode.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using TS_500PC.Database;
using TS_500PC.Base;
using TS_500PC.Entities;

using Microsoft.VisualBasic.FileIO;

using TS_500PC.Logic;

namespace TS_500PC.Logic
{
    partial class CDataAccess
    {

        #region <<「スケジュール」書き出し>>

        /// <summary>
        /// 【スケジュール】 ファイル書出し
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <returns>エラー状態</returns>
        public bool ScheduleSetExport(string FileName)
        {
            // isSuccess gates each stage in turn: if a table read fails, every file-writing block
            // is skipped and false is returned.
            bool isSuccess = true;
            // The path variables live at method scope so that each catch block can delete the file
            // its try block was writing.
            string FileName_Sche = string.Empty;
            string FileName_DPat = string.Empty;
            string FileName_YSch = string.Empty;
            string FileName_HDay = string.Empty;

            List<T_CALENDAR> CalendarTbl = new List<T_CALENDAR>();
            List<T_DAYSTEP> DayStepTbl = new List<T_DAYSTEP>();
            List<T_DAYPATTERN> DayPatternTbl = new List<T_DAYPATTERN>();
            List<T_HOLIDAY> HolidayTbl = new List<T_HOLIDAY>();
            List<T_YEAR> YearTbl = new List<T_YEAR>();
            CDbTable_Calendar DbCalendar = new CDbTable_Calendar();
            CDbTable_DayStep DbDayStep = new CDbTable_DayStep();
            CDbTable_DayPattern DbDayPattern = new CDbTable_DayPattern();
            CDbTable_Holiday DbHoliday = new CDbTable_Holiday();
            CDbTable_Year DbYear = new CDbTable_Year();
            // Day patterns must be read before the calendar loop below, because that loop decides
            // from them which groups get calendars.
            if (isSuccess) { isSuccess = DbDayPattern.ReadDayPatternTbl(ref DayPatternTbl); }
            if (isSuccess) { isSuccess = DbHoliday.ReadHolidayTbl(out HolidayTbl); }
            if (isSuccess) { isSuccess = DbYear.ReadYearTbl(ref YearTbl); }

            //カレンダー作成
            CScheduleEditLogic Logic = new CScheduleEditLogic();
            // The range runs from the 1st of the current month to the last day of the same month
            // fifteen years later: for month M of year Y, AddYears gives 1 M of Y+15, AddMonths
            // gives 1 M+1, and AddDays(-1) steps back to the last day of month M.
            DateTime SdtDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime EdtDate = SdtDate.AddYears(15).AddMonths(1).AddDays(-1);
            // Holidays for the whole range are computed once and shared by every group's calendar
            // build.
            List<T_CALENDAR> Cal_Holidays = Logic.GetHolidays(SdtDate, EdtDate);
            // Groups are numbered 1 to 10; a group gets a calendar only if at least one of its day
            // patterns has UseFlag 1.
            for (int idx = 1; idx <= 10; idx++)
            {
                if (DayPatternTbl.Any(x => x.GroupId == idx && x.UseFlag == 1))
                {
                    Logic.CreateCalendars(idx, SdtDate, Cal_Holidays);
                }
            }
            // The calendar table is read only after the creation loop, so any rows CreateCalendars
            // stores are included in the export.
            if (isSuccess) { isSuccess = DbCalendar.ReadCalendarTbl(ref CalendarTbl); }
            if (isSuccess) { isSuccess = DbDayStep.ReadDayStepTbl(ref DayStepTbl); }

            // The SCHEDULE subfolder is created before any file is opened in it, even when an
            // earlier read failed.
            if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "SCHEDULE")))
            {
                FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "SCHEDULE"));
            }
            //スケジュールファイル
            if (isSuccess)
            {
                try
                {
                    // Ten schedule files are written, one per group, whether or not the group had
                    // calendars built; group 3, for example, goes to ts500sch03.bin.
                    for (int idx = 1; idx <= 10; idx++)
                    {
                        FileName_Sche = string.Format("{0}\\{1}\\{2}{3:D2}{4}", FileName, "SCHEDULE", "ts500sch", idx, ".bin");
                        // The body is assembled in memory because the header, which comes first in
                        // the file, needs the body's length and checksum.
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // This writer uses UTF-8 for any strings it writes, while the other
                            // schedule files use Shift_JIS.
                            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                            {
                                // FileMode.Create truncates an existing file of the same name.
                                using (FileStream fs = File.Open(FileName_Sche, FileMode.Create, FileAccess.Write, FileShare.None))
                                {
                                    // Schedule records for this group come first and day-step
                                    // records follow; this order is the file layout.
                                    WriteSchedule(bw, CalendarTbl, idx);
                                    WriteDayStep(bw, DayStepTbl, idx);

                                    //ヘッダーを書き込む
                                    bw.Flush();
                                    ms.Seek(0, SeekOrigin.Begin);
                                    // The flush above is required so that the writer's buffered
                                    // bytes are in the memory stream before the checksum is taken.
                                    UInt16 CheckSum = MakeSum(ms.GetBuffer());

                                    // The header carries the current time, the four-character tag,
                                    // the body length and the checksum; importers check the tag
                                    // and these values.
                                    var headerData = HeaderInfo.MakeHeader(DateTime.Now,
                                                              "sche",
                                                              (uint)ms.Length,
                                                              CheckSum);

                                    // The header is exactly 64 bytes, which is what the importers
                                    // read back before the body.
                                    fs.Write(headerData, 0, 64);
                                    // Only the first ms.Length bytes of the underlying array are
                                    // body data; the array can have spare capacity beyond that.
                                    fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    //スケジュールファイルを作成途中にエラーが発生した場合
                    //作成済みのスケジュールファイルは削除する
                    try
                    {
                        // On any failure all ten schedule names are deleted, so a failure on group
                        // 7 also removes files 1 to 6 from this run and any older files 8 to 10.
                        for (int idx = 1; idx <= 10; idx++)
                        {
                            FileName_Sche = string.Format("{0}\\{1}\\{2}{3:D2}{4}", FileName, "SCHEDULE", "ts500sch", idx, ".bin");
                            if (FileSystem.FileExists(FileName_Sche))
                            {
                                FileSystem.DeleteFile(FileName_Sche);
                            }
                        }
                    }
                    catch (System.Exception) { }

                    // Returning here skips the day pattern, holiday and year files.
                    _ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（スケジュール）{0}", exc.Message);
                    return false;
                }
            }

            if (isSuccess)
            {
                try
                {
                    // Day patterns for all groups go into one file.
                    FileName_DPat = string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500dpa.bin");
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                        {
                            using (FileStream fs = File.Open(FileName_DPat, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                // Unlike the schedule files, this body is not split by group.
                                WriteDayPattern(bw, DayPatternTbl);

                                //ヘッダーを書き込む
                                bw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);
                                UInt16 CheckSum = MakeSum(ms.GetBuffer());

                                var headerData = HeaderInfo.MakeHeader(DateTime.Now,
                                                          "dpat",
                                                          (uint)ms.Length,
                                                          CheckSum);

                                fs.Write(headerData, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    try
                    {
                        // Only this file is removed; the ten schedule files already written stay
                        // on disk.
                        if (FileSystem.FileExists(FileName_DPat))
                        {
                            FileSystem.DeleteFile(FileName_DPat);
                        }
                    }
                    catch (System.Exception) { }

                    // Returning here skips the holiday and year files.
                    _ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（日課パターン）{0}", exc.Message);
                    return false;
                }
            }

            if (isSuccess)
            {
                try
                {
                    // Holidays are written to one file with the tag "hday".
                    FileName_HDay = string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500hda.bin");
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                        {
                            using (FileStream fs = File.Open(FileName_HDay, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                WriteHoliday(bw, HolidayTbl);

                                //ヘッダーを書き込む
                                bw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);
                                UInt16 CheckSum = MakeSum(ms.GetBuffer());

                                var headerData = HeaderInfo.MakeHeader(DateTime.Now,
                                                          "hday",
                                                          (uint)ms.Length,
                                                          CheckSum);

                                fs.Write(headerData, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    try
                    {
                        // Schedule and day pattern files written earlier are left in place.
                        if (FileSystem.FileExists(FileName_HDay))
                        {
                            FileSystem.DeleteFile(FileName_HDay);
                        }
                    }
                    catch (System.Exception) { }

                    _ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（祝日）{0}", exc.Message);
                    return false;
                }
            }

            if (isSuccess)
            {
                try
                {
                    // The yearly schedule is the last file written, with the tag "ysch".
                    FileName_YSch = string.Format("{0}\\{1}\\{2}", FileName, "SCHEDULE", "ts500ysh.bin");
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                        {
                            using (FileStream fs = File.Open(FileName_YSch, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                WriteYear(bw, YearTbl);

                                //ヘッダーを書き込む
                                bw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);
                                UInt16 CheckSum = MakeSum(ms.GetBuffer());

                                var headerData = HeaderInfo.MakeHeader(DateTime.Now,
                                                          "ysch",
                                                          (uint)ms.Length,
                                                          CheckSum);

                                fs.Write(headerData, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    try
                    {
                        // All files written before this one stay on disk.
                        if (FileSystem.FileExists(FileName_YSch))
                        {
                            FileSystem.DeleteFile(FileName_YSch);
                        }
                    }
                    catch (System.Exception) { }

                    _ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（年間スケジュール）{0}", exc.Message);
                    return false;
                }
            }

            // True when every stage ran; false when a table read failed, in which case only the
            // SCHEDULE folder may have been created.
            return isSuccess;
        }

        #endregion

        #region <<「メッセージ」書出し>>

        /// <summary>
        /// 【メッセージ】 ファイル書出し
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <param name="MesCheck">書込む(1)/書込まない(0)</param>
        /// <param name="MesCnt">書込むメッセージ件数</param>
        /// <returns></returns>
        public bool MessageSetExport(string FileName, List<T_MESSAGE> MesTbl, List<stExportMes> MesCheck, int MesCnt, bool UsbMode)
        {
            // isSuccess is not changed before the write block, so that block always runs.
            bool isSuccess = true;
            bool AllSend = false;
            string FileName_Message = string.Format("{0}\\{1}\\{2}", FileName, "MESSAGE", "ts500mes.bin");

            CDbTable_Message DbMessage = new CDbTable_Message();
            //全て送信判定
            if (MesCheck.Count(x => x.MesCheck == true) == MesCnt)
            {
                AllSend = true;
            }

            //メッセージファイル
            if (!FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "MESSAGE")))
            {
                FileSystem.CreateDirectory(string.Format("{0}\\{1}", FileName, "MESSAGE"));
            }
            if (isSuccess)
            {

                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                        {
                            using (FileStream fs = File.Open(FileName_Message, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                // WriteMessage also receives the target folder and the USB flag
                                // alongside the table and the selection.
                                WriteMessage(bw, MesTbl, MesCheck, FileName, AllSend, UsbMode);

                                //ヘッダーを書き込む
                                bw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);
                                UInt16 CheckSum = MakeSum(ms.GetBuffer());

                                // The message file is tagged "mess" and follows the same header
                                // layout as the schedule files.
                                var headerData = HeaderInfo.MakeHeader(DateTime.Now,
                                                          "mess",
                                                          (uint)ms.Length,
                                                          CheckSum);

                                fs.Write(headerData, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    try
                    {
                        // On failure the whole MESSAGE folder is deleted with all its contents,
                        // not only the message file.
                        if (FileSystem.DirectoryExists(string.Format("{0}\\{1}", FileName, "MESSAGE")))
                        {
                            FileSystem.DeleteDirectory(string.Format("{0}\\{1}", FileName, "MESSAGE"), Microsoft.VisualBasic.FileIO.DeleteDirectoryOption.DeleteAllContents);
                        }
                    }
                    catch (System.Exception) { }

                    _ErrorMessage = string.Format("メッセージ設定書き込み中にエラーが発生しました。（メッセージ）{0}", exc.Message);
                    return false;
                }
            }

            return isSuccess;
        }
        #endregion

        #region <<「初期設定／回線設定」読込み>>
        /// <summary>
        /// 【初期設定／回線設定】 ファイル読込
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <returns></returns>
        public bool InitSetImport(string FileName, bool AllCheck)
        {
            // This overload always writes to the database and never uses USB mode; the tables it
            // creates are dropped once the call returns.
            List<T_GROUP> GrpTbl = new List<T_GROUP>();
            List<T_LINEGROUP> LineGrpTbl = new List<T_LINEGROUP>();
            stInitSelect stSel = default(stInitSelect);
            stSetting stSet = default(stSetting);

            return InitSetImport(FileName, true, ref stSet, ref stSel, ref LineGrpTbl, ref GrpTbl, AllCheck, false);
        }

        /// <summary>
        /// 【初期設定／回線設定】 ファイル読込
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <returns></returns>
        public bool InitSetImport(string FileName, bool DbUp, ref stInitSelect stSel, ref List<T_LINEGROUP> LineGrpTbl, ref List<T_GROUP> GrpTbl, bool AllCheck, bool UsbMode)
        {
            // The settings struct is local here, so the caller receives the selection and the line
            // and group tables but not the settings.
            stSetting stSet = default(stSetting);
            return InitSetImport(FileName, DbUp, ref stSet, ref stSel, ref LineGrpTbl, ref GrpTbl, AllCheck, UsbMode);
        }

        /// <summary>
        /// 【初期設定／回線設定】 ファイル読込
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <returns></returns>
        public bool InitSetImport(string FileName, bool DbUp, ref stSetting stSet, ref stInitSelect stSel, ref List<T_LINEGROUP> LineGrpTbl, ref List<T_GROUP> GrpTbl, bool AllCheck, bool UsbMode)
        {
            bool isSuccess = true;
            int iCnt = 0;
            string FileName_Init = string.Empty;
            // The guidance and line files are always taken from SETTEI; only the two
            // initial-settings files switch to SYUKEI in USB mode.
            string FileName_Opme = string.Format("{0}\\{1}\\{2}", FileName, "SETTEI", "ts500opm.bin");
            string FileName_Line = string.Format("{0}\\{1}\\{2}", FileName, "SETTEI", "ts500lin.bin");
            string FileName_InitPC = string.Empty;
            stBSetting stBSet = new stBSetting();
            CDbTable_Setting DbSetting = new CDbTable_Setting();
            CSettingLogic Logic = new CSettingLogic();
            CDbTable_LineGroup DbLine = new CDbTable_LineGroup();
            // _actMode holds the mode of the file just checked, while the field _ActMode keeps the
            // mode that later files are compared against.
            ActionMode _actMode = ActionMode.TS500_Basic;

            if (UsbMode)
            {
                FileName_Init = string.Format("{0}\\{1}\\{2}", FileName, "SYUKEI", "ts500set.bin");
                FileName_InitPC = string.Format("{0}\\{1}\\{2}", FileName, "SYUKEI", "ts500setpc.bin");
            }
            else
            {
                FileName_Init = string.Format("{0}\\{1}\\{2}", FileName, "SETTEI", "ts500set.bin");
                FileName_InitPC = string.Format("{0}\\{1}\\{2}", FileName, "SETTEI", "ts500setpc.bin");
            }

            try
            {
                //回線読込時のためarrayの数だけT_LineGroupを作成しておく
                for (int i = 0; i < 32; i++)
                {
                    // Entries are appended so that line data can be stored by index; a list passed
                    // in that already holds items ends up longer than 32.
                    LineGrpTbl.Add(new T_LINEGROUP());
                }

                //グループ名を取得
                if (!DbLine.ReadGroupTbl(ref GrpTbl))
                {
                    _ErrorMessage = "設定読み込みに失敗しました({0})";
                    return false;
                }

                //初期設定 (ts500set.bin)------------------
                using (FileStream fs = File.Open(FileName_Init, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The header is read straight from fs before the StreamReader reads anything,
                    // so the reader starts at byte 64.
                    using (StreamReader sr1 = new StreamReader(fs, System.Text.Encoding.GetEncoding("utf-8")))
                    {
                        string Buf = string.Empty;
                        byte[] headerData = new byte[64];

                        // A file shorter than the header throws, and the outer catch turns the
                        // exception into _ErrorMessage.
                        if (fs.Read(headerData, 0, 64) != 64) { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                        //残りのデーターを読込む
                        string readBuf = sr1.ReadToEnd();

                        //全体のチェックサムを確認する為にきちんとしたEncordingで読み込んでいる
                        byte[] Buffer = Encoding.GetEncoding("utf-8").GetBytes(readBuf);

                        // The checksum is computed over the text re-encoded to UTF-8, so it
                        // matches the header only when decoding and re-encoding give back the
                        // stored bytes.
                        UInt16 CheckSum = MakeSum(Buffer);
                        // The expected tag is "init"; the returned action mode is compared below.
                        _actMode = HeaderInfo.CheckHeader(headerData, (uint)Buffer.Length, CheckSum, "init", true);
                        // Without AllCheck, the file must have been written in the mode the
                        // program is running in.
                        if (_actMode != ProgramBase._stInitSelect.ActMode && AllCheck == false) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }

                        // The mode of this first file becomes the reference for the line and
                        // guidance files when AllCheck is set.
                        _ActMode = _actMode;

                        using (StringReader sr2 = new StringReader(readBuf))
                        {
                            iCnt = 0;
                            // Empty lines and the section and EOF markers are skipped; every other
                            // line counts as data.
                            while ((Buf = sr2.ReadLine()) != null)
                            {
                                if (!string.IsNullOrEmpty(Buf) &&
                                    Buf != string.Format("[{0}]", "t_Setting") &&
                                    Buf != string.Format("[{0}]", "EOF"))
                                {
                                    // The split is at the first colon, so "Name:Va:lue" gives
                                    // "Name" and "Va:lue"; a line with no colon makes Substring
                                    // throw, which is caught below.
                                    int cnt = Buf.IndexOf(":");
                                    string ColName = Buf.Substring(0, cnt);
                                    string ColVal = Buf.Substring(cnt + 1, Buf.Length - cnt - 1);
                                    SetSettingData(ref stSet, ref stBSet, ref stSel, ColName, ColVal);
                                    iCnt += 1;
                                }
                            }

                            // Exactly 147 data lines are required; fields already set in stSet,
                            // stBSet and stSel remain set when this returns false.
                            if (iCnt != 147)
                            {
                                _ErrorMessage = "フォーマットエラー。（初期）";
                                return false;
                            }
                        }
                    }
                }

                // In USB mode the line and guidance files are not read, and the line check and
                // line database write below are skipped as well.
                if (!UsbMode)
                {
                    //回線設定 (ts500lin.bin)------------------
                    using (FileStream fs = File.Open(FileName_Line, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader sr1 = new StreamReader(fs, System.Text.Encoding.GetEncoding("utf-8")))
                        {
                            string Buf = string.Empty;
                            byte[] headerData = new byte[64];

                            if (fs.Read(headerData, 0, 64) != 64) { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                            //残りのデーターを読込む
                            string readBuf = sr1.ReadToEnd();

                            //全体のチェックサムを確認する為にきちんとしたEncordingで読み込んでいる
                            byte[] Buffer = Encoding.GetEncoding("utf-8").GetBytes(readBuf);

                            UInt16 CheckSum = MakeSum(Buffer);
                            // The line file must carry the tag "line".
                            _actMode = HeaderInfo.CheckHeader(headerData, (uint)Buffer.Length, CheckSum, "line", true);
                            if (_actMode != ProgramBase._stInitSelect.ActMode && AllCheck == false) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }
                            // With AllCheck the running mode is not checked, but this file must
                            // match the mode of the initial-settings file.
                            if (AllCheck == true && _ActMode != _actMode) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }

                            _ActMode = _actMode;

                            using (StringReader sr2 = new StringReader(readBuf))
                            {
                                iCnt = 0;
                                while ((Buf = sr2.ReadLine()) != null)
                                {
                                    if (!string.IsNullOrEmpty(Buf) &&
                                        Buf != string.Format("[{0}]", "t_Group") &&
                                        Buf != string.Format("[{0}]", "t_Line") &&
                                        Buf != string.Format("[{0}]", "EOF"))
                                    {
                                        int cnt = Buf.IndexOf(":");
                                        string ColName = Buf.Substring(0, cnt);
                                        string ColVal = Buf.Substring(cnt + 1, Buf.Length - cnt - 1);
                                        // Each value is stored into the pre-created line group
                                        // entries.
                                        SetLineData(ref LineGrpTbl, ColName, ColVal);
                                        iCnt += 1;
                                    }
                                }

                                // Exactly 842 data lines are required.
                                if (iCnt != 842)
                                {
                                    _ErrorMessage = "フォーマットエラー。（回線）";
                                    return false;
                                }
                            }
                        }
                    }

                    //案内メッセージ設定
                    using (FileStream fs = File.Open(FileName_Opme, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (StreamReader sr1 = new StreamReader(fs, System.Text.Encoding.GetEncoding("utf-8")))
                        {
                            string Buf = string.Empty;
                            byte[] headerData = new byte[64];

                            if (fs.Read(headerData, 0, 64) != 64) { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                            //残りのデーターを読込む
                            string readBuf = sr1.ReadToEnd();

                            //全体のチェックサムを確認する為にきちんとしたEncordingで読み込んでいる
                            byte[] Buffer = Encoding.GetEncoding("utf-8").GetBytes(readBuf);

                            UInt16 CheckSum = MakeSum(Buffer);
                            // The guidance message file must carry the tag "opme".
                            _actMode = HeaderInfo.CheckHeader(headerData, (uint)Buffer.Length, CheckSum, "opme", true);
                            if (_actMode != ProgramBase._stInitSelect.ActMode && AllCheck == false) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }
                            if (AllCheck == true && _ActMode != _actMode) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }

                            _ActMode = _actMode;

                            using (StringReader sr2 = new StringReader(readBuf))
                            {
                                iCnt = 0;
                                while ((Buf = sr2.ReadLine()) != null)
                                {
                                    if (!string.IsNullOrEmpty(Buf) &&
                                        Buf != string.Format("[{0}]", "t_Group") &&
                                        Buf != string.Format("[{0}]", "EOF"))
                                    {
                                        int cnt = Buf.IndexOf(":");
                                        string ColName = Buf.Substring(0, cnt);
                                        string ColVal = Buf.Substring(cnt + 1, Buf.Length - cnt - 1);
                                        // Guidance values can go into both the line group table
                                        // and the group table.
                                        SetOpeMessageData(ref LineGrpTbl, ref GrpTbl, ColName, ColVal);
                                        iCnt += 1;
                                    }
                                }

                                // Exactly 10 data lines are required.
                                if (iCnt != 10)
                                {
                                    _ErrorMessage = "フォーマットエラー。（案内）";
                                    return false;
                                }
                            }
                        }
                    }
                }

                //初期設定（PC用） (ts500setpc.bin）------------------
                using (FileStream fs = File.Open(FileName_InitPC, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // This file is decoded as Shift_JIS, unlike the three UTF-8 files above, and
                    // its checksum is taken over the Shift_JIS re-encoding.
                    using (StreamReader sr2 = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        string Buf = string.Empty;
                        byte[] headerData = new byte[64];
                        if (fs.Read(headerData, 0, 64) != 64) { throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。"); }

                        //残りのデーターを読込む
                        string readBuf = sr2.ReadToEnd();

                        //全体のチェックサムを確認する為にきちんとしたEncordingで読み込んでいる
                        byte[] HeaderBuffer = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(readBuf);

                        UInt16 CheckSum = MakeSum(HeaderBuffer);
                        // The tag "init" is expected here as well, and the result is written
                        // straight to _ActMode.
                        _ActMode = HeaderInfo.CheckHeader(headerData, (uint)HeaderBuffer.Length, CheckSum, "init", true);
                        if (_ActMode != ProgramBase._stInitSelect.ActMode && AllCheck == false) { throw new Exception("動作モードが異なります。\nファイルを確認してください。"); }

                        using (StringReader sr3 = new StringReader(readBuf))
                        {
                            iCnt = 0;
                            // keep counts section markers in order of appearance: lines after the
                            // first marker go to InitSetPcData, lines after the second go to
                            // LineSetPcData, and lines before the first marker or after the third
                            // are counted but not used.
                            int keep = 0;
                            while ((Buf = sr3.ReadLine()) != null)
                            {
                                if (!string.IsNullOrEmpty(Buf) &&
                                    Buf != string.Format("[{0}]", "t_Setting") &&
                                    Buf != string.Format("[{0}]", "t_Group") &&
                                    Buf != string.Format("[{0}]", "EOF"))
                                {
                                    int cnt = Buf.IndexOf(":");
                                    string ColName = Buf.Substring(0, cnt);
                                    string ColVal = Buf.Substring(cnt + 1, Buf.Length - cnt - 1);
                                    if (keep == 1)
                                    {
                                        InitSetPcData(ref stSel, ColName, ColVal);
                                    }
                                    else if (keep == 2)
                                    {
                                        LineSetPcData(ref LineGrpTbl, ref GrpTbl, ColName, ColVal);
                                    }
                                    iCnt += 1;
                                }
                                else if (Buf == string.Format("[{0}]", "t_Setting"))
                                {
                                    // Any of the three markers advances keep, so a file that opens
                                    // with [t_Group] sends the following lines to InitSetPcData.
                                    keep = keep + 1;
                                }
                                else if (Buf == string.Format("[{0}]", "t_Group"))
                                {
                                    keep = keep + 1;
                                }
                                else if (Buf == string.Format("[{0}]", "EOF"))
                                {
                                    keep = keep + 1;
                                }
                            }

                            // The 66 counts data lines in every section, including the ones that
                            // are not used.
                            if (iCnt != 66)
                            {
                                _ErrorMessage = "フォーマットエラー。（初期回線）";
                                return false;
                            }
                        }
                    }
                }

                CInputCheckLogic il = new CInputCheckLogic();

                stSel.IpAdr = ProgramBase._stInitSelect.IpAdr;  // 読み込んだファイルにIPアドレスの情報が無いので現在のステータスから読み込み
                stSel.Port = ProgramBase._stInitSelect.Port;    // 読み込んだファイルにポート番号情報が無いので現在のステータスから読み込み

                // The checks run in order (selection, settings, then lines), and the first failure
                // stops the import before any database write.
                if (!il.CheckInitSelData(stSel))
                {
                    _ErrorMessage = string.Format("入力範囲外のデータがあります。（選択）{0}", il.ErrorMessage);
                    return false;
                }

                if (!il.CheckInitSetData(stSet, true))
                {
                    _ErrorMessage = string.Format("入力範囲外のデータがあります。（初期）{0}", il.ErrorMessage);
                    return false;
                }

                if (!UsbMode)
                {
                    if (!il.CheckLineData(LineGrpTbl))
                    {
                        _ErrorMessage = string.Format("入力範囲外のデータがあります。（回線）{0}", il.ErrorMessage);
                        return false;
                    }
                }

                //DB登録
                if (DbUp)
                {
                    // If the settings write fails, the line groups are not written; if the line
                    // group write fails, the settings already written stay in the database.
                    if (!WriteDbSet(stSet, stBSet, stSel)) { return false; }
                    if (!UsbMode && !WriteDbLineGroup(LineGrpTbl)) { return false; }
                }
            }
            catch (Exception exc)
            {
                // This catches missing files, short headers, mode mismatches, lines without a
                // colon, and exceptions thrown by the setter or database calls.
                _ErrorMessage = string.Format("初期設定読み込み中にエラーが発生しました。{0}", exc.Message);
                return false;
            }

            // Reached only when every file, count and range check has passed.
            return isSuccess;
        }

        #endregion

        #region <<「スケジュール」の読み込み>>

        /// <summary>
        /// 【スケジュール】 ファイル読込
        /// バイナリーファイル
        /// </summary>
        /// <param name="FileName">保存フォルダ名</param>
        /// <returns></returns>
        public bool ScheduleSetImport(string FileName, bool AllCheck)
        {
            // This overload always writes to the database, and the tables it creates are dropped
            // once the call returns.
            List<T_CALENDAR> CalTbl = new List<T_CALENDAR>();
            List<T_DAYSTEP> DayTbl = new List<T_DAYSTEP>();
            List<T_DAYPATTERN> DayPatTbl = new List<T_DAYPATTERN>();
            List<T_HOLIDAY> HolTbl = new List<T_HOLIDAY>();
            List<T_YEAR> YearTbl = new List<T_YEAR>();

            return ScheduleSetImport(FileName, true, ref CalTbl, ref DayTbl, ref DayPatTbl, ref HolTbl, ref YearTbl, AllCheck);
        }
        #endregion
    }
}
