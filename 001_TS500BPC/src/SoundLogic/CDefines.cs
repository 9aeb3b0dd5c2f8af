/*
 * Shared constants and types for the sound logic: two parallel tables of channel numbers (IDs and
 * setting values) with display names, recording size and time limits, result codes from the voice
 * engine DLL and from winmm, and file paths under the user's ApplicationData folder. Everything is
 * a const or an enum except the path strings. Those are static fields because they call
 * Environment at runtime, and they are built once when the class is first used. FORMAT_INFO is the
 * record CSoundFileRead fills while parsing a sound file header. CSoundConvert sizes its copy
 * buffer from SoundBufferLength.
 */
using System;

namespace TS_500PC.SoundLogic
{
    public static class CDefines
    {
        //フォーマット情報
        public struct FORMAT_INFO
        {
            /// <summary>
            /// FormatId, ChannelNum, Frequency and BitPerSample hold CWaveHeader enum values.
            /// ReadFileHeader sets all four to NON before parsing, so a field the parse never
            /// reached stays NON.
            /// </summary>
            public CWaveHeader.FormatId FormatId;
            public CWaveHeader.ChannelNum ChannelNum;
            public CWaveHeader.Frequency Frequency;
            public CWaveHeader.BitPerSample BitPerSample;
            /// <summary>
            /// Byte offset from the start of the file to the first sample. For a WAV file it is the
            /// position just after the data chunk header; for a private-header file it is the
            /// position after the 64-byte header. ReadWaveData adds it to the requested position
            /// before seeking.
            /// </summary>
            public int HeaderLength;
            /// <summary>
            /// Number of sample bytes, taken from the data chunk size of a WAV file or from the
            /// size field of the private header.
            /// </summary>
            public UInt32 SoundDataLength;
        };

        //チャンネル番号
        public const int StopId = 0;					//停止
        /// <summary>
        /// IDs are grouped by range: recorded messages start at 1, the _B messages at 101, info
        /// messages at 151 and Bosai messages at 201. Single channels such as greeting, emergency
        /// and external sound sit at fixed numbers from 300 to 350.
        /// </summary>
        public const int MessageStartId = 1;			//録音メッセージ(1～99)
        public const int GreetMessageId = 300;          //挨拶メッセージ
        public const int MessageStartId_B = 101;		//録音メッセージ(101～110)
        public const int BosaiMessageStartId = 201;     //防災メッセージ
        public const int EmerMessageId = 330;			//緊急音源
        public const int NonMessageId = 340;			//防災音源乗せなし案内専用チャンネル
        public const int SelectMessageId = 341;			//選択案内音源
        public const int AlartMessageId = 342;			//選択案内アラーム音源
        public const int OperateMessageId = 343;        //操作案内音源
        public const int InfoMessageStartId = 151;      //情報メッセージ(151～180)
        public const int MessageId_F = 310;             //留守番フリーメッセージ
        public const int EndMessageId = 320;            //留守番終了音源
        public const int ExternalSoundId = 350;         //外部音源
        public const int NewBosaiMessageId = 200;       //新規メッセージ録音

        //チャンネル番号(設定値)
        public const int StopChannelId = 0;					  //停止
        /// <summary>
        /// These setting values match the IDs above for most groups, but not all.
        /// MessageStartChannelId_B and InfoMessageStartChannelId restart at 1 where their IDs start
        /// at 101 and 151. MessageChannelId_F and EndMessageChannelId are 80 and 90, against IDs
        /// 310 and 320. For those groups a value from one table cannot stand in for the other.
        /// </summary>
        public const int MessageStartChannelId = 1;			  //録音メッセージ(1～99)
        /// <summary>
        /// Each count pairs with a start value to give an inclusive range: start 1 with 99 channels
        /// gives 1 to 99. Likewise there are 10 _B channels, 20 Bosai channels from 201 to 220, and
        /// 30 info channels.
        /// </summary>
        public const int MessageChannelNum = 99;
        public const int GreetMessageChannelId = 300;         //挨拶メッセージ
        public const int MessageStartChannelId_B = 1;		  //録音メッセージ(101～110)
        public const int MessageChannelNum_B = 10;
        public const int BosaiMessageStartChannelId = 201;    //防災メッセージ
        public const int BosaiMessageChannelNum = 20;
        public const int EmerMessageChannelId = 330;		  //緊急音源
        public const int NonMessageChannelId = 340;			  //防災音源乗せなし案内専用チャンネル
        public const int SelectMessageChannelId = 341;		  //選択案内音源
        public const int AlartMessageChannelId = 342;		  //選択案内アラーム音源
        public const int OperateMessageChannelId = 343;       //操作案内音源
        public const int InfoMessageStartChannelId = 1;       //情報メッセージ(151～180)
        public const int InfoMessageChannelNum = 30;
        public const int MessageChannelId_F = 80;             //留守番フリーメッセージ
        public const int EndMessageChannelId = 90;            //留守番終了音源
        public const int ExternalSoundChannelId = 350;        //外部音源
        public const int NewBosaiMessageChannelId = 200;      //新規メッセージ録音
        /// <summary>
        /// Marker for an unused Bosai slot, equal to UInt32.MaxValue. Unlike the int values above
        /// it is typed UInt32, so an int holding -1 does not equal it: the comparison widens both
        /// sides to long.
        /// </summary>
        public const UInt32 BosaiMessageEmptyChannelId = 0xFFFFFFFF;	//防災メッセージ空き

