/*
 * Turns one stored setting into a field value in one of three setting structures that the caller
 * passes by reference. The setting arrives as a three-digit code string and a text value. Codes
 * 001–003 set an action mode and two on/off flags in the selection structure. Codes 004–024 and
 * 058 fill the general setting structure, and the rest of 050–072 plus 100–199 fill the second
 * structure, where 100–199 are one hundred numbered command slots. Each call sets at most one
 * field and leaves every other field as it was. Building a full set therefore takes one call per
 * code against the same three variables, and a code passed twice keeps the later value.
 */
using System.Data.SQLite;
using TS_500PC.Base;

namespace TS_500PC.Logic
{
    /// <summary>
    /// データアクセスクラス
    /// </summary>
    partial class CDataAccess
    {
        /// <summary>
        /// The structures are taken by ref so that the single field assigned here lands in the
        /// caller's variables. Number chooses the field and Value gives its content. Nothing is
        /// returned. Value is checked only where a case compares it or parses it, so a bad Value
        /// surfaces only in those cases.
        /// </summary>
        private void SetSettingData(ref stSetting stSet , ref stBSetting stBSet , ref stInitSelect stSel, string Number, string Value)
        {

                // The match is an exact, case-sensitive comparison of the whole string, so a code
                // must be three characters with leading zeros: "17" or " 017" matches nothing.
                // There is no default branch. A null Number, any code from 025 to 049 or from 073
                // to 099, and anything above 199 all leave the method with the three structures
                // untouched.
                switch (Number)
                {
                    // Code 001 maps five exact values to five modes. The else-if chain is tried in
                    // order and stops at the first equal string.
                    case "001":
                        if (Value == "1")
                        {
                            stSel.ActMode = ActionMode.TS500_ExtSound;
                        }
                        else if (Value == "2")
                        {
                            stSel.ActMode = ActionMode.TS500F_Basic;
                        }
                        else if (Value == "3")
                        {
                            stSel.ActMode = ActionMode.TS500F_Select;
                        }
                        else if (Value == "4")
                        {
                            stSel.ActMode = ActionMode.TS500B_Basic;
                        }
                        else if (Value == "5")
                        {
                            stSel.ActMode = ActionMode.TS500B_Select;
                        }
                        else
                        {
                            // This is the fallback for every other Value, including null, an empty
                            // string, "0", "6", or "01", since the comparison is textual rather
                            // than numeric. An unrecognized mode therefore never throws and
                            // becomes the basic mode.
                            stSel.ActMode = ActionMode.TS500_Basic;
                        }
                        break;

                    // Only the exact string "1" counts as on. The values "0", "true", "01", empty,
                    // or null all give false, so a missing value turns grouping off rather than
                    // leaving the earlier flag in place.
                    case "002":
                        if (Value == "1")
                        {
                            stSel.GroupUse = true;
                        }
                        else
                        {
                            stSel.GroupUse = false;
                        }
                        break;

                    // This uses the same rule as code 002: "1" is true and anything else is false,
                    // applied to the schedule flag.
                    case "003":
                        if (Value == "1")
                        {
                            stSel.ScheduleUse = true;
                        }
                        else
                        {
                            stSel.ScheduleUse = false;
                        }
                        break;

                    // Codes 004 to 016 copy Value unchanged as text, with no format or range check
                    // at this point. A null Value is stored as null.
                    case "004":
                        stSet.MessageTime = Value;
                        break;

                    case "005":
                        stSet.ReservationTime = Value;
                        break;

                    case "006":
                        stSet.DisconnectCheck = Value;
                        break;

                    case "007":
                        stSet.PreMessage = Value;
                        break;
             
                    case "008":
                        stSet.HolidayInLieu = Value;
                        break;

                    case "009":
                        stSet.TimeAccount = Value;
                        break;

                    case "010":
                        stSet.DayAccount = Value;
                        break;

                    case "011":
                        stSet.WeekAccount = Value;
                        break;

                    case "012":
                        stSet.MonthAccount = Value;
                        break;

                    case "013":
                        stSet.Overwrite = Value;
                        break;

                    case "014":
                        stSet.CorrectionWay = Value;
                        break;

                    case "015":
                        stSet.MakeTime = Value;
                        break;

                    case "016":
                        // The NTP address stays a raw string, and no address parsing happens here.
                        stSet.NtpIpAddress = Value;
                        break;

                    // Codes 017 and 018 are the only entries in the 001–024 block converted to
                    // int. int.Parse uses the current culture and accepts surrounding white space
                    // and a leading sign, so " 7" gives 7 and "-1" gives -1. No hour range is
                    // enforced, so "25" is stored as 25. Non-numeric text throws FormatException,
                    // a number beyond Int32 throws OverflowException, and null throws
                    // ArgumentNullException. In each of those cases nothing is assigned by this
                    // call.
                    case "017":
                        stSet.NtpHour = int.Parse(Value);
                        break;

                    // Parsing and exceptions match code 017. No minute range is enforced, so "75"
                    // is stored as 75.
                    case "018":
                        stSet.NtpMinute = int.Parse(Value);
                        break;

                    case "019":
                        stSet.SnmpTrap = Value;
                        break;

                    case "020":
                        stSet.TrapIpAddress1 = Value;
                        break;

                    case "021":
                        stSet.TrapIpAddress2 = Value;
                        break;

                    // The port codes 022 and 023 also become int. On a string, ToString returns
                    // that same string, so a non-null Value parses exactly as in 017. A null Value
                    // instead throws NullReferenceException from the ToString call before
                    // int.Parse runs.
                    case "022":
                        stSet.TrapPort = int.Parse(Value.ToString());
                        break;

                    // No port range is checked: "70000" parses and is stored as 70000, while "80x"
                    // throws FormatException.
                    case "023":
                        stSet.PollingPort = int.Parse(Value.ToString());
                        break;

                    // The community string is stored as given, with no length or character check.
                    case "024":
                        stSet.Community = Value;
                        break;

                    // Codes 050 to 072 write raw text into the second structure, except code 058
                    // below.
                    case "050":
                        stBSet.BousaiGuideTime = Value;
                        break;

                    case "051":
                        stBSet.SelectGuideUse = Value;
                        break;

                    case "052":
                        stBSet.SelectAlarmUse = Value;
                        break;

                    case "053":
                        stBSet.OperatGuideUse = Value;
                        break;

                    case "054":
                        stBSet.FastPlaybackUse = Value;
                        break;

                    case "055":
                        stBSet.BousaiRecPriority = Value;
                        break;

                    case "056":
                        stBSet.BousaiRecMethod = Value;
                        break;

                    case "057":
                        stBSet.TimeStampUse = Value;
                        break;

                    // Code 058 sits inside the 050 block but writes to the general structure, not
                    // the second one. Sorting codes to structures by numeric range alone would
                    // send this value to the wrong place.
                    case "058":
                        stSet.PauseTime = Value;
                        break;

                    // The digit count stays a string here, so a value like "abc" is accepted
                    // without error.
                    case "059":
                        stBSet.SelectSignalDigits = Value;
                        break;

                    case "060":
                        stBSet.RecCount = Value;
                        break;

                    case "061":
                        stBSet.RecStart = Value;
                        break;

                    // The start and end of the disable window are stored as given. Nothing here
                    // checks that either is a valid time or that the start comes before the end.
                    case "062":
                        stBSet.SelectDisableStartTime = Value;
                        break;

                    case "063":
                        stBSet.SelectDisableEndTime = Value;
                        break;

                    // These delete options are plain strings. A value such as "1" is kept as text,
                    // not turned into a flag like codes 002 and 003.
                    case "064":
                        stBSet.EmergencyAllDelete = Value;
                        break;

                    case "065":
                        stBSet.DeleteTimer = Value;
                        break;

                    case "066":
                        stBSet.IndivisualDelete = Value;
                        break;

                    // Codes 067 to 072 form three hour/minute pairs: 067/068, 069/070 and 071/072.
                    // Unlike the NTP hour and minute, they stay strings and are never parsed, so
                    // "99" is stored as written.
                    case "067":
                        stBSet.BulkDeleteHour1 = Value;
                        break;

                    case "068":
                        stBSet.BulkDeleteMin1 = Value;
                        break;

                    case "069":
                        stBSet.BulkDeleteHour2 = Value;
                        break;

                    case "070":
                        stBSet.BulkDeleteMin2 = Value;
                        break;

                    case "071":
                        stBSet.BulkDeleteHour3 = Value;
                        break;

                    case "072":
                        stBSet.BulkDeleteMin3 = Value;
                        break;

                    // Codes 100 to 199 fill Command1 to Command100, with the slot number equal to
                    // the code minus 99. For example, "100" gives Command1, "137" gives Command38,
                    // and "199" gives Command100. Every code in this run has a case, so it has no
                    // gaps.
                    case "100":
                        stBSet.Command1 = Value;
                        break;

                    case "101":
                        stBSet.Command2 = Value;
                        break;

                    case "102":
                        stBSet.Command3 = Value;
                        break;

                    case "103":
                        stBSet.Command4 = Value;
                        break;

                    case "104":
                        stBSet.Command5 = Value;
                        break;

                    case "105":
                        stBSet.Command6 = Value;
                        break;

                    case "106":
                        stBSet.Command7 = Value;
                        break;

                    case "107":
                        stBSet.Command8 = Value;
                        break;

                    case "108":
                        stBSet.Command9 = Value;
                        break;

                    case "109":
                        stBSet.Command10 = Value;
                        break;

                    case "110":
                        stBSet.Command11 = Value;
                        break;

                    case "111":
                        stBSet.Command12 = Value;
                        break;

                    case "112":
                        stBSet.Command13 = Value;
                        break;

                    case "113":
                        stBSet.Command14 = Value;
                        break;

                    case "114":
                        stBSet.Command15 = Value;
                        break;

                    case "115":
                        stBSet.Command16 = Value;
                        break;

                    case "116":
                        stBSet.Command17 = Value;
                        break;

                    case "117":
                        stBSet.Command18 = Value;
                        break;

                    case "118":
                        stBSet.Command19 = Value;
                        break;

                    case "119":
                        stBSet.Command20 = Value;
                        break;

                    case "120":
                        stBSet.Command21 = Value;
                        break;

                    case "121":
                        stBSet.Command22 = Value;
                        break;

                    case "122":
                        stBSet.Command23 = Value;
                        break;

                    case "123":
                        stBSet.Command24 = Value;
                        break;

                    case "124":
                        stBSet.Command25 = Value;
                        break;

                    // Checking the offset: 125 − 99 = 26, so code 125 writes Command26.
                    case "125":
                        stBSet.Command26 = Value;
                        break;

                    case "126":
                        stBSet.Command27 = Value;
                        break;

                    case "127":
                        stBSet.Command28 = Value;
                        break;

                    case "128":
                        stBSet.Command29 = Value;
                        break;

                    case "129":
                        stBSet.Command30 = Value;
                        break;

                    case "130":
                        stBSet.Command31 = Value;
                        break;

                    case "131":
                        stBSet.Command32 = Value;
                        break;

                    case "132":
                        stBSet.Command33 = Value;
                        break;

                    case "133":
                        stBSet.Command34 = Value;
                        break;

                    case "134":
                        stBSet.Command35 = Value;
                        break;

                    case "135":
                        stBSet.Command36 = Value;
                        break;

                    case "136":
                        stBSet.Command37 = Value;
                        break;

                    case "137":
                        stBSet.Command38 = Value;
                        break;

                    case "138":
                        stBSet.Command39 = Value;
                        break;

                    case "139":
                        stBSet.Command40 = Value;
                        break;

                    case "140":
                        stBSet.Command41 = Value;
                        break;

                    case "141":
                        stBSet.Command42 = Value;
                        break;

                    case "142":
                        stBSet.Command43 = Value;
                        break;

                    case "143":
                        stBSet.Command44 = Value;
                        break;

                    case "144":
                        stBSet.Command45 = Value;
                        break;

                    case "145":
                        stBSet.Command46 = Value;
                        break;

                    case "146":
                        stBSet.Command47 = Value;
                        break;

                    case "147":
                        stBSet.Command48 = Value;
                        break;

                    case "148":
                        stBSet.Command49 = Value;
                        break;

                    case "149":
                        stBSet.Command50 = Value;
                        break;

                    // At the middle of the run, 150 − 99 = 51, so code 150 writes Command51.
                    case "150":
                        stBSet.Command51 = Value;
                        break;

                    case "151":
                        stBSet.Command52 = Value;
                        break;

                    case "152":
                        stBSet.Command53 = Value;
                        break;

                    case "153":
                        stBSet.Command54 = Value;
                        break;

                    case "154":
                        stBSet.Command55 = Value;
                        break;

                    case "155":
                        stBSet.Command56 = Value;
                        break;

                    case "156":
                        stBSet.Command57 = Value;
                        break;

                    case "157":
                        stBSet.Command58 = Value;
                        break;

                    case "158":
                        stBSet.Command59 = Value;
                        break;

                    case "159":
                        stBSet.Command60 = Value;
                        break;

                    case "160":
                        stBSet.Command61 = Value;
                        break;

                    case "161":
                        stBSet.Command62 = Value;
                        break;

                    case "162":
                        stBSet.Command63 = Value;
                        break;

                    case "163":
                        stBSet.Command64 = Value;
                        break;

                    case "164":
                        stBSet.Command65 = Value;
                        break;

                    case "165":
                        stBSet.Command66 = Value;
                        break;

                    case "166":
                        stBSet.Command67 = Value;
                        break;

                    case "167":
                        stBSet.Command68 = Value;
                        break;

                    case "168":
                        stBSet.Command69 = Value;
                        break;

                    case "169":
                        stBSet.Command70 = Value;
                        break;

                    case "170":
                        stBSet.Command71 = Value;
                        break;

                    case "171":
                        stBSet.Command72 = Value;
                        break;

                    case "172":
                        stBSet.Command73 = Value;
                        break;

                    case "173":
                        stBSet.Command74 = Value;
                        break;

                    case "174":
                        stBSet.Command75 = Value;
                        break;

                    // Here 175 − 99 = 76, so code 175 writes Command76, following the same pattern
                    // as every case in the run.
                    case "175":
                        stBSet.Command76 = Value;
                        break;

                    case "176":
                        stBSet.Command77 = Value;
                        break;

                    case "177":
                        stBSet.Command78 = Value;
                        break;

                    case "178":
                        stBSet.Command79 = Value;
                        break;

                    case "179":
                        stBSet.Command80 = Value;
                        break;

                    case "180":
                        stBSet.Command81 = Value;
                        break;

                    case "181":
                        stBSet.Command82 = Value;
                        break;

                    case "182":
                        stBSet.Command83 = Value;
                        break;

                    case "183":
                        stBSet.Command84 = Value;
                        break;

                    case "184":
                        stBSet.Command85 = Value;
                        break;

                    case "185":
                        stBSet.Command86 = Value;
                        break;

                    case "186":
                        stBSet.Command87 = Value;
                        break;

                    case "187":
                        stBSet.Command88 = Value;
                        break;

                    case "188":
                        stBSet.Command89 = Value;
                        break;

                    case "189":
                        stBSet.Command90 = Value;
                        break;

                    case "190":
                        stBSet.Command91 = Value;
                        break;

                    case "191":
                        stBSet.Command92 = Value;
                        break;

                    case "192":
                        stBSet.Command93 = Value;
                        break;

                    case "193":
                        stBSet.Command94 = Value;
                        break;

                    case "194":
                        stBSet.Command95 = Value;
                        break;

                    case "195":
                        stBSet.Command96 = Value;
                        break;

                    case "196":
                        stBSet.Command97 = Value;
                        break;

                    case "197":
                        stBSet.Command98 = Value;
                        break;

                    case "198":
                        stBSet.Command99 = Value;
                        break;

                    // This is the final case: 199 − 99 = 100. Code 200 or any later code matches
                    // no case, so no command slot is written for it.
                    case "199":
                        stBSet.Command100 = Value;
                        break;
                }
        }
    }
}
