using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.SoundLogic;

namespace TS_500PC.Control
{
    /// <summary>
    /// 再生ボタン押下時のイベントデータ
    /// </summary>
    public class PlayEventArgs : EventArgs
    {
        /// <summary>
        /// false にすると再生しない
        /// </summary>
        public bool Continue { get; set; } = true;
    }

    /// <summary>
    /// 音声再生コントロール (再生/停止ボタンと時間バー)
    /// </summary>
    public class CSoundPlayCmp : UserControl
    {
        /// <summary>
        /// 再生する音声
        /// </summary>
        public enum PLAY_MODE
        {
            SOUND_FILE_FROM_CHANNEL_ID,     // MessageChannel のチャンネルの音声ファイル
            SOUND_FILE_FROM_WAVE_FILE,      // WaveFile の音声ファイル
            PLAY_MODE_ALL,                  // 作成した音声 (CDefines.TempVoiceFile) 全体
            PLAY_MODE_SELECTED,             // 作成した音声 (CDefines.TempVoiceFile) 選択部分
        }

        /// <summary>
        /// 取込みファイルのチェック結果
        /// </summary>
        public enum IMPORT_CHECK_RESULT
        {
            OK,
            FormatError,                    // 読めない形式
            TooLongFile,                    // 録音可能時間を超える
        }

        /// <summary>
        /// 再生ボタン押下 (e.Continue = false で再生中止)
        /// </summary>
        public event EventHandler<PlayEventArgs> PlayClick;

        /// <summary>
        /// 再生終了 (停止ボタン・最後まで再生)
        /// </summary>
        public event EventHandler<EventArgs> SoundStop;

        private CSoundPlay Player = new CSoundPlay();
        private Button btnPlay = new Button();
        private TrackBar tbrTime = new TrackBar();
        private Label labPlayTime = new Label();
        private Label labTotalTime = new Label();
        private Timer timSound = new Timer();

        private int _MessageChannel = 0;

        public CSoundPlayCmp()
        {
            btnPlay.Text = "再生";
            btnPlay.Location = new Point(8, 8);
            btnPlay.Size = new Size(80, 40);
            btnPlay.Click += new EventHandler(btnPlay_Click);
            labPlayTime.Location = new Point(100, 20);
            labPlayTime.AutoSize = true;
            labTotalTime.Location = new Point(180, 20);
            labTotalTime.AutoSize = true;
            tbrTime.Location = new Point(8, 56);
            tbrTime.Size = new Size(330, 45);
            tbrTime.TickStyle = TickStyle.None;
            tbrTime.Maximum = 0;
            tbrTime.ValueChanged += new EventHandler(tbrTime_ValueChanged);
            timSound.Interval = CDefines.SoundStatusCheckInterval;
            timSound.Tick += new EventHandler(timSound_Tick);
            Controls.Add(btnPlay);
            Controls.Add(labPlayTime);
            Controls.Add(labTotalTime);
            Controls.Add(tbrTime);
            Size = new Size(350, 110);
            labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(0);
            labTotalTime.Text = "/ " + CCommonLogic.GetSoundTimeStamp(0);
        }

        #region プロパティ

        /// <summary> 作成音声のフォーマットID </summary>
        public CWaveHeader.FormatId FormatId { get; set; } = CWaveHeader.FormatId.MU_LAW;

        /// <summary> 作成音声のチャンネル数 </summary>
        public CWaveHeader.ChannelNum ChannelNum { get; set; } = CWaveHeader.ChannelNum.MONORAL;

        /// <summary> 作成音声のサンプリング周波数 </summary>
        public CWaveHeader.Frequency Freaquency { get; set; } = CWaveHeader.Frequency.F8;

        /// <summary> 作成音声の量子化ビット数 </summary>
        public CWaveHeader.BitPerSample BitPerSample { get; set; } = CWaveHeader.BitPerSample.B8;

        /// <summary> 再生する音声 </summary>
        public PLAY_MODE PlayMode { get; set; } = PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;

        /// <summary> 防災モード (取込み可能時間の計算用) </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDefines.BosaiMode BosaiMode { get; set; } = CDefines.BosaiMode.DEFAULT;

        /// <summary> 再生する音声ファイル (SOUND_FILE_FROM_WAVE_FILE) </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WaveFile { get; set; } = "";

        /// <summary>
        /// 再生するチャンネル (SOUND_FILE_FROM_CHANNEL_ID)。設定するとそのチャンネルの音声を読み込む
        /// </summary>
        public int MessageChannel
        {
            get { return _MessageChannel; }
            set
            {
                _MessageChannel = value;
                if (PlayMode == PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID && !DesignMode)
                {
                    SetFileInfo();
                }
            }
        }

        /// <summary> 再生ボタンの有効/無効 </summary>
        public bool PlayButtonEnable
        {
            get { return btnPlay.Enabled; }
            set { btnPlay.Enabled = value; }
        }

