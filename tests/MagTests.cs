using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC_MAG;
using Xunit;

namespace TS_500PC.Tests
{
    public class MagTests : IDisposable
    {
        private static frmMain _Form;

        /// <summary>
        /// MAG の frmMain (InitializeComponent、トレイアイコン、CIpcServer) をプロセスに一つだけ作り、1 秒タイマーは止める
        /// </summary>
        internal static frmMain Form
        {
            get
            {
                if (_Form == null)
                {
                    _Form = new frmMain();
                    ((System.Timers.Timer)typeof(frmMain).GetField("_Timer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Stop();
                }
                return _Form;
            }
        }

        private readonly string _Cwd = Environment.CurrentDirectory;
        private readonly string _Empty = Path.Combine(Path.GetTempPath(), "mag-" + Guid.NewGuid().ToString("N"));

        public MagTests()
        {
            // TS-500BPC.exe の無いフォルダで動かす: 起動の判定が当たると「TS-500BPC起動失敗（…）(-1)」がログに出る
            Directory.CreateDirectory(_Empty);
            Environment.CurrentDirectory = _Empty;
            Form.GetType();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _Cwd;
            Directory.Delete(_Empty, true);
            ProgramBase._stAutoAccount = new stAutoAccount();
            ProgramBase._IpcSrv.RemoteObject.RegUpB = false;
        }

        private static string ReadLog()
        {
            string path = ProgramBase._PcLogPath + @"\TS500PC";
            return File.Exists(path) ? File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")) : string.Empty;
        }

        /// <summary>
        /// 今の時刻の 1 分後を開始時刻にした設定で Timer_AutoDownload を 1 回動かし、その間に増えたログを返す
        /// </summary>
        private static string RunTimer(AutoAccountMode mode, Func<DateTime, DateTime> start, Func<DateTime, int> week)
        {
            if (DateTime.Now.Second >= 58)
            {
                Thread.Sleep(2500);
            }
            DateTime at = start(DateTime.Now);
            ProgramBase._stAutoAccount = new stAutoAccount { AutoAccount = true, AutoStartMode = mode, AutoStartWeek = week(at), AutoStartTimeHour = at.Hour, AutoStartTimeMinute = at.Minute };

            string before = ReadLog();
            typeof(frmMain).GetMethod("Timer_AutoDownload", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);
            return ReadLog().Substring(before.Length);
        }

        [Fact]
        public void HourRuleStartsTheToolOneMinuteBeforeTheSetMinute()
        {
            Assert.Contains("TS-500BPC起動失敗（時集計）(-1)", RunTimer(AutoAccountMode.Time, now => now.AddMinutes(1), at => 0));
        }

        [Fact]
        public void DayRuleStartsTheToolOneMinuteBeforeTheSetTime()
        {
            Assert.Contains("TS-500BPC起動失敗（日集計）(-1)", RunTimer(AutoAccountMode.Day, now => now.AddMinutes(1), at => 0));
        }

        [Fact]
        public void WeekRuleStartsTheToolOneMinuteBeforeTheSetDayAndTime()
        {
            Assert.Contains("TS-500BPC起動失敗（週集計）(-1)", RunTimer(AutoAccountMode.Week, now => now.AddMinutes(1), at => (int)at.DayOfWeek));
        }

        [Fact]
        public void WeekRuleAtMidnightBelongsToTheDayBefore()
        {
            // 今日の曜日の 00:00 は前日の 23:59 に起動するので、今日は起動しない
            Assert.Equal(string.Empty, RunTimer(AutoAccountMode.Week, now => now.Date, at => (int)at.DayOfWeek));
        }

        [Fact]
        public void RegUpBRereadsTheSettingsAndGivesUpAfterThreeFailedReads()
        {
            TemplateDb.Fresh();
            stAutoAccount saved = new stAutoAccount { AutoAccount = true, AutoStartMode = AutoAccountMode.Day, AutoStartTimeHour = DateTime.Now.AddHours(2).Hour, AutoStartTimeMinute = 30 };
            Assert.True(new CSettingLogic().WriteAutoAccount(saved));
            MethodInfo timer = typeof(frmMain).GetMethod("Timer_AutoDownload", BindingFlags.NonPublic | BindingFlags.Instance);

            // TS-500BPC が RegUpB を立てると、MAG は設定を読み直して RegUpB を下ろす
            ProgramBase._IpcSrv.RemoteObject.RegUpB = true;
            timer.Invoke(Form, null);
            Assert.False(ProgramBase._IpcSrv.RemoteObject.RegUpB);
            Assert.Equal(saved, ProgramBase._stAutoAccount);

            // 読めない間は RegUpB を残して 3 回まで読み直し、4 回目であきらめる
            File.Delete(ProgramBase._DataBaseFilePath);
            ProgramBase._IpcSrv.RemoteObject.RegUpB = true;
            for (int i = 0; i < 3; i++)
            {
                timer.Invoke(Form, null);
                Assert.True(ProgramBase._IpcSrv.RemoteObject.RegUpB);
            }
            timer.Invoke(Form, null);
            Assert.False(ProgramBase._IpcSrv.RemoteObject.RegUpB);
        }
    }
}
