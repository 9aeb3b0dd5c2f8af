/*
 * Works as a menu that opens sound-function screens as modal dialogs and then moves from one
 * screen to the next by the NextForm value each screen leaves behind when it closes.
 * Program._NewSet picks the mode: when it is set, the menu is shown as a wizard step whose 戻る and
 * 次へ buttons end the application with exit code 1 or 2. When it is not set, the form stays out of
 * view, and frmMessageEdit_Shown opens the voice creation screen at once and keeps the chain going
 * until a screen asks to exit. NextForm, SelectedChannelIndex and ShowTopChannelIndex are the
 * state the screens share: each is read back after a dialog closes and used to open the next one.
 * In BOSAI_GUIDE and EMERGENCY_GUIDE modes, one CBosaiLogic is created and handed by ref to every
 * screen in the chain.
 */
using System;
using System.Windows.Forms;

using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

namespace SoundApp
{
    public partial class frmMessageEdit : frmWizardBase
    {
        // ボタンが表示する次の画面
        public Control.CSoundMenu.SoundFunc NextForm;

        // 表示している割付番号
        public int SelectedChannelIndex;

        // 一覧の一番上の割付番号
        public int ShowTopChannelIndex;

        // 防災ロジック
        public CBosaiLogic BLogic;

        /// <summary>
        /// Builds the controls first, because the rest of the constructor sets properties on a form
        /// whose layout must already exist. The new-set branch also unsubscribes
        /// frmBase_FormClosing, so frmMessageEdit_FormClosing is left to decide whether closing
        /// needs the end-of-application confirmation.
        /// </summary>
        public frmMessageEdit()
        {
            InitializeComponent();

            // 新規作成のみ使用
            if (Program._NewSet)
            {
                // Exit code 0 marks a close that came neither from 戻る nor from 次へ.
                // frmMessageEdit_FormClosing asks for confirmation only while the code is still 0
                // and the form is visible.
                WizardNum = 5;
                WizardPosition = 4;

                // 終了コードの設定
                Environment.ExitCode = 0; 

                // クローズ処理独自
                this.FormClosing -= new FormClosingEventHandler(this.frmBase_FormClosing); 
            }
            else
            {
                // Outside new-set mode the menu is hidden, minimized and kept off the taskbar, so
                // only the dialogs that frmMessageEdit_Shown opens are seen.
                Visible = false;
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
            }

            // Starts with the first channel selected; the Shown handler and every button later
            // overwrite this with what the closed screen reports.
            SelectedChannelIndex = 0;
        }

        // 画面を開いた直後、すぐに画面を開く
        private void frmMessageEdit_Shown(object sender, EventArgs e)
        {
            // In new-set mode nothing opens here, and the visible menu waits for a button click
            // instead.
            if (Program._NewSet == false)
            {
                // 防災ロジックを選択肢に引き継ぐ
                if ((Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE) ||
                    (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE))
                {
                    // A new CBosaiLogic is created and passed by ref into frmVoiceCreate and then
                    // into OpenNextForm(ref). Because each step passes the BLogic field itself, a
                    // screen constructor that reassigns its argument updates the field, and later
                    // screens get the new object.
                    BLogic = new CBosaiLogic();
                    // 音声合成 
                    using (frmVoiceCreate f = new frmVoiceCreate(ref BLogic))
                    {
                        // The first screen always opens with selection and scroll at 0. ShowDialog
                        // blocks until it closes, and its results must be read before f.Dispose().
                        f.PreSelectedChannelIndex = 0;
                        f.ShowTopChannelIndex = 0;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();

                        // Continues the chain from whatever screen the voice creation screen
                        // chose, with the same BLogic variable.
                        OpenNextForm(ref BLogic);
                    }
                }
                else
                {
                    // 音声合成 
                    using (frmVoiceCreate f = new frmVoiceCreate())
                    {
                        // Same sequence as the bosai branch, but the screens are built without a
                        // CBosaiLogic, and the chain goes through the parameterless OpenNextForm.
                        f.PreSelectedChannelIndex = 0;
                        f.ShowTopChannelIndex = 0;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();

                        OpenNextForm();
                    }
                }
            }
        }

        #region "ボタンイベント"

