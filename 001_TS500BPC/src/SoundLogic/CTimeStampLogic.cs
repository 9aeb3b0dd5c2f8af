/*
 * Assembles spoken time-stamp clips by copying fixed blocks of SOUND_BLOCK_SIZE_1S bytes out of
 * the static tables in CTimeStampSound. GetTimeStampSound concatenates the month/day, hour, minute
 * and BC parts into one array and pads the rest, while the other methods return each part alone.
 * Buffer.BlockCopy reads the multi-dimensional tables as flat row-major bytes, so each source
 * offset is a flat block index times the block size. The tables must be assigned before any call.
 */
using System;

namespace TS_500PC.SoundLogic {
  /// <summary>
  /// 時刻情報合成音声関連ロジック
  /// </summary>
  public static class CTimeStampLogic {

    /// <summary>
    /// 時刻情報合成音声配列取得メソッド
    /// </summary>
    /// <param name="date"> 現在時刻 </param>
    /// <returns> 時刻情報合成音声配列 </returns>
    public static byte[] GetTimeStampSound( DateTime date ) {
      // The total size is 8000 × 10 = 80000 bytes: 3 + 2 + 2 + 2 blocks of speech and one block
      // left for padding.
      byte[] sound = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S * CTimeStampSound.TIMESTAMP_SEC_ALL];
      int valIdx = 0;
      int arrayIdx = 0;
      int timeStampIdx = 0;
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_MONTH_DAY ; len++ ) {
        // The table holds 3 blocks per day slot and 31 slots per month, whatever the month's
        // length. For 5 March and len 0, ((2 × 31) + 4) × 3 = 198 blocks, which is a byte offset
        // of 1,584,000.
        valIdx = (((date.Month - 1) * CTimeStampSound.DAY_MAX + date.Day - 1) * CTimeStampSound.TIMESTAMP_SEC_MONTH_DAY + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        // timeStampIdx keeps counting across all four loops, so each part lands directly after the
        // previous one.
        arrayIdx = timeStampIdx * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundMonthDay, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
        timeStampIdx++;
      }
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_HOUR ; len++ ) {
        // The hour table is indexed by DateTime.Hour, 0 to 23, with two blocks each. For 13:xx the
        // second block starts at (13 × 2 + 1) × 8000 = 216000.
        valIdx = (date.Hour * CTimeStampSound.TIMESTAMP_SEC_HOUR + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = timeStampIdx * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundHour, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
        timeStampIdx++;
      }
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_MIN ; len++ ) {
        // Minutes 0 to 59 use the same two-blocks-per-value layout as hours.
        valIdx = (date.Minute * CTimeStampSound.TIMESTAMP_SEC_MIN + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = timeStampIdx * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundMin, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
        timeStampIdx++;
      }
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_BC ; len++ ) {
        // The BC clip is always the first two blocks of its table, independent of the date.
        valIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = timeStampIdx * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundBC, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
        timeStampIdx++;
      }
      // 残りは無音で埋める
      for ( int i = timeStampIdx * CTimeStampSound.SOUND_BLOCK_SIZE_1S ; i < sound.Length ; i++ ) {
        sound[i] = 255;
      }
      return sound;
    }

    /// <summary>
    /// 時刻情報合成音声配列取得メソッド
    /// </summary>
    /// <param name="date"> 現在時刻 </param>
    /// <returns> 時刻情報合成音声配列 </returns>
    public static byte[] GetTimeStampSoundMonthDay( DateTime date ) {
      byte[] sound = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S * 3];
      int valIdx = 0;
      int arrayIdx = 0;
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_MONTH_DAY ; len++ ) {
        // The offsets are computed as in GetTimeStampSound, but the result is written from its own
        // start.
        valIdx = (((date.Month - 1) * CTimeStampSound.DAY_MAX + date.Day - 1) * CTimeStampSound.TIMESTAMP_SEC_MONTH_DAY + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundMonthDay, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
      }
      return sound;
    }

    /// <summary>
    /// 時刻情報合成音声配列取得メソッド
    /// </summary>
    /// <param name="hour"> 現在時刻(hour) </param>
    /// <returns> 時刻情報合成音声配列 </returns>
    public static byte[] GetTimeStampSoundHour( int hour ) {
      byte[] sound = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S * 2];
      int valIdx = 0;
      int arrayIdx = 0;
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_HOUR ; len++ ) {
        // hour is not range-checked, so a value past the table's last two-block entry makes
        // Buffer.BlockCopy throw ArgumentException.
        valIdx = (hour * CTimeStampSound.TIMESTAMP_SEC_HOUR + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundHour, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
      }
      return sound;
    }

    /// <summary>
    /// 時刻情報合成音声配列取得メソッド
    /// </summary>
    /// <param name="min"> 現在時刻(min) </param>
    /// <returns> 時刻情報合成音声配列 </returns>
    public static byte[] GetTimeStampSoundMin( int min ) {
      byte[] sound = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S * 2];
      int valIdx = 0;
      int arrayIdx = 0;
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_MIN ; len++ ) {
        // min is not range-checked either, and a value past the table's end makes Buffer.BlockCopy
        // throw.
        valIdx = (min * CTimeStampSound.TIMESTAMP_SEC_MIN + len) * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundMin, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
      }
      return sound;
    }

    /// <summary>
    /// 時刻情報合成音声配列取得メソッド
    /// </summary>
    /// <returns> 時刻情報合成音声配列 </returns>
    public static byte[] GetTimeStampSoundBC() {
      byte[] sound = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S * 2];
      int valIdx = 0;
      int arrayIdx = 0;
      for ( int len = 0 ; len < CTimeStampSound.TIMESTAMP_SEC_BC ; len++ ) {
        valIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        arrayIdx = len * CTimeStampSound.SOUND_BLOCK_SIZE_1S;
        Buffer.BlockCopy( CTimeStampSound.TimeStampSoundBC, valIdx, sound, arrayIdx, CTimeStampSound.SOUND_BLOCK_SIZE_1S );
      }
      return sound;
    }

    /// <summary>
    /// 時刻情報合成音声無音配列取得メソッド
    /// </summary>
    /// <returns> 時刻情報合成音声無音配列 </returns>
    public static byte[] GetTimeStampSoundSilent() {
      // The result is one block of value 127, whereas GetTimeStampSound pads with 255 instead.
      byte[] soundSilent = new byte[CTimeStampSound.SOUND_BLOCK_SIZE_1S];
      for ( int i = 0 ; i < soundSilent.Length ; i++ ) {
        soundSilent[i] = 127;
      }
      return soundSilent;
    }
  }

  /// <summary>
  /// 時刻情報合成音声クラス
  /// </summary>
  public class CTimeStampSound {

    /// <summary> 月日情報の音声データ数 </summary>
    public const int TIMESTAMP_SEC_MONTH_DAY = 3;
    /// <summary> 時情報の音声データ数 </summary>
    public const int TIMESTAMP_SEC_HOUR = 2;
    /// <summary> 分情報の音声データ数 </summary>
    public const int TIMESTAMP_SEC_MIN = 2;
    /// <summary> AM/PM情報の音声データ数 </summary>
    public const int TIMESTAMP_SEC_BC = 2;
    /// <summary> 合成音声無音情報の音声データ数 </summary>
    public const int TIMESTAMP_SEC_SIL = 1;
    /// <summary> 時刻情報の音声データ総数 </summary>
    public const int TIMESTAMP_SEC_ALL =
          TIMESTAMP_SEC_MONTH_DAY +
          TIMESTAMP_SEC_HOUR +
          TIMESTAMP_SEC_MIN +
          TIMESTAMP_SEC_BC +
          TIMESTAMP_SEC_SIL
        ;
    /// <summary> 月配列数 </summary>
    public const int MONTH_MAX = 12;
    /// <summary> 日配列数 </summary>
    public const int DAY_MAX = 31;
    /// <summary> 1秒あたりのブロックサイズ </summary>
    public const int SOUND_BLOCK_SIZE_1S = 8000;

    /// <summary> 月日合成音声配列 </summary>
    public static byte[,,,] TimeStampSoundMonthDay;
    /// <summary> 時合成音声配列 </summary>
    public static byte[,,] TimeStampSoundHour;
    /// <summary> 分合成音声配列 </summary>
    public static byte[,,] TimeStampSoundMin;
    /// <summary> AM/PM合成音声配列 </summary>
    public static byte[,] TimeStampSoundBC;
  }
}