        /// <summary> 再生中か </summary>
        [Browsable(false)]
        public bool Playing
        {
            get { return timSound.Enabled; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 再生を停止する
        /// </summary>
        public void StopPlaying()
        {
            if (Playing)
            {
                EndPlaying();
            }
        }

        /// <summary>
        /// 時間バーを先頭に戻す
        /// </summary>
        /// <param name="enable">時間バーを操作可能にするか</param>
        public void TimeBarReset(bool enable)
        {
            tbrTime.Value = 0;
            tbrTime.Enabled = enable;
            labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(0);
        }

        /// <summary>
        /// 再生する音声ファイルを読み込み、時間と再生ボタンを合わせる
        /// </summary>
        public void SetFileInfo()
        {
            string file = GetSoundFile();
            bool ok = !string.IsNullOrEmpty(file) && Player.SetData(file);
            tbrTime.Maximum = ok ? Player.TotalTime : 0;
            labTotalTime.Text = "/ " + CCommonLogic.GetSoundTimeStamp(tbrTime.Maximum);
            btnPlay.Enabled = ok;
            TimeBarReset(ok);
        }

        /// <summary>
        /// 取込む音声ファイル (WaveFile) を読み込み、取込めるか調べる
        /// </summary>
        /// <param name="totalTime">総録音可能時間[s]</param>
        /// <param name="recNum">登録件数</param>
        public IMPORT_CHECK_RESULT SetImportFileInfo(int totalTime, int recNum)
        {
            SetFileInfo();
            if (!btnPlay.Enabled)
            {
                return IMPORT_CHECK_RESULT.FormatError;
            }
            if (Player.TotalTime > CCommonLogic.GetMaxRecordTime(BosaiMode, (long)totalTime * 1000, recNum))
            {
                return IMPORT_CHECK_RESULT.TooLongFile;
            }
            return IMPORT_CHECK_RESULT.OK;
        }

        /// <summary>
        /// 再生モードの音声ファイル
        /// </summary>
        private string GetSoundFile()
        {
            switch (PlayMode)
            {
                case PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID:
                    CChannelLogic ChLogic = new CChannelLogic();
                    if (ChLogic.ReadChannel(CCommonLogic.GetMessageId(_MessageChannel, ProgramBase._stInitSelect.ActMode))
                        && ChLogic.MesTbl.Exists(x => x.MessageChannelId == _MessageChannel && x.ExistFlag == 1))
                    {
                        return CDefines.SoundDirectory + ChLogic.GetWaveFile(_MessageChannel);
                    }
                    return null;
                case PLAY_MODE.SOUND_FILE_FROM_WAVE_FILE:
                    return WaveFile;
                default:
                    return CDefines.TempVoiceFile;
            }
        }

        /// <summary>
        /// 再生終了処理
        /// </summary>
        private void EndPlaying()
        {
            timSound.Stop();
            Player.Stop();
            Player.Close();
            btnPlay.Text = "再生";
            TimeBarReset(PlayMode == PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID || PlayMode == PLAY_MODE.SOUND_FILE_FROM_WAVE_FILE);
            SoundStop?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region イベント

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (Playing)
            {
                EndPlaying();
                return;
            }

            PlayEventArgs args = new PlayEventArgs();
            PlayClick?.Invoke(this, args);
            if (!args.Continue)
            {
                return;
            }

            // 作成した音声はヘッダなしのため、フォーマットはプロパティから
            bool ok;
            if (PlayMode == PLAY_MODE.PLAY_MODE_ALL || PlayMode == PLAY_MODE.PLAY_MODE_SELECTED)
            {
                Player.FormatInfo.FormatId = FormatId;
                Player.FormatInfo.ChannelNum = ChannelNum;
                Player.FormatInfo.Frequency = Freaquency;
                Player.FormatInfo.BitPerSample = BitPerSample;
                ok = Player.SetData();
                Player.StartTime = (PlayMode == PLAY_MODE.PLAY_MODE_ALL) ? tbrTime.Value : 0;
            }
            else
            {
                ok = Player.SetData(GetSoundFile());
                Player.StartTime = tbrTime.Value;
            }

            if (!ok || !Player.Play())
            {
                if (ok)
                {
                    MessageBox.Show(Player.ErrorMessage, ParentForm != null ? ParentForm.Text : "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Player.Close();
                SoundStop?.Invoke(this, EventArgs.Empty);
                return;
            }

            tbrTime.Maximum = Player.TotalTime;
            labTotalTime.Text = "/ " + CCommonLogic.GetSoundTimeStamp(Player.TotalTime);
            tbrTime.Enabled = false;
            btnPlay.Text = "停止";
            timSound.Start();
        }

        private void timSound_Tick(object sender, EventArgs e)
        {
            if (Player.Playing)
            {
                tbrTime.Value = Math.Min(Player.PlayTime, tbrTime.Maximum);
            }
            else
            {
                EndPlaying();
            }
        }

        private void tbrTime_ValueChanged(object sender, EventArgs e)
        {
            labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(tbrTime.Value);
        }

        #endregion
    }
}
