using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp.Control
{
    /// <summary>
    /// 音声画面の機能切替メニュー（上部タブ）
    /// </summary>
    public class CSoundMenu : UserControl
    {
        /// <summary>
        /// メニューの機能
        /// </summary>
        public enum SoundFunc
        {
            Func_VoiceCreate,
            Func_Record,
            Func_SoundImport,
            Func_LevelControl,
            Func_Mixing,
            Func_ChannelDelete,
            Func_Exit
        }

        // 機能ボタン（SoundFunc の順）
        private Button[] FuncButtons;
        private Button btnExit;
        private SoundFunc _SelectedButton = SoundFunc.Func_VoiceCreate;

        /// <summary>
        /// 機能ボタンが押された（sender:押された機能）
        /// </summary>
        public event EventHandler SoundFuncClick;

        public CSoundMenu()
        {
            FuncButtons = new Button[] { new Button(), new Button(), new Button(), new Button(), new Button(), new Button() };
            this.SuspendLayout();
            for (int i = 0; i < FuncButtons.Length; i++)
            {
                FuncButtons[i].FlatStyle = FlatStyle.Flat;
                FuncButtons[i].FlatAppearance.BorderSize = 0;
                FuncButtons[i].BackgroundImageLayout = ImageLayout.Stretch;
                FuncButtons[i].Location = new Point(i * 95, 0);
                FuncButtons[i].Size = new Size(95, 32);
                FuncButtons[i].Tag = (SoundFunc)i;
                FuncButtons[i].Text = GetName((SoundFunc)i);
                FuncButtons[i].Click += new EventHandler(this.FuncButton_Click);
                FuncButtons[i].MouseEnter += new EventHandler(this.FuncButton_MouseEnter);
                FuncButtons[i].MouseLeave += new EventHandler(this.FuncButton_MouseLeave);
                this.Controls.Add(FuncButtons[i]);
            }
            btnExit = new Button();
            btnExit.Location = new Point(FuncButtons.Length * 95 + 5, 4);
            btnExit.Size = new Size(60, 24);
            btnExit.Text = "戻る";
            btnExit.Tag = SoundFunc.Func_Exit;
            btnExit.Click += new EventHandler(this.FuncButton_Click);
            this.Controls.Add(btnExit);
            this.Size = new Size(FuncButtons.Length * 95 + 65, 32);
            this.ResumeLayout(false);
            ShowButtons();
        }

        /// <summary>
        /// 表示中の機能
        /// </summary>
        public SoundFunc SelectedButton
        {
            get { return _SelectedButton; }
            set
            {
                _SelectedButton = value;
                ShowButtons();
            }
        }

        // ボタン画像（通常:無印、マウスオーバー:02、選択中:03）
        private static string GetName(SoundFunc func)
        {
            switch (func)
            {
                case SoundFunc.Func_VoiceCreate: return "音声合成";
                case SoundFunc.Func_Record: return "録音再生";
                case SoundFunc.Func_SoundImport: return "音声取込";
                case SoundFunc.Func_LevelControl: return "音量調整";
                case SoundFunc.Func_Mixing: return "ミキシング";
                case SoundFunc.Func_ChannelDelete: return "割付削除";
            }
            return "";
        }

        private Image GetImage(SoundFunc func, int kind)
        {
            return (Image)Properties.Resources.ResourceManager.GetObject("TS500上部タブ_メッセージ編集_" + GetName(func) + (kind == 0 ? "" : "0" + kind.ToString()), Properties.Resources.Culture);
        }

        private void ShowButtons()
        {
            foreach (Button btn in FuncButtons)
            {
                btn.BackgroundImage = GetImage((SoundFunc)btn.Tag, ((SoundFunc)btn.Tag == _SelectedButton) ? 3 : 0);
            }
        }

        private void FuncButton_Click(object sender, EventArgs e)
        {
            SoundFunc func = (SoundFunc)((Button)sender).Tag;

            // 表示中の機能は何もしない
            if (func != SoundFunc.Func_Exit && func == _SelectedButton)
                return;

            if (SoundFuncClick != null)
                SoundFuncClick(func, e);
        }

        private void FuncButton_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if ((SoundFunc)btn.Tag != _SelectedButton)
                btn.BackgroundImage = GetImage((SoundFunc)btn.Tag, 2);
        }

        private void FuncButton_MouseLeave(object sender, EventArgs e)
        {
            ShowButtons();
        }
    }
}