        //チャンネル名
        public const string StopChannelName = "停止";
        public const string MessageChannelName = "メッセージ";
        public const string GreetMessageName = "挨拶メッセージ";
        public const string MessageChannelName_B = "通常案内";
        public const string BosaiMessageChannelName = "防災案内";
        public const string EmerMessageChannelName = "緊急案内";
        public const string SelectMessageChannelName = "選択案内";
        public const string AlartMessageChannelName = "選択アラーム";
        public const string NonMessageChannelName = "防災案内なし";
        public const string OperateMessageChannelName = "操作案内";
        public const string InfoMessageChannelName = "情報メッセージ";
        public const string MessageChannelName_F = "案内メッセージ";
        public const string EndMessageChannelName = "終了案内";
        public const string ExternalSoundChannelName = "外部音源";
        public const string NewBosaiMessageChannelName = "新規メッセージ";

        public enum BosaiMode
        {
            DEFAULT = 0,
            BOSAI_GUIDE = 1,
            EMERGENCY_GUIDE = 2,
        }

        //保存時に使う色
        public const int DefaultColor = 0xFEFFCE;
        public const int ExoutDefaultColor = 0xE1E298;
        /// <summary>
        /// Threshold values rise strictly from L0 (2287) to L9 (28821), and all of them fit within
        /// a signed 16-bit range.
        /// </summary>
        public enum LevelThreshold
        {
            L0 = 0x08EF,
            L1 = 0x0E2B,
            L2 = 0x1404,
            L3 = 0x1C46,
            L4 = 0x27F1,
            L5 = 0x3249,
            L6 = 0x3F4E,
            L7 = 0x4FB3,
            L8 = 0x596D,
            L9 = 0x7095,
        };
        //文章、メッセージ
        public const int UserSentenceNum = 100;		//ユーザ文章数
        public const int TemplateSentenceNum = 8;	//テンプレート文章数
        public const int DictionaryWordNum = 300;	//辞書単語数
        public const int SoundStatusCheckInterval = 100;//録音、再生状態の確認のためのポーリング周期
        /// <summary>
        /// Evaluates to 28,800,000 bytes. CSoundConvert allocates one array of this size per
        /// conversion and copies in chunks of it.
        /// </summary>
        public const int SoundBufferLength = (24000 * 60 * 10 * 2);	//音声データバッファサイズ(10分)

        public const int DefaultPause = 800;//デフォルトの文章間ポーズ
        public const string VoiceDLL = "vt_jpn.dll";//音声合成ＤＬＬファイル

        #region Sentence
        //音声データ
        public const string SoundDirectoryName = "MESSAGE";
        /// <summary>
        /// Built once during type initialization as ApplicationData plus EmpFolder,
        /// ApplicationName, Reg and MESSAGE, ending in a backslash so a file name can be appended
        /// directly. TempVoiceFile and TempRecordFile rebuild the same folder from the same parts
        /// instead of reading this field, so reassigning this field at runtime does not move them.
        /// </summary>
        public static string SoundDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            + string.Format(@"\{0}\{1}\{2}\{3}\",
            CUtil.DefDefines.EmpFolder,
            CUtil.DefDefines.ApplicationName,
            CUtil.DefDefines.Reg,
            SoundDirectoryName);

        //データベース
        public const string VoiceDB = @".\VoiceDB";//データベースディレクトリ名

        //テンポラリファイル名
        public const string TempVoiceFilename = "temp.hvt";
        public const string TempRecordFilename = "temp.dat";
        
