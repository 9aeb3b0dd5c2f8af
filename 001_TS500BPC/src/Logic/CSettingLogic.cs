/*
 * Maps groups of Section/KeyName rows in the system setting table to and from the program's
 * settings structs: auto-totaling, startup selection, security (a master password and two users),
 * general settings and the B settings. Each group has a fixed template list whose positions are
 * named by the INDEX_ constants. A Read method copies its template, has
 * CDbTable_Setting.ReadSystemSetting fill the copy, then takes KeyValue strings out by position. A
 * Write method fills a copy by the same positions and passes it to WriteSystemSetting. Failures
 * return false and keep the table's message for ErrorMessage; the Update methods copy structs into
 * the static ProgramBase copies.
 */
using System;
using System.Collections.Generic;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;

namespace TS_500PC.Logic
{
    public class CSettingLogic
    {
        /// <summary>
        /// Template for the five AutoAccount keys used by ReadAutoAccount and WriteAutoAccount.
        /// Values are fetched purely by position, so the entry order must stay in step with
        /// INDEX_AUTO_ACCOUNT through INDEX_AUTO_START_MINUTE. Every entry starts with an empty
        /// KeyValue, since it is built by the two-argument MakeSettingItem.
        /// </summary>
        private readonly List<T_SETTING> READ_LIST_ACCOUNT_AUTO = new List<T_SETTING>
        {
            MakeSettingItem("AutoAccount", "AutoAccount"),
            MakeSettingItem("AutoAccount", "AutoStartMode"),
            MakeSettingItem("AutoAccount", "AutoStartWeek"),
            MakeSettingItem("AutoAccount", "AutoStartTimeHour"),
            MakeSettingItem("AutoAccount", "AutoStartTimeMinute")
        };

        /// <summary>
        /// Positions in READ_LIST_ACCOUNT_AUTO. Moving or inserting an entry in that list means
        /// renumbering these, or a value lands in the wrong field without any error.
        /// </summary>
        private const int INDEX_AUTO_ACCOUNT = 0;
        private const int INDEX_AUTO_START_MODE = 1;
        private const int INDEX_AUTO_START_WEEK = 2;
        private const int INDEX_AUTO_START_HOUR = 3;
        private const int INDEX_AUTO_START_MINUTE = 4;

        /// <summary>
        /// Template for ReadInitSelect and WriteInitSelect, mixing the Base and Network sections in
        /// one list. Base/Mode sits at 4 and Base/Timer at 5, after the two Network keys.
        /// </summary>
        private readonly List<T_SETTING> READ_LIST_INIT_SELECT = new List<T_SETTING>
        {
            MakeSettingItem("Base", "MachineName"),
            MakeSettingItem("Base", "DataName"),
            MakeSettingItem("Network", "IpAddress"),
            MakeSettingItem("Network", "ControlPort"),
            MakeSettingItem("Base", "Mode"),
            MakeSettingItem("Base", "Timer")
        };

        /// <summary>
        /// Positions in READ_LIST_INIT_SELECT. INDEX_ACT_MODE picks Base/Mode, and
        /// INDEX_SHEDULE_USE picks Base/Timer, whose value "1" is read as ScheduleUse being on.
        /// </summary>
        private const int INDEX_MACHINE_NAME = 0;
        private const int INDEX_DATA_NAME = 1;
        private const int INDEX_IP_ADDRESS = 2;
        private const int INDEX_IP_PORTNO = 3;
        private const int INDEX_ACT_MODE = 4;
        private const int INDEX_SHEDULE_USE = 5;

        // セキュリティメモリ定義の部分
        private string _ErrorMessage = string.Empty;

        /// <summary>
        /// Template for ReadSequrity and WriteSequrity with 44 entries: 8 Security keys, then a
        /// 16-key User1 block, a 16-key User2 block, and finally Auth12 and Auth13 for User1 and
        /// then for User2. Because those four sit at the end rather than inside each user's block,
        /// their index constants run from 40 to 43 after all of User2's.
        /// </summary>
        private readonly List<T_SETTING> READ_LIST_SEQQURITY = new List<T_SETTING>
        {
            MakeSettingItem("Security", "PasswordUse"),
            MakeSettingItem("Security", "Password"),
            MakeSettingItem("Security", "PasswordCheck"),
            MakeSettingItem("Security", "StartTime"),
            MakeSettingItem("Security", "EndTime"),
            MakeSettingItem("Security", "LogoffTime"),
            MakeSettingItem("Security", "PasswordLimit"),
            MakeSettingItem("Security", "PasswordPeriod"),
            MakeSettingItem("User1", "UserUse"),
            MakeSettingItem("User1", "Password"),
            MakeSettingItem("User1", "PasswordCheck"),
            MakeSettingItem("User1", "StartTime"),
            MakeSettingItem("User1", "EndTime"),
            MakeSettingItem("User1", "Auth1"),
            MakeSettingItem("User1", "Auth2"),
            MakeSettingItem("User1", "Auth3"),
            MakeSettingItem("User1", "Auth4"),
            MakeSettingItem("User1", "Auth5"),
            MakeSettingItem("User1", "Auth6"),
            MakeSettingItem("User1", "Auth7"),
            MakeSettingItem("User1", "Auth8"),
            MakeSettingItem("User1", "Auth9"),
            MakeSettingItem("User1", "Auth10"),
            MakeSettingItem("User1", "Auth11"),
            MakeSettingItem("User2", "UserUse"),
            MakeSettingItem("User2", "Password"),
            MakeSettingItem("User2", "PasswordCheck"),
            MakeSettingItem("User2", "StartTime"),
            MakeSettingItem("User2", "EndTime"),
            MakeSettingItem("User2", "Auth1"),
            MakeSettingItem("User2", "Auth2"),
            MakeSettingItem("User2", "Auth3"),
            MakeSettingItem("User2", "Auth4"),
            MakeSettingItem("User2", "Auth5"),
            MakeSettingItem("User2", "Auth6"),
            MakeSettingItem("User2", "Auth7"),
            MakeSettingItem("User2", "Auth8"),
            MakeSettingItem("User2", "Auth9"),
            MakeSettingItem("User2", "Auth10"),
            MakeSettingItem("User2", "Auth11"),
            MakeSettingItem("User1", "Auth12"),
            MakeSettingItem("User1", "Auth13"),
            MakeSettingItem("User2", "Auth12"),
            MakeSettingItem("User2", "Auth13")
        };

        /// <summary>
        /// Positions in READ_LIST_SEQQURITY. The Security section's StartTime and EndTime are the
        /// master password period. Each user block begins with UserUse at INDEX_USER1 (8) or
        /// INDEX_USER2 (24), followed by Password, PasswordCheck, StartTime and EndTime, so Auth n
        /// lies at block start + 4 + n; for example User2 Auth5 is 24 + 4 + 5 = 33.
        /// </summary>
        private const int INDEX_PASSWORD_USE = 0;
        private const int INDEX_MASTER_PASSWORD = 1;
        private const int INDEX_MASTER_PASSWORD_CHECK = 2;
        private const int INDEX_MASTER_PASSWORD_PERIOD_START_TIME = 3;
        private const int INDEX_MASTER_PASSWORD_PERIOD_END_TIME = 4;
        private const int INDEX_LOGOFF_TIME = 5;
        private const int INDEX_PASSWORD_LIMIT = 6;
        private const int INDEX_PASSWORD_PERIOD = 7;
        /// <summary>
        /// User1 block, positions 8 to 23; stUser[0] is read from and written to these.
        /// </summary>
        private const int INDEX_USER1 = 8;
        private const int INDEX_USER1_PASSWORD = 9;
        private const int INDEX_USER1_PASSWORD_CHECK = 10;
        private const int INDEX_USER1_PASSWORD_PERIOD_START_TIME = 11;
        private const int INDEX_USER1_PASSWORD_PERIOD_END_TIME = 12;
        private const int INDEX_USER1_AUTH1 = 13;
        private const int INDEX_USER1_AUTH2 = 14;
        private const int INDEX_USER1_AUTH3 = 15;
        private const int INDEX_USER1_AUTH4 = 16;
        private const int INDEX_USER1_AUTH5 = 17;
        private const int INDEX_USER1_AUTH6 = 18;
        private const int INDEX_USER1_AUTH7 = 19;
        private const int INDEX_USER1_AUTH8 = 20;
        private const int INDEX_USER1_AUTH9 = 21;
        private const int INDEX_USER1_AUTH10 = 22;
        private const int INDEX_USER1_AUTH11 = 23;
        /// <summary>
        /// User2 block, positions 24 to 39; stUser[1] is read from and written to these.
        /// </summary>
        private const int INDEX_USER2 = 24;
        private const int INDEX_USER2_PASSWORD = 25;
        private const int INDEX_USER2_PASSWORD_CHECK = 26;
        private const int INDEX_USER2_PASSWORD_PERIOD_START_TIME = 27;
        private const int INDEX_USER2_PASSWORD_PERIOD_END_TIME = 28;
        private const int INDEX_USER2_AUTH1 = 29;
        private const int INDEX_USER2_AUTH2 = 30;
        private const int INDEX_USER2_AUTH3 = 31;
        private const int INDEX_USER2_AUTH4 = 32;
        private const int INDEX_USER2_AUTH5 = 33;
        private const int INDEX_USER2_AUTH6 = 34;
        private const int INDEX_USER2_AUTH7 = 35;
        private const int INDEX_USER2_AUTH8 = 36;
        private const int INDEX_USER2_AUTH9 = 37;
        private const int INDEX_USER2_AUTH10 = 38;
        private const int INDEX_USER2_AUTH11 = 39;
        /// <summary>
        /// Auth12 and Auth13 follow the whole User2 block, matching the last four template entries
        /// in the order User1 Auth12, User1 Auth13, User2 Auth12, User2 Auth13.
        /// </summary>
        private const int INDEX_USER1_AUTH12 = 40;
        private const int INDEX_USER1_AUTH13 = 41;
        private const int INDEX_USER2_AUTH12 = 42;
        private const int INDEX_USER2_AUTH13 = 43;


