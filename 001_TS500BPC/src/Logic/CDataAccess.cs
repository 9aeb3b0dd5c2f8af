/*
 * Builds and checks the 64-byte header that precedes the binary data files, and holds a fixed
 * table of display records for the CDataAccess instance. MakeHeader lays out product code,
 * identifier, version, a BCD timestamp, data size, checksum and the current action mode, using
 * MakeBcdDate from the other half of this partial class. CheckHeader reads the same offsets back
 * and throws unless length, product code, identifier, size and sum all match. The caller computes
 * size and sum (for example with MakeSum) and passes the same values to both methods. Each table
 * record pairs two numeric codes and a number with two strings, and one first code can appear with
 * several second codes.
 */
namespace TS_500PC.Logic {
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.Linq;
    using System.Linq;
    using TS_500PC.Base;

    /// <summary>
    /// データアクセスクラス
    /// </summary>
    partial class CDataAccess {

        /// <summary>
        /// ヘッダー情報管理クラス
        /// </summary>
        static class HeaderInfo {
            /// <summary>
            /// The product code occupies bytes 0 to 15; MakeHeader pads it with zero bytes and
            /// CheckHeader trims those zeros off again.
            /// </summary>
            private const Int32 PRODUCT_CODE_OFFSET = 0;
            /// <summary>
            /// Bytes 16 to 19 hold the file-kind identifier, which CheckHeader compares with the
            /// identifier the caller expects.
            /// </summary>
            private const Int32 IDENT_OFFSET = 16;
            /// <summary>
            /// Bytes 20 to 23 hold the VERSION bytes, and MAKE_TIME_OFFSET also serves as the end
            /// bound when CheckHeader slices them out.
            /// </summary>
            private const Int32 VERSION_OFFSET = 20;
            /// <summary>
            /// Bytes 24 to 31 hold the eight BCD bytes from MakeBcdDate: century, year, month, day,
            /// hour, minute, second and day of week.
            /// </summary>
            private const Int32 MAKE_TIME_OFFSET = 24;
            /// <summary>
            /// Bytes 32 to 35 hold the data length as a UInt32 from BitConverter, in the machine's
            /// byte order, which BitConverter.ToUInt32 reads back the same way.
            /// </summary>
            private const Int32 DATA_OFFSET = 32;
            /// <summary>
            /// Bytes 36 and 37 hold the 16-bit data checksum, read back with BitConverter.ToUInt16.
            /// </summary>
            private const Int32 SUM_OFFSET = 36;
            /// <summary>
            /// The action mode is written as one byte at offset 38, and CheckHeader reads only that
            /// byte.
            /// </summary>
            private const Int32 ACTMODE_OFFSET = 38;

            /// <summary>
            /// The layout adds up to 16 + 4 + 4 + 8 + 4 + 2 + 1 + 24 + 1 = 64 bytes, which both
            /// methods check against this constant.
            /// </summary>
            public const Int32 HEADER_SIZE = 64;

            /// <summary>
            /// The product code region size; MakeHeader throws if the encoded code is longer, and
            /// CheckHeader decodes exactly this many bytes.
            /// </summary>
            private const Int32 HEADER_CODE_SIZE = 16;
            /// <summary>
            /// CheckHeader decodes exactly four bytes as the identifier, so an identifier that
            /// encodes to another length cannot be read back as written.
            /// </summary>
            private const Int32 IDENT_SIZE = 4;
            private const Int32 VERSION_SIZE = 4;
            private const Int32 MAKE_TIME_SIZE = 8;
            private const Int32 DATASIZE_SIZE = 4;
            private const Int32 SUM_SIZE = 2;
            private const Int32 ACTMODE_SIZE = 2;
            /// <summary>
            /// These four bytes are written unchanged into every header.
            /// </summary>
            private static readonly Byte[] VERSION = new Byte[] { 0x01, 0x00, 0x00, 0x00 };
            /// <summary>
            /// Twenty-four zero bytes fill offsets 39 to 62 between the action mode byte and the
            /// closing byte.
            /// </summary>
            private static readonly Byte[] RESERVE = new Byte[24];
            /// <summary>
            /// A single 0x0A byte closes the header at offset 63.
            /// </summary>
            private static readonly Byte[] RETURN_CODE = new Byte[] { 0x0A };

