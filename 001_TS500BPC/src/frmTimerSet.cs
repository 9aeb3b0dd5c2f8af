using System;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;

namespace TS_500PC
{
    /// <summary>
    /// 応答タイマー (本体の応答セット／解除、タイマーセット／解除、繰上げ応答)
    /// </summary>
    public class frmTimerSet : frmWinProcBase
    {
        //応答設定コマンド
        private const int CMD_RESPONSE_SET = 60201;

        private CTcpLogic _TcpLogic;
        //本体の応答状態
        private ModeStatus _Mode;

        public frmTimerSet()
        {
            InitializeComponent();
        }

        private void frmTimerSet_Load(object sender, EventArgs e)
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
            if (!GetStatus())
            {
                this.Close();
            }
        }

        private void frmTimerSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_TcpLogic != null && _TcpLogic.TcpStatus())
            {
                _TcpLogic.DisConnect();
            }
        }

        private void btnResponse_Click(object sender, EventArgs e)
        {
            SetMode(!IsResponseOn(_Mode), IsTimerOn(_Mode));
        }

        private void btnTimer_Click(object sender, EventArgs e)
        {
            SetMode(IsResponseOn(_Mode), !IsTimerOn(_Mode));
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            using (frmMoveUp dialog = new frmMoveUp(_TcpLogic))
            {
                //本体をロックしたまま閉じた場合はロックを解除する
                if (dialog.ShowDialog(this) == DialogResult.Yes)
                {
                    _TcpLogic.MachineMonitorLock(false);
                }
            }
            if (!_TcpLogic.TcpStatus() && !_TcpLogic.Connect())
            {
                MessageBox.Show("本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            GetStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 本体の応答状態を取得して表示する
        /// </summary>
        private bool GetStatus()
        {
            byte[] RecvData = new byte[256];
            if (!_TcpLogic.GetMachineStatusCommand(ref RecvData, false))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                return false;
            }
            _Mode = (ModeStatus)RecvData[4];

            lblResponse.Text = IsResponseOn(_Mode) ? "応答セット中" : "応答解除中";
            btnResponse.Text = IsResponseOn(_Mode) ? "応答解除" : "応答セット";
            if (_Mode >= ModeStatus.ModeEmerOffResponceOff)
            {
                //防災案内の装置はタイマーの代わりに防災・緊急案内
                lblTimer.Text = IsTimerOn(_Mode) ? "緊急案内中" : "防災・通常案内中";
                btnTimer.Enabled = false;
            }
            else
            {
                lblTimer.Text = IsTimerOn(_Mode) ? "タイマー応答中" : "タイマー解除中";
                btnTimer.Text = IsTimerOn(_Mode) ? "タイマー解除" : "タイマーセット";
                btnTimer.Enabled = true;
            }
            return true;
        }

        /// <summary>
        /// 応答状態を本体に設定する
        /// </summary>
        private void SetMode(bool ResponseOn, bool TimerOn)
        {
            ModeStatus BaseMode = (_Mode >= ModeStatus.ModeEmerOffResponceOff) ? ModeStatus.ModeEmerOffResponceOff : ModeStatus.ModeOff;
            byte[] SendData = new byte[4];
            byte[] RecvData = new byte[256];
            SendData[0] = (byte)((int)BaseMode + (ResponseOn ? 1 : 0) + (TimerOn ? 2 : 0));

            if (_TcpLogic.SendRecv(CMD_RESPONSE_SET, SendData, ref RecvData, false) && _TcpLogic.ErrorCode == 0)
            {
                ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "設定を更新しました。");
            }
            else
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("設定更新に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                MessageBox.Show(this, CTcpLogic.ConvCodeToStr("設定更新に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                if (!_TcpLogic.TcpStatus())
                {
                    this.Close();
                    return;
                }
            }
            GetStatus();
        }

        //応答セット中か (ModeStatus 2,4,6,8)
        private static bool IsResponseOn(ModeStatus Mode)
        {
            return ((int)Mode - 1) % 2 == 1;
        }

        //タイマー(防災の装置は緊急案内)セット中か (ModeStatus 3,4,7,8)
        private static bool IsTimerOn(ModeStatus Mode)
        {
            return ((int)Mode - 1) / 2 % 2 == 1;
        }

        #region Windows フォーム デザイナーで生成されたコード
        private System.Windows.Forms.Label lblResponseTitle;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.Label lblTimerTitle;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Button btnResponse;
        private System.Windows.Forms.Button btnTimer;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.lblResponseTitle = new System.Windows.Forms.Label();
            this.lblResponse = new System.Windows.Forms.Label();
            this.lblTimerTitle = new System.Windows.Forms.Label();
            this.lblTimer = new System.Windows.Forms.Label();
            this.btnResponse = new System.Windows.Forms.Button();
            this.btnTimer = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblResponseTitle
            // 
            this.lblResponseTitle.Location = new System.Drawing.Point(20, 24);
            this.lblResponseTitle.Name = "lblResponseTitle";
            this.lblResponseTitle.Size = new System.Drawing.Size(80, 20);
            this.lblResponseTitle.Text = "応答";
            // 
            // lblResponse
            // 
            this.lblResponse.Location = new System.Drawing.Point(100, 24);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.Size = new System.Drawing.Size(120, 20);
            // 
            // btnResponse
            // 
            this.btnResponse.Location = new System.Drawing.Point(230, 18);
            this.btnResponse.Name = "btnResponse";
            this.btnResponse.Size = new System.Drawing.Size(110, 30);
            this.btnResponse.TabIndex = 0;
            this.btnResponse.Text = "応答セット";
            this.btnResponse.Click += new System.EventHandler(this.btnResponse_Click);
            // 
            // lblTimerTitle
            // 
            this.lblTimerTitle.Location = new System.Drawing.Point(20, 64);
            this.lblTimerTitle.Name = "lblTimerTitle";
            this.lblTimerTitle.Size = new System.Drawing.Size(80, 20);
            this.lblTimerTitle.Text = "タイマー";
            // 
            // lblTimer
            // 
            this.lblTimer.Location = new System.Drawing.Point(100, 64);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(120, 20);
            // 
            // btnTimer
            // 
            this.btnTimer.Location = new System.Drawing.Point(230, 58);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(110, 30);
            this.btnTimer.TabIndex = 1;
            this.btnTimer.Text = "タイマーセット";
            this.btnTimer.Click += new System.EventHandler(this.btnTimer_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(20, 110);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(110, 30);
            this.btnMoveUp.TabIndex = 2;
            this.btnMoveUp.Text = "繰上げ応答";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(230, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTimerSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblResponseTitle);
            this.Controls.Add(this.lblResponse);
            this.Controls.Add(this.btnResponse);
            this.Controls.Add(this.lblTimerTitle);
            this.Controls.Add(this.lblTimer);
            this.Controls.Add(this.btnTimer);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimerSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "応答タイマー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimerSet_FormClosing);
            this.Load += new System.EventHandler(this.frmTimerSet_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