        // 設定メモリ定義の部分
        private readonly List<T_SETTING> READ_LIST_SETTING = new List<T_SETTING>
        {
            MakeSettingItem("Base", "ReservationTime"),
            MakeSettingItem("Base", "DisconnectCheck"),
            MakeSettingItem("Base", "MessageTime"),
            MakeSettingItem("Base", "PreMessage"),
            MakeSettingItem("Account", "TimeAccount"),
            MakeSettingItem("Account", "DayAccount"),
            MakeSettingItem("Account", "WeekAccount"),
            MakeSettingItem("Account", "MonthAccount"),
            MakeSettingItem("Account", "Overwrite"),
            MakeSettingItem("TimeCorrection", "CorrectionWay"),
            MakeSettingItem("TimeCorrection", "MakeTime"),
            MakeSettingItem("TimeCorrection", "NtpIpAddress"),
            MakeSettingItem("TimeCorrection", "NtpHour"),
            MakeSettingItem("TimeCorrection", "NtpMinute"),
            MakeSettingItem("Snmp", "SnmpTrap"),
            MakeSettingItem("Snmp", "TrapIpAddress1"),
            MakeSettingItem("Snmp", "TrapIpAddress2"),
            MakeSettingItem("Snmp", "TrapPort"),
            MakeSettingItem("Snmp", "PollingPort"),
            MakeSettingItem("Snmp", "Community"),
            MakeSettingItem("BaseBF", "PauseTime")
        };

        /// <summary>
        /// Positions in READ_LIST_SETTING, whose 21 entries run from Base/ReservationTime at 0 to
        /// BaseBF/PauseTime at 20. ReadSetting and WriteSetting use INDEX_RESERVATION_TIME through
        /// INDEX_COMMUNITY, plus INDEX_B_PAUSE_TIME for the last entry.
        /// </summary>
        private const int INDEX_RESERVATION_TIME = 0;
        private const int INDEX_DISCONECT_CHECK = 1;
        private const int INDEX_MESSAGE_TIME = 2;
        private const int INDEX_PREMESSAGE = 3;
        /// <summary>
        /// The Account group, four totaling flags plus Overwrite; all five are passed through as
        /// raw strings in both directions.
        /// </summary>
        private const int INDEX_TIME_ACCOUNT = 4;
        private const int INDEX_DAY_ACCOUNT = 5;
        private const int INDEX_WEEK_ACCOUNT = 6;
        private const int INDEX_MONTH_ACCOUNT = 7;
        private const int INDEX_OVERWRITE = 8;
        /// <summary>
        /// The TimeCorrection group. Apart from the two SNMP ports, NtpHour and NtpMinute are the
        /// only values here that ReadSetting parses as integers.
        /// </summary>
        private const int INDEX_CORRECTION_WAY = 9;
        private const int INDEX_MAKE_TIME = 10;
        private const int INDEX_NTP_ADDRESS = 11;
        private const int INDEX_NTP_HOUR = 12;
        private const int INDEX_NTP_MINUTE = 13;
        private const int INDEX_SNMP_TRAP = 14;
        private const int INDEX_TRAP_IP_ADDRESS1 = 15;
        private const int INDEX_TRAP_IP_ADDRESS2 = 16;
        private const int INDEX_TRAP_PORT = 17;
        private const int INDEX_POLLING_PORT = 18;
        private const int INDEX_COMMUNITY = 19;
        private const int INDEX_END_MESSAGE_USE = 20;  // 終話メッセージ機能ＵＳＥの使用 TS-500BPC不使用
        private const int INDEX_REC_START = 21;        // 常時録音ＭＳＧの開始／終了 

        private const int INDEX_PAUSE_TIME = 22;

       /// <summary>
       /// Template for ReadBSetting and WriteBSetting with 32 BaseBF entries. The 22 named settings
       /// occupy 0 through 21, and Command1 to Command10 occupy 22 through 31. Those methods reach
       /// the Command entries by counting up from INDEX_BULK_DELETE_MIN3 + 1, not through
       /// constants.
       /// </summary>
       private readonly List<T_SETTING> READ_LIST_B_SETTING = new List<T_SETTING>
        {
            MakeSettingItem("BaseBF", "BousaiGuideTime"),
            MakeSettingItem("BaseBF", "SelectGuideUse"),
            MakeSettingItem("BaseBF", "SelectAlarmUse"),
            MakeSettingItem("BaseBF", "OperatGuideUse"),
            MakeSettingItem("BaseBF", "FastPlaybackUse"),
            MakeSettingItem("BaseBF", "BousaiRecPriority"),
            MakeSettingItem("BaseBF", "BousaiRecMethod"),
            MakeSettingItem("BaseBF", "TimeStampUse"),
            MakeSettingItem("BaseBF", "SelectSignalDigits"),
            MakeSettingItem("BaseBF", "RecCount"),
            MakeSettingItem("BaseBF", "RecStart"),
            MakeSettingItem("BaseBF", "SelectDisableStartTime"),
            MakeSettingItem("BaseBF", "SelectDisableEndTime"),
            MakeSettingItem("BaseBF", "EmergencyAllDelete"),
            MakeSettingItem("BaseBF", "DeleteTimer"),
            MakeSettingItem("BaseBF", "IndivisualDelete"),
            MakeSettingItem("BaseBF", "BulkDeleteHour1"),
            MakeSettingItem("BaseBF", "BulkDeleteMin1"),
            MakeSettingItem("BaseBF", "BulkDeleteHour2"),
            MakeSettingItem("BaseBF", "BulkDeleteMin2"),
            MakeSettingItem("BaseBF", "BulkDeleteHour3"),
            MakeSettingItem("BaseBF", "BulkDeleteMin3"),
            MakeSettingItem("BaseBF", "Command1"),
            MakeSettingItem("BaseBF", "Command2"),
            MakeSettingItem("BaseBF", "Command3"),
            MakeSettingItem("BaseBF", "Command4"),
            MakeSettingItem("BaseBF", "Command5"),
            MakeSettingItem("BaseBF", "Command6"),
            MakeSettingItem("BaseBF", "Command7"),
            MakeSettingItem("BaseBF", "Command8"),
            MakeSettingItem("BaseBF", "Command9"),
            MakeSettingItem("BaseBF", "Command10")
        };

        /// <summary>
        /// Index of BaseBF/PauseTime in READ_LIST_SETTING, where it is the last entry; ReadSetting
        /// and WriteSetting use it. It is not a position in READ_LIST_B_SETTING, where 20 is
        /// BulkDeleteHour3.
        /// </summary>
        private const int INDEX_B_PAUSE_TIME = 20;