        // 音声合成 
        private void btnVoiceCreate_Click(object sender, EventArgs e)
        {
            // The menu is hidden while the screen runs. It becomes visible again only when the
            // chain reaches Func_Exit in OpenNextForm. Button clicks always start at channel 0 and
            // never pass BLogic, whatever the bosai mode.
            using (frmVoiceCreate f = new frmVoiceCreate())
            {
                // Hidden before ShowDialog so the menu is not seen behind the dialog. The form is
                // still passed as the dialog's owner.
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // 録音再生
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Same flow for the recording screen. For example, if it closes with NextForm =
            // Func_Mixing, selected index 3 and top index 2, OpenNextForm opens frmMixing with
            // PreSelectedChannelIndex 3 and ShowTopChannelIndex 2.
            using (frmRecord f = new frmRecord())
            {
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // 音声取込
        private void btnSoundImport_Click(object sender, EventArgs e)
        {
            // Same flow for the sound import screen; its chosen next screen and list position pass
            // into OpenNextForm.
            using (frmSoundImport f = new frmSoundImport())
            {
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // ミキシング
        private void btnMixing_Click(object sender, EventArgs e)
        {
            // Same flow for the mixing screen. In the designer layout btnMixing starts hidden and
            // sits at the same location as btnSoundImport.
            using (frmMixing f = new frmMixing())
            {
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // 音量調整
        private void btnLevelControl_Click(object sender, EventArgs e)
        {
            // Same flow for the level control screen. btnLevelControl starts hidden and shares its
            // designer location with btnChannelDelete.
            using (frmLevelControl f = new frmLevelControl())
            {
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // 割付削除
        private void btnChannelDelete_Click(object sender, EventArgs e)
        {
            // Same flow for the channel delete screen; it too starts from channel 0 and top row 0.
            using (frmChannelDelete f = new frmChannelDelete())
            {
                Visible = false;

                f.PreSelectedChannelIndex = 0;
                f.ShowTopChannelIndex = 0;
                f.ShowDialog(this);

                // 次の画面
                NextForm = f.NextForm;

                // 選択状態を維持する
                SelectedChannelIndex = f.GetSelectedIndex();
                ShowTopChannelIndex = f.ShowTopChannelIndex;

                f.Dispose();

                OpenNextForm();
            }
        }

        // 戻る
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // A non-zero code also makes frmMessageEdit_FormClosing skip the confirmation when
            // Application.Exit closes this form.
            Environment.ExitCode = 1; // 「戻る」処理
            Application.Exit();
        }

        // 次へ
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Code 2 tells the process that started the application that 次へ was chosen. As with
            // 戻る, the closing confirmation is skipped because the code is no longer 0.
            Environment.ExitCode = 2; // 「次へ」処理
            Application.Exit();
        }

        #endregion

        #region "マウスオーバー"

        // 音声合成
        private void btnVoiceCreate_MouseEnter(object sender, EventArgs e)
        {
            // Each button shows its 02 image while the pointer is over it, and its MouseLeave
            // handler puts back the image set in the designer. Renaming a resource means changing
            // both handlers of the pair.
            btnVoiceCreate.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音声合成02;
        }

        private void btnVoiceCreate_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same image InitializeComponent assigned, so the button looks as it did
            // before the hover.
            btnVoiceCreate.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音声合成;
        }

        // 録音再生
        private void btnRecord_MouseEnter(object sender, EventArgs e)
        {
            btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_録音再生02;
        }

        private void btnRecord_MouseLeave(object sender, EventArgs e)
        {
            btnRecord.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_録音再生;
        }

        // 音声取込
        private void btnSoundImport_MouseEnter(object sender, EventArgs e)
        {
            btnSoundImport.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音声取込02;
        }

        private void btnSoundImport_MouseLeave(object sender, EventArgs e)
        {
            btnSoundImport.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音声取込;
        }

        // ミキシング
        private void btnMixing_MouseEnter(object sender, EventArgs e)
        {
            // Hover images for btnMixing only show if something makes the button visible, since
            // the designer sets Visible = false.
            btnMixing.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_ミキシング02;
        }

        private void btnMixing_MouseLeave(object sender, EventArgs e)
        {
            btnMixing.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_ミキシング;
        }

        // 音量調整
        private void btnLevelControl_MouseEnter(object sender, EventArgs e)
        {
            btnLevelControl.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音量調整02;
        }

        private void btnLevelControl_MouseLeave(object sender, EventArgs e)
        {
            btnLevelControl.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_音量調整;
        }

        // 割付削除
        private void btnChannelDelete_MouseEnter(object sender, EventArgs e)
        {
            btnChannelDelete.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_割付削除02;
        }

        private void btnChannelDelete_MouseLeave(object sender, EventArgs e)
        {
            btnChannelDelete.BackgroundImage = Properties.Resources.TS500メッセージ編集アイコン_割付削除;
        }

        #endregion

        #region "処理"

        // このフォームをクローズする際の処理
        private void frmMessageEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 新規作成時のみ使用
            if (Program._NewSet)
            {
                // 確認別ウィンドウ表示時終了ボタン基板側起動時対応
                if (Environment.ExitCode == 0)
                {
                    // 自フォーム表示
                    if (Visible == true)
                    {
                        // 終了処理の確認
                        if (SoundLogic.CMessageDialog.ShowMessageDialog(SoundLogic.CMessageDialog.DialogMessage.EndApplication, this.Text) == DialogResult.No) e.Cancel = true;
                    }
                }
            }
        }

        // フォームを開く
        private void OpenNextForm()
        {
            // Runs the screen named by NextForm with the carried selection and scroll. It stores
            // that screen's results and then calls itself at the end, so the chain goes on until a
            // screen returns Func_Exit or an unlisted value. For example, voice creation returns
            // Func_Record with selected 5 and top 3, so frmRecord opens at 5/3. If frmRecord then
            // returns Func_Exit, the method returns.
            switch (NextForm)
            {
                // 次へ(音声合成) 
                case Control.CSoundMenu.SoundFunc.Func_VoiceCreate:
                    using (frmVoiceCreate f = new frmVoiceCreate())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(録音再生)
                case Control.CSoundMenu.SoundFunc.Func_Record:
                    using (frmRecord f = new frmRecord())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(音声取込)
                case Control.CSoundMenu.SoundFunc.Func_SoundImport:
                    using (frmSoundImport f = new frmSoundImport())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(音量調整)
                case Control.CSoundMenu.SoundFunc.Func_LevelControl:
                    using (frmLevelControl f = new frmLevelControl())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(ミキシング)
                case Control.CSoundMenu.SoundFunc.Func_Mixing:
                    using (frmMixing f = new frmMixing())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(割付削除)
                case Control.CSoundMenu.SoundFunc.Func_ChannelDelete:
                    using (frmChannelDelete f = new frmChannelDelete())
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 戻る決定時
                case Control.CSoundMenu.SoundFunc.Func_Exit:
                    // In new-set mode, a button click hid the menu, so it is shown again for the
                    // next choice. Otherwise the hidden menu has nothing to show, and the
                    // application ends.
                    if (Program._NewSet)
                    {
                        Visible = true;
                    }
                    else
                    {
                        Application.Exit();
                    }
                    return;

                // Any value not listed above ends the application, even in new-set mode, and
                // Environment.ExitCode is left as it was.
                default:
                    Application.Exit();
                    return;
            }

            // Each screen adds one level of recursion, so a long session of moving between screens
            // deepens the call stack until a return path is reached.
            OpenNextForm();
        }

        // フォームを開く
        private void OpenNextForm(ref CBosaiLogic blogic)
        {
            // Same chain as the parameterless OpenNextForm, but each screen is built with ref
            // blogic. Its only caller is frmMessageEdit_Shown, which runs it only when
            // Program._NewSet is false.
            switch (NextForm)
            {
                // 次へ(音声合成) 
                case Control.CSoundMenu.SoundFunc.Func_VoiceCreate:
                    // Passes the caller's variable itself, not a copy of the reference, so a
                    // reassignment inside a screen constructor is seen by later screens and by
                    // BLogic.
                    using (frmVoiceCreate f = new frmVoiceCreate(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(録音再生)
                case Control.CSoundMenu.SoundFunc.Func_Record:
                    using (frmRecord f = new frmRecord(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(音声取込)
                case Control.CSoundMenu.SoundFunc.Func_SoundImport:
                    using (frmSoundImport f = new frmSoundImport(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(音量調整)
                case Control.CSoundMenu.SoundFunc.Func_LevelControl:
                    using (frmLevelControl f = new frmLevelControl(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(ミキシング)
                case Control.CSoundMenu.SoundFunc.Func_Mixing:
                    using (frmMixing f = new frmMixing(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 次へ(割付削除)
                case Control.CSoundMenu.SoundFunc.Func_ChannelDelete:
                    using (frmChannelDelete f = new frmChannelDelete(ref blogic))
                    {
                        f.PreSelectedChannelIndex = SelectedChannelIndex;
                        f.ShowTopChannelIndex = ShowTopChannelIndex;
                        f.ShowDialog(this);

                        // 次の画面
                        NextForm = f.NextForm;

                        // 選択状態を維持する
                        SelectedChannelIndex = f.GetSelectedIndex();
                        ShowTopChannelIndex = f.ShowTopChannelIndex;

                        f.Dispose();
                    }
                    break;

                // 戻る決定時
                case Control.CSoundMenu.SoundFunc.Func_Exit:
                    // Kept in step with the parameterless overload: show the menu in new-set mode,
                    // otherwise end the application.
                    if (Program._NewSet)
                    {
                        Visible = true;
                    }
                    else
                    {
                        Application.Exit();
                    }
                    return;

                // An unlisted NextForm ends the application here as well.
                default:
                    Application.Exit();
                    return;
            }

            // Recurses with the same ref argument, so every screen in the chain works with one
            // CBosaiLogic variable.
            OpenNextForm(ref blogic);
        }

        #endregion

    }
}
