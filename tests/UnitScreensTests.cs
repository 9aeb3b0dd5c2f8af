using System.Collections.Generic;
using TS_500PC.Entities;
using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class UnitScreensTests
    {
        [Fact]
        public void MoveUpNextStepAndCurrentMessageRules()
        {
            // グループ1 本日のパターン3: 0:00 停止 / 9:00 ch5 / 17:00 停止
            List<T_DAYSTEP> steps = new List<T_DAYSTEP>
            {
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 17, StartMinute = 0, MessageChannel = 0 },
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 9, StartMinute = 0, MessageChannel = 5 },
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 0, StartMinute = 0, MessageChannel = 0 },
                new T_DAYSTEP { GroupId = 2, PatternId = 1, StartHour = 8, StartMinute = 0, MessageChannel = 7 },
            };
            CMoveUpPatternListLogic logic = new CMoveUpPatternListLogic();

            // 本日のパターンとそのステップ
            int[] today = logic.GetPatternByGroup(new List<T_CALENDAR>
            {
                new T_CALENDAR { GroupId = 1, Year = 2026, Month = 12, Day = 10, PatternId = 3 },
                new T_CALENDAR { GroupId = 1, Year = 2026, Month = 12, Day = 11, PatternId = 4 },
            }, 2026, 12, 10);
            Assert.Equal(new[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, today);
            List<T_DAYSTEP> day = new List<T_DAYSTEP>(logic.GetDayStepInfo(steps, 1, today[0]));
            Assert.Equal(new[] { 0, 9, 17 }, day.ConvertAll(x => x.StartHour));

            // 最初の案内の前 (8:30): 案内なし、次は 9:00
            Assert.Equal(0, logic.GetCurrentMessage(1, 8, 30, day));
            Assert.Equal(9, logic.GetNextStep(1, 8, 30, day).StartHour);
            // 案内の間 (10:00): ch5 案内中、次は 17:00
            Assert.Equal(5, logic.GetCurrentMessage(1, 10, 0, day));
            Assert.Equal(17, logic.GetNextStep(1, 10, 0, day).StartHour);
            // ちょうど開始時刻はそのステップ
            Assert.Equal(5, logic.GetCurrentMessage(1, 9, 0, day));
            // 最後のステップの後 (18:00): 停止、次のステップなし
            Assert.Equal(0, logic.GetCurrentMessage(1, 18, 0, day));
            Assert.Null(logic.GetNextStep(1, 18, 0, day));

            // パターンが無いグループは名称なしのパターン
            Assert.Equal(0, logic.GetPattern(new List<T_DAYPATTERN>(), 2, 0).PatternId);
        }
    }
}
