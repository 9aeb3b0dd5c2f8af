/*
 * Combines the columns of a t_Line row with a GroupName, a MessageChannelId like the one on
 * t_Group, and a MessageChannelName like the one on t_Message. One object therefore carries a
 * line's settings together with its group and channel names. The class has no Table attribute, so
 * it names no table of its own. Four members are marked as key: LineId, UseFlag, GroupName and
 * MessageChannelName.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// The settings from LineId through BusyToneCheck repeat T_LINE's mapping column for column. A
    /// column change made in T_LINE has to be made here as well to keep the two classes in step.
    /// </summary>
    public class T_LINEGROUP
    {
        /// <summary>
        /// 回線No
        /// </summary>
        [Column(Name = "LineId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineId { get; set; }

        /// <summary>
        /// As in T_LINE, UseFlag joins LineId in the key, so the same line may appear once for each
        /// UseFlag value.
        /// </summary>
        [Column(Name = "UseFlag", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int UseFlag { get; set; }

        /// <summary>
        /// グループ
        /// </summary>
        [Column(Name = "GroupId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int GroupId { get; set; }

        /// <summary>
        /// 回線種別
        /// </summary>
        [Column(Name = "LineType", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineType { get; set; }

        /// <summary>
        /// アラーム時の呼出開始時刻
        /// </summary>
        [Column(Name = "BellOnTime", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOnTime { get; set; }

        /// <summary>
        /// アラーム時の呼出停止時刻
        /// </summary>
        [Column(Name = "BellOffTime", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOffTime { get; set; }

        /// <summary>
        /// 訓練放送確立時間監視時間
        /// </summary>
        [Column(Name = "BellNoFixTime", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellNoFixTime { get; set; }

        /// <summary>
        /// 短時間ダイヤル着信状態(秒)
        /// </summary>
        [Column(Name = "DialActiveGuard", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DialActiveGuard { get; set; }

        /// <summary>
        /// 外線着信後のパラテルダイヤル追加時間
        /// </summary>
        [Column(Name = "ParaTel", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParaTel { get; set; }

        /// <summary>
        /// パラテル時のダイヤルパルス間時間
        /// </summary>
        [Column(Name = "ParaTelDeley", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParaTelDeley { get; set; }

        /// <summary>
        /// 放送終了時の終話パルス送出時間
        /// </summary>
        [Column(Name = "TalkEndDeley", DbType = "INT NOT NULL", CanBeNull = false)]
        public int TalkEndDeley { get; set; }

        /// <summary>
        /// 音声メッセージ開始タイミング
        /// </summary>
        [Column(Name = "MessageDeley", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageDeley { get; set; }

        /// <summary>
        /// CPC検出方法
        /// </summary>
        [Column(Name = "Cpc", DbType = "INT NOT NULL", CanBeNull = false)]
        public int Cpc { get; set; }

        /// <summary>
        /// CPC切断期間
        /// </summary>
        [Column(Name = "CpcTime", DbType = "INT NOT NULL", CanBeNull = false)]
        public int CpcTime { get; set; }

        /// <summary>
        /// ビジー検出方法
        /// </summary>
        [Column(Name = "BusyDetectMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyDetectMethod { get; set; }

        /// <summary>
        /// ビジー判定時間
        /// </summary>
        [Column(Name = "BusyOnDeley", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyOnDeley { get; set; }

        /// <summary>
        /// ビジー継続時間
        /// </summary>
        [Column(Name = "BusyOffDeley", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyOffDeley { get; set; }

        /// <summary>
        /// ビジー連続検出回数
        /// </summary>
        [Column(Name = "BusyJudgCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyJudgCount { get; set; }

        /// <summary>
        /// ビジー検出周波数
        /// </summary>
        [Column(Name = "BusyDetectFreq", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyDetectFreq { get; set; }

        /// <summary>
        /// ビジーエコーキャンセル
        /// </summary>
        [Column(Name = "BusyEchoCancel", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyEchoCancel { get; set; }

        /// <summary>
        /// 切断確認方法
        /// </summary>
        [Column(Name = "DisconnectCheck", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DisconnectCheck { get; set; }

        /// <summary>
        /// 回線検出判定値
        /// </summary>
        [Column(Name = "LineLevel", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineLevel { get; set; }

        /// <summary>
        /// BellCount, like the rest of the copied settings, is an INT NOT NULL column read as a
        /// plain int.
        /// </summary>
        [Column(Name = "BellCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellCount { get; set; }

        /// <summary>
        /// 逆電圧判定
        /// </summary>
        [Column(Name = "ReverseCheck", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ReverseCheck { get; set; }

        /// <summary>
        /// BusyToneCheck is the last column shared with T_LINE; the members after it hold group and
        /// channel data.
        /// </summary>
        [Column(Name = "BusyToneCheck", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneCheck { get; set; }

        /// <summary>
        /// グループ名
        /// </summary>
        [Column(Name = "GroupName", IsPrimaryKey = true, DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// チャンネルID
        /// </summary>
        [Column(Name = "MessageChannelId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageChannelId { get; set; }

        /// <summary>
        /// MessageChannelName is a key member while MessageChannelId is not, so two rows that
        /// differ only in channel name count as distinct entities.
        /// </summary>
        [Column(Name = "MessageChannelName", IsPrimaryKey = true, DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string MessageChannelName { get; set; }


        /// <summary>
        /// Parameterless constructor, so an instance can be built before its properties are filled
        /// from a query result.
        /// </summary>
        public T_LINEGROUP(){}
    }
}
