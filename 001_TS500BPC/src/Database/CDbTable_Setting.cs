/*
 * Reads and updates rows of a settings table, where each row is identified by a section name plus
 * a key name and holds a string value. Data goes through a CSqLite wrapper: reads use a LINQ to
 * SQL DataContext on its connection, and writes use a parameterised UPDATE. The constructor picks
 * one of two connection modes. In connect mode each public method opens its own CSqLite, wraps
 * writes in a transaction, and closes the connection before returning. With a caller-supplied
 * CSqLite, the methods never open, close, commit or roll back. Every public method reports success
 * as a bool and leaves the reason in ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using TS_500PC.Entities;
using System.Data.Linq;

namespace TS_500PC.Database
{
    /// <summary>
    /// 設定テーブル データベースアクセスクラス
    /// </summary>
    public class CDbTable_Setting
    {
        #region "生成子"
        /// <summary>
        /// 生成子
        /// </summary>
        public CDbTable_Setting()
            : base()
        {
            // Connect mode: _Db stays null until a public method creates and opens its own
            // CSqLite, so no connection is held between calls.
            _ConnectMode = true;
        }

        /// <summary>
        /// 生成子
        /// </summary>
        /// <param name="Db"></param>
        public CDbTable_Setting(CSqLite Db)
            : base()
        {
            // The caller owns this connection and must open it first. In this mode the methods
            // below never call Open, Close, StartTransaction, Commit or Rollback on it, so
            // transaction boundaries are the caller's choice.
            _Db = Db;
            // False makes every method skip its open/close and transaction blocks and run directly
            // against the supplied _Db.
            _ConnectMode = false;
        }

        #endregion

        /// <summary>
        /// A plain triple of section, key name and value strings, the same three columns that the
        /// UPDATE statement below sets and matches on. MakeSettingItem is its only builder here.
        /// </summary>
        public struct stSetting
        {
            public string Section;
            public string KeyName;
            public string KeyValue;
        }

        #region  "プロパティ (public)"
        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        public string ErrorMessage
        {
            // Only failure paths assign _ErrorMessage and nothing here resets it, so after a
            // successful call it may still hold an older message. Check the bool result rather
            // than whether this is empty.
            get { return _ErrorMessage; }
        }
        #region " SECTION名定義 "
        /// <summary>
        /// These strings are compared against the stored Section column. The exact-match read and
        /// the UPDATE find a row only when the text is identical, so changing a value orphans the
        /// rows already stored under the old name.
        /// </summary>
        public const string SECTION_BASE = "Base";
        public const string SECTION_BASE_BF = "BaseBF";
        public const string SECTION_NETWORK = "Network";
        public const string SECTION_ACCOUNT = "Account";
        public const string SECTION_ACCOUNT_AUTO = "AutoAccount";
        public const string SECTION_TIME_CORRECTION = "TimeCorrection";
        public const string SECTION_SNMP = "Snmp";
        public const string SECTION_HOYA = "Hoya";
        public const string SECTION_SECURITY = "Security";
        public const string SECTION_USER1 = "User1";
        public const string SECTION_USER2 = "User2";
        public const string SECTION_PATTERN_NAME_TEMPLATE = "PatternNameTemplate";
        #endregion

        #region " KEYNAME名定義 "
        /// <summary>
        /// Key names are matched together with a section, so one key name string such as "Mode" can
        /// be reused across sections. As with sections, each value must equal the stored KeyName
        /// text.
        /// </summary>
        public const string KEYNAME_MACHINE_NAME = "MachineName";
        public const string KEYNAME_DATA_NAME = "DataName";
        public const string KEYNAME_MODE = "Mode";
        public const string KEYNAME_LASTDATA_USE = "LastDataUse";
        public const string KEYNAME_TIMER = "Timer";
        public const string KEYNAME_GROUP = "Group";
        public const string KEYNAME_MESSAGE_REPEAT = "MessageRepeat";
        public const string KEYNAME_MESSAGE_TIME = "MessageTime";
        public const string KEYNAME_RESERVATION_TIME = "ReservationTime";
        public const string KEYNAME_DISCONECT_CHECK = "DisconnectCheck";
        public const string KEYNAME_PREMESSAGE = "PreMessage";
        public const string KEYNAME_HOLIDAY_IN_LIEU = "HolidayInLieu";
        public const string KEYNAME_IP_ADDRESS = "IpAddress";
        public const string KEYNAME_SUBNETMASK = "SubnetMask";
        public const string KEYNAME_DEFAULT_GATEWAY = "DefaultGateway";
        public const string KEYNAME_CONTROL_PORT = "ControlPort";
        public const string KEYNAME_DATA_PORT = "DataPort";
        public const string KEYNAME_TIME_ACCOUNT = "TimeAccount";
        public const string KEYNAME_DAY_ACCOUNT = "DayAccount";
        public const string KEYNAME_WEEK_ACCOUNT = "WeekAccount";
        public const string KEYNAME_MONTH_ACCOUNT = "MonthAccount";
        public const string KEYNAME_OVERWRITE = "Overwrite";
        public const string KEYNAME_AUTO_ACCOUNT = "AutoAccount";
        public const string KEYNAME_AUTO_START_MODE = "AutoStartMode";
        public const string KEYNAME_AUTO_START_WEEK = "AutoStartWeek";
        public const string KEYNAME_AUTO_START_HOUR = "AutoStartTimeHour";
        public const string KEYNAME_AUTO_START_MINUTE = "AutoStartTimeMinute";
        public const string KEYNAME_CORRECTION_WAY = "CorrectionWay";
        public const string KEYNAME_MAKE_TIME = "MakeTime";
        public const string KEYNAME_NTP_ADDRESS = "NtpIpAddress";
        public const string KEYNAME_NTP_HOUR = "NtpHour";
        public const string KEYNAME_NTP_MINUTE = "NtpMinute";
        public const string KEYNAME_SNMP_TRAP = "SnmpTrap";
        public const string KEYNAME_TRAP_IP_ADDRESS1 = "TrapIpAddress1";
        public const string KEYNAME_TRAP_IP_ADDRESS2 = "TrapIpAddress2";
        public const string KEYNAME_TRAP_PORT = "TrapPort";
        public const string KEYNAME_POLLING_PORT = "PollingPort";
        public const string KEYNAME_COMMUNITY = "Community";
        public const string KEYNAME_BOUSAI_GUIDE_TIME = "BousaiGuideTime";
        public const string KEYNAME_SELECT_GUIDE_USE = "SelectGuideUse";
        public const string KEYNAME_SELECT_ALARM_USE = "SelectAlarmUse";
        public const string KEYNAME_OPERAT_GUIDE_USE = "OperatGuideUse";
        public const string KEYNAME_FAST_PLAYBACK_USE = "FastPlaybackUse";
        public const string KEYNAME_BOUSAI_REC_PRIORITY = "BousaiRecPriority";
        public const string KEYNAME_BOUSAI_REC_METHOD = "BousaiRecMethod";
        public const string KEYNAME_TIME_STAMP_USE = "TimeStampUse";
        public const string KEYNAME_PAUSE_TIME = "PauseTime";
        public const string KEYNAME_SELECT_SIGNAL_DIGITS = "SelectSignalDigits";
        public const string KEYNAME_REC_COUNT = "RecCount";
        public const string KEYNAME_REC_START = "RecStart";
        public const string KEYNAME_REC_START_TIME = "SelectDisableStartTime";
        public const string KEYNAME_REC_END_TIME = "SelectDisableEndTime";
        public const string KEYNAME_EMERGENCY_DELETE = "EmergencyAllDelete";
        public const string KEYNAME_DELETE_TIMER = "DeleteTimer";
        public const string KEYNAME_INDIVISUAL_DELETE = "IndivisualDelete";
        public const string KEYNAME_BULK_DELETE_HOUR1 = "BulkDeleteHour1";
        public const string KEYNAME_BULK_DELETE_MIN1 = "BulkDeleteMin1";
        public const string KEYNAME_BULK_DELETE_HOUR2 = "BulkDeleteHour2";
        public const string KEYNAME_BULK_DELETE_MIN2 = "BulkDeleteMin2";
        public const string KEYNAME_BULK_DELETE_HOUR3 = "BulkDeleteHour3";
        public const string KEYNAME_BULK_DELETE_MIN3 = "BulkDeleteMin3";
        public const string KEYNAME_END_MESSAGE_USE = "EndMessageUse";
        /// <summary>
        /// Numbered keys Command1 to Command100 follow a fixed "Command" + number pattern in their
        /// stored text.
        /// </summary>
        public const string KEYNAME_MF_COMMAND1 = "Command1";
        public const string KEYNAME_MF_COMMAND2 = "Command2";
        public const string KEYNAME_MF_COMMAND3 = "Command3";
        public const string KEYNAME_MF_COMMAND4 = "Command4";
        public const string KEYNAME_MF_COMMAND5 = "Command5";
        public const string KEYNAME_MF_COMMAND6 = "Command6";
        public const string KEYNAME_MF_COMMAND7 = "Command7";
        public const string KEYNAME_MF_COMMAND8 = "Command8";
        public const string KEYNAME_MF_COMMAND9 = "Command9";
        public const string KEYNAME_MF_COMMAND10 = "Command10";
        public const string KEYNAME_MF_COMMAND11 = "Command11";
        public const string KEYNAME_MF_COMMAND12 = "Command12";
        public const string KEYNAME_MF_COMMAND13 = "Command13";
        public const string KEYNAME_MF_COMMAND14 = "Command14";
        public const string KEYNAME_MF_COMMAND15 = "Command15";
        public const string KEYNAME_MF_COMMAND16 = "Command16";
        public const string KEYNAME_MF_COMMAND17 = "Command17";
        public const string KEYNAME_MF_COMMAND18 = "Command18";
        public const string KEYNAME_MF_COMMAND19 = "Command19";
        public const string KEYNAME_MF_COMMAND20 = "Command20";
        public const string KEYNAME_MF_COMMAND21 = "Command21";
        public const string KEYNAME_MF_COMMAND22 = "Command22";
        public const string KEYNAME_MF_COMMAND23 = "Command23";
        public const string KEYNAME_MF_COMMAND24 = "Command24";
        public const string KEYNAME_MF_COMMAND25 = "Command25";
        public const string KEYNAME_MF_COMMAND26 = "Command26";
        public const string KEYNAME_MF_COMMAND27 = "Command27";
        public const string KEYNAME_MF_COMMAND28 = "Command28";
        public const string KEYNAME_MF_COMMAND29 = "Command29";
        public const string KEYNAME_MF_COMMAND30 = "Command30";
        public const string KEYNAME_MF_COMMAND31 = "Command31";
        public const string KEYNAME_MF_COMMAND32 = "Command32";
        public const string KEYNAME_MF_COMMAND33 = "Command33";
        public const string KEYNAME_MF_COMMAND34 = "Command34";
        public const string KEYNAME_MF_COMMAND35 = "Command35";
        public const string KEYNAME_MF_COMMAND36 = "Command36";
        public const string KEYNAME_MF_COMMAND37 = "Command37";
        public const string KEYNAME_MF_COMMAND38 = "Command38";
        public const string KEYNAME_MF_COMMAND39 = "Command39";
        public const string KEYNAME_MF_COMMAND40 = "Command40";
        public const string KEYNAME_MF_COMMAND41 = "Command41";
        public const string KEYNAME_MF_COMMAND42 = "Command42";
        public const string KEYNAME_MF_COMMAND43 = "Command43";
        public const string KEYNAME_MF_COMMAND44 = "Command44";
        public const string KEYNAME_MF_COMMAND45 = "Command45";
        public const string KEYNAME_MF_COMMAND46 = "Command46";
        public const string KEYNAME_MF_COMMAND47 = "Command47";
        public const string KEYNAME_MF_COMMAND48 = "Command48";
        public const string KEYNAME_MF_COMMAND49 = "Command49";
        public const string KEYNAME_MF_COMMAND50 = "Command50";
        public const string KEYNAME_MF_COMMAND51 = "Command51";
        public const string KEYNAME_MF_COMMAND52 = "Command52";
        public const string KEYNAME_MF_COMMAND53 = "Command53";
        public const string KEYNAME_MF_COMMAND54 = "Command54";
        public const string KEYNAME_MF_COMMAND55 = "Command55";
        public const string KEYNAME_MF_COMMAND56 = "Command56";
        public const string KEYNAME_MF_COMMAND57 = "Command57";
        public const string KEYNAME_MF_COMMAND58 = "Command58";
        public const string KEYNAME_MF_COMMAND59 = "Command59";
        public const string KEYNAME_MF_COMMAND60 = "Command60";
        public const string KEYNAME_MF_COMMAND61 = "Command61";
        public const string KEYNAME_MF_COMMAND62 = "Command62";
        public const string KEYNAME_MF_COMMAND63 = "Command63";
        public const string KEYNAME_MF_COMMAND64 = "Command64";
        public const string KEYNAME_MF_COMMAND65 = "Command65";
        public const string KEYNAME_MF_COMMAND66 = "Command66";
        public const string KEYNAME_MF_COMMAND67 = "Command67";
        public const string KEYNAME_MF_COMMAND68 = "Command68";
        public const string KEYNAME_MF_COMMAND69 = "Command69";
        public const string KEYNAME_MF_COMMAND70 = "Command70";
        public const string KEYNAME_MF_COMMAND71 = "Command71";
        public const string KEYNAME_MF_COMMAND72 = "Command72";
        public const string KEYNAME_MF_COMMAND73 = "Command73";
        public const string KEYNAME_MF_COMMAND74 = "Command74";
        public const string KEYNAME_MF_COMMAND75 = "Command75";
        public const string KEYNAME_MF_COMMAND76 = "Command76";
        public const string KEYNAME_MF_COMMAND77 = "Command77";
        public const string KEYNAME_MF_COMMAND78 = "Command78";
        public const string KEYNAME_MF_COMMAND79 = "Command79";
        public const string KEYNAME_MF_COMMAND80 = "Command80";
        public const string KEYNAME_MF_COMMAND81 = "Command81";
        public const string KEYNAME_MF_COMMAND82 = "Command82";
        public const string KEYNAME_MF_COMMAND83 = "Command83";
        public const string KEYNAME_MF_COMMAND84 = "Command84";
        public const string KEYNAME_MF_COMMAND85 = "Command85";
        public const string KEYNAME_MF_COMMAND86 = "Command86";
        public const string KEYNAME_MF_COMMAND87 = "Command87";
        public const string KEYNAME_MF_COMMAND88 = "Command88";
        public const string KEYNAME_MF_COMMAND89 = "Command89";
        public const string KEYNAME_MF_COMMAND90 = "Command90";
        public const string KEYNAME_MF_COMMAND91 = "Command91";
        public const string KEYNAME_MF_COMMAND92 = "Command92";
        public const string KEYNAME_MF_COMMAND93 = "Command93";
        public const string KEYNAME_MF_COMMAND94 = "Command94";
        public const string KEYNAME_MF_COMMAND95 = "Command95";
        public const string KEYNAME_MF_COMMAND96 = "Command96";
        public const string KEYNAME_MF_COMMAND97 = "Command97";
        public const string KEYNAME_MF_COMMAND98 = "Command98";
        public const string KEYNAME_MF_COMMAND99 = "Command99";
        public const string KEYNAME_MF_COMMAND100 = "Command100";
        public const string KEYNAME_VOLUME = "Volume";
        public const string KEYNAME_SPEED = "Speed";
        public const string KEYNAME_PITCH = "Pitch";
        /// <summary>
        /// The stored text of these three keys is spelled "Pouse", unlike the constant names, and
        /// lookups match the string values exactly, so they must stay as written to keep finding
        /// existing rows.
        /// </summary>
        public const string KEYNAME_PAUSE_SHORT = "PouseShort";
        public const string KEYNAME_PAUSE_MIDDLE = "PouseMiddle";
        public const string KEYNAME_PAUSE_LONG = "PouseLong";
        public const string KEYNAME_PASSWORD_USE = "PasswordUse";
        public const string KEYNAME_PASSWORD = "Password";
        public const string KEYNAME_PASSWORD_CHECK = "PasswordCheck";
        public const string KEYNAME_START_TIME = "StartTime";
        public const string KEYNAME_END_TIME = "EndTime";
        public const string KEYNAME_LOGOFF_TIME = "LogoffTime";
        public const string KEYNAME_PASSWORD_LIMIT = "PasswordLimit";
        public const string KEYNAME_PASSWORD_PERIOD = "PasswordPeriod";
        public const string KEYNAME_USER_USE = "UserUse";
        public const string KEYNAME_AUTH1 = "Auth1";
        public const string KEYNAME_AUTH2 = "Auth2";
        public const string KEYNAME_AUTH3 = "Auth3";
        public const string KEYNAME_AUTH4 = "Auth4";
        public const string KEYNAME_AUTH5 = "Auth5";
        public const string KEYNAME_AUTH6 = "Auth6";
        public const string KEYNAME_AUTH7 = "Auth7";
        public const string KEYNAME_AUTH8 = "Auth8";
        public const string KEYNAME_AUTH9 = "Auth9";
        public const string KEYNAME_AUTH10 = "Auth10";
        public const string KEYNAME_AUTH11 = "Auth11";
        public const string KEYNAME_AUTH12 = "Auth12";
        public const string KEYNAME_AUTH13 = "Auth13";
        public const string KEYNAME_AUTH14 = "Auth14";
        public const string KEYNAME_AUTH15 = "Auth15";
        /// <summary>
        /// Ten numbered template keys, stored as "PatternNameTemplate" followed by 1 to 10.
        /// </summary>
        public const string KEYNAME_PATTERN_NAME_TEMPLATE1 = "PatternNameTemplate1";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE2 = "PatternNameTemplate2";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE3 = "PatternNameTemplate3";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE4 = "PatternNameTemplate4";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE5 = "PatternNameTemplate5";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE6 = "PatternNameTemplate6";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE7 = "PatternNameTemplate7";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE8 = "PatternNameTemplate8";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE9 = "PatternNameTemplate9";
        public const string KEYNAME_PATTERN_NAME_TEMPLATE10 = "PatternNameTemplate10";
        /// <summary>
        /// Version keys are read and written like any other setting through the same section/key
        /// lookup.
        /// </summary>
        public const string KEYNAME_DATABASE_VERSION = "DatabaseVer";
        public const string KEYNAME_SOUND_VERSION = "SoundVer";
        public const string KEYNAME_HOYA_VERSION = "HoyaVer";
        #endregion

        #endregion

        #region "定数定義"
        /// <summary>
        /// {0} to {3} are table and column names inserted by string.Format inside double quotes as
        /// quoted identifiers. Only data travels through :p01 to :p03. Both writers format this as
        /// UPDATE "t_Setting" SET "KeyValue" = :p01 WHERE "Section" = :p02 AND "KeyName" = :p03 and
        /// supply values in that order: value, section, key. The statement changes existing rows
        /// only and never inserts one.
        /// </summary>
        private const string SQL_UPDATE_SETTING = @"UPDATE ""{0}"" SET ""{1}"" = :p01 WHERE ""{2}"" = :p02 AND ""{3}"" = :p03";
        #endregion

        #region "メンバー変数"
        /// <summary> マスタデータベースオブジェクト </summary>
        private CSqLite _Db;
        /// <summary> 接続モード true:メソッド毎に接続 </summary>
        private bool _ConnectMode = true;
        /// <summary> エラーメッセージ </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        /// <summary>
        /// システム設定情報取得
        /// </summary>
        /// <param name="SetTbl">システム設定情報格納テーブル</param>
        /// <returns>true:成功,false;失敗</returns>
        /// <remarks>既に格納しているデータが消失するので注意すること</remarks>
        public bool ReadSystemSetting(ref List<TS_500PC.Entities.T_SETTING> SetTbl)
        {
            // The current pair is copied into these locals, which the query lambda captures.
            // ToList runs the query within the same iteration, so each lookup uses that
            // iteration's values even though the locals are reused.
            string Section = string.Empty;
            string KeyName = string.Empty;

            // データベースオープン
            if (_ConnectMode == true)
            {
                // Connect mode replaces whatever _Db held with a fresh wrapper, and closes it
                // again before returning.
                _Db = new CSqLite();
                if (_Db.Open() != true)
                {
                    // The open failed before the try, so SetTbl has not been touched and no close
                    // is needed.
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                // The DataContext maps T_SETTING rows over the already-open connection. Setting
                // Log to Console.Out makes LINQ to SQL print each generated SQL command to
                // standard output.
                DataContext _Ctx = new DataContext(_Db.Conn);
                _Ctx.Log = Console.Out;

                // SectionとKeyNameの一致したデータを取得する。
                for (int i = 0; i < SetTbl.Count; i++)
                {
                    Section = SetTbl[i].Section;
                    KeyName = SetTbl[i].KeyName;
                    // Each element is a lookup template and is replaced by the stored row with the
                    // same Section and KeyName. For example, a template of (Base, MachineName)
                    // comes back as the full row including its KeyValue. When no row matches, the
                    // empty list makes FirstOrDefault return null, so callers must null-check each
                    // element. Calling this again with such a list fails on the null element's
                    // Section.
                    SetTbl[i] = _Ctx.GetTable<TS_500PC.Entities.T_SETTING>().Where(x => x.Section.Equals(Section) && x.KeyName.Equals(KeyName)).ToList().FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // エラーメッセージ
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                // An exception mid-loop leaves earlier elements already replaced and later ones
                // still as templates. Only connect mode closes here, and a caller-supplied
                // connection stays open.
                if (_ConnectMode == true)
                {
                    // データベースクローズ
                    _Db.Close(true);
                }
                // The partial list stays with the caller, because the elements were replaced in
                // place.
                return false;
            }

            // Success path: close only the connection this method opened itself.
            if (_ConnectMode == true)
            {
                // データベースクローズ
                _Db.Close(true);
            }

            // True means every lookup ran, not that every key was found: missing keys are now null
            // elements.
            return true;
        }

        /// <summary>
        /// システム設定情報取得
        /// </summary>
        /// <param name="SetTbl">システム設定情報格納テーブル</param>
        /// <returns>true:成功,false;失敗</returns>
        public bool ReadSystemSetting(ref List<TS_500PC.Entities.T_SETTING> SetTbl, String Section, String KeyName)
        {
            // データベースオープン
            if (_ConnectMode == true)
            {
                // Same open-per-call pattern as the other overload. A failed open returns before
                // SetTbl is reassigned.
                _Db = new CSqLite();
                if (_Db.Open() != true)
                {
                    // On this path the caller's list is untouched, because the reassignment below
                    // has not happened yet.
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            // Unlike the other overload, the close sits inside the try and runs only after a
            // successful query.
            try
            {
                // Same DataContext setup as the exact-match overload, including SQL logging to the
                // console.
                DataContext _Ctx = new DataContext(_Db.Conn);
                _Ctx.Log = Console.Out;
                // Because SetTbl is passed by ref, this immediately points the caller's variable
                // at an empty list. Whatever list the caller passed in is discarded, and if a
                // later step throws, the caller sees the empty list.
                SetTbl = new List<T_SETTING>();

                // 指定データベースから条件検索
                if (Section.Length > 0 && KeyName.Length > 0)
                {

                    // Contains performs a substring match, not equality, and both filters must
                    // hold. For example, Section "User" matches User1 and User2, and "Base"
                    // matches both Base and BaseBF. Branches are picked by string length, so a
                    // null Section or KeyName throws inside the try, and the method then returns
                    // false.
                    SetTbl = _Ctx.GetTable<TS_500PC.Entities.T_SETTING>().Where(x => x.Section.Contains(Section)).Where(x => x.KeyName.Contains(KeyName)).ToList();
                }
                else if (Section.Length > 0 && KeyName.Length == 0)
                {
                    // An empty KeyName means no key filter: every key whose section contains
                    // Section is returned.
                    SetTbl = _Ctx.GetTable<TS_500PC.Entities.T_SETTING>().Where(x => x.Section.Contains(Section)).ToList();
                }
                else if (Section.Length == 0 && KeyName.Length > 0)
                {
                    // An empty Section means no section filter: every section's rows whose key
                    // name contains KeyName are returned.
                    SetTbl = _Ctx.GetTable<TS_500PC.Entities.T_SETTING>().Where(x => x.KeyName.Contains(KeyName)).ToList();
                }
                else
                {
                    // Both strings empty: the whole table is loaded.
                    SetTbl = _Ctx.GetTable<TS_500PC.Entities.T_SETTING>().ToList();
                }

                // In connect mode, reaching this line means the query succeeded; a caller-supplied
                // connection stays open.
                if (_ConnectMode == true)
                {
                    // データベースクローズ
                    _Db.Close(true);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept here, without the wrapper's ErrorMessage or
                // the stack trace that the other methods prepend and append.
                _ErrorMessage = ex.Message;
                return false;
            }

            // A query that matches nothing still returns true, with SetTbl left as an empty list.
            return true;
        }

        /// <summary>
        /// Builds an stSetting from its three parts. It is private, so only this class can use it.
        /// </summary>
        private static stSetting MakeSettingItem(string section, string key, string value)
        {
            return new stSetting() { Section = section, KeyName = key, KeyValue = value };
        }

        /// <summary>
        /// システム設定情報更新
        /// </summary>
        /// <param name="SetTbl">システム設定情報格納テーブル</param>
        /// <returns>true:成功,false;失敗</returns>
        public bool WriteSystemSetting(List<TS_500PC.Entities.T_SETTING> SetTbl)
        {
            // A single parameter set is reused for every row. The loop reassigns all four of its
            // arrays each time, so no values carry over from the previous row.
            CSqLite.stParameter _Prm = new CSqLite.stParameter();
            // These names fill the {0} to {3} slots of SQL_UPDATE_SETTING and must match the
            // physical table that the T_SETTING entity reads.
            const String TABLE_NAME = "t_Setting";
            const String COLUMN_NAME_KEY_VALUE = "KeyValue";
            const String COLUMN_NAME_SECTION = "Section";
            const String COLUMN_NAME_KEY_NAME = "KeyName";
            // Starts true so that a caller-supplied connection, which skips the transaction start,
            // reaches the loop in a success state.
            bool _Result = true;

            // コネクトモードならデータベースオープン
            if (_ConnectMode == true)
            {
                _Db = new CSqLite();
                if (_Db.Open() != true)
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                // 同期化
                _Result = _Db.StartTransaction();
                if (_Result != true)
                {
                    // Since StartTransaction failed, the connection is closed and false is
                    // returned before any UPDATE runs.
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }
            try
            {
                // システム設定情報を取得できる数分繰り返す
                for (int i = 0; i < SetTbl.Count; i++)
                {
                    // クエリ作成
                    _Prm.Type = new DbType[] { DbType.String, DbType.String, DbType.String };
                    // Type, Size, Direction and Value are parallel arrays: index 0, 1 and 2 each
                    // describe the parameters :p01, :p02 and :p03 in turn.
                    _Prm.Size = new int[] { 20, 20, 256 };
                    _Prm.Direction = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };
                    // Only KeyValue, Section and KeyName are read from each entity, and its other
                    // fields are ignored. A null element in SetTbl throws here and goes to the
                    // catch.
                    _Prm.Value = new Object[] { SetTbl[i].KeyValue, SetTbl[i].Section, SetTbl[i].KeyName };

                    // The formatted statement is the same on every pass; only the parameter values
                    // change.
                    string sql = string.Format(SQL_UPDATE_SETTING, TABLE_NAME, COLUMN_NAME_KEY_VALUE, COLUMN_NAME_SECTION, COLUMN_NAME_KEY_NAME);
                    // Stops at the first failed row, so later rows are never sent. For example,
                    // with three rows and the second failing, the loop breaks at i = 1, row three
                    // is skipped, and in connect mode the rollback below also undoes row one. With
                    // a caller-supplied connection, row one's update stays in effect unless the
                    // caller rolls back.
                    if (_Db.ExecNonQuery(sql, _Prm) != true)
                    {
                        // エラーメッセージ
                        _ErrorMessage = _Db.ErrorMessage;
                        _Result = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // エラーメッセージ
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();

                // Whichever way the catch was reached, connect mode rolls back every update made
                // in this call and closes. A caller-supplied connection is left in whatever state
                // the failed statement produced.
                if (_ConnectMode == true)
                {
                    // データベースクローズ
                    if (_Result == true)
                    {
                        _Db.Rollback();
                    }
                    else
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        _Db.Rollback();
                    }

                    _Db.Close(true);
                }
                // Failure is reported as false; the details are in ErrorMessage.
                return false;
            }

            // コネクトモードならデータベースクローズ
            if (_ConnectMode == true)
            {
                // Commit happens only when every row in the list ran without error. An empty list
                // runs no statements and commits an empty transaction, returning true.
                if (_Result == true)
                {
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    // A failed row undoes the whole batch, so no partial set of settings is kept
                    // in connect mode.
                    _Db.Rollback();
                }

                // Both outcomes close the connection this call opened.
                _Db.Close(true);
            }

            // With a caller-supplied connection, true means every UPDATE ran, and committing is
            // left to the caller.
            return _Result;
        }

        /// <summary>
        /// システム設定情報更新
        /// </summary>
        /// <param name="Section">セクション</param>
        /// <param name="KeyName">キー名</param>
        /// <param name="KeyValue">キーの値</param>
        /// <returns>true:成功,false;失敗</returns>
        public bool WriteSystemSetting(String Section, String KeyName, String KeyValue)
        {
            // そのテーブルの構造体
            CSqLite.stParameter _Prm = new CSqLite.stParameter();
            // True until the single UPDATE fails, and this value then chooses between commit and
            // rollback below.
            bool _Result = true;

            // コネクトモードならデータベースオープン
            if (_ConnectMode == true)
            {
                // Same connect-mode setup as the list overload: open a new connection and start a
                // transaction for the single update.
                _Db = new CSqLite();
                if (_Db.Open() != true)
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                // 同期化
                _Result = _Db.StartTransaction();
                if (_Result != true)
                {
                    // If the transaction cannot start, the connection is closed and false is
                    // returned without attempting the update.
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }
            try
            {
                // クエリ作成
                _Prm.Type = new DbType[] {  DbType.String,
                                            DbType.String,
                                            DbType.String};

                // Three parallel entries, one per placeholder, with the values ordered as the
                // statement needs them: value for :p01, section for :p02, key for :p03.
                _Prm.Size = new int[] {     30,
                                            30,
                                            30};

                _Prm.Direction = new ParameterDirection[] { ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input};

                _Prm.Value = new Object[] { KeyValue,
                                            Section,
                                            KeyName};

                // Passing the names as an object array gives the same statement as the list
                // overload's four-argument Format call.
                string sql = string.Format(SQL_UPDATE_SETTING, new object[] { "t_Setting", "KeyValue", "Section", "KeyName" });
                // A failed execute does not throw. It sets _Result, and the block after the try
                // then rolls back instead of committing.
                if (_Db.ExecNonQuery(sql, _Prm) != true)
                {
                    // エラーメッセージ
                    _ErrorMessage = _Db.ErrorMessage;
                    _Result = false;
                }
            }
            catch (Exception ex)
            {
                // エラーメッセージ
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                // An exception rolls back and closes only in connect mode. With a caller-supplied
                // connection, nothing is undone here.
                if (_ConnectMode == true)
                {
                    // データベースクローズ
                    if (_Result == true)
                    {
                        _Db.Rollback();
                    }
                    else
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        _Db.Rollback();
                    }

                    _Db.Close(true);
                }
                return false;
            }

            // コネクトモードならデータベースクローズ
            if (_ConnectMode == true)
            {
                // In connect mode the single update becomes permanent only through this commit.
                if (_Result == true)
                {
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    // A failed update is rolled back, then ErrorMessage carries the wrapper's
                    // message.
                    _Db.Rollback();
                }

                _Db.Close(true);
            }

            // If no row has this section and key, the UPDATE changes nothing and no row is
            // created.
            return _Result;
        }
    }
}