            /// <summary>
            /// ヘッダ情報作成
            /// </summary>
            /// <param name="now"></param>
            /// <param name="Identifier"></param>
            /// <param name="size"></param>
            /// <param name="sum"></param>
            /// <returns>ヘッダ情報</returns>
            public static Byte[] MakeHeader( DateTime now, String Identifier,UInt32 size, UInt16 sum ) {
                // "TS-500B" encodes to 7 UTF-8 bytes, so 16 − 7 = 9 zero bytes follow it to fill
                // the product code region.
                Byte[] code = System.Text.Encoding.GetEncoding("utf-8").GetBytes( "TS-500B" );
                // The identifier is not length-checked here. Any identifier that does not encode
                // to exactly 4 UTF-8 bytes shifts every later field, and the total-length check
                // below then throws. Characters outside ASCII take several bytes each in UTF-8, so
                // a short identifier can still fail.
                Byte[] ident = System.Text.Encoding.GetEncoding("utf-8").GetBytes( Identifier );

                // 製品コード領域（16byte）オーバーのチェック
                if( code.Length > HEADER_CODE_SIZE ) {
                    // The zero-padding array would need a negative length if the code were longer
                    // than the region, so this check throws first with a clear message.
                    throw new Exception( "ファイルヘッダの規定値が異常です。" );
                }

                // ヘッダー列作成
                Byte[] list     = code
                                    .Concat( new Byte[HEADER_CODE_SIZE - code.Length] )
                                    .Concat( ident )                                            // 識別子（4byte）
                                    .Concat( VERSION )                                          // バージョン（4byte）
                                    .Concat( MakeBcdDate( now ) )                               // 作成日付（8byte）
                                    .Concat( BitConverter.GetBytes(size) )                      // ﾃﾞｰﾀサイズ(4byte)
                                    .Concat( BitConverter.GetBytes(sum) )                       // ﾃﾞｰﾀチェックサム(2byte)
                                    .Concat( new Byte[] { (Byte)TS_500PC.Base.ProgramBase._stInitSelect.ActMode } )                   // 再入力後の動作モード(1byte)
                                    .Concat( RESERVE )                                          // 予備領域（24byte）
                                    .Concat( RETURN_CODE )                                      // リターンコード（1byte）
                                    .ToArray();

                // Catches any field of the wrong width, most likely the identifier, so a
                // misaligned header is never returned.
                if( list.Length != HeaderInfo.HEADER_SIZE ) {
                    throw new Exception( "ファイルヘッダの規定値が異常です。" );
                }

                // The action mode byte comes from the shared ProgramBase._stInitSelect.ActMode at
                // call time, cast to Byte, so only its low byte is stored.
                return list;
            }

            /// <summary>
            /// ヘッダ情報確認
            /// </summary>
            /// <param name="header"></param>
            /// <param name="size"></param>
            /// <param name="sum"></param>
            /// <param name="Ident"></param>
            /// <param name="VerCheck"></param>
            /// <returns>動作モード</returns>
            public static ActionMode CheckHeader( Byte[] header, UInt32 size, UInt16 sum, String Ident,Boolean VerCheck ) {
                // A header of the wrong length is rejected before any offset is read, so the field
                // reads below cannot run past the array.
                if( header.Length != HEADER_SIZE ) {
                    throw new Exception( "ファイル情報が異常です。" );
                }

                // TrimEnd('\x0') strips the zero padding MakeHeader added, so the comparison is
                // against "TS-500B" itself.
                String code = System.Text.Encoding.GetEncoding("utf-8").GetString( header, PRODUCT_CODE_OFFSET, HEADER_CODE_SIZE ).TrimEnd('\x0');       // 製品コード文字列
                // Trailing zero bytes are trimmed the same way, so an identifier shorter than four
                // bytes that was zero-padded compares equal to its unpadded form.
                String ident = System.Text.Encoding.GetEncoding("utf-8").GetString( header, IDENT_OFFSET, IDENT_SIZE ).TrimEnd( '\x0' );                    // 識別子文字列
                Byte[] ver      = header.Where( ( elm, index ) => VERSION_OFFSET <= index && index < MAKE_TIME_OFFSET )   // バージョン
                                            .ToArray();
                // Read in the same byte order BitConverter used when writing, so a header is read
                // back correctly on the machine that wrote it.
                UInt32 dataSize = BitConverter.ToUInt32( header, DATA_OFFSET );                                     // データサイズ
                UInt16 datasum  = BitConverter.ToUInt16( header, SUM_OFFSET );                                     // チェックサム
                // Casting a byte to an enum does not check that the value is defined, so any byte
                // value passes through to the caller unchanged.
                ActionMode actMode = (ActionMode)header[ACTMODE_OFFSET];

                // The product check runs first, so a file from another model fails here even if
                // its identifier happens to match.
                if( code != "TS-500B" ) {
                    throw new Exception( "ファイル情報が確認できません。\n同一モデルのファイルを使用してください。" );
                }
                // A header from the right model but for another kind of file fails here; the
                // caller passes the identifier it expects.
                if( ident != Ident ) {
                    throw new Exception( "識別子報が確認できません。\n同一モデルのファイルを使用してください。" );
                }
                // Size and sum are compared together and raise the same error; the caller must
                // compute both over the data exactly as they were computed when the file was
                // written.
                if( dataSize != size || datasum != sum ) {
                    throw new Exception( "ファイル情報が異常です。" );
                }

                // The action mode is returned only after every check has passed, so the caller
                // never receives a mode from a rejected header.
                return actMode;
            }
        }


