/*
 * Reads files exported by the TS-500B unit and writes setting files back for it. Every binary file
 * here is a 64-byte header followed by a body, and the header is tied to the body's byte length
 * and its MakeSum checksum through CDataAccess.HeaderInfo. ReadStatisticDataFile turns the body
 * into fixed-size statistic records. ReadLogFile splits it into text lines that SetLogList parses
 * into stLogData, with message text looked up in _ts500_lcd_alm_info. WriteLogFile saves a log
 * list or grid as Shift_JIS CSV, and InitSetExport writes four header-prefixed setting files under
 * a SETTEI folder. Failures return false and leave a message in _ErrorMessage, which the
 * ErrorMessage property exposes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.SoundLogic;

namespace TS_500PC.Logic
{
    //TS500BPC データ入出力処理
    partial class CDataAccess
    {
        /// <summary>
        /// Log event codes, with each meaning in the trailing comment. In every alarm/release pair
        /// below, the release code is the alarm code plus 0x080000000; for example 0x006000100
        /// becomes 0x086000100.
        /// </summary>
        private const uint TS500_LOG_SYS_START = 0x000000100;                        /* システム起動 */
        private const uint TS500_LOG_SYS_RESTART = 0x000000200;                      /* システム再起動 */
        private const uint TS500_LOG_SYS_REBOOTED = 0x000000201;                     /* システム再起動（再起動より復帰） */
        private const uint TS500_LOG_SYS_FIN = 0x000000300;                          /* システム終了 */
        /// <summary>
        /// The detail value for this code is a bit mask of modes, as listed in the comment, so
        /// several modes can be set at once.
        /// </summary>
        private const uint TS500_LOG_SYS_MODE_CHNG = 0x000000400;                    /* 異常動作モード［0x01:通常動作, 0x02:箱モード, 0x04:USBモード, 0x08:E-mailモード, 
                                                                                                                   0x10:FTPモード, 0x20:モデムモード, 0x40:SNMPモード, 0x80:テスト呼出モード］*/
        private const uint TS500_LOG_SYS_CALL_RESP_ST_OFF = 0x000000500;             /*着信機能「OFF」*/
        /// <summary>
        /// The OFF/ON pairs here and below differ only in the last digit, 0 for OFF and 1 for ON.
        /// </summary>
        private const uint TS500_LOG_SYS_CALL_RESP_ST_ON = 0x000000501;              /*着信機能「ON」*/
        private const uint TS500_LOG_SYS_TIMER_ST_OFF = 0x000000600;                 /*タイマー機能「OFF」*/
        private const uint TS500_LOG_SYS_TIMER_ST_ON = 0x000000601;                  /*タイマー機能「ON」*/
        private const uint TS500_LOG_SYS_TIMER_PERIOD_ST_OFF = 0x000000700;          /*タイマー機能定期報機能「OFF」*/
        private const uint TS500_LOG_SYS_TIMER_PERIOD_ST_ON = 0x000000701;           /*タイマー機能定期報機能「ON」*/
        private const uint TS500_LOG_SYS_CALL_RESP_FWD = 0x000000800;                /* 着信転送（接点で転送） */

        private const uint TS500_LOG_SYS_LAN_DISCONNECT = 0x000000900;               /* ＬＡＮ切断 */
        private const uint TS500_LOG_SYS_LAN_CONNECT = 0x000000901;                  /* ＬＡＮ接続 */

        private const uint TS500_LOG_SYS_SERIAL_DISCONNECT = 0x000001000;            /* シリアル切断 */
        private const uint TS500_LOG_SYS_SERIAL_CONNECT = 0x000001001;               /* シリアル接続 */

        private const uint TS500_LOG_SYS_TIME_NTP = 0x000001100;                     /* NTP時刻設定成功 */
        private const uint TS500_LOG_SYS_TIME_NTP_NG = 0x000001101;                   /* NTP時刻設定失敗 */
        private const uint TS500_LOG_SYS_TIME_CONTACT_30 = 0x000001110;              /* 接点制御（30秒）時刻設定 */
        private const uint TS500_LOG_SYS_TIME_CONTACT_10 = 0x000001120;              /* 接点制御（10秒）時刻設定 */
        private const uint TS500_LOG_SYS_TIME_USER = 0x000001130;                    /* ユーザ操作時刻設定 */

        private const uint TS500_LOG_SYS_NET_IP_CHNG = 0x000001200;                  /* ＩＰ変更 */
        private const uint TS500_LOG_SYS_NET_MASK_CHNG = 0x000001201;                /* マスク変更 */
        private const uint TS500_LOG_SYS_NET_GATEWAY_CHNG = 0x000001202;             /* ゲートウェイ変更 */
        private const uint TS500_LOG_SYS_NET_PORT_CHNG = 0x000001203;                /* ポートＮＯ変更 */

        private const uint TS500_LOG_SYS_MESSAGE_CHNG = 0x000001300;                 /* メッセージ更新 */
        private const uint TS500_LOG_SYS_MESSAGE_CHNG_GROUP = 0x000001301;           /* メッセージ更新（音声全体グループ） */

        private const uint TS500_LOG_SYS_MESSAGE_OPE_REC = 0x000001400;              /* メッセージ録音 */
        private const uint TS500_LOG_SYS_MESSAGE_OPE_PLY = 0x000001410;              /* メッセージ再生 */
        private const uint TS500_LOG_SYS_MESSAGE_OPE_DEL_ALL = 0x000001420;          /* メッセージ消去（全ch） */
        private const uint TS500_LOG_SYS_MESSAGE_OPE_DEL_CH = 0x000001421;           /* メッセージ消去（個別ch） */

        private const uint TS500_LOG_SYS_IMPORT_ALL = 0x000001500;                   /* 設定インポート（全体） */
        private const uint TS500_LOG_SYS_IMPORT_SETTING = 0x000001501;               /* 設定インポート（動作設定） */
        private const uint TS500_LOG_SYS_IMPORT_SCHED = 0x000001502;                 /* 設定インポート（案内バスステータス） */
        private const uint TS500_LOG_SYS_IMPORT_MESSAGE = 0x000001503;               /* 設定インポート（案内メッセージ） */
        private const uint TS500_LOG_SYS_IMPORT_MESSAGE_CH = 0x000001504;            /* 設定インポート（案内メッセージch指定） */

        private const uint TS500_LOG_SYS_EXPORT_ALL = 0x000001600;                   /* 設定エクスポート（全体） */
        private const uint TS500_LOG_SYS_EXPORT_SETTING_SCHED = 0x000001601;         /* 設定エクスポート（動作設定、案内バスステータス） */
        private const uint TS500_LOG_SYS_EXPORT_MESSAGE = 0x000001602;               /* 設定エクスポート（案内メッセージ） */

        private const uint TS500_LOG_SYS_CALL_HIS_REGULAR = 0x000001700;             /* 集計取得（定時集計） */
        private const uint TS500_LOG_SYS_CALL_HIS_EXTRA = 0x000001701;               /* 集計取得（臨時集計） */
        private const uint TS500_LOG_SYS_CALL_HIS_ALL = 0x000001702;                 /* 集計取得（定時集計＆臨時集計） */

        private const uint TS500_LOG_SYS_CALL_HIS_DEL_REGULAR = 0x000001720;         /* 集計削除（定時集計） */
        private const uint TS500_LOG_SYS_CALL_HIS_DEL_EXTRA = 0x000001721;           /* 集計削除（臨時集計） */
        private const uint TS500_LOG_SYS_CALL_HIS_DEL_ALL = 0x000001722;             /* 集計削除（定時集計＆臨時集計） */

        private const uint TS500_LOG_SYS_LOG = 0x000001800;                          /* ログ取得 */
        private const uint TS500_LOG_SYS_VER = 0x000001900;                          /* バージョン取得 */

        private const uint TS500_LOG_SYS_INIT = 0x000002000;                         /* 初期化 */

        /// <summary>
        /// The comment gives the detail value's meaning: 0 marks recovery, and 1 or more names the
        /// line number.
        /// </summary>
        private const uint TS500_LOG_SYS_LINE_DISCONNECT = 0x000002100;              /* 回線断復帰［0=recovery, 1-=line_num］*/
        private const uint TS500_LOG_SYS_CONTACT_CALL_RESP_OFF = 0x000002200;        /* 接点着信有／無の変更［０：無効、１：有効］*/
        private const uint TS500_LOG_SYS_CONTACT_CALL_RESP_ON = 0x000002201;         /* 接点着信有／無の変更［０：無効、１：有効］*/
        /// <summary>
        /// The comment lists the detail values that name who cleared the count.
        /// </summary>
        private const uint TS500_LOG_SYS_CALL_RESP_CNT_DEL = 0x000002320;            /* 着信回数消去(手動による消去［0:テストスイッチ, 1:USB, 2:TelPC操作, 0x80:システム］) */

        private const uint TS500_LOG_SYS_BACK_UP = 0x000002400;                      /* バックアップ ［ログ・音声残量通知］*/

        private const uint TS500_LOG_SYS_TIME_RTC_WRITE_OK = 0x000081140;            /* 時計合わせ書き込み（成功）*/
        private const uint TS500_LOG_SYS_TIME_RTC_WRITE_NG = 0x000081141;            /* 時計合わせ書き込み（失敗）*/
        private const uint TS500_LOG_SYS_TIME_RTC_READ_OK = 0x000081150;             /* 時計合わせ読み込み（成功）*/
        private const uint TS500_LOG_SYS_TIME_RTC_READ_NG = 0x000081151;             /* 時計合わせ読み込み（失敗）*/
        private const uint TS500_LOG_SYS_VERSION = 0x000081200;                      /* バージョン読み込み */

        private const uint TS500_LOG_SYS_ALM_LINE_JACK_NG = 0x006000100;             /* 回線断(アラーム) */
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_LINE1_NG = 0x006000101;       /* 回線断（アラーム：回線１）*/
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_LINE32_NG = 0x006000132;      /* 回線断（アラーム：回線３２）*/
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_OK = 0x086000100;             /* 回線断の解除（アラーム）*/

        private const uint TS500_LOG_SYS_ALM_SHED_PERIOD_SHORT = 0x002000200;        /* スケジュール周期短(アラーム) */
        private const uint TS500_LOG_SYS_ALM_SHED_PERIOD_OVER = 0x002000201;         /* スケジュール周期長(アラーム) */
        private const uint TS500_LOG_SYS_ALM_SHED_OK = 0x082000200;                  /* スケジュール周期異常(アラーム)解除 */

        private const uint TS500_LOG_SYS_ALM_LOG_PERIOD_SHORT = 0x002000300;         /* ログ格納周期短(アラーム) */
        private const uint TS500_LOG_SYS_ALM_LOG_PERIOD_OVER = 0x002000301;          /* ログ格納周期超(アラーム) */
        private const uint TS500_LOG_SYS_ALM_LOG_OK = 0x082000300;                   /* ログ格納周期異常(アラーム)解除 */

        private const uint TS500_LOG_SYS_ALM_TIME_PERIOD_SHORT = 0x002000400;        /* 時計設定周期短(アラーム) */
        private const uint TS500_LOG_SYS_ALM_TIME_PERIOD_OVER = 0x002000401;         /* 時計設定周期超(アラーム) */
        private const uint TS500_LOG_SYS_ALM_TIME_OK = 0x082000400;                  /* 時計設定周期異常(アラーム)解除 */

        private const uint TS500_LOG_SYS_ALM_LINE_USE_ERR = 0x002000500;             /* 同時使用数オーバ(アラーム) */
        private const uint TS500_LOG_SYS_ALM_LINE_USE_OK = 0x082000500;              /* 同時使用数オーバ(アラーム)解除 */

        private const uint TS500_LOG_SYS_ALM_LINE_NG = 0x006000200;                  /* 回線ＮＧ(アラーム) */
        private const uint TS500_LOG_SYS_ALM_LINE1_NG = 0x006000201;                 /* 回線ＮＧ（アラーム：回線１）*/
        private const uint TS500_LOG_SYS_ALM_LINE8_NG = 0x006000208;                 /* 回線ＮＧ（アラーム：回線８）*/
        private const uint TS500_LOG_SYS_ALM_LINE_OK = 0x086000200;                  /* 回線ＮＧ解除(アラーム) */


        /// <summary>
        /// Alarm codes without a listed release code in this group.
        /// </summary>
        private const uint TS500_LOG_SYS_ALM_SPI_ERR = 0x001000100;                  /* ＳＰＩ通信異常(アラーム) */
        private const uint TS500_LOG_SYS_ALM_BACK_UP_ERR = 0x001000200;              /* バックアップ中（アラーム）*/

        private const uint TS500_LOG_SYS_ALM_BATTERY_NG = 0x001000300;               /* バッテリ電圧ＮＧ（アラーム）*/
        private const uint TS500_LOG_SYS_ALM_BATTERY_OK = 0x081000300;               /* バッテリ電圧異常解除（アラーム）*/

        private const uint TS500_LOG_SYS_ALM_TEMP_NG = 0x001000400;                  /* 温度異常発生（アラーム）*/
        private const uint TS500_LOG_SYS_ALM_TEMP_OK = 0x081000400;                  /* 温度異常解除（アラーム）*/
        private const uint TS500_LOG_SYS_ALM_TEMP_ERR = 0x001000401;                 /* 温度センサ不良（アラーム）*/

