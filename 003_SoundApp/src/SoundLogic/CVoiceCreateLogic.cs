/*
 * Wraps a native Japanese text-to-speech library. It loads the engine and an optional user
 * dictionary, applies speed, volume and pitch taken from a settings table, and renders text either
 * to headerless raw audio or to a wave file. It also keeps a list of markup tags keyed by
 * character position in the plain text. These tags are turned into tag strings and inserted into
 * the text before synthesis, shifted when the text is edited, and copied and pasted together with
 * their ranges. Settings move between SetTbl and a database through ReadSetting and WriteSetting.
 * Failing calls put a code or message in ErrorMessage and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using TS_500PC.Database;
using TS_500PC.SoundLogic;
using TS_500PC.Entities;

namespace SoundApp.SoundLogic
{
    public class CVoiceCreateLogic
    {
        /// <summary>
        /// VTMLタグ辞書リスト
        /// </summary>
        public CTagList VtmlTagList = null;
        /// <summary>
        /// コピーされたVTMLタグ辞書リスト
        /// </summary>
        public CTagList CopyTagList = null;
        /// <summary>
        /// 設定テーブル
        /// </summary>
        public List<T_SETTING> SetTbl;
        /// <summary>
        /// 操作実施前の文章
        /// </summary>
        public string OldSentence = "";

        /// <summary>
        /// Used only by ReadSetting and WriteSetting to move SetTbl to and from the database.
        /// </summary>
        private CDbTable_Setting DBSetting = null;
        /// <summary>
        /// 生成したファイルの長さ
        /// </summary>
        public int CreateLength = 0;
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Native loader entry point. Every string argument is passed as a byte array that the
        /// caller has already encoded. SetLastError lets a failure be read afterwards with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("vt_jpn.dll", EntryPoint = "VT_LOADTTS_EXT_JPN", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern short VT_LOADTTS_EXT_JPN_internal(int hWnd, int nSpeakerID,
            byte[] db_path, 
            byte[] pDBPtr, int nDBSize, 
            byte[] licensefile, byte[] pLicensePtr, int nLicenseSize);

        /// <summary>
        /// shift-JIS Encoding
        /// </summary>
        private Encoding _enc = Encoding.GetEncoding("Shift-JIS");

        /// <summary>
        /// 明示的なコンストラクタ
        /// </summary>
        public CVoiceCreateLogic()
        {
            // Both lists start empty. CopyTagList is filled by CopyTag and read by PasteTag, and
            // VtmlTagList is the working set used by InsertTag.
            VtmlTagList = new CTagList();
            CopyTagList = new CTagList();
            DBSetting = new CDbTable_Setting();
            // Only section and key names are set here. The values are expected to come from
            // ReadSetting, which passes this list by ref. SetVoiceTextParam and UpdatePauseTime
            // parse those values with int.Parse.
            SetTbl = new List<T_SETTING>
            {
                new T_SETTING() {Section="Hoya", KeyName="Speed"},  //再生速度         0-900
                new T_SETTING() {Section="Hoya", KeyName="Volume"},  //再生音量         0-999
                new T_SETTING() {Section="Hoya", KeyName="Pitch"},  //再生ピッチ         0-250
                new T_SETTING() {Section="Hoya", KeyName="PouseLong"},  //ポーズ時間大     0-30000ms
                new T_SETTING() {Section="Hoya", KeyName="PouseMiddle"},  //ポーズ時間中    0-30000ms
                new T_SETTING() {Section="Hoya", KeyName="PouseShort"},  //ポーズ時間小     0-30000ms
            };
        }

        /// <summary>
        /// Voice Text 用 wrapper
        /// </summary>
        /// <param name="pszParam">Lisenceで使用されている会社名</param>
        /// <param name="hWnd">常にゼロを設定</param>
        /// <param name="nSpeakerID">
        /// Talker.Jpn_Female：Meiちゃん
        /// Talker.Jpn_Female2：Louisちゃん
        /// </param>
        /// <param name="db_path">Voice Textモジュールのパス</param>
        /// <param name="licensefile">ライセンスファイルへのパスもしくはライセンスファイルの内容</param>
        /// <returns>0:正常 0以外:Error</returns>
        public static short VT_Load_JPN_TK(string pszParam, int hWnd, int nSpeakerID, byte[] db_path, byte[] licensefile)
        {
            // First, we check a license file.
            // パラメータがEncodingされているためEncodingを合わせる
            if (Encoding.ASCII.GetString(licensefile).IndexOf(pszParam) == -1)
            {
                // The licence bytes are read as ASCII and must contain pszParam somewhere. If they
                // do not, -111 is returned and the native loader is never called.
                return -111;
            }

            // The licence is handed over by content, not by path. The DB pointer and licence-file
            // arguments are null, the DB size is -1, and the licence buffer goes in with its full
            // byte length.
            int nLicenseSize = licensefile.Length;

            short ret = VT_LOADTTS_EXT_JPN_internal(hWnd, nSpeakerID, db_path,
                null, -1, null, licensefile, nLicenseSize);

            return ret;
        }

        /// <summary>
        /// VoiceTextの読み込み
        /// </summary>
        /// <param name="talker">話者</param>
        /// <param name="DBpath">DBへのパス</param>
        /// <param name="lisence">ライセンスファイルへのパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool LoadVoiceText(CDefines.Talker talker, string DBpath, string lisence)
        {
            //短縮版ライセンスを用いてVoiceのロード
            // 0以外の戻り値は失敗
            int ret = VT_Load_JPN_TK("Fentebex", 0, (int)talker, _enc.GetBytes(DBpath), Encoding.ASCII.GetBytes(lisence));
            // Any non-zero result is a failure. The DB path was encoded as Shift-JIS and the
            // licence as ASCII before the call. On failure the code is kept in ErrorMessage,
            // ending with CRLF.
            if (ret != 0)
            {
                ErrorMessage = "VT_LOADTTS ErrorCode : " + ret.ToString() + "\r\n";
                return false;
            }
            return true;
        }

        /// <summary>
        /// VoiceTextの通常のパラメータを設定
        /// </summary>
        /// <param name="talker">話者</param>
        public void SetVoiceTextParam(CDefines.Talker talker)
        {
            //各種パラメータの設定
            // パラメータは 50～200、100が標準（等倍速）
            int speed = int.Parse(SetTbl.Where(x => x.KeyName == "Speed").Select(x => x.KeyValue).First());
            // Each value is found by KeyName with First. First throws if the key is missing from
            // SetTbl, and int.Parse throws on empty or non-numeric text.
            int volume = int.Parse(SetTbl.Where(x => x.KeyName == "Volume").Select(x => x.KeyValue).First());

            // Pitch is parsed inline, in the same way as speed and volume. The fourth argument is
            // fixed at 800, and the talker id goes last as an int.
            VoiceText.vt_jpn.VT_SetPitchSpeedVolumePause_JPN(int.Parse(SetTbl.Where(x => x.KeyName == "Pitch").Select(x => x.KeyValue).First()), speed, volume, 800, (int)talker);
        }

        /// <summary>
        /// User辞書のロード
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool LoadUserDictionary()
        {
            // 辞書ファイルの存在チェック
            if (System.IO.File.Exists(CDefines.DictionaryFile) == true && new System.IO.FileInfo(CDefines.DictionaryFile).Length != 0)
            {
                //あればロードする
                // パラメーターの1は辞書のロード or 辞書の変更を行うパラメーター
                int err = VoiceText.vt_jpn.VT_LOAD_UserDict_JPN(1, _enc.GetBytes(CDefines.DictionaryFile));
                //戻り値は　1			: 辞書のロードに成功
                //				  -1		: 辞書を使用しないモード（辞書ロード前に辞書変更モード、または、辞書アンロード後に辞書ロードモードをコールした）
                //				  -2		: 辞書に登録されている語数が０語
                //				  -96		: 辞書ファイルがオープンできない
                //				  -97		: 辞書ファイルがマジックコードと一致しない（残りはユーザ辞書ファイルではない）
                //				  -98		: 辞書ファイル名が規定されていない
                //				  -99		: その他の理由で辞書に登録できなかった
                if (err != 1 && err != -2)
                {
                    // Reached for any result other than 1 or -2. A dictionary with zero registered
                    // words (-2) is therefore still treated as a successful load.
                    ErrorMessage = "VT_LOAD_USERDICT ErrorCode : " + err.ToString() + "\r\n";
                    return false;
                }
            }

            // A missing or zero-length dictionary file skips the native call entirely and still
            // counts as success.
            return true;
        }

        /// <summary>
        /// VoiceTextのアンロード
        /// </summary>
        public void UnloadVoiceText()
        {
            // The unload result is not checked, so ErrorMessage is left unchanged.
            VoiceText.vt_jpn.VT_UNLOADTTS_JPN(-1);
        }

        /// <summary>
        /// user辞書のアンロード
        /// </summary>
        /// <returns></returns>
        public bool UnloadUserDictionary()
        {
            // 辞書ファイルの破棄
            // パラメーターの1は辞書のアンロード or 辞書ファイルの変更を行うパラメーター
            int err = VoiceText.vt_jpn.VT_UNLOAD_UserDict_JPN(1);
            //戻り値は　1		  : 辞書のアンロードに成功
            //				  -1	  : 辞書ロードせずに辞書変更モード/アンロードモードをコールした
            //				  -99 : その他エラー
            if (err != 1 && err != -1)
            {
                // Reached for any result other than 1 or -1. Because -1 (nothing loaded) is
                // accepted, unloading before any load or unloading twice returns true.
                ErrorMessage = "VT_UNLOAD_USERDICT ErrorCode : " + err.ToString() + "\r\n";
                return false;
            }
            return true;
        }

        /// <summary>  
        /// 文章からビープ音声,ヘッダ無しrawファイルを生成します  
        /// </summary>
        /// <param name="text">音声化させたい文章</param>
        /// <param name="file">作成ファイルネーム</param>
        /// <returns>true:正常 false:Error</returns>  
        public bool CreateVoiceToRawFile(string text, string file, CWaveHeader.FormatFlag format)
        {
            byte[] wavebuff = null;

            int waveSize;
            int rc = 0;
            // The buffer-API code is 0 for PCM8, 2 for MU_LAW8 and -1 for any other flag, and it
            // is passed to the engine unchanged.
            int api_fmt = FormatFlagToVT_BUFFER_API_FMT(format);
            int option = 0;

            // FileMode.Create truncates an existing file of this name. The first native call below
            // passes null text and a null buffer and only reports through waveSize how large each
            // chunk will be; that size is then used to allocate wavebuff once.
            FileStream fs = new FileStream(file, FileMode.Create);

            // 取得するwavバッファサイズを知る
            VoiceText.vt_jpn.VT_TextToBuffer_JPN(
                  api_fmt, null, null
                , out waveSize
                , -1, 0, -1, -1, -1, -1, -1, -1, -1
                );

            // wavバッファ配列を初期化
            wavebuff = new byte[waveSize];

            // Reset on every call. It ends as the total number of bytes written, including the
            // trailing padding.
            CreateLength = 0;

            // rc starts at 0, so the loop runs at least once. It continues while the engine
            // returns 0 for more audio and stops on any other code; the check after the loop
            // treats 1 as the normal end.
            while (rc == 0)
            {
                // The whole text is passed on every call. Each call fills wavebuff with the next
                // chunk and sets waveSize to the number of valid bytes in it.
                rc = VoiceText.vt_jpn.VT_TextToBuffer_JPN(
                      api_fmt, _enc.GetBytes(text), wavebuff
                    , out waveSize
                    , option, 0, -1, -1, -1, -1, -1
                    , (rc == 0) ? 1 : -1     // 続きのテキストタグ
                    , -1                    // 続きのテキスト数
                );

                // Only the first waveSize bytes are written, so a short final chunk adds no
                // leftover bytes from the previous pass.
                fs.Write(wavebuff, 0, waveSize);

                CreateLength += waveSize;

                // option is 0 only on the first call and 1 on every later one.
                if (option == 0)
                {
                    option = 1;
                }
            }

            //22050Hzは2バイトの倍数じゃないとなった
            byte[] BlankSpace = CCommonLogic.NonSoundAlignment((uint)CreateLength,
                CWaveHeader.FormatFlagToFormatId(format),
                CWaveHeader.ChannelNum.MONORAL,
                CWaveHeader.FormatFlagToFs(format),
                CWaveHeader.FormatFlagToBPS(format));

            // The padding comes from NonSoundAlignment, computed from the total length, the
            // format's id, sample rate and bits per sample, and mono. It is appended so the data
            // length meets that helper's alignment, and its length is added to CreateLength.
            fs.Write(BlankSpace, 0, BlankSpace.Length);
            CreateLength += BlankSpace.Length;

            // The stream is closed before the result code is checked, so on failure the file still
            // holds whatever audio was already written.
            fs.Close();

            //Messageのリターン
            if (rc != 1)
            {
                // Any final code other than 1 is reported as an error.
                ErrorMessage = "VT_BUFFER ErrorCode : " + rc.ToString() + "\r\n";
                return false;
            }

            return true;
        }

        /// <summary>
        /// VoieceTextの機能でwavファイルを作成します
        /// </summary>
        /// <param name="text">wavに変換する文字列</param>
        /// <param name="file">出力するファイル名</param>
        /// <param name="format">出力するファイルのフォーマット</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool CreateVoiceToWaveFile(string text, string file, CWaveHeader.FormatFlag format)
        {
            // The file-API codes differ from the buffer API: 4 for PCM8, 8 for MU_LAW8, and -1 for
            // any other flag.
            int api_fmt = FormatFlagToVT_FILE_API_FMT(format);
            // Both the text and the output path are Shift-JIS encoded. The engine creates the file
            // itself, and 1 means success; any other code is stored in ErrorMessage.
            int rc = VoiceText.vt_jpn.VT_TextToFile_JPN(api_fmt, _enc.GetBytes(text), _enc.GetBytes(file), -1,-1,-1,-1,-1, 1, -1);
            if (rc != 1)
            {
                ErrorMessage = "VT_FILE ErrorCode : " + rc.ToString() + "\r\n";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指示ファイルからヘッダ番号やプライベートへッだー情報をえやがいて出力する処理
        /// </summary>
        /// <param name="raw_file">変換したいrawファイル</param>
        /// <param name="pri_file">出力するプライベートファイル</param>
        /// <param name="channel">チャンネル数</param>
        /// <param name="format">フォーマット</param>
        /// <param name="sentence">作成ファイルに書き込まれる文字列</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool CopyRawFileToPrivateFile(string raw_file, string pri_file, int channel, CWaveHeader.FormatFlag format, string sentence)
        {
            #region 変数定義
            //制作時の情報を格納するようの変数
            const int MonoChannel = 1;
            // hz and bit are used only to size the copy buffer, as channels × frequency × bits / 8
            // bytes.
            CWaveHeader.Frequency hz = CWaveHeader.Frequency.F8;
            CWaveHeader.BitPerSample bit = TS_500PC.SoundLogic.CWaveHeader.BitPerSample.B8;
            #endregion
            // 作成先ファイル
            FileStream fs_new = new FileStream(pri_file, FileMode.Create);
            // 変換元ファイル
            FileStream fs_old = new FileStream(raw_file, FileMode.Open);

            // ヘッダ製作
            byte[] header = new CWaveHeader(TS_500PC.SoundLogic.CWaveHeader.ProdactName.TS_500B,
                (uint)fs_old.Length,
                TS_500PC.SoundLogic.CWaveHeader.FormatFlag.MU_LAW8,
                TS_500PC.SoundLogic.CWaveHeader.ChannelType.MESSAGE,
                channel,
                TS_500PC.SoundLogic.CWaveHeader.ChannelNum.MONORAL,
                TS_500PC.SoundLogic.CWaveHeader.ProtectFlag.NOT_PROTECT,
                TS_500PC.SoundLogic.CWaveHeader.HoyaFlag.HOYA,
                TS_500PC.SoundLogic.CWaveHeader.CreateFlag.PC_SOFTWARE).GetPrivateFileHeader();

            // ファイルに書き込み
            fs_new.Write(header, 0, header.Length);

            //全部コピーすると見ゆぬ長さになることがあるので8000charごとに回す
            byte[] buff = new byte[MonoChannel * (int)hz * (int)bit / 8];
            //Read,Writeのバイト数
            int read_size;

            // The private header is built from the raw file's byte length and the given channel,
            // written first, and followed by the raw bytes unchanged. A read shorter than the
            // buffer ends the loop, so the last partial block is written once and a zero-byte read
            // writes nothing.
            do
            {
                //ファイルの読み込みと書き込み
                read_size = fs_old.Read(buff, 0, buff.Length);
                fs_new.Write(buff, 0, read_size);
            }
            while (read_size >= buff.Length);

            //もっかいENdでわかるように
            byte[] endch = Encoding.GetEncoding("SJIS").GetBytes(sentence);

            // The sentence is encoded as Shift-JIS and appended after the audio. Its bytes are not
            // included in the size stored in the header, which was taken from the raw file alone.
            fs_new.Write(endch, 0, endch.Length);

            fs_old.Close();
            fs_new.Close();
            // Returns true whenever no exception is thrown. Open, read or write errors surface as
            // exceptions rather than as false.
            return true;
        }

        # region フォーマットの対応付け
        #region VT_BUFFER対応付け関数
        /// <summary>
        /// Maps a format flag to the buffer-API format code used by CreateVoiceToRawFile. Only PCM8
        /// and MU_LAW8 have codes.
        /// </summary>
        private int FormatFlagToVT_BUFFER_API_FMT(CWaveHeader.FormatFlag format)
        {
            switch (format)
            {
                case CWaveHeader.FormatFlag.PCM8:
                    return 0;
                case CWaveHeader.FormatFlag.MU_LAW8:
                    return 2;
                default:
                    return -1;
            }
        }
        #endregion

        #region VT_FILE対応付け関数
        /// <summary>
        /// Maps a format flag to the file-API format code used by CreateVoiceToWaveFile. Only PCM8
        /// and MU_LAW8 have codes.
        /// </summary>
        private int FormatFlagToVT_FILE_API_FMT(CWaveHeader.FormatFlag format)
        {
            switch (format)
            {
                case CWaveHeader.FormatFlag.PCM8:
                    return 4;
                case CWaveHeader.FormatFlag.MU_LAW8:
                    return 8;
                default:
                    return -1;
            }
        }
        # endregion
        # endregion

        /// <summary>
        /// text文字列にVTMLタグを挿入
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string InsertTag(string text)
        {
            // Tags are inserted left to right into a growing copy of the text. num is the total
            // length inserted so far, and it shifts each stored InsertIndex, which refers to the
            // untagged text. Example: "<a>" (3 chars) at 2, then a tag at 5; the second goes in at
            // 5 + 3 = 8.
            string ret = text;
            string insert_tag = null;
            int num = 0;

            //これで開始タグと終了タグがぶつからないようにする
            foreach (CTagListElement temptag in VtmlTagList.OrderBy(x => x.InsertIndex).ThenByDescending(t => t.Type))
            {
                // The tags are ordered by InsertIndex, and ties at one index are broken by Type in
                // descending enum order. Each tag is turned into its string by MakeTag.
                insert_tag = MakeTag(temptag.Tag, temptag.Type, temptag.Value);

                int index = temptag.InsertIndex + num;

                // An index below zero or past the end is shown in a dialog and skipped. num is not
                // advanced, so later tags are unaffected. An index equal to ret.Length is allowed
                // and appends at the end.
                if ((index < 0) || (ret.Length < index))
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.IllegalPositionTag, insert_tag, "挿入位置が不正なタグ");
                    continue;
                }

                ret = ret.Insert(index, insert_tag);

                num += insert_tag.Length;
            }
            return ret;
        }

        /// <summary>
        /// プレビュー用のタグ挿入機能
        /// </summary>
        /// <param name="text"></param>
        /// <param name="start_index"></param>
        /// <returns></returns>
        public string InsertTag(string text, int start_index, int length)
        {
            // Keeps tags with InsertIndex from start_index to start_index + length, both ends
            // included. This way a tag just after the last character of the range is still kept.
            List<CTagListElement> temp = VtmlTagList.FindAll(x => (start_index <= x.InsertIndex) && (x.InsertIndex <= (start_index + length)));
            //こぴーの作成
            string ret = text.Substring(start_index, length);
            // The preview works on the substring alone. Substring throws if start_index + length
            // runs past the end of the text.
            string insert_tag = null;
            int num = 0;

            //これで開始タグと終了タグがぶつからないようにする
            foreach (CTagListElement temptag in temp.OrderBy(x => x.InsertIndex).ThenByDescending(t => t.Type))
            {
                insert_tag = MakeTag(temptag.Tag, temptag.Type, temptag.Value);

                // InsertIndex is made relative to the substring before adding num. Example:
                // start_index 10, a tag at 13 and nothing inserted yet gives index 3.
                int index = temptag.InsertIndex - start_index + num;

                if ((index < 0) || (ret.Length < index))
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.IllegalPositionTag, insert_tag, "挿入位置が不正なタグ");
                    continue;
                }

                ret = ret.Insert(index, insert_tag);

                num += insert_tag.Length;
            }

            return ret;
        }

        /// <summary>
        /// タグの生成
        /// </summary>
        /// <param name="tagNo"></param>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string MakeTag(CTagListElement.VTML_TagSet tagNo, CTagListElement.VTML_TagType type, int value)
        {
            // Builds the markup string for one tag and writes value in decimal. Ranged kinds
            // produce only OPEN and CLOSE forms, and single kinds produce only INSERT. Any other
            // kind and type pair leaves tag null.
            string tag = null;

            switch (tagNo)
            {
                case CTagListElement.VTML_TagSet.VTML_ACCENT:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_accent level=\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_accent>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_BREAK:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "<vtml_break level=\"" + value.ToString() + "\"/>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_PAUSE:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "<vtml_pause time=\"" + value.ToString() + "\"/>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_PHONEME:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_phoneme =\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_phoneme>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_PITCH:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_pitch value=\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_pitch>";
                    }

                    break;

                case CTagListElement.VTML_TagSet.VTML_SAYAS:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_sayas =\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_sayas>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_SENTEND:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "<vtml_sentend level=\"" + value.ToString() + "\"/>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_SPEED:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_speed value=\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_speed>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_SUB:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_sub =\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_sub>";
                    }
                    break;

                case CTagListElement.VTML_TagSet.VTML_VOLUME:
                    if (type == CTagListElement.VTML_TagType.OPEN)
                    {
                        tag = "<vtml_volume value=\"" + value.ToString() + "\">";
                    }
                    else if (type == CTagListElement.VTML_TagType.CLOSE)
                    {
                        tag = "</vtml_volume>";
                    }
                    break;
                // The three pause kinds produce plain symbols (^^, ^ and /) instead of markup, and
                // they ignore value.
                case CTagListElement.VTML_TagSet.PauseLong:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "^^";
                    }
                    break;

                case CTagListElement.VTML_TagSet.PauseMiddle:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "^";
                    }
                    break;

                case CTagListElement.VTML_TagSet.PauseShort:
                    if (type == CTagListElement.VTML_TagType.INSERT)
                    {
                        tag = "/";
                    }
                    break;
            }

            return tag;
        }

        /// <summary>
        /// Passes straight to VtmlTagList. No check of the index range happens here.
        /// </summary>
        public void AddTag(CTagListElement.VTML_TagSet tag, int value, int start_index, int end_index, CTagListElement.PauseTypeList pause_type)
        {
            VtmlTagList.AddTagSet(tag, value, start_index, end_index, pause_type);
        }

        /// <summary>
        /// Removes the matching tag through VtmlTagList. Range rules belong to CTagList.Delete.
        /// </summary>
        public void DeleteTag(CTagListElement.VTML_TagSet tag, int start_index, int end_index)
        {
            VtmlTagList.Delete(tag, start_index, end_index);
        }

        /// <summary>
        /// 文章が書き換えられた時にタグ位置を移動する処理
        /// </summary>
        /// <param name="sentence"></param>
        /// <param name="index"></param>
        public void UpdateTag(string sentence, int index)
        {
            // The shift is the change in total length since the last call: positive for typing,
            // negative for deletion. Example: old 10 chars and new 13 gives add_num 3, applied
            // from index. A same-length replacement gives 0 and moves nothing.
            int add_num = sentence.Length - OldSentence.Length;
            VtmlTagList.Update(index, add_num);

            // Must be stored on every call, or the next difference is measured against old text.
            // OldSentence starts empty, so the first call shifts by the whole sentence length.
            OldSentence = sentence;
        }

        /// <summary>
        /// Empties only VtmlTagList. CopyTagList and OldSentence keep their values.
        /// </summary>
        public void ClearTag()
        {
            VtmlTagList.Clear();
        }

        /// <summary>
        /// ポーズの時間調整のための関数
        /// </summary>
        public void UpdatePauseTime()
        {
            // The pause settings are passed in short, middle, long order. First throws if a key is
            // absent, and int.Parse throws on non-numeric values.
            VtmlTagList.UpdatePauseTime(int.Parse(SetTbl.First(x => x.KeyName == "PouseShort").KeyValue),
                                        int.Parse(SetTbl.First(x => x.KeyName == "PouseMiddle").KeyValue),
                                        int.Parse(SetTbl.First(x => x.KeyName == "PouseLong").KeyValue));
        }

        /// <summary>
        /// VTMLタグディクショナリからIndex番目の情報を文字列にして返す
        /// </summary>
        /// <param name="char_index">取得したい文字部分のインデックス番目</param>
        /// <returns>文字修飾情報を含んだ文字列</returns>
        public string GetTagInfo(int char_index)
        {
            // Delegates to CTagList, which decides the text of the result.
            return VtmlTagList.GetTagInfo(char_index);
        }

        /// <summary>
        /// 該当範囲からvtml情報をコピーする
        /// </summary>
        /// <param name="start_index">切り出し開始地点</param>
        /// <param name="copy_char_num">切り出す長さ</param>
        public void CopyTag(int start_index, int copy_char_num)
        {
            //前回の結果をクリア
            CopyTagList.Clear();
            //コピー範囲に当てはまるもの読み込み
            List<CTagListElement> TargetTag = VtmlTagList.
                                                    Where(x => (start_index <= x.InsertIndex) && (x.InsertIndex <= (start_index + copy_char_num))).
                                                    ToList();

            //新しく作る
            CTagListElement tempTag;
            // TargetTag holds the tags with InsertIndex from start_index to start_index +
            // copy_char_num, both ends included. Each copy is stored with indexes relative to
            // start_index.
            CTagListElement TargetStartTag;
            foreach (CTagListElement tag in TargetTag.Where(x => (start_index <= x.InsertIndex) && (x.InsertIndex <= (start_index + copy_char_num))))
            {
                #region コピーを作る
                // The new element is built from tag and then shifted. Example: with start_index
                // 10, a tag at 12 ending at 25 becomes 2 and 15.
                tempTag = new CTagListElement(tag);
                tempTag.InsertIndex -= start_index;
                tempTag.EndIndex -= start_index;

                //EndIndexの方を見る
                if (tempTag.EndIndex > copy_char_num)
                {
                    // EndIndex is clipped to the copied length, so a range that runs past the
                    // selection ends at its edge.
                    tempTag.EndIndex = copy_char_num;
                }
                #endregion
                switch (tag.Type)
                {
                    // An open tag exactly at the end of the range is left out. Otherwise, when no
                    // close tag of the same kind at its EndIndex lies in the range, a close tag is
                    // added at copy_char_num so the copied range stays paired.
                    case CTagListElement.VTML_TagType.OPEN:
                        //Startタグの場合
                        if (tag.InsertIndex != (start_index + copy_char_num))
                        {
                            //始まり以外の開始地点の場合
                            CopyTagList.Add(tempTag);
                            //もしタグ内でのEndタグを含んでなかったら
                            if (!TargetTag.Any(x => (x.InsertIndex == tag.EndIndex) && (x.Tag == tag.Tag) && (x.Type == CTagListElement.VTML_TagType.CLOSE)))
                            {
                                //自分で長さになってない終了タグを作る
                                CopyTagList.Add(new CTagListElement(tag.Tag, copy_char_num));
                            }
                        }
                        break;

                    // A close tag exactly at start_index is left out. If its open tag (same kind,
                    // same EndIndex) lies before the range, that open tag is found in the full
                    // list to get its value. A new open tag is then added at 0 ending at the
                    // copy's EndIndex. Example: open at 5, close at 15, copying 10 chars from 10
                    // gives the close at 5 and a new open at 0.
                    case CTagListElement.VTML_TagType.CLOSE:
                        //Endタグの場合
                        if (tag.InsertIndex != start_index)
                        {
                            CopyTagList.Add(tempTag);
                            //もしタグ内でのstartタグを含んでなかったら
                            if (!TargetTag.Any(x => (x.EndIndex == tag.EndIndex) && (x.Tag == tag.Tag) && (x.Type == CTagListElement.VTML_TagType.OPEN)))
                            {
                                //抑えていたstartタグのvalueを設定する
                                TargetStartTag = VtmlTagList.FirstOrDefault(x => (x.EndIndex == tag.EndIndex) && (x.Tag == tag.Tag) && (x.Type == CTagListElement.VTML_TagType.OPEN));
                                //自分で長さになってない開始タグを作る
                                CopyTagList.Add(new CTagListElement(tag.Tag, TargetStartTag.Value, 0, tempTag.EndIndex));
                            }
                        }
                        break;

                    // Single tags exactly at start_index are left out, while one exactly at the
                    // end of the range is kept.
                    case CTagListElement.VTML_TagType.INSERT:
                        //Singleタグの場合
                        if (tag.InsertIndex != start_index)
                        {
                            //始まり以外の開始地点の場合
                            CopyTagList.Add(tempTag);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// コピーしたVTMLディクショナリをただい挿入位置に挿入する
        /// </summary>
        /// <param name="insert_index">タグを挿入する文字インデックス</param>
        /// <param name="insert_char_num">文字数</param>
        public void PasteTag(int insert_index, int insert_char_num)
        {
            // The existing tags are first split at the paste position using the pasted length.
            // Each copied tag is then shifted by insert_index and added; for example, a copy at 2
            // pasted at 30 lands at 32. CopyTagList is only read, so pasting again adds the same
            // tags again.
            VtmlTagList.SplitTag((insert_index), insert_char_num);
            CTagListElement temptag;
            foreach (CTagListElement copyTag in CopyTagList)
            {
                temptag = new CTagListElement(copyTag);
                temptag.InsertIndex += insert_index;
                temptag.EndIndex += insert_index;
                VtmlTagList.Add(temptag);
            }
        }

        /// <summary>
        /// 設定を取得する
        /// </summary>
        /// <returns></returns>
        public bool ReadSetting()
        {
            // SetTbl is passed by ref, so the database layer may replace the list. On failure its
            // message is copied into ErrorMessage.
            if (!DBSetting.ReadSystemSetting(ref SetTbl))
            {
                ErrorMessage = DBSetting.ErrorMessage;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定をして値をデータベースに書き込む
        /// </summary>
        /// <returns></returns>
        public bool WriteSetting()
        {
            // Writes the current SetTbl values. On failure the database layer's message is copied
            // into ErrorMessage.
            if (!DBSetting.WriteSystemSetting(SetTbl))
            {
                ErrorMessage = DBSetting.ErrorMessage;
                return false;
            }
            return true;
        }
    }
}
