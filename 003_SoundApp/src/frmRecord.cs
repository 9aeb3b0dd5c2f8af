/*
 * Records, monitors and plays back sound for the channel picked in the channel grids, using one
 * CSoundRecord built for mono MU_LAW8 and one CSoundPlay. The button handlers toggle each
 * activity, switch the controls through the SetControl methods and start timSound. The tick
 * handler then polls Player and Recorder to refresh the time labels, level meter and time bar, and
 * it turns ended playback, stops, the length limit and device errors back into the idle state.
 * Saved recordings update the channel list and message table, and SetChannelInfo reloads the
 * selected channel's wave file into the player.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using TS_500PC;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

using SoundApp.Control;
using SoundApp.SoundLogic;

namespace SoundApp
{
	public partial class frmRecord : frmSoundBase
    {
        #region フィールド

        /// <summary>
        /// Single player reused for every channel: SetChannelInfo loads the selected channel's wave
        /// file into it, tbrTime_ValueChanged sets its StartTime, and the timer reads PlayTime and
        /// Level while Playing is true.
        /// </summary>
        private CSoundPlay Player;              // 再生オブジェクト
		/// <summary>
		/// Single recorder used for both recording and monitoring. Stop(null, 0) ends a session
		/// without writing a file, while Stop with a path and a message id saves it. Its Recording,
		/// Monitoring, StopLengthOver and error flags pick the timer's branch.
		/// </summary>
		private CSoundRecord Recorder;          // 録音オブジェクト

        /// <summary>
        /// Created only in the BOSAI_GUIDE and EMERGENCY_GUIDE modes of the logic constructor; in
        /// other modes and with the parameterless constructor all six stay null. The fields keep
        /// each wrapper referenced for as long as the form is.
        /// </summary>
        private NativeWindowEx NativeWindow_btnMonitor;
        private NativeWindowEx NativeWindow_btnRecord;
        private NativeWindowEx NativeWindow_btnPlay;
        private NativeWindowEx NativeWindow_btnVolumeCtrl;
        private NativeWindowEx NativeWindow_labChannel;
        private NativeWindowEx NativeWindow_grpTime;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// フォームメインダイアログクラス
        /// </summary>
        /// <param name="blogic">ブロック共通ビジネスロジッククラス</param>
        public frmRecord(ref CBosaiLogic blogic)
            : base(ref blogic)
        {
            // Must run before anything below, since every later line reads designer-created
            // controls. Format is then set before the recorder is built because the recorder takes
            // it as an argument.
            InitializeComponent();

            // メニュ選択ボタンの設定
            this.SoundMenu.SelectedButton = CSoundMenu.SoundFunc.Func_Record;

            // フォーマット設定
            this.Format = CWaveHeader.FormatFlag.MU_LAW8;

            // 再生オブジェクトを生成
            this.Player = new CSoundPlay();
            // 録音オブジェクトを生成
            this.Recorder = new CSoundRecord(this.Format, CWaveHeader.ChannelNum.MONORAL);

            // 画面項目の初期化
            this.labPlayTime.Text = "  00:00";
            this.labTotalTime.Text = "  00:00";
            // Replaces the designer's value of 75 so the level meter starts empty.
            this.slcLeve.Value = 0;

            // The same two handlers serve all three grids, and they work from SelectedChannelId,
            // not from the sender grid.
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.tabChannelList.SelectedIndexChanged += new EventHandler(this.tabChannelList_SelectedIndexChanged);

            // 防災メニュー以外の場合はスルー
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE ||
                Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {

                // コントロールのウィンドウをサブクラス化する
                this.NativeWindow_btnMonitor = new NativeWindowEx(this.btnMonitor, "Button");
                this.NativeWindow_btnRecord = new NativeWindowEx(this.btnRecord, "Button");
                this.NativeWindow_btnPlay = new NativeWindowEx(this.btnPlay, "Button");
                this.NativeWindow_btnVolumeCtrl = new NativeWindowEx(this.btnVolumeCtrl, "Button");
                this.NativeWindow_labChannel = new NativeWindowEx(this.labChannel, "Label");
                this.NativeWindow_grpTime = new NativeWindowEx(this.grpTime, "GroupBox");

                // 防災案内編集モードの場合に実行させたい処理
                if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                {
                    // チャンネル一覧No列の見出しを変更する
                    this.Text = "防災案内";
                    // Only the first column header of dgvChannel is renamed; the two tab grids
                    // keep theirs.
                    this.dgvChannel.Columns[0].HeaderText = "No.";

                }
                // 緊急案内編集モードの場合に実行したい処理
                else
                {
                    // Only the title changes here; the fixed channel label text for this mode is
                    // written in dgvChannel_SelectionChanged.
                    this.Text = "緊急案内編集";
                }

            }

        }

        /// <summary>
        /// フォームメインダイアログクラス
        /// </summary>
        public frmRecord()
        {
            // Repeats the setup of the other constructor but skips the guide-mode wrapping and
            // retitling, so the NativeWindowEx fields stay null and the form keeps its designer
            // title.
            InitializeComponent();

            // メニュ選択ボタンの設定
            this.SoundMenu.SelectedButton = CSoundMenu.SoundFunc.Func_Record;

            // フォーマット設定
            this.Format = CWaveHeader.FormatFlag.MU_LAW8;

            // 再生オブジェクトを生成
            this.Player = new CSoundPlay();
            // 録音オブジェクトを生成
            this.Recorder = new CSoundRecord(this.Format, CWaveHeader.ChannelNum.MONORAL);

            // 画面項目の初期化
            this.labPlayTime.Text = "  00:00";
            this.labTotalTime.Text = "  00:00";
            this.slcLeve.Value = 0;

            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            this.tabChannelList.SelectedIndexChanged += new EventHandler(this.tabChannelList_SelectedIndexChanged);
        }

        #endregion

        #region フォームイベントメソッド

        /// <summary>
        /// 画面クローズ前処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント データを格納しているオブジェクト</param>
        private void frmRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
			// 再生中の場合、再生を停止
			if (this.Player.Playing == true)
			{
				// Stop and Close are both called here, the same pair the timer's last branch runs
				// after playback ends.
				this.Player.Stop();
				this.Player.Close();
			}

			// 録音中の場合、録音を停止
			if (this.Recorder.Recording == true)
            {
                // Reuses the record button's stop path, so a recording with RecordTime above zero
                // is saved to the selected channel's file and the channel list updated before the
                // form closes.
                this.btnRecord_Click(sender, e);
            }

            // 録音モニター中の場合、録音モニターを停止
            if (this.Recorder.Monitoring == true)
            {
                this.timSound.Stop();
                // Monitoring produces no file, so the recorder is stopped with a null path and id
                // 0 once the timer is halted.
                this.Recorder.Stop(null, 0);
            }
        }

        #endregion

        #region コントロールイベントメソッド

        /// <summary>
        /// グリッドの値変更イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            // RowIndex is -1 for header cells, so only edits to data rows of column 2 refresh the
            // channel label.
            if (e.ColumnIndex==2 && e.RowIndex>=0)
            {
                this.ShowChannelLabel(this.labChannel);
            }


        }

        /// <summary>
        /// グリッドの行選択変更イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {

            // モードにより表示を変える
            switch (Program._BosaiMode)
            {
                // Record and monitor are enabled only when channel 200 is selected; every other
                // row gets the disabled images. SetControlActive applies the same rule when a
                // session ends.
                case CDefines.BosaiMode.BOSAI_GUIDE:

                    // チャンネルラベル部分の処理
                    this.labChannel.Text = "        新規メッセージ";

                    // 防災案内編集モードで案内No.200が選択された場合のみ録音可
                    if (SelectedChannelId == 200)
                    {
                        // 画像ＯＫ／ＮＧの処理
                        this.btnRecord.Enabled = true;
                        this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音;
                        this.btnMonitor.Enabled = true;
                        this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ;
                    }
                    else
                    {
                        // 画像ＯＫ／ＮＧの処理
                        this.btnRecord.Enabled = false;
                        this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音不可;
                        this.btnMonitor.Enabled = false;
                        this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ不可;
                    }

                    break;

                // The label text is fixed and the record and monitor buttons are left as they are.
                case CDefines.BosaiMode.EMERGENCY_GUIDE:

                    // チャンネルラベル部分の処理
                    this.labChannel.Text = "        緊急案内";

                    break;

                // The label shows the selected channel and the buttons are not changed here.
                default:

                    // チャンネルラベル部分の表示
                    this.ShowChannelLabel(this.labChannel);

                    break;
            }
            // ラベル表示・モニター・録音・再生バーの現在位置をセットし直す
            this.SetChannelInfo();
        }

        /// <summary>
        /// チャンネルリストタブ選択変更イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        void tabChannelList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 通常モードでは処理なし
            if (this.ChannelListTabVisible)
            {
                // The sender is the tab control itself: index 0 selects the first row of
                // dgvChannelTab1 and any other index the first row of dgvChannelTab2, before the
                // label and player are refreshed.
                TabControl Tab = (TabControl)sender;

                if (Tab.SelectedIndex == 0 )
                {
                    this.dgvChannelTab1.Rows[0].Selected = true;
                }
                else
                {
                    this.dgvChannelTab2.Rows[0].Selected = true;
                }

                // チャンネルラベル部分の表示
                this.ShowChannelLabel(this.labChannel);
                // ラベル表示・モニター・録音・再生バーの現在位置をセットし直す
                this.SetChannelInfo();
            }

        }

        /// <summary>
        /// バーの値変更イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void tbrTime_ValueChanged(object sender, EventArgs e)
        {
            // 再生中、録音中、録音モニター中の場合は何もしない
            if (this.Player.Playing == true || this.Recorder.Recording == true || this.Recorder.Monitoring == true)
            {
                // While a session runs the timer writes tbrTime.Value from PlayTime; returning
                // here keeps those writes from resetting Player.StartTime or the play time label.
                return;
            }

            // 再生時間ラベルの書き換え
            this.labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(this.tbrTime.Value);

            // 再生位置のセット
            this.Player.StartTime = this.tbrTime.Value;
        }

        /// <summary>
        /// 録音ボタン選択イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            DialogResult result;

            // Disabled for the whole handler so a second click cannot re-enter while a
            // confirmation or error dialog is open; it is enabled again at the end and on the
            // cancel path.
            this.btnRecord.Enabled = false;

            // Message id used when a recording is saved: 200 in BOSAI_GUIDE, 330 in
            // EMERGENCY_GUIDE, otherwise the selected channel id, so channel 15 gives 15. The wave
            // file name still comes from SelectedChannelId.
            int EmgMessageId = 0;

            switch(Program._BosaiMode){
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    EmgMessageId = 200;
                    break;
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    EmgMessageId = 330;
                    break;
                default:
                    EmgMessageId = this.SelectedChannelId;
                    break;
            }

            // 録音中ではない場合
            if (this.Recorder.Recording == false)
            {

                // 録音チャンネル上書き確認メッセージ
                result = base.ShowDialogChannelOverwrite();

                // 用件のない場合はスルー
                if (result != DialogResult.Yes)
                {
                    // Any answer other than Yes leaves the recorder and controls untouched.
                    this.btnRecord.Enabled = true;
                    return;
                }

                // 画面コントロールを録音中状態に処理変更
                this.SetControlRecording();

                // 録音位置をセット
                this.tbrTime.Value = 0;


                // 録音時間をセットする
                if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                {
                    // Setting tbrTime.Value to 0 above still runs tbrTime_ValueChanged, because
                    // Recording is not yet true, so StartTime and the play label reset too. The
                    // cast applies to TotalRecordTime alone before the multiply: a TotalRecordTime
                    // of 60 passes 480000 together with RecordNum.
                    Recorder.MaxRecordLength = CCommonLogic.GetMaxRecordLength(
                        Program._BosaiMode,
                        (int)this.BLogic.BosaiInfo.TotalRecordTime * 8000,
                        this.BLogic.BosaiInfo.RecordNum
                       );
                }
                else
                {
                    // Outside BOSAI_GUIDE the limit comes from constant arguments rather than from
                    // the BLogic settings.
                    Recorder.MaxRecordLength = CCommonLogic.GetMaxRecordLength(
                        Program._BosaiMode,
                        144000000,
                        20
                       );
                }

                // 録音開始処理
                if (this.Recorder.Record() == false)
                {
                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                        CMessageDialog.DialogMessage.Record_SoundRecordError,
                                        this.Recorder.ErrorMessage, this.Text);
                    // 強制停止
                    Recorder.Stop(null, 0);

                    // 画面コントロールを通常時状態に戻す
                    this.SetControlActive();


                    // After a failed start the recorder is stopped without a file and the selected
                    // channel is reloaded, so the play button and bar again match that channel's
                    // file.
                    this.SetChannelInfo();

                }
                // 録音開始正常の場合
                else
                {
                    // タイマースタート
                    this.timSound.Start();

                    // クライアントPCの操作タイムアウト連続起動を禁止
                    CLastOperateCheck.OperateTimeOutEnable = false;
                }
            }
            // 録音中の場合
            else
            {
                // 録音時間がある場合
                if (this.Recorder.RecordTime > 0)
                {
                    // 録音停止処理 
                    if (this.Recorder.Stop(CDefines.SoundDirectory + this.ChLogic.GetWaveFile(this.SelectedChannelId), EmgMessageId) == false)
                    {
                        // メッセージ出力
                        CMessageDialog.ShowMessageDialog(
                                            CMessageDialog.DialogMessage.Record_RecordStopError,
                                            this.Recorder.ErrorMessage, this.Text);
                    }
                    // 録音停止処理正常
                    else
                    {
                        // チャンネルリストの状態を更新
                        this.ChLogic.UpdateChannelList(EmgMessageId, this.Recorder.RecordLength, 0, 1, (int)this.Format);

                        // メッセージテーブルを更新
                        this.UpdateMessageTbl();

                        // チャンネルリストの状態を画面上に表示
                        this.ShowListView();

                        // Reached only when Stop saved the file; the form is redrawn before
                        // SetChannelInfo loads the new recording into the player.
                        this.Refresh();

                        // The timer and controls are not touched here: if Recording reads false
                        // after Stop, the next tick falls through to the later branches, and when
                        // no flag is set the last one stops the timer, restores the controls and
                        // allows the timeout again.
                        this.SetChannelInfo();
                    }
                }
            }

            // When recording has just started, the button ends up enabled with the stop image, so
            // the next click takes the stop branch.
            this.btnRecord.Enabled = true;
        }

        /// <summary>
        /// 再生ボタン選択イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // 再生中じゃない場合
            if (this.Player.Playing == false)
            {
                // A click while Playing only calls Player.Stop; the timer's last branch then
                // closes the player and restores the controls. The button is disabled here only
                // while playback starts.
                this.btnPlay.Enabled = false;

                // 画面コントロールを再生中状態に処理変更
                this.SetControlPlaying();

                // 再生開始処理
                if (this.Player.Play() == false)
                {
                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                            CMessageDialog.DialogMessage.SoundPlayError,
                                            this.Player.ErrorMessage, this.Text);
                }

                // 全時間をセットする
                this.labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime);

                // The timer is started even when Play fails; if Playing is then false, the next
                // tick takes the last branch and puts the controls back.
                this.timSound.Start();

                // Re-enabled so the same button, now showing the stop image, can end playback.
                this.btnPlay.Enabled = true;

                // クライアントPCの操作タイムアウト連続起動を禁止
                CLastOperateCheck.OperateTimeOutEnable = false; 

            }
            // 再生中の場合
            else
            {
                // 再生停止処理
                this.Player.Stop();
            }
        }

        /// <summary>
        /// モニターボタン選択イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            // 録音モニター中ではない場合
            if (this.Recorder.Monitoring == false)
            {
                // As with playback, a click while Monitoring only calls Stop(null, 0) and leaves
                // the cleanup to the timer's last branch.
                this.btnMonitor.Enabled = false;

                // 画面コントロールを録音モニター中状態に処理変更
                this.SetControlMonitoring();

                // 録音モニター開始処理
                if (this.Recorder.Monitor() == false)
                {
                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                        CMessageDialog.DialogMessage.Record_RecordMonitorError,
                                        this.Recorder.ErrorMessage, this.Text);
                    // 強制停止
                    Recorder.Stop(null, 0);
                    
                    // 画面コントロールを通常時状態に戻す
                    this.SetControlActive();

                    // Reloads the selected channel after a failed start, as btnRecord_Click does.
                    this.SetChannelInfo();
                }
                // 録音モニター開始正常の場合
                else
                {
                    // タイマースタート
                    this.timSound.Start();
                }
                // Enabled again in both outcomes so the button, showing the stop image on success,
                // can end monitoring.
                this.btnMonitor.Enabled = true;
            }
            // 録音モニター中の場合
            else
            {
                // 録音モニター停止処理
                this.Recorder.Stop(null, 0);
            }
        }

        /// <summary>
        /// 録音デバイス設定ボタン選択イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnVolumeCtrl_Click(object sender, EventArgs e)
        {
            // チャンネルミキサーを起動
            Process.Start("control.exe", "mmsys.cpl,,1");
        }

        /// <summary>
        /// タイマー発火時イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void timSound_Tick(object sender, EventArgs e)
        {
            // 再生中の場合
            if (this.Player.Playing == true)
            {
                // 再生時間ラベルの書き換え
                this.labPlayTime.Text = CCommonLogic.GetSoundTimeStamp(this.Player.PlayTime);
                // レベルメータの書き換え
                this.slcLeve.Value = this.Player.Level;
                // 時間バーの書き換え
                this.tbrTime.Value = this.Player.PlayTime;
            }
            // 録音中の場合 または 録音モニター中の場合
            else if (this.Recorder.Recording == true || this.Recorder.Monitoring == true)
            {
                // 録音時間ラベルの書き換え
                this.labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(this.Recorder.RecordTime);
                
                // レベルメータの書き換え
                this.slcLeve.Value = this.Recorder.Level;
            }
            // 録音が録音可能時間を超えていた場合（自動停止）
            else if ((this.Recorder.StopLengthOver == true))
            {
                // タイマー停止
                this.timSound.Stop();

                // クライアントPCの操作タイムアウト連続起動を再び許可
                CLastOperateCheck.OperateTimeOutEnable = true;

                // 録音停止処理が正常の場合
                if (this.Recorder.Stop(CDefines.SoundDirectory + this.ChLogic.GetWaveFile(this.SelectedChannelId), (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE ? CDefines.EmerMessageId : this.SelectedChannelId)) == true)
                {
                    // チャンネルリストの状態を更新
                    this.ChLogic.UpdateChannelList((Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE ? CDefines.EmerMessageId : this.SelectedChannelId), this.Recorder.RecordLength, 0, 1, (int)this.Format);

                    // メッセージテーブルを更新
                    this.UpdateMessageTbl();

                    // チャンネルリストの状態を画面上に表示
                    this.ShowListView();

                    // 録音チャンネル情報を更新
                    this.SetChannelInfo();
                }

                // Branch order matters: the limit and error flags are read only once Playing,
                // Recording and Monitoring are all false. The save above uses
                // CDefines.EmerMessageId in EMERGENCY_GUIDE and SelectedChannelId in every other
                // mode, and the limit message below is shown whether or not the save succeeded.
                int lengthMS = 0;
                // The limit for the message is built from the same inputs as MaxRecordLength in
                // btnRecord_Click, except that TotalRecordTime is scaled by 1000 instead of 8000;
                // a TotalRecordTime of 60 gives 60000.
                if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                {
                    lengthMS = CCommonLogic.GetMaxRecordTime(
                            Program._BosaiMode,
                            (int)BLogic.BosaiInfo.TotalRecordTime * 1000,
                            BLogic.BosaiInfo.RecordNum
                           );
                }
                else
                {
                    // Same constant arguments as the MaxRecordLength call for these modes.
                    lengthMS = CCommonLogic.GetMaxRecordTime(
                           Program._BosaiMode,
                           144000000,
                           20
                          );
                }

                // 録音停止、メッセージを出力
                CMessageDialog.ShowMessageDialog(
                                    CMessageDialog.DialogMessage.Record_MaxLengthError,
                                    CCommonLogic.GetMaxRecordTimeMessage(lengthMS), this.Text);
                
                // レベルメータの書き換え
                this.slcLeve.Value = 0;

                // 画面コントロールを通常時状態に戻す
                this.SetControlActive();

            }
            // 録音モニター中にエラーが発生していた場合
            else if (this.Recorder.MonitoringError == true)
            {
                // タイマー停止
                this.timSound.Stop();

                // クライアントPCの操作タイムアウト連続起動を再び許可
                CLastOperateCheck.OperateTimeOutEnable = true;

                // 録音停止処理
                this.Recorder.Stop(null, 0);

                // メッセージ出力
                CMessageDialog.ShowMessageDialog(
                                    CMessageDialog.DialogMessage.Record_RecordMonitorError,
                                    this.Recorder.ErrorMessage, this.Text);
                // レベルメータの書き換え
                this.slcLeve.Value = 0;

                // 画面コントロールを通常時状態に戻す
                this.SetControlActive();
            }
            // 録音中にエラーが発生していた場合
            else if (this.Recorder.RecordingError == true)
            {
                // タイマー停止
                this.timSound.Stop();

                // クライアントPCの操作タイムアウト連続起動を再び許可
                CLastOperateCheck.OperateTimeOutEnable = true;

                // 録音停止処理
                if (this.Recorder.Stop(CDefines.SoundDirectory + this.ChLogic.GetWaveFile(this.SelectedChannelId), (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE ? CDefines.EmerMessageId : this.SelectedChannelId)) == false)
                {
                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                        CMessageDialog.DialogMessage.Record_RecordStopError,
                                        this.Recorder.ErrorMessage, this.Text);
                }
                // 録音停止処理正常の場合
                else
                {
                    // チャンネルリストの状態を更新
                    this.ChLogic.UpdateChannelList((Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE ? CDefines.EmerMessageId : this.SelectedChannelId), this.Recorder.RecordLength, 0, 1, (int)this.Format);

                    // メッセージテーブルを更新
                    this.UpdateMessageTbl();

                    // チャンネルリストの状態を画面上に表示
                    this.ShowListView();
                    
                    // On a recording error the partial recording is still saved and the list
                    // updated before the error is shown; only a failed Stop skips the update.
                    this.Refresh();

                    // 録音チャンネル情報を更新
                    this.SetChannelInfo();

                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                        CMessageDialog.DialogMessage.Record_SoundRecordError,
                                        this.Recorder.ErrorMessage, this.Text);
                }
                // レベルメータの書き換え
                this.slcLeve.Value = 0;
                
                // 画面コントロールを通常時状態に戻す
                this.SetControlActive();
            }
            // 再生停止中の場合
            else
            {
                // 再生オブジェクトクローズ
                this.Player.Stop();
                // Last branch: nothing is playing, recording or monitoring and no limit or error
                // flag is set. Playback that ended or was stopped, a stopped monitor and a
                // recording stopped from the record button all return to idle here.
                this.Player.Close();
                // タイマー停止
                this.timSound.Stop();

                // クライアントPCの操作タイムアウト連続起動を再び許可
                CLastOperateCheck.OperateTimeOutEnable = true;

                // 再生時間バーの値をリセット
                this.tbrTime.Value = 0;

                // レベルメータの書き換え
                this.slcLeve.Value = 0;

                // 画面コントロールを通常時状態に戻す
                this.SetControlActive();
                // Runs after SetControlActive so the play button and time bar end up matching
                // whether the selected channel has a loadable file.
                this.SetChannelInfo();
            }
        }

        #endregion

        #region ユーザ定義メソッド

        /// <summary>
        /// 再生ボタン・再生≪再生時間≫ラベル・時間バーをチャンネル情報に合わせてセットする
        /// </summary>
        private void SetChannelInfo()
        {
            // チャンネルの有無
            if (this.ChLogic.GetExistFlag(this.SelectedChannelId) == 1)
            {
                // データセットに失敗した場合
                if (this.Player.SetData(CDefines.SoundDirectory + this.ChLogic.GetWaveFile(this.SelectedChannelId)) == false)
                {
                    // メッセージ出力
                    CMessageDialog.ShowMessageDialog(
                                        CMessageDialog.DialogMessage.SoundDataSetError,
                                        this.Player.ErrorMessage, this.Text);

                    // 時間ラベルの書き換え
                    this.tbrTime.Maximum = 0;
                    // A channel whose exist flag is 1 has its wave file loaded into the player; a
                    // failed load is handled like an empty channel, with range 0, label 00:00, and
                    // play button and bar disabled.
                    this.labTotalTime.Text = "  00:00";

                    // ボタンの押下可モドリ
                    this.btnPlay.Enabled = false;
                    this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生不可;

                    // モニターバー表示可モドリ
                    this.tbrTime.Enabled = false;

                }
                // データセット成功の場合
                else
                {
                    // 時間ラベルの書き換え
                    this.labTotalTime.Text = CCommonLogic.GetSoundTimeStamp(this.Player.TotalTime);
                    // The range is set to TotalTime so the bar's value uses the same units as
                    // PlayTime, which the timer copies into it, and StartTime, which the bar sets.
                    // TrackBar rejects values outside 0 to Maximum, so PlayTime has to stay within
                    // that range.
                    this.tbrTime.Maximum = this.Player.TotalTime;

                    // ボタン表示可モドリ
                    this.btnPlay.Enabled = true;
                    this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生;

                    // モニターバーの表示可モドリ
                    this.tbrTime.Enabled = true;
                }
            }
            else
            {
                // 時間ラベルの書き換え
                this.tbrTime.Maximum = 0;
                // Channel without a recording: no SetData call is made, and the play button and
                // bar are disabled.
                this.labTotalTime.Text = "  00:00";

                // ボタンの押下可モドリ
                this.btnPlay.Enabled = false;
                // The reset that follows runs tbrTime_ValueChanged when the value changes and no
                // session is active, moving StartTime back to 0.
                this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生不可;

                // モニターバー表示可モドリ
                this.tbrTime.Enabled = false;
            }

            // 時間バーの値をリセット
            this.tbrTime.Value = 0;

        }
        #endregion

        #region 画面コントロール状態セットメソッド

        /// <summary>
        /// 録音開始時のコントロール状態セットメソッド
        /// </summary>
        private void SetControlRecording()
        {
            // メニューボタン押下不可
            this.SoundMenu.Enabled = false;
            // グリッド選択不可
            this.dgvChannel.Enabled = false;
            // 時間バー表示不可
            this.tbrTime.Enabled = false;

            // 録音ON
            this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_停止;
            // The record button stays enabled and shows the stop image, because the next click on
            // it stops the recording.
            this.labRecordTitle.Text = "停止";
            
            // 再生OFF
            this.btnPlay.Enabled = false;
            this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生不可;
            this.labPlayTitle.Text = "再生";

            // モニターOFF
            this.btnMonitor.Enabled = false;
            // Monitoring and playback stay locked out until SetControlActive runs.
            this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ不可;
            this.labMonitorTitle.Text = "モニター";

            // 録音デバイスボタンひょうじ不可
            this.btnVolumeCtrl.Enabled = false;

            // 時間バー選択不可
            this.tbrTime.Enabled = false;

            // チャンネル送信ボタン非表示
            this.btnSend.Enabled = false;
        }

        /// <summary>
        /// 再生開始時のコントロール状態セットメソッド
        /// </summary>
        private void SetControlPlaying()
        {
            // メニューボタン押下不可
            this.SoundMenu.Enabled = false;
            // グリッド選択不可
            this.dgvChannel.Enabled = false;
            // 時間バー表示不可
            this.tbrTime.Enabled = false;

            // 録音OFF
            this.btnRecord.Enabled = false;
            // Recording is blocked during playback, while btnPlay keeps its enabled state so it
            // can stop playback.
            this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音不可;
            this.labRecordTitle.Text = "録音";

            // 再生ON
            this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_停止;
            this.labPlayTitle.Text = "停止";

            // モニターOFF
            this.btnMonitor.Enabled = false;
            this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ不可;
            this.labMonitorTitle.Text = "モニター";

            // 録音デバイスボタンひょうじ不可
            this.btnVolumeCtrl.Enabled = false;

            // 時間バー選択不可
            this.tbrTime.Enabled = false;

            // チャンネル送信ボタン非表示
            this.btnSend.Enabled = false;

        }

        /// <summary>
        /// 全停止時のコントロール状態セットメソッド
        /// </summary>
        private void SetControlActive()
        {
            // メニューボタン押下可
            this.SoundMenu.Enabled = true;
            // グリッド選択可
            this.dgvChannel.Enabled = true;
            // 時間バー表示可
            this.tbrTime.Enabled = true;


            // 防災案内編集モードの場合の処理
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                // 防災案内で200が選択されている場合の処理
                if (SelectedChannelId == 200)
                {
                    // 録音OFF
                    this.btnRecord.Enabled = true;
                    // Mirrors dgvChannel_SelectionChanged: in BOSAI_GUIDE record and monitor come
                    // back only for channel 200.
                    this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音;

                    // モニターOFF
                    this.btnMonitor.Enabled = true;
                    this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ;
                }
                else
                {
                    // 録音不可
                    this.btnRecord.Enabled = false;
                    this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音不可;

                    // モニター不可
                    this.btnMonitor.Enabled = false;
                    this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ不可;
                }
            }
            else
            {
                // 録音OFF
                this.btnRecord.Enabled = true;
                // In all other modes both buttons are re-enabled regardless of the selected
                // channel.
                this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音;

                // モニターOFF
                this.btnMonitor.Enabled = true;
                this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_モニタ;
            }

            // 再生OFF
            this.btnPlay.Enabled = true;
            // Play is enabled unconditionally; callers that follow with SetChannelInfo disable it
            // again when the channel has no loadable file.
            this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生;
            this.labPlayTitle.Text = "再生";

            // All three title labels are reset because each SetControl method gives the active
            // session's label the stop text.
            this.labRecordTitle.Text = "録音";

            this.labMonitorTitle.Text = "モニター";

            // 録音デバイスボタン表示可
            this.btnVolumeCtrl.Enabled = true;

            // チャンネル送信ボタン表示
            this.btnSend.Enabled = true;
        }

        /// <summary>
        /// 録音モニター開始時のコントロール状態セットメソッド
        /// </summary>
        private void SetControlMonitoring()
        {
            // メニューボタン押下不可
            this.SoundMenu.Enabled = false;
            // グリッド選択不可
            this.dgvChannel.Enabled = false;
            // 時間バー表示不可
            this.tbrTime.Enabled = false;

            // 録音OFF
            this.btnRecord.Enabled = true;
            // Record stays enabled during monitoring, and so does the device settings button,
            // unlike in the recording and playback states.
            this.btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_録音;
            this.labRecordTitle.Text = "録音";

            // 再生OFF
            this.btnPlay.Enabled = false;
            this.btnPlay.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_再生不可;
            this.labPlayTitle.Text = "再生";

            // モニターON
            this.btnMonitor.BackgroundImage = Properties.Resources.TS500メッセージ編集_音声操作_停止;
            // The monitor button shows the stop image so the next click ends monitoring.
            this.labMonitorTitle.Text = "　停止";

            // 録音デバイスボタン表示可
            this.btnVolumeCtrl.Enabled = true;

            // チャンネル送信ボタン非表示
            this.btnSend.Enabled = false;
        }

        #endregion
    }
}