        public static string TempVoiceFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + string.Format(@"\{0}\{1}\{2}\{3}\{4}",
                CUtil.DefDefines.EmpFolder,
                CUtil.DefDefines.ApplicationName,
                CUtil.DefDefines.Reg,
                SoundDirectoryName,
                TempVoiceFilename);
        public static string TempRecordFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + String.Format(@"\{0}\{1}\{2}\{3}\{4}",
                    CUtil.DefDefines.EmpFolder,
                    CUtil.DefDefines.ApplicationName,
                    CUtil.DefDefines.Reg,
                    SoundDirectoryName,
                    TempRecordFilename);

        public const int DictionaryIndex = 1;//辞書インデックス
        public const string DictionaryFilename = "VoiceCreateDic.csv";
        /// <summary>
        /// DictionaryFile and SentenceFile sit directly in the Reg folder, one level above the
        /// MESSAGE folder that holds the temporary files.
        /// </summary>
        public static string DictionaryFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + String.Format(@"\{0}\{1}\{2}\{3}", 
                    CUtil.DefDefines.EmpFolder,
                    CUtil.DefDefines.ApplicationName,
                    CUtil.DefDefines.Reg, DictionaryFilename);


        public const string SentenceFilename = "VoiceSentence.xml";
        public static string SentenceFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                + String.Format(@"\{0}\{1}\{2}\{3}",
                    CUtil.DefDefines.EmpFolder,
                    CUtil.DefDefines.ApplicationName,
                    CUtil.DefDefines.Reg, SentenceFilename);


        //作業ディレクトリ
        public static string WorkSoundDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) 
            + string.Format(@"\{0}\{1}\{2}\{3}\{4}",CUtil.DefDefines.EmpFolder,CUtil.DefDefines.ApplicationName,CUtil.DefDefines.Work,
            CUtil.DefDefines.Work_TS_500,
            SoundDirectoryName);

        public enum Talker
        {
            HARUKA = 3,
            RISA = 8
        };

        public enum TrueOrFalse
        {
            FLAG_FALSE = 0,
            FLAG_TRUE = 1
        };

        public const int MessageNameLength = 10;	//メッセージ名最大長
        public const int SentenceTitleLength = 10;	//文章タイトル最大長
        /// <summary>
        /// The size limits are constant integer products, and all stay below int.MaxValue:
        /// MessageMaxLength is 172,800,000, EmerMessageMaxLength 4,800,000, MessageMaxLength_B
        /// 24,000,000 and BosaiMessageMaxLength 144,000,000. The time limits are 600,000,
        /// 3,000,000, 18,000,000 and 21,600,000, which match their 10, 50, 300 and 360 minute
        /// comments when counted in milliseconds.
        /// </summary>
        public const int MessageMaxLength = (24000 * 60 * 60 * 2);	//最大録音データサイズ1h
        public const int EmerMessageMaxLength = (8000 * 60 * 10);	//最大録音データサイズ
        public const int EmerMessageMaxTime = (60 * 1000 * 10);	//最大録音時間10min
        public const int MessageMaxLength_B = 24000000;	//最大録音データサイズ
        public const int MessageMaxTime_B = (60 * 1000 * 50);	//最大録音時間50min
        public const int BosaiMessageMaxLength = (24000 * 60 * 50 * 2);	//最大録音データサイズ50min
        public const int BosaiMessageMaxTime = (60 * 1000 * 300);	//最大録音時間300min
        public const int MessageMaxTime = (60 * 1000 * 360);//最大録音時間360min
        public const string License = "<VOICE_ENGINE_LICENSE>";

        public const string VoiceCreateVersion = "3.11.11.0";

        /// <summary>
        /// Voice engine file API results: 1 is success and every failure is negative. The buffer
        /// API below adds 0 for still processing, while VT_LOADTTS_RESULT uses 0 for success and
        /// positive failures. A single sign test therefore does not fit every result enum.
        /// </summary>
        public enum VT_FILEAPI_RESULT
        {
            VT_FILEAPI_SUCCESS = 1,
            VT_FILE_API_ERROR_INVALID_FORMAT = -1,
            VT_FILE_API_ERROR_CREATE_THREAD = -2,
            VT_FILE_API_ERROR_NULL_TEXT = -3,
            VT_FILE_API_ERROR_EMPTY_TEXT = -4,
            VT_FILE_API_ERROR_DB_NOT_LOADED = -5,
            VT_FILE_API_ERROR_OUT_FILE_OPEN = -6,
            VT_FILE_API_ERROR_UNKNOWN = -7
        };

