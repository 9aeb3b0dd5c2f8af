using System;
using System.Windows.Forms;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 保存する文章のタイトル入力
    /// </summary>
    public class frmSentenceTitle : Form
    {
        private Label labTitle;
        private TextBox txtTitle;
        private Button btnOK;
        private Button btnCancel;

        public frmSentenceTitle()
        {
            this.labTitle = new Label();
            this.txtTitle = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labTitle.AutoSize = true;
            this.labTitle.Location = new System.Drawing.Point(12, 15);
            this.labTitle.Text = "タイトル：";
            this.txtTitle.Location = new System.Drawing.Point(80, 12);
            this.txtTitle.MaxLength = 20;
            this.txtTitle.Size = new System.Drawing.Size(220, 19);
            this.btnOK.Location = new System.Drawing.Point(144, 45);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 45);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "キャンセル";
            this.ClientSize = new System.Drawing.Size(314, 80);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文章保存";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 入力されたタイトル
        public string SentenceTitle
        {
            get { return txtTitle.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string dummy = "";
            if (CCommonLogic.ContainSpecialChar(txtTitle.Text, ref dummy))
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceTitleInputError, this.Text);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
