/*
 * Reads numbered setting items into the line table, the group table and the basic-setting record,
 * deletes exported setting, schedule and message files by category, and supplies byte helpers for
 * building binary files. Item numbers in the line and group setters carry two parts: the first two
 * digits pick a 1-based table entry and the next two pick the field. The table setters depend on
 * each other's order, because group names and broadcast channels are copied across by group id.
 * Later in this class the byte helpers supply the date, checksum and fixed-width copies that a
 * file header needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;
using Microsoft.VisualBasic.FileIO;

namespace TS_500PC.Logic
{
    partial class CDataAccess
    {
        /// <summary>
        /// 回線プロパティーデータを設定
        /// </summary>
        /// <param name="LineGrpTbl">回線・グループTable</param>
        /// <param name="Number">項目番号</param>
        /// <param name="Value">データ</param>
        private void SetLineData(ref List<T_LINEGROUP> LineGrpTbl, string Number, string Value)
        {
            //  回線
            var lineno = int.Parse(Number.Substring(0, 2)) - 1;

            //  回線番号
            var lineitem = Number.Substring(2, 2);

            //  コード比較
            switch (lineitem)
            {
                //  1（回線ＩＤ）
                case "01":
                    // Number "0305" gives lineno 2 (the third entry) and item "05", so that pair
                    // writes LineType. A Number shorter than four characters makes Substring
                    // throw, non-digit text or a non-numeric Value makes int.Parse throw
                    // FormatException, and a line number of zero or past the list's end makes the
                    // indexer throw. An item code with no case here is ignored without error.
                    // Because a field is assigned through the List indexer, which the language
                    // allows only for reference types, T_LINEGROUP is a class and each write
                    // changes the object held in the list.
                    LineGrpTbl[lineno].LineId = int.Parse(Value);
                    break;
                //  2（使用フラグ）
                case "02":
                    LineGrpTbl[lineno].UseFlag = int.Parse(Value);
                    break;
                //  3（グループＩＤ）
                case "03":
                    // LineSetPcData reads this group id later to find which group entries take a
                    // group name, so item "03" for a line must be applied before that line's item
                    // "10".
                    LineGrpTbl[lineno].GroupId = int.Parse(Value);
                    break;
                //  4（放送チャンネル）
                case "04":
                    // SetOpeMessageData can overwrite this value for every line in a group, so
                    // whichever of the two writes runs last decides the line's channel.
                    LineGrpTbl[lineno].MessageChannelId = int.Parse(Value);
                    break;
                //  5（回線種別設定）
                case "05":
                    LineGrpTbl[lineno].LineType = int.Parse(Value);
                    break;
                //  6（通話ベル　オン時間）
                case "06":
                    LineGrpTbl[lineno].BellOnTime = int.Parse(Value);
                    break;
                //  7（通話ベル　オフ時間）
                case "07":
                    LineGrpTbl[lineno].BellOffTime = int.Parse(Value);
                    break;
                //  8（通話ベル　応答無確定時間）
                case "08":
                    LineGrpTbl[lineno].BellNoFixTime = int.Parse(Value);
                    break;
                //  9（ダイヤルアクティブガード時間）
                case "09":
                    LineGrpTbl[lineno].DialActiveGuard = int.Parse(Value);
                    break;
                // 10（UNI-TL）
                case "10":
                    LineGrpTbl[lineno].ParaTel = int.Parse(Value);
                    break;
                // 11（UNI-TL 発信再送時間）
                case "11":
                    LineGrpTbl[lineno].ParaTelDeley = int.Parse(Value);
                    break;
                // 12（通話終了待ち時間）
                case "12":
                    LineGrpTbl[lineno].TalkEndDeley = int.Parse(Value);
                    break;
                // 13（放送待ち時間）
                case "13":
                    LineGrpTbl[lineno].MessageDeley = int.Parse(Value);
                    break;
                // 14（ＣＰＣ信号検出）
                case "14":
                    LineGrpTbl[lineno].Cpc = int.Parse(Value);
                    break;
                // 15（ＣＰＣ信号検出時間）
                case "15":
                    LineGrpTbl[lineno].CpcTime = int.Parse(Value);
                    break;
                // 16（話中検出方式）
                case "16":
                    LineGrpTbl[lineno].BusyDetectMethod = int.Parse(Value);
                    break;
                // 17（話中判定ＯＮ検出時間）
                case "17":
                    LineGrpTbl[lineno].BusyOnDeley = int.Parse(Value);
                    break;
                // 18（話中判定ＯＦＦ検出時間）
                case "18":
                    LineGrpTbl[lineno].BusyOffDeley = int.Parse(Value);
                    break;
                // 19（話中判定回数）
                case "19":
                    LineGrpTbl[lineno].BusyJudgCount = int.Parse(Value);
                    break;
                // 20（話中検出方式周波数）
                case "20":
                    LineGrpTbl[lineno].BusyDetectFreq = int.Parse(Value);
                    break;
                // 21（話中検出方式エコーキャンセル機能）
                case "21":
                    LineGrpTbl[lineno].BusyEchoCancel = int.Parse(Value);
                    break;
                // 22（切断判定機能）
                case "22":
                    LineGrpTbl[lineno].DisconnectCheck = int.Parse(Value);
                    break;
                // 23（受話レベル）
                case "23":
                    LineGrpTbl[lineno].LineLevel = int.Parse(Value);
                    break;
                // 24（呼び出し可能タイムアウト）
                case "24":
                    LineGrpTbl[lineno].BellCount = int.Parse(Value);
                    break;
                // 25（極性反転による切断検出機能）
                case "25":
                    LineGrpTbl[lineno].ReverseCheck = int.Parse(Value);
                    break;
                // 26（ビジートーン検出によるビジー検出機能）
                case "26":
                    LineGrpTbl[lineno].BusyToneCheck = int.Parse(Value);
                    break;
            }
        }

        /// <summary>
        /// 基本設定データを設定
        /// </summary>
        /// <param name="stSel">基本設定</param>
        /// <param name="Number">項目番号</param>
        /// <param name="Value">データ</param>
        private void InitSetPcData(ref stInitSelect stSel, string Number, string Value)
        {
            // Unlike the line setters, the whole Number is compared as one three-digit code, so
            // "01" or "0001" matches nothing and changes nothing.
            switch (Number)
            {
                //  1（機器名）
                case "001":
                    // stSel is passed by ref, so the assignment lands in the caller's variable
                    // even if stInitSelect is a value type.
                    stSel.MachineName = Value;
                    break;
                //  2（データ名）
                case "002":
                    stSel.DataName = Value;
                    break;
            }
        }

        /// <summary>
        /// 回線ＰＣプロパティーデータを設定
        /// </summary>
        /// <param name="LineGrpTbl">回線・グループTable</param>
        /// <param name="GrpTbl">グループTable</param>
        /// <param name="Number">項目番号</param>
        /// <param name="Value">データ</param>
        private void LineSetPcData(ref List<T_LINEGROUP> LineGrpTbl, ref List<T_GROUP> GrpTbl, string Number, string Value)
        {
            //  回線
            var lineno = int.Parse(Number.Substring(0, 2)) - 1;

            //  回線番号
            var lineitem = Number.Substring(2, 2);

            // Stays 0 unless item "10" runs, and it is only read in that case.
            int GrpId = 0;

            // Only items "10" and "11" are handled; other codes for the same line are ignored.
            switch (lineitem)
            {
                //  10（グループ名称）
                case "10":
                    // The name is stored on the line entry first, and then copied to the matching
                    // group entries.
                    LineGrpTbl[lineno].GroupName = Value;
                    //  グループ欄見直し
                    GrpId = LineGrpTbl[lineno].GroupId;
                    // Select runs lazily, so ToArray is what forces each assignment to run;
                    // without it no group name would change. Every GrpTbl entry whose GroupId
                    // equals the line's group id receives the name. If no entry matches, including
                    // a line whose group id is still 0, only the line entry is renamed.
                    GrpTbl.Where(x => x.GroupId == GrpId).Select(x => x.GroupName = Value).ToArray();
                    break;
                //  11（チャンネル名称）
                case "11":
                    // Only the line entry changes here; channel names are not copied to other
                    // lines or groups.
                    LineGrpTbl[lineno].MessageChannelName = Value;
                    break;
            }
        }

        /// <summary>
        /// 業務状態メッセージデータ
        /// </summary>
        /// <param name="LineGrpTbl">回線・グループTable</param>
        /// <param name="GrpTbl">グループTable</param>
        /// <param name="Number">項目番号</param>
        /// <param name="Value">データ</param>
        private void SetOpeMessageData(ref List<T_LINEGROUP> LineGrpTbl, ref List<T_GROUP> GrpTbl, string Number, string Value)
        {
            // Number "0501" gives Idx 4, so GrpTbl[4] becomes group 5 and the lines whose GroupId
            // is 5 are updated.
            int Idx = int.Parse(Number.Substring(0, 2)) - 1;

            // Only item "01" is handled; any other item code leaves both tables unchanged.
            switch (Number.Substring(2, 2))
            {
                //  グループ登録
                case "01":
                    // The group id always equals the entry's 1-based position. As with the line
                    // table, assigning through the List indexer requires T_GROUP to be a class.
                    GrpTbl[Idx].GroupId = Idx + 1;
                    // An unparsable Value throws here, before any line entry has been changed.
                    GrpTbl[Idx].MessageChannelId = int.Parse(Value);
                    //  回線・グループ欄見直し
                    LineGrpTbl.Where(x => x.GroupId == Idx + 1).Select(x => x.MessageChannelId = int.Parse(Value)).ToArray();
                    break;
            }
        }


        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="DeleteFilePath">削除ファイル名</param>
        public void DeleteFileSave(String DeleteFilePath)
        {
            // A missing file is skipped, so deleting the same path twice is harmless.
            if (FileSystem.FileExists(DeleteFilePath) == true)
            {
                FileSystem.DeleteFile(DeleteFilePath.ToString());
            }
        }


        /// <summary>
        /// データ削除
        /// </summary>
        /// <param name="MesTbl">メッセージデータTable</param>
        /// <param name="OutFileName">対象ディレクトリ名</param>
        /// <param name="InitSet">基本設定チェック</param>
        /// <param name="LineSet">回線設定・スケジュール設定</param>
        /// <param name="MesSet">メッセージ設定</param>
        /// <param name="MesFile">メッセージファイル</param>
        public void DeleteExportFile(List<T_MESSAGE> MesTbl, String OutFileName, Boolean InitSet, Boolean LineSet, Boolean MesSet, Boolean MesFile)
        {
            // A fresh CChannelLogic is created on each call and is used only to turn channel ids
            // into wave file names.
            CChannelLogic clogic = new CChannelLogic();
            String SetPath = String.Empty;

            //  クラス変数
            clogic.MesTbl = MesTbl;

            //  対象ディレクトリ
            String SelDir = OutFileName;

            // If the target directory does not exist, the method returns without touching
            // anything, whatever the flags say.
            Boolean bRet = FileSystem.DirectoryExists(SelDir);
            if(bRet == true)
            {

                //  対象ディレクトリの設定
                if (InitSet == true)
                {
                    // The five basic-setting files all live in the SETTEI subfolder, and each is
                    // deleted only if it exists.
                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SETTEI", "ts500set.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SETTEI", "ts500lin.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SETTEI", "ts500opm.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SETTEI", "ts500setpc.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SETTEI", "ts500hid.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }
                }

                //  回線設定・スケジュール
                if (LineSet == true)
                {
                    // Runs for i = 1 to 10; the D2 format gives ts500sch01.bin to ts500sch10.bin
                    // and ts500pat01.bin to ts500pat10.bin.
                    for (int i = 1; i <= 10; i++)
                    {
                        //  ファイル名取得 + 回線<xx>
                        SetPath = string.Format("{0}\\{1}\\{2}{3:D2}{4}", OutFileName, "SCHEDULE", "ts500sch", i, ".bin");
                        if (FileSystem.FileExists(SetPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(SetPath));
                        }

                        //  ファイル名取得 + 回線<xx>
                        SetPath = string.Format("{0}\\{1}\\{2}{3:D2}{4}", OutFileName, "SCHEDULE", "ts500pat", i, ".bin");
                        if (FileSystem.FileExists(SetPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(SetPath));
                        }
                    }

                    // The remaining three schedule files have fixed names and are deleted after
                    // the per-line loop.
                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SCHEDULE", "ts500dpa.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SCHEDULE", "ts500hda.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                    SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "SCHEDULE", "ts500ysh.bin");
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }

                }

                //  メッセージ
                if (MesSet == true || MesFile == true)
                {
                    // MesTbl was given to clogic above, before this loop makes its first
                    // GetWaveFile call.
                    foreach (var d in MesTbl)
                    {
                        // Messages whose channel id is 0 or below have no wave file to delete and
                        // are skipped.
                        if (int.Parse(d.MessageChannelId.ToString()) > 0)
                        {

                            // When MesFile is set, it wins over MesSet, and the wave files are
                            // looked for in the directory itself rather than in its MESSAGE
                            // subfolder.
                            if (MesFile)
                            {
                                SetPath = string.Format("{0}\\{1}", OutFileName, clogic.GetWaveFile(d.MessageChannelId));
                            }
                            else
                            {
                                SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "MESSAGE", clogic.GetWaveFile(d.MessageChannelId));
                            }

                            //ファイル存在チェック
                            if (FileSystem.FileExists(SetPath) == true)
                            {
                                FileSystem.DeleteFile(string.Format(SetPath));
                            }
                        }
                    }

                    //  メッセージファイル設定
                    if (MesFile)
                    {
                        // The message index file follows the same location rule as the wave files:
                        // root for MesFile, MESSAGE subfolder otherwise.
                        SetPath = string.Format("{0}\\{1}", OutFileName, "ts500mes.bin");
                    }
                    else
                    {
                        SetPath = string.Format("{0}\\{1}\\{2}", OutFileName, "MESSAGE", "ts500mes.bin");
                    }

                    //ファイル存在チェック
                    if (FileSystem.FileExists(SetPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(SetPath));
                    }
                }
            }
        }

        /// <summary>
        /// 日時をＢＣＤ形式へ変換
        /// </summary>
        /// <param name="src">日時</param>
        /// <returns>ＢＣＤ日時</returns>
        private static byte[] MakeBcdDate(DateTime src)
        {
            // BCD
            return new byte[]
            {
                Bcd(src.Year / 100),
                Bcd(src.Year % 100),
                Bcd(src.Month),
                Bcd(src.Day),
                Bcd(src.Hour),
                Bcd(src.Minute),
                Bcd(src.Second),
                Bcd((int) src.DayOfWeek)
            };
        }

        /// <summary>
        /// ２桁のパック１０進数へ変換
        /// </summary>
        /// <param name="src">１０進値（下２桁）</param>
        /// <returns>パック１０進値</returns>
        private static byte Bcd(int src)
        {
            // Packs a value from 0 to 99 into one byte: tens in the high nibble, units in the low.
            // For 59 this gives 9 + 5 × 0x10 = 0x59. MakeBcdDate splits the four-digit year into
            // src.Year / 100 and src.Year % 100 so both halves stay in range, and encodes the
            // DayOfWeek value, Sunday being 0. A value of 100 or more gives a tens digit above 9
            // and no longer fits the packed form.
            return (byte) (src%10 + (src/10)*0x10);
        }

        /// <summary>
        /// サム値
        /// </summary>
        /// <param name="src">親byte[]</param>
        /// <returns></returns>
        private UInt16 MakeSum(byte[] src)
        {
            // The sum adds each byte's value with no weighting.
            UInt16 sum = 0;
            foreach (var b in src)
            {
                // In the default unchecked context the 16-bit sum wraps on overflow: 300 bytes of
                // 0xFF total 76500, stored as 76500 − 65536 = 10964.
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// byte[]Copy
        /// </summary>
        /// <param name="In">親byte[]</param>
        /// <param name="Cnt">Copy cntのサイズ</param>
        /// <returns>Copy先のbyte[]</returns>
        private byte[] BytesCopy(byte[] In,int Cnt)
        {
            // The result is always exactly Cnt bytes long, whatever the input length.
            byte[] Out = new byte[Cnt];
            if(In.Length > Cnt)
            {
                // A longer input is truncated to its first Cnt bytes.
                Array.Copy(In, Out, Cnt);
            } 
            else
            {
                // A shorter input is copied whole, and the rest stays zero. With 5 input bytes and
                // Cnt 8, the last 3 bytes are 0x00.
                Array.Copy(In, Out, In.Length);
            }

            return Out;
        }
    }
}