        private const int INDEX_MF_COMMAND1 = 23;
        private const int INDEX_MF_COMMAND2 = 24;
        private const int INDEX_MF_COMMAND11 = 25;
        private const int INDEX_MF_COMMAND12 = 26;
        private const int INDEX_MF_COMMAND13 = 27;
        private const int INDEX_MF_COMMAND14 = 28;
        private const int INDEX_MF_COMMAND15 = 29;
        private const int INDEX_MF_COMMAND16 = 30;
        private const int INDEX_MF_COMMAND17 = 31;
        private const int INDEX_MF_COMMAND18 = 32;
        private const int INDEX_MF_COMMAND19 = 33;
        private const int INDEX_MF_COMMAND20 = 34;
        private const int INDEX_MF_COMMAND21 = 35;
        private const int INDEX_MF_COMMAND22 = 36;
        private const int INDEX_MF_COMMAND23 = 37;
        private const int INDEX_MF_COMMAND24 = 38;
        private const int INDEX_MF_COMMAND25 = 39;
        private const int INDEX_MF_COMMAND26 = 40;
        private const int INDEX_MF_COMMAND27 = 41;
        private const int INDEX_MF_COMMAND28 = 42;
        private const int INDEX_MF_COMMAND29 = 43;
        private const int INDEX_MF_COMMAND30 = 44;
        private const int INDEX_MF_COMMAND31 = 45;
        private const int INDEX_MF_COMMAND32 = 46;
        private const int INDEX_MF_COMMAND33 = 47;
        private const int INDEX_MF_COMMAND34 = 48;
        private const int INDEX_MF_COMMAND35 = 49;
        private const int INDEX_MF_COMMAND36 = 50;
        private const int INDEX_MF_COMMAND37 = 51;
        private const int INDEX_MF_COMMAND38 = 52;
        private const int INDEX_MF_COMMAND39 = 53;
        private const int INDEX_MF_COMMAND40 = 54;
        /// <summary>
        /// Positions in READ_LIST_B_SETTING. INDEX_B_REC_START is BaseBF/RecStart at 10.
        /// INDEX_REC_START_TIME and INDEX_REC_END_TIME point at SelectDisableStartTime and
        /// SelectDisableEndTime, which the B methods map to the fields of those names.
        /// </summary>
        private const int INDEX_BOUSAI_GUIDE_TIME = 0;
        private const int INDEX_SELECT_GUIDE_USE = 1;
        private const int INDEX_SELECT_ALARM_USE = 2;
        private const int INDEX_OPERAT_GUIDE_USE = 3;
        private const int INDEX_FAST_PLAYBACK_USE = 4;
        private const int INDEX_BOUSAI_REC_PRIORITY = 5;
        private const int INDEX_BOUSAI_REC_METHOD = 6;
        private const int INDEX_TIME_STAMP_USE = 7;
        private const int INDEX_SELECT_SIGNAL_DIGITS = 8;
        private const int INDEX_REC_COUNT = 9;
        private const int INDEX_B_REC_START = 10;
        private const int INDEX_REC_START_TIME = 11;
        private const int INDEX_REC_END_TIME = 12;
        private const int INDEX_EMERGENCY_DELETE = 13;
        private const int INDEX_DELETE_TIMER = 14;
        private const int INDEX_INDIVISUAL_DELETE = 15;
        /// <summary>
        /// Three hour/minute pairs of BulkDelete keys, each pair next to each other, from 16 to 21.
        /// </summary>
        private const int INDEX_BULK_DELETE_HOUR1 = 16;
        private const int INDEX_BULK_DELETE_MIN1 = 17;
        private const int INDEX_BULK_DELETE_HOUR2 = 18;
        private const int INDEX_BULK_DELETE_MIN2 = 19;
        private const int INDEX_BULK_DELETE_HOUR3 = 20;
        /// <summary>
        /// INDEX_BULK_DELETE_MIN3 is the last named position; the ten Command entries follow it
        /// directly. Inserting a key anywhere before them shifts all ten.
        /// </summary>
        private const int INDEX_BULK_DELETE_MIN3 = 21;

