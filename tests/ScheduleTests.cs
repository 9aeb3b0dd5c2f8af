using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Control;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Share;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// スケジュール画面: グループ選択、日課パターン、パターン編集、年間スケジュール、祝日、カレンダー
    /// </summary>
    public class ScheduleTests : IDisposable
    {
        private readonly string _DbPath = Path.Combine(Path.GetTempPath(), "schedule-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly string _OldDbPath = ProgramBase._DataBaseFilePath;
        private readonly stInitSelect _OldInitSelect = ProgramBase._stInitSelect;

        /// <summary>表示されたメッセージボックスの文言 (「はい」で閉じる)</summary>
        private readonly FormDriver _Driver = new FormDriver(DialogResult.Yes);

        public ScheduleTests()
        {
            // 出荷時のテンプレート ts-500.db から新しいデータ
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ts-500.db"), _DbPath);
            ProgramBase._DataBaseFilePath = _DbPath;
            Assert.True(new TS_500PC.Database.CSqLite().SqlitePassSet());   // コピー直後のパスワード付与 (InitSetDb と同じ)
            ProgramBase._stInitSelect.ActMode = ActionMode.TS500_Basic;
            ProgramBase._stInitSelect.NewSet = false;
            ProgramBase._stInitSelect.GroupUse = true;
        }

        public void Dispose()
        {
            _Driver.Dispose();
            ProgramBase._DataBaseFilePath = _OldDbPath;
            ProgramBase._stInitSelect = _OldInitSelect;
            File.Delete(_DbPath);
        }


        private static void Sql(string sql)
        {
            var db = new CSqLite();
            Assert.True(db.Open());
            Assert.True(db.ExecNonQuery(sql), db.ErrorMessage);
            db.Close(true);
        }

        /// <summary>9:00～12:00 と 13:00～17:00 に別のチャンネルを割り当てる</summary>
        private static void RegistTwoSteps(CPatternEditLogic logic, int groupId, int patternNo, int channel1, int channel2)
        {
            foreach (var step in new[] { new { Start = "09:00", End = "12:00", Channel = channel1 }, new { Start = "13:00", End = "17:00", Channel = channel2 } })
            {
                List<DgvStepList> steps = logic.AddEmpRowToStepList(logic.GetStepListData(logic.GetDayStepInfo(groupId, patternNo), groupId, patternNo));
                int index = steps.First(x => x.GroupId == null).StepIndex;
                steps[index].StartTime = step.Start;
                steps[index].EndTime = step.End;
                steps[index].MessageChannelId = step.Channel;
                Assert.True(logic.CheckForRegistStep(steps, index), logic.Message);
                Assert.True(logic.RegistStep(steps, groupId, patternNo, index), logic.Message);
            }
        }

        private static int PatternOn(List<UctCalendar> calendars, int year, int month, int day)
        {
            return calendars.Single(x => x.Year == year && x.Month == month && x.Day == day).PatternId;
        }

        [Fact]
        public void GroupSelectHandsTheChosenGroupOnToThePatternList()
        {
            Sql("UPDATE t_Group SET GroupName = '窓口' WHERE GroupId = 3");

            using (var form = new frmGroupSelect())
            {
                form.Show();
                FormDriver.Get<ComboBox>(form, "cmbGroup").SelectedValue = 3;
                FormDriver.Call(form, "btnNext_Click", null, EventArgs.Empty);

                Assert.Equal(3, form.SelectedGroupId);
                Assert.Equal("窓口", form.SelectedGroupName);
                Assert.Equal(TabForm.PATTERN_LIST, form.NextForm);
            }
            Assert.True(_Driver.Messages.Count == 0, string.Join("\n", _Driver.Messages));
        }

        [Fact]
        public void PatternListRegistersCopiesAndDeletesDayPatterns()
        {
            RegistTwoSteps(new CPatternEditLogic(), 2, 1, 1, 2);

            var logic = new CPatternListLogic();
            using (var form = new frmPatternList { GroupId = 2, GroupName = "窓口" })
            {
                form.Show();
                FormDriver.Get<ComboBox>(form, "cmbPattern").SelectedValue = 1;
                FormDriver.Get<ComboBox>(form, "cmbPatternName").Text = "平日";
                FormDriver.Call(form, "btnRegist_Click", null, EventArgs.Empty);
                Assert.Equal("平日", logic.GetPattern(2).Single(x => x.PatternId == 1).PatternName);

                // コピー(1 → 4): ステップと名前が写り、ステップ設定済みになる
                FormDriver.Get<ComboBox>(form, "cmbPatternCopy").SelectedValue = 1;
                FormDriver.Get<ComboBox>(form, "cmbPattern").SelectedValue = 4;
                FormDriver.Call(form, "btnCopy_Click", null, EventArgs.Empty);
                List<T_DAYSTEP> steps = logic.GetDayStepInfo(2);
                Assert.Equal(steps.Where(x => x.PatternId == 1).Select(x => new { x.StartHour, x.MessageChannel }),
                             steps.Where(x => x.PatternId == 4).Select(x => new { x.StartHour, x.MessageChannel }));
                Assert.Equal("平日", logic.GetPattern(2).Single(x => x.PatternId == 4).PatternName);

                // 削除: 終日停止の1ステップと既定の名前に戻る
                FormDriver.Get<ComboBox>(form, "cmbPattern").SelectedValue = 4;
                FormDriver.Call(form, "btnDelete_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "コピーしてよろしいですか？", "選択されたパターンを削除してよろしいですか？" }, _Driver.Messages.Select(x => x.Trim()).Select(x => x.Substring(0, x.IndexOf('？') + 1)));
            Assert.Equal(new[] { 0 }, logic.GetDayStepInfo(2).Where(x => x.PatternId == 4).Select(x => x.MessageChannel));
            Assert.Equal("パターン4", logic.GetPattern(2).Single(x => x.PatternId == 4).PatternName);
        }

        [Fact]
        public void PatternEditSplitsTheDayIntoStepsOnChannels()
        {
            var logic = new CPatternEditLogic();
            RegistTwoSteps(logic, 1, 1, 5, 7);

            Assert.Equal(new[] { "0:0:0", "9:0:5", "12:0:0", "13:0:7", "17:0:0" },
                logic.GetDayStepInfo(1, 1).Select(x => x.StartHour + ":" + x.StartMinute + ":" + x.MessageChannel));
            Assert.Equal(1, logic.GetPatternInfo(1, 1).StepFlag);

            // 終了時刻が開始時刻より前: 登録前のチェックで止まる
            List<DgvStepList> steps = logic.AddEmpRowToStepList(logic.GetStepListData(logic.GetDayStepInfo(1, 1), 1, 1));
            int index = steps.First(x => x.GroupId == null).StepIndex;
            steps[index].StartTime = "20:00";
            steps[index].EndTime = "19:00";
            steps[index].MessageChannelId = 5;
            Assert.False(logic.CheckForRegistStep(steps, index));
            Assert.NotEmpty(logic.Message);
        }

        [Fact]
        public void ChannelEditRenamesTheMessageChannel()
        {
            using (var form = new frmChannelEdit())
            {
                form.Show();
                DataGridView grid = FormDriver.Get<DataGridView>(form, "dgvChannel");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(x => (int)x.Cells[0].Value == 5);
                row.Cells[1].Value = "昼休み";
                FormDriver.Call(form, "btnRegist_Click", null, EventArgs.Empty);
            }

            Assert.True(_Driver.Messages.Count == 0, string.Join("\n", _Driver.Messages));
            Assert.Contains(new CPatternEditLogic().GetMessageChannelInfo(), x => x.MessageChannelId == 5 && x.MessageChannelName == "昼休み");
        }

        [Fact]
        public void YearScheduleFillsTheCalendarAndTheSixMonthViewAgrees()
        {
            using (var form = new frmScheduleEdit { GroupId = 1, GroupName = "代表" })
            {
                // 表示時に本日から15年分の稼動スケジュールを作る
                form.Show();

                // 毎週 月曜日 → パターン2
                FormDriver.Get<ComboBox>(form, "cmbDayOfWeekWeekly").SelectedValue = (int)DayOfWeekOrg.MONDAY;
                FormDriver.Get<ComboBox>(form, "cmbPatternId").SelectedValue = 2;
                FormDriver.Call(form, "btnAddYear_Click", null, EventArgs.Empty);
                Assert.Equal("毎週　月　曜日", FormDriver.Get<DataGridView>(form, "dgvYear").Rows[0].Cells[0].Value);

                // 同じものをもう一度: 登録済みのメッセージで止まる
                FormDriver.Call(form, "btnAddYear_Click", null, EventArgs.Empty);
                Assert.Equal(1, FormDriver.Get<DataGridView>(form, "dgvYear").Rows.Count);
            }
            Assert.Equal(2, _Driver.Messages.Count);
            Assert.Contains("登録してよろしいですか", _Driver.Messages[0]);
            Assert.Contains("同じ日付のスケジュールが登録されています", _Driver.Messages[1]);
            _Driver.Messages.Clear();

            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            List<UctCalendar> calendars = new CScheduleEditLogic().GetCalendars(1, first.Year, first.Month, 6);
            Assert.All(calendars, x => Assert.Equal(x.Week == (int)DayOfWeekOrg.MONDAY ? 2 : 0, x.PatternId));

            using (var form = new frmCalendarList { GroupId = 1, SystemFirstDate = first, CalendarBaseDate = first })
            {
                form.Show();
                DataTable upper = FormDriver.Get<CMultiCalendar>(form, "uctMultiCalendarUpper").DataSource;
                DataTable lower = FormDriver.Get<CMultiCalendar>(form, "uctMultiCalendarLower").DataSource;
                Assert.Equal(calendars.Select(x => x.PatternId),
                             upper.Rows.Cast<DataRow>().Concat(lower.Rows.Cast<DataRow>()).Select(x => (int)x["PatternId"]));
            }
            Assert.True(_Driver.Messages.Count == 0, string.Join("\n", _Driver.Messages));
        }

        [Fact]
        public void HolidayEditKeepsTheSubstituteFlagAndTheDefaultSet()
        {
            var logic = new CHolidayEditLogic();
            using (var form = new frmHolidayEdit())
            {
                form.Show();
                FormDriver.Get<CheckBox>(form, "chkUseCompensationDayOff").Checked = false;
            }
            Assert.True(_Driver.Messages.Count == 0, string.Join("\n", _Driver.Messages));
            Assert.False(logic.GetCompensationDayOff());

            // 文化の日を名前変更して初期値として保存し、削除してから初期値に戻す
            var culture = new T_HOLIDAY { Category = (int)HolidayCategory.SETTING, Month = 11, Day = 3, Name = "文化の日" };
            var renamed = new T_HOLIDAY { Category = (int)HolidayCategory.SETTING, Month = 11, Day = 3, Name = "創立記念日" };
            logic.UpdateHoliday(culture, renamed);
            logic.CopyTo(HolidayCategory.SETTING, HolidayCategory.DEFAULT);
            logic.DeleteHoliday(renamed);
            Assert.DoesNotContain(logic.GetDisplayHolidays(HolidayCategory.SETTING), x => x.Month == 11 && x.Day == 3);
            logic.CopyTo(HolidayCategory.DEFAULT, HolidayCategory.SETTING);
            Assert.Contains(logic.GetDisplayHolidays(HolidayCategory.SETTING), x => x.Month == 11 && x.Day == 3 && x.DisplayHolidayName == "創立記念日");
        }

        [Fact]
        public void CalendarRules_WeeklyMonthlyHolidaySpecificDateAndSubstituteHoliday()
        {
            var logic = new CScheduleEditLogic();
            var baseDate = new DateTime(2025, 1, 1);
            List<T_CALENDAR> holidays = logic.GetHolidays(baseDate, baseDate.AddYears(Const.REGISTRABLE_YEAR_COUNT));
            Func<Priority, int, int, int, int, int, int, T_YEAR> year = (priority, y, m, d, weekNum, week, patternId) => new T_YEAR
            {
                GroupId = 1, ScheduleType = (int)ScheduleType.Work, Priority = (int)priority,
                Year = y, Month = m, Day = d, WeekNum = weekNum, Week = week, PatternId = patternId, Comment = ""
            };
            logic.AddYear(new List<T_YEAR>
            {
                year(Priority.SCHEDULE_WEEKLY, 0, 0, 0, 0, (int)DayOfWeekOrg.MONDAY, 1),
                year(Priority.SCHEDULE_MONTHLY, 0, 0, 0, 2, (int)DayOfWeekOrg.WEDNESDAY, 2),
                year(Priority.HOLIDAY, 0, 0, 0, 0, 0, 3),
                year(Priority.SPECIFIC_DATE_ONE_DAY, 2025, 2, 11, 0, 0, 4),
            }, holidays);
            logic.CreateCalendars(1, baseDate, holidays);

            List<UctCalendar> calendars = logic.GetCalendars(1, 2025, 1, 2);
            Assert.Equal(1, PatternOn(calendars, 2025, 1, 6));    // 月曜日
            Assert.Equal(0, PatternOn(calendars, 2025, 1, 7));    // 割当なしは停止
            Assert.Equal(2, PatternOn(calendars, 2025, 1, 8));    // 第2水曜日
            Assert.Equal(0, PatternOn(calendars, 2025, 1, 15));   // 第3水曜日
            Assert.Equal(3, PatternOn(calendars, 2025, 1, 13));   // 成人の日(第2月曜日)は祝日が曜日より優先
            Assert.Equal(4, PatternOn(calendars, 2025, 2, 11));   // 建国記念の日でも日付指定が優先
            Assert.Equal(3, PatternOn(calendars, 2025, 2, 24));   // 天皇誕生日(日曜日)の振替休日
            Assert.Equal(1, calendars.Single(x => x.Month == 2 && x.Day == 24).HolidayFlag);
        }
    }
}
