using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// ビルドで作ったテンプレート ts-500.db を %APPDATA%\FENTEBEX\TS-500BPC\Reg へ新しくコピーする (初回起動と同じ)
    /// </summary>
    internal static class TemplateDb
    {
        public static string Template
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(CSqLite).Assembly.Location), "ts-500.db"); }
        }

        public static void Fresh()
        {
            string path = Path.GetFullPath(ProgramBase._DataBaseFilePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Template, path, true);
            // frmInitialSelect.InitSetDb と同じくコピー直後にパスワードを付ける
            CSqLite db = new CSqLite();
            Assert.True(db.SqlitePassSet(), db.ErrorMessage);
        }
    }

    public class DatabaseTests
    {
        public DatabaseTests()
        {
            TemplateDb.Fresh();
        }

        [Fact]
        public void InitSelectWriteThenRead()
        {
            CSettingLogic logic = new CSettingLogic();
            stInitSelect read = new stInitSelect();

            // テンプレートの既定値 (ProgramBase.DEFAULT_INIT_*)
            Assert.True(logic.ReadInitSelect(ref read), logic.ErrorMessage);
            Assert.Equal("TS-500B", read.MachineName);
            Assert.Equal("192.168.0.100", read.IpAdr);
            Assert.Equal(55100, read.Port);
            Assert.Equal(ActionMode.TS500B_Basic, read.ActMode);

            stInitSelect write = new stInitSelect
            {
                MachineName = "本庁舎",
                DataName = "テスト",
                IpAdr = "127.0.0.1",
                Port = 55200,
                ActMode = ActionMode.TS500B_Select,
                ScheduleUse = true
            };
            Assert.True(new CSettingLogic().WriteInitSelect(write));

            read = new stInitSelect();
            Assert.True(new CSettingLogic().ReadInitSelect(ref read));
            Assert.Equal("本庁舎", read.MachineName);
            Assert.Equal("テスト", read.DataName);
            Assert.Equal("127.0.0.1", read.IpAdr);
            Assert.Equal(55200, read.Port);
            Assert.Equal(ActionMode.TS500B_Select, read.ActMode);
            Assert.True(read.ScheduleUse);
        }

        [Fact]
        public void HolidayUpdateDeletesAndInserts()
        {
            CHolidayEditLogic logic = new CHolidayEditLogic();
            T_HOLIDAY original = new T_HOLIDAY { Category = (int)HolidayCategory.SETTING, Month = 8, Day = 11, Name = "山の日" };
            T_HOLIDAY target = new T_HOLIDAY { Category = (int)HolidayCategory.SETTING, Month = 8, Day = 12, Name = "創立記念日" };

            Assert.True(logic.UpdateHoliday(original, target));

            List<T_HOLIDAY> holidays;
            Assert.True(new CDbTable_Holiday().ReadHolidayTbl(out holidays));
            T_HOLIDAY august = Assert.Single(holidays, x => x.Category == (int)HolidayCategory.SETTING && x.Month == 8);
            Assert.Equal(12, august.Day);
            Assert.Equal("創立記念日", august.Name);
            // デフォルト (Category 1) はそのまま
            Assert.Contains(holidays, x => x.Category == (int)HolidayCategory.DEFAULT && x.Month == 8 && x.Day == 11);
        }

        [Fact]
        public void HolidayWriteRollsBackOnError()
        {
            CDbTable_Holiday table = new CDbTable_Holiday();
            List<T_HOLIDAY> before;
            Assert.True(table.ReadHolidayTbl(out before));

            // 全削除のあと同じキーを 2 回挿入 → 失敗してロールバック (削除も取り消される)
            T_HOLIDAY row = new T_HOLIDAY { Category = 2, Month = 6, Day = 1, Name = "重複" };
            Assert.False(table.WritHolidayTbl(new List<T_HOLIDAY> { row, row }));

            List<T_HOLIDAY> after;
            Assert.True(table.ReadHolidayTbl(out after));
            Assert.Equal(before.Count, after.Count);
            Assert.DoesNotContain(after, x => x.Month == 6 && x.Day == 1);
        }

        [Fact]
        public void CopiedDatabaseNeedsPassword()
        {
            // パスワードなしでは読めない (テンプレートは読める)
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.GetFullPath(ProgramBase._DataBaseFilePath)))
            {
                conn.Open();
                System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM t_Setting";
                Assert.Throws<System.Data.SQLite.SQLiteException>(() => cmd.ExecuteScalar());
            }
            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + TemplateDb.Template))
            {
                conn.Open();
                System.Data.SQLite.SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM t_Setting";
                Assert.True(Convert.ToInt32(cmd.ExecuteScalar()) > 0);
            }
        }

        [Fact]
        public void MissingDatabaseGivesFalseAndMessage()
        {
            File.Delete(Path.GetFullPath(ProgramBase._DataBaseFilePath));

            CSettingLogic logic = new CSettingLogic();
            stInitSelect read = new stInitSelect();
            Assert.False(logic.ReadInitSelect(ref read));
            Assert.False(string.IsNullOrEmpty(logic.ErrorMessage));
            // ファイルを作らない
            Assert.False(File.Exists(Path.GetFullPath(ProgramBase._DataBaseFilePath)));
        }
    }
}
