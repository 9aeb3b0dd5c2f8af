using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SoundApp;
using SoundApp.SoundLogic;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// SoundApp の録音 (CSoundRecord, サウンドデバイスの代役 stubs/winmm) と .wav の取込み変換 (frmConvertDialog)
    /// </summary>
    public class RecordImportTests : IDisposable
    {
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "RecordImportTests_" + Guid.NewGuid().ToString("N"));
        private readonly byte[] Tone;

        public RecordImportTests()
        {
            Directory.CreateDirectory(Dir);
            Directory.CreateDirectory(CDefines.SoundDirectory);
            // 録音の入力 (マイクの代わり): 3秒の 440Hz トーン
            Tone = SoundTestFiles.ULawTone(3000);
            File.WriteAllBytes(Path.Combine(Dir, "mic.raw"), Tone);
            Environment.SetEnvironmentVariable("WINMM_STUB_IN", Path.Combine(Dir, "mic.raw"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WINMM_STUB_IN", null);
            Directory.Delete(Dir, true);
        }

        [Fact]
        public void RecordTwoSecondsIntoChannel()
        {
            string file = Path.Combine(Dir, "ch2.dat");
            CSoundRecord recorder = new CSoundRecord(CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelNum.MONORAL);
            recorder.MaxRecordLength = CCommonLogic.GetMaxRecordLength(CDefines.BosaiMode.DEFAULT, 144000000, 20);

            Assert.True(recorder.Record(), recorder.ErrorMessage);
            while (recorder.RecordTime < 2000)
            {
                Assert.True(recorder.Recording);
                Thread.Sleep(50);
            }
            Assert.True(recorder.Level > 0);
            Assert.True(recorder.Stop(file, 2), recorder.ErrorMessage);
            Assert.False(recorder.Recording);

            // チャンネルファイル: プライベートヘッダ + 録音データ (1秒単位に無音で揃える)
            CWaveHeader.PRIVATE_FILE_HEADER header = new CWaveHeader.PRIVATE_FILE_HEADER();
            Assert.True(CSoundFileRead.ReadPrivateHeader(file, ref header));
            Assert.Equal(2, header.Channel);
            Assert.Equal((byte)CWaveHeader.FormatFlag.MU_LAW8, header.FmtFlag);
            Assert.Equal((uint)recorder.RecordLength, header.DataSize);
            Assert.InRange(recorder.RecordLength, 16000, 24000);
            byte[] data = File.ReadAllBytes(file).Skip(64).ToArray();
            Assert.Equal(recorder.RecordLength, data.Length);
            // バッファ (100ms) ごとに書いた分は入力と同じ
            Assert.Equal(Tone.Take(15200), data.Take(15200));
            Assert.False(File.Exists(CDefines.TempRecordFile));
        }

        [Fact]
        public void RecordStopsAtMaxLength()
        {
            string file = Path.Combine(Dir, "ch3.dat");
            CSoundRecord recorder = new CSoundRecord(CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelNum.MONORAL);
            recorder.MaxRecordLength = 4000;

            Assert.True(recorder.Record(), recorder.ErrorMessage);
            DateTime limit = DateTime.Now.AddSeconds(5);
            while (!recorder.StopLengthOver && DateTime.Now < limit)
            {
                int time = recorder.RecordTime;
                Thread.Sleep(50);
            }
            Assert.True(recorder.StopLengthOver);
            Assert.True(recorder.Stop(file, 3), recorder.ErrorMessage);
            Assert.Equal(4000, recorder.RecordLength);
            Assert.Equal(64 + 4000, new FileInfo(file).Length);
        }

        [Fact]
        public void ConvertWaveToChannelFormat()
        {
            // 44.1kHz 16bit ステレオ 1秒 の 440Hz
            string wave = Path.Combine(Dir, "in.wav");
            short[] samples = new short[44100 * 2];
            for (int i = 0; i < 44100; i++)
            {
                samples[i * 2] = samples[i * 2 + 1] = (short)(12000 * Math.Sin(2 * Math.PI * 440 * i / 44100));
            }
            SoundTestFiles.WriteWave(wave, CWaveHeader.ChannelNum.STEREO, CWaveHeader.Frequency.F44, (uint)samples.Length * 2, samples);

            CDefines.FORMAT_INFO format = new CDefines.FORMAT_INFO();
            format.FormatId = CWaveHeader.FormatId.MU_LAW;
            format.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
            format.Frequency = CWaveHeader.Frequency.F8;
            format.BitPerSample = CWaveHeader.BitPerSample.B8;
            string file = Path.Combine(Dir, "ch3.dat");
            using (frmConvertDialog dialog = new frmConvertDialog(wave, format, file, 3))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(8000, dialog.OutputLength);
            }

            CDefines.FORMAT_INFO read = new CDefines.FORMAT_INFO();
            Assert.True(CSoundFileRead.ReadFileHeader(file, ref read));
            Assert.Equal(CWaveHeader.FormatId.MU_LAW, read.FormatId);
            Assert.Equal(CWaveHeader.Frequency.F8, read.Frequency);
            Assert.Equal(8000u, read.SoundDataLength);

            // 周波数はそのまま (1秒の零交差 ≒ 880)、振幅もほぼそのまま
            short[] pcm = File.ReadAllBytes(file).Skip(64).Select(b => CCommonLogic.ULawToPCM(b)).ToArray();
            int crossings = Enumerable.Range(1, pcm.Length - 1).Count(i => (pcm[i - 1] < 0) != (pcm[i] < 0));
            Assert.InRange(crossings, 870, 890);
            Assert.InRange(pcm.Max(), 10000, 13000);
        }
    }
}
