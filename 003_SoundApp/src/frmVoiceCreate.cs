/*
 * Drives a speech-synthesis editing screen: the user types or loads a sentence, marks accent and
 * pause tags on it, previews it as audio and assigns the generated voice to a channel. The
 * constructor shows the form with the synthesis-dependent controls disabled. A BackgroundWorker
 * then loads the voice library, and its completion handler loads the user dictionary and enables
 * those controls. Text edits, copies, pastes and combo choices keep VCLogic.VtmlTagList in line
 * with the text box, redraw the tag marks and reset the player's time bar. Play and assign both
 * render tagged text to CDefines.TempVoiceFile and check its size against a mode-dependent maximum
 * before using it.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using TS_500PC.Base;
using TS_500PC.SoundLogic;
using TS_500PC.Control;
using TS_500PC.Entities;
using SoundApp.Control;
using SoundApp.SoundLogic;

namespace SoundApp
{
    public partial class frmVoiceCreate : frmSoundBase
    {
        /// <summary>
        /// Index 2 of cmbAccent is 標準, which GetAccentLevel maps to Standard, so new text starts
        /// with no accent tag.
        /// </summary>
        private const int DEFAULT_SELECTED_INDEX_ACCENT = 2;
        /// <summary>
        /// Index 3 of cmbPause is 削除, which GetPauseLength maps to 0, so no pause tag is added by
        /// default.
        /// </summary>
        private const int DEFAULT_SELECTED_INDEX_PAUSE = 3;

        /// <summary>
        /// Holds the synthesis settings table, the loaded voice library, the user dictionary and
        /// the tag list for the text box. Every handler here shares it, and it is also handed to
        /// frmDictionary.
        /// </summary>
        private CVoiceCreateLogic VCLogic;
        /// <summary>
        /// Voice used for the library load, parameter setup and the dictionary dialog; the
        /// constructors set it once and nothing here changes it.
        /// </summary>
        private CDefines.Talker Talker;
        /// <summary>
        /// Tagged text (InsertTag output) last loaded from or assigned to the current channel; it
        /// is empty when the channel has no stored voice data. dgvChannel_SelectionChanged compares
        /// it with the current text to detect unsaved edits.
        /// </summary>
        private string ChannelSpeechText;

        /// <summary>
        /// Created only by the constructor that takes a CBosaiLogic, and there only in BOSAI_GUIDE
        /// or EMERGENCY_GUIDE mode; in every other case these stay null. Their behaviour lives in
        /// NativeWindowEx.
        /// </summary>
        private NativeWindowEx NativeWindow_btnReadSentence;
        private NativeWindowEx NativeWindow_btnReadTemplate;
        private NativeWindowEx NativeWindow_btnChannelSave;
        private NativeWindowEx NativeWindow_btnSaveSentence;
        private NativeWindowEx NativeWindow_btnSetting;
        private NativeWindowEx NativeWindow_btnDictionary;
        private NativeWindowEx NativeWindow_cmbAccent;
        private NativeWindowEx NativeWindow_cmbPause;
        private NativeWindowEx NativeWindow_labSaveChannel;
        private NativeWindowEx NativeWindow_grpEdit;


        /// <summary>
        /// Main constructor: passes the logic object on to frmSoundBase, adapts the screen to
        /// Program._BosaiMode and starts the background library load. InitializeComponent must run
        /// first because every later step uses the designer controls.
        /// </summary>
        public frmVoiceCreate(ref TS_500PC.Logic.CBosaiLogic blogic)
            :base(ref blogic)
        {
            this.InitializeComponent();

            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_VoiceCreate;

            

            // フォーム表示
            switch (Program._BosaiMode)
            {
                // Guide modes assign to a fixed target, so the channel combo is hidden and the
                // label placed over it shows the target name instead.
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    // 画面
                    this.labSaveChannel.Visible = true;
                    this.labSaveChannel.Text = "        緊急案内";
                    this.cmbChannel.Visible = false;
                    break;
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    // 画面
                    this.labSaveChannel.Visible = true;
                    this.labSaveChannel.Text = "        新規メッセージ";
                    this.cmbChannel.Visible = false;
                    break;
                case CDefines.BosaiMode.DEFAULT:
                    break;
            }

            // 割付先リスト表示
            this.ShowChannelCmb(this.cmbChannel);

            // フォーム初期化
            this.VCLogic = new CVoiceCreateLogic();
            this.Talker = CDefines.Talker.RISA;
            this.Format = CWaveHeader.FormatFlag.MU_LAW8;
            this.ChannelSpeechText = "";
            // A settings read failure is only reported; construction continues with whatever
            // VCLogic holds.
            if (!this.VCLogic.ReadSetting())
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingReadError, VCLogic.ErrorMessage, this.Text);
            }
            // Setting these indexes raises the SelectedIndexChanged handlers, which do nothing
            // here because the text box is still empty.
            this.cmbAccent.SelectedIndex = DEFAULT_SELECTED_INDEX_ACCENT;
            this.cmbPause.SelectedIndex = DEFAULT_SELECTED_INDEX_PAUSE;
            // These stay disabled until bgwReadVoiceData_RunWorkerCompleted has loaded the
            // library, so nothing can synthesize, assign or open the dictionary before the library
            // is ready.
            this.SoundPlayCmp.Enabled = false;
            this.btnChannelSave.Enabled = false;
            this.btnDictionary.Enabled = false;
            this.btnSetting.Enabled = false;
            this.SoundPlayCmp.TimeBarReset(false);
            // The channel grids and the tab control belong to frmSoundBase, so their handlers are
            // attached here rather than in the designer code.
            this.dgvChannel.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannelTab1.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannelTab2.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab1.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab2.SelectionChanged += dgvChannel_SelectionChanged;
            this.tabChannelList.SelectedIndexChanged += tabChannelList_SelectedIndexChanged;

            // The wrappers are made in both guide modes; DEFAULT mode leaves the controls
            // unwrapped.
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE || Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                this.NativeWindow_btnReadSentence = new NativeWindowEx(this.btnReadSentence, "Button");
                this.NativeWindow_btnReadTemplate = new NativeWindowEx(this.btnReadTemplate, "Button");
                this.NativeWindow_btnChannelSave = new NativeWindowEx(this.btnChannelSave, "Button");
                this.NativeWindow_btnSaveSentence = new NativeWindowEx(this.btnSaveSentence, "Button");
                this.NativeWindow_btnSetting = new NativeWindowEx(this.btnSetting, "Button");
                this.NativeWindow_btnDictionary = new NativeWindowEx(this.btnDictionary, "Button");
                this.NativeWindow_cmbAccent = new NativeWindowEx(this.cmbAccent, "ComboBox");
                this.NativeWindow_cmbPause = new NativeWindowEx(this.cmbPause, "ComboBox");
                this.NativeWindow_labSaveChannel = new NativeWindowEx(this.labSaveChannel, "Label");
                this.NativeWindow_grpEdit = new NativeWindowEx(this.grpEdit, "GroupBox");
            }

            // 防災案内 
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                // BOSAI_GUIDE also retitles the form and renames the first grid column;
                // EMERGENCY_GUIDE only retitles it.
                this.Text = "防災案内";

                this.dgvChannel.Columns[0].HeaderText = "No.";
            }
            else if (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                this.Text = "緊急案内編集";
            }

            // フォーム表示終了後の処理
            this.Cursor = Cursors.WaitCursor;
            // The library load runs off the UI thread; the wait cursor stays until the completion
            // handler restores it.
            this.bgwReadVCLibrary.RunWorkerAsync();


        }

        /// <summary>
        /// Parameterless constructor with the same setup as the one above, except that it passes
        /// nothing to the base constructor, creates no NativeWindowEx wrappers and leaves the title
        /// and column header unchanged.
        /// </summary>
        public frmVoiceCreate()
        {
            this.InitializeComponent();

            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_VoiceCreate;

            

            // フォーム表示
            switch (Program._BosaiMode)
            {
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    // 画面
                    this.labSaveChannel.Visible = true;
                    this.labSaveChannel.Text = "        緊急案内";
                    this.cmbChannel.Visible = false;
                    break;
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    // 画面
                    this.labSaveChannel.Visible = true;
                    this.labSaveChannel.Text = "        新規メッセージ";
                    this.cmbChannel.Visible = false;
                    break;
                case CDefines.BosaiMode.DEFAULT:
                    break;
            }

            // 割付先リスト表示
            this.ShowChannelCmb(this.cmbChannel);

            // フォーム初期化
            this.VCLogic = new CVoiceCreateLogic();
            this.Talker = CDefines.Talker.RISA;
            this.Format = CWaveHeader.FormatFlag.MU_LAW8;
            this.ChannelSpeechText = "";
            if (!this.VCLogic.ReadSetting())
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingReadError, VCLogic.ErrorMessage, this.Text);
            }
            this.cmbAccent.SelectedIndex = DEFAULT_SELECTED_INDEX_ACCENT;
            this.cmbPause.SelectedIndex = DEFAULT_SELECTED_INDEX_PAUSE;
            this.SoundPlayCmp.Enabled = false;
            this.btnChannelSave.Enabled = false;
            this.btnDictionary.Enabled = false;
            this.btnSetting.Enabled = false;
            this.SoundPlayCmp.TimeBarReset(false);
            this.dgvChannel.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannelTab1.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannelTab2.CellValueChanged += dgvChannel_CellValueChanged;
            this.dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab1.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab2.SelectionChanged += dgvChannel_SelectionChanged;
            this.tabChannelList.SelectedIndexChanged += tabChannelList_SelectedIndexChanged;


            // フォーム表示終了後の処理
            this.Cursor = Cursors.WaitCursor;
            this.bgwReadVCLibrary.RunWorkerAsync();


        }

        /// <summary>
        /// Stops any preview still playing when the form closes.
        /// </summary>
        private void frmVoiceCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 再生停止
            if (this.SoundPlayCmp.Playing)
            {
                this.SoundPlayCmp.StopPlaying();
            }
        }

        /// <summary>
        /// Runs on the worker thread; e.Result receives the bool from LoadVoiceText for the
        /// completion handler. The library folder path is relative, so it resolves against the
        /// process's current directory.
        /// </summary>
        private void bgwReadVoiceData_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = VCLogic.LoadVoiceText(this.Talker, ".\\VoiceDB", "<VOICETEXT_LICENSE_KEY>");
        }

        /// <summary>
        /// Runs after the load finishes. It restores the cursor, then either reports the failure
        /// and leaves the synthesis controls disabled, or applies the talker parameters, loads the
        /// dictionary and enables them.
        /// </summary>
        private void bgwReadVoiceData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;

            if (!(bool)e.Result)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_HoyaLibraryReadError, VCLogic.ErrorMessage, this.Text);
            }
            else
            {
                this.VCLogic.SetVoiceTextParam(this.Talker);

                // A dictionary that fails to load is reported and its file deleted, so later loads
                // go on without it; the controls are enabled either way.
                if (!this.VCLogic.LoadUserDictionary())
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, VCLogic.ErrorMessage, this.Text);
                    if (File.Exists(CDefines.DictionaryFile))
                    {
                        File.Delete(CDefines.DictionaryFile);
                    }
                }

                this.SoundPlayCmp.Enabled = true;
                this.btnChannelSave.Enabled = true;
                this.btnDictionary.Enabled = true;
                this.btnSetting.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the channel combo when a value in column 2 of a data row changes; RowIndex -1
        /// is the header row and is excluded.
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // ロール設定セルの変更 且つ
            // チャンネルデータか確認
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                this.ShowChannelCmb(this.cmbChannel);

                // The combo handler is detached while the index is set, so ShowChannelSelect is
                // not called back from here and the grid selection is left as it is.
                this.cmbChannel.SelectedIndexChanged -= cmbChannel_SelectedIndexChanged;
                this.cmbChannel.SelectedIndex = this.GetSelectedIndex();
                this.cmbChannel.SelectedIndexChanged += cmbChannel_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Loads the newly selected channel's stored sentence and tags into the editor, after first
        /// checking for unsaved text.
        /// </summary>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            // The check runs in every mode except BOSAI_GUIDE, and in BOSAI_GUIDE only when
            // ShowMessage_DeleteVoiceCreateSentence is true. The text is compared after InsertTag,
            // so a tag change alone also counts as an edit.
            if(Program._BosaiMode != CDefines.BosaiMode.BOSAI_GUIDE ||
               this.ShowMessage_DeleteVoiceCreateSentence != false)
            {
                // 読み上げ文章が変更されている場合
                if (ChannelSpeechText != VCLogic.InsertTag(tbhSpeechText.SpeechText) )
                {
                    // ダイアログを表示
                    if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceChange, this.Text)
                        == DialogResult.No)
                    {
                        // チャンネル選択プルダウンイベントの発生
                        this.cmbChannel_SelectedIndexChanged(this.cmbChannel, e);

                        // On No, the combo's current index is pushed back through
                        // cmbChannel_SelectedIndexChanged, which detaches this handler while it
                        // calls ShowChannelSelect. The editor keeps its text and nothing is
                        // loaded.
                        return;
                    }
                }
            }
                        
            // チャンネル選択プルダウンの変更
            this.cmbChannel.SelectedIndex = this.GetSelectedIndex();

            // 読み上げデータありの場合
            if (ChLogic.GetHoyaFlag(this.SelectedChannelId) == 1)
            {
                // When GetHoyaFlag returns 1, the channel's sound file is read for its stored
                // sentence, which is then split into plain text and a tag list.
                CSentenceFileLogic SentenceLogic = new CSentenceFileLogic();
                string SpeechText = "";

                // 文章、タグリストの初期化
                VCLogic.VtmlTagList.Clear();

                // 音声データを読み込む
                string FilePath = CDefines.SoundDirectory + ChLogic.GetWaveFile(SelectedChannelId);

                // 読み上げ文章ファイルを読み込む
                string OldSentence = CSoundFileRead.ReadSentence(FilePath);

                // 文章、タグリストを取得し表示
                SentenceLogic.ReadFileSentenceText(OldSentence, ref SpeechText);
                // Tags are read straight into VCLogic.VtmlTagList, which was cleared just before,
                // so tags from the previous channel do not carry over.
                SentenceLogic.ReadFileSentenceTag(OldSentence, ref VCLogic.VtmlTagList);
                this.tbhSpeechText.SpeechText = SpeechText;
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                // OldSentence gets the plain text, and ChannelSpeechText gets the tagged form so
                // that the next comparison matches InsertTag output.
                this.VCLogic.OldSentence = SpeechText;

                this.ChannelSpeechText = VCLogic.InsertTag(SpeechText);
            }
            else
            {
                // 文章、タグリストの初期化
                VCLogic.VtmlTagList.Clear();
                // Channels without stored data clear the text, tags and baseline, so an empty
                // editor counts as unchanged.
                this.tbhSpeechText.SpeechText = "";
                tbhSpeechText.ClearTagPicture();
                this.ChannelSpeechText = "";
            }
            

            // カーソルを先頭ラインに設定
            tbhSpeechText.CursorSetTopLine();

            // タグ変更に伴うタイムバークリア
            SoundPlayCmp.TimeBarReset(false);

            ((DataGridView)sender).Focus();
        }

        /// <summary>
        /// Applies a combo choice to the channel grids. The SelectionChanged handlers of all three
        /// grids are removed while ShowChannelSelect moves the selection, so the move neither runs
        /// the unsaved-text check nor reloads the editor. They are attached again afterwards.
        /// </summary>
        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // イベント抑止
            this.dgvChannel.SelectionChanged -= dgvChannel_SelectionChanged;
            this.dgvChannelTab1.SelectionChanged -= dgvChannel_SelectionChanged;
            this.dgvChannelTab2.SelectionChanged -= dgvChannel_SelectionChanged;

            this.ShowChannelSelect(((ComboBox)sender).SelectedIndex);

            // イベント再登録
            this.dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab1.SelectionChanged += dgvChannel_SelectionChanged;
            this.dgvChannelTab2.SelectionChanged += dgvChannel_SelectionChanged;
        }

        /// <summary>
        /// When the channel list is split into tabs, switching tabs selects the first row of that
        /// tab's grid, which raises SelectionChanged and loads that channel, and then rebuilds the
        /// combo. Tab index 0 goes to dgvChannelTab1 and any other index to dgvChannelTab2.
        /// </summary>
        private void tabChannelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ChannelListTabVisible)
            {
                if (((TabControl)sender).SelectedIndex == 0)
                {
                    this.dgvChannelTab1.Rows[0].Selected = true;
                }
                else
                {
                    this.dgvChannelTab2.Rows[0].Selected = true;
                }

                this.ShowChannelCmb(this.cmbChannel);
            }
        }


        /// <summary>
        /// Synthesizes the current text and stores it as the target channel's voice. In BOSAI_GUIDE
        /// mode, ShowChannelSelect(0) runs first with the dgvChannel handler detached. After that
        /// come the overwrite confirmation, the blank-text check, rendering to the temp file, the
        /// size checks, writing the channel file together with its sentence, the channel list
        /// update and a view refresh.
        /// </summary>
        private void btnChannelSave_Click(object sender, EventArgs e)
        {
            // 防災案内
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                // チャンネル指定用のイベント発火を抑止
                this.dgvChannel.SelectionChanged -= dgvChannel_SelectionChanged;

                //チャンネルは0を指定
                this.ShowChannelSelect(0);

                // チャンネル指定用のイベント再登録
                this.dgvChannel.SelectionChanged += dgvChannel_SelectionChanged;
            }

            // 割付チャンネルの放送中チェック
            if (this.ShowDialogChannelOverwrite() == DialogResult.Yes)
            {
                // 文章がブランクでない場合
                if (!string.IsNullOrEmpty(this.tbhSpeechText.SpeechText) && !this.tbhSpeechText.SpeechText.IsOnlySpaceAndLineEnd())
                {
                    // Text that is empty or holds only spaces and line ends goes to the
                    // TextNullError message instead.
                    this.Cursor = Cursors.WaitCursor;

                    var SentenceLogic = new CSentenceFileLogic();

                    // 文章のタグを補完する
                    var SpeechText = VCLogic.InsertTag(tbhSpeechText.SpeechText);

                    // 音声作成
                    if (!VCLogic.CreateVoiceToRawFile(SpeechText, CDefines.TempVoiceFile, this.Format))
                    {
                        // The cursor is restored before the dialog because the return skips the
                        // reset at the end of the method.
                        this.Cursor = Cursors.Default;

                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, VCLogic.ErrorMessage, this.Text);
                        return;
                    }

                    // 最大長以下かどうか
                    FileStream fStreamCreateVoice = new FileStream(CDefines.TempVoiceFile, FileMode.Open);
                    // Only the size is needed, so the stream is closed right after Length is read.
                    long lFileLength = fStreamCreateVoice.Length;
                    fStreamCreateVoice.Close();
                    fStreamCreateVoice.Dispose();

                    // Guide modes always write to fixed channel IDs, 200 or 330, while DEFAULT
                    // uses the channel selected in the grid. The value stays 0 if the mode matches
                    // none of these cases.
                    int nChannelId = 0;
                    switch (Program._BosaiMode)
                    {
                        case CDefines.BosaiMode.BOSAI_GUIDE:
                            nChannelId = 200;
                            break;

                        case CDefines.BosaiMode.EMERGENCY_GUIDE:
                            nChannelId = 330;
                            break;

                        case CDefines.BosaiMode.DEFAULT:
                            nChannelId = this.SelectedChannelId;
                            break;
                    }

                    // BOSAI_GUIDE derives the limit from BosaiInfo's total record time multiplied
                    // by CWaveHeader.Frequency.F8, together with its record count; other modes
                    // pass fixed arguments. SoundPlayCmp_PlayClick makes the same pair of calls,
                    // so the two places have to change together.
                    long nMaxRecLeng = 0;
                    if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                    {
                        nMaxRecLeng = CCommonLogic.GetMaxRecordLength(Program._BosaiMode, this.BLogic.BosaiInfo.TotalRecordTime * (uint)CWaveHeader.Frequency.F8, this.BLogic.BosaiInfo.RecordNum);
                    }
                    else
                    {
                        nMaxRecLeng = CCommonLogic.GetMaxRecordLength(Program._BosaiMode, 144000000, 20);
                    }


                    // An oversized result is rejected before the empty check. The dialog shows
                    // GetMaxRecordTime's value formatted by GetMaxRecordTimeMessage, and the temp
                    // file is deleted.
                    if (lFileLength > nMaxRecLeng)
                    {
                        this.Cursor = Cursors.Default;

                        int nMaxRecTime = 0;
                        if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                        {
                            nMaxRecTime = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, this.BLogic.BosaiInfo.TotalRecordTime * (uint)CWaveHeader.Frequency.F8, this.BLogic.BosaiInfo.RecordNum);
                        }
                        else
                        {
                            nMaxRecTime = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, 144000000, 20);
                        }

                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_MaxLengthError, nMaxRecTime.GetMaxRecordTimeMessage(), this.Text);
                        fStreamCreateVoice.Close();
                        fStreamCreateVoice.Dispose();
                        File.Delete(CDefines.TempVoiceFile);
                        return;
                    }

                    // ファイル作成チェック
                    if (lFileLength == 0)
                    {
                        // A zero-byte result means synthesis produced no audio; it is reported as
                        // NoVoiceError and the temp file removed.
                        this.Cursor = Cursors.Default;

                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_NoVoiceError, this.Text);
                        fStreamCreateVoice.Close();
                        fStreamCreateVoice.Dispose();
                        File.Delete(CDefines.TempVoiceFile);
                        return;
                    }

                    // 音声ファイルを割り当て
                    if (!VCLogic.CopyRawFileToPrivateFile(CDefines.TempVoiceFile, CDefines.SoundDirectory + ChLogic.GetWaveFile(nChannelId), nChannelId, this.Format, SentenceLogic.WriteFileSentence(this.tbhSpeechText.SpeechText, VCLogic.VtmlTagList)))
                    {
                        // The sentence written with the voice comes from WriteFileSentence over
                        // the plain text and the current tag list. On a copy failure the error is
                        // shown and the temp file is still deleted below.
                        this.Cursor = Cursors.Default;

                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, VCLogic.ErrorMessage, this.Text);
                    }
                    else
                    {
                        // Records for the target channel the length from VCLogic.CreateLength, the
                        // two flag arguments of 1 and the wave format.
                        ChLogic.UpdateChannelList(nChannelId, VCLogic.CreateLength, 1, 1, (int)this.Format);

                        // 登録状態を更新
                        this.UpdateMessageTbl();
                        this.ShowListView();

                        // コントロールを再描画
                        this.Refresh();
                        // The assigned text becomes the new baseline, so selecting another channel
                        // does not report these edits as unsaved.
                        this.ChannelSpeechText = SpeechText;
                    }

                    // The temp file is deleted whether or not the copy succeeded.
                    File.Delete(CDefines.TempVoiceFile);
                }
                else
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text);
                }

                // カーソルをアローに変更             
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// With a text selection, replaces the accent tags across the selected range with the
        /// chosen level. Example: cursor 3 with selection length 4 gives range 3 to 7. Choosing
        /// やや強い (index 1) deletes the accent tags in 3 to 7 and adds a Stronger tag there, while 標準
        /// only deletes them. Without a selection nothing changes.
        /// </summary>
        private void cmbAccent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 文章が存在するかを確認
            // ※再生時はフォーム初期化時と同じタイミングでイベントが発生する
            if (!string.IsNullOrEmpty(tbhSpeechText.SpeechText))
            {
                int cursorIndex = tbhSpeechText.CursorIndex;
                int cursorLastIndex = cursorIndex + tbhSpeechText.SelectionLength;

                // テキストボックス選択部分のタグをすべて除去してから対応するタグをつける
                CTagListElement.AccentLevel AccentLevel = GetAccentLevel(cmbAccent.SelectedIndex);

                if (cursorIndex != cursorLastIndex)
                {
                    VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_ACCENT, cursorIndex, cursorLastIndex);

                    // 通常タグ（標準）以外の場合は、タグを作成
                    if (AccentLevel != CTagListElement.AccentLevel.Standard)
                    {
                        VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)AccentLevel, cursorIndex, cursorLastIndex, CTagListElement.PauseTypeList.LONG);
                    }

                    // コントロールを再描画
                    tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                    // 再生を停止しタイムバーを初期化
                    SoundPlayCmp.TimeBarReset(false);
                }
            }
        }

        private void cmbPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 文章が存在するかを確認
            // ※再生時はフォーム初期化時と同じタイミングでイベントが発生する
            if (!string.IsNullOrEmpty(tbhSpeechText.SpeechText))
            {
                int cursorIndex = tbhSpeechText.CursorIndex;
                int cursorLastIndex = cursorIndex + tbhSpeechText.SelectionLength;
                // Example: 中 (index 1) reads PouseMiddle from the settings table, and the same
                // index cast to PauseTypeList becomes the tag's pause type.
                int nPauseLength = GetPauseLength(cmbPause.SelectedIndex);
                CTagListElement.PauseTypeList PauseType = (CTagListElement.PauseTypeList)cmbPause.SelectedIndex;

                // Choosing 削除 with a selection deletes the pause tags at each index from the
                // cursor through cursorLastIndex inclusive. Otherwise only the cursor position is
                // touched: its pause tag is removed and, for a nonzero length, a new one is added
                // with end -1. Choosing 削除 without a selection therefore removes just the tag at
                // the cursor.
                if (nPauseLength == 0 && tbhSpeechText.SelectionLength != 0)
                {
                    for (int i = cursorIndex; i <= cursorLastIndex; i++)
                    {
                        VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, i, i);
                    }
                }
                else
                {
                    // ポーズは一文字目以外は先頭用タグを削除して作る
                    VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, cursorIndex, cursorIndex);

                    // 無音の場合は、タグを作成しない
                    if (nPauseLength != 0)
                    {
                        VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, nPauseLength, cursorIndex, -1, PauseType);
                    }
                }

                // コントロールを再描画
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // 再生を停止しタイムバーを初期化
                SoundPlayCmp.TimeBarReset(false);
            }
        }

        /// <summary>
        /// Called after text input. It realigns the tag list with the new text, using the cursor
        /// index plus e.CharOffset as the edit position, or clears every tag when the text is
        /// empty.
        /// </summary>
        private void tbhSpeechText_SpeechTextInput(object sender, TextInputEventArgs e)
        {
            if (tbhSpeechText.SpeechText.Equals(""))
            {
                // 文章が空ならタグをクリア
                VCLogic.ClearTag();
            }
            else
            {
                // コントロールから取得した文字列からタグリストを更新
                VCLogic.UpdateTag(tbhSpeechText.SpeechText, tbhSpeechText.CursorIndex + e.CharOffset);
            }

            // コントロールを再描画
            tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

            // 再生を停止しタイムバーを初期化
            SoundPlayCmp.TimeBarReset(false);
        }

        /// <summary>
        /// Copies the tags over the copied character range into VCLogic. A later paste reads them
        /// from there, so the copy must come before the paste for tags to follow the text.
        /// </summary>
        private void tbhSpeechText_SpeechTextCopy(object sender, TextCopyEventArgs e)
        {
            // タグリストの該当部分をコピー
            VCLogic.CopyTag(e.StartIndex, e.CopyCharNum);
        }

        /// <summary>
        /// Inserts the copied tags at e.InsertIndex for e.InsertCharNum characters, then redraws
        /// the tag marks.
        /// </summary>
        private void tbhSpeechText_SpeechTextPaste(object sender, TextPasteEventArgs e)
        {
            // コピーしたタグリストの情報をペースト
            VCLogic.PasteTag(e.InsertIndex, e.InsertCharNum);

            // コントロールを再描画
            tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
        }

        // ポーズ長ポップアップ表示
        private void tbhSpeechText_SpeechPictureRightClick(object sender, EventArgs e)
        {
            // ヒントに表示する文章情報を探す
            this.tipPause.Show(VCLogic.GetTagInfo(tbhSpeechText.RightClickCharIndex), this, this.PointToClient(System.Windows.Forms.Control.MousePosition), 1500);
        }

        // テキストのセレクトを変更した場合は、セレクトされた文章のみを再生するため、
        // タブバーをクリアする
        private void tbhSpeechText_SelectionChangedSpeechText(object sender, EventArgs e)
        {
            // Only a non-empty selection resets the bar, because playback then covers just the
            // selection; clearing the selection leaves the bar as it is.
            if (tbhSpeechText.SelectionLength > 0)
            {
                SoundPlayCmp.TimeBarReset(false);
            }
        }

        /// <summary>
        /// Renders the text to the temp file before the player plays it, and sets e.Continue to
        /// false to report any failure back to SoundPlayCmp. On success the other controls are
        /// locked, and they stay locked until SoundPlayCmp_SoundStop unlocks them and deletes the
        /// file.
        /// </summary>
        private void SoundPlayCmp_PlayClick(object sender, PlayEventArgs e)
        {
            // 文章がブランクでない
            if (!string.IsNullOrEmpty(this.tbhSpeechText.SpeechText) && !this.tbhSpeechText.SpeechText.IsOnlySpaceAndLineEnd())
            {
                this.Cursor = Cursors.WaitCursor;

                string SpeechText;

                // テキスト選択あり
                if (this.tbhSpeechText.SelectionLength != 0)
                {
                    // 選択された文章を音声作成
                    SpeechText = VCLogic.InsertTag(this.tbhSpeechText.SpeechText, this.tbhSpeechText.CursorIndex, this.tbhSpeechText.SelectionLength);
                    // Selection playback tags only the span that starts at CursorIndex and also
                    // resets the time bar; whole-text playback keeps the bar.
                    SoundPlayCmp.PlayMode = CSoundPlayCmp.PLAY_MODE.PLAY_MODE_SELECTED;
                    SoundPlayCmp.TimeBarReset(false);
                }
                // テキスト選択なし
                else
                {
                    // ファイル書き込み用再生データ作成
                    SpeechText = VCLogic.InsertTag(this.tbhSpeechText.SpeechText);
                    SoundPlayCmp.PlayMode = CSoundPlayCmp.PLAY_MODE.PLAY_MODE_ALL;
                }

                // 音声作成
                if (!VCLogic.CreateVoiceToRawFile(SpeechText, CDefines.TempVoiceFile, this.Format))
                {
                    this.Cursor = Cursors.Default;

                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, VCLogic.ErrorMessage, this.Text);
                    e.Continue = false;
                    // Failure paths after a synthesis attempt call SetControlActive so the form is
                    // usable again; the blank-text path changes no enable state.
                    this.SetControlActive();
                }
                else
                {
                    // 最大長以下かどうか
                    FileStream fStreamCreateVoice = new FileStream(CDefines.TempVoiceFile, FileMode.Open);

                    long nMaxRecLeng = 0;
                    if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                    {
                        nMaxRecLeng = CCommonLogic.GetMaxRecordLength(Program._BosaiMode, this.BLogic.BosaiInfo.TotalRecordTime * (uint)CWaveHeader.Frequency.F8, this.BLogic.BosaiInfo.RecordNum);
                    }
                    else
                    {
                        nMaxRecLeng = CCommonLogic.GetMaxRecordLength(Program._BosaiMode, 144000000, 20);
                    }

                    // Uses the same limit as btnChannelSave_Click. When the size fits, the file
                    // stays in place for the player.
                    if (fStreamCreateVoice.Length > nMaxRecLeng)
                    {
                        this.Cursor = Cursors.Default;

                        int nMaxRecTime = 0;
                        if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                        {
                            nMaxRecTime = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, this.BLogic.BosaiInfo.TotalRecordTime * (uint)CWaveHeader.Frequency.F8, this.BLogic.BosaiInfo.RecordNum);
                        }
                        else
                        {
                            nMaxRecTime = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, 144000000, 20);
                        }

                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_MaxLengthError, nMaxRecTime.GetMaxRecordTimeMessage(), this.Text);
                        e.Continue = false;
                        this.SetControlActive();
                    }
                    // 再生可能
                    else
                    {
                        // コントロールを非アクティブに設定
                        this.SetControlNonActive();
                    }

                    fStreamCreateVoice.Close();
                    fStreamCreateVoice.Dispose();
                }

                this.Cursor = Cursors.Default;
            }
            else
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text);
                e.Continue = false;
            }
        }

        /// <summary>
        /// Runs when playback stops: removes the temp render if it exists and re-enables the
        /// controls locked in SoundPlayCmp_PlayClick.
        /// </summary>
        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            if (File.Exists(CDefines.TempVoiceFile))
            {
                File.Delete(CDefines.TempVoiceFile);
            }

            // コントロールをアクティブに設定
            SetControlActive();
        }

        /// <summary>
        /// Opens the sentence picker in Select mode. On OK it replaces the text, OldSentence and
        /// tag list with the selection and redraws. ChannelSpeechText is not changed, so the loaded
        /// text can count as an edit when the channel changes.
        /// </summary>
        private void btnReadSentence_Click(object sender, EventArgs e)
        {
            frmSentenceSelect SelectFrm = new frmSentenceSelect();
            SelectFrm.Mode = frmSentenceSelect.ViewMode.Select;
            SelectFrm.ShowDialog();

            if (SelectFrm.DialogResult == DialogResult.OK)
            {
                tbhSpeechText.SpeechText = SelectFrm.SelectedSentenceText;
                this.VCLogic.OldSentence = SelectFrm.SelectedSentenceText;
                // The picked tag list is assigned, not merged, so it replaces every tag of the
                // previous text.
                VCLogic.VtmlTagList = SelectFrm.SelectedSentenceTag;
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // カーソルを先頭ラインに設定
                tbhSpeechText.CursorSetTopLine();
                SoundPlayCmp.TimeBarReset(false);
            }

            SelectFrm.Dispose();
        }

        /// <summary>
        /// Same flow as btnReadSentence_Click, but the picker opens in Template mode.
        /// </summary>
        private void btnReadTemplate_Click(object sender, EventArgs e)
        {
            frmSentenceSelect SelectFrm = new frmSentenceSelect();
            SelectFrm.Mode = frmSentenceSelect.ViewMode.Template;
            SelectFrm.ShowDialog();

            if (SelectFrm.DialogResult == DialogResult.OK)
            {
                tbhSpeechText.SpeechText = SelectFrm.SelectedSentenceText;
                this.VCLogic.OldSentence = SelectFrm.SelectedSentenceText;
                VCLogic.VtmlTagList = SelectFrm.SelectedSentenceTag;
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                // カーソルを先頭ラインに設定
                tbhSpeechText.CursorSetTopLine();
                SoundPlayCmp.TimeBarReset(false);
            }

            SelectFrm.Dispose();
        }

        /// <summary>
        /// Saves the text and tags under a user-given title in CDefines.SentenceFile. An unreadable
        /// file is reported and recreated before the write. If WriteUserSentence returns false, the
        /// SentenceMax message is shown and frmSentenceSelect opens with the title, text and tags;
        /// only the success path calls SaveFile here.
        /// </summary>
        private void btnSaveSentence_Click(object sender, EventArgs e)
        {
            // 文章がブランクでない
            if (!string.IsNullOrEmpty(this.tbhSpeechText.SpeechText) && !this.tbhSpeechText.SpeechText.IsOnlySpaceAndLineEnd())
            {
                var SaveTitle = new frmSentenceTitle();
                if (SaveTitle.ShowDialog() == DialogResult.OK)
                {
                    var SentenceLogic = new CSentenceFileLogic();

                    if (!SentenceLogic.OpenSentenceFile(CDefines.SentenceFile))
                    {
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, SentenceLogic.ErrorMessage, this.Text);
                        // 新規で文章ファイルを作成
                        SentenceLogic.CreateNewFile(CDefines.SentenceFile);
                    }

                    if (!SentenceLogic.WriteUserSentence(SaveTitle.SentenceTitle, tbhSpeechText.SpeechText, VCLogic.VtmlTagList))
                    {
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceMax, this.Text);
                        frmSentenceSelect RegFrm = new frmSentenceSelect(SaveTitle.SentenceTitle ,this.tbhSpeechText.SpeechText , VCLogic.VtmlTagList);
                        RegFrm.ShowDialog();
                        RegFrm.Dispose();
                    }
                    else
                    {
                        SentenceLogic.SaveFile(CDefines.SentenceFile);
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceSave, this.Text);
                    }
                }

                SaveTitle.Dispose();
            }
            else
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_TextNullError, this.Text);
            }
        }

        /// <summary>
        /// The settings dialog works on VCLogic.SetTbl. If it reports Updated, the pause times are
        /// recomputed and the bar reset, since GetPauseLength reads its lengths from that table.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmVoiceCreateSetting SettingFrm = new frmVoiceCreateSetting();
            SettingFrm.SetTbl = VCLogic.SetTbl;
            SettingFrm.Owner = this;
            SettingFrm.ShowDialog();
            if (SettingFrm.Updated)
            {
                this.VCLogic.UpdatePauseTime();
                SoundPlayCmp.TimeBarReset(false);
            }
            SettingFrm.Dispose();
        }

        /// <summary>
        /// After the dictionary dialog reports an update, the user dictionary is unloaded and
        /// loaded again, and each failure is reported. A failed load deletes the dictionary file,
        /// as at startup.
        /// </summary>
        private void btnDictionary_Click(object sender, EventArgs e)
        {
            //辞書.txt更新時辞書をunload→load

            frmDictionary DicFrm = new frmDictionary(VCLogic, this.Talker, this.Format);
            DicFrm.ShowDialog();
            if (DicFrm.Updated)
            {
                if (!VCLogic.UnloadUserDictionary())
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, VCLogic.ErrorMessage, this.Text);
                }

                if (!VCLogic.LoadUserDictionary())
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, VCLogic.ErrorMessage, this.Text);
                    if (File.Exists(CDefines.DictionaryFile))
                    {
                        File.Delete(CDefines.DictionaryFile);
                    }
                }
                SoundPlayCmp.TimeBarReset(false);
            }
            DicFrm.Dispose();
        }

        /// <summary>
        /// 音声合成設定登録
        /// </summary>
        public void VoiceCreateSettingWrite()
        {
            // A write failure is reported but does not stop the method.
            if (!VCLogic.WriteSetting())
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateSettingWriteError, VCLogic.ErrorMessage, this.Text);
            }

            // Voice parameters are reapplied even when the write failed.
            VCLogic.SetVoiceTextParam(this.Talker);
        }

        /// <summary>
        /// Maps a cmbAccent index to a level in the combo's order, from 強い at 0 to 弱い at 4. Any
        /// other index, including -1 for no selection, gives Standard.
        /// </summary>
        private CTagListElement.AccentLevel GetAccentLevel(int cmbIndex)
        {
            switch (cmbIndex)
            {
                case 0:
                    return CTagListElement.AccentLevel.Strongest;

                case 1:
                    return CTagListElement.AccentLevel.Stronger;

                case 2:
                    return CTagListElement.AccentLevel.Standard;

                case 3:
                    return CTagListElement.AccentLevel.Weeker;

                case 4:
                    return CTagListElement.AccentLevel.Weekest;

                default:
                    return CTagListElement.AccentLevel.Standard;
            }
        }

        /// <summary>
        /// Returns the pause length from VCLogic.SetTbl for 大, 中 and 小 (indexes 0 to 2), and 0 for
        /// 削除 or any other index. First throws if the key is missing and int.Parse throws on a
        /// non-numeric value, so the table must hold PouseLong, PouseMiddle and PouseShort as
        /// integers.
        /// </summary>
        private int GetPauseLength(int cmbIndex)
        {
            switch (cmbIndex)
            {
                // ポーズ長1
                case 0:
                    return int.Parse(VCLogic.SetTbl.Where(x => x.KeyName == "PouseLong")
                        .Select(x => x.KeyValue).First());

                // ポーズ長2
                case 1:
                    return int.Parse(VCLogic.SetTbl.Where(x => x.KeyName == "PouseMiddle")
                        .Select(x => x.KeyValue).First());

                // ポーズ長3
                case 2:
                    return int.Parse(VCLogic.SetTbl.Where(x => x.KeyName == "PouseShort")
                        .Select(x => x.KeyValue).First());

                // ポーズなし
                case 3:
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Locks editing, loading, saving, assigning and channel selection while a preview plays;
        /// SetControlActive must re-enable exactly the same set.
        /// </summary>
        private void SetControlNonActive()
        {
            this.SoundMenu.Enabled = false;
            this.dgvChannel.Enabled = false;
            this.btnReadSentence.Enabled = false;
            this.btnReadTemplate.Enabled = false;
            this.btnSaveSentence.Enabled = false;
            this.btnChannelSave.Enabled = false;
            this.btnSetting.Enabled = false;
            this.btnDictionary.Enabled = false;
            this.cmbAccent.Enabled = false;
            this.cmbPause.Enabled = false;
            this.cmbChannel.Enabled = false;
            this.tbhSpeechText.EditEnable = false;

            this.btnSend.Enabled = false;
        }

        /// <summary>
        /// Mirror of SetControlNonActive. Keep the two lists identical, or a control stays disabled
        /// after playback.
        /// </summary>
        private void SetControlActive()
        {
            this.SoundMenu.Enabled = true;
            this.dgvChannel.Enabled = true;
            this.btnReadSentence.Enabled = true;
            this.btnReadTemplate.Enabled = true;
            this.btnSaveSentence.Enabled = true;
            this.btnChannelSave.Enabled = true;
            this.btnSetting.Enabled = true;
            this.btnDictionary.Enabled = true;
            this.cmbAccent.Enabled = true;
            this.cmbPause.Enabled = true;
            this.cmbChannel.Enabled = true;
            this.tbhSpeechText.EditEnable = true;

            this.btnSend.Enabled = true;
        }
    }
}