        public enum VT_BUFFAPI_RESULT
        {
            VT_BUFFAPI_PROCESSING = 0,
            VT_BUFFAPI_DONE = 1,
            VT_BUFFAPI_ERROR_INVALID_FORMAT = -1,
            VT_BUFFAPI_ERROR_CREATE_THREAD = -2,
            VT_BUFFAPI_ERROR_NULL_TEXT = -3,
            VT_BUFFAPI_ERROR_EMPTY_TEXT = -4,
            VT_BUFFAPI_ERROR_NULL_BUFFER = -5,
            VT_BUFFAPI_ERROR_DB_NOT_LOADED = -6,
            VT_BUFFAPI_ERROR_THREAD_BUSY = -7,
            VT_BUFFAPI_ERROR_ABNORMAL_CONDITION = -8
        };

        public const string StrHoyaFlagTrue = "○";
        public const string StrHoyaFlagFalse = "";
        public const int PronunTextMaxLength = 29;
        public const string ChannelTabTitle1 = "通常案内";
        public const string ChannelTabTitle2 = "防災案内";
        public const string FileSelectDialogTitle = "音声ファイル選択";
        #endregion


        public enum  VT_LOADDIC_RESULT
        {
            VT_LOADDIC_SUCCESS = 1,
            VT_LOADDIC_ERROR_INVALID_INDEX = -1,
            VT_LOADDIC_ERROR_INDEX_BUSY = -2,
            VT_LOADDIC_ERROR_LOAD_FAIL = -3,
            VT_LOADDIC_ERROR_UNKNOWN = -4
        }


        /// <summary>
        /// Standard winmm return codes: general MMSYSERR values run from 0 to 21, and waveform
        /// WAVERR values start at 32. The int base type lets an integer return value be cast to it
        /// directly.
        /// </summary>
        public enum WINMM_ERROR_CODE : int
        {
            MMSYSERR_NOERROR = 0,
            MMSYSERR_ERROR = 1,
            MMSYSERR_BADDEVICEID = 2,
            MMSYSERR_NOTENABLED = 3,
            MMSYSERR_ALLOCATED = 4,
            MMSYSERR_INVALHANDLE = 5,
            MMSYSERR_NODRIVER = 6,
            MMSYSERR_NOMEM = 7,
            MMSYSERR_NOTSUPPORTED = 8,
            MMSYSERR_BADERRNUM = 9,
            MMSYSERR_INVALFLAG = 10,
            MMSYSERR_INVALPARAM = 11,
            MMSYSERR_HANDLEBUSY = 12,
            MMSYSERR_INVALIDALIAS = 13,
            MMSYSERR_BADDB = 14,
            MMSYSERR_KEYNOTFOUND = 15,
            MMSYSERR_READERROR = 16,
            MMSYSERR_WRITEERROR = 17,
            MMSYSERR_DELETEERROR = 18,
            MMSYSERR_VALNOTFOUND = 19,
            MMSYSERR_NODRIVERCB = 20,
            MMSYSERR_MOREDATA = 21,
            WAVERR_BADFORMAT = 32,
            WAVERR_STILLPLAYING = 33,
            WAVERR_UNPREPARED = 34,
            WAVERR_SYNC = 35
        }
        public enum VT_LOADTTS_RESULT
        {
            VT_LOADTTS_SUCCESS = 0,
            VT_LOADTTS_ERROR_CONFLICT_DBPATH = 1,
            VT_LOADTTS_ERROR_TTS_STRUCTURE = 2,
            VT_LOADTTS_ERROR_TAGGER = 3,
            VT_LOADTTS_ERROR_BREAK_INDEX = 4,
            VT_LOADTTS_ERROR_TPP_DICT = 5,
            VT_LOADTTS_ERROR_TABLE = 6,
            VT_LOADTTS_ERROR_UNIT_INDEX = 7,
            VT_LOADTTS_ERROR_PROSODY_DB = 8,
            VT_LOADTTS_ERROR_PCM_DB = 9,
            VT_LOADTTS_ERROR_PM_DB = 10,
            VT_LOADTTS_ERROR_UNKNOWN = 11
        };
        /// <summary>
        /// Mirrors VT_LOADDIC_RESULT for unloading, but has no UNKNOWN member.
        /// </summary>
        public enum VT_UNLOADDIC_RESULT
        {
            VT_UNLOADDIC_SUCCESS = 1,
            VT_UNLOADDIC_ERROR_INVALID_INDEX = -1,
            VT_UNLOADDIC_ERROR_INDEX_BUSY = -2,
            VT_UNLOADDIC_ERROR_LOAD_FAIL = -3,

        };
    }
}
