/*
 * Keeps an in-memory list of message records (MesTbl) loaded through CDbTable_Message. Callers
 * read and change fields of one record, picked by MessageChannelId, and then write the whole list
 * back. The mode-specific loaders build the list by appending either single message ids or a start
 * id plus a count, and they report failure if any MessageChannelId appears more than once.
 * ReadChannelList builds the same kind of list from a table the caller passes in instead of the
 * database. Because every load appends and never clears, the intended sequence is one load on a
 * fresh instance, then edits, then WriteChannel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.Database;

namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// フレーズ機能ビジネスロジック
    /// </summary>
    public class CChannelLogic
    {
        /// <summary>
        /// Shared working list that every getter, updater, loader and WriteChannel uses. The
        /// loaders replace the reference with a new concatenated list, so code holding the old list
        /// object does not see the added rows.
        /// </summary>
        public List<T_MESSAGE> MesTbl;                // フレーズテーブル
//=======================================================================
        private CDbTable_Message DBMessage;           // フレーズテーブルＤＢ
        //-----------------------------------------
        public string ErrorMessage;    // エラーメッセージ
		/// <summary>
		/// Sixteen fixed color entries held as ints, the same type as the ViewColor values this
		/// class assigns.
		/// </summary>
		public int[] PaletColor = new int[16]{ 
               0x98A5E2,0x98D2E2,0x98E2C6,0xA5E298,
               0xE1E298,0xE2A898,0xE298D2,0xC698E2,
               0x5571ED,0x55CCED,0x55EDB2,0xADED55,
               0xED9455,0xED558F,0xD155ED,0x7655ED };
        //--------------------------------------
		public CChannelLogic()
		{
            // MesTbl starts empty, so the first loader call builds the list by appending to
            // nothing.
            DBMessage = new CDbTable_Message();	    // フレーズテーブルＤＢ
            MesTbl = new List<T_MESSAGE>();
		}
        /// <summary>
        /// フレーズ名称取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>チャネル名称</returns>
        public string GetChannelName(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.MessageChannelName).First();
        /// <summary>
        /// 色取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>色</returns>
         public int GetViewColor(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.ViewColor).First();
        /// <summary>
        /// 音声ファイル名称取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>音声ファイル名称</returns>
        public String GetWaveFile(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.WaveFile).First();
        /// <summary>
        /// 録音時間取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>録音時間</returns>
        public int GetRecordLength(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.RecordLength).First();
        /// <summary>
        /// ホヤ鳴動有無取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>ホヤ鳴動有無</returns>
        public int GetHoyaFlag(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.HoyaFlag).First();
        /// <summary>
        /// 利用有無取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>利用有無</returns>
        public int GetUseFlag(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.UseFlag).First();
        /// <summary>
        /// 存在フラグ取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>存在フラグ</returns>
        public int GetExistFlag(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.ExistFlag).First();
        /// <summary>
        /// サンプリングレート取得
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <returns>サンプリングレート</returns>
        public int GetFormat(int ch) =>
            MesTbl.Where(x => x.MessageChannelId == ch).Select(x => x.Format).First();
        /// <summary>
        /// チャネル名称更新
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <param name="name">名称</param>
        public void UpdateChannelList(int ch, string name) =>
                    MesTbl.Where(x => x.MessageChannelId == ch).First().MessageChannelName = name;
        /// <summary>
        /// 色更新
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <param name="color">色</param>
        public void UpdateChannelList(int ch, int color) =>
                    MesTbl.Where(x => x.MessageChannelId == ch).First().ViewColor = color;
        /// <summary>
        /// チャネルリスト更新(録音用)
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <param name="rec_length">録音時間</param>
        /// <param name="hoya">ホヤ鳴動有無</param>
        /// <param name="exist">存在フラグ</param>
        /// <param name="format">サンプリングレート</param>
        public void UpdateChannelList(int ch, int rec_length, int hoya, int exist, int format)
        {
            // First throws InvalidOperationException when no record has this MessageChannelId. The
            // same holds for every getter and updater above.
            T_MESSAGE tmp = MesTbl.Where(x => x.MessageChannelId == ch).First();

            // Only RecordLength, HoyaFlag, ExistFlag, Format and possibly ViewColor change. The
            // name and WaveFile stay as they were.
            tmp.RecordLength = rec_length;
            // DeleteChannelList resets ViewColor to 0xffffff. A new recording on such a channel
            // changes that value to 0xfeffce. Any other color the user chose is kept unchanged.
            if (tmp.ViewColor == 0xffffff)  // 白から空色に
                tmp.ViewColor = 0xfeffce; 
            tmp.HoyaFlag = hoya;
            tmp.ExistFlag = exist;
            tmp.Format = format;
        }
        /// <summary>
        /// チャネルリスト消去
        /// </summary>
        /// <param name="ch">チャネル</param>
        public bool DeleteChannelList(int ch)
        {
            // Throws when the channel is not in MesTbl, before any file is touched.
            T_MESSAGE tmp = MesTbl.Where(x => x.MessageChannelId == ch).First();

            // The path is plain string concatenation, so SoundDirectory must already end with a
            // separator for the file to be found.
            if (File.Exists(CDefines.SoundDirectory + tmp.WaveFile))
            {
                // The log entry is written before the delete, so it appears even if File.Delete
                // then throws.
                ProgramBase.WriteTextLog(LogType.INFO, 1, 0, $"FileDelete:{tmp.WaveFile}");
                File.Delete(CDefines.SoundDirectory + tmp.WaveFile);
            }
            // The record stays in MesTbl with its name and WaveFile kept. Only the recording
            // fields are zeroed, so a following WriteChannel stores the emptied state.
            tmp.RecordLength = 0;
            tmp.ViewColor = 0xffffff;
            tmp.HoyaFlag = 0;
            tmp.ExistFlag = 0;
            tmp.Format = 0;
            // The method returns true whenever it completes. Failures surface only as exceptions
            // from the lookup or from the file calls.
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannel()
        {
            // MesTbl is passed by ref so the database reader can fill or replace it directly.
            // Unlike the other loaders, this overload does not append through Concat.
            if (!DBMessage.ReadMessageTbl(ref MesTbl))
            {
                // ErrorMessage is set only on failure and is never cleared on success, so it can
                // still hold text from an earlier error.
                this.ErrorMessage = DBMessage.ErrorMessage;
                return false;
            }
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <param name="id">メッセージId</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannel(int id)
        {
            // The rows are read into a separate list, so a failed read leaves MesTbl unchanged.
            List<T_MESSAGE> tmp = new List<T_MESSAGE>();
            if (!DBMessage.ReadMessageTbl(ref tmp, id))
            {
                this.ErrorMessage = DBMessage.ErrorMessage;
                return false;
            }
            // Appends the rows after those already loaded. Calling this twice with the same id
            // adds the rows twice, and the duplicate check in the mode loaders then fails.
            MesTbl = MesTbl.Concat(tmp).ToList();
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <param name="start_id">開始メッセージID</param>
        /// <param name="channel_num">データ数</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannel(int start_id, int channel_num)
        {
            // Used as start id plus count. For example, (101, 10) is annotated as ids 101 to 110,
            // and (151, 30) is used for the information messages.
            List<T_MESSAGE> tmp = new List<T_MESSAGE>();
            if (!DBMessage.ReadMessageTbl(ref tmp, start_id, channel_num))
            {
                this.ErrorMessage = DBMessage.ErrorMessage;
                return false;
            }
            // Appended in the order the database returns them, after any rows already in MesTbl.
            MesTbl = MesTbl.Concat(tmp).ToList();
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannel(ActionMode mode)
        {
            // The reads in each case are chained with ||, so the first failing read stops the
            // rest. The rows already appended by earlier reads stay in MesTbl.
            switch (mode)
            {
                // Both basic modes load the same set: greeting 300 first, then 1 to 99.
                case ActionMode.TS500_Basic:    // ベーシック
                case ActionMode.TS500F_Basic:
                    if (!ReadChannel(300) ||                // 挨拶メッセージ
                        !ReadChannel(1, 99))                 // 1～99(メッセージ)
                        return false;
                    break;
                // Loads only the greeting message.
                case ActionMode.TS500_ExtSound:    // 外部音源
                    if (!ReadChannel(300))              // 挨拶メッセージ
                        return false;
                    break;
                // Load order here sets list order: 300, 310, 151 to 180, then 320.
                case ActionMode.TS500F_Select:    // TS-500F
                    if (!ReadChannel(300) ||            // 挨拶メッセージ
                        !ReadChannel(310) ||                 // 応答メッセージ
                        !ReadChannel(151, 30) ||        // 情報メッセージ
                        !ReadChannel(320))           // 案内開始メッセージ
                        return false;
                    break;
                // The basic extended mode loads 300, the block from 101, and ids 342 and 343. The
                // select mode below adds 340 and 341 in between.
                case ActionMode.TS500B_Basic:    // TS-500B(拡張ベーシック)
                    if (!ReadChannel(300) ||                // 挨拶メッセージ
                        !ReadChannel(101, 10) ||         // 101 ～ 110
                        !ReadChannel(342) ||            // 選択アラーム
                        !ReadChannel(343))              // 操作案内
                        return false;
                    break;
                case ActionMode.TS500B_Select:   // TS-500B(拡張全選択)
                    if (!ReadChannel(300) ||            // 挨拶メッセージ
                        !ReadChannel(101, 10) ||         // 101 ～ 110
                        !ReadChannel(340) ||              // 防災案内なし
                        !ReadChannel(341) ||              // 選択案内
                        !ReadChannel(342) ||              // 選択アラーム
                        !ReadChannel(343))                // 操作案内
                        return false;
                    break;
                // Any mode not listed loads nothing and returns false.
                default:
                    return false;
            }

            // Grouping by MessageChannelId gives fewer groups than rows when two records share a
            // channel. This happens, for example, when a loader runs twice on the same instance or
            // two ids map to one channel. ErrorMessage is not set on this failure.
            if (MesTbl.GroupBy(x => x.MessageChannelId).Count() != MesTbl.Count())
                return false;
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み（放送局）
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <param name="bosai_mode">防災モード</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannel(ActionMode mode, CDefines.BosaiMode bosai_mode)
        {
            // Loads only the disaster-related messages, and only for the two TS500B modes. All
            // other modes return false without reading.
            switch (mode)
            {
                case ActionMode.TS500B_Basic:    // TS-500B(拡張ベーシック)
                case ActionMode.TS500B_Select:   // TS-500B(拡張全選択)
                    // BOSAI_GUIDE loads manual message 200 plus automatic messages 201 to 220.
                    if (bosai_mode == CDefines.BosaiMode.BOSAI_GUIDE)
                    {
                        if (!ReadChannel(200) ||    // 手動防災メッセージ
                            !ReadChannel(201,20))          // 自動防災201 ～ 220
                            return false;
                    }
                    else if (bosai_mode==CDefines.BosaiMode.EMERGENCY_GUIDE)
                    {
                        // EMERGENCY_GUIDE loads only message 330. Any other bosai_mode loads
                        // nothing, and the method still returns true if the list has no
                        // duplicates.
                        if (!ReadChannel(330))      // 緊急防災
                            return false;
                    }
                    break;
                default:
                    return false;
            }

            // Checks the combined list, including rows that earlier loaders appended to this
            // instance.
            if (MesTbl.GroupBy(x => x.MessageChannelId).Count() != MesTbl.Count())
                return false;
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannelByProduct(ActionMode mode)
        {
            // Each case here begins with ReadChannel(0), which the shown comments call the new
            // message. The mode-based ReadChannel never loads it.
            switch (mode)
            {
                // Both the basic mode and the external-source mode load 0, 300, 1 to 99 and 350
                // here. ReadChannel(mode) treats these two modes differently.
                case ActionMode.TS500_Basic:    // ベーシック
                case ActionMode.TS500_ExtSound:    // 外部音源
                    if (!ReadChannel(0) ||
                            !ReadChannel(300) ||            // 挨拶メッセージ
                            !ReadChannel(1,99) ||            // 1 ～ 99
                            !ReadChannel(350))              // 外部音源
                        return false;
                    break;
                // Same as above without 350, the external source.
                case ActionMode.TS500F_Basic:    // TS-500F(一部選択)
                    if (!ReadChannel(0) ||  //新規メッセージ
                            !ReadChannel(300) ||            // 挨拶メッセージ
                            !ReadChannel(1, 99))            // 1 ～ 99
                        return false;
                    break;
                // Unlike ReadChannel(mode), this case does not load greeting 300, and it reads 320
                // before the 151 block.
                case ActionMode.TS500F_Select:    // TS-500F
                    if (!ReadChannel(0) ||  //新規メッセージ
                            !ReadChannel(310) ||                 // 応答メッセージ
                            !ReadChannel(320) ||                 // 案内開始メッセージ
                            !ReadChannel(151, 30))               // 情報メッセージ
                        return false;
                    break;
                // Loads the same set as ReadChannel(mode) for this mode, except that 0 replaces
                // 300.
                case ActionMode.TS500B_Basic:    // TS-500B(拡張ベーシック)
                    if (!ReadChannel(0) ||
                                           !ReadChannel(101, 10) ||               // 101 ～ 110
                                           !ReadChannel(342) ||                  // 選択アラーム
                                           !ReadChannel(343))                       // 操作案内
                        return false;
                    break;
                // Loads 0, the block from 101, then ids 340 to 343.
                case ActionMode.TS500B_Select:   // TS-500B(拡張全選択)
                    if (!ReadChannel(0) || 
                                    !ReadChannel(101, 10) ||               // 101 ～ 110
                                           !ReadChannel(340) ||                  // 防災案内なし
                                           !ReadChannel(341) ||                  // 選択案内
                                           !ReadChannel(342) ||                  // 選択アラーム
                                           !ReadChannel(343))                    // 操作案内
                        return false;
                    break;
                default:
                    return false;
            }

            // Rejects the load if the appended rows share a MessageChannelId.
            if (MesTbl.GroupBy(x => x.MessageChannelId).Count() != MesTbl.Count())
                return false;
            return true;
        }
        /// <summary>
        /// フレーズテーブル読込み
        /// </summary>
        /// <param name="mode">動作モード</param>
        /// <returns>true:正常、false:エラー</returns>
        public bool ReadChannelForSchedule(ActionMode mode)
        {
            // Each non-B case loads its rows and then jumps to the TS500B case with goto case. The
            // duplicate check therefore lives in one place. The two TS500B modes load nothing here
            // and only run that check.
            switch (mode)
            {
                case ActionMode.TS500_Basic:    // ベーシック
                case ActionMode.TS500F_Basic:    // TS-500F(一部選択)
                    // Basic modes load 0 and messages 1 to 99.
                    if (!ReadChannel(0) ||
                        !ReadChannel(1, 99))                // 1 ～ 99
                        return false;
                    goto case ActionMode.TS500B_Basic;
                case ActionMode.TS500_ExtSound:    // 外部音源
                    // The external-source mode loads 0 and 350.
                    if (!ReadChannel(0) ||
                        !ReadChannel(350))                // 外部音源
                        return false;
                    goto case ActionMode.TS500B_Basic;
                case ActionMode.TS500F_Select:    // TS-500F
                    // TS500F_Select loads 0 and 310, then changes the 310 record in memory.
                    if (!ReadChannel(0) ||
                        !ReadChannel(310))               // 応答メッセージ
                        return false;
                    // The record is looked up by MessageId, not by MessageChannelId as elsewhere
                    // in this class.
                    T_MESSAGE res = MesTbl.FirstOrDefault(x => x.MessageId == 310); ;
                    // The new name and color are applied only to the in-memory record. They reach
                    // the database only if WriteChannel is called afterwards.
                    res.MessageChannelName = "応答";    // 10(挨拶)を10(応答)に変更
                    res.ViewColor = 0xfeffce;

                    goto case ActionMode.TS500B_Basic;
                case ActionMode.TS500B_Basic:    // TS-500B(拡張ベーシック)
                case ActionMode.TS500B_Select:   // TS-500B(拡張全選択)
                    // This is the shared end point for every case except default, so all modes
                    // finish with the duplicate check.
                    if (MesTbl.GroupBy(x => x.MessageChannelId).Count() != MesTbl.Count())
                        return false;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds MesTbl from a table the caller supplies instead of the database, using the same
        /// per-mode id sets as ReadChannel(mode). Each range block is sorted by MessageId before it
        /// is appended. A missing id simply adds nothing, and ErrorMessage is never set.
        /// </summary>
        public bool ReadChannelList(List<T_MESSAGE> Tbl, ActionMode mode)
        {
            switch (mode)
            {
                // The result is 300 first, then ids 1 to 99 in ascending order. The MessageId !=
                // 300 test cannot exclude anything inside that range.
                case ActionMode.TS500_Basic:    // ベーシック
                case ActionMode.TS500F_Basic:    // TS-500F(一部選択)
                    // 挨拶メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 300).ToList())).ToList();

                    // 1 ～ 99 追加する
                    var wk1 = Tbl.Where(x => x.MessageId != 300 && (1 <= x.MessageId && x.MessageId < 100))
                        .OrderBy(x => x.MessageId)
                        .ToList();
                    // Concat builds a new list, so MesTbl refers to a different object after each
                    // step.
                    MesTbl = MesTbl.Concat(wk1).ToList();
                    break;
                // Copies only greeting 300 from Tbl.
                case ActionMode.TS500_ExtSound:    // 外部音源
                    // 挨拶メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 300).ToList())).ToList();
                    break;
                // The order is 300, 310, sorted 151 to 180, then 320, which matches
                // ReadChannel(mode) for this mode.
                case ActionMode.TS500F_Select:    // TS-500F
                                                  // 挨拶メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 300).ToList())).ToList();
                    // 応答メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 310).ToList())).ToList();

                    // 151 ～ 180 追加する
                    var wk2a = Tbl.Where(x => x.MessageId != 300 && (151 <= x.MessageId && x.MessageId < 181))
                        .OrderBy(x => x.MessageId)
                        .ToList();
                    MesTbl = MesTbl.Concat(wk2a).ToList();
                    // 案内開始メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 320).ToList())).ToList();
                    break;
                // The order is 300, sorted 101 to 110, 342, then 343.
                case ActionMode.TS500B_Basic:    // TS-500B(拡張ベーシック)
                    // 挨拶メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 300).ToList())).ToList();
                    // メッセージ数が増えているので、表示するために並べ替える            
                    var wk3a = Tbl.Where(x => x.MessageId != 300 && (101 <= x.MessageId && x.MessageId < 111))
                        .OrderBy(x => x.MessageId)
                        .ToList();
                    // The sorted block goes directly after the greeting, so display order follows
                    // MessageId.
                    MesTbl = MesTbl.Concat(wk3a).ToList();
                    // 選択アラームメッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 342).ToList())).ToList();
                    // 操作案内を取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 343).ToList())).ToList();
                    break;
                // The order is 300, sorted 101 to 110, then 340, 341, 342 and 343 one after
                // another.
                case ActionMode.TS500B_Select:   // TS-500B(拡張全選択)
                                                 // 挨拶メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 300).ToList())).ToList();
                    // メッセージ数が増えているので、表示するために並べ替える            
                    var wk4a = Tbl.Where(x => x.MessageId != 300 && (101 <= x.MessageId && x.MessageId < 111))
                        .OrderBy(x => x.MessageId)
                        .ToList();
                    // The single ids below are appended after the range block, in the order of the
                    // calls.
                    MesTbl = MesTbl.Concat(wk4a).ToList();

                    // 防災案内なし
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 340).ToList())).ToList();
                    // 選択案内メッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 341).ToList())).ToList();
                    // 選択アラームメッセージを取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 342).ToList())).ToList();
                    // 操作案内を取り込む
                    MesTbl = MesTbl.Concat((Tbl.Where(x => x.MessageId == 343).ToList())).ToList();
                    break;
                // An unknown mode leaves MesTbl untouched and returns false.
                default:
                    return false;
            }

            // Two rows with the same MessageChannelId in Tbl, or rows already in MesTbl, make this
            // return false. The combined list stays in MesTbl anyway.
            if (MesTbl.GroupBy(x => x.MessageChannelId).Count() != MesTbl.Count())
                return false;
            return true;
        }
        /// <summary>
        /// フレーズテーブル書込み
        /// </summary>
        /// <returns>true:正常、false:エラー</returns>
        public bool WriteChannel()
        {
            // Sends the whole current list, including rows changed by the update and delete
            // methods.
            if (!DBMessage.WriteMessageTbl(MesTbl))
            {
                this.ErrorMessage = DBMessage.ErrorMessage;
                return false;
            }
            return true;
        }
        /// <summary>
        /// チャネル名取得(プロセス独自のチャンネル名称)
        /// </summary>
        /// <param name="ch">チャネル</param>
        /// <param name="mode">動作モード</param>
        /// <returns></returns>
        public string GetDefaultChannelName(int ch, ActionMode mode)
        {
            // Checks run in order and the first match wins. TS500_Basic with ch 5 gives メッセージ5,
            // while TS500B_Basic with ch 5 reaches the 通常案内 rule and gives 通常案内5.
            if (mode == ActionMode.TS500_Basic || mode == ActionMode.TS500F_Basic)
                if (1 <= ch && ch <= 99)
                    return $"メッセージ{ch}";
            // Channel 300 gives the greeting name in every mode listed here.
            if (mode == ActionMode.TS500_Basic || mode == ActionMode.TS500_ExtSound ||
                mode == ActionMode.TS500F_Basic || mode == ActionMode.TS500F_Select ||
                mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (300 == ch) return $"挨拶メッセージ";
            if (mode == ActionMode.TS500_ExtSound)
                if (350 == ch) return $"外部音源";
            // The TS500B modes take channels 1 to 11 as 通常案内 plus the channel number.
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (1 <= ch && ch <= 11) return $"通常案内{ch}";
            // Channels are renumbered from 1. For example, ch 210 gives 210 − 201 + 1 = 10, so the
            // name is 防災案内10.
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (201 <= ch && ch <= 221) return $"防災案内{ch - 201 + 1}";
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (200 == ch) return $"新規メッセージ";
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (330 == ch) return $"緊急案内";
            if (mode == ActionMode.TS500B_Select)
                if (340 == ch) return $"防災案内なし";
            if (mode == ActionMode.TS500B_Select)
                if (341 == ch) return $"選択案内";
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (342 == ch) return $"選択アラーム";
            if (mode == ActionMode.TS500B_Basic || mode == ActionMode.TS500B_Select)
                if (343 == ch) return $"操作案内";
            // For TS500F_Select, channels 1 to 31 become 情報メッセージ plus the same number.
            if (mode == ActionMode.TS500F_Select)
                if (1 <= ch && ch <= 31) return $"情報メッセージ{ch}";
            if (mode == ActionMode.TS500F_Select)
                if (80 == ch) return $"案内メッセージ";
            if (mode == ActionMode.TS500F_Select)
                if (90 == ch) return $"終了案内";
            // Any mode and channel pair that no rule matches returns an empty string, not null.
            return "";
        }
    }
}
