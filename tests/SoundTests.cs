using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Control;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// テスト用の音声ファイル
    /// </summary>
    internal static class SoundTestFiles
    {
        /// <summary>
        /// 440Hz のトーン (μ-law 8kHz 8bit モノラル, 装置のチャンネル形式のデータ)
        /// </summary>
        public static byte[] ULawTone(int ms)
        {
            byte[] data = new byte[8 * ms];
            for (int i = 0; i < data.Length; i++)
            {
                int pcm = (int)(8000 * Math.Sin(2 * Math.PI * 440 * i / 8000));
                int best = 0;
                for (int b = 1; b < 256; b++)
                {
                    if (Math.Abs(CCommonLogic.ULawToPCM((byte)b) - pcm) < Math.Abs(CCommonLogic.ULawToPCM((byte)best) - pcm))
                    {
                        best = b;
                    }
                }
                data[i] = (byte)best;
            }
            return data;
        }

        /// <summary>
        /// チャンネルファイル (プライベートヘッダ + μ-law データ) を作る
        /// </summary>
        public static byte[] WriteChannelTone(string file, int ms, int channel)
        {
            byte[] data = ULawTone(ms);
            byte[] header = new CWaveHeader(CWaveHeader.ProdactName.TS_500, (uint)data.Length, CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelType.MESSAGE,
                channel, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.ProtectFlag.NOT_PROTECT, CWaveHeader.HoyaFlag.NOT_HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE).GetPrivateFileHeader();
            File.WriteAllBytes(file, header.Concat(data).ToArray());
            return data;
        }

        /// <summary>
        /// .wav (PCM) を作る。dataSize は data チャンクの長さ (実データは samples)
        /// </summary>
        public static void WriteWave(string file, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, uint dataSize, short[] samples)
        {
            CWaveHeader header = new CWaveHeader(CWaveHeader.FormatId.PCM, ch, fs, CWaveHeader.BitPerSample.B16, dataSize);
            byte[] data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            File.WriteAllBytes(file, header.GetWaveFileHeader().Concat(data).ToArray());
        }
    }

    /// <summary>
    /// 音声再生 (CSoundPlay / CSoundPlayCmp) とサウンドデバイスの代役 (stubs/winmm)
    /// </summary>
    public class SoundTests : IDisposable
    {
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "SoundTests_" + Guid.NewGuid().ToString("N"));
        private readonly string PlayedFile;

        public SoundTests()
        {
            Directory.CreateDirectory(Dir);
            PlayedFile = Path.Combine(Dir, "played.raw");
            Environment.SetEnvironmentVariable("WINMM_STUB_OUT", PlayedFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WINMM_STUB_OUT", null);
            Directory.Delete(Dir, true);
        }

        [Fact]
        public void PlayChannelFileThroughControl()
        {
            // 通常案内 1ch (メッセージID 101) を録音済みにし、そのファイルに 2.5秒のトーン
            // (再生バッファ 1秒を一巡し、最後は短いバッファ)
            TemplateDb.Fresh();
            ActionMode mode = ProgramBase._stInitSelect.ActMode;
            ProgramBase._stInitSelect.ActMode = ActionMode.TS500B_Basic;
            CChannelLogic chLogic = new CChannelLogic();
            Assert.True(chLogic.ReadChannel(101), chLogic.ErrorMessage);
            chLogic.UpdateChannelList(1, 20000, 0, 1, (int)CWaveHeader.FormatFlag.MU_LAW8);
            Assert.True(chLogic.WriteChannel(), chLogic.ErrorMessage);
            Directory.CreateDirectory(CDefines.SoundDirectory);
            string file = CDefines.SoundDirectory + chLogic.GetWaveFile(1);
            byte[] data = SoundTestFiles.WriteChannelTone(file, 2500, 1);

            try
            {
                using (Form form = new Form())
                {
                    // frmPatternEdit と同じ: チャンネル番号で再生
                    CSoundPlayCmp cmp = new CSoundPlayCmp();
                    cmp.PlayMode = CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;
                    int clicked = 0, stopped = 0;
                    cmp.PlayClick += (s, e) => clicked++;
                    cmp.SoundStop += (s, e) => stopped++;
                    form.Controls.Add(cmp);
                    form.Show();

                    // 未録音のチャンネルは再生できない
                    cmp.MessageChannel = 2;
                    Assert.False(cmp.PlayButtonEnable);

                    cmp.MessageChannel = 1;
                    Assert.True(cmp.PlayButtonEnable);
                    TrackBar bar = cmp.Controls.OfType<TrackBar>().Single();
                    Assert.Equal(2500, bar.Maximum);
                    cmp.Controls.OfType<Button>().Single().PerformClick();
                    Assert.True(cmp.Playing);

                    int maxBar = 0;
                    DateTime limit = DateTime.Now.AddSeconds(10);
                    while (stopped == 0 && DateTime.Now < limit)
                    {
                        Application.DoEvents();
                        maxBar = Math.Max(maxBar, bar.Value);
                        Thread.Sleep(20);
                    }

                    Assert.Equal(1, clicked);
                    Assert.Equal(1, stopped);
                    Assert.False(cmp.Playing);
                    Assert.True(maxBar >= 2000, "time bar reached " + maxBar);
                    Assert.Equal(0, bar.Value);
                }
                Assert.Equal(data, File.ReadAllBytes(PlayedFile));
            }
            finally
            {
                ProgramBase._stInitSelect.ActMode = mode;
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportFileCheck()
        {
            CSoundPlayCmp cmp = new CSoundPlayCmp();
            cmp.PlayMode = CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_WAVE_FILE;

            // wave でないファイル
            cmp.WaveFile = Path.Combine(Dir, "text.wav");
            File.WriteAllText(cmp.WaveFile, "this is not a wave file");
            Assert.Equal(CSoundPlayCmp.IMPORT_CHECK_RESULT.FormatError, cmp.SetImportFileInfo(300, 20));
            Assert.False(cmp.PlayButtonEnable);

            // 通常案内: 1チャンネル50分まで (ヘッダの data 長で 51分)
            cmp.WaveFile = Path.Combine(Dir, "long.wav");
            SoundTestFiles.WriteWave(cmp.WaveFile, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.Frequency.F8, 8000 * 2 * 60 * 51, new short[16]);
            Assert.Equal(CSoundPlayCmp.IMPORT_CHECK_RESULT.TooLongFile, cmp.SetImportFileInfo(300, 20));

            // 防災案内: 総録音時間 300秒 / 20件 = 15秒まで
            cmp.BosaiMode = CDefines.BosaiMode.BOSAI_GUIDE;
            cmp.WaveFile = Path.Combine(Dir, "16s.wav");
            SoundTestFiles.WriteWave(cmp.WaveFile, CWaveHeader.ChannelNum.STEREO, CWaveHeader.Frequency.F44, 44100 * 4 * 16, new short[16]);
            Assert.Equal(CSoundPlayCmp.IMPORT_CHECK_RESULT.TooLongFile, cmp.SetImportFileInfo(300, 20));
            SoundTestFiles.WriteWave(cmp.WaveFile, CWaveHeader.ChannelNum.STEREO, CWaveHeader.Frequency.F44, 44100 * 4 * 14, new short[16]);
            Assert.Equal(CSoundPlayCmp.IMPORT_CHECK_RESULT.OK, cmp.SetImportFileInfo(300, 20));
            Assert.True(cmp.PlayButtonEnable);
        }
    }
}
