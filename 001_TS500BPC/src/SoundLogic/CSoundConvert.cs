/*
 * Converts a sound file that starts with the 64-byte private header into a WAV file. It reads the
 * private header first and returns HOYA without creating the output when HoyaFlag is 1. Otherwise
 * it writes a WAV header that CWaveHeader builds from the private header, then copies the DataSize
 * bytes that follow the private header. Any exception becomes ERROR, and the finally block closes
 * both streams.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TS_500PC.SoundLogic
{
    public static class CSoundConvert
    {
        public enum Result
        {
            OK = 0,
            HOYA = 1,
            ERROR = 2
        }

        public static Result ConvertBinToWav(string input_file, string output_file)
        {
            // 28,800,000 bytes are allocated on each call, before the header is checked.
            int length = CDefines.SoundBufferLength;

            //buffer確保
            byte[] buffer = new byte[length];
            FileStream input_stream = null;
            FileStream output_stream = null;

            try
            {
                //プライベートファイルヘッダの読み込み
                CWaveHeader.PRIVATE_FILE_HEADER header = new CWaveHeader.PRIVATE_FILE_HEADER();
                CSoundFileRead.ReadPrivateHeader(input_file, ref header);
                //変換オブジェクト作成
                CWaveHeader w_header = new CWaveHeader(header);

                //フラグを確認
                if (header.HoyaFlag == 1)
                {
                    //フラグが立っていたら変換前にリターンする
                    return Result.HOYA;
                }

                //ファイルを開く
                input_stream = new FileStream(input_file, FileMode.Open);
                // FileMode.Create overwrites an existing output file. An exception after this
                // point leaves a partly written file behind.
                output_stream = new FileStream(output_file, FileMode.Create);
                //waveヘッダーを書込む
                byte[] wave_header = w_header.GetWaveFileHeader();
                output_stream.Write(wave_header, 0, wave_header.Length);

                //プライベートファイルヘッダー分だけシーク
                int hsize = Marshal.SizeOf(typeof(CWaveHeader.PRIVATE_FILE_HEADER));
                // The data is taken to start at the marshalled size of PRIVATE_FILE_HEADER, so
                // that struct's layout must match the 64 bytes that ReadPrivateHeader consumes.
                input_stream.Seek(hsize, SeekOrigin.Begin);

                uint i;
                // i steps by buffer.Length, so i % length is always 0; every pass reads a chunk,
                // then writes at most what remains. With DataSize 30,000,000, the pass at 0 reads
                // and writes 28,800,000 bytes, and the pass at 28,800,000 reads and writes the
                // remaining 1,200,000. With DataSize 0 only the WAV header is written.
                for (i = 0; i < header.DataSize; i += (uint)buffer.Length)
                {
                    //バッファ分だけ読み込む
                    if ((i % length) == 0)
                    {
                        //ファイルに必要な分のバッファが残されていなかったら
                        if ((header.DataSize - i) < length)
                        {
                            //必要な分だけ読み込む
                            input_stream.Read(buffer, 0, (int)(header.DataSize - i));
                        }
                        else
                        {
                            input_stream.Read(buffer, 0, buffer.Length);
                        }
                    }
                    //出力
                    if ((i + buffer.Length) < header.DataSize)
                    {
                        output_stream.Write(buffer, 0, buffer.Length);
                    }
                    else
                    {
                        output_stream.Write(buffer, 0, (int)(header.DataSize - i));
                    }
                }

                output_stream.Close();
                input_stream.Close();
            }
            catch (Exception)
            {
                return Result.ERROR;
            }
            finally
            {
                if (output_stream != null)
                {
                    output_stream.Close();
                }
                if (input_stream != null)
                {
                    input_stream.Close();
                }
            }
            return Result.OK;

        }

    }
}