        /// <summary>
        /// TS500_LCD_ALM_INFOクラスの配列
        /// </summary>
        private TS500_LCD_ALM_INFO[] _ts500_lcd_alm_info = {
          new TS500_LCD_ALM_INFO(0x00000100, 0x00000000, 241, "システム起動", ""),
          new TS500_LCD_ALM_INFO(0x00000200, 0x00000000, 241, "システム再起動", ""),
          new TS500_LCD_ALM_INFO(0x00000201, 0x00000000, 241, "システム再起動", ""),
          new TS500_LCD_ALM_INFO(0x00000300, 0x00000000, 241, "システム終了", ""),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000000, 241, "動作モード", "基本モード" ),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000001, 241, "動作モード", "外部音源モード" ),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000002, 241, "動作モード", "基本モード" ),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000003, 241, "動作モード", "選択モード" ),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000004, 241, "動作モード", "標準モード" ),
          new TS500_LCD_ALM_INFO(0x00000400, 0x00000005, 241, "動作モード", "選択モード" ),
          new TS500_LCD_ALM_INFO(0x00000500, 0x00000000, 241, "応答解除", "" ),
          new TS500_LCD_ALM_INFO(0x00000501, 0x00000000, 241, "応答セット", "" ),
          new TS500_LCD_ALM_INFO(0x00000600, 0x00000000, 241, "タイマー解除", "" ),
          new TS500_LCD_ALM_INFO(0x00000601, 0x00000000, 241, "タイマーセット", "" ),
          new TS500_LCD_ALM_INFO(0x00000700, 0x00000000, 241, "タイマー応答停止", "" ),
          new TS500_LCD_ALM_INFO(0x00000701, 0x00000000, 241, "タイマー応答", "" ),
          new TS500_LCD_ALM_INFO(0x00000800, 0x00000000, 241, "繰上げ応答", "" ),
          new TS500_LCD_ALM_INFO(0x00000900, 0x00000000, 241, "LAN通信切断", "" ),
          new TS500_LCD_ALM_INFO(0x00000901, 0x00000000, 241, "LAN通信接続", "" ),
          new TS500_LCD_ALM_INFO(0x00001000, 0x00000000, 241, "シリアル通信録音・再生終了", "" ),
          new TS500_LCD_ALM_INFO(0x00001001, 0x00000000, 241, "シリアル通信接続", "" ),
          new TS500_LCD_ALM_INFO(0x00001100, 0x00000000, 241, "時刻修正成功 NTP", "" ),
          new TS500_LCD_ALM_INFO(0x00001101, 0x00000000, 241, "時刻修正失敗 NTP", "" ),
          new TS500_LCD_ALM_INFO(0x00001110, 0x00000000, 241, "時刻修正 接点入力（±30）", "" ),
          new TS500_LCD_ALM_INFO(0x00001120, 0x00000000, 241, "時刻修正 接点入力（±10）", "" ),
          new TS500_LCD_ALM_INFO(0x00001130, 0x00000000, 241, "時刻修正 本体操作", "" ),
          new TS500_LCD_ALM_INFO(0x00001200, 0x0F000000, 240, "IPアドレス変更", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001201, 0x0F000000, 240, "サブネットマスク変更", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001202, 0x0F000000, 240, "デフォルトゲートウェイ変更", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001203, 0x0F000000, 240, "ポート番号変更", "xxxxx" ),
          new TS500_LCD_ALM_INFO(0x00001210, 0x0F000000, 240, "IPアドレス", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001211, 0x0F000000, 240, "サブネットマスク", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001212, 0x0F000000, 240, "デフォルトゲートウェイ", "xxx.xxx.xxx.xxx" ),
          new TS500_LCD_ALM_INFO(0x00001213, 0x0F000000, 240, "ポート番号", "xxxxx" ),
          new TS500_LCD_ALM_INFO(0x00001214, 0x0F000000, 240, "MACアドレス", "xxxxx" ),
          new TS500_LCD_ALM_INFO(0x00001300, 0x0F000000, 240, "送出チャネル変更", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001301, 0x0F000000, 240, "送出チャネル変更", "G：xx ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001400, 0x0F000000,   0, "メッセージ録音開始", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001401, 0x0F000000,   1, "メッセージ録音終了", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001410, 0x0F000000,   0, "メッセージ再生開始", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001411, 0x0F000000,   1, "メッセージ再生終了", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001420, 0x00000010, 241, "メッセージ消去", "全て" ),
          new TS500_LCD_ALM_INFO(0x00001421, 0x0F000000, 240, "メッセージ消去", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001500, 0x00000020, 241, "USBメモリ⇒TS 転送", "全て" ),
          new TS500_LCD_ALM_INFO(0x00001500, 0x00000021, 241, "USBメモリ⇒TS 転送", "設定" ),
          new TS500_LCD_ALM_INFO(0x00001500, 0x00000022, 241, "USBメモリ⇒TS 転送", "スケジュール" ),
          new TS500_LCD_ALM_INFO(0x00001501, 0x00000023, 241, "USBメモリ⇒TS 転送　メッセージ", "全て" ),
          new TS500_LCD_ALM_INFO(0x00001501, 0x0F000000, 240, "USBメモリ⇒TS 転送　メッセージ", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00001600, 0x00000030, 241, "TS⇒USBメモリ 転送", "全て" ),
          new TS500_LCD_ALM_INFO(0x00001600, 0x00000031, 241, "TS⇒USBメモリ 転送", "設定　スケジュール" ),
          new TS500_LCD_ALM_INFO(0x00001601, 0x00000032, 241, "TS⇒USBメモリ 転送  メッセージ", "全て" ),
          new TS500_LCD_ALM_INFO(0x00001700, 0x00000040, 241, "データ出力", "定時集計" ),
          new TS500_LCD_ALM_INFO(0x00001700, 0x00000041, 241, "データ出力", "臨時集計" ),
          new TS500_LCD_ALM_INFO(0x00001700, 0x00000042, 241, "データ出力", "定時集計　臨時集計" ),
          new TS500_LCD_ALM_INFO(0x00001720, 0x00000050, 241, "データクリア", "定時集計" ),
          new TS500_LCD_ALM_INFO(0x00001720, 0x00000051, 241, "データクリア", "臨時集計" ),
          new TS500_LCD_ALM_INFO(0x00001720, 0x00000052, 241, "データクリア", "定時集計　臨時集計" ),
          new TS500_LCD_ALM_INFO(0x00001800, 0x00000060, 241, "データ出力", "動作ログ" ),
          new TS500_LCD_ALM_INFO(0x00001900, 0x00000000, 241, "バージョンアップ", "" ),
          new TS500_LCD_ALM_INFO(0x00002000, 0x00000000, 241, "初期化", "" ),
          new TS500_LCD_ALM_INFO(0x00002100, 0x00000000, 241, "即時切断", "" ),
          new TS500_LCD_ALM_INFO(0x00002200, 0x00000000, 241, "応答起動端子OFF", "" ),
          new TS500_LCD_ALM_INFO(0x00002201, 0x00000000, 241, "応答起動端子ON", "" ),
          new TS500_LCD_ALM_INFO(0x00002320, 0x00000000, 241, "着信件数クリア", "" ),
          new TS500_LCD_ALM_INFO(0x00002321, 0x00000000, 241, "着信データクリア", "" ),
          new TS500_LCD_ALM_INFO(0x00002400, 0x00000000, 241, "定時バックアップ", "" ),
          new TS500_LCD_ALM_INFO(0x00002500, 0x00000000, 241, "録音制御端子OFF", "" ),
          new TS500_LCD_ALM_INFO(0x00002501, 0x00000000, 241, "録音制御端子ON", "" ),
          new TS500_LCD_ALM_INFO(0x00002600, 0x00000000, 241, "防災案内一括消去", "" ),
          new TS500_LCD_ALM_INFO(0x00002601, 0x0F000000, 240, "防災案内個別消去", "" ),
          new TS500_LCD_ALM_INFO(0x00002700, 0x0F000000, 240, "シリアル通信再生開始", "" ),
          new TS500_LCD_ALM_INFO(0x00002800, 0x0F000000, 240, "シリアル通信録音開始", "" ),
          new TS500_LCD_ALM_INFO(0x00002900, 0x00000000, 241, "シリアル通信応答解除", "" ),
          new TS500_LCD_ALM_INFO(0x00002901, 0x00000000, 241, "シリアル通信応答セット", "" ),
          new TS500_LCD_ALM_INFO(0x00003000, 0x00000000, 240, "シリアル通信送出チャネル変更", "" ),
          new TS500_LCD_ALM_INFO(0x00003001, 0x00000000, 240, "シリアル通信送出チャネル変更", "" ),
          new TS500_LCD_ALM_INFO(0x00003100, 0x00000000, 241, "緊急案内解除", "" ),
          new TS500_LCD_ALM_INFO(0x00003101, 0x00000000, 241, "緊急案内セット", "" ),
          new TS500_LCD_ALM_INFO(0x00009141, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009151, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00009200, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x00004EEA, 0x01000001, 241, "装置書込要求", "終了" ),
          new TS500_LCD_ALM_INFO(0x00004EEC, 0x01000001, 241, "緊急案内データ登録完了通知", "" ),
          new TS500_LCD_ALM_INFO(0x00004EEE, 0x01000001, 241, "メッセージ登録完了通知", "" ),
          new TS500_LCD_ALM_INFO(0x00004EEF, 0x0F000000, 241, "メッセージ消去要求", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x00004EEA, 0x010000D9, 241, "装置書込要求", "未録音メッセージあり" ),
          new TS500_LCD_ALM_INFO(0x0000759F, 0x01010001, 241, "データクリア", "定時集計" ),
          new TS500_LCD_ALM_INFO(0x0000759F, 0x01010002, 241, "データクリア", "臨時集計" ),
          new TS500_LCD_ALM_INFO(0x0000759F, 0x01010003, 241, "データクリア", "定時集計　臨時集計" ),
          new TS500_LCD_ALM_INFO(0x0000759F, 0x01010004, 241, "データクリア", "着信件数" ),
          new TS500_LCD_ALM_INFO(0x0000759F, 0x01010008, 241, "データクリア", "一日データ" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020001, 241, "本体状態変更", "応答解除　タイマー解除" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020002, 241, "本体状態変更", "応答セット　タイマー解除" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020003, 241, "本体状態変更", "応答解除　タイマーセット" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020004, 241, "本体状態変更", "応答セット　タイマーセット" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020005, 241, "本体状態変更", "応答解除　緊急案内解除" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020006, 241, "本体状態変更", "応答セット　緊急案内解除" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020007, 241, "本体状態変更", "応答解除　緊急案内セット" ),
          new TS500_LCD_ALM_INFO(0x0000EB29, 0x01020008, 241, "本体状態変更", "応答セット　緊急案内セット" ),
          new TS500_LCD_ALM_INFO(0x0000EB8D, 0x0F000000, 240, "送出チャネル切替", "ch：xxx" ),
          new TS500_LCD_ALM_INFO(0x0000EBF1, 0x00000000, 241, "繰上げ応答", "" ),
          new TS500_LCD_ALM_INFO(0x00016000, 0x00000000, 241, "時刻修正", "" ),
          new TS500_LCD_ALM_INFO(0x02000600, 0x00000000, 241, "外部音源接続なし", "" ),
          new TS500_LCD_ALM_INFO(0x06000301, 0x00000000, 241, "ラインボード1不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000302, 0x00000000, 241, "ラインボード2不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000303, 0x00000000, 241, "ラインボード3不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000304, 0x00000000, 241, "ラインボード4不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000305, 0x00000000, 241, "ラインボード5不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000306, 0x00000000, 241, "ラインボード6不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000307, 0x00000000, 241, "ラインボード7不整合", "" ),
          new TS500_LCD_ALM_INFO(0x06000308, 0x00000000, 241, "ラインボード8不整合", "" ),
          new TS500_LCD_ALM_INFO(0x82000600, 0x00000000, 241, "外部音源接続復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000301, 0x00000000, 241, "ラインボード1復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000302, 0x00000000, 241, "ラインボード2復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000303, 0x00000000, 241, "ラインボード3復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000304, 0x00000000, 241, "ラインボード4復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000305, 0x00000000, 241, "ラインボード5復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000306, 0x00000000, 241, "ラインボード6復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000307, 0x00000000, 241, "ラインボード7復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000308, 0x00000000, 241, "ラインボード8復旧", "" ),
          new TS500_LCD_ALM_INFO(0x00018696, 0x00000000, 241, "即時切断", "" ),
          new TS500_LCD_ALM_INFO(0x06000101, 0x00000000, 241, "回線1抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000102, 0x00000000, 241, "回線2抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000103, 0x00000000, 241, "回線3抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000104, 0x00000000, 241, "回線4抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000105, 0x00000000, 241, "回線5抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000106, 0x00000000, 241, "回線6抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000107, 0x00000000, 241, "回線7抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000108, 0x00000000, 241, "回線8抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000109, 0x00000000, 241, "回線9抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000110, 0x00000000, 241, "回線10抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000111, 0x00000000, 241, "回線11抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000112, 0x00000000, 241, "回線12抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000113, 0x00000000, 241, "回線13抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000114, 0x00000000, 241, "回線14抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000115, 0x00000000, 241, "回線15抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000116, 0x00000000, 241, "回線16抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000117, 0x00000000, 241, "回線17抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000118, 0x00000000, 241, "回線18抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000119, 0x00000000, 241, "回線19抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000120, 0x00000000, 241, "回線20抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000121, 0x00000000, 241, "回線21抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000122, 0x00000000, 241, "回線22抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000123, 0x00000000, 241, "回線23抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000124, 0x00000000, 241, "回線24抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000125, 0x00000000, 241, "回線25抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000126, 0x00000000, 241, "回線26抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000127, 0x00000000, 241, "回線27抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000128, 0x00000000, 241, "回線28抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000129, 0x00000000, 241, "回線29抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000130, 0x00000000, 241, "回線30抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000131, 0x00000000, 241, "回線31抜け", "" ),
          new TS500_LCD_ALM_INFO(0x06000132, 0x00000000, 241, "回線32抜け", "" ),
          new TS500_LCD_ALM_INFO(0x02000200, 0x00000000, 241, "スケジュール期間外予告", "" ),
          new TS500_LCD_ALM_INFO(0x02000201, 0x00000000, 241, "スケジュール期間外警告", "" ),
          new TS500_LCD_ALM_INFO(0x02000300, 0x00000000, 241, "集計データ保存残量低下", "" ),
          new TS500_LCD_ALM_INFO(0x02000301, 0x00000000, 241, "集計データ保存残量なし", "" ),
          new TS500_LCD_ALM_INFO(0x02000400, 0x00000000, 241, "本体動作継続不能予告", "" ),
          new TS500_LCD_ALM_INFO(0x02000401, 0x00000000, 241, "本体動作継続不能警告", "" ),
          new TS500_LCD_ALM_INFO(0x02000500, 0x00000000, 241, "使用可能回線なし", "" ),
          new TS500_LCD_ALM_INFO(0x06000201, 0x00000000, 241, "ラインボード1異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000202, 0x00000000, 241, "ラインボード2異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000203, 0x00000000, 241, "ラインボード3異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000204, 0x00000000, 241, "ラインボード4異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000205, 0x00000000, 241, "ラインボード5異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000206, 0x00000000, 241, "ラインボード6異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000207, 0x00000000, 241, "ラインボード7異常", "" ),
          new TS500_LCD_ALM_INFO(0x06000208, 0x00000000, 241, "ラインボード8異常", "" ),
          new TS500_LCD_ALM_INFO(0x01000200, 0x00000000, 241, "定時バックアップ失敗", "" ),
          new TS500_LCD_ALM_INFO(0x01000300, 0x00000000, 241, "バックアップ電圧異常", "" ),
          new TS500_LCD_ALM_INFO(0x01000400, 0x00000000, 241, "温度上昇", "" ),
          new TS500_LCD_ALM_INFO(0x01000500, 0x00000000, 241, "MACアドレス異常", "" ),
          new TS500_LCD_ALM_INFO(0x86000101, 0x00000000, 241, "回線1抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000102, 0x00000000, 241, "回線2抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000103, 0x00000000, 241, "回線3抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000104, 0x00000000, 241, "回線4抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000105, 0x00000000, 241, "回線5抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000106, 0x00000000, 241, "回線6抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000107, 0x00000000, 241, "回線7抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000108, 0x00000000, 241, "回線8抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000109, 0x00000000, 241, "回線9抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000110, 0x00000000, 241, "回線10抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000111, 0x00000000, 241, "回線11抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000112, 0x00000000, 241, "回線12抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000113, 0x00000000, 241, "回線13抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000114, 0x00000000, 241, "回線14抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000115, 0x00000000, 241, "回線15抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000116, 0x00000000, 241, "回線16抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000117, 0x00000000, 241, "回線17抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000118, 0x00000000, 241, "回線18抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000119, 0x00000000, 241, "回線19抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000120, 0x00000000, 241, "回線20抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000121, 0x00000000, 241, "回線21抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000122, 0x00000000, 241, "回線22抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000123, 0x00000000, 241, "回線23抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000124, 0x00000000, 241, "回線24抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000125, 0x00000000, 241, "回線25抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000126, 0x00000000, 241, "回線26抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000127, 0x00000000, 241, "回線27抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000128, 0x00000000, 241, "回線28抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000129, 0x00000000, 241, "回線29抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000130, 0x00000000, 241, "回線30抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000131, 0x00000000, 241, "回線31抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000132, 0x00000000, 241, "回線32抜け復旧", "" ),
          new TS500_LCD_ALM_INFO(0x82000200, 0x00000000, 241, "スケジュール更新", "" ),
          new TS500_LCD_ALM_INFO(0x82000200, 0x00000000, 241, "？", "" ),
          new TS500_LCD_ALM_INFO(0x82000300, 0x00000000, 241, "集計データ保存残量復旧", "" ),
          new TS500_LCD_ALM_INFO(0x82000300, 0x00000000, 241, "？", "" ),
          new TS500_LCD_ALM_INFO(0x82000400, 0x00000000, 241, "本体動作継続不能復旧", "" ),
          new TS500_LCD_ALM_INFO(0x82000400, 0x00000000, 241, "？", "" ),
          new TS500_LCD_ALM_INFO(0x82000500, 0x00000000, 241, "使用可能回線復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000201, 0x00000000, 241, "ラインボード1復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000202, 0x00000000, 241, "ラインボード2復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000203, 0x00000000, 241, "ラインボード3復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000204, 0x00000000, 241, "ラインボード4復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000205, 0x00000000, 241, "ラインボード5復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000206, 0x00000000, 241, "ラインボード6復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000207, 0x00000000, 241, "ラインボード7復旧", "" ),
          new TS500_LCD_ALM_INFO(0x86000208, 0x00000000, 241, "ラインボード8復旧", "" ),
          new TS500_LCD_ALM_INFO(0x81000300, 0x00000000, 241, "バックアップ電圧復旧", "" ),
          new TS500_LCD_ALM_INFO(0x81000400, 0x00000000, 241, "温度上昇復旧", "" ),
          new TS500_LCD_ALM_INFO(0x02100100, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100102, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100103, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100104, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100105, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100106, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100107, 0x00000000, 241, "録音残量警告", "" ),
          new TS500_LCD_ALM_INFO(0x02100108, 0x00000000, 241, "録音残量警告", "" ),
          new TS500_LCD_ALM_INFO(0x02100109, 0x00000000, 241, "再生異常", "" ),
          new TS500_LCD_ALM_INFO(0x02100110, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100111, 0x00000000, 241, "録音異常", "" ),
          new TS500_LCD_ALM_INFO(0x02100113, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100114, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100115, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100116, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100117, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100118, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100120, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100121, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100122, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100123, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100124, 0x00000000, 255, "", "" ),
          new TS500_LCD_ALM_INFO(0x02100125, 0x00000000, 255, "", "" )
        };
        /// <summary>
        /// Starts as String.Empty rather than null.
        /// </summary>
        private String _ErrorMessage = String.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDataAccess() {
        }
    }
}