#region シーケンス系
        /// <summary>
        /// Backing field for the ActionMode property.
        /// </summary>
        private ActionMode _ActMode;
#endregion

        /// <summary>
        /// Appends one CALL_HIS_RECORD_INFO per fixed-size record in data_file's body to
        /// record_list, and never clears the list first. It returns false without setting
        /// _ErrorMessage when the file is missing or a record fails to parse. It returns false with
        /// a message when an exception occurs.
        /// </summary>
        public bool ReadStatisticDataFile(string data_file, ref List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> record_list)
        {
            try
            {
                // A missing file is reported only by the false return; _ErrorMessage keeps its
                // earlier value.
                if (!File.Exists(data_file))
                {
                    return false;
                }

                using (FileStream fs = File.Open(data_file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                    {
                        // This first instance is built only to learn the record size through
                        // GetSize. The same constructor arguments are used for every record below,
                        // so all records share that size.
                        CStatisticDownloadData.CALL_HIS_RECORD_INFO call_his_info = new CStatisticDownloadData.CALL_HIS_RECORD_INFO(10, 33);
                        int len = call_his_info.GetSize();
                       
                        byte[] binData = new byte[len];
                        // Buffer for the fixed 64-byte header that starts every file handled here.
                        byte[] hData = new byte[64];

                        #region ヘッダ情報取得
                        // A file shorter than the header throws here, and the catch below turns
                        // that into false with a message.
                        if (fs.Read(hData, 0, 64) != 64)
                        {
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");
                        }
                        #endregion

                        #region ファイルダウンロード
                        
                        // The header has already been read from fs, so this reads the body from
                        // offset 64 to the end of the file. Its length and checksum are what the
                        // header is checked against.
                        byte[] binLogFile = br.ReadBytes((int)fs.Length);
                        UInt16 chkSum = MakeSum(binLogFile);
                        // The header bytes, body length, body sum and the "syu " tag are passed
                        // for checking. Any exception raised in this check ends the read in the
                        // catch below.
                        CDataAccess.HeaderInfo.CheckHeader(hData, (uint)binLogFile.Length, chkSum, "syu ", false);

                        // headerは除いて、binLogFileの位置を移動
                        fs.Seek(64, SeekOrigin.Begin);

                        // The checksum read left the stream at the end of the file, so it is moved
                        // back to 64 first. Each pass then reads one record-sized block, and the
                        // loop stops when Read returns 0 at the end of the file.
                        while (fs.Read(binData, 0, len) != 0)
                        {
                            // A new record object is created for each block before it is filled
                            // and added.
                            call_his_info = new CStatisticDownloadData.CALL_HIS_RECORD_INFO(10, 33);
                            // SetData returns how many bytes it consumed. Anything other than one
                            // full record stops the read with false, and the records already added
                            // stay in record_list.
                            if (len == call_his_info.SetData(binData, 0))
                            {
                                // Records are added in file order.
                                record_list.Add(call_his_info);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a header that fails the check, ends up here. The reason
                // is kept in _ErrorMessage.
                _ErrorMessage = string.Format("集計データ読み込み中にエラーが発生しました。{0}", ex.Message);
                return false;
            }

            // Reaching the end of the file without a short parse counts as success, even when no
            // records were read.
            return true;
        }

        //ﾛｸﾞﾌｧｲﾙの読み込み
        //引　数： FileName 　ﾛｸﾞﾌｧｲﾙ
        //        LogDataTbl　ﾛｸﾞリスト
        //        UsbMode     Usbﾓｰﾄﾞ
        //戻り値:　true      正常読み込み
        //        false     読み込み失敗
        public bool ReadLogFile(string FileName, ref List<stLogData> LogDataTbl, bool UsbMode)
        {
            // Built in one of two ways below. In USB mode FileName is the log file itself;
            // otherwise it is a root folder, and the file is <root>\LOG\ts500log.bin. For example,
            // "E:" gives "E:\LOG\ts500log.bin".
            string LogFileName = string.Empty;
            // Counts the non-empty lines handed to SetLogList.
            int lineno = 0;

            try
            {
                // UsbMode chooses whether FileName is used as given or as the folder that holds
                // LOG.
                if (UsbMode)
                {
                    //ﾛｸﾞﾌｧｲﾙ名の作成
                    LogFileName = FileName;
                }
                else
                {
                    //ﾛｸﾞﾌｧｲﾙ名の作成
                    LogFileName = string.Format(@"{0}\{1}\{2}", FileName, @"LOG", "ts500log.bin");
                }
                //ﾌｧｲﾙの存在ﾁｪｯｸ
                if (!File.Exists(LogFileName))
                {
                    // A missing log file returns false and leaves _ErrorMessage unchanged.
                    return false;
                }

                // The FileStream is opened for reading with read sharing, so other readers may
                // have the file open at the same time.
                using (System.IO.FileStream fs = File.Open(LogFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The reader wraps fs, but the header is read from fs directly before the
                    // reader's first read. The reader therefore starts at the first body byte.
                    using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("utf-8")))
                    {
                        string LogRecord = string.Empty;
                        byte[] hData = new byte[64];

                        #region ヘッダ情報取得
                        // Fewer than 64 bytes means no full header, so the method throws and the
                        // catch reports it.
                        if (fs.Read(hData, 0, 64) != 64)
                        {
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");
                        }
                        #endregion

                        #region ファイルダウンロード

                        // The body is taken as UTF-8 text in one piece.
                        string binLogFile = sr.ReadToEnd();

                        // The text is encoded back to UTF-8 bytes to get the length and checksum
                        // compared with the header, under the "log " tag. The check therefore
                        // works on the re-encoded text, not on the raw file bytes.
                        byte[] aryBuff = System.Text.Encoding.GetEncoding("utf-8").GetBytes(binLogFile);
                        UInt16 chkSum = MakeSum(aryBuff);
                        CDataAccess.HeaderInfo.CheckHeader(hData, (uint)aryBuff.Length, chkSum, "log ", false);

                        //ファイルを配列に格納しｸﾞﾘｯﾄﾞに格納
                        StringReader objBuff = new StringReader(binLogFile);
                        // The text is then split into lines from memory.
                        lineno = 0;
                         // 1行読み取って、nullでなければループ    
                        while ((LogRecord = objBuff.ReadLine()) != null)
                        {
                            // Blank lines, such as an empty line after a final line break, are
                            // skipped.
                            if (!string.IsNullOrEmpty(LogRecord))
                            {
                                // SetLogList catches its own exceptions, so one bad line is
                                // dropped without stopping the rest.
                                SetLogList(ref LogDataTbl, LogRecord);
                                // Incremented once for each non-empty line.
                                lineno++;
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Header check failures and decoding errors end here with a prefixed message.
                _ErrorMessage = string.Format("ログの読み込み中にエラーが発生しました。{0}", ex.Message);
                return false;
            }

            // Success means the header passed. Individual lines may still have been dropped by
            // SetLogList.
            return true;
        }

        //ﾛｸﾞファイルの書き込み
        //引　数： FileName 　ﾛｸﾞﾌｧｲﾙ
        //        dgvLogList　ﾛｸﾞ表示ｸﾞﾘｯﾄﾞﾋﾞｭｰ
        //        LogDataTbl　ﾛｸﾞ
        //        SaveDisp    表示通りに保存(ﾁｪｯｸボックスの影響を受ける)
        //戻り値:　true      正常
        //        false     失敗
        public bool WriteLogFile(string FileName, DataGridView dgvLogList, List<stLogData> LogDataTbl, bool SaveDisp)
        {
            // Counts data rows written. The header row is not counted, and the output is capped at
            // 50000 data rows.
            int nMaxRow = 0;                //ﾛｸﾞﾌｧｲﾙの最大行数

            // The whole CSV is built in memory and copied into the file at the end.
            try
            {
                // The output file is created, or truncated, as soon as the using blocks open,
                // before any row is built.
                using (MemoryStream ms = new MemoryStream())
                {
                    //ﾌｧｲﾙの書き込みオブジェクトを作成
                    using (StreamWriter sw = new StreamWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // FileShare.None keeps other processes from opening the file while it is
                        // written.
                        using (FileStream fs = File.Open(FileName, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //Tel-PCが送信する通報ログの文字ｺｰﾄﾞはｼﾌﾄｼﾞｽ
                            sw.Write(string.Format("種別,ユーザー,日時,コード,詳細コード,プロセス,内容,詳細,端末\r\n"));
                            // SaveDisp takes the grid rows in their current display order.
                            // Otherwise the internal LogDataTbl list is written in list order.
                            if (SaveDisp)
                            {
                                //表示通りﾌｧｲﾙ書き出し
                                foreach (DataGridViewRow row in dgvLogList.Rows)
                                {
                                    // Cells 0 through 8 are read by position, so the grid must
                                    // have at least nine columns, in the order of the header row.
                                    int cellno = 0;
                                    // Cell values are written unquoted, so a comma inside a value
                                    // adds a column in the CSV.
                                    sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\r\n", row.Cells[cellno++].Value,
                                    row.Cells[cellno++].Value, row.Cells[cellno++].Value, row.Cells[cellno++].Value, row.Cells[cellno++].Value, row.Cells[cellno++].Value,
                                    row.Cells[cellno++].Value, row.Cells[cellno++].Value, row.Cells[cellno++].Value));

                                    nMaxRow++;
                                    // Stops after the 50000th row; any rows after that are not
                                    // saved.
                                    if (nMaxRow >= 50000)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                //内部格納ﾛｸﾞをﾌｧｲﾙ書き出し
                                foreach (stLogData wk in LogDataTbl)
                                {
                                    // Code and Code_Det are written as 0x plus 8 uppercase hex
                                    // digits; for example, Code 0x2000200 gives "0x02000200". The
                                    // column order matches the header row: type, user, time, code,
                                    // detail code, destination (as process), message, notes,
                                    // machine IP.
                                    sw.Write(string.Format("{0},{1},{2},0x{3:X8},0x{4:X8},{5},{6},{7},{8}\r\n", wk.Type,
                                    wk.UserId, wk.LogTime, wk.Code, wk.Code_Det, wk.DestID, wk.Message, wk.Notes, wk.MachineIpAdr));

                                    nMaxRow++;
                                    // The same 50000-row cap applies to the internal list.
                                    if (nMaxRow >= 50000)
                                    {
                                        break;
                                    }
                                }
                            }

                            // The StreamWriter buffers its output, so it must be flushed before ms
                            // holds all the text.
                            sw.Flush();
                            ms.Seek(0, SeekOrigin.Begin);
                            // Only the first ms.Length bytes of the memory buffer are copied,
                            // because GetBuffer can return a larger array.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A file that has only been partly written is deleted. Errors during this cleanup
                // are ignored, so the original error is the one reported.
                try
                {
                    if (FileSystem.FileExists(FileName))
                    {
                        FileSystem.DeleteFile(FileName);
                    }
                }
                catch (Exception)
                {
                }

                // Reports the first error through the ErrorMessage property.
                _ErrorMessage = string.Format("ログ書き込み中にエラーが発生しました。{0}", ex.Message);
                return false;
            }

            // Returns true once every row, up to the cap, has been copied to the file.
            return true;
        }

        //ﾛｸﾞﾌｧｲﾙ内容の設定
        //引　数： LogDataTbl　ﾛｸﾞﾃｰﾌﾞﾙの設定
        //        lineBuf　　　読んだバイナリデータ
        private void SetLogList(ref List<stLogData> LogDataTbl, string lineBuf)
        {
            // Fields are taken from the comma-split line in fixed order: source, destination,
            // type, time, machine IP, PC IP, user, code, detail code, display flag, and then a
            // notes field only when the display flag is present.
            stLogData TmpLog = new stLogData();
            // Index of the next field; each read moves it forward by one.
            int count = 0;
            string WkStr = string.Empty;

            // Split on every comma with no quoting, so a comma inside a field shifts all later
            // fields.
            string[] tmpData = lineBuf.Split(new char[] { ',' });

            // A line with too few fields or an unparsable value throws inside this try. The line
            // is then dropped instead of added.
            try
            {
                WkStr = tmpData[count++].ToString();
                // Source values 0, 1, 10 and 255 map to names, and both 10 and 255 map to the
                // unit. Any other value leaves SourceID as it was when created.
                if (WkStr == "0")
                {
                    TmpLog.SourceID = "TS-500BPC";
                }
                else if (WkStr == "1")
                {
                    TmpLog.SourceID = "外部ｼｽﾃﾑ";
                }
                else if (WkStr == "10")
                {
                    TmpLog.SourceID = @"TS-500B";
                }
                else if (WkStr == "255")
                {
                    TmpLog.SourceID = @"TS-500B";
                }

                // The destination field uses the same mapping as the source field.
                WkStr = tmpData[count++].ToString();
                if (WkStr == "0")
                {
                    TmpLog.DestID = "TS-500BPC";
                }
                else if (WkStr == "1")
                {
                    TmpLog.DestID = "外部ｼｽﾃﾑ";
                }
                else if (WkStr == "10")
                {
                    TmpLog.DestID = @"TS-500B";
                }
                else if (WkStr == "255")
                {
                    TmpLog.DestID = @"TS-500B";
                }

                WkStr = tmpData[count++].ToString();
                // The number is cast to LogType and converted to display text by
                // ProgramBase.LogTypeConv. Non-numeric text throws and drops the line.
                TmpLog.Type = ProgramBase.LogTypeConv((LogType)(Int32.Parse(WkStr)));

                // DateTime.Parse uses the current culture's date formats.
                TmpLog.LogTime = DateTime.Parse(tmpData[count++].ToString());
                TmpLog.MachineIpAdr = tmpData[count++].ToString();
                TmpLog.PcIpAdr = tmpData[count++].ToString();

                // 0 maps to the master user and 1 to user 1. Every other value, including an empty
                // field, maps to user 2.
                WkStr = tmpData[count++].ToString();
                if (WkStr == "0")
                {
                    TmpLog.UserId = "マスター";
                }
                else if (WkStr == "1")
                {
                    TmpLog.UserId = "ユーザー１";
                }
                else
                {
                    TmpLog.UserId = "ユーザー２";
                }

                WkStr = tmpData[count++].ToString();
                // An empty code field gives code 0 and an empty message, with no table lookup.
                if (string.IsNullOrEmpty(WkStr))
                {
                    TmpLog.Code = 0;
                    TmpLog.Message = string.Empty;
                }
                else
                {
                    // The code is read as hex, with or without a 0x prefix. Message is the first
                    // matching alarm entry's text, or null when no entry matches.
                    TmpLog.Code = Convert.ToUInt32(WkStr, 16);
                    TmpLog.Message = _ts500_lcd_alm_info.Where(x => x.alm_code == TmpLog.Code).Select(x => x.pc_all_alm_message).FirstOrDefault();
                }

                WkStr = tmpData[count++].ToString();
                if (string.IsNullOrEmpty(WkStr))
                {
                    // An empty detail code field gives Code_Det 0 and leaves Notes unset.
                    TmpLog.Code_Det = 0;
                }
                else
                {
                    // Notes is looked up only where both the code and the detail code match an
                    // entry.
                    TmpLog.Code_Det = Convert.ToInt32(WkStr, 16);
                    TmpLog.Notes = _ts500_lcd_alm_info.Where(x => (x.alm_code == TmpLog.Code) && (x.notes_code == TmpLog.Code_Det)).Select(x => x.notes).FirstOrDefault();
                }

                WkStr = tmpData[count++].ToString();
                // A non-empty display flag field means one more field follows. That next field is
                // the raw notes text and is read here even when it is not used.
                if (!string.IsNullOrEmpty(WkStr))
                {
                    string work = tmpData[count++].ToString();

                    // Disp is parsed as hex. When the flag field is empty, Disp keeps the value
                    // the new stLogData started with.
                    TmpLog.Disp = Convert.ToInt32(WkStr, 16);
                    // For this detail code, the raw notes field replaces the looked-up notes.
                    if (TmpLog.Code_Det == 0xf000000)
                    {
                        TmpLog.Notes = work;
                        // When the notes contain "ch:", the text after it is read as a number; for
                        // example, "ch:3" gives "3". ProgramBase.ToInt is called with 1 as its
                        // second argument.
                        int exchangeIndex = TmpLog.Notes.IndexOf(@"ch:");
                        if (0 <= exchangeIndex)
                        {
                            // The channel number is mapped to a message id under the current
                            // ProgramBase._stInitSelect.ActMode. Notes then becomes that id's
                            // default channel name.
                            int channelId = CCommonLogic.GetMessageId(ProgramBase.ToInt(TmpLog.Notes.Substring(exchangeIndex + 3, TmpLog.Notes.Length - (exchangeIndex + 3)), 1), ProgramBase._stInitSelect.ActMode);
                            TmpLog.Notes = CCommonLogic.GetDefaultChannelName(channelId);
                        }
                    }
                }

                // Entries whose Disp is 255 are parsed but left out of the list.
                if (TmpLog.Disp != 255)
                {
                    LogDataTbl.Add(TmpLog);
                }
            }
            catch (Exception ex)
            {
                // The error goes to the console and overwrites _ErrorMessage. The caller keeps
                // going and still returns true.
                System.Console.WriteLine(ex.Message);
                _ErrorMessage = ex.Message;
            }
        }

#region プロパティ
        /// <summary>
        /// Read-only view of the last error set by the methods here. It is not cleared when a call
        /// succeeds.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return (_ErrorMessage);
            }
        }
        /// <summary>
        /// Holds the ActionMode value in _ActMode.
        /// </summary>
        public ActionMode ActionMode
        {
            get
            {
                return(_ActMode);
            }
            set
            {
                _ActMode = value;
            }
        }
#endregion

        //本体初期設定　書き込み処理
        //引　数： FileName 　USBメモリのフォルダ
        //戻り値:　true      正常読み込み
        //        false     読み込み失敗
        public bool InitSetExport(string FileName)
        {
            // Carries each read result into the next step. A false value stops the export at the
            // next check.
            bool ret = true;
            // The four output files are all placed under <FileName>\SETTEI.
            string FileName_set = string.Format(@"{0}\{1}\{2}", FileName, "SETTEI", "ts500set.bin");
            string FileName_line = string.Format(@"{0}\{1}\{2}", FileName, "SETTEI", "ts500lin.bin");
            string FileName_opm = string.Format(@"{0}\{1}\{2}", FileName, "SETTEI", "ts500opm.bin");
            string FileName_setpc = string.Format(@"{0}\{1}\{2}", FileName, "SETTEI", "ts500setpc.bin");

            // 各情報を取得
            stInitSelect stInit = new stInitSelect();
            stSetting stSet = new stSetting();
            stBSetting stBSet = new stBSetting();
            List<T_SETTING> tbl_setting = new List<T_SETTING>();
            List<T_LINEGROUP> lineGrpTbl = new List<T_LINEGROUP>();
            List<T_GROUP> GroupTbl = new List<T_GROUP>();
            CDbTable_Setting Setting_Tbl = new CDbTable_Setting();
            CSettingLogic setLog = new CSettingLogic();
            CDbTable_LineGroup lgTbl = new CDbTable_LineGroup();

            // Settings are read in order: initial selection, settings, then B settings, where each
            // read runs only if the one before it succeeded. Only a failure of the first read
            // returns in this block.
            ret = setLog.ReadInitSelect(ref stInit);
            if (ret)
            {
                ret = setLog.ReadSetting(ref stSet);
                if (ret)
                {
                    ret = setLog.ReadBSetting(ref stBSet);
                }
            }
            else
            {
                // A failed initial-selection read stops the export before any file is touched.
                _ErrorMessage = "初期選択読み込み中にエラー発生しました。";
                return (false);
            }

            if (ret)
            {
                // Refreshes the shared ProgramBase._stSequrity in place, so other code that reads
                // it sees the new values.
                ret = setLog.ReadSequrity(ref ProgramBase._stSequrity);
            }
            else
            {
                // A false ret from the settings or B-settings read stops the export here with this
                // message.
                _ErrorMessage = "セキュリティ設定読み込み中にエラー発生しました。";
                return (false);
            }

            if (ret)
            {
                // Expects at least one row, with a numeric KeyValue. There is no try around this
                // block, so an empty list or non-numeric text throws to the caller.
                ret = Setting_Tbl.ReadSystemSetting(ref tbl_setting, "Base", "HolidayInLieu");
                if (ret)
                {
                    // The value is normalised: 1 gives "1", and any other number gives "0".
                    if (Int32.Parse(tbl_setting[0].KeyValue) == 1)
                    {
                        stSet.HolidayInLieu = @"1";
                    }
                    else
                    {
                        stSet.HolidayInLieu = @"0";
                    }
                }
            }
            else
            {
                // A false ret from the security read stops the export here with this message.
                _ErrorMessage = "振替休日設定読み込み中にエラー発生しました。";
                return (false);
            }

            if (ret)
            {
                // Reuses tbl_setting for the Base/Group key, and [0] is read again as this call's
                // result.
                ret = Setting_Tbl.ReadSystemSetting(ref tbl_setting, "Base", "Group");
                if (ret)
                {
                    if (Int32.Parse(tbl_setting[0].KeyValue) == 1)
                    {
                        // Replaces the GroupUse value that ReadInitSelect loaded. The export uses
                        // the system setting instead.
                        stInit.GroupUse = true;
                    }
                    else
                    {
                        stInit.GroupUse = false;
                    }
                }
            }
            else
            {
                // Here a false ret comes from the holiday-in-lieu lookup.
                _ErrorMessage = "グループ使用設定読み込み中にエラー発生しました。";
                return (false);
            }

            if (ret)
            {
                // Line-group rows feed both the line file and the PC settings file below.
                ret = lgTbl.ReadLineGroupTbl(ref lineGrpTbl);
            }
            else
            {
                // Here a false ret comes from the group-use lookup.
                _ErrorMessage = "回線グループ設定読み込み中にエラー発生しました。";
                return (false);
            }

            if (ret)
            {
                // Group rows feed the guidance message schedule file.
                ret = lgTbl.ReadGroupTbl(ref GroupTbl);
            }
            else
            {
                // Here a false ret comes from the line-group read.
                _ErrorMessage = "グループ設定読み込み中にエラー発生しました。";
                return (false);
            }

            //ﾌｫﾙﾀﾞが無い場合作成
            if (!FileSystem.DirectoryExists(String.Format(@"{0}\{1}", FileName, "SETTEI")))
            {
                // The SETTEI folder is created before writing so that File.Open with
                // FileMode.Create can create files in it.
                FileSystem.CreateDirectory(String.Format(@"{0}\{1}", FileName, "SETTEI"));
            }

            //設定ﾌｧｲﾙの書き出し
            if (ret)
            {
                // Each file is built the same way. The body is written into memory, its sum and
                // length go into a 64-byte header, and then the header and body are written to
                // disk.
                try
                {
                    // メモリ上にデータを作って
                    using (MemoryStream ms = new MemoryStream())
                    {
                        //ﾌｧｲﾙの書き込みオブジェクトを作成
                        using (StreamWriter sw = new StreamWriter(ms, new System.Text.UTF8Encoding(false)))
                        {
                            // FileMode.Create replaces any file of the same name from an earlier
                            // export.
                            using (FileStream fs = File.Open(FileName_set, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                WriteSetting(sw, stInit, stSet, stBSet);
                                // The writer is flushed so that ms holds the whole body before it
                                // is summed.
                                sw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);

                                UInt16 chkSum = MakeSum(ms.GetBuffer());
                                // "init" is the four-character tag this file's header carries.
                                Byte[] header = CDataAccess.HeaderInfo.MakeHeader(DateTime.Now, "init", (uint)ms.Length, chkSum);

                                //ヘッダの書き出し
                                fs.Write(header, 0, 64);
                                // Only the ms.Length bytes of the body follow the header.
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure, the file being written is deleted so that no half-written file
                    // is left behind.
                    try
                    {
                        if (FileSystem.FileExists(FileName_set))
                        {
                            FileSystem.DeleteFile(FileName_set);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The stage name in brackets tells which file failed.
                    _ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（初期）{0}", ex.Message);
                    return (false);
                }
            }

            //回線情報ﾌｧｲﾙの書き出し
            if (ret)
            {
                // The line file runs only when the settings file succeeded; its header tag is
                // "line".
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        //ﾌｧｲﾙの書き込みオブジェクトを作成
                        using (StreamWriter sw = new StreamWriter(ms, new System.Text.UTF8Encoding(false)))
                        {
                            using (FileStream fs = File.Open(FileName_line, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                WriteLine(sw, lineGrpTbl);
                                sw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);

                                UInt16 chkSum = MakeSum(ms.GetBuffer());
                                Byte[] header = CDataAccess.HeaderInfo.MakeHeader(DateTime.Now, "line", (uint)ms.Length, chkSum);

                                //ヘッダの書き出し
                                fs.Write(header, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure, both this file and the one already written are deleted, so the
                    // SETTEI set is not left mixed.
                    try
                    {
                        if (FileSystem.FileExists(FileName_set))
                        {
                            FileSystem.DeleteFile(FileName_set);
                        }
                        if (FileSystem.FileExists(FileName_line))
                        {
                            FileSystem.DeleteFile(FileName_line);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Marks the line file as the stage that failed.
                    _ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（回線）{0}", ex.Message);
                    return (false);
                }
            }

            //案内ﾒｯｾｰｼﾞｽｹｼﾞｭｰﾙﾌｧｲﾙの書き出し
            if (ret)
            {
                // The guidance message schedule file uses the "opme" tag.
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {

                        //ﾌｧｲﾙの書き込みオブジェクトを作成
                        using (StreamWriter sw = new StreamWriter(ms, new System.Text.UTF8Encoding(false)))
                        {
                            using (FileStream fs = File.Open(FileName_opm, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                WriteOpeMessage(sw, GroupTbl);
                                sw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);

                                UInt16 chkSum = MakeSum(ms.GetBuffer());
                                Byte[] header = CDataAccess.HeaderInfo.MakeHeader(DateTime.Now, "opme", (uint)ms.Length, chkSum);

                                //ヘッダの書き出し
                                fs.Write(header, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The rollback deletes all three files written so far.
                    try
                    {
                        if (FileSystem.FileExists(FileName_set))
                        {
                            FileSystem.DeleteFile(FileName_set);
                        }
                        if (FileSystem.FileExists(FileName_line))
                        {
                            FileSystem.DeleteFile(FileName_line);
                        }
                        if (FileSystem.FileExists(FileName_opm))
                        {
                            FileSystem.DeleteFile(FileName_opm);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Marks the guidance message file as the stage that failed.
                    _ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（案内メッセージ）{0}", ex.Message);
                    return (false);
                }
            }

            //設定ﾌｧｲﾙの書き出し
            if (ret)
            {
                // The PC-side settings file is the only one encoded in Shift_JIS; the other three
                // are UTF-8 without a byte order mark. Like the settings file, it uses the "init"
                // tag.
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {

                        //ﾌｧｲﾙの書き込みオブジェクトを作成
                        using (StreamWriter sw = new StreamWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                        {
                            using (FileStream fs = File.Open(FileName_setpc, FileMode.Create, FileAccess.Write, FileShare.None))
                            {

                                // Combines the initial selection, including the overridden
                                // GroupUse, with the line groups.
                                WriteInitLineSetting(sw, stInit, lineGrpTbl);

                                sw.Flush();
                                ms.Seek(0, SeekOrigin.Begin);

                                UInt16 chkSum = MakeSum(ms.GetBuffer());
                                Byte[] header = CDataAccess.HeaderInfo.MakeHeader(DateTime.Now, "init", (uint)ms.Length, chkSum);

                                //ヘッダの書き出し
                                fs.Write(header, 0, 64);
                                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here deletes all four files, so the export leaves either every
                    // file or none of those it wrote.
                    try
                    {
                        if (FileSystem.FileExists(FileName_set))
                        {
                            FileSystem.DeleteFile(FileName_set);
                        }
                        if (FileSystem.FileExists(FileName_line))
                        {
                            FileSystem.DeleteFile(FileName_line);
                        }
                        if (FileSystem.FileExists(FileName_opm))
                        {
                            FileSystem.DeleteFile(FileName_opm);
                        }
                        if (FileSystem.FileExists(FileName_setpc))
                        {
                            FileSystem.DeleteFile(FileName_setpc);
                        }

                    }
                    catch (Exception)
                    {
                    }

                    // This shares the "（初期）" label with the first settings file, so the text alone
                    // does not tell the two apart.
                    _ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（初期）{0}", ex.Message);
                    return (false);
                }
            }

            // True only after all four files are written. If ReadGroupTbl returns false, no error
            // branch catches it, so no files are written and false is returned with _ErrorMessage
            // left unchanged.
            return (ret);
        }
    }

}
