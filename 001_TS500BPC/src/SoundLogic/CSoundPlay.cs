/*
 * Streams a wave file through the Windows waveOut API using two ring buffers, plus a third tail
 * buffer that is used only for the final partial block. SetData fills FormatInfo. Play seeks to
 * StartTime, loads and queues the first two blocks, and then WaveOutProcCallback refills and
 * requeues a buffer from the file each time the device reports one done. The dwUser field of each
 * managed WAVEHDR copy is an in-use flag (1 or zero), shared by Play, Stop and the callback, and
 * its pattern decides when playback ends. Stop clears the flags and resets the device, and Close
 * unprepares the headers, closes the device and frees the sample memory.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace TS_500PC.SoundLogic {
  /// <summary>
  /// waveOut API波形出力用再生クラス
  /// </summary>
  public class CSoundPlay {

    /// <summary> 波形出力用コールバックイベント </summary>
    public delegate void waveOutProc(
      IntPtr hWaveOut,
      WaveOutMessage uMsg,
      IntPtr dwInstance,
      uint dwParam1,
      uint dwParam2
      );


    // waveOutメッセージ
    public enum WaveOutMessage {
      /// <summary> 波形出力デバイス オープン</summary>
      OPEN = 955,
      /// <summary> 波形出力デバイス クローズ</summary>
      CLOSE = 956,
      /// <summary> 波形出力終了</summary>
      DONE = 957
    }

    /// <summary> リングバッファ数 </summary>
    const int RingBufferNum = 2;

    /// <summary> フォーマット情報構造体 </summary>
    public CDefines.FORMAT_INFO FormatInfo;

    /// <summary>waveOutAPI用変数</summary>
    public string ErrorMessage;
    /// <summary> 読み込むファイル名 </summary>
    private string WaveFile;
    /// <summary> 再生を開始する時間(mSec)</summary>
    public int StartTime;
    /// <summary> 再生位置フィールド </summary>
    private UInt32 PlayPosition;
    /// <summary> waveOutデバイスのハンドラ </summary>
    public IntPtr WaveOutHandler;

    /// <summary> リングバッファ構造体配列 </summary>
    private WAVEHDR[] WaveStructur;
    /// <summary> リングバッファポインタ配列 </summary>
    private IntPtr[] WaveStructPtr;

    /// <summary> waveOutコールバック用コールバックイベント </summary>
    private waveOutProc WaveOutCallBack;
    /// <summary> 再生位置取得用の時間情報構造体 </summary>
    private MMTIME TimeStructur;
    /// <summary> 再生音声データバッファ </summary>
    private byte[][] SoundBuffer;
    /// <summary> 次に書き出すバッファのID </summary>
    private int WritingBufferID;
    /// <summary> 再生中のバッファのID </summary>
    private int PlayingBufferID;
    /// <summary> 再生中フラグ </summary>
    private bool _Playing = false;

    /// <summary> 音声データ取得結果フラグ </summary>
    public bool SetDataResult;

    /// <summary> 波形出力デバイスを開く </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutOpen", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutOpen( ref IntPtr hWaveOut, int wDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, waveOutProc dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags );

    /// <summary> 波形出力用ヘッダを準備する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutPrepareHeader", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutPrepareHeader( IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint uSize );

    /// <summary> 波形データを出力する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutWrite", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutWrite( IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint cbwh );

    /// <summary> 再生位置を取得する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutGetPosition", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutGetPosition( IntPtr hWaveOut, ref MMTIME Mmt, uint cbmmt );

    /// <summary> 再生を停止する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutReset", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutReset( IntPtr hWaveOut );

    /// <summary> 波形出力用ヘッダを解放する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutUnprepareHeader", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutUnprepareHeader( IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint cbwh );

    /// <summary> 波形出力デバイスを閉じる </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutClose", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutClose( IntPtr hWaveOut );

    /// <summary> エラーコードの説明文を取得する </summary>
    [DllImport( "winmm.dll", EntryPoint = "waveOutGetErrorText", CharSet = CharSet.Auto, SetLastError = true )]
    public static extern int waveOutGetErrorText( int mmrError, StringBuilder pszText, uint cchText );

    /// <summary>
    /// 再生中か確認するプロパティ
    /// </summary>
    public bool Playing {
      // Reading this property has a side effect: once the callback has cleared _Playing, each read
      // calls Stop, which clears the buffer flags and resets the device if its handle is still
      // set.
      get {
        if (!_Playing) {
          Stop();
        }
        return _Playing;
      }
    }

    /// <summary>
    /// 音声再生時間を調べるプロパティ [1msec単位]
    /// </summary>
    public int PlayTime {
      get {
        // The position is requested with wType 1 and converted by CCommonLogic.GetTimeMsec.
        // StartTime is added because the device counts only from where Play began, and the sum is
        // clamped to TotalTime.
        TimeStructur.wType = 1;
        waveOutGetPosition( WaveOutHandler, ref TimeStructur, (UInt32)Marshal.SizeOf( typeof( MMTIME ) ) );
        int ms = CCommonLogic.GetTimeMsec( TimeStructur, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample ) + StartTime;
        if ( ms < this.TotalTime ) {
          return ms;
        }
        else {
          return this.TotalTime;
        }
      }
    }

    /// <summary>
    /// 音声データの総再生時間プロパティ
    /// </summary>
    public int TotalTime {
      get {
        // Bytes become samples per channel before the scaling by 1000, in unsigned integer
        // arithmetic that truncates. For example, 160000 bytes, 1 channel, 16 bits and 8000 Hz
        // give 160000 / 1 / 2 = 80000 samples, and 80000 × 1000 / 8000 = 10000 ms.
        return (int)((ulong)FormatInfo.SoundDataLength / (ushort)FormatInfo.ChannelNum / (ushort)((ushort)FormatInfo.BitPerSample / 8) * 1000 / (uint)FormatInfo.Frequency);
      }
    }

    /// <summary>
    /// 音声出力レベル取得プロパティ
    /// </summary>
    public int Level {
      get {
        // The device byte position modulo the block size gives an offset inside the block named by
        // PlayingBufferID. Up to 100 samples from there are scanned, and the largest absolute
        // amplitude is returned, or 0 if none is read.
        TimeStructur.wType = (uint)TimeType.TIME_BYTES;
        waveOutGetPosition( WaveOutHandler, ref TimeStructur, (UInt32)Marshal.SizeOf( typeof( MMTIME ) ) );
        int maxlevel = 0;
        int level = 0;
        int pos = 0;
        for ( int i = 0 ; i < 100 ; i++ ) {
          // Each step advances one sample of BitPerSample / 8 bytes, so 16-bit data is read at +0,
          // +2, +4 and so on. The scan stops at the buffer end, which matters for the shorter tail
          // block.
          pos = (int)TimeStructur.cb % CSoundFileRead.WAVE_DATA_READ_MAXSIZE + i * (ushort)FormatInfo.BitPerSample / 8;
          if ( pos >= SoundBuffer[PlayingBufferID].Length ) {
            break;
          }
          // Mu-law bytes are expanded to linear PCM before taking the magnitude, PCM is read as
          // 16-bit values, and any other format contributes 0.
          if ( FormatInfo.FormatId == CWaveHeader.FormatId.MU_LAW ) {
            level = Math.Abs(CCommonLogic.ULawToPCM(SoundBuffer[PlayingBufferID][pos]));
          }
          else if ( FormatInfo.FormatId == CWaveHeader.FormatId.PCM ) {
            level = Math.Abs( BitConverter.ToInt16( SoundBuffer[PlayingBufferID], pos ) );
          }
          else {
            level = 0;
          }
          if ( maxlevel < level ) {
            maxlevel = level;
          }
        }
        return maxlevel;
      }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CSoundPlay() {
      this.ErrorMessage = "";
      this.WaveOutHandler = IntPtr.Zero;
      // Slots 0 and 1 form the ring, and slot 2 (index RingBufferNum) holds the tail block. The
      // three arrays share these indices.
      this.SoundBuffer = new byte[RingBufferNum + 1][]; // 予備
      this.StartTime = 0;
      this.SetDataResult = false;
      this.WaveStructur = new WAVEHDR[RingBufferNum + 1];
      this.WaveStructPtr = new IntPtr[RingBufferNum + 1];
      for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
        // Every waveOut call receives these fixed unmanaged pointers, so the managed WAVEHDR
        // values must be copied into them with StructureToPtr before use.
        this.WaveStructPtr[i] = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( WAVEHDR ) ) );
      }
      this.TimeStructur = new MMTIME();
    }

    /// <summary>
    /// 音声データ取得メソッド
    /// </summary>
    /// <returns> 取得結果　true : OK, false : Error </returns>
    public bool SetData() {
      // 音声データのファイル取得
      this.WaveFile = CDefines.TempVoiceFile;
      // This overload treats the whole temp file as raw sample data with no header:
      // SoundDataLength is the file length, HeaderLength is 0, and the format fields already in
      // FormatInfo are kept. It leaves SetDataResult untouched and returns false only when the
      // file is absent.
      if ( File.Exists( WaveFile ) ) {
        FileStream rfs = new FileStream( WaveFile, FileMode.Open );
        FormatInfo.SoundDataLength = (uint)rfs.Length;
        FormatInfo.HeaderLength = 0;
        rfs.Close();
        rfs.Dispose();
        // Only the two ring flags are cleared here, and the tail flag is left for Play to reset.
        for ( int i = 0 ; i < RingBufferNum ; i++ ) {
          WaveStructur[i].dwUser = IntPtr.Zero; // リングバッファ用構造体の初期化
        }
      }
      else {
        return false;
      }
      return true;
    }

    /// <summary>
    /// 音声データ取得メソッド
    /// </summary>
    /// <param name="file"> 取得するファイル名 </param>
    /// <returns> 取得結果　true : OK, false : Error </returns>
    public bool SetData( string file ) {
      // 音声データのファイル取得
      this.WaveFile = file;
      // On success all three flags, tail included, are cleared, so that no stale flag from an
      // earlier run reaches Play's prepare loop. SetDataResult keeps the outcome.
      if ( !CSoundFileRead.ReadFileHeader( file, ref this.FormatInfo ) ) {
        this.SetDataResult = false;
      }
      else {
        for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
          WaveStructur[i].dwUser = IntPtr.Zero; // リングバッファ用構造体の初期化
        }
        this.SetDataResult = true;
      }
      return this.SetDataResult;
    }

    /// <summary>
    /// 音声データ再生メソッド
    /// </summary>
    /// <returns> 再生できればtrue,できなければfalse </returns>
    public bool Play() {
      int Result;
      // The start offset is bytes per second times whole seconds, because StartTime / 1000
      // truncates first. At 8000 Hz, mono, 16-bit and StartTime 2500, this gives 16000 × 2 = 32000
      // bytes.
      PlayPosition = (ushort)FormatInfo.ChannelNum * (uint)FormatInfo.Frequency * (ushort)((ushort)FormatInfo.BitPerSample / 8) * ((uint)StartTime / 1000);
      uint INIPosition = PlayPosition;
      int length = 0;
      StringBuilder ErrorBuffer = new StringBuilder( 256 );
      // When the start lies at or beyond the end of the data, nothing is opened or queued, yet the
      // method still returns true with _Playing unchanged.
      if ( PlayPosition < FormatInfo.SoundDataLength ) {
        //waveOut 準備
        for ( int i = 0 ; i < RingBufferNum ; i++ ) {
          // Each ring buffer takes a full block when more than one block remains, otherwise
          // whatever is left. A zero length leaves the buffer unflagged, so it is neither prepared
          // nor written.
          if ( CSoundFileRead.WAVE_DATA_READ_MAXSIZE < FormatInfo.SoundDataLength - PlayPosition ) {
            length = CSoundFileRead.WAVE_DATA_READ_MAXSIZE;
          }
          else {
            length = (int)(FormatInfo.SoundDataLength - PlayPosition);
          }
          if ( !CSoundFileRead.ReadWaveData( WaveFile, FormatInfo, ref SoundBuffer[i], PlayPosition, length ) ) {
            return false;
          }
          if ( length != 0 ) {
            // The callback later overwrites this same memory when it refills the buffer, and Close
            // frees it.
            WaveStructur[i].lpData = Marshal.AllocCoTaskMem( length );
            Marshal.Copy( SoundBuffer[i], 0, WaveStructur[i].lpData, length );
            WaveStructur[i].dwBufferLength = (uint)length;
            WaveStructur[i].dwFlags = 0;
            WaveStructur[i].dwUser = (IntPtr)1;
            PlayPosition += (uint)length;
          }
        }
        // The tail slot is set up only when more than two full blocks remain after the start. Its
        // length is the remainder after whole blocks, or a full block when the data divides
        // evenly, so 3.5 remaining blocks give a half-block tail. Its memory is allocated now but
        // is filled only by the callback.
        WaveStructur[RingBufferNum].dwUser = IntPtr.Zero;
        if ( CSoundFileRead.WAVE_DATA_READ_MAXSIZE * RingBufferNum < FormatInfo.SoundDataLength - INIPosition ) {
          length = (int)((FormatInfo.SoundDataLength - INIPosition) % CSoundFileRead.WAVE_DATA_READ_MAXSIZE);
          if ( length == 0 ) {
            length = CSoundFileRead.WAVE_DATA_READ_MAXSIZE;
          }
          WaveStructur[RingBufferNum].lpData = Marshal.AllocCoTaskMem( length );
          WaveStructur[RingBufferNum].dwBufferLength = (uint)length;
          WaveStructur[RingBufferNum].dwFlags = 0;
          WaveStructur[RingBufferNum].dwUser = (IntPtr)1;
        }

        //waveOut 再生設定
        CWaveHeader WaveHeader = new CWaveHeader( this.FormatInfo.FormatId, this.FormatInfo.ChannelNum,
          this.FormatInfo.Frequency, this.FormatInfo.BitPerSample, CSoundFileRead.WAVE_DATA_READ_MAXSIZE );
        // The delegate is held in a field so that it is not garbage-collected while native code
        // can still call it.
        WaveOutCallBack = new waveOutProc( WaveOutProcCallback );
        // バッファー再生デバイスを開く
        Result = waveOutOpen(
            ref WaveOutHandler,
            -1,
            ref WaveHeader.WaveOutHeader,
            WaveOutCallBack,
            IntPtr.Zero,
            WaveOutOpenFlags.CALLBACK_FUNCTION );
        // On each failure, the error code and its text go into ErrorMessage and Play returns
        // false. Buffers already allocated or prepared are left as they are.
        if ( Result != 0 ) {
          waveOutGetErrorText( Result, ErrorBuffer, (uint)ErrorBuffer.Capacity );
          ErrorMessage = "WaveOut ErrorCode : " + Result.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
          return false;
        }

        // Every flagged header, the tail included, is prepared now, so the callback needs only
        // waveOutWrite later. Only the two ring buffers are queued at first.
        for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
          if ( WaveStructur[i].dwUser == (IntPtr)1 ) {
            Marshal.StructureToPtr( WaveStructur[i], WaveStructPtr[i], true );
            Result = waveOutPrepareHeader( WaveOutHandler, WaveStructPtr[i], (uint)Marshal.SizeOf( typeof( WAVEHDR ) ) );
            if ( Result != 0 ) {
              waveOutGetErrorText( Result, ErrorBuffer, (uint)ErrorBuffer.Capacity );
              ErrorMessage = "WaveOut ErrorCode : " + Result.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
              return false;
            }
          }
        }
        for ( int i = 0 ; i < RingBufferNum ; i++ ) {
          if ( WaveStructur[i].dwUser == (IntPtr)1 ) {
            Result = waveOutWrite( WaveOutHandler, WaveStructPtr[i], (uint)Marshal.SizeOf( typeof( WAVEHDR ) ) );
            if ( Result != 0 ) {
              waveOutGetErrorText( Result, ErrorBuffer, (uint)ErrorBuffer.Capacity );
              ErrorMessage = "WaveOut ErrorCode : " + Result.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
              return false;
            }
          }
        }
        _Playing = true;
        WritingBufferID = 0;
        PlayingBufferID = 0;
      }
      return true;
    }

    /// <summary>
    /// 停止メソッド
    /// </summary>
    public void Stop() {
      // Clearing every flag sends the DONE callbacks that waveOutReset triggers for queued buffers
      // into the final branch, which sets _Playing false.
      for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
        WaveStructur[i].dwUser = IntPtr.Zero;
      }
      if ( !WaveOutHandler.Equals( IntPtr.Zero ) ) {
        waveOutReset( WaveOutHandler );
      }
    }

    /// <summary>
    /// 終了処理メソッド
    /// </summary>
    public void Close() {
      // This runs only while a handle is set. All three headers are unprepared whether or not they
      // were prepared, then the device is closed, and each allocated sample block is freed and its
      // pointer zeroed.
      if ( !WaveOutHandler.Equals( IntPtr.Zero ) ) {
        for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
          waveOutUnprepareHeader( WaveOutHandler, WaveStructPtr[i], (uint)Marshal.SizeOf( typeof( WAVEHDR ) ) );
        }
        waveOutClose( WaveOutHandler );
        for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
          if ( WaveStructur[i].lpData != IntPtr.Zero ) {
            Marshal.FreeCoTaskMem( WaveStructur[i].lpData );
            WaveStructur[i].lpData = IntPtr.Zero;
          }
        }
      }
    }

    /// <summary>
    /// waveOutコールバック用メソッド
    /// </summary>
    /// <param name="hWaveOut"> waveOutデバイスのハンドラ </param>
    /// <param name="uMsg"> waveOutメッセージ </param>
    /// <param name="dwInstance"> ユーザーパラメータ </param>
    /// <param name="dwParam1"> ユーザーパラメータ </param>
    /// <param name="dwParam2"> ユーザーパラメータ </param>
    public void WaveOutProcCallback( IntPtr hWaveOut, WaveOutMessage uMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2 ) {
      switch ( uMsg ) {
        case WaveOutMessage.OPEN:
          break;
        case WaveOutMessage.CLOSE:
          // On close the counters and cached sample arrays are reset and the handle is zeroed, so
          // later Stop and Close calls skip the device.
          this.PlayPosition = 0;
          this.WritingBufferID = 0;
          this.PlayingBufferID = 0;
          for ( int i = 0 ; i < RingBufferNum + 1 ; i++ ) {
            this.SoundBuffer[i] = null;
          }
          WaveOutHandler = IntPtr.Zero;
          break;
        case WaveOutMessage.DONE:
          // While both ring flags are set, the stream is still cycling: each finished buffer
          // advances PlayingBufferID, and the next file block goes to WritingBufferID.
          if (WaveStructur[0].dwUser == (IntPtr)1 && WaveStructur[1].dwUser == (IntPtr)1) {
            // ポインター更新
            this.PlayingBufferID = (this.PlayingBufferID + 1) % RingBufferNum;
            if ( PlayPosition < FormatInfo.SoundDataLength ) {
              int length = 0;
              int result;
              StringBuilder ErrorBuffer = new StringBuilder( 256 );
              if ( CSoundFileRead.WAVE_DATA_READ_MAXSIZE < FormatInfo.SoundDataLength - PlayPosition ) {
                length = CSoundFileRead.WAVE_DATA_READ_MAXSIZE;
              }
              else {
                // When at most one block remains, the last data goes to the tail slot, and the
                // other ring slot's flag is cleared. With 3.5 blocks to play, the first DONE
                // refills slot 0 with a full block. The second DONE finds half a block left,
                // clears slot 0's flag and writes slot 2, and this length equals the tail length
                // that Play allocated.
                length = (int)(FormatInfo.SoundDataLength - PlayPosition);
                WaveStructur[(WritingBufferID + 1) % RingBufferNum].dwUser = IntPtr.Zero;
                WritingBufferID = RingBufferNum;
              }
              // A read failure clears both ring flags and ends playback without queuing anything.
              if ( !CSoundFileRead.ReadWaveData( WaveFile, FormatInfo, ref SoundBuffer[WritingBufferID], PlayPosition, length ) ) {
                for ( int i = 0 ; i < RingBufferNum ; i++ ) {
                  WaveStructur[i].dwUser = IntPtr.Zero;
                }
                this._Playing = false;
                break;
              }
              // 次のデータ読み込み
              Marshal.Copy( SoundBuffer[WritingBufferID], 0, WaveStructur[WritingBufferID].lpData, length );
              PlayPosition += (uint)length;

              // 次のバッファーを出力
              result = waveOutWrite( WaveOutHandler, WaveStructPtr[WritingBufferID], (uint)Marshal.SizeOf( typeof( WAVEHDR ) ) );
              if ( result != 0 ) {
                waveOutGetErrorText( result, ErrorBuffer, (uint)ErrorBuffer.Capacity );
                ErrorMessage = "WaveOut ErrorCode : " + result.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                for ( int i = 0 ; i < RingBufferNum ; i++ ) {
                  WaveStructur[i].dwUser = IntPtr.Zero;
                }
                this._Playing = false;
              }
              // After a tail write, (2 + 1) % 2 gives 1, which returns the index to the ring
              // range.
              WritingBufferID = (WritingBufferID + 1) % RingBufferNum;
            }
            else {
              // With no data left, the flag of the slot next in line is cleared, so a later DONE
              // finds only one ring flag set and ends playback in the final branch.
              WaveStructur[WritingBufferID].dwUser = IntPtr.Zero;
            }
          }
          else if (WaveStructur[0].dwUser == (IntPtr)1 && WaveStructur[1].dwUser == IntPtr.Zero && WaveStructur[2].dwUser == (IntPtr)1) {
            // Slot 1 is already retired and the tail is queued, so slot 0's flag is cleared and
            // PlayingBufferID moves to the tail for Level to read.
            WaveStructur[0].dwUser = IntPtr.Zero;
            PlayingBufferID = RingBufferNum;
          }
          else if (WaveStructur[0].dwUser == IntPtr.Zero && WaveStructur[1].dwUser == (IntPtr)1 && WaveStructur[2].dwUser == (IntPtr)1) {
            // In the 3.5-block trace, the third DONE, for slot 0's last full block, lands here,
            // and the fourth DONE, for the tail, reaches the final branch.
            WaveStructur[1].dwUser = IntPtr.Zero;
            PlayingBufferID = RingBufferNum;
          }
          else {
            // Any other pattern marks playback finished, including all flags cleared by Stop or
            // both ring flags cleared with no tail. The next read of Playing then calls Stop.
            this._Playing = false;
          }
          break;
      }
    }
  }
}
