using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
    /// <summary>
    /// 防災案内取込 (本体装置に録音された防災案内をPCに取り込む)
    /// </summary>
    public class frmBosaiSave : frmWinProcBase
    {
        private CBosaiLogic _BLogic = new CBosaiLogic();
        private CChannelLogic _ChLogic = new CChannelLogic();
        //本体にある防災案内のチャネル
        private List<int> _ChNo = new List<int>();

        public frmBosaiSave()
        {
            InitializeComponent();
        }

        private void frmBosaiSave_Load(object sender, EventArgs e)
        {
            _ChLogic.ReadChannel();
            _BLogic.ChLogic = _ChLogic;

            //本体に接続して防災案内の一覧を取得
            if (!_BLogic.BosaiSaveFirstConnection(ref _ChNo))
            {
                ShowError();
                this.Close();
                return;
            }
            foreach (int Ch in _ChNo)
            {
                clbChannel.Items.Add(string.Format("{0}ch：{1}", Ch, _ChLogic.GetChannelName(Ch)), true);
            }
        }

        private void frmBosaiSave_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_BLogic.Connected)
            {
                _BLogic.MachineLock(false);
                _BLogic.TcpDisConnect();
            }
        }

        /// <summary>
        /// 取込ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            List<int> SaveCh = clbChannel.CheckedIndices.Cast<int>().Select(x => _ChNo[x]).ToList();
            if (SaveCh.Count == 0)
            {
                MessageBox.Show(this, "取り込む防災案内が選択されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!_BLogic.GetBosaiMessage(SaveCh))
            {
                ShowError();
                this.Close();
                return;
            }
            ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "防災案内を取り込みました。");
            MessageBox.Show(this, "防災案内を取り込みました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowError()
        {
            switch (_BLogic.ErrorCode)
            {
                case CBosaiLogic.BosaiErrorCode.NON_BOSAI_MESSAGE:
                    MessageBox.Show(this, "本体装置に防災案内が録音されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case CBosaiLogic.BosaiErrorCode.TS_OPERATING:
                case CBosaiLogic.BosaiErrorCode.TS_LAN_OPERATING:
                    MessageBox.Show(this, "本体操作中のため通信できません", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case CBosaiLogic.BosaiErrorCode.TS_EMMERGENCY_OPERATING:
                    MessageBox.Show(this, "本体装置が緊急案内操作中のため通信できません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                default:
                    MessageBox.Show(this, _BLogic.ErrorMessage, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        #region Windows フォーム デザイナーで生成されたコード
        private System.Windows.Forms.CheckedListBox clbChannel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.clbChannel = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbChannel
            // 
            this.clbChannel.CheckOnClick = true;
            this.clbChannel.Location = new System.Drawing.Point(20, 20);
            this.clbChannel.Name = "clbChannel";
            this.clbChannel.Size = new System.Drawing.Size(320, 200);
            this.clbChannel.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(114, 232);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "取込";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(230, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBosaiSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 278);
            this.Controls.Add(this.clbChannel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBosaiSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "防災案内取込";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBosaiSave_FormClosing);
            this.Load += new System.EventHandler(this.frmBosaiSave_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
