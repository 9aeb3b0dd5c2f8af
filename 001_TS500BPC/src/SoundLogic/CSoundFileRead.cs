/*
 * Parses two kinds of sound file into the shared format records: standard RIFF/WAVE files, and
 * files with a 64-byte private header followed by sample data and trailing text. ReadFileHeader
 * looks at the first four bytes to choose ReadWaveHeader or the private-header reader. Both fill
 * HeaderLength, the offset of the first sample, and SoundDataLength, which ReadWaveData then uses
 * to seek into the data. The public ReadPrivateHeader keeps every header field for CSoundConvert,
 * and ReadSentence returns the text after the data. Each method opens its own stream by path and
 * closes it before returning, so no stream state carries between calls.
 */
using System;
using System.IO;
using System.Text;


namespace TS_500PC.SoundLogic
{
    public static class CSoundFileRead 
    {
        /// <summary>
        /// 1回に読み込む音声データの最大サイズ (再生バッファ1つ分: 8kHz 8bit モノラルの1秒)
        /// </summary>
        public const int WAVE_DATA_READ_MAXSIZE = 8000;

        /// <summary>
        /// 録音ファイルを読み込む時に、ヘッダ情報をチェック、読み込み
        /// </summary>
        /// <param name="file"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static bool ReadFileHeader(string file, ref CDefines.FORMAT_INFO format)
        {
            byte[] header = new byte[4];

            // Reset first, so a false return leaves NON or 0 in every field the parse did not
            // reach rather than values from an earlier call.
            format.FormatId = CWaveHeader.FormatId.NON;
            format.Frequency = CWaveHeader.Frequency.NON;
            format.ChannelNum = CWaveHeader.ChannelNum.NON;
            format.BitPerSample = CWaveHeader.BitPerSample.NON;
            format.HeaderLength = 0;
            format.SoundDataLength = 0;

            if (File.Exists(file) == false)
            {
                return false;
            }

            //wavファイル用ヘッダーチェック
            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);
            // A file shorter than four bytes leaves the rest of the array zero, fails the RIFF
            // test and goes to the private-header reader.
            fin.Read(header, 0, 4);
            fin.Close();
            fin.Dispose();
            // The same constant is checked again inside ReadWaveHeader, which opens the file a
            // second time.
            if (BitConverter.ToInt32(header, 0) == 0x46464952) //ファイル種別が"RIFF"か？
            {
                //wavファイルヘッダー情報を読み込む
                if (!ReadWaveHeader(file, ref format))
                    return false;
            }
            else
            {
                //プライベートヘッダー情報を読み込む
                if (!ReadPrivateHeader(file, ref format))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// PCMファイルのヘッダ情報をチェック、読み込み
        /// </summary>
        /// <param name="file"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private static bool ReadWaveHeader(string file, ref CDefines.FORMAT_INFO format)
        {
            byte[] header = new byte[4];
            // Counts bytes from the WAVE tag onward, the same span the RIFF size field covers, so
            // the chunk loop stops once position reaches file_size.
            long position = 0;

            if (File.Exists(file) == false)
            {
                return false;
            }

            //wavファイルからヘッダー情報を読み込む
            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);

            //ファイル種別
            fin.Read(header, 0, 4);
            //RIFFか？
            switch (BitConverter.ToInt32(header, 0))
            {
                case 0x46464952:
                    break;
                default:
                    fin.Close();
                    fin.Dispose();
                    return false;
            }

            //ファイルサイズ
            fin.Read(header, 0, 4);
            UInt32 file_size = BitConverter.ToUInt32(header, 0);

            //データ種別
            position += fin.Read(header, 0, 4);
            //"WAVE"か？
            switch (BitConverter.ToInt32(header, 0))
            {
                case 0x45564157:
                    break;
                default:
                    fin.Close();
                    fin.Dispose();
                    return false;
            }

            UInt32 wave_type = 0;
            UInt32 wave_size = 0;

            // Each chunk is a 4-byte ID and a 4-byte size, and a short read of either ends the
            // walk. For a file with a 16-byte fmt chunk and a 1,000-byte data chunk, file_size is
            // 1,036. Position is 4 after WAVE, 12 after the fmt header, 28 after the fmt fields,
            // 36 after the data header and 1,036 after skipping the data, which ends the loop.
            while (position < file_size)
            {
                //wave ファイル情報読み込み
                int read_size = fin.Read(header, 0, 4);
                if (read_size < 4)
                {
                    break;
                }
                position += read_size;
                wave_type = BitConverter.ToUInt32(header, 0);
                read_size = fin.Read(header, 0, 4);
                if (read_size < 4)
                {
                    break;
                }
                position += read_size;
                wave_size = BitConverter.ToUInt32(header, 0);

                switch (wave_type)
                {
                    case 0x20746D66:	//fmt ：ファイル属性
                        //フォーマットＩＤ
                        position += fin.Read(header, 0, 2);
                        // Only format codes 1 and 7 are accepted; anything else rejects the whole
                        // file, even if a later chunk would be usable.
                        switch (BitConverter.ToInt16(header, 0))
                        {
                            case 1:
                                format.FormatId = CWaveHeader.FormatId.PCM;
                                break;
                            case 7:
                                format.FormatId = CWaveHeader.FormatId.MU_LAW;
                                break;
                            default:
                                fin.Close();
                                fin.Dispose();
                                return false;
                        }

                        //チャンネル数
                        position += fin.Read(header, 0, 2);
                        switch (BitConverter.ToInt16(header, 0))
                        {
                            case 1:
                                format.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
                                break;
                            case 2:
                                format.ChannelNum = CWaveHeader.ChannelNum.STEREO;
                                break;
                            default:
                                fin.Close();
                                fin.Dispose();
                                return false;
                        }

                        //サンプリング周波数
                        position += fin.Read(header, 0, 4);
                        // Only the five listed rates pass; a rate such as 48000 returns false.
                        switch (BitConverter.ToInt32(header, 0))
                        {
                            case 8000:
                                format.Frequency = CWaveHeader.Frequency.F8;
                                break;
                            case 16000:
                                format.Frequency = CWaveHeader.Frequency.F16;
                                break;
                            case 22050:
                                format.Frequency = CWaveHeader.Frequency.F22;
                                break;
                            case 32000:
                                format.Frequency = CWaveHeader.Frequency.F32;
                                break;
                            case 44100:
                                format.Frequency = CWaveHeader.Frequency.F44;
                                break;
                            default:
                                fin.Close();
                                fin.Dispose();
                                return false;
                        }

                        //データ速度
                        position += fin.Read(header, 0, 4);
                        Int32 nra = BitConverter.ToInt32(header, 0);

                        //ブロックサイズ
                        position += fin.Read(header, 0, 2);
                        Int32 blockA = BitConverter.ToInt16(header, 0);

                        //ブロックあたりのビット数
                        position += fin.Read(header, 0, 2);
                        switch (BitConverter.ToInt16(header, 0))
                        {
                            case 8:
                                format.BitPerSample = CWaveHeader.BitPerSample.B8;
                                break;
                            case 16:
                                format.BitPerSample = CWaveHeader.BitPerSample.B16;
                                break;
                            default:
                                fin.Close();
                                fin.Dispose();
                                return false;
                        }

                        // Byte rate and block size must equal values computed from the parsed
                        // enums' integer values. The check therefore passes only when those enums
                        // carry the actual rate, channel count and bit depth. For 8000 Hz mono
                        // 8-bit, that means a byte rate of 8000 and a block size of 1.
                        if ((nra != ((int)format.Frequency * (int)format.ChannelNum * (int)format.BitPerSample / 8))
                            || (blockA != ((int)format.ChannelNum * (int)format.BitPerSample / 8)))
                        {
                            fin.Close();
                            fin.Dispose();
                            return false;
                        }
                        //拡張バイト
                        if (wave_size < 16)
                        {
                            fin.Close();
                            fin.Dispose();
                            return false;
                        }
                        if (wave_size != 16)
                        {
                            fin.Seek(wave_size - 16, SeekOrigin.Current);
                            position += wave_size - 16;
                        }
                        break;

                    case 0x74636166:	//fact：非PCM系のデータで存在
                        fin.Seek(wave_size, SeekOrigin.Current);
                        position += wave_size;
                        break;
                    //データチャンク
                    case 0x61746164:	//data：音声データ
                        // fin.Position is just past the data chunk header here, so HeaderLength is
                        // the offset of the first sample. For a 44-byte header with only fmt and
                        // data chunks, it is 44. If a file had two data chunks, the later one
                        // would overwrite both fields.
                        format.SoundDataLength = wave_size;
                        format.HeaderLength = (int)fin.Position;
                        fin.Seek(wave_size, SeekOrigin.Current);
                        position += wave_size;
                        break;
                    // Unknown chunks are skipped by their declared size so the walk continues.
                    default:	//上記三種以外には対応しない
                        fin.Seek(wave_size, SeekOrigin.Current);
                        position += wave_size;
                        break;
                }
            }

            fin.Close();
            fin.Dispose();
            return true;
        }