        /// <summary>
        /// 自動集計情報の読込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean ReadAutoAccount(ref stAutoAccount stVal)
        {
            // Works on a copy of the template, so the readonly field itself is never handed to
            // ReadSystemSetting, which takes the list by ref.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_ACCOUNT_AUTO);
            // A new table object per call. When one of its calls fails, its ErrorMessage is copied
            // into this object's _ErrorMessage.
            CDbTable_Setting db = new CDbTable_Setting();

            // 設定テーブル読込み
            if (!db.ReadSystemSetting(ref list))
            {
                // On failure stVal is left as the caller passed it, and the table's message is
                // kept for ErrorMessage.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // 自動集計のＩＮ
            if (list[INDEX_AUTO_ACCOUNT].KeyValue == "1")
            {
                // Only the exact string "1" turns auto-totaling on. "0", an empty value or any
                // other text reads as off.
                stVal.AutoAccount = true;
            }
            else
            {
                stVal.AutoAccount = false;
            }

            // 自動集計タイマータイプのチェック
            if (list[INDEX_AUTO_START_MODE].KeyValue == "0")
            {
                // "0" maps to Time and "1" maps to Day. Every other value falls through to Week,
                // including "2" written by WriteAutoAccount and an empty string.
                stVal.AutoStartMode = AutoAccountMode.Time;
            }
            else if (list[INDEX_AUTO_START_MODE].KeyValue == "1")
            {
                stVal.AutoStartMode = AutoAccountMode.Day;
            }
            else
            {
                stVal.AutoStartMode = AutoAccountMode.Week;
            }

            // 自動集計開始時間・曜日ＯＩメモリ取込み
            stVal.AutoStartWeek = int.Parse(list[INDEX_AUTO_START_WEEK].KeyValue);
            // These int.Parse calls, like the one for AutoStartWeek above, throw FormatException
            // on an empty or non-numeric value instead of returning false. By then AutoAccount and
            // AutoStartMode are already set in stVal. Week, hour and minute are taken as stored,
            // with no range check.
            stVal.AutoStartTimeHour = int.Parse(list[INDEX_AUTO_START_HOUR].KeyValue);
            stVal.AutoStartTimeMinute = int.Parse(list[INDEX_AUTO_START_MINUTE].KeyValue);

            // Reached only after all five values were read and the three numbers parsed.
            return true;
        }

        /// <summary>
        /// 自動集計情報の書込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean WriteAutoAccount(stAutoAccount stVal)
        {
            // There is no read first, so all five keys are written from stVal. Each template entry
            // gets its KeyValue filled below before WriteSystemSetting is called.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_ACCOUNT_AUTO);
            CDbTable_Setting db = new CDbTable_Setting();

            // 自動集計のＯＩ
            if (stVal.AutoAccount)
            {
                // Stored as "1" or "0", the form ReadAutoAccount tests for.
                list[INDEX_AUTO_ACCOUNT].KeyValue = "1";
            }
            else
            {
                list[INDEX_AUTO_ACCOUNT].KeyValue = "0";
            }

            // 自動集計タイマータイプ
            if (stVal.AutoStartMode == AutoAccountMode.Time)
            {
                // Mirrors ReadAutoAccount: Time is stored as "0", Day as "1", and anything else as
                // "2", which reads back as Week.
                list[INDEX_AUTO_START_MODE].KeyValue = "0";
            }
            else if (stVal.AutoStartMode == AutoAccountMode.Day)
            {
                list[INDEX_AUTO_START_MODE].KeyValue = "1";
            }
            else
            {
                list[INDEX_AUTO_START_MODE].KeyValue = "2";
            }

            // 自動集計開始日・時間の設定
            list[INDEX_AUTO_START_WEEK].KeyValue = stVal.AutoStartWeek.ToString();
            // Stored as decimal text so that int.Parse in ReadAutoAccount can read the values
            // back; for example, hour 7 is saved as "7".
            list[INDEX_AUTO_START_HOUR].KeyValue = stVal.AutoStartTimeHour.ToString();
            list[INDEX_AUTO_START_MINUTE].KeyValue = stVal.AutoStartTimeMinute.ToString();

            // 設定テーブル書込み
            if (!db.WriteSystemSetting(list))
            {
                // On failure returns false, with the table's message available through
                // ErrorMessage.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // true means WriteSystemSetting accepted all five rows.
            return true;
        }

        /// <summary>
        /// 起動時情報の読込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean ReadInitSelect(ref stInitSelect stVal)
        {
            // Same pattern as ReadAutoAccount: fill a copy of the template, then read it by
            // position.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_INIT_SELECT);
            CDbTable_Setting db = new CDbTable_Setting();

            if (!db.ReadSystemSetting(ref list))
            {
                // On failure stVal is unchanged and the message is kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // 各種設定データをメモリへ
            stVal.MachineName = list[INDEX_MACHINE_NAME].KeyValue;
            stVal.DataName = list[INDEX_DATA_NAME].KeyValue;
            stVal.IpAdr = list[INDEX_IP_ADDRESS].KeyValue;
            // Port is parsed with int.Parse, so a missing or non-numeric ControlPort throws, after
            // the three strings before it have already been copied unchanged.
            stVal.Port = int.Parse(list[INDEX_IP_PORTNO].KeyValue);

            // Mode codes "1" to "5" select the five named modes. Any other value, such as "0" or
            // an empty string, gives TS500_Basic.
            if (list[INDEX_ACT_MODE].KeyValue == "1")
            {
                stVal.ActMode = ActionMode.TS500_ExtSound;
            }
            else if (list[INDEX_ACT_MODE].KeyValue == "2")
            {
                stVal.ActMode = ActionMode.TS500F_Basic;
            }
            else if (list[INDEX_ACT_MODE].KeyValue == "3")
            {
                stVal.ActMode = ActionMode.TS500F_Select;
            }
            else if (list[INDEX_ACT_MODE].KeyValue == "4")
            {
                stVal.ActMode = ActionMode.TS500B_Basic;
            }
            else if (list[INDEX_ACT_MODE].KeyValue == "5")
            {
                stVal.ActMode = ActionMode.TS500B_Select;
            }
            else
            {
                stVal.ActMode = ActionMode.TS500_Basic;
            }

            // Base/Timer "1" turns ScheduleUse on; anything else turns it off.
            if (list[INDEX_SHEDULE_USE].KeyValue == "1")
            {
                stVal.ScheduleUse = true;
            }
            else
            {
                stVal.ScheduleUse = false;
            }

            // true means all six keys were read and the port parsed.
            return true;
        }

        /// <summary>
        /// 起動時情報の書込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean WriteInitSelect(stInitSelect stVal)
        {
            // Starts from the template with no prior read, so all six keys are written from stVal.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_INIT_SELECT);
            CDbTable_Setting db = new CDbTable_Setting();

            // 各種情報をウィンドウの内容から設定テーブルレコードへ
            list[INDEX_MACHINE_NAME].KeyValue = stVal.MachineName;
            list[INDEX_DATA_NAME].KeyValue = stVal.DataName;
            list[INDEX_IP_ADDRESS].KeyValue = stVal.IpAdr;
            // The port is saved as decimal text, which ReadInitSelect reads back with int.Parse.
            list[INDEX_IP_PORTNO].KeyValue = stVal.Port.ToString();

            // Inverse of the ReadInitSelect mapping. The checks come in a different order but use
            // the same codes, so ExtSound gives "1", F_Basic "2", F_Select "3", B_Basic "4" and
            // B_Select "5". TS500_Basic and any mode not listed here are stored as "0".
            if (stVal.ActMode == ActionMode.TS500_ExtSound)
            {
                list[INDEX_ACT_MODE].KeyValue = "1";
            }
            else if (stVal.ActMode == ActionMode.TS500B_Basic)
            {
                list[INDEX_ACT_MODE].KeyValue = "4";
            }
            else if (stVal.ActMode == ActionMode.TS500B_Select)
            {
                list[INDEX_ACT_MODE].KeyValue = "5";
            }
            else if (stVal.ActMode == ActionMode.TS500F_Basic)
            {
                list[INDEX_ACT_MODE].KeyValue = "2";
            }
            else if (stVal.ActMode == ActionMode.TS500F_Select)
            {
                list[INDEX_ACT_MODE].KeyValue = "3";
            }
            else
            {
                list[INDEX_ACT_MODE].KeyValue = "0";
            }

            if (stVal.ScheduleUse)
            {
                // ScheduleUse is saved under Base/Timer as "1" or "0", matching the test in
                // ReadInitSelect.
                list[INDEX_SHEDULE_USE].KeyValue = "1";
            }
            else
            {
                list[INDEX_SHEDULE_USE].KeyValue = "0";
            }

            // 設定テーブル更新
            if (!db.WriteSystemSetting(list))
            {
                // On failure returns false, with the table's message kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラーメッセージの取得
        /// </summary>
        public String ErrorMessage
        {
            // Returns the message from the most recent failed table call. No method shown clears
            // it on success, so after a later success it can still hold an older error.
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// Static because the template lists call it from instance field initializers, which cannot
        /// reference instance members. Each item it builds starts with an empty KeyValue.
        /// </summary>
        private static T_SETTING MakeSettingItem(string section, string key)
        {
            return MakeSettingItem(section, key, string.Empty);
        }

        private static T_SETTING MakeSettingItem(string section, string key, string value)
        {
            // Section and KeyName identify the row in the setting table; KeyValue carries the data
            // being read or written.
            return new T_SETTING{ Section = section, KeyName = key, KeyValue = value };
        }

        #region "セキュリティ情報処理部分"

        /// <summary>
        /// セキュリティ情報の読込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean ReadSequrity(ref stSequrity stVal)
        {
            // Copy of the 44-entry security template, filled by ReadSystemSetting.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_SEQQURITY);
            CDbTable_Setting db = new CDbTable_Setting();
            
            if (!db.ReadSystemSetting(ref list))
            {
                // On failure stVal is unchanged and the message is kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // マスタパスワード データ取込
            stVal.PassUse = list[INDEX_PASSWORD_USE].KeyValue;
            // Every security value, including the passwords, is kept as the raw string from the
            // table with no parsing, so empty or malformed values pass straight into stVal.
            stVal.Pass = list[INDEX_MASTER_PASSWORD].KeyValue;
            stVal.PassCheck = list[INDEX_MASTER_PASSWORD_CHECK].KeyValue;
            stVal.PassPeriodStartTime = list[INDEX_MASTER_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.PassPeriodEndTime = list[INDEX_MASTER_PASSWORD_PERIOD_END_TIME].KeyValue;
            stVal.LogoffTime = list[INDEX_LOGOFF_TIME].KeyValue;
            stVal.PassLimit = list[INDEX_PASSWORD_LIMIT].KeyValue;
            stVal.PassPeriod = list[INDEX_PASSWORD_PERIOD].KeyValue;
            stVal.PassPeriodStartTime = list[INDEX_MASTER_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.PassPeriodEndTime = list[INDEX_MASTER_PASSWORD_PERIOD_END_TIME].KeyValue;

            // ユーザパスワード データ取込
            stVal.stUser[0].UserUse = list[INDEX_USER1].KeyValue;
            // Both stUser[0] and stUser[1] are written, so stVal.stUser must already have elements
            // at 0 and 1. stUser[0] is taken from the User1 block at 8 to 23.
            stVal.stUser[0].Pass = list[INDEX_USER1_PASSWORD].KeyValue;
            stVal.stUser[0].PassCheck = list[INDEX_USER1_PASSWORD_CHECK].KeyValue;
            stVal.stUser[0].PassPeriodStartTime = list[INDEX_USER1_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.stUser[0].PassPeriodEndTime = list[INDEX_USER1_PASSWORD_PERIOD_END_TIME].KeyValue;
            stVal.stUser[0].Auth1 = list[INDEX_USER1_AUTH1].KeyValue;
            stVal.stUser[0].Auth2 = list[INDEX_USER1_AUTH2].KeyValue;
            stVal.stUser[0].Auth3 = list[INDEX_USER1_AUTH3].KeyValue;
            stVal.stUser[0].Auth4 = list[INDEX_USER1_AUTH4].KeyValue;
            stVal.stUser[0].Auth5 = list[INDEX_USER1_AUTH5].KeyValue;
            stVal.stUser[0].Auth6 = list[INDEX_USER1_AUTH6].KeyValue;
            stVal.stUser[0].Auth7 = list[INDEX_USER1_AUTH7].KeyValue;
            stVal.stUser[0].Auth8  = list[INDEX_USER1_AUTH8].KeyValue;
            stVal.stUser[0].Auth9  = list[INDEX_USER1_AUTH9].KeyValue;
            stVal.stUser[0].Auth10 = list[INDEX_USER1_AUTH10].KeyValue;
            stVal.stUser[0].Auth11 = list[INDEX_USER1_AUTH11].KeyValue;

            // ユーザ２のデータ取込
            stVal.stUser[1].UserUse = list[INDEX_USER2].KeyValue;
            // stUser[1] is taken from the User2 block at 24 to 39, with the same field order as
            // User1.
            stVal.stUser[1].Pass = list[INDEX_USER2_PASSWORD].KeyValue;
            stVal.stUser[1].PassCheck = list[INDEX_USER2_PASSWORD_CHECK].KeyValue;
            stVal.stUser[1].PassPeriodStartTime = list[INDEX_USER2_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.stUser[1].PassPeriodEndTime = list[INDEX_USER2_PASSWORD_PERIOD_END_TIME].KeyValue;
            stVal.stUser[1].Auth1 = list[INDEX_USER2_AUTH1].KeyValue;
            stVal.stUser[1].Auth2 = list[INDEX_USER2_AUTH2].KeyValue;
            stVal.stUser[1].Auth3 = list[INDEX_USER2_AUTH3].KeyValue;
            stVal.stUser[1].Auth4  = list[INDEX_USER2_AUTH4].KeyValue;
            stVal.stUser[1].Auth5  = list[INDEX_USER2_AUTH5].KeyValue;
            stVal.stUser[1].Auth6  = list[INDEX_USER2_AUTH6].KeyValue;
            stVal.stUser[1].Auth7  = list[INDEX_USER2_AUTH7].KeyValue;
            stVal.stUser[1].Auth8  = list[INDEX_USER2_AUTH8].KeyValue;
            stVal.stUser[1].Auth9  = list[INDEX_USER2_AUTH9].KeyValue;
            stVal.stUser[1].Auth10 = list[INDEX_USER2_AUTH10].KeyValue;
            stVal.stUser[1].Auth11 = list[INDEX_USER2_AUTH11].KeyValue;
            // Auth12 and Auth13 for both users come from the four tail entries at 40 to 43.
            stVal.stUser[0].Auth12 = list[INDEX_USER1_AUTH12].KeyValue;
            stVal.stUser[0].Auth13 = list[INDEX_USER1_AUTH13].KeyValue;
            stVal.stUser[1].Auth12 = list[INDEX_USER2_AUTH12].KeyValue;
            stVal.stUser[1].Auth13 = list[INDEX_USER2_AUTH13].KeyValue;

            // true means all 44 rows were read; nothing here can throw on content, since no value
            // is parsed.
            return true;
        }

        /// <summary>
        /// セキュリティ情報の書込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean WriteSequrity(stSequrity stVal)
        {
            // All 44 security rows are written from stVal, with no prior read.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_SEQQURITY);
            CDbTable_Setting db = new CDbTable_Setting();

            // マスタパスワードデータの取込
            list[INDEX_PASSWORD_USE].KeyValue = stVal.PassUse;
            // Each value is written exactly as held in stVal, as text, without any check or
            // change.
            list[INDEX_MASTER_PASSWORD].KeyValue = stVal.Pass;
            list[INDEX_MASTER_PASSWORD_CHECK].KeyValue = stVal.PassCheck;
            list[INDEX_MASTER_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.PassPeriodStartTime;
            list[INDEX_MASTER_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.PassPeriodEndTime;
            list[INDEX_LOGOFF_TIME].KeyValue = stVal.LogoffTime;
            list[INDEX_PASSWORD_LIMIT].KeyValue = stVal.PassLimit;
            list[INDEX_PASSWORD_PERIOD].KeyValue = stVal.PassPeriod;

            // ユーザパスワードデータの取込
            list[INDEX_USER1].KeyValue = stVal.stUser[0].UserUse;
            // User1 fields go to positions 8 to 23 from stUser[0].
            list[INDEX_USER1_PASSWORD].KeyValue = stVal.stUser[0].Pass;
            list[INDEX_USER1_PASSWORD_CHECK].KeyValue = stVal.stUser[0].PassCheck;
            list[INDEX_USER1_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.stUser[0].PassPeriodStartTime;
            list[INDEX_USER1_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.stUser[0].PassPeriodEndTime;
            list[INDEX_USER1_AUTH1].KeyValue = stVal.stUser[0].Auth1;
            list[INDEX_USER1_AUTH2].KeyValue = stVal.stUser[0].Auth2;
            list[INDEX_USER1_AUTH3].KeyValue = stVal.stUser[0].Auth3;
            list[INDEX_USER1_AUTH4].KeyValue = stVal.stUser[0].Auth4;
            list[INDEX_USER1_AUTH5].KeyValue = stVal.stUser[0].Auth5;
            list[INDEX_USER1_AUTH6].KeyValue = stVal.stUser[0].Auth6;
            list[INDEX_USER1_AUTH7].KeyValue = stVal.stUser[0].Auth7;
            list[INDEX_USER1_AUTH8].KeyValue = stVal.stUser[0].Auth8;
            list[INDEX_USER1_AUTH9].KeyValue = stVal.stUser[0].Auth9;
            list[INDEX_USER1_AUTH10].KeyValue = stVal.stUser[0].Auth10;
            list[INDEX_USER1_AUTH11].KeyValue = stVal.stUser[0].Auth11;

            // ユーザ２のデータの取込
            list[INDEX_USER2].KeyValue = stVal.stUser[1].UserUse;
            // User2 fields go to positions 24 to 39 from stUser[1].
            list[INDEX_USER2_PASSWORD].KeyValue = stVal.stUser[1].Pass;
            list[INDEX_USER2_PASSWORD_CHECK].KeyValue = stVal.stUser[1].PassCheck;
            list[INDEX_USER2_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.stUser[1].PassPeriodStartTime;
            list[INDEX_USER2_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.stUser[1].PassPeriodEndTime;
            list[INDEX_USER2_AUTH1].KeyValue = stVal.stUser[1].Auth1;
            list[INDEX_USER2_AUTH2].KeyValue = stVal.stUser[1].Auth2;
            list[INDEX_USER2_AUTH3].KeyValue = stVal.stUser[1].Auth3;
            list[INDEX_USER2_AUTH4].KeyValue = stVal.stUser[1].Auth4;
            list[INDEX_USER2_AUTH5].KeyValue = stVal.stUser[1].Auth5;
            list[INDEX_USER2_AUTH6].KeyValue = stVal.stUser[1].Auth6;
            list[INDEX_USER2_AUTH7].KeyValue = stVal.stUser[1].Auth7;
            list[INDEX_USER2_AUTH8].KeyValue = stVal.stUser[1].Auth8;
            list[INDEX_USER2_AUTH9].KeyValue = stVal.stUser[1].Auth9;
            list[INDEX_USER2_AUTH10].KeyValue = stVal.stUser[1].Auth10;
            list[INDEX_USER2_AUTH11].KeyValue = stVal.stUser[1].Auth11;
            // The tail positions 40 to 43 receive Auth12 and Auth13 for each user, in the same
            // order as the template.
            list[INDEX_USER1_AUTH12].KeyValue = stVal.stUser[0].Auth12;
            list[INDEX_USER1_AUTH13].KeyValue = stVal.stUser[0].Auth13;
            list[INDEX_USER2_AUTH12].KeyValue = stVal.stUser[1].Auth12;
            list[INDEX_USER2_AUTH13].KeyValue = stVal.stUser[1].Auth13;

            // 書込み
            if (!db.WriteSystemSetting(list))
            {
                // On failure returns false with the message kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// セキュリティ情報の更新
        /// </summary>
        /// <param name="stSeq"></param>
        /// <returns></returns>
        public Boolean UpdateSequrity(stSequrity stSeq)
        {
            // The write goes through a second CSettingLogic. When it fails, its message is stored
            // on that object, and this object's ErrorMessage keeps whatever it held before.
            CSettingLogic Logic = new CSettingLogic();

            if (!Logic.WriteSequrity(stSeq))
            {
                // Memory is changed only after the table write succeeds, so a failed save leaves
                // ProgramBase._stSequrity exactly as it was.
                return false;
            }
            // メモリ反映
            ProgramBase._stSequrity.PassUse = stSeq.PassUse;
            // Copies field by field into the static ProgramBase._stSequrity, the same master
            // fields that WriteSequrity stores.
            ProgramBase._stSequrity.Pass = stSeq.Pass;
            ProgramBase._stSequrity.PassCheck = stSeq.PassCheck;
            ProgramBase._stSequrity.PassPeriodStartTime = stSeq.PassPeriodStartTime;
            ProgramBase._stSequrity.PassPeriodEndTime = stSeq.PassPeriodEndTime;
            ProgramBase._stSequrity.LogoffTime = stSeq.LogoffTime;
            ProgramBase._stSequrity.PassLimit = stSeq.PassLimit;
            ProgramBase._stSequrity.PassPeriod = stSeq.PassPeriod;

            // Per-user copy covering the same set of fields WriteSequrity stores, including Auth12
            // and Auth13 at the end. ProgramBase._stSequrity.stUser also needs elements at 0 and
            // 1.
            ProgramBase._stSequrity.stUser[0].UserUse = stSeq.stUser[0].UserUse;
            ProgramBase._stSequrity.stUser[0].Pass = stSeq.stUser[0].Pass;
            ProgramBase._stSequrity.stUser[0].PassCheck = stSeq.stUser[0].PassCheck;
            ProgramBase._stSequrity.stUser[0].PassPeriodStartTime = stSeq.stUser[0].PassPeriodStartTime;
            ProgramBase._stSequrity.stUser[0].PassPeriodEndTime = stSeq.stUser[0].PassPeriodEndTime;
            ProgramBase._stSequrity.stUser[0].Auth1 = stSeq.stUser[0].Auth1;
            ProgramBase._stSequrity.stUser[0].Auth2 = stSeq.stUser[0].Auth2;
            ProgramBase._stSequrity.stUser[0].Auth3 = stSeq.stUser[0].Auth3;
            ProgramBase._stSequrity.stUser[0].Auth4 = stSeq.stUser[0].Auth4;
            ProgramBase._stSequrity.stUser[0].Auth5 = stSeq.stUser[0].Auth5;
            ProgramBase._stSequrity.stUser[0].Auth6 = stSeq.stUser[0].Auth6;
            ProgramBase._stSequrity.stUser[0].Auth7 = stSeq.stUser[0].Auth7;
            ProgramBase._stSequrity.stUser[0].Auth8  = stSeq.stUser[0].Auth8;
            ProgramBase._stSequrity.stUser[0].Auth9  = stSeq.stUser[0].Auth9;
            ProgramBase._stSequrity.stUser[0].Auth10 = stSeq.stUser[0].Auth10;
            ProgramBase._stSequrity.stUser[0].Auth11 = stSeq.stUser[0].Auth11;

            ProgramBase._stSequrity.stUser[1].UserUse = stSeq.stUser[1].UserUse;
            ProgramBase._stSequrity.stUser[1].Pass = stSeq.stUser[1].Pass;
            ProgramBase._stSequrity.stUser[1].PassCheck = stSeq.stUser[1].PassCheck;
            ProgramBase._stSequrity.stUser[1].PassPeriodStartTime = stSeq.stUser[1].PassPeriodStartTime;
            ProgramBase._stSequrity.stUser[1].PassPeriodEndTime = stSeq.stUser[1].PassPeriodEndTime;
            ProgramBase._stSequrity.stUser[1].Auth1 = stSeq.stUser[1].Auth1;
            ProgramBase._stSequrity.stUser[1].Auth2 = stSeq.stUser[1].Auth2;
            ProgramBase._stSequrity.stUser[1].Auth3 = stSeq.stUser[1].Auth3;
            ProgramBase._stSequrity.stUser[1].Auth4  = stSeq.stUser[1].Auth4;
            ProgramBase._stSequrity.stUser[1].Auth5  = stSeq.stUser[1].Auth5;
            ProgramBase._stSequrity.stUser[1].Auth6  = stSeq.stUser[1].Auth6;
            ProgramBase._stSequrity.stUser[1].Auth7  = stSeq.stUser[1].Auth7;
            ProgramBase._stSequrity.stUser[1].Auth8  = stSeq.stUser[1].Auth8;
            ProgramBase._stSequrity.stUser[1].Auth9  = stSeq.stUser[1].Auth9;
            ProgramBase._stSequrity.stUser[1].Auth10 = stSeq.stUser[1].Auth10;
            ProgramBase._stSequrity.stUser[1].Auth11 = stSeq.stUser[1].Auth11;
            ProgramBase._stSequrity.stUser[0].Auth12 = stSeq.stUser[0].Auth12;
            ProgramBase._stSequrity.stUser[0].Auth13 = stSeq.stUser[0].Auth13;
            ProgramBase._stSequrity.stUser[1].Auth12 = stSeq.stUser[1].Auth12;
            ProgramBase._stSequrity.stUser[1].Auth13 = stSeq.stUser[1].Auth13;

            // true means both the table and the in-memory copy hold stSeq's values.
            return true;
        }

        #endregion

        #region "一般設定機能の読み込み、書込みの部分"

        /// <summary>
        /// 設定情報の読込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean ReadSetting(ref stSetting stVal)
        {
           // Copy of the 21-entry general settings template.
           List<T_SETTING> list = new List<T_SETTING>(READ_LIST_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();

            if (!db.ReadSystemSetting(ref list))
            {
                // On failure stVal is unchanged and the message is kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }
            // 各種データ取込
            stVal.ReservationTime = list[INDEX_RESERVATION_TIME].KeyValue;
            // Values from ReservationTime through Overwrite are copied as raw strings.
            stVal.DisconnectCheck = list[INDEX_DISCONECT_CHECK].KeyValue;
            stVal.MessageTime = list[INDEX_MESSAGE_TIME].KeyValue;
            stVal.PreMessage = list[INDEX_PREMESSAGE].KeyValue;

            stVal.TimeAccount = list[INDEX_TIME_ACCOUNT].KeyValue;
            stVal.DayAccount = list[INDEX_DAY_ACCOUNT].KeyValue;
            stVal.WeekAccount = list[INDEX_WEEK_ACCOUNT].KeyValue;
            stVal.MonthAccount = list[INDEX_MONTH_ACCOUNT].KeyValue;
            stVal.Overwrite = list[INDEX_OVERWRITE].KeyValue;

            stVal.CorrectionWay = list[INDEX_CORRECTION_WAY].KeyValue;
            // CorrectionWay and MakeTime are copied as raw strings.
            stVal.MakeTime = list[INDEX_MAKE_TIME].KeyValue;
            if (list[INDEX_NTP_ADDRESS].KeyValue == "0.0.0.0")
            {
                stVal.NtpIpAddress = "";
            }
            else
            {
                stVal.NtpIpAddress = list[INDEX_NTP_ADDRESS].KeyValue;
            }

            // NtpHour and NtpMinute are parsed, so empty or non-numeric text throws rather than
            // making the method return false.
            stVal.NtpHour = int.Parse(list[INDEX_NTP_HOUR].KeyValue);
            stVal.NtpMinute = int.Parse(list[INDEX_NTP_MINUTE].KeyValue);

            stVal.SnmpTrap = list[INDEX_SNMP_TRAP].KeyValue;
            if (list[INDEX_TRAP_IP_ADDRESS1].KeyValue == "0.0.0.0")
            {
                stVal.TrapIpAddress1 = "";
            }
            else
            {
                stVal.TrapIpAddress1 = list[INDEX_TRAP_IP_ADDRESS1].KeyValue;
            }

            if (list[INDEX_TRAP_IP_ADDRESS2].KeyValue == "0.0.0.0")
            {
                stVal.TrapIpAddress2 = "";
            }
            else
            {
                stVal.TrapIpAddress2 = list[INDEX_TRAP_IP_ADDRESS2].KeyValue;
            }

            // The ports are parsed the same way, so a non-numeric port throws.
            stVal.TrapPort = int.Parse(list[INDEX_TRAP_PORT].KeyValue);
            stVal.PollingPort = int.Parse(list[INDEX_POLLING_PORT].KeyValue);
            // The community string is copied as stored.
            stVal.Community = list[INDEX_COMMUNITY].KeyValue;

            // ＰＢＸ化特有項目
            stVal.PauseTime = list[INDEX_B_PAUSE_TIME].KeyValue;

            // true means all 21 values were read and the four numbers parsed; PauseTime comes from
            // the last entry through INDEX_B_PAUSE_TIME.
            return true;
        }

        // 庁舎用の読込書込み、更新
        public Boolean ReadBSetting(ref stBSetting stVal)
        {
            // Copy of the 32-entry B template.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_B_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();

            // Running position for the Command entries; its starting 0 is replaced before use.
            int cnt = 0;

            if (!db.ReadSystemSetting(ref list))
            {
                // On failure stVal is unchanged and the message is kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // 各種データ取込
            stVal.BousaiGuideTime = list[INDEX_BOUSAI_GUIDE_TIME].KeyValue;
            // All B settings are kept as raw strings. Nothing is parsed, so bad numeric text
            // cannot make this method throw.
            stVal.SelectGuideUse = list[INDEX_SELECT_GUIDE_USE].KeyValue;
            stVal.SelectAlarmUse = list[INDEX_SELECT_ALARM_USE].KeyValue;
            stVal.OperatGuideUse = list[INDEX_OPERAT_GUIDE_USE].KeyValue;
            stVal.FastPlaybackUse = list[INDEX_FAST_PLAYBACK_USE].KeyValue;

            stVal.BousaiRecPriority = list[INDEX_BOUSAI_REC_PRIORITY].KeyValue;
            stVal.BousaiRecMethod = list[INDEX_BOUSAI_REC_METHOD].KeyValue;
            stVal.TimeStampUse = list[INDEX_TIME_STAMP_USE].KeyValue;
            stVal.SelectSignalDigits = list[INDEX_SELECT_SIGNAL_DIGITS].KeyValue;

            stVal.RecCount = list[INDEX_REC_COUNT].KeyValue;
            stVal.RecStart = list[INDEX_B_REC_START].KeyValue;
            // SelectDisableStartTime and SelectDisableEndTime come from positions 11 and 12, named
            // INDEX_REC_START_TIME and INDEX_REC_END_TIME.
            stVal.SelectDisableStartTime = list[INDEX_REC_START_TIME].KeyValue;
            stVal.SelectDisableEndTime = list[INDEX_REC_END_TIME].KeyValue;

            stVal.EmergencyAllDelete = list[INDEX_EMERGENCY_DELETE].KeyValue;
            stVal.DeleteTimer = list[INDEX_DELETE_TIMER].KeyValue;
            stVal.IndivisualDelete = list[INDEX_INDIVISUAL_DELETE].KeyValue;
            // The three bulk-delete hour/minute pairs, positions 16 to 21, copied as text.
            stVal.BulkDeleteHour1 = list[INDEX_BULK_DELETE_HOUR1].KeyValue;
            stVal.BulkDeleteMin1 = list[INDEX_BULK_DELETE_MIN1].KeyValue;
            stVal.BulkDeleteHour2 = list[INDEX_BULK_DELETE_HOUR2].KeyValue;
            stVal.BulkDeleteMin2 = list[INDEX_BULK_DELETE_MIN2].KeyValue;
            stVal.BulkDeleteHour3 = list[INDEX_BULK_DELETE_HOUR3].KeyValue;
            stVal.BulkDeleteMin3 = list[INDEX_BULK_DELETE_MIN3].KeyValue;

            // Commands start right after BulkDeleteMin3: 21 + 1 = 22.
            cnt = INDEX_BULK_DELETE_MIN3 + 1;

            // Each post-increment reads and then advances, so Command1 takes 22 and Command10
            // takes 31, the last template entry; cnt ends at 32, the list's count.
            stVal.Command1 = list[cnt++].KeyValue;
            stVal.Command2 = list[cnt++].KeyValue;
            stVal.Command3 = list[cnt++].KeyValue;
            stVal.Command4 = list[cnt++].KeyValue;
            stVal.Command5 = list[cnt++].KeyValue;
            stVal.Command6 = list[cnt++].KeyValue;
            stVal.Command7 = list[cnt++].KeyValue;
            stVal.Command8 = list[cnt++].KeyValue;
            stVal.Command9 = list[cnt++].KeyValue;
            stVal.Command10 = list[cnt++].KeyValue;

            // true means all 32 values were read.
            return true;
        }

        /// <summary>
        /// 設定情報の書込
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean WriteSetting(stSetting stVal)
        {
           // Every one of the 21 keys in READ_LIST_SETTING is written, so each is set from stVal
           // before the write.
           List<T_SETTING> list = new List<T_SETTING>(READ_LIST_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();

            // 各種データ取込
            list[INDEX_RESERVATION_TIME].KeyValue = stVal.ReservationTime;
            // ReservationTime through Overwrite are written as the strings held in stVal.
            list[INDEX_DISCONECT_CHECK].KeyValue = stVal.DisconnectCheck;
            list[INDEX_MESSAGE_TIME].KeyValue = stVal.MessageTime;
            list[INDEX_PREMESSAGE].KeyValue = stVal.PreMessage;

            list[INDEX_TIME_ACCOUNT].KeyValue = stVal.TimeAccount;
            list[INDEX_DAY_ACCOUNT].KeyValue = stVal.DayAccount;
            list[INDEX_WEEK_ACCOUNT].KeyValue = stVal.WeekAccount;
            list[INDEX_MONTH_ACCOUNT].KeyValue = stVal.MonthAccount;
            list[INDEX_OVERWRITE].KeyValue = stVal.Overwrite;

            list[INDEX_CORRECTION_WAY].KeyValue = stVal.CorrectionWay;
            list[INDEX_MAKE_TIME].KeyValue = stVal.MakeTime;
            list[INDEX_NTP_ADDRESS].KeyValue = stVal.NtpIpAddress;
            // NTP hour and minute, and the two ports below, are stored as decimal text for
            // int.Parse in ReadSetting.
            list[INDEX_NTP_HOUR].KeyValue = stVal.NtpHour.ToString();
            list[INDEX_NTP_MINUTE].KeyValue = stVal.NtpMinute.ToString();

            list[INDEX_SNMP_TRAP].KeyValue = stVal.SnmpTrap;
            list[INDEX_TRAP_IP_ADDRESS1].KeyValue = stVal.TrapIpAddress1;
            list[INDEX_TRAP_IP_ADDRESS2].KeyValue = stVal.TrapIpAddress2;
            list[INDEX_TRAP_PORT].KeyValue = stVal.TrapPort.ToString(); 
            list[INDEX_POLLING_PORT].KeyValue = stVal.PollingPort.ToString();
            // The community string is written unchanged.
            list[INDEX_COMMUNITY].KeyValue = stVal.Community;

            // ＰＢＸ化特有項目
            list[INDEX_B_PAUSE_TIME].KeyValue = stVal.PauseTime;

            // 書込み
            if (!db.WriteSystemSetting(list))
            {
                // On failure returns false with the message kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // true means the table accepted all 21 rows, PauseTime included.
            return true;
        }

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public Boolean WriteBSetting(stBSetting stVal)
        {

            // All 32 B rows are written from stVal, with no prior read.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_B_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();
            // Running position for the Command entries; it is set to 22 before use.
            int cnt = 0;

            // 各種データ設定
            list[INDEX_BOUSAI_GUIDE_TIME].KeyValue = stVal.BousaiGuideTime;
            // Each B setting is written as the string held in stVal, with no conversion.
            list[INDEX_SELECT_GUIDE_USE].KeyValue = stVal.SelectGuideUse;
            list[INDEX_SELECT_ALARM_USE].KeyValue = stVal.SelectAlarmUse;
            list[INDEX_OPERAT_GUIDE_USE].KeyValue = stVal.OperatGuideUse;
            list[INDEX_FAST_PLAYBACK_USE].KeyValue = stVal.FastPlaybackUse;

            list[INDEX_BOUSAI_REC_PRIORITY].KeyValue = stVal.BousaiRecPriority;
            list[INDEX_BOUSAI_REC_METHOD].KeyValue = stVal.BousaiRecMethod;
            list[INDEX_TIME_STAMP_USE].KeyValue = stVal.TimeStampUse;
            list[INDEX_SELECT_SIGNAL_DIGITS].KeyValue = stVal.SelectSignalDigits;

            list[INDEX_REC_COUNT].KeyValue = stVal.RecCount;
            list[INDEX_B_REC_START].KeyValue = stVal.RecStart;
            // SelectDisableStartTime and SelectDisableEndTime go to positions 11 and 12, the
            // mirror of ReadBSetting.
            list[INDEX_REC_START_TIME].KeyValue = stVal.SelectDisableStartTime;
            list[INDEX_REC_END_TIME].KeyValue = stVal.SelectDisableEndTime;

            list[INDEX_EMERGENCY_DELETE].KeyValue = stVal.EmergencyAllDelete;
            list[INDEX_DELETE_TIMER].KeyValue = stVal.DeleteTimer;
            list[INDEX_INDIVISUAL_DELETE].KeyValue = stVal.IndivisualDelete;
            list[INDEX_BULK_DELETE_HOUR1].KeyValue = stVal.BulkDeleteHour1;
            list[INDEX_BULK_DELETE_MIN1].KeyValue = stVal.BulkDeleteMin1;
            list[INDEX_BULK_DELETE_HOUR2].KeyValue = stVal.BulkDeleteHour2;
            list[INDEX_BULK_DELETE_MIN2].KeyValue = stVal.BulkDeleteMin2;
            list[INDEX_BULK_DELETE_HOUR3].KeyValue = stVal.BulkDeleteHour3;
            list[INDEX_BULK_DELETE_MIN3].KeyValue = stVal.BulkDeleteMin3;

           // Same starting point as ReadBSetting, 21 + 1 = 22, so the Command order on write
           // matches the order on read.
           cnt = INDEX_BULK_DELETE_MIN3 + 1;

            // Command1 goes to 22 and Command10 to 31, after which cnt equals the list's count of
            // 32.
            list[cnt++].KeyValue = stVal.Command1;
            list[cnt++].KeyValue = stVal.Command2;
            list[cnt++].KeyValue = stVal.Command3;
            list[cnt++].KeyValue = stVal.Command4;
            list[cnt++].KeyValue = stVal.Command5;
            list[cnt++].KeyValue = stVal.Command6;
            list[cnt++].KeyValue = stVal.Command7;
            list[cnt++].KeyValue = stVal.Command8;
            list[cnt++].KeyValue = stVal.Command9;
            list[cnt++].KeyValue = stVal.Command10;

           // 書込み
            if (!db.WriteSystemSetting(list))
            {
                // On failure returns false with the message kept.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // true means the table accepted all 32 rows.
            return true;
        }

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="stSet"></param>
        public void UpdateSettingData(stSetting stSet)
        {
            // メモリ反映
            ProgramBase._stSetting.ReservationTime = stSet.ReservationTime;
            // Only copies into ProgramBase._stSetting; nothing is written to the table, since
            // persisting is WriteSetting's job. PauseTime is not among the fields copied here.
            ProgramBase._stSetting.DisconnectCheck = stSet.DisconnectCheck;
            ProgramBase._stSetting.MessageTime = stSet.MessageTime;
            ProgramBase._stSetting.PreMessage = stSet.PreMessage;
            ProgramBase._stSetting.TimeAccount = stSet.TimeAccount;
            ProgramBase._stSetting.DayAccount = stSet.DayAccount;
            ProgramBase._stSetting.WeekAccount = stSet.WeekAccount;
            ProgramBase._stSetting.MonthAccount = stSet.MonthAccount;
            ProgramBase._stSetting.Overwrite = stSet.Overwrite;
            ProgramBase._stSetting.CorrectionWay = stSet.CorrectionWay;
            ProgramBase._stSetting.MakeTime = stSet.MakeTime;
            ProgramBase._stSetting.NtpIpAddress = stSet.NtpIpAddress;
            // NTP hour and minute and the ports below are copied as integers; the addresses are
            // copied as strings, so an empty one stays empty in memory.
            ProgramBase._stSetting.NtpHour = stSet.NtpHour;
            ProgramBase._stSetting.NtpMinute = stSet.NtpMinute;
            ProgramBase._stSetting.SnmpTrap = stSet.SnmpTrap;
            ProgramBase._stSetting.TrapIpAddress1 = stSet.TrapIpAddress1;
            ProgramBase._stSetting.TrapIpAddress2 = stSet.TrapIpAddress2;
            ProgramBase._stSetting.TrapPort = stSet.TrapPort;
            ProgramBase._stSetting.PollingPort = stSet.PollingPort;
            ProgramBase._stSetting.Community = stSet.Community;
        }

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="stSet"></param>
        public void UpdateBSettingData(stBSetting stSet)
        {
            // メモリ反映
            ProgramBase._stBSetting.BousaiGuideTime = stSet.BousaiGuideTime;
            // Copies all 32 B fields into ProgramBase._stBSetting without touching the table;
            // WriteBSetting does the saving.
            ProgramBase._stBSetting.SelectGuideUse = stSet.SelectGuideUse;
            ProgramBase._stBSetting.SelectAlarmUse = stSet.SelectAlarmUse;
            ProgramBase._stBSetting.OperatGuideUse = stSet.OperatGuideUse;
            ProgramBase._stBSetting.FastPlaybackUse = stSet.FastPlaybackUse;

            ProgramBase._stBSetting.BousaiRecPriority = stSet.BousaiRecPriority;
            ProgramBase._stBSetting.BousaiRecMethod = stSet.BousaiRecMethod;
            ProgramBase._stBSetting.TimeStampUse = stSet.TimeStampUse;
            ProgramBase._stBSetting.SelectSignalDigits = stSet.SelectSignalDigits ;

            ProgramBase._stBSetting.RecCount = stSet.RecCount ;
            ProgramBase._stBSetting.RecStart = stSet.RecStart;
            ProgramBase._stBSetting.SelectDisableStartTime = stSet.SelectDisableStartTime;
            ProgramBase._stBSetting.SelectDisableEndTime = stSet.SelectDisableEndTime;

            ProgramBase._stBSetting.EmergencyAllDelete = stSet.EmergencyAllDelete;
            ProgramBase._stBSetting.DeleteTimer = stSet.DeleteTimer;
            ProgramBase._stBSetting.IndivisualDelete = stSet.IndivisualDelete;
            ProgramBase._stBSetting.BulkDeleteHour1 = stSet.BulkDeleteHour1;
            ProgramBase._stBSetting.BulkDeleteMin1 = stSet.BulkDeleteMin1;
            ProgramBase._stBSetting.BulkDeleteHour2 = stSet.BulkDeleteHour2;
            ProgramBase._stBSetting.BulkDeleteMin2 = stSet.BulkDeleteMin2;
            ProgramBase._stBSetting.BulkDeleteHour3 = stSet.BulkDeleteHour3;
            ProgramBase._stBSetting.BulkDeleteMin3 = stSet.BulkDeleteMin3;

            // The ten Command fields complete the copy, in the same order as the template.
            ProgramBase._stBSetting.Command1 = stSet.Command1;
            ProgramBase._stBSetting.Command2 = stSet.Command2;
            ProgramBase._stBSetting.Command3 = stSet.Command3;
            ProgramBase._stBSetting.Command4 = stSet.Command4;
            ProgramBase._stBSetting.Command5 = stSet.Command5;
            ProgramBase._stBSetting.Command6 = stSet.Command6;
            ProgramBase._stBSetting.Command7 = stSet.Command7;
            ProgramBase._stBSetting.Command8 = stSet.Command8;
            ProgramBase._stBSetting.Command9 = stSet.Command9;
            ProgramBase._stBSetting.Command10 = stSet.Command10;
        }

        /// <summary>
        /// プログラム起動情報の更新
        /// </summary>
        /// <param name="stSel"></param>
        public void UpdateSelectData(stInitSelect stSel)
        {
            // メモリ反映
            ProgramBase._stInitSelect.MachineName = stSel.MachineName;
            // Copies MachineName, DataName, IpAdr, ActMode and ScheduleUse into
            // ProgramBase._stInitSelect. Port is not among them, so the in-memory Port keeps its
            // previous value.
            ProgramBase._stInitSelect.DataName = stSel.DataName;
            ProgramBase._stInitSelect.IpAdr = stSel.IpAdr;
            ProgramBase._stInitSelect.ActMode = stSel.ActMode;
            ProgramBase._stInitSelect.ScheduleUse = stSel.ScheduleUse;
        }

        /// <summary>
        /// 「回線設定」データの整備
        /// </summary>
        /// <param name="Db">データベースオブジェクト</param>
        /// <returns></returns>
        public Boolean CorrectSetting(CSqLite Db = null)
        {
            // Starts empty and is filled through ref by ReadLineGroupTbl.
            List<T_LINEGROUP> list = new List<T_LINEGROUP>(); // 回線情報
            CDbTable_LineGroup DbTable_LineGroup = new CDbTable_LineGroup();
            // CheckLineData receives the list read from the table; the list is written back
            // afterwards.
            CInputCheckLogic Logic = new CInputCheckLogic();

            // 回線情報取得
            DbTable_LineGroup.ReadLineGroupTbl(ref list);

            // 回線グループの存在チェック
            Logic.CheckLineData(list);

            // 更新
            if (!DbTable_LineGroup.WriteLineGrpTbl(list, false, false))
            {
                // The message joins the table's own text with a suffix saying the line setting
                // data correction failed.
                _ErrorMessage = DbTable_LineGroup.ErrorMessage + "「回線設定」データ修正失敗";
                return false;
            }

            // Returns true once WriteLineGrpTbl accepts the list.
            return true;
        }

        #endregion
    }
}
