using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 文章一覧／テンプレートの選択（保存件数が上限のときは上書きする文章の選択）
    /// </summary>
    public class frmSentenceSelect : Form
    {
        public enum ViewMode
        {
            Select,
            Template
        }

        // 表示する一覧
        public ViewMode Mode = ViewMode.Select;

        // 選択された文章とタグ
        public string SelectedSentenceText = "";
        public CTagList SelectedSentenceTag = new CTagList();

        // 上書き登録する文章（上書きモードのみ）
        private bool OverWriteMode = false;
        private string OverWriteTitle;
        private string OverWriteText;
        private CTagList OverWriteTag;

        private CSentenceFileLogic SentenceLogic = new CSentenceFileLogic();
        private List<CSentenceFileLogic.VoiceSentence> Sentences = new List<CSentenceFileLogic.VoiceSentence>();

        private ListBox lstSentence;
        private TextBox txtSentence;
        private Button btnOK;
        private Button btnDelete;
        private Button btnCancel;

        public frmSentenceSelect()
        {
            InitializeComponent();
        }

        // 上書きする文章を選択する
        public frmSentenceSelect(string title, string text, CTagList tag)
            : this()
        {
            OverWriteMode = true;
            OverWriteTitle = title;
            OverWriteText = text;
            OverWriteTag = tag;
            btnOK.Text = "上書き";
        }

        private void InitializeComponent()
        {
            this.lstSentence = new ListBox();
            this.txtSentence = new TextBox();
            this.btnOK = new Button();
            this.btnDelete = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstSentence.Location = new System.Drawing.Point(12, 12);
            this.lstSentence.Size = new System.Drawing.Size(200, 300);
            this.lstSentence.SelectedIndexChanged += new EventHandler(this.lstSentence_SelectedIndexChanged);
            this.lstSentence.DoubleClick += new EventHandler(this.btnOK_Click);
            this.txtSentence.Location = new System.Drawing.Point(222, 12);
            this.txtSentence.Multiline = true;
            this.txtSentence.ReadOnly = true;
            this.txtSentence.ScrollBars = ScrollBars.Vertical;
            this.txtSentence.Size = new System.Drawing.Size(350, 300);
            this.btnOK.Location = new System.Drawing.Point(335, 325);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "選択";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnDelete.Location = new System.Drawing.Point(416, 325);
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 325);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "キャンセル";
            this.ClientSize = new System.Drawing.Size(584, 360);
            this.Controls.Add(this.lstSentence);
            this.Controls.Add(this.txtSentence);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文章一覧";
            this.Load += new EventHandler(this.frmSentenceSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSentenceSelect_Load(object sender, EventArgs e)
        {
            if (Mode == ViewMode.Template)
                this.Text = "テンプレート";
            btnDelete.Visible = (Mode == ViewMode.Select && !OverWriteMode);

            if (!SentenceLogic.OpenSentenceFile(CDefines.SentenceFile))
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, SentenceLogic.ErrorMessage, this.Text);
                // 新規で文章ファイルを作成
                SentenceLogic.CreateNewFile(CDefines.SentenceFile);
            }
            ShowSentenceList();
        }

        // 一覧表示
        private void ShowSentenceList()
        {
            Sentences.Clear();
            bool ret;
            if (Mode == ViewMode.Template)
            {
                for (int i = 0; i < CDefines.TemplateSentenceNum; i++)
                    Sentences.Add(new CSentenceFileLogic.VoiceSentence());
                ret = SentenceLogic.ReadTemplateText(ref Sentences);
            }
            else
            {
                for (int i = 0; i < CDefines.UserSentenceNum; i++)
                    Sentences.Add(new CSentenceFileLogic.VoiceSentence());
                ret = SentenceLogic.ReadUserSentenceText(ref Sentences);
            }
            if (!ret)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, SentenceLogic.ErrorMessage, this.Text);
            Sentences.RemoveAll(x => x.Title == null);

            lstSentence.Items.Clear();
            for (int i = 0; i < Sentences.Count; i++)
                lstSentence.Items.Add(string.Format("{0,3} {1}", i + 1, Sentences[i].Title));
            txtSentence.Text = "";
        }

        private void lstSentence_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSentence.SelectedIndex >= 0)
                txtSentence.Text = Sentences[lstSentence.SelectedIndex].Text.Replace("\n", "\r\n");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int index = lstSentence.SelectedIndex;
            if (index < 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_NotSelected, this.Text);
                return;
            }

            if (OverWriteMode)
            {
                // 選択した文章に上書き保存
                SentenceLogic.OverWriteUserSentence(index, OverWriteTitle, OverWriteText, OverWriteTag);
                SentenceLogic.SaveFile(CDefines.SentenceFile);
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceSave, this.Text);
            }
            else
            {
                SelectedSentenceText = Sentences[index].Text.Replace("\n", "\r\n");
                SelectedSentenceTag = new CTagList();
                if (Mode == ViewMode.Template)
                    SentenceLogic.ReadTemplateTag(index, ref SelectedSentenceTag);
                else
                    SentenceLogic.ReadUserSentenceTag(index, ref SelectedSentenceTag);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = lstSentence.SelectedIndex;
            if (index < 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_NotSelected, this.Text);
                return;
            }
            SentenceLogic.DeleteUserSentence(index + 1);
            SentenceLogic.UpdateUserSentenceIndex();
            SentenceLogic.SaveFile(CDefines.SentenceFile);
            ShowSentenceList();
        }
    }
}
