/*
 * Validates settings values before they are used: text fields from input screens (pattern name,
 * start and end times, message selection, holiday name, a date range, IP octets) and whole setting
 * structures and entity lists (line, group, message, day-pattern, day-step, holiday, year and
 * calendar rows). Each public check returns true when the value passes, and on failure returns
 * false and stores a short Japanese message or field label in the shared _ErrorMessage. The string
 * and date checks run their body through the inherited MethodTryCatch and report through a
 * captured local flag. The structure and list checks compare each field against a fixed inclusive
 * range and stop at the first field that fails, so only one problem is reported per call. The
 * private Time helper splits an "h:m" string into numbers for StartTime and EndTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC.Logic
{
    /// <summary>
    /// 入力データチェック機能クラス
    /// </summary>
    class CInputCheckLogic : clsBase
    {
        #region +++初期化処理

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get { return _ErrorMessage; } }
        /// <summary>
        /// Holds the message from the most recent failed check and is shared by every method. A
        /// passing check never clears it, so a caller should read ErrorMessage only right after a
        /// false result, or it may see text left over from an earlier failure.
        /// </summary>
        private string _ErrorMessage = string.Empty;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CInputCheckLogic()
        {
        }
        #endregion 初期化処理---

        #region 起動データ関連
        #region PatternName
        /// <summary>
        /// チェック：パターン名
        /// </summary>
        /// <param name="patternName"></param>
        /// <returns></returns>
        public bool PatternName(string patternName)
        {
            // Starts as true, so the result changes only when the lambda reaches the empty-name
            // branch.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                // Only a zero-length string fails; a name made only of spaces has a non-zero
                // length and passes.
                if (patternName.Length == 0)
                {
                    returnValue = false;
                    _ErrorMessage = "パターン名を入力してください。";
                    return;
                }
            });

            return returnValue;
        }
        #endregion PatternName

        #region StartTime
        /// <summary>
        /// チェック：開始時刻
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool StartTime(string time)
        {
            // The result starts as true and is turned to false by the first of three steps that
            // fails: parsing with Time, then the hour range, then the minute range.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                // Declared inside the lambda because they are only filled by Time as out arguments
                // and read by the range checks that follow.
                int hour;
                int minute;

                // hh:mm チェック
                if (Time(time, out hour, out minute) == false)
                {
                    // Time fails for null, for text that does not split into exactly two parts on
                    // ':', or for a part that is not an integer, so "9.30" and "930" are rejected
                    // here before any range test.
                    returnValue = false;
                    _ErrorMessage = "開始時刻の入力は無効です。";
                    return;
                }

                // hh チェック
                if (hour < 0 || hour > 23)
                {
                    // A start hour must be 0 to 23. "24:00" fails here even though EndTime accepts
                    // that value as an end of day.
                    returnValue = false;
                    _ErrorMessage = "開始時刻の入力は無効です。";
                    return;
                }

                // mm チェック
                if (minute < 0 || minute > 59)
                {
                    // Minutes must be 0 to 59, so "10:60" fails; a negative part such as "-1" gets
                    // through int.TryParse and is caught by this range test.
                    returnValue = false;
                    _ErrorMessage = "開始時刻の入力は無効です。";
                    return;
                }
            });

            // A string like "9:05" passes every step: Time yields hour 9 and minute 5, both in
            // range, and the result stays true.
            return returnValue;
        }
        #endregion StartTime

        #region TimeRange
        /// <summary>
        /// チェック：時刻の前後関係
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public bool TimeRange(string startTime, string endTime)
        {
            // Checks only the order of the two times; the format and ranges are checked separately
            // by StartTime and EndTime.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                // 開始時間変換
                int startHour = -1;
                int startMinute = -1;
                // The results of TimeToHourMinute are used as they come back; this method does not
                // test them before comparing.
                Utility.TimeToHourMinute(startTime, out startHour, out startMinute);

                // 終了時間変換
                int endHour = -1;
                int endMinute = -1;
                Utility.TimeToHourMinute(endTime, out endHour, out endMinute);


                // 変換した時刻の判定用整数値
                int startTimeValue = -1;
                int endTimeValue = -1;

                // Each hour and minute pair is turned into one integer by
                // Utility.HourMinuteToTimeInt so that the two times can be compared with a single
                // integer comparison.
                startTimeValue = Utility.HourMinuteToTimeInt(startHour, startMinute);
                endTimeValue = Utility.HourMinuteToTimeInt(endHour, endMinute);

                // 整数値でチェックする
                if (startTimeValue >= endTimeValue)
                {
                    // The test uses >=, so equal times also fail: a start of "9:00" with an end of
                    // "9:00" returns false just as an end before the start does.
                    returnValue = false;
                    _ErrorMessage = "終了時刻が開始時刻より前になっています。";
                    return;
                }
            });

            return returnValue;
        }
        #endregion TimeRange

        #region EndTime
        /// <summary>
        /// 終了時刻チェック
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool EndTime(string time)
        {
            // Accepts end times from 00:01 up to 24:00. The hour may be 24 and minutes may be 0 to
            // 59, but 00:00 and any 24:mm other than 24:00 are rejected.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                int hour;
                int minute;

                // hh:mm チェック
                if (Time(time, out hour, out minute) == false)
                {
                    returnValue = false;
                    _ErrorMessage = "終了時刻の入力は無効です。";
                    return;
                }

                // hh チェック
                if (hour < 0 || hour > 24)
                {
                    // Unlike StartTime, the hour may be 24 here, which allows an end of day to be
                    // written as "24:00".
                    returnValue = false;
                    _ErrorMessage = "終了時刻の入力は無効です。";
                    return;
                }

                // mm チェック
                if (minute < 0 || minute > 59)
                {
                    returnValue = false;
                    _ErrorMessage = "終了時刻の入力は無効です。";
                    return;
                }

                // hh:mm (00:00)チェック
                if (hour == 0 && minute == 0)
                {
                    // "0:00" passes both range tests but is rejected as an end time; end of day
                    // must be written as "24:00".
                    returnValue = false;
                    _ErrorMessage = "終了時刻の入力は無効です。";
                    return;
                }

                //終了時間が24：00を過ぎるとき
                if (hour == 24 && minute != 0)
                {
                    // This branch uses a different message from the other failures. For example,
                    // "24:30" passes the hour and minute ranges and fails only here.
                    returnValue = false;
                    _ErrorMessage = "終了時刻が不正です。";
                    return;
                }
            });

            return returnValue;
        }
        #endregion EndTime

        #region Time
        /// <summary>
        /// 時刻分解
        /// </summary>
        /// <param name="time"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        private bool Time(string time, out int hour, out int minute)
        {
            // Splits an "h:m" string into two integers through out parameters. It returns false on
            // null, on a wrong part count or on a part that will not parse.
            bool returnValue = true;
            // C# does not allow out parameters to be used inside a lambda, so the parsed numbers
            // go into this local array and are copied to hour and minute after MethodTryCatch
            // returns.
            int[] timeArray = new int[2];

            MethodTryCatch(() =>
            {
                // 指定がnullなら、終了
                if (time == null)
                {
                    // Null is tested first because the Split call below needs an instance.
                    returnValue = false;
                    return;
                }

                // 区切り文字で分割して、配列要素数が２つではないなら、
                // 終了する
                if (time.Split(new char[] { ':' }).Length != 2)
                {
                    // Exactly one ':' is required: "12:30:00" gives three parts and "1230" gives
                    // one, so both fail. "12:" gives two parts, with the second one empty, and
                    // fails later at TryParse.
                    returnValue = false;
                    return;
                }

                // The part count was already checked to be two, so index stays within timeArray's
                // two slots.
                int index = 0;
                // 区切り文字で分割して、Ｉｎｔへ変換
                foreach (string indexItem in time.ToString().Split(new char[] { ':' }))
                {
                    // int.TryParse allows leading or trailing spaces and a sign, so " 7:+05"
                    // parses as 7 and 5. Negative values parse here and are left to the callers'
                    // range tests.
                    if (int.TryParse(indexItem, out timeArray[index]) == false)
                    {
                        returnValue = false;
                        return;
                    }
                    index++;
                }
            });

            // These run whether or not parsing succeeded. On a failure the values may be partial,
            // for example hour 7 and minute 0 for "7:xx", so callers use them only when true is
            // returned.
            hour = timeArray[0];
            minute = timeArray[1];

            return returnValue;
        }
        #endregion Time

        #region MessageChanel

        #region MessageChanel
        /// <summary>
        /// メッセージ番号
        /// </summary>
        /// <param name="messageChanel"></param>
        /// <returns></returns>
        public bool MessageChanel(int? messageChanel)
        {
            // Passes any non-null number; only a missing selection (null) fails, and the value
            // itself is not range-checked here.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                if(messageChanel == null)
                {
                    returnValue = false;
                    _ErrorMessage = "案内メッセージが選択されていません。";
                    return;
                }
            });

            return returnValue;
        }
        #endregion MessageChanel

        #endregion MessageChanel

        #endregion 起動データ関連

        #region 休祝日マスタ関連
        #region HolidayName
        /// <summary>
        /// 祝日名設定
        /// </summary>
        /// <param name="holidayName"></param>
        /// <returns></returns>
        public bool HolidayName(string holidayName)
        {
            // The comparison is with string.Empty only, so an empty name fails while null and
            // whitespace-only names return true.
            bool returnValue = true;

            MethodTryCatch(() =>
            {
                if(holidayName == string.Empty)
                {
                    returnValue = false;
                    _ErrorMessage = "祝日名が入力されていません。";
                }
            });

            return returnValue;
        }
        #endregion HolidayName

        #region SpecificDateRange
        /// <summary>
        /// 特定日設定期間
        /// </summary>
        /// <param name="systemFirstDate"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public bool SpecificDateRange(DateTime systemFirstDate, DateTime fromDate, DateTime toDate)
        {
            // Accepts fromDate from systemFirstDate up to, but not including, fifteen years later.
            // toDate must be on or after fromDate and strictly before one month after fromDate,
            // and never on or past that fifteen-year limit.
            bool returnVal = true;

            MethodTryCatch(() =>
            {
                DateTime ruleMinDate = systemFirstDate;
                // Comparisons use full DateTime values, so a time-of-day part on any of the inputs
                // affects the result.
                DateTime ruleMaxDate = ruleMinDate.AddYears(15);
                DateTime ruleToDateMax = fromDate.AddMonths(1); 
                    
                // Caps the one-month window at the fifteen-year limit, so a fromDate in the last
                // month of the window gets a shorter allowed span for toDate.
                ruleToDateMax = ruleToDateMax > ruleMaxDate ? ruleMaxDate : ruleToDateMax;

                // As an example, a fromDate on the 10th allows toDate from the 10th up to any
                // moment before the 10th of the next month. AddMonths clamps to the last day of
                // the target month, so a fromDate on a 31st gives a limit on the 30th or earlier.
                if (fromDate < ruleMinDate || ruleMaxDate <= fromDate ||
                    toDate < fromDate || ruleToDateMax <= toDate)
                {
                    returnVal = false;
                    _ErrorMessage = "特定日の設定範囲に誤りがあります。";
                }
            });

            return returnVal;
        }
        #endregion SpecificDateRange

        #endregion 休祝日マスタ関連

        #region 一般設定　関連
        #region CheckIpAdr
        /// <summary>
        /// IPアドレスチェック（0、127、224以上、ブロードキャスト等は不可）
        /// </summary>
        /// <param name="OneOct"></param>
        /// <param name="TwoOct"></param>
        /// <param name="ThreeOct"></param>
        /// <param name="FourOct"></param>
        /// <returns></returns>
        public bool CheckIpAdr(int OneOct, int TwoOct, int ThreeOct, int FourOct)
        {
            // 処理部. 0、127、224以上はだめ
            switch (OneOct)
            {
                // First-octet rule: 0 and 127 are rejected at once, and in the default branch any
                // value above 223 is rejected with the same message.
                case 0:
                case 127:
                    {
                        _ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                        return false;
                    }
                default:
                    {
                        if (OneOct > 223)
                        {
                            _ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                            return false;
                        }
                        break;
                    }
            }

            // 処理部. A級 x.0.0.0・・・・・・・Error
            if (OneOct > 0 && OneOct < 127 && TwoOct == 0 && ThreeOct == 0 && FourOct == 0)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            // 処理部. A級 x.255.255.255・・・・・Error
            if (OneOct > 0 && OneOct < 127 && TwoOct == 255 && ThreeOct == 255 && FourOct == 255)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            // 処理部. B級 xxx.x.0.0・・・・・・・Error
            if (OneOct > 127 && OneOct < 192 && ThreeOct == 0 && FourOct == 0)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            // 処理部. B級 xxx.x.255.255・・・・・Error
            if (OneOct > 127 && OneOct < 192 && ThreeOct == 255 && FourOct == 255)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            // 処理部. 第4オクテットが0はだめ
            if (FourOct == 0)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            // 処理部. 第4オクテットが255はだめ
            if (FourOct == 255)
            {
                _ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }

            return true;

        }
        #endregion CheckIpAdr

        #region CheckInitSelData
        /// <summary>
        /// 起動データチェック
        /// </summary>
        /// <param name="stSel"></param>
        /// <returns></returns>
        public bool CheckInitSelData(stInitSelect stSel)
        {
            // Checks are made in order and the first failure sets _ErrorMessage to that field's
            // label only. ActMode is cast to int and must be 0 to 5.
            if ((int)stSel.ActMode < 0 || (int)stSel.ActMode > 5)
            {
                _ErrorMessage = "動作モード";
                return false;
            }
            // Convert.ToInt32 gives 0 or 1 for a bool and the numeric value for integer types, so
            // each flag passes only when it converts to 0 or 1.
            if (Convert.ToInt32(stSel.LastDataUse) < 0 || Convert.ToInt32(stSel.LastDataUse) > 1)
            {
                _ErrorMessage = "前回データ";
                return false;
            }
            if (Convert.ToInt32(stSel.GroupUse) < 0 || Convert.ToInt32(stSel.GroupUse) > 1)
            {
                _ErrorMessage = "グループ機能の使用";
                return false;
            }
            if (Convert.ToInt32(stSel.ScheduleUse) < 0 || Convert.ToInt32(stSel.ScheduleUse) > 1)
            {
                _ErrorMessage = "タイマー機能の使用";
                return false;
            }
            // The port must be 1024 to 65535, which is narrower than the 1 to 65535 allowed for
            // the trap and polling ports in CheckInitSetData.
            if (Convert.ToInt32(stSel.Port) < 1024 || Convert.ToInt32(stSel.Port) > 65535)
            {
                _ErrorMessage = "ポート番号";
                return false;
            }

            return true;
        }
        #endregion CheckInitSelData

        #region CheckInitSetData
        /// <summary>
        /// 初期設定データチェック
        /// </summary>
        /// <param name="stInit"></param>
        /// <param name="HolidayInLieu"></param>
        /// <returns></returns>
        public bool CheckInitSetData(stSetting stInit, bool HolidayInLieu)
        {
            // Each field is turned to text and parsed back with int.Parse, so any field whose text
            // form is an integer can be range-checked. A field whose text is not an integer makes
            // int.Parse throw FormatException, and this method has no MethodTryCatch around it.
            if (int.Parse(stInit.MessageTime.ToString()) < 0 || int.Parse(stInit.MessageTime.ToString()) > 9)
            {
                _ErrorMessage = "送出回数";
                return false;
            }
            if (int.Parse(stInit.ReservationTime.ToString()) < 0 || int.Parse(stInit.ReservationTime.ToString()) > 360)
            {
                _ErrorMessage = "回線保留時間";
                return false;
            }
            if (int.Parse(stInit.DisconnectCheck.ToString()) < 0 || int.Parse(stInit.DisconnectCheck.ToString()) > 1)
            {
                _ErrorMessage = "相手切断検出（強制切断）";
                return false;
            }
            if (int.Parse(stInit.PreMessage.ToString()) < 0 || int.Parse(stInit.PreMessage.ToString()) > 1)
            {
                _ErrorMessage = "案内メッセージ";
                return false;
            }
            // The HolidayInLieu field is checked only when the caller passes true; otherwise its
            // value is not looked at.
            if (HolidayInLieu)
            {
                if (int.Parse(stInit.HolidayInLieu.ToString()) < 0 || int.Parse(stInit.HolidayInLieu.ToString()) > 1)
                {
                    _ErrorMessage = "振替休日を使用するか";
                    return false;
                }
            }
            if (int.Parse(stInit.TimeAccount.ToString()) < 0 || int.Parse(stInit.TimeAccount.ToString()) > 1)
            {
                _ErrorMessage = "時集計をするか";
                return false;
            }
            if (int.Parse(stInit.DayAccount.ToString()) < 0 || int.Parse(stInit.DayAccount.ToString()) > 1)
            {
                _ErrorMessage = "日集計をするか";
                return false;
            }

            if (int.Parse(stInit.WeekAccount.ToString()) < 0 || int.Parse(stInit.WeekAccount.ToString()) > 1)
            {
                _ErrorMessage = "週集計をするか";
                return false;
            }

            if (int.Parse(stInit.MonthAccount.ToString()) < 0 || int.Parse(stInit.MonthAccount.ToString()) > 1)
            {
                _ErrorMessage = "月集計をするか";
                return false;
            }
            if (int.Parse(stInit.Overwrite.ToString()) < 0 || int.Parse(stInit.Overwrite.ToString()) > 1)
            {
                _ErrorMessage = "データの上書きをするか";
                return false;
            }
            if (int.Parse(stInit.CorrectionWay.ToString()) < 0 || int.Parse(stInit.CorrectionWay.ToString()) > 1)
            {
                _ErrorMessage = "外部接点かNTPか";
                return false;
            }
            // MakeTime allows three values, 0 to 2, while the flags around it allow only 0 or 1.
            if (int.Parse(stInit.MakeTime.ToString()) < 0 || int.Parse(stInit.MakeTime.ToString()) > 2)
            {
                _ErrorMessage = "外部接点での時刻修正方法";
                return false;
            }
            // The NTP hour and minute are checked one at a time, against 0 to 23 and 0 to 59.
            if (int.Parse(stInit.NtpHour.ToString()) < 0 || int.Parse(stInit.NtpHour.ToString()) > 23)
            {
                _ErrorMessage = "NTP時刻(時）";
                return false;
            }
            if (int.Parse(stInit.NtpMinute.ToString()) < 0 || int.Parse(stInit.NtpMinute.ToString()) > 59)
            {
                _ErrorMessage = "NTP時刻（分）";
                return false;
            }

            if (int.Parse(stInit.SnmpTrap.ToString()) < 0 || int.Parse(stInit.SnmpTrap.ToString()) > 1)
            {
                _ErrorMessage = "SNMPトラップを出力するか";
                return false;
            }
            // The trap and polling ports are compared directly without a parse and allow 1 to
            // 65535.
            if (stInit.TrapPort < 1 || stInit.TrapPort > 65535)
            {
                _ErrorMessage = "トラップポート番号";
                return false;
            }
            if (stInit.PollingPort < 1 || stInit.PollingPort > 65535)
            {
                _ErrorMessage = "ポーリングポート番号";
                return false;
            }
            return true;
        }
        #endregion CheckInitSetData

        #region CheckBInitSetData
        /// <summary>
        /// 防災設定データチェック
        /// </summary>
        /// <param name="stBInit"></param>
        /// <param name="HolidayInLieu"></param>
        /// <returns></returns>
        public bool CheckBInitSetData(stBSetting stBInit, bool HolidayInLieu)
        {
            // Follows the same parse-and-range pattern as CheckInitSetData and stops at the first
            // failure. The total recording time has a lower bound of 30, not 0.
            if (int.Parse(stBInit.BousaiGuideTime.ToString()) < 30 || int.Parse(stBInit.BousaiGuideTime.ToString()) > 360)
            {
                _ErrorMessage = "防災案内総録音時間";
                return false;
            }
            if (int.Parse(stBInit.SelectGuideUse.ToString()) < 0 || int.Parse(stBInit.SelectGuideUse.ToString()) > 1)
            {
                _ErrorMessage = "選択案内使用するかのフラグ";
                return false;
            }
            if (int.Parse(stBInit.SelectAlarmUse.ToString()) < 0 || int.Parse(stBInit.SelectAlarmUse.ToString()) > 1)
            {
                _ErrorMessage = "選択アラーム使用するかのフラグ";
                return false;
            }
            if (int.Parse(stBInit.OperatGuideUse.ToString()) < 0 || int.Parse(stBInit.OperatGuideUse.ToString()) > 1)
            {
                _ErrorMessage = "操作案内使用するかのフラグ";
                return false;
            }
            if (int.Parse(stBInit.FastPlaybackUse.ToString()) < 0 || int.Parse(stBInit.FastPlaybackUse.ToString()) > 1)
            {
                _ErrorMessage = "早聞き使用するかのフラグ";
                return false;
            }
            if (int.Parse(stBInit.BousaiRecPriority.ToString()) < 0 || int.Parse(stBInit.BousaiRecPriority.ToString()) > 1)
            {
                _ErrorMessage = "防災案内録音優先するかのフラグ";
                return false;
            }
            if (int.Parse(stBInit.BousaiRecMethod.ToString()) < 0 || int.Parse(stBInit.BousaiRecMethod.ToString()) > 1)
            {
                _ErrorMessage = "防災案内録音方法";
                return false;
            }
            if (int.Parse(stBInit.TimeStampUse.ToString()) < 0 || int.Parse(stBInit.TimeStampUse.ToString()) > 1)
            {
                _ErrorMessage = "タイムスタンプ使用するかのフラグ";
                return false;
            }
            // The signal digit count must be 1 or 2, and the recording count (next check) must be
            // 1 to 20; zero is not allowed for either.
            if (int.Parse(stBInit.SelectSignalDigits.ToString()) < 1 || int.Parse(stBInit.SelectSignalDigits.ToString()) > 2)
            {
                _ErrorMessage = "選択信号桁数";
                return false;
            }
            if (int.Parse(stBInit.RecCount.ToString()) < 1 || int.Parse(stBInit.RecCount.ToString()) > 20)
            {
                _ErrorMessage = "録音数";
                return false;
            }
            if (int.Parse(stBInit.SelectDisableStartTime.ToString()) < 0 || int.Parse(stBInit.SelectDisableStartTime.ToString()) > 99)
            {
                _ErrorMessage = "選択無効時間始め";
                return false;
            }
            if (int.Parse(stBInit.SelectDisableEndTime.ToString()) < 0 || int.Parse(stBInit.SelectDisableEndTime.ToString()) > 99)
            {
                _ErrorMessage = "選択無効時間終わり";
                return false;
            }
            if (int.Parse(stBInit.EmergencyAllDelete.ToString()) < 0 || int.Parse(stBInit.EmergencyAllDelete.ToString()) > 1)
            {
                _ErrorMessage = "緊急案内時にすべてのメッセージ削除";
                return false;
            }
            if (int.Parse(stBInit.DeleteTimer.ToString()) < 0 || int.Parse(stBInit.DeleteTimer.ToString()) > 2)
            {
                _ErrorMessage = "消去タイマー方式";
                return false;
            }
            // The individual and bulk delete timer values are checked only against 0 to 255, not
            // as real hours or minutes, so a bulk hour of 30 passes.
            if (int.Parse(stBInit.IndivisualDelete.ToString()) < 0 || int.Parse(stBInit.IndivisualDelete.ToString()) > 255)
            {
                _ErrorMessage = "個別消去タイマー";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteHour1.ToString()) < 0 || int.Parse(stBInit.BulkDeleteHour1.ToString()) > 255)
            {
                _ErrorMessage = "一括消去1つ目の時";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteMin1.ToString()) < 0 || int.Parse(stBInit.BulkDeleteMin1.ToString()) > 255)
            {
                _ErrorMessage = "一括消去1つ目の分";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteHour2.ToString()) < 0 || int.Parse(stBInit.BulkDeleteHour2.ToString()) > 255)
            {
                _ErrorMessage = "一括消去2つ目の時";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteMin2.ToString()) < 0 || int.Parse(stBInit.BulkDeleteMin2.ToString()) > 255)
            {
                _ErrorMessage = "一括消去2つ目の分";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteHour3.ToString()) < 0 || int.Parse(stBInit.BulkDeleteHour3.ToString()) > 255)
            {
                _ErrorMessage = "一括消去3つ目の時";
                return false;
            }
            if (int.Parse(stBInit.BulkDeleteMin3.ToString()) < 0 || int.Parse(stBInit.BulkDeleteMin3.ToString()) > 255)
            {
                _ErrorMessage = "一括消去3つ目の分";
                return false;
            }

            return true;
        }
        #endregion CheckBInitSetData
        #region CheckSequrityData
        /// <summary>
        /// セキリュティチェックデータ
        /// </summary>
        /// <param name="stSequrity"></param>
        /// <returns></returns>
        public bool CheckSequrityData(stSequrity stSequrity)
        {
            // Checks the global password settings first and then the settings for each user,
            // returning at the first value out of range.
            if (int.Parse(stSequrity.PassUse.ToString()) < 0 || int.Parse(stSequrity.PassUse.ToString()) > 1)
            {
                _ErrorMessage = "パスワードの使用";
                return false;
            }
            if (int.Parse(stSequrity.LogoffTime.ToString()) < 0 || int.Parse(stSequrity.LogoffTime.ToString()) > 30)
            {
                _ErrorMessage = "ログアウトまでの無操作時間";
                return false;
            }
            if (int.Parse(stSequrity.PassLimit.ToString()) < 0 || int.Parse(stSequrity.PassLimit.ToString()) > 1)
            {
                _ErrorMessage = "パスワード有効期限を設けるか";
                return false;
            }
            // PassPeriod must be 1 to 180 even when PassLimit is 0, so a zero period fails whether
            // or not the limit is used.
            if (int.Parse(stSequrity.PassPeriod.ToString()) < 1 || int.Parse(stSequrity.PassPeriod.ToString()) > 180)
            {
                _ErrorMessage = "パスワード有効期限";
                return false;
            }

            // Only the first two entries of stUser are checked, so stUser must hold at least two
            // entries. Both users share the same error text, so the message does not say which
            // user failed.
            for (int i = 0; i < 2; i++)
            {
                if (int.Parse(stSequrity.stUser[i].UserUse.ToString()) < 0 || int.Parse(stSequrity.stUser[i].UserUse.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのパスワードを使用するか";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth1.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth1.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxの初期登録データ作成／編集";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth2.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth2.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxの音声合成でのメッセージ作成";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth3.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth3.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのメッセージの取り込み";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth4.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth4.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのメッセージ再生";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth5.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth5.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのデータ配信／収集";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth6.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth6.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxの着信データ収集";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth7.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth7.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのUSBメモリの読み書き";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth8.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth8.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのログビューア";
                    return false;
                }
                if (int.Parse(stSequrity.stUser[i].Auth9.ToString()) < 0 || int.Parse(stSequrity.stUser[i].Auth9.ToString()) > 1)
                {
                    _ErrorMessage = "ユーザxxのモニタ";
                    return false;
                }
            }

            return true;
        }
        #endregion CheckSequrityData
        #endregion 一般設定　関連

        #region Entity Check
        #region CheckLineData
        /// <summary>
        /// 回線設定情報をチェック
        /// </summary>
        /// <param name="LineGrpTbl"></param>
        /// <returns></returns>
        public bool CheckLineData(List<T_LINEGROUP> LineGrpTbl)
        {
            // 回線番号で正順ソート
            foreach (T_LINEGROUP row in (from x in LineGrpTbl orderby x.LineId select x))
            {
                // The rows are taken in ascending LineId order, so when several rows are invalid
                // the failure reported is the one with the lowest LineId, and the first failing
                // field in that row sets the message.
                if (row.LineId < 0 || row.LineId > 32)
                {
                    _ErrorMessage = "回線番号";
                    return false;
                }
                if (row.UseFlag < 0 || row.UseFlag > 1)
                {
                    _ErrorMessage = "回線を使用するか";
                    return false;
                }
                if (row.GroupId < 0 || row.GroupId > 32)
                {
                    _ErrorMessage = "グループ番号・名";
                    return false;
                }
                if (row.LineType < 0 || row.LineType > 3)
                {
                    _ErrorMessage = "回線種別";
                    return false;
                }
                // 回線種別が2、3の場合は0にする
                if (row.LineType == 2 || row.LineType == 3)
                {
                    // A line type of 2 or 3 is rewritten to 0 before the later checks. Assigning a
                    // member of a foreach variable compiles only for reference types, so this
                    // changes the caller's row objects, even if a later check then returns false.
                    row.LineType = 0;
                }
                if (row.BellCount < 1 || row.BellCount > 9)
                {
                    _ErrorMessage = "着信ベル回数";
                    return false;
                }
                if (row.DisconnectCheck < 0 || row.DisconnectCheck > 1)
                {
                    _ErrorMessage = "回線抜け検出";
                    return false;
                }
                // The bell ON and OFF times must each be 100 to 700, and the no-bell confirm time
                // (next check) may be 0 to 4000.
                if (row.BellOnTime < 100 || row.BellOnTime > 700)
                {
                    _ErrorMessage = "ベル検出ON時間";
                    return false;
                }
                if (row.BellOffTime < 100 || row.BellOffTime > 700)
                {
                    _ErrorMessage = "ベル検出OFF時間";
                    return false;
                }
                if (row.BellNoFixTime < 0 || row.BellNoFixTime > 4000)
                {
                    _ErrorMessage = "ベル検出ベル無し確定時間";
                    return false;
                }
                if (row.DialActiveGuard < 0 || row.DialActiveGuard > 1)
                {
                    _ErrorMessage = "ダイヤル起動防止";
                    return false;
                }
                if (row.ParaTel < 0 || row.ParaTel > 1)
                {
                    _ErrorMessage = "並列電話機検出";
                    return false;
                }
                if (row.ParaTelDeley < 0 || row.ParaTelDeley > 3000)
                {
                    _ErrorMessage = "並列電話機検出ディレイ";
                    return false;
                }
                if (row.MessageDeley < 0 || row.MessageDeley > 3000)
                {
                    _ErrorMessage = "メッセージ送出ディレイ";
                    return false;
                }
                if (row.BusyDetectMethod < 0 || row.BusyDetectMethod > 1)
                {
                    _ErrorMessage = "話中音周期性検出方法";
                    return false;
                }
                // The busy judge count has a lower bound of 2, and the detect frequency (next
                // check) must be 300 to 600.
                if (row.BusyJudgCount < 2 || row.BusyJudgCount > 8)
                {
                    _ErrorMessage = "話中音判定回数";
                    return false;
                }
                if (row.BusyDetectFreq < 300 || row.BusyDetectFreq > 600)
                {
                    _ErrorMessage = "話中音検出周波数";
                    return false;
                }
                if (row.ReverseCheck < 0 || row.ReverseCheck > 1)
                {
                    _ErrorMessage = "リバース検出";
                    return false;
                }
                if (row.BusyToneCheck < 0 || row.BusyToneCheck > 1)
                {
                    _ErrorMessage = "話中音検出";
                    return false;
                }
                if (row.TalkEndDeley < 0 || row.TalkEndDeley > 3000)
                {
                    _ErrorMessage = "終話検出ディレイ";
                    return false;
                }	
                if (row.Cpc < 0 || row.Cpc > 1)
                {
                    _ErrorMessage = "CPC検出";
                    return false;
                }
                // CpcTime and the two busy on and off delays share a lower bound of 6, with upper
                // bounds of 600 and 200.
                if ( row.CpcTime < 6 || row.CpcTime > 600 )
                {
                    _ErrorMessage = "CPC検出時間";
                    return false;
                }
                if( row.BusyOnDeley < 6 || row.BusyOnDeley > 200 )
                {
                    _ErrorMessage = "話中音ONディレイ";
                    return false;
                }
                if( row.BusyOffDeley < 6 || row.BusyOffDeley > 200 )
                {
                    _ErrorMessage = "話中音OFFディレイ";
                    return false;
                }
                if( row.BusyEchoCancel < 0 || row.BusyEchoCancel > 1 )
                {
                    _ErrorMessage = "話中音エコーキャンセラ";
                    return false;
                }
                if( row.LineLevel < 0 || row.LineLevel > 2 )
                {
                    _ErrorMessage = "回線送出レベル";
                    return false;
                }
            }
            // An empty list skips the loop and returns true.
            return true;
        }
        #endregion CheckLineData

        #region CheckGroupData
        /// <summary>
        /// グループ設定情報をチェック
        /// </summary>
        /// <param name="GrpTbl"></param>
        /// <returns></returns>
        public bool CheckGroupData(List<T_GROUP> GrpTbl)
        {

            // グループ番号で正順ソート
            foreach (T_GROUP row in (from x in GrpTbl orderby x.GroupId select x))
            {
                // グループ番号
                if (row.GroupId < 1 || row.GroupId > 10)
                {
                    // Rows are taken in ascending GroupId order. A group id must be 1 to 10, and
                    // its message channel must be 0 to 400.
                    _ErrorMessage = "グループ番号";
                    return false;
                }
                // 案内メッセージ番号
                if (row.MessageChannelId < 0 || row.MessageChannelId > 400)
                {
                    _ErrorMessage = "案内メッセージ番号";
                    return false;
                }
            }
            return true;
        }
        #endregion CheckGroupData

        #region CheckMessageData
        /// <summary>
        /// メッセージ設定情報をチェック
        /// </summary>
        /// <param name="MesTbl"></param>
        /// <returns></returns>
        public bool CheckMessageData(List<T_MESSAGE> MesTbl)
        {

            // 案内メッセージで正順ソート
            foreach (T_MESSAGE row in (from x in MesTbl orderby x.MessageChannelId select x))
            {
                // 案内メッセージ番号
                if (row.MessageChannelId < 0 || row.MessageChannelId > 400)
                {
                    // Rows are taken in ascending MessageChannelId order. The channel id must be 0
                    // to 400, the same bound as in CheckGroupData.
                    _ErrorMessage = "案内メッセージ番号";
                    return false;
                }
                // データ長
                if (row.RecordLength < 0 || row.RecordLength > 1000000000)
                {
                    _ErrorMessage = "データ長";
                    return false;
                }
                // テーブル表示色
                if (row.ViewColor < 0 || row.ViewColor > 16777215)
                {
                    // 16777215 is the largest 24-bit value, so the colour must fit in 24 bits.
                    _ErrorMessage = "タイムテーブル表示色";
                    return false;
                }
                // 音声合成作成Ｆラグ
                if (row.HoyaFlag < 0 || row.HoyaFlag > 1)
                {
                    _ErrorMessage = "音声合成で作成した音";
                    return false;
                }
                // 使用フラグ
                if (row.UseFlag < 0 || row.UseFlag > 1)
                {
                    _ErrorMessage = "チャネルを使用してるか";
                    return false;
                }
                // 割付Ｆラグ
                if (row.ExistFlag < 0 || row.ExistFlag > 1)
                {
                    _ErrorMessage = "割付されているか";
                    return false;
                }
                // フォーマット形式
                if (row.Format < 0 || row.Format > 21)
                {
                    _ErrorMessage = "データ形式";
                    return false;
                }
            }


            return true;
        }
        #endregion CheckMessageData

        #region CheckDaypatternData
        /// <summary>
        /// 日課パターン情報をチェック
        /// </summary>
        /// <param name="DayPetTbl"></param>
        /// <returns></returns>
        public bool CheckDaypatternData(List<T_DAYPATTERN> DayPetTbl)
        {

            // パターン番号で正順ソート
            foreach (T_DAYPATTERN row in (from x in DayPetTbl orderby x.PatternId select x))
            {
                // グループ番号
                if (row.GroupId < 1 || row.GroupId > 10)
                {
                    // Rows are taken in PatternId order. Unlike CheckDatStepData, no 255 exception
                    // is allowed here, and PatternId may be 0.
                    _ErrorMessage = "グループ番号";
                    return false;
                }
                // パターン番号
                if (row.PatternId < 0 || row.PatternId > 20)
                {
                    _ErrorMessage = "パターン番号";
                    return false;
                }
                // Stepが使用するフラグ
                if (row.StepFlag < 0 || row.StepFlag > 1)
                {
                    _ErrorMessage = "パターンの中身があるか";
                    return false;
                }
                // パターン使用フラグ
                if (row.UseFlag < 0 || row.UseFlag > 1)
                {
                    _ErrorMessage = "パターンが使用されているか";
                    return false;
                }
            }


            return true;
        }
        #endregion

        #region CheckDatStepData
        /// <summary>
        /// 日課ステップ情報をチェック
        /// </summary>
        /// <param name="DayStepTbl"></param>
        /// <returns></returns>
        public bool CheckDatStepData(List<T_DAYSTEP> DayStepTbl)
        {
            // 開始時刻（時）=> 開始時刻（分）で順にソート
            foreach (T_DAYSTEP row in (from x1 in (from x2 in DayStepTbl orderby x2.StartHour select x2) orderby x1.StartMinute select x1))
            {
                // グループ番号
                if (row.GroupId < 1 || row.GroupId > 10)
                {
                    // バラメータの中に255がはいってるか
                    if (row.GroupId != 255) 
                    {
                        // In this query the outer orderby is the main key: LINQ's OrderBy is
                        // stable, so rows end up ordered by StartMinute, with StartHour only
                        // breaking ties. Each field accepts its range or the exact value 255, so
                        // 255 passes while 11 fails.
                        _ErrorMessage = "グループ番号";
                        return false;
                    }
                }
                // パターン番号
                if (row.PatternId < 1 || row.PatternId > 20)
                {
                    // バラメータの中に255がはいってるか
                    if (row.PatternId != 255)
                    {
                        _ErrorMessage = "パターン番号";
                        return false;
                    }
                }
                // 開始時刻（時）
                if (row.StartHour < 0 || row.StartHour > 24)
                {
                    // バラメータの中に255がはいってるか
                    if (row.StartHour != 255)
                    {
                        _ErrorMessage = "開始時刻（時）";
                        return false;
                    }
                }
                // 開始時刻（分）
                if (row.StartMinute < 0 || row.StartMinute > 59)
                {
                    // バラメータの中に255がはいってるか
                    if (row.StartMinute != 255)
                    {
                        _ErrorMessage = "開始時刻（分）";
                        return false;
                    }
                }
                // 終了時刻（時）
                if (row.EndHour < 0 || row.EndHour > 24)
                {
                    // バラメータの中に255がはいってるか
                    if (row.EndHour != 255)
                    {
                        _ErrorMessage = "終了時刻（時）";
                        return false;
                    }
                }
                // 終了時刻（分）
                if (row.EndMinute < 0 || row.EndMinute > 59)
                {
                    // バラメータの中に255がはいってるか
                    if (row.EndMinute != 255)
                    {
                        _ErrorMessage = "終了時刻（分）";
                        return false;
                    }
                }
                // 案内メッセージ番号
                if (row.MessageChannel < 0 || row.MessageChannel > 99)
                {
                    // バラメータの中に255、350がはいってるか
                    if (row.MessageChannel != 255 && row.MessageChannel != 350)
                    {
                        // The message channel is checked against 0 to 99, and 255 and 350 are also
                        // accepted, so 100 fails while 350 passes.
                        _ErrorMessage = "案内メッセージ番号";
                        return false;
                    }
                }
            }


            return true;
        }
        #endregion

        #region CheckHolidayData
        /// <summary>
        /// 休日設定情報をチェック
        /// </summary>
        /// <param name="HolidayTbl"></param>
        /// <returns></returns>
        public bool CheckHolidayData(List<T_HOLIDAY> HolidayTbl)
        {

            // 月 => 日で順にソート
            foreach (T_HOLIDAY row in (from x1 in (from x2 in HolidayTbl orderby x2.Month select x2) orderby x1.Day select x1))
            {
                // カテゴリー
                if (row.Category < 0 || row.Category > 2)
                {
                    // The nested orderby makes Day the main sort key and Month the tie-breaker.
                    // Each field is range-checked only, with no 255 exception; the pattern fields
                    // allow the full 0 to 255.
                    _ErrorMessage = "カテゴリー";
                    return false;
                }
                // 祝日（月）
                if (row.Month < 0 || row.Month > 13)
                {
                    _ErrorMessage = "祝日（月）";
                    return false;
                }
                // 祝日（日）
                if (row.Day < 0 || row.Day > 87)
                {
                    _ErrorMessage = "祝日（日）";
                    return false;
                }
                // 振休日課パターン
                if (row.MondayPattern < 0 || row.MondayPattern > 255)
                {
                    _ErrorMessage = "振替休日の日課パターン";
                    return false;
                }
                // 日祝日課パターン
                if (row.NationalHolidayPattern < 0 || row.NationalHolidayPattern > 255)
                {
                    _ErrorMessage = "日曜祝日の日課パターン";
                    return false;
                }
            }


            return true;
        }
        #endregion

        #region CheckYearData
        /// <summary>
        /// 年間スケジュール情報をチェック
        /// </summary>
        /// <param name="YearTbl"></param>
        /// <returns></returns>
        public bool CheckYearData(List<T_YEAR> YearTbl)
        {

            // 年 => 月 => 日で順にソート
            foreach (T_YEAR row in (from x1 in (from x2 in (from x3 in YearTbl orderby x3.Year select x3) orderby x2.Month select x2) orderby x1.Day select x1))
            {
                // グループ番号
                if (row.GroupId < 1 || row.GroupId > 10)
                {
                    // The three nested orderby clauses leave Day as the main key, then Month, then
                    // Year. A group id here must be 1 to 10 with no 255 exception, while PatternId
                    // may be 0 to 20.
                    _ErrorMessage = "グループ番号";
                    return false;
                }
                // スケジュール種別
                if (row.ScheduleType < 0 || row.ScheduleType > 4)
                {
                    _ErrorMessage = "スケジュール種別";
                    return false;
                }
                // 優先度
                if (row.Priority < 0 || row.Priority > 6)
                {
                    _ErrorMessage = "優先度";
                    return false;
                }
                // 年
                if (row.Year < 0 || row.Year > 2100)
                {
                    _ErrorMessage = "年";
                    return false;
                }
                // 月
                if (row.Month < 0 || row.Month > 12)
                {
                    _ErrorMessage = "月";
                    return false;
                }
                // 日
                if (row.Day < 0 || row.Day > 31)
                {
                    _ErrorMessage = "日";
                    return false;
                }
                // 第何
                if (row.WeekNum < 0 || row.WeekNum > 5)
                {
                    _ErrorMessage = "第何";
                    return false;
                }
                // 曜日
                if (row.Week < 0 || row.Week > 7)
                {
                    _ErrorMessage = "曜日";
                    return false;
                }
                // パターン番号
                if (row.PatternId < 0 || row.PatternId > 20)
                {
                    _ErrorMessage = "パターン番号";
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region CheckCalendarData
        /// <summary>
        /// カレンダー情報をチェック
        /// </summary>
        /// <param name="CalendarTbl"></param>
        /// <returns></returns>
        public bool CheckCalendarData(List<T_CALENDAR> CalendarTbl)
        {
            // 年 => 月 => 日で順にソート
            foreach (T_CALENDAR row in (from x1 in (from x2 in (from x3 in CalendarTbl orderby x3.Year select x3) orderby x2.Month select x2) orderby x1.Day select x1))
            {
                // グループ番号
                if (row.GroupId < 1 || row.GroupId > 10)
                {
                    if (row.GroupId != 255)
                    {
                        // Each field accepts its range or exactly 255. For example, a group id of
                        // 255 passes while 0 and 11 fail.
                        _ErrorMessage = "グループ番号";
                        return false;
                    }
                }
                // 優先度
                if (row.Priority < 0 || row.Priority > 6)
                {
                    if (row.Priority != 255)
                    {
                        _ErrorMessage = "優先度";
                        return false;
                    }
                }
                // 年
                if (row.Year < 0 || row.Year > 2100)
                {
                    if (row.Year != 255)
                    {
                        _ErrorMessage = "年";
                        return false;
                    }
                }
                // 月
                if (row.Month < 0 || row.Month > 12)
                {
                    if (row.Month != 255)
                    {
                        _ErrorMessage = "月";
                        return false;
                    }
                }
                // 日
                if (row.Day < 0 || row.Day > 31)
                {
                    if (row.Day != 255)
                    {
                        _ErrorMessage = "日";
                        return false;
                    }
                }
                // 第何
                if (row.WeekNum < 0 || row.WeekNum > 5)
                {
                    if (row.WeekNum != 255)
                    {
                        _ErrorMessage = "第何";
                        return false;
                    }
                }
                // 曜日
                if (row.Week < 0 || row.Week > 7)
                {
                    if (row.Week != 255)
                    {
                        _ErrorMessage = "曜日";
                        return false;
                    }
                }
                // スケジュール種別
                if (row.ScheduleType < 0 || row.ScheduleType > 4)
                {
                    if (row.ScheduleType != 255)
                    {
                        _ErrorMessage = "スケジュール種別";
                        return false;
                    }
                }
                // 祝日フラグ
                if (row.HolidayFlag < 0 || row.HolidayFlag > 20)
                {
                    if (row.HolidayFlag != 255)
                    {
                        // HolidayFlag accepts 0 to 20 as well as 255.
                        _ErrorMessage = "祝日フラグ";
                        return false;
                    }
                }
                // パターン番号
                if (row.PatternId < 0 || row.PatternId > 20)
                {
                    if (row.PatternId != 255)
                    {
                        _ErrorMessage = "パターン番号";
                        return false;
                    }
                }
            }

            // Reached only when every row passed all ten field checks, or when the list is empty.
            return true;
        }
        #endregion
        #endregion Entity Check
    }
}
