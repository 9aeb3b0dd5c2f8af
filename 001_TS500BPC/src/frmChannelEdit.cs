using System;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Share;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
    /// <summary>
    /// メッセージチャンネル名の編集画面
    /// </summary>
    public class frmChannelEdit : frmScheduleBase
    {
        /// <summary>
        /// チャンネル情報
        /// </summary>
        private CChannelLogic _ChannelLogic = new CChannelLogic();

        public frmChannelEdit()
        {
            InitializeComponent();

            this.WizardVisible = false;
        }

        #region イベント処理
        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmChannelEdit_Load(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                if (!_ChannelLogic.ReadChannelForSchedule(ProgramBase._stInitSelect.ActMode))
                {
                    Utility.ShowErrorMessageBox(_ChannelLogic.ErrorMessage, this.Text);
                    return;
                }

                // 停止(チャンネル0)は名前を変更しない
                foreach (var message in _ChannelLogic.MesTbl.Where(x => x.MessageChannelId != Const.MESSAGE_CHANNEL_ID_STOP))
                {
                    this.dgvChannel.Rows.Add(message.MessageChannelId, message.MessageChannelName);
                }
            });
        }

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                this.dgvChannel.EndEdit();

                foreach (DataGridViewRow row in this.dgvChannel.Rows)
                {
                    string name = Convert.ToString(row.Cells[this.colName.Index].Value);
                    string message = string.Empty;
                    if (!ProgramBase.LengthCheck("メッセージ名", name, 10, ref message))
                    {
                        Utility.ShowExclamationMessageBox(message, this.Text);
                        this.dgvChannel.CurrentCell = row.Cells[this.colName.Index];
                        return;
                    }

                    _ChannelLogic.UpdateChannelList((int)row.Cells[this.colChannel.Index].Value, name);
                }

                if (!_ChannelLogic.WriteChannel())
                {
                    Utility.ShowErrorMessageBox(_ChannelLogic.ErrorMessage, this.Text);
                    return;
                }

                Close();
            });
        }

        /// <summary>
        /// 閉じるボタン押下処理
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChannel,
            this.colName});
            this.dgvChannel.Location = new System.Drawing.Point(40, 60);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.Size = new System.Drawing.Size(300, 560);
            this.dgvChannel.TabIndex = 0;
            // 
            // colChannel
            // 
            this.colChannel.HeaderText = "ch";
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            this.colChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannel.Width = 50;
            // 
            // colName
            // 
            this.colName.HeaderText = "メッセージ名";
            this.colName.MaxInputLength = 10;
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 227;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(265, 626);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(75, 23);
            this.btnRegist.TabIndex = 1;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(776, 651);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmChannelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.dgvChannel);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChannelEdit";
            this.Text = "メッセージ名編集";
            this.Load += new System.EventHandler(this.frmChannelEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