        /// <summary>
        /// Reads only the fields FORMAT_INFO needs and discards the rest. The reads add up to 64
        /// bytes (8, 4, 4, 4, 4, 8, 1, 1, 2, four 1-byte flags, 8, 2 and 14), and that total
        /// becomes HeaderLength.
        /// </summary>
        private static bool ReadPrivateHeader(string file, ref CDefines.FORMAT_INFO format)
        {
            byte[] header = new byte[8];
            byte[] unhead = new byte[14];
            if (File.Exists(file) == false)
            {
                return false;
            }

            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);
            //プロダクト名
            fin.Read(header, 0, 8);
            //データ種別
            fin.Read(header, 0, 4);
            // Every private-header reader in this class checks the same four-byte type constant.
            if (BitConverter.ToInt32(header, 0) != 0x4E474E4F)//データ種別チェック
            {
                fin.Close();
                fin.Dispose();
                return false;
            }
            //バージョン情報
            fin.Read(header, 0, 4);
            fin.Read(header, 0, 4);
            // SoundDataLength is stored before the format byte is checked, so it stays set in the
            // caller's record even when an unknown format later returns false.
            format.SoundDataLength = BitConverter.ToUInt32(header, 0);
            //時刻情報
            fin.Read(header, 0, 4);
            //製造年月日
            fin.Read(header, 0, 8);
            //フォーマット
            fin.Read(header, 0, 1);
            byte work = header[0];
            CWaveHeader.FormatFlag format_flag = CWaveHeader.FormatFlag.NON;
            // Each MU_LAW code equals its PCM counterpart plus 16 (5 and 21, 1 and 17, up to 4 and
            // 20). Any other byte rejects the file.
            switch (work)
            {
                case 5:
                    format_flag = CWaveHeader.FormatFlag.PCM8;
                    break;
                case 1:
                    format_flag = CWaveHeader.FormatFlag.PCM16;
                    break;
                case 2:
                    format_flag = CWaveHeader.FormatFlag.PCM22;
                    break;
                case 3:
                    format_flag = CWaveHeader.FormatFlag.PCM32;
                    break;
                case 4:
                    format_flag = CWaveHeader.FormatFlag.PCM44;
                    break;
                case 21:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW8;
                    break;
                case 17:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW16;
                    break;
                case 18:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW22;
                    break;
                case 19:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW32;
                    break;
                case 20:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW44;
                    break;
                default:
                    fin.Close();
                    fin.Dispose();
                    return false;
            }

