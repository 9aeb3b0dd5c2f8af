using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SoundApp;
using SoundApp.SoundLogic;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// SoundApp の録音 (frmRecord, CSoundRecord, サウンドデバイスの代役 stubs/winmm) と .wav の取込み (frmSoundImport, frmConvertDialog)
    /// </summary>
    public class RecordImportTests : IDisposable
    {
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "RecordImportTests_" + Guid.NewGuid().ToString("N"));
        private readonly string PlayedFile;
        private readonly byte[] Tone;

        public RecordImportTests()
        {
            Directory.CreateDirectory(Dir);
            TemplateDb.Fresh();
            Directory.CreateDirectory(CDefines.SoundDirectory);
            // 録音の入力 (マイクの代わり): 3秒の 440Hz トーン
            Tone = SoundTestFiles.ULawTone(3000);
            File.WriteAllBytes(Path.Combine(Dir, "mic.raw"), Tone);
            Environment.SetEnvironmentVariable("WINMM_STUB_IN", Path.Combine(Dir, "mic.raw"));
            PlayedFile = Path.Combine(Dir, "played.raw");
            Environment.SetEnvironmentVariable("WINMM_STUB_OUT", PlayedFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WINMM_STUB_IN", null);
            Environment.SetEnvironmentVariable("WINMM_STUB_OUT", null);
            Directory.Delete(Dir, true);
        }

        private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void SelectChannel(frmSoundBase form, int channel)
        {
            DataGridView dgv = form.GetSelectedDataGridView();
            int row = Enumerable.Range(0, dgv.Rows.Count).First(i => form.ChLogic.MesTbl[form.GetChannelIndex(i)].MessageChannelId == channel);
            dgv.ClearSelection();
            dgv.Rows[row].Selected = true;
            Assert.Equal(channel, form.SelectedChannelId);
        }

        private static void Pump(Func<bool> until, int ms)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static T_MESSAGE ReadMessage(int messageId)
        {
            CChannelLogic logic = new CChannelLogic();
            Assert.True(logic.ReadChannel(messageId), logic.ErrorMessage);
            return logic.MesTbl.Single();
        }

        [Fact]
        public void RecordTwoSecondsThenPlay()
        {
            byte[] data;
            using (frmRecord form = new frmRecord())
            {
                form.Show();
                Application.DoEvents();
                SelectChannel(form, 2);

                // 録音 → 約2秒後に停止
                Button btnRecord = Find<Button>(form, "btnRecord");
                btnRecord.PerformClick();
                Pump(() => false, 2100);
                btnRecord.PerformClick();
                Pump(() => Find<Label>(form, "labRecordTitle").Text == "録音", 2000);

                // t_Message: 通常案内 2ch (メッセージID 102)
                T_MESSAGE message = ReadMessage(102);
                Assert.Equal(1, message.ExistFlag);
                Assert.Equal((int)CWaveHeader.FormatFlag.MU_LAW8, message.Format);
                Assert.InRange(message.RecordLength, 16000, 24000);

                // チャンネルファイル: プライベートヘッダ + 録音データ (1秒単位に無音で揃える)
                string file = CDefines.SoundDirectory + message.WaveFile;
                CWaveHeader.PRIVATE_FILE_HEADER header = new CWaveHeader.PRIVATE_FILE_HEADER();
                Assert.True(CSoundFileRead.ReadPrivateHeader(file, ref header));
                Assert.Equal(2, header.Channel);
                Assert.Equal((uint)message.RecordLength, header.DataSize);
                data = File.ReadAllBytes(file).Skip(64).ToArray();
                Assert.Equal(message.RecordLength, data.Length);
                // バッファ (100ms) ごとに書いた分は入力と同じ
                Assert.Equal(Tone.Take(15200), data.Take(15200));
                Assert.False(File.Exists(CDefines.TempRecordFile));

                // 再生
                Find<Button>(form, "btnPlay").PerformClick();
                Assert.Equal("停止", Find<Label>(form, "labPlayTitle").Text);
                Pump(() => Find<Label>(form, "labPlayTitle").Text == "再生", 5000);
            }
            Assert.Equal(data, File.ReadAllBytes(PlayedFile));
        }

        [Fact]
        public void ClosingDuringMonitorStopsTheDevice()
        {
            CSoundRecord recorder;
            using (frmRecord form = new frmRecord())
            {
                form.Show();
                Application.DoEvents();
                SelectChannel(form, 2);
                recorder = FormDriver.Get<CSoundRecord>(form, "Recorder");
                Find<Button>(form, "btnMonitor").PerformClick();
                Assert.True(recorder.Monitoring);
                form.Close();
            }
            Assert.False(recorder.Monitoring);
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
        public void RecordStopKeepsTheInputOfTheUnfinishedBuffer()
        {
            // 2 バッファ (1600 バイト) 前と同じにならない入力。無音 (0xFF) は含まない
            byte[] mic = Enumerable.Range(0, 24000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(Path.Combine(Dir, "mic.raw"), mic);
            string file = Path.Combine(Dir, "ch4.dat");
            CSoundRecord recorder = new CSoundRecord(CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelNum.MONORAL);
            recorder.MaxRecordLength = 24000;

            // 100ms バッファの途中で停止
            Assert.True(recorder.Record(), recorder.ErrorMessage);
            Thread.Sleep(1250);
            Assert.True(recorder.Stop(file, 4), recorder.ErrorMessage);

            // 停止までの入力がそのまま入り、その後は1秒単位まで無音
            byte[] data = File.ReadAllBytes(file).Skip(64).ToArray();
            int recorded = Array.IndexOf(data, (byte)0xFF);
            Assert.Equal(mic.Take(recorded), data.Take(recorded));
            Assert.All(data.Skip(recorded), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void ImportWaveIntoChannel()
        {
            // 44.1kHz 16bit ステレオ 1秒 の 440Hz
            string wave = Path.Combine(Dir, "in.wav");
            short[] samples = new short[44100 * 2];
            for (int i = 0; i < 44100; i++)
            {
                samples[i * 2] = samples[i * 2 + 1] = (short)(12000 * Math.Sin(2 * Math.PI * 440 * i / 44100));
            }
            SoundTestFiles.WriteWave(wave, CWaveHeader.ChannelNum.STEREO, CWaveHeader.Frequency.F44, (uint)samples.Length * 2, samples);

            using (frmSoundImport form = new frmSoundImport())
            {
                form.Show();
                Application.DoEvents();
                SelectChannel(form, 3);
                // 参照ボタン (ファイル選択ダイアログ) で選んだ後の状態
                Find<TextBox>(form, "textFile").Text = wave;
                Button btnChannelSave = Find<Button>(form, "btnChannelSave");
                btnChannelSave.Enabled = true;
                btnChannelSave.PerformClick();
            }

            T_MESSAGE message = ReadMessage(103);
            Assert.Equal(1, message.ExistFlag);
            Assert.Equal((int)CWaveHeader.FormatFlag.MU_LAW8, message.Format);
            Assert.Equal(8000, message.RecordLength);

            string file = CDefines.SoundDirectory + message.WaveFile;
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
