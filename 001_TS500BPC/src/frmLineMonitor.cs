/*
 * Shows a live monitor of a connected main unit. On load it opens a TCP connection with the
 * address and port from ProgramBase._stInitSelect, and a System.Timers.Timer then polls the unit
 * from a worker thread. Each tick asks for the machine status, which sets the response, timer and
 * mode labels, then waits a second and asks for the line status, which sets one icon on each of 32
 * line labels. Every control change from the tick goes through Invoke, and the _frmClose flag, set
 * by the close paths, stops the tick from touching controls or restarting the timer. A wait dialog
 * opened in Shown stays up until the first tick ends.
 */
#region Used Library
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;
#endregion

namespace TS_500PC
{
    /* <summary>
     *      ライン画面のフォーム
     * </summary>
     */    
    public partial class frmLineMonitor : frmWinProcBase
    {
        #region Class Variable
        /// <summary>
        /// Elapsed runs on a thread-pool thread, not the UI thread, which is why the tick marshals
        /// every control change through Invoke. The interval starts at 500 ms so the first poll
        /// comes quickly, and is raised to 3000 ms afterwards.
        /// </summary>
        private Timer _Timer = new Timer();
        /// <summary>
        /// Set true by each closing path; the tick checks it before each Invoke and before
        /// restarting the timer, so it stops touching the controls of a form that is going away.
        /// </summary>
        private bool _frmClose;
        /// <summary>
        /// Connection built in Load and shared by the tick and all close paths; each close path
        /// disconnects it.
        /// </summary>
        private CTcpLogic _TcpLogic;
        /// <summary>
        /// Modal wait dialog, shown from Shown and closed from the finally block of the first tick.
        /// </summary>
        private frmProcessingMessage _printMessage = new frmProcessingMessage();
        /// <summary>
        /// True while the wait dialog may still be open; whichever of the first tick or FormClosing
        /// closes the dialog first clears it, so the dialog is closed only once.
        /// </summary>
        private bool MesDisp = true;
        #endregion
        #region Constructor
        public frmLineMonitor()
        {
            InitializeComponent();

            // Moves the status and timer labels left of their designer positions (422 and 522) to
            // 400 and 500.
            lblStatus.Left = 400;
            lblTimer.Left = 500;

            // Both buttons stay disabled until the first tick gets a machine status reply, so
            // neither can be used while the connection is still being set up.
            btnCountMonitor.Enabled = false;
            btnReturn.Enabled = false;
        }
        #endregion
        #region Form Event
        /*      ロードイベント
        * 
        *      説明：TCP接続
        */
        private void frmLineMonitor_Load(object sender, EventArgs e)
        {
            // Goes false on any failure; the finally block then disconnects if needed and closes
            // the form.
            var bRtn = true;
            MesDisp = true;

            try
            {
                // The connection object is built before the address check, so the finally block
                // can still call TcpStatus on it when the address is empty.
                _TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

                if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
                {
                    bRtn = false;
                    MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here still runs finally, which closes the form, and skips the
                    // timer setup at the end of the method, so no polling starts.
                    return;
                }

                if (!_TcpLogic.Connect())
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, "本体装置との接続に失敗しました。");
                    MessageBox.Show("本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bRtn = false;
                    return;
                }

                lblMachineName.Text = ProgramBase._stInitSelect.MachineName;
                lblDataName.Text = ProgramBase._stInitSelect.DataName;

                // Maps the configured ActMode to the mode text shown until the first tick replaces
                // it from the unit's own reply; a mode matching none of the cases shows 基本モード.
                if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500_ExtSound)
                {
                    lblMode.Text = "外部音源モード";
                }
                else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Basic)
                {
                    lblMode.Text = "標準モード";
                }
                else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
                {
                    lblMode.Text = "選択モード";
                }
                else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500F_Basic)
                {
                    lblMode.Text = "基本モード";
                }
                else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500F_Select)
                {
                    lblMode.Text = "選択モード";
                }
                else
                {
                    lblMode.Text = "基本モード";
                }
            }
            catch(Exception ex)
            {
                // Any exception while connecting or filling the labels is logged with its message
                // and reported to the user, then finally closes the form.
                bRtn = false;
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
                MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (!bRtn)
                {
                    // Disconnects only when the connection reports it is up.
                    if (_TcpLogic.TcpStatus())
                    {
                        _TcpLogic.DisConnect();
                    }

                    Close();
                }
            }

            // The first poll fires 500 ms after Load; the first tick then raises the interval to
            // 3000 ms.
            _Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnElapsed_TimersTimer);
            _Timer.Interval = 500; //0.5秒
            _Timer.Start();
        }
        //表示済みイベント
        private void frmLineMonitor_Shown(object sender, EventArgs e)
        {
            // On the first Shown the interval is still 500 and MesDisp is true, so the wait dialog
            // is shown. ShowDialog blocks here until the first tick closes the dialog, and only
            // then is the interval set to 3000 ms.
            if (_Timer.Interval < 3000 && MesDisp == true)
            {
                //しばらくお待ちくださいメッセージを表示
                _printMessage.Message = "しばらくお待ちください。";
                _printMessage.ShowDialog(this);
                _printMessage.Refresh();

                _Timer.Interval = 3000;
                return;
            }
        }
        //タイマーイベント
        private void OnElapsed_TimersTimer(Object sender, ElapsedEventArgs e)
        {
            var bRtn = true;

            // Stopping at entry keeps ticks from overlapping while this one waits on the network
            // and sleeps; the end of the method restarts the timer unless the form is closing.
            _Timer.Stop();
            // Indexes 0 to 31 hold line labels 1 to 32, matching bytes 4 to 35 of the line status
            // reply.
            List <Label> LabelItem = new List <Label>
                    {
                        lbline1,
                        lbline2,
                        lbline3,
                        lbline4,
                        lbline5,
                        lbline6,
                        lbline7,
                        lbline8,
                        lbline9,
                        lbline10,
                        lbline11,
                        lbline12,
                        lbline13,
                        lbline14,
                        lbline15,
                        lbline16,
                        lbline17,
                        lbline18,
                        lbline19,
                        lbline20,
                        lbline21,
                        lbline22,
                        lbline23,
                        lbline24,
                        lbline25,
                        lbline26,
                        lbline27,
                        lbline28,
                        lbline29,
                        lbline30,
                        lbline31,
                        lbline32,
                    };

            // Icon table indexed by the line status decoding below: 0 for any unmatched byte, 1
            // for high nibble 0x10, 2 for 0x21, 3 for high nibble 0x30, 4 for 0xE2, 5 for 0xE1,
            // and the last entry (index 6) for 0x22.
            List<Bitmap> LineItem = new List<Bitmap>
                    {
                        Properties.Resources.TS500モニタアイコン_待機,
                        Properties.Resources.TS500モニタアイコン_ベル中,
                        Properties.Resources.TS500モニタアイコン_応答中,
                        Properties.Resources.TS500モニタアイコン_回線抜け,
                        Properties.Resources.TS500モニタアイコン_未使用,
                        Properties.Resources.TS500モニタアイコン_回線無し,
                        Properties.Resources.TS500モニタアイコン_TK回線,
                    };

            // Reply buffer, filled by reference by the machine status command and reused for the
            // line status command.
            byte[] Odata = new byte[256];

            //
            //マシンステータスを取得
            //
            try
            {
                bRtn = _TcpLogic.GetMachineStatusCommand(ref Odata, false);

                if (bRtn)
                {
                    // The byte at CommandIndex.RECEIVE_POS_STATUS selects one of the ModeStatus
                    // cases below; a value that matches none of them leaves lblStatus and lblTimer
                    // as they were.
                    int eCode = Odata[(int)CommandIndex.RECEIVE_POS_STATUS];

                    // True only on the first successful reply; once the buttons are enabled these
                    // checks fail and no further Invoke is made for them.
                    if (!btnCountMonitor.Enabled)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                btnCountMonitor.Enabled = true;
                            }));
                        }
                    }

                    if (!btnReturn.Enabled)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                btnReturn.Enabled = true;
                            }));
                        }
                    }

                    // Each case sets two texts: lblStatus shows whether response is set (応答セット中)
                    // or released (応答解除中), and lblTimer shows the timer or announcement state.
                    if (eCode == (int)ModeStatus.ModeOff)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答解除中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "タイマー解除中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeResponceOn)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答セット中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "タイマー解除中";
                            }));
                        }
                    }
                    else if(eCode == (int)ModeStatus.ModeTimerOn)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答解除中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "タイマー応答中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeTimerOnResponceOn)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答セット中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "タイマー応答中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeEmerOffResponceOff)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答解除中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "防災・通常案内中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeEmerOffResponceOn)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答セット中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "防災・通常案内中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeEmerOnResponceOff)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答解除中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "緊急案内中";
                            }));
                        }
                    }
                    else if (eCode == (int)ModeStatus.ModeEmerOnResponceOn)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblStatus.Text = "応答セット中";
                            }));

                            Invoke(new Action(() =>
                            {
                                lblTimer.Text = "緊急案内中";
                            }));
                        }
                    }

                    // Byte 5 of the reply carries the mode: 1 external sound, 4 standard, 2 basic,
                    // and 3 or 5 select. Any other value shows 基本モード, the same fallback Load uses.
                    if (Odata[5] == 1)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "外部音源モード";
                            }));
                        }
                    } else if (Odata[5] == 4)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "標準モード";
                            }));                        }
                    }
                    else if (Odata[5] == 5)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "選択モード";
                            }));
                        }
                    }
                    else if(Odata[5] == 2)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "基本モード";
                            }));
                        }
                    }
                    else if (Odata[5] == 3)
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "選択モード";
                            }));
                        }
                    }
                    else
                    {
                        if (!_frmClose)
                        {
                            Invoke(new Action(() =>
                            {
                                lblMode.Text = "基本モード";
                            }));
                        }
                    }
                }
                else
                {
                    // On a failed command the error is logged with the code and message from
                    // CTcpLogic and shown on the UI thread, and the form is closed. The return
                    // skips the timer restart, and finally disconnects because bRtn is false.
                    if (!_frmClose)
                    {
                        bRtn = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK,
                        CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                        }));

                        Invoke(new Action(() =>
                        {
                            Close();
                        }));
                        return;
                    }
                }

                // Pauses the worker thread for one second between the machine status and line
                // status commands; the form stays responsive because this is not the UI thread.
                System.Threading.Thread.Sleep(1000);

                //
                //ラインステータスを取得
                //
                bRtn = _TcpLogic.GetLineStatusCommand(ref Odata);

                if (bRtn)
                {
                    // Worked example: Odata[4] = 0x1A has high nibble 0x10, so lbline1 gets
                    // LineItem[1]. The byte 0x21 has high nibble 0x20 and reaches the exact-value
                    // tests, so it gets LineItem[2]. The byte 0x23 matches nothing and gets
                    // LineItem[0].
                    for (int i = 4; i < 36; i++)
                    {
                        // Checked for each line, so a close that happens during the loop stops the
                        // remaining Invoke calls.
                        if (!_frmClose)
                        {
                            int changeObj;

                            // The first two cases test only the high nibble, so any low nibble
                            // under 0x1 or 0x3 picks the same icon.
                            changeObj = Odata[i] & 0xf0;

                            if (changeObj == 0x10)
                            {
                                // Invoke blocks until the delegate has run, so the lambda reads
                                // the captured loop variable i before the loop increments it.
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[1];
                                }));
                            }
                            else if (changeObj == 0x30)
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[3];
                                }));
                            }
                            else if (Odata[i] == 0x21)
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[2];
                                }));
                            }
                            else if(Odata[i] == 0x22)
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[LineItem.Count - 1];
                                }));
                            }
                            else if (Odata[i] == 0xE2)
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[4];
                                }));
                            }
                            else if (Odata[i] == 0xE1)
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[5];
                                }));
                            }                    
                            else
                            {
                                Invoke(new Action(() =>
                                {
                                    LabelItem[i - 4].Image = LineItem[0];
                                }));
                            }
                        }
                    }
                }
                else
                {
                    // Same failure handling as for the machine status command: log, message on the
                    // UI thread, close, and no timer restart.
                    if (!_frmClose)
                    {
                        bRtn = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK,
                        CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                        }));

                        Invoke(new Action(() =>
                        {
                            Close();
                        }));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only written to the console. Finally still disconnects, and the
                // timer is restarted below if the form is open.
                bRtn = false;
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Closes the wait dialog after the first tick whatever its outcome, which ends the
                // ShowDialog call in Shown.
                if (MesDisp == true)
                {
                    Invoke(new Action(() =>
                    {
                        _printMessage.Close();
                    }));
                    MesDisp = false;
                }

                if (!bRtn)
                {
                    if (_TcpLogic.TcpStatus())
                    {
                        _TcpLogic.DisConnect();
                    }
                }
            }

            // After the first tick the polling period becomes 3000 ms.
            if (_Timer.Interval < 3000)
            {
                _Timer.Interval = 3000;
            }
            // The timer restarts only while the form is open; because the close paths set
            // _frmClose, a tick that finishes after a close leaves the timer stopped.
            if (!_frmClose)
            {
                _Timer.Start();
            }
        }

        #endregion
        #region Button Event
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Setting the flag first makes a running tick skip its remaining Invoke calls and not
            // restart the timer.
            _frmClose = true;
            _Timer.Stop();
            // FormClosing, raised by Close below, runs after this and repeats the stop and the
            // connection check.
            _Timer.Dispose();
            _TcpLogic.DisConnect();
            Visible = false;
            Close();
        }
        #endregion

        #region Form Event
        private void frmLineMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the failed Load and the tick's Invoke of Close,
            // so every path ends with the timer stopped and the connection dropped if it was up.
            _Timer.Stop();
            _frmClose = true;

            // Closes the wait dialog if no tick has closed it yet.
            if (MesDisp == true)
            {
                Invoke(new Action(() =>
                {
                    _printMessage.Close();
                }));
                MesDisp = false;
            }

            if (_TcpLogic.TcpStatus())
            {
                _TcpLogic.DisConnect();
            }
        }
        #endregion

        private void btnCountMonitor_Click(object sender, EventArgs e)
        {
            // Same shutdown as btnReturn_Click except that the timer is not disposed here, and
            // TabForm.COUNT_MONITOR is left in the inherited NextForm before the form closes.
            _frmClose = true;
            Visible = false;
            _TcpLogic.DisConnect();
            NextForm = TabForm.COUNT_MONITOR;
            Close();
        }

        private void btnCountMonitor_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; MouseLeave restores the normal one.
            btnCountMonitor.BackgroundImage = Properties.Resources.TS500上部タブ_件数モニタ03;
        }

        private void btnCountMonitor_MouseLeave(object sender, EventArgs e)
        {
            btnCountMonitor.BackgroundImage = Properties.Resources.TS500上部タブ_件数モニタ02;
        }
    }
}
