using System;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
    /// <summary>
    /// 緊急対応 (緊急案内メッセージの編集、本体の緊急案内の開始／解除)
    /// </summary>
    public class frmEmergency : frmWinProcBase
    {
        //応答設定コマンド
        private const int CMD_RESPONSE_SET = 60201;

        private CTcpLogic _TcpLogic;
        //本体の応答状態
        private ModeStatus _Mode;

        public frmEmergency()
        {
            InitializeComponent();
        }

        private void frmEmergency_Load(object sender, EventArgs e)
        {
            _TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            if (!_TcpLogic.Connect())
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との接続に失敗しました。({0})", _TcpLogic.ErrorMessage));
                MessageBox.Show("本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            byte[] RecvData = new byte[256];
            if (!_TcpLogic.GetMachineStatusCommand(ref RecvData, false))
            {
                ShowTcpError("本体装置との通信に失敗しました。");
                this.Close();
                return;
            }
            //緊急案内用の本体状態チェック
            string ErrMes = string.Empty;
            DialogResult Result = ProgramBase.GetMachineStatus((MachineStatus)BitConverter.ToInt32(RecvData, 56), ref ErrMes, true);
            if (Result != DialogResult.OK)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, ErrMes);
                MessageBox.Show(this, ErrMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            if (ErrMes != string.Empty && MessageBox.Show(this, ErrMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                this.Close();
                return;
            }
            DispStatus(RecvData);
        }

        private void frmEmergency_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_TcpLogic != null && _TcpLogic.TcpStatus())
            {
                _TcpLogic.DisConnect();
            }
        }

        /// <summary>
        /// 緊急案内メッセージの編集 (メッセージ編集を緊急案内モードで起動)
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int ExitCode = 0;
            ProgramBase.ExecuteOtherApplication(ref ExitCode, true, "メッセージ編集", ProgramBase.MakeFullPath("SoundApp.exe"),
                ProgramBase.MakeUserLoginArguments(false, ProgramBase._stInitSelect.ScheduleUse, (int)CDefines.BosaiMode.EMERGENCY_GUIDE));
        }

        /// <summary>
        /// 緊急案内開始
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            //本体に緊急案内メッセージがあるか
            CFtpLogic Ftp = new CFtpLogic(CCryptography.DecryptBytes(new byte[16]), CCryptography.DecryptBytes(new byte[16]));
            Ftp.FtpEmerMode = true;
            string List = string.Empty;
            if (!Ftp.FtpGetList(ProgramBase.DIR_NAME_MESSAGE, ref List))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。({0})", Ftp.ErrorMessage));
                MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (List.IndexOf(string.Format("ch{0:D3}.bin", CDefines.EmerMessageChannelId)) < 0)
            {
                MessageBox.Show(this, "緊急案内メッセージが本体装置に登録されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string Message = "緊急案内を開始してよろしいですか？";
            if (ProgramBase._stBSetting.EmergencyAllDelete == "1")
            {
                Message += "\n(緊急案内切替時に防災案内は消去されます)";
            }
            if (MessageBox.Show(this, Message, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SetEmergency(true);
            }
        }

        /// <summary>
        /// 緊急案内解除
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            SetEmergency(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 緊急案内の開始／解除を本体に設定する (応答のセット／解除はそのまま)
        /// </summary>
        private void SetEmergency(bool EmergencyOn)
        {
            byte[] SendData = new byte[4];
            byte[] RecvData = new byte[256];
            bool ResponseOn = (_Mode == ModeStatus.ModeEmerOffResponceOn || _Mode == ModeStatus.ModeEmerOnResponceOn);
            SendData[0] = (byte)((int)ModeStatus.ModeEmerOffResponceOff + (ResponseOn ? 1 : 0) + (EmergencyOn ? 2 : 0));

            if (_TcpLogic.SendRecv(CMD_RESPONSE_SET, SendData, ref RecvData, false) && _TcpLogic.ErrorCode == 0)
            {
                ProgramBase.WriteTextLog(LogType.INFO, 1, 0, EmergencyOn ? "緊急案内を開始しました。" : "緊急案内を解除しました。");
            }
            else
            {
                ShowTcpError("設定更新に失敗しました。");
                if (!_TcpLogic.TcpStatus())
                {
                    this.Close();
                    return;
                }
            }
            RecvData = new byte[256];
            if (_TcpLogic.GetMachineStatusCommand(ref RecvData, false))
            {
                DispStatus(RecvData);
            }
        }

        private void DispStatus(byte[] RecvData)
        {
            _Mode = (ModeStatus)RecvData[4];
            bool EmergencyOn = (_Mode == ModeStatus.ModeEmerOnResponceOff || _Mode == ModeStatus.ModeEmerOnResponceOn);
            lblStatus.Text = EmergencyOn ? "緊急案内中" : "緊急案内解除中";
            btnStart.Enabled = !EmergencyOn;
            btnStop.Enabled = EmergencyOn;
        }

        private void ShowTcpError(string Message)
        {
            ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("{0}({1})", Message, _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
            MessageBox.Show(this, CTcpLogic.ConvCodeToStr(Message, _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
        }

        #region Windows フォーム デザイナーで生成されたコード
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(20, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(320, 20);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(20, 56);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(320, 30);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "緊急案内メッセージ編集";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(20, 96);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(155, 30);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "緊急案内開始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(185, 96);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(155, 30);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "緊急案内解除";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(230, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmEmergency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 186);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmergency";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "緊急対応";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmergency_FormClosing);
            this.Load += new System.EventHandler(this.frmEmergency_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
