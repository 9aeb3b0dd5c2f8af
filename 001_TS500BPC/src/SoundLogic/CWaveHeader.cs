/*
 * Builds three headers for a sound clip and turns them into byte arrays: the 44-byte RIFF WAVE
 * file header, a WAVEFORMATEX block, and a 64-byte private header with product, format flag, data
 * size, record time and BCD timestamp. One constructor takes format values directly, one rebuilds
 * the WAVE headers from a received private header, and one derives all three from a FormatFlag and
 * a data size. The FormatFlag converters map each flag to a format id, sample rate and sample
 * width, and GetFormatFlag maps back. StructToHeader marshals any of the structs into bytes in
 * field order.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TS_500PC.SoundLogic
{
  public class CWaveHeader
  {
    public enum FormatId : UInt16 {
      NON = 0x0000,
      PCM = 0x0001,
      MU_LAW = 0x0007
    };
    public enum ChannelNum : UInt16 {NON, MONORAL, STEREO};
    public enum Frequency : UInt32 {NON = 0, F8 = 8000, F16 = 16000, F32 = 32000, F22 = 22050, F44 = 44100};
    public enum BitPerSample : UInt16 {NON = 0, B8 = 8, B16 = 16};
    /// <summary>
    /// Enum numbering makes PCM16..PCM8 equal 1..5 and MU_LAW16..MU_LAW8 equal 0x11..0x15, so both
    /// families share the same low nibble per rate; the converters below still decode them case by
    /// case.
    /// </summary>
    public enum FormatFlag : byte
    {
      NON = 0x00,
      PCM16, PCM22, PCM32, PCM44, PCM8,
      MU_LAW16 = 0x11, MU_LAW22, MU_LAW32, MU_LAW44, MU_LAW8
    };
    public enum ChannelType : byte {
      CHIME   = 0x43,  // 'C'
      MESSAGE = 0x4D,  // 'M'
      TIMESTAMP= 0x54, // 'T'
      NOTUSE  = 0x20,  // ' '
      BOSAI   = 0x42,  // 'B'
    }
    public enum ProtectFlag: byte {
      NOT_PROTECT,
      PROTECT
    }
    public enum CreateFlag: byte {
      UNKNOWN,
      MAIN_MACHINE,
      PC_SOFTWARE
    }
    public enum HoyaFlag: byte {
      NOT_HOYA,
      HOYA
    }
    public enum ProdactName: UInt64 {
      PBS_D500 =   0x3030_3544_2D53_4250,
      PBS_D600 =   0x3030_3644_2D53_4250,
      TS_500   =   0x0000_3030_352D_5354,
      TS_500B  =   0x0042_3030_352D_5354,
      TS_500F  =   0x0046_3030_352D_5354,
      AT_D39   =   0x0000_3933_442D_5441,
    }

    /// <summary>
    /// Equals the marshaled size of WAVE_FILE_HEADER with 1-byte packing: nine uint fields and four
    /// ushort fields, 36 + 8 bytes.
    /// </summary>
    public const UInt32 WAVE_FILE_HEADER_SIZE = 44;
    public const UInt16 WAVE_OUT_EXTRA_HEADER_SIZE = 0;
    public const UInt32 STRING_RIFF = 0x46464952;
    public const UInt32 STRING_WAVE = 0x45564157;
    public const UInt32 STRING_FMT  = 0x20746D66;
    public const int    FMT_SIZE = 16;
    public const UInt32 STRING_FACT = 0x74636166;
    public const UInt32 STRING_DATA = 0x61746164;

    public const UInt16 BIT_PER_BYTE = 8;

    //--------- for TS-500BPC --------------------------------------------------------
    public const UInt32 PRIVATE_FILE_HEADER_SIZE = 64;
    public const UInt32 STRING_ONGN = 0x4E47_4E4F;
    public const UInt32 RESERVED_LENGTH = 14;

    /// <summary>
    /// P1..P10 are 1..10 and M1..M10 are 0x81..0x8A, the same 1..10 with the 0x80 bit set.
    /// </summary>
    public enum Volume: byte
    {
      PM0 = 0, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10 = P9 + 1,
      M1 = 0x81, M2, M3, M4, M5, M6, M7, M8, M9, M10
    };

    // 以下構造体は、アライメントを1バイトとし、アドレスの若い順からメンバを配置する
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct WAVE_FILE_HEADER {
      public uint RiffStr;
      public uint FileSize;
      public uint WaveStr;
      public uint FmtStr;
      public uint FmtSize;
      public ushort FmtId;
      public ushort Channel;
      public uint Fs;
      public uint BytePerSec;
      public ushort BlockSize;
      public ushort BitPerSample;
      public uint DataStr;
      public uint DataSize;
      /// <summary>
      /// FileSize is the data size plus this 44-byte header minus the 8 bytes of RIFF tag and size
      /// field, e.g. 16000 data bytes give 16036. For 16000 Hz mono 16-bit, BytePerSec is
      /// 16000*1*16/8 = 32000 and BlockSize 2; ChannelNum casts to its count because NON, MONORAL
      /// and STEREO are 0, 1 and 2.
      /// </summary>
      public WAVE_FILE_HEADER (FormatId id, ChannelNum ch, Frequency fs, BitPerSample bps, uint size) {
        RiffStr = STRING_RIFF;
        FileSize = size + (uint)Marshal.SizeOf(typeof(WAVE_FILE_HEADER)) - 8;
        WaveStr = STRING_WAVE;
        FmtStr = STRING_FMT;
        FmtSize = FMT_SIZE;
        FmtId = (ushort)id;
        Channel     = (ushort)ch;
        Fs          = (uint)fs;
        BytePerSec  = (uint)fs * (ushort)ch * (ushort)bps / 8;
        BlockSize   = (ushort)((ushort)ch * (ushort)bps / 8);
        BitPerSample = (ushort)bps;
        DataStr     = STRING_DATA;
        DataSize    = size;
      }
    };
    /// <summary>
    /// Carries the same rate, width and channel values as the file header without chunk tags or
    /// sizes; cbSize 0 means no extra format bytes follow, matching WAVE_OUT_EXTRA_HEADER_SIZE.
    /// </summary>
    public struct WAVEFORMATEX {
      public ushort wFormatTag;
      public ushort nChannels;
      public uint nSamplesPerSec;
      public uint nAvgBytesPerSec;
      public ushort nBlockAlign;
      public ushort wBitsPerSample;
      public ushort cbSize;
      public WAVEFORMATEX(FormatId id, ChannelNum ch, Frequency fs, BitPerSample bps) {
        wFormatTag = (ushort)id;
        nChannels = (ushort)ch;
        nSamplesPerSec = (uint)fs;
        nAvgBytesPerSec = (uint)fs * (ushort)ch * (ushort)bps / 8;
        nBlockAlign = (ushort)((ushort)ch * (ushort)bps / 8);
        wBitsPerSample = (ushort)bps;
        cbSize = 0;
      }
    }

    //--------- for TS-500BPC --------------------------------------------------------
    [StructLayout(LayoutKind.Explicit, Pack = 1, CharSet = CharSet.Ansi, Size = 64)]
    public struct PRIVATE_FILE_HEADER {
      /// <summary>
      /// The explicit offsets fix the 64 bytes of PRIVATE_FILE_HEADER_SIZE; the three reserved
      /// fields at 50 to 63 take 2 + 4 + 8 = 14 bytes, as RESERVED_LENGTH.
      /// </summary>
      [FieldOffset(0)]
      public UInt64 ProductName;
      [FieldOffset(8)]
      public UInt32 DataType;
      [FieldOffset(12)]
      public UInt32 Version;
      [FieldOffset(16)]
      public UInt32 DataSize;
      [FieldOffset(20)]
      public UInt32 RecordTime;
      [FieldOffset(24)]
      public UInt64 Date;
      [FieldOffset(32)]
      public byte FmtFlag;
      [FieldOffset(33)]
      public byte ChType;
      [FieldOffset(34)]
      public UInt16 Channel;
      [FieldOffset(36)]
      public byte ProtectFlag;
      [FieldOffset(37)]
      public byte Recording;
      [FieldOffset(38)]
      public byte HoyaFlag;
      [FieldOffset(39)]
      public byte CreateFlag;
      [FieldOffset(40)]
      public UInt64 TimeStampDate;
      [FieldOffset(48)]
      public UInt16 TimeStampSec;
      [FieldOffset(50)]
      public UInt16 Reserved1;
      [FieldOffset(52)]
      public UInt32 Reserved2;
      [FieldOffset(56)]
      public UInt64 Reserved3;

      /// <summary>
      /// DataType is always STRING_ONGN and Version comes from the running assembly; Recording,
      /// both time-stamp fields and all reserved fields start at zero, and ch is stored as given in
      /// Channel.
      /// </summary>
      public PRIVATE_FILE_HEADER(ProdactName name, uint size, uint time, ulong date, FormatFlag ff, ChannelType ch_type, int ch, ProtectFlag pf, HoyaFlag hf, CreateFlag cf) {
        ProductName = (UInt64)name;
        DataType = STRING_ONGN;
        Version = GetVersion();
        DataSize = size;
        RecordTime = time;
        Date = date;
        FmtFlag = (byte)ff;
        ChType = (byte)ch_type;
        Channel = (ushort)ch;
        ProtectFlag = (byte)pf;
        Recording = 0;
        HoyaFlag = (byte)hf;
        CreateFlag = (byte)cf;
        TimeStampDate = 0;
        TimeStampSec = 0;
        Reserved1 = 0;
        Reserved2 = 0;
        Reserved3 = 0;
      }
    }
    //-------------------------------------------------------------------------------

    //--------- for TS-500BPC --------------------------------------------------------
    public WAVE_FILE_HEADER     WaveFileHeader;
    public WAVEFORMATEX         WaveOutHeader;
    public PRIVATE_FILE_HEADER  PrivateFileHeader;

    // コンストラクタ
    // wave file heder / waveout header作成
    public CWaveHeader(FormatId id, ChannelNum ch, Frequency fs, BitPerSample bps, UInt32 size) {
      // PrivateFileHeader keeps its all-zero default here, so GetPrivateFileHeader yields 64 zero
      // bytes for objects built this way.
      WaveFileHeader = new WAVE_FILE_HEADER(id, ch, fs, bps, size);
      WaveOutHeader = new WAVEFORMATEX(id, ch, fs, bps);
    }
    // PrivateFileHeader受領
    // wave file heder / waveout header作成
    public CWaveHeader(PRIVATE_FILE_HEADER header) {
      // The format comes from FmtFlag alone and the channel count is fixed to mono whatever
      // Channel holds; the received header is stored unchanged.
      FormatId id = FormatFlagToFormatId((FormatFlag)header.FmtFlag);
      Frequency fs = FormatFlagToFs((FormatFlag)header.FmtFlag);
      BitPerSample bps = FormatFlagToBPS((FormatFlag)header.FmtFlag);
      WaveFileHeader = new WAVE_FILE_HEADER(id, ChannelNum.MONORAL, fs, bps, header.DataSize);
      WaveOutHeader = new WAVEFORMATEX(id, ChannelNum.MONORAL, fs, bps);
      PrivateFileHeader = header;
    }
    // コンストラクタ
    // PrivateFileHeader / wave file heder / waveout header作成
    public CWaveHeader(ProdactName name, uint size, FormatFlag ff, ChannelType ch_type, int ch_id, ChannelNum ch_num, ProtectFlag pf, HoyaFlag hf, CreateFlag cf) {
      Frequency fs = FormatFlagToFs(ff);
      BitPerSample bps = FormatFlagToBPS(ff);
      FormatId id = FormatFlagToFormatId(ff);
      // RecordTime is in milliseconds, e.g. 32000 bytes of mono PCM16 give 32000/1/2/16 = 1000.
      // The rate is divided as an integer, so 22050 Hz counts as 22; a NON flag or channel count
      // makes a divisor zero and throws DivideByZeroException.
      uint time = size / (ushort)ch_num / ((ushort)bps / 8u) / ((uint)fs / 1000u);
      ulong date = GetDateBCD();
      PrivateFileHeader = new PRIVATE_FILE_HEADER(name, size, time, date, ff, ch_type, ch_id, pf, hf, cf);
      WaveFileHeader = new WAVE_FILE_HEADER(id, ch_num, fs, bps, size);
      WaveOutHeader = new WAVEFORMATEX(id, ch_num, fs, bps);
    }
    // バイト配列に変換 => ret
    // WaveFileHeaderをバイト配列に変換 => ret
    public byte[] GetWaveFileHeader() {
      return StructToHeader(WaveFileHeader);
    }
    // バイト配列に変換 => ret
    // WaveOutHeaderをバイト配列に変換 => ret
    public byte[] GetWaveOutHeader() {
      return StructToHeader(WaveOutHeader);
    }
    // バイト配列に変換 => ret
    // PrivateFileHeaderをバイト配列に変換 => ret
    public byte[] GetPrivateFileHeader() {
      return StructToHeader(PrivateFileHeader);
    }
    // バイト配列に変換
    // ヘッダストラクチャ型 => ret
    private byte[] StructToHeader(Object str) {
      // The boxed struct is marshaled into new unmanaged memory and copied out, so the bytes
      // follow its marshaling layout; fDeleteOld is false because the block holds no earlier
      // structure, and the finally frees it even when marshaling throws.
      int size = Marshal.SizeOf(str);
      IntPtr ptr = Marshal.AllocHGlobal(size);
      byte[] dat = new byte[size];
      try {
        // memset
        Marshal.StructureToPtr(str, ptr, false);
        // copy
        Marshal.Copy(ptr, dat, 0, size);
      }
      finally {
        Marshal.FreeHGlobal(ptr);
      }
      return dat;
    }

    /// <summary>
    /// NON or any unlisted value gives FormatId.NON, as the next two converters give Frequency.NON
    /// and BitPerSample.NON.
    /// </summary>
    public static FormatId FormatFlagToFormatId(FormatFlag ff) {
      switch (ff) {
      case FormatFlag.PCM8:
      case FormatFlag.PCM16:
      case FormatFlag.PCM22:
      case FormatFlag.PCM32:
      case FormatFlag.PCM44:
        return FormatId.PCM;
      case FormatFlag.MU_LAW8:
      case FormatFlag.MU_LAW16:
      case FormatFlag.MU_LAW22:
      case FormatFlag.MU_LAW32:
      case FormatFlag.MU_LAW44:
        return FormatId.MU_LAW;
      default:
        return FormatId.NON;
      }
    }
    public static Frequency FormatFlagToFs(FormatFlag ff) {
      switch (ff) {
      case FormatFlag.PCM8:
      case FormatFlag.MU_LAW8:
        return Frequency.F8;
      case FormatFlag.PCM16:
      case FormatFlag.MU_LAW16:
        return Frequency.F16;
      case FormatFlag.PCM22:
      case FormatFlag.MU_LAW22:
        return Frequency.F22;
      case FormatFlag.PCM32:
      case FormatFlag.MU_LAW32:
        return Frequency.F32;
      case FormatFlag.PCM44:
      case FormatFlag.MU_LAW44:
        return Frequency.F44;
      default:
        return Frequency.NON;
      }
    }
    /// <summary>
    /// Every PCM flag means 16-bit samples and every mu-law flag 8-bit, whatever the rate.
    /// </summary>
    public static BitPerSample FormatFlagToBPS(FormatFlag ff) {
      switch (ff) {
      case FormatFlag.PCM8:
      case FormatFlag.PCM16:
      case FormatFlag.PCM22:
      case FormatFlag.PCM32:
      case FormatFlag.PCM44:
        return BitPerSample.B16;
      case FormatFlag.MU_LAW8:
      case FormatFlag.MU_LAW16:
      case FormatFlag.MU_LAW22:
      case FormatFlag.MU_LAW32:
      case FormatFlag.MU_LAW44:
        return BitPerSample.B8;
      default:
        return BitPerSample.NON;
      }
    }

    /// <summary>
    /// Reverses the converters for a known id and rate, e.g. MU_LAW with F22 gives MU_LAW22; any
    /// other pair returns FormatFlag.NON. Sample width is not an input because each flag fixes it.
    /// </summary>
    public static FormatFlag GetFormatFlag(FormatId id, Frequency fs) {
      switch (id) {
      case FormatId.PCM:
        switch (fs) {
        case Frequency.F8:
          return FormatFlag.PCM8;
        case Frequency.F16:
          return FormatFlag.PCM16;
        case Frequency.F22:
          return FormatFlag.PCM22;
        case Frequency.F32:
          return FormatFlag.PCM32;
        case Frequency.F44:
          return FormatFlag.PCM44;
        }
        break;
      case FormatId.MU_LAW:
        switch (fs) {
        case Frequency.F8:
          return FormatFlag.MU_LAW8;
        case Frequency.F16:
          return FormatFlag.MU_LAW16;
        case Frequency.F22:
          return FormatFlag.MU_LAW22;
        case Frequency.F32:
          return FormatFlag.MU_LAW32;
        case Frequency.F44:
          return FormatFlag.MU_LAW44;
        }
        break;
      }
      return FormatFlag.NON;
    }
    /// <summary>
    /// Packs the current local time as eight BCD bytes, lowest first: century, year within century,
    /// month, day, hour, minute, second, and tenths of a second in the top byte.
    /// </summary>
    private ulong GetDateBCD() {
      DateTime now = DateTime.Now;
      return ((((((((((((((ulong)NumberToBCD(now.Millisecond / 100) << 8) + NumberToBCD(now.Second)) << 8) + NumberToBCD(now.Minute)) << 8) + NumberToBCD(now.Hour)) << 8) + NumberToBCD(now.Day)) << 8) + NumberToBCD(now.Month)) << 8) + NumberToBCD(now.Year % 100)) << 8) + NumberToBCD(now.Year / 100);
    }
    public static ulong GetDateBCD(DateTime now) {
      return ((((((((((((((ulong)NumberToBCD(now.Millisecond / 100) << 8) + NumberToBCD(now.Second)) << 8) + NumberToBCD(now.Minute)) << 8) + NumberToBCD(now.Hour)) << 8) + NumberToBCD(now.Day)) << 8) + NumberToBCD(now.Month)) << 8) + NumberToBCD(now.Year % 100)) << 8) + NumberToBCD(now.Year / 100);
    }
    //-------------------------------------------------------------------------------
    //int型をBCD型に変換する
    public static byte NumberToBCD(int num) {
      // Tens go in the high nibble and units in the low one, e.g. 45 gives 0x45; only 0 to 99
      // yield a digit pair, while 123 gives 0xC3.
      return (byte)(num % 10 + num / 10 * 16);
    }
    private static uint GetVersion() {
      string[] str_ary = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
      return (uint)((((((int.Parse(str_ary[3]) << 8) + int.Parse(str_ary[2])) << 8) + int.Parse(str_ary[1])) << 8) + int.Parse(str_ary[0]));
    }
  }
}