            format.FormatId = CWaveHeader.FormatFlagToFormatId(format_flag);
            // The private format is always read as mono; the channel bytes that follow are
            // consumed but not used.
            format.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
            format.Frequency = CWaveHeader.FormatFlagToFs(format_flag);
            format.BitPerSample = CWaveHeader.FormatFlagToBPS(format_flag);

            //チャンネル種別
            fin.Read(header, 0, 1);
            //チャンネル
            fin.Read(header, 0, 1);
            fin.Read(header, 0, 1);
            //保護フラグ
            fin.Read(header, 0, 1);
            //録音中フラグ
            fin.Read(header, 0, 1);
            //放送禁止フラグ
            fin.Read(header, 0, 1);
            //作成中フラグ
            fin.Read(header, 0, 1);
            //タイムスタンプ日
            fin.Read(header, 0, 8);
            //タイムスタンプ秒
            fin.Read(header, 0, 2);
            //予約領域
            fin.Read(unhead, 0, 14);
            format.HeaderLength = (int)fin.Position;

            fin.Close();
            fin.Dispose();
            return true;
        }

        /// <summary>
        /// Uses the same 64-byte layout as the private reader above, but keeps every field in the
        /// caller's PRIVATE_FILE_HEADER. Because the header is passed by ref, fields read before a
        /// false return remain set.
        /// </summary>
        public static bool ReadPrivateHeader(string file, ref CWaveHeader.PRIVATE_FILE_HEADER header)
        {
            byte[] buffer = new byte[8];
            byte[] unhead = new byte[14];
            if (File.Exists(file) == false)
            {
                return false;
            }

            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);
            //プロダクト名
            fin.Read(buffer, 0, 8);
            header.ProductName = BitConverter.ToUInt64(buffer, 0);
            //データ種別
            fin.Read(buffer, 0, 4);
            header.DataType = BitConverter.ToUInt32(buffer, 0);
            if (header.DataType != 0x4E474E4F)
            {
                fin.Close();
                fin.Dispose();
                return false;
            }
            //バージョン情報
            fin.Read(buffer, 0, 4);
            header.Version = BitConverter.ToUInt32(buffer, 0);
            fin.Read(buffer, 0, 4);
            header.DataSize = BitConverter.ToUInt32(buffer, 0);
            //時刻情報
            fin.Read(buffer, 0, 4);
            header.RecordTime = BitConverter.ToUInt32(buffer, 0);
            //製造年月日
            fin.Read(buffer, 0, 8);
            header.Date = BitConverter.ToUInt64(buffer, 0);
            //フォーマット
            fin.Read(buffer, 0, 1);
            byte work = buffer[0];
            CWaveHeader.FormatFlag format_flag = CWaveHeader.FormatFlag.NON;
            switch (work)
            {
                case 5:
                    format_flag = CWaveHeader.FormatFlag.PCM8;
                    break;
                case 1:
                    format_flag = CWaveHeader.FormatFlag.PCM16;
                    break;
                case 2:
                    format_flag = CWaveHeader.FormatFlag.PCM22;
                    break;
                case 3:
                    format_flag = CWaveHeader.FormatFlag.PCM32;
                    break;
                case 4:
                    format_flag = CWaveHeader.FormatFlag.PCM44;
                    break;
                case 21:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW8;
                    break;
                case 17:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW16;
                    break;
                case 18:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW22;
                    break;
                case 19:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW32;
                    break;
                case 20:
                    format_flag = CWaveHeader.FormatFlag.MU_LAW44;
                    break;
                default:
                    fin.Close();
                    fin.Dispose();
                    return false;
            }
            // FmtFlag stores the mapped CWaveHeader.FormatFlag value, not the raw byte read from
            // the file.
            header.FmtFlag = (Byte)format_flag;

