using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 音声ファイル変換ダイアログ
    /// 取込むファイルを指定フォーマットに変換し、プライベートヘッダを付けてチャンネルファイルに保存する。
    /// 中止・失敗時は DialogResult.Abort
    /// </summary>
    public class frmConvertDialog : Form
    {
        private string InputFile;
        private CDefines.FORMAT_INFO OutputFormat;
        private string OutputFile;
        private int Channel;

        private Label labMessage = new Label();
        private ProgressBar prgConvert = new ProgressBar();
        private Button btnCancel = new Button();
        private BackgroundWorker bgwConvert = new BackgroundWorker();

        /// <summary>
        /// 変換後の音声データ長[byte]
        /// </summary>
        public int OutputLength;

        public frmConvertDialog(string input_file, CDefines.FORMAT_INFO format, string output_file, int channel)
        {
            InputFile = input_file;
            OutputFormat = format;
            OutputFile = output_file;
            Channel = channel;

            Text = "音声変換";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = false;
            ClientSize = new Size(320, 110);
            labMessage.Text = "音声ファイルを変換しています。";
            labMessage.Location = new Point(12, 12);
            labMessage.AutoSize = true;
            prgConvert.Location = new Point(12, 36);
            prgConvert.Size = new Size(296, 20);
            btnCancel.Text = "中止";
            btnCancel.Location = new Point(233, 72);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(labMessage);
            Controls.Add(prgConvert);
            Controls.Add(btnCancel);

            bgwConvert.WorkerReportsProgress = true;
            bgwConvert.WorkerSupportsCancellation = true;
            bgwConvert.DoWork += new DoWorkEventHandler(bgwConvert_DoWork);
            bgwConvert.ProgressChanged += new ProgressChangedEventHandler(bgwConvert_ProgressChanged);
            bgwConvert.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwConvert_RunWorkerCompleted);
            Shown += new EventHandler(frmConvertDialog_Shown);
        }

        private void frmConvertDialog_Shown(object sender, EventArgs e)
        {
            bgwConvert.RunWorkerAsync();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            bgwConvert.CancelAsync();
        }

        private void bgwConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            prgConvert.Value = e.ProgressPercentage;
        }

        private void bgwConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = (e.Error == null && !e.Cancelled && (bool)e.Result) ? DialogResult.OK : DialogResult.Abort;
        }

        /// <summary>
        /// 変換処理
        /// 入力をサンプルホールドで ConvertSamplingBase[Hz] に上げ、出力周波数用の IIR ローパスを通して出力周波数に間引く
        /// </summary>
        private void bgwConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = false;
            CDefines.FORMAT_INFO input = new CDefines.FORMAT_INFO();
            if (!CSoundFileRead.ReadFileHeader(InputFile, ref input))
            {
                return;
            }
            int block = (ushort)input.ChannelNum * (ushort)input.BitPerSample / 8;
            long inSamples = input.SoundDataLength / block;
            int fsIn = (int)input.Frequency;
            int fsOut = (int)OutputFormat.Frequency;
            CIIRFilter filter = new CIIRFilter(OutputFormat.Frequency);
            int fsBase = filter.ConvertSamplingBase;
            long total = inSamples * fsBase / fsIn;

            using (FileStream fin = new FileStream(InputFile, FileMode.Open, FileAccess.Read))
            using (FileStream fout = new FileStream(OutputFile + ".tmp", FileMode.Create))
            {
                BinaryReader reader = new BinaryReader(new BufferedStream(fin));
                BufferedStream writer = new BufferedStream(fout);
                fin.Seek(input.HeaderLength, SeekOrigin.Begin);
                fout.Seek(CWaveHeader.PRIVATE_FILE_HEADER_SIZE, SeekOrigin.Begin);

                double x = ReadSample(reader, input);
                long read = 1;
                long accIn = 0;
                long accOut = 0;
                int length = 0;
                for (long n = 0; n < total; n++)
                {
                    double y = filter.CalcurateIIR(x);
                    if (accOut <= 0)
                    {
                        length += WriteSample(writer, y);
                        accOut += fsBase;
                    }
                    accOut -= fsOut;
                    accIn += fsIn;
                    if (accIn >= fsBase)
                    {
                        accIn -= fsBase;
                        if (read < inSamples)
                        {
                            x = ReadSample(reader, input);
                            read++;
                            if (read % fsIn == 0)
                            {
                                if (bgwConvert.CancellationPending)
                                {
                                    e.Cancel = true;
                                    break;
                                }
                                bgwConvert.ReportProgress((int)(read * 100 / inSamples));
                            }
                        }
                    }
                }
                if (!e.Cancel)
                {
                    // 録音と同じく1秒単位に無音で揃える
                    byte[] silence = CCommonLogic.NonSoundAlignment((uint)length, OutputFormat.FormatId, OutputFormat.ChannelNum, OutputFormat.Frequency, OutputFormat.BitPerSample);
                    writer.Write(silence, 0, silence.Length);
                    OutputLength = length + silence.Length;
                    writer.Flush();
                    byte[] header = (new CWaveHeader(CWaveHeader.ProdactName.TS_500, (uint)OutputLength, CWaveHeader.GetFormatFlag(OutputFormat.FormatId, OutputFormat.Frequency), CWaveHeader.ChannelType.MESSAGE, Channel, OutputFormat.ChannelNum, CWaveHeader.ProtectFlag.NOT_PROTECT, CWaveHeader.HoyaFlag.NOT_HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE)).GetPrivateFileHeader();
                    fout.Seek(0, SeekOrigin.Begin);
                    fout.Write(header, 0, header.Length);
                }
            }
            if (e.Cancel)
            {
                File.Delete(OutputFile + ".tmp");
                return;
            }
            if (File.Exists(OutputFile))
            {
                File.Delete(OutputFile);
            }
            File.Move(OutputFile + ".tmp", OutputFile);
            e.Result = true;
        }

        /// <summary>
        /// 1サンプル読み込み (16bit 値、ステレオは平均)
        /// </summary>
        private static double ReadSample(BinaryReader reader, CDefines.FORMAT_INFO format)
        {
            double sum = 0;
            for (int ch = 0; ch < (ushort)format.ChannelNum; ch++)
            {
                if (format.FormatId == CWaveHeader.FormatId.MU_LAW)
                {
                    sum += CCommonLogic.ULawToPCM(reader.ReadByte());
                }
                else if (format.BitPerSample == CWaveHeader.BitPerSample.B8)
                {
                    sum += (reader.ReadByte() - 128) * 256;
                }
                else
                {
                    sum += reader.ReadInt16();
                }
            }
            return sum / (ushort)format.ChannelNum;
        }

        /// <summary>
        /// 1サンプル書き込み (出力フォーマット)、書いたバイト数を返す
        /// </summary>
        private int WriteSample(BufferedStream writer, double value)
        {
            int pcm = (int)Math.Max(-32768, Math.Min(32767, Math.Round(value)));
            if (OutputFormat.FormatId == CWaveHeader.FormatId.MU_LAW)
            {
                writer.WriteByte(PCMToULaw(pcm));
                return 1;
            }
            writer.WriteByte((byte)pcm);
            writer.WriteByte((byte)(pcm >> 8));
            return 2;
        }

        /// <summary>
        /// 16bit PCM 1サンプルを μ-law(G.711) に変換
        /// </summary>
        private static byte PCMToULaw(int pcm)
        {
            int sign = (pcm < 0) ? 0x80 : 0;
            if (pcm < 0)
            {
                pcm = -pcm;
            }
            pcm = Math.Min(pcm, 32635) + 0x84;
            int exponent = 7;
            for (int mask = 0x4000; (pcm & mask) == 0 && exponent > 0; mask >>= 1)
            {
                exponent--;
            }
            int mantissa = (pcm >> (exponent + 3)) & 0x0F;
            return (byte)~(sign | (exponent << 4) | mantissa);
        }
    }
}
