using System.Collections.Generic;
using System.Linq;
using TS_500PC.Entities;

namespace TS_500PC.Logic
{
    /// <summary>
    /// 繰上げ応答の判定ロジック (本体から取得したスケジュールを検索する)
    /// </summary>
    public class CMoveUpPatternListLogic
    {
        /// <summary>
        /// 指定日のグループ1～10のパターン番号 (カレンダーが無いグループは0)
        /// </summary>
        public int[] GetPatternByGroup(List<T_CALENDAR> CalendarList, int Year, int Month, int Day)
        {
            int[] Pattern = new int[10];
            foreach (T_CALENDAR Calendar in CalendarList.Where(x => x.Year == Year && x.Month == Month && x.Day == Day && x.GroupId >= 1 && x.GroupId <= 10))
            {
                Pattern[Calendar.GroupId - 1] = Calendar.PatternId;
            }
            return Pattern;
        }

        /// <summary>
        /// グループのパターン情報 (無ければ名称なしのパターン)
        /// </summary>
        public T_DAYPATTERN GetPattern(List<T_DAYPATTERN> DayPatternList, int GroupId, int PatternId)
        {
            return DayPatternList.FirstOrDefault(x => x.GroupId == GroupId && x.PatternId == PatternId)
                ?? new T_DAYPATTERN() { GroupId = GroupId, PatternId = PatternId, PatternName = string.Empty };
        }

        /// <summary>
        /// グループ・パターンのステップ (開始時刻順)
        /// </summary>
        public IEnumerable<T_DAYSTEP> GetDayStepInfo(List<T_DAYSTEP> DayStepList, int GroupId, int PatternId)
        {
            return DayStepList.Where(x => x.GroupId == GroupId && x.PatternId == PatternId).OrderBy(x => x.StartHour * 60 + x.StartMinute).ToList();
        }

        /// <summary>
        /// 指定時刻より後に始まる最初のステップ (無ければ null)
        /// </summary>
        public T_DAYSTEP GetNextStep(int GroupId, int Hour, int Minute, List<T_DAYSTEP> DayStepList)
        {
            return DayStepList.Where(x => x.GroupId == GroupId && x.StartHour * 60 + x.StartMinute > Hour * 60 + Minute)
                .OrderBy(x => x.StartHour * 60 + x.StartMinute).FirstOrDefault();
        }

        /// <summary>
        /// 指定時刻に案内中のメッセージチャネル (最初のステップより前は0:停止)
        /// </summary>
        public int GetCurrentMessage(int GroupId, int Hour, int Minute, List<T_DAYSTEP> DayStepList)
        {
            T_DAYSTEP Step = DayStepList.Where(x => x.GroupId == GroupId && x.StartHour * 60 + x.StartMinute <= Hour * 60 + Minute)
                .OrderBy(x => x.StartHour * 60 + x.StartMinute).LastOrDefault();
            return Step == null ? 0 : Step.MessageChannel;
        }
    }
}