            //チャンネル
            fin.Read(buffer, 0, 1);
            header.ChType = buffer[0];
            fin.Read(buffer, 0, 2);
            header.Channel = BitConverter.ToUInt16(buffer, 0);
            //保護フラグ
            fin.Read(buffer, 0, 1);
            header.ProtectFlag = buffer[0];
            //録音中フラグ
            fin.Read(buffer, 0, 1);
            header.Recording = buffer[0];
            //放送禁止フラグ
            fin.Read(buffer, 0, 1);
            header.HoyaFlag = buffer[0];
            //作成中フラグ
            fin.Read(buffer, 0, 1);
            header.CreateFlag = buffer[0];
            //タイムスタンプ日
            fin.Read(buffer, 0, 8);
            header.TimeStampDate = BitConverter.ToUInt64(buffer, 0);
            //タイムスタンプ秒
            fin.Read(buffer, 0, 2);
            header.TimeStampSec = BitConverter.ToUInt16(buffer, 0);
            //予約領域
            fin.Read(unhead, 0, 14);
            // The 14 reserved bytes are split as 2, 4 and 8 bytes at offsets 0, 2 and 6.
            header.Reserved1 = BitConverter.ToUInt16(unhead, 0);
            header.Reserved2 = BitConverter.ToUInt32(unhead, 2);
            header.Reserved3 = BitConverter.ToUInt64(unhead, 6);

            fin.Close();
            fin.Dispose();
            return true;
        }

        /// <summary>
        /// position is an offset within the sample data, not within the file. The seek adds the
        /// UInt32 position and the int HeaderLength as long, so reading position 16,000 with
        /// HeaderLength 44 seeks to 16,044. A fresh array of length bytes replaces the caller's
        /// buffer, and the result is true only when a single Read returns exactly length bytes.
        /// </summary>
        public static Boolean ReadWaveData(string file, CDefines.FORMAT_INFO format, ref byte[] buffer, UInt32 position, Int32 length)
        {
            if (File.Exists(file) == false)
            {
                return false;
            }

            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);

            buffer = null;

            buffer = new byte[length];

            //データまでシーク
            fin.Seek(position + format.HeaderLength, SeekOrigin.Begin);
            Int32 rsize = 0;

            // On a short read the buffer keeps the bytes that were read with zeros after them, and
            // the method returns false.
            rsize = fin.Read(buffer, 0, length);

            fin.Close();
            fin.Dispose();


            if (rsize != (UInt32)length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the text stored after the sample data. It skips the 64-byte header and the size
        /// bytes of data, then decodes everything left to the end of the file as Shift_JIS. For a
        /// 1,100-byte file with size 1,000 that is 36 bytes of text; when nothing follows the data,
        /// the result is an empty string.
        /// </summary>
        public static string ReadSentence(string file)
        {
            byte[] buffer = new byte[8];
            byte[] unhead = new byte[14];
            if (File.Exists(file) == false)
            {
                return null;
            }

            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read);
            //プロダクト名
            fin.Read(buffer, 0, 8);
            //データ種別
            fin.Read(buffer, 0, 4);
            if (BitConverter.ToInt32(buffer, 0) != 0x4E474E4F)	//データ種別チェック
            {
                fin.Close();
                fin.Dispose();
                return null;
            }
            //バージョン情報
            fin.Read(buffer, 0, 4);
            fin.Read(buffer, 0, 4);
            // Read as signed, so a stored size of 2^31 or more becomes negative and is rejected by
            // the check below.
            int size = BitConverter.ToInt32(buffer, 0);
            //時刻情報
            fin.Read(buffer, 0, 4);
            //製造年月日
            fin.Read(buffer, 0, 8);
            //フォーマット
            fin.Read(buffer, 0, 1);
            //チャンネル種別
            fin.Read(buffer, 0, 1);
            //チャンネル
            fin.Read(buffer, 0, 1);
            fin.Read(buffer, 0, 1);
            //保護フラグ
            fin.Read(buffer, 0, 1);
            //録音中フラグ
            fin.Read(buffer, 0, 1);
            //放送禁止フラグ
            fin.Read(buffer, 0, 1);
            //作成中フラグ
            fin.Read(buffer, 0, 1);
            //タイムスタンプ日
            fin.Read(buffer, 0, 8);
            //タイムスタンプ秒
            fin.Read(buffer, 0, 2);
            //予約領域
            fin.Read(unhead, 0, 14);
            //データ本体シーク
            fin.Seek(size, SeekOrigin.Current);
            //文章データ
            long text_length = fin.Length - 64 - size;
            // Null is returned for a negative size, for a size larger than what follows the
            // header, or for text too long for one array.
            if (size < 0 || text_length < 0 || text_length > int.MaxValue)
            {
                fin.Close();
                fin.Dispose();
                return null;
            }
            int length = (int)text_length;
            byte[] text = new byte[length];
            // Null is also returned when one Read call returns fewer bytes than the remaining
            // length.
            if (fin.Read(text, 0, length) != length)
            {
                fin.Close();
                fin.Dispose();
                return null;
            }
            fin.Close();
            fin.Dispose();

            return Encoding.GetEncoding("SJIS").GetString(text);
        }
    }
}
