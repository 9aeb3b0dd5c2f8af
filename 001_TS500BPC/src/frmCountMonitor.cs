/*
 * Polls the connected main unit on a timer for call-count statistics and shows the monitor period,
 * total calls, the selected group's calls, busy time and busy count. Load opens the long-lived TCP
 * connection, checks machine status, downloads and imports the initial settings to decide whether
 * the group row and selector appear, and then starts a System.Timers.Timer. Each tick stops the
 * timer, sends one request, parses the reply into _count_data, pushes label text through Invoke,
 * and restarts the timer unless _frmClose is set. The clear button uses its own short-lived
 * connection and sets _CountClear so that the next polls are held back. Every closing path sets
 * _frmClose and disconnects, so a tick still in progress stops touching the form.
 */
namespace TS_500PC
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Timers;
    using TS_500PC.Base;
    using TS_500PC.Logic;
    using TS_500PC.Entities;
    using TS_500PC.Share;

    /// <summary>
    /// 件数モニタ
    /// </summary>
    public partial class frmCountMonitor : frmWinProcBase
    {
        /// <summary>
        /// 前画面クローズ時
        /// </summary>
        private bool _frmClose = false;
        /// <summary>
        /// モニター開始
        /// </summary>
        private DateTime _dtStart;
        /// <summary>
        /// モニター終了
        /// </summary>
        private DateTime _dtEnd;
        /// <summary>
        /// TCPクライアント
        /// </summary>
        private CTcpLogic _TcpLogic;

        /// <summary>
        /// タイマーイベント用
        /// </summary>
        private System.Timers.Timer _Timer = new System.Timers.Timer();
        /// <summary>
        /// 件数モニタ用
        /// </summary>
        private CStatisticDownloadData.CALL_HIS_MONITOR_INFO _count_data;

        /// <summary>
        /// 履歴データ抽出条件
        /// </summary>
        private CStatisticDownloadData.CALL_HIS_RECORD_SELECT_INFO _SelectInfo;
        
        /// <summary>
        /// 回線グループ対応表
        /// </summary>
        private List<T_LINEGROUP> _LineGrpTbl = new List<T_LINEGROUP>();
        /// <summary>
        /// グループテーブル
        /// </summary>
        private List<T_GROUP> _GrpTbl = new List<T_GROUP>();

        /// <summary>
        /// Number of timer ticks still to skip after a clear. btnAllClear_Click sets it to 3, and
        /// OnElapsed_TimersTimer counts it down before it polls again.
        /// </summary>
        private int _CountClear = 0;

        /// <summary>
        /// 1-based group id used to index _count_data.GroupInfo (id - 1). It starts at 1 and is
        /// changed only when a combo item's leading number parses.
        /// </summary>
        private int _SelectedGroupId = 1;

        /// <summary>
        /// 動作モード
        /// </summary>
        private ActionMode _ActMode;
        /// <summary>
        /// 処理中メッセージ
        /// </summary>
        private frmProcessingMessage _printMessage = new frmProcessingMessage();
        /// <summary>
        /// 処理終了メッセージ
        /// </summary>
        private Boolean _EndMessageUse = false;

        /// <summary>
        /// 起動時メッセージ
        /// </summary>
        private Boolean _MesDisp = true;

        /// <summary>
        /// 画面 コンストラクタ
        /// </summary>
        public frmCountMonitor()
        {
            InitializeComponent();

            // The tab button, the clear and close buttons and the group combo stay disabled until
            // the first successful poll in OnElapsed_TimersTimer enables them.
            btnLineMonitor.Enabled = false;
            btnAllClear.Enabled = false;
            btnReturn.Enabled = false;
            this.cbxGroup.Enabled = false;
            // DropDownList stops free text, so SelectedItem is always one of the "id：name" strings
            // that cbxGroup_SelectedIndexChanged parses.
            this.cbxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void frmCountMonitor_Load(object sender, EventArgs e)
        {
            CDataAccess Data = new CDataAccess();
            var _List_Before = new List<stExportMes>();

			stInitSelect zInitStruct = new stInitSelect();
			var Setting = new stSetting();

			byte[] Key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			byte[] Iv = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

			CFtpLogic objFtp = new CFtpLogic(CCryptography.DecryptBytes(Key), CCryptography.DecryptBytes(Iv));
            bool Status = true;

		//件数モニター設置
		string _zInitPath = string.Format("{0}\\{1}", ProgramBase._FtpWorkPath, "TS-500_TAK");

        // Both ends are set to the load time; _dtEnd is later refreshed on every tick, while the
        // period shown on screen comes from _count_data instead.
        _dtStart = _dtEnd = DateTime.Now;
        
        // Buffers for the parsed monitor reply and the record selection, created here with fixed
        // sizes of 10 and 30 before any communication takes place.
        _count_data = new CStatisticDownloadData.CALL_HIS_MONITOR_INFO(10);
        
        _SelectInfo = new CStatisticDownloadData.CALL_HIS_RECORD_SELECT_INFO(30);

            _MesDisp = true;
            try
            {

                // Constructed with a 3000 ms timeout for the load sequence; the finally block
                // raises it to 30000 ms once loading succeeds.
                _TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            // Every failure path below sets Status to false and returns, so the finally block
            // disconnects and closes the form. A return also skips the timer setup that follows
            // the try block.
            if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                Status = false;
                MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

                // This connection is kept open for polling and released in FormClosing or in the
                // button handlers.
                if (!_TcpLogic.Connect())
                {
                    Status = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("本体装置との接続に失敗しました。{0}", _TcpLogic.ErrorMessage));
                    MessageBox.Show("本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string wkStatus = string.Empty;
                byte[] mcStatus = new byte[256];

                // The status reply is read into a 256-byte buffer, and the machine state is taken
                // from bytes 56 to 59.
                Status = _TcpLogic.GetMachineStatusCommand(ref mcStatus, false);
                if (Status)
                {
                    // The four bytes are combined in BitConverter's byte order into a
                    // MachineStatus value, and GetMachineStatus turns that value into a message
                    // plus a DialogResult.
                    int MachineStatusValue = BitConverter.ToInt32(new byte[] { mcStatus[56], mcStatus[57], mcStatus[58], mcStatus[59] }, 0);
                    // Any result other than OK means the unit is in a state where monitoring
                    // cannot start; wkStatus holds the text that is logged and shown.
                    if (ProgramBase.GetMachineStatus((MachineStatus)MachineStatusValue, ref wkStatus, false) != DialogResult.OK)
                    {
                        Status = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, wkStatus);
                        if (!_frmClose)
                        {
                            MessageBox.Show(this, wkStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                else
                {
                    Status = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                    if (!_frmClose)
                    {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }
                    return;
                }

                // Two-byte argument for MachineStartCommand: the first byte has bit 0 set and the
                // second is zero. The start command must succeed before the FTP download and the
                // end command run.
                byte[] nullByte = new byte[2];
                nullByte[0] |= 0x01;
                nullByte[1] = 0;

				//データ転送開始
				if (!_TcpLogic.MachineStartCommand(nullByte, true))
				{
					Status = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。{0}", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
					MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					return;
				}

				// Downloads the unit's settings into the TS-500_TAK folder under the FTP work
				// path, and InitSetImport reads that folder afterwards.
				if (!objFtp.FtpSetDownload(_zInitPath, _List_Before, true, false, false))
				{
					Status = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）{0}", objFtp.ErrorMessage));
					MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Ends the transfer that MachineStartCommand opened; it runs only after the
				// download has succeeded.
				if (!_TcpLogic.MachineDlEndCmd(true))
				{
					Status = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。{0}", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
					MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					return;
				}

				// Fills zInitStruct, Setting and the two group tables from the downloaded files.
				// The combo entries and the row layout below depend on _LineGrpTbl and _GrpTbl.
				if (!Data.InitSetImport(_zInitPath, false, ref Setting, ref zInitStruct, ref _LineGrpTbl, ref _GrpTbl, true, false))
				{
					Status = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("設定の読み込みに失敗しました。（初期設定）{0}", Data.ErrorMessage));
					MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// In TS500F_Select mode the whole layout block below is skipped, so the designer
				// positions stay in effect and the combo stays empty.
				_ActMode = zInitStruct.ActMode;

                //グループ選択を表示する
                if (_ActMode != ActionMode.TS500F_Select)
                {
                    // With groups in use, the group-count row is shown and the busy rows keep
                    // their lower designer positions, one block below the total-call row.
                    if (zInitStruct.GroupUse)
                    {
                        lblBack3.Visible = true;
                        lblBack4.Visible = true;
                        lblGroupCallCountDisp.Visible = true;
                        lblGroupCallCount.Visible = true;

                        lblBack5.Top = 356;
                        lblBack6.Top = 413;
                        lblBack7.Top = 432;
                        lblBack8.Top = 489;
                        lblAllBusyTimeDisp.Top = 369;
                        lblAllBusyTime.Top = 369;
                        lblBusyCountDisp.Top = 446;
                        lblBusyCount.Top = 446;

                        lblGroupSelect.Visible = true;
                        this.cbxGroup.Visible = true;

                        //グループを登録する
                        foreach (T_GROUP zGrp in _GrpTbl)
                        {
                            // Only groups that have at least one line in the line-group table are
                            // listed. Each item is formatted as the id padded to width 2, a
                            // full-width colon and the name; for example, id 3 gives " 3："
                            // followed by the name.
                            if (_LineGrpTbl.Where(x => x.GroupId == zGrp.GroupId).Count() > 0)
                            {
                                this.cbxGroup.Items.Add(string.Format("{0, 2}：{1}", zGrp.GroupId, zGrp.GroupName));
                            }
                        }
                    }
                    else
                    {
                        lblBack3.Visible = false;
                        lblBack4.Visible = false;
                        lblGroupCallCountDisp.Visible = false;
                        lblGroupCallCount.Visible = false;

                        // Without groups, the group row is hidden and the busy-time and busy-count
                        // rows move up into the space it leaves.
                        lblBack5.Top = 277;
                        lblBack6.Top = 335;
                        lblBack7.Top = 356;
                        lblBack8.Top = 413;
                        lblAllBusyTimeDisp.Top = 290;
                        lblAllBusyTime.Top = 290;
                        lblBusyCountDisp.Top = 369;
                        lblBusyCount.Top = 369;

                        lblGroupSelect.Visible = false;
                        this.cbxGroup.Visible = false;

                        // The first group is still added to the hidden combo, so selecting index 0
                        // sets _SelectedGroupId. Because the combo is not visible, however, the
                        // tick reads the unit-wide totals.
                        this.cbxGroup.Items.Add(string.Format("{0, 2}：{1}", _GrpTbl[0].GroupId, _GrpTbl[0].GroupName));
                    }

                    // Selecting index 0 raises cbxGroup_SelectedIndexChanged, which parses the
                    // item and sets _SelectedGroupId.
                    if (this.cbxGroup.Items.Count > 0)
                    {
                        this.cbxGroup.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbxGroup.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Status = false;
                ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
                MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // When Status is false, the connection is dropped only if it is open and the form
                // is closed. When loading succeeds, the timeout is raised for the longer polling
                // exchanges.
                if (!Status)
                {
                    if(_TcpLogic.TcpStatus())
                        _TcpLogic.DisConnect();
                    this.Close();
                }
                else
                {
                    _TcpLogic.CommandTimeout = 30000;
                }
            }
            

			// Selects the first group again in case the block above left the selection unset.
			if (this.cbxGroup.Items.Count > 0)
				this.cbxGroup.SelectedIndex = 0;

            // The first tick comes after 500 ms; the tick's finally block raises the interval to
            // at least 1000 ms for every later poll.
            _Timer.Elapsed += OnElapsed_TimersTimer;
            _Timer.Interval = 500;
            _Timer.Start();
        }



        /// <summary>
        /// 画面表示後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCountMonitor_Shown(object sender, EventArgs e)
        {
            // Shows the wait message modally while the interval is still under 3000 ms and no poll
            // has finished yet. The first tick's finally block closes it through Invoke and clears
            // _MesDisp.
            if (_Timer.Interval < 3000 && _MesDisp)
            {
                _printMessage.Message = "しばらくお待ちください。";
                _printMessage.ShowDialog(this);
                _printMessage.Refresh();
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        void OnElapsed_TimersTimer(object sender, ElapsedEventArgs e)
        {
            bool Status = true;
            #region アクション
            //クリア3秒待つよ
            if (_CountClear > 0)
            {
                // While the countdown is above zero after the decrement, the tick returns before
                // polling and leaves the timer running. With _CountClear = 3, ticks one and two
                // return with 2 and 1 left, and tick three polls at 0.
                _CountClear--;
                if (_CountClear > 0)
                {
                    Console.WriteLine("clea count:{0}", _CountClear);
                    return;
                }
            }
            // Stopping the timer here means a slow SendRecv cannot overlap with the next Elapsed
            // event; the timer is started again at the end only if the form is not closing.
            _Timer.Stop();
            #endregion

            // The request carries no payload, and the reply is read into an 8192-byte buffer
            // passed by ref.
            byte[] bCount = new byte[0];
            byte[] rbCount = new byte[8192];
            _dtEnd = DateTime.Now;

            try
            {
                // Elapsed runs off the UI thread, so every control change below goes through
                // Invoke, and each one is guarded by _frmClose to avoid touching a closing form.
                Status = _TcpLogic.SendRecv(30103, bCount, ref rbCount, false);

                #region アクション
                if (Status)
                {
                    // The first successful reply enables the controls that the constructor
                    // disabled; later ticks skip these Invoke calls because the controls are
                    // already enabled.
                    if (!btnLineMonitor.Enabled && !_frmClose)
                    {
                        this.Invoke(new Action(() =>
                        {
                            btnLineMonitor.Enabled = true;
                        }));
                    }

                    if (!btnAllClear.Enabled && !_frmClose)
                    {
                        this.Invoke(new Action(() =>
                        {
                            btnAllClear.Enabled = true;
                        }));
                    }

                    if (!btnReturn.Enabled && !_frmClose)
                    {
                        this.Invoke(new Action(() =>
                        {
                            btnReturn.Enabled = true;
                        }));
                    }

                    if (!this.cbxGroup.Enabled && !_frmClose)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.cbxGroup.Enabled = true;
                        }));
                    }
                #endregion

                    // SendRecv can return true while the unit reports an error code; a nonzero
                    // code is handled like a failed send and closes the form.
                    if ((_TcpLogic.ErrorCode == 0))
                    {
                     
                        // rbCount starts at 8192 bytes, so this check rejects a reply only when
                        // SendRecv has handed back a shorter array through ref.
                        if (rbCount.Length >= 188)
                        {
                           
                            int tblSize = _count_data.GetSize();
                                
                             // Parses the reply starting at byte offset 4 into StartTime, EndTime,
                             // the totals and the per-group GroupInfo entries.
                             _count_data.SetData(rbCount, 4);


                             // The period is written in local format as year, month, day, hour and
                             // minute for both the start and the end.
                             if (!_frmClose)
                             {
                                 //モニター期間
                                 this.Invoke(new Action(() =>
                                 {
                                     MonitorPeriod.Text = string.Format("{0:D4}年{1}月{2}日 {3}時{4}分 ～ {5:D4}年{6}月{7}日 {8}時{9}分",
                                         _count_data.StartTime.Year,
                                         _count_data.StartTime.Month,
                                         _count_data.StartTime.Day,
                                         _count_data.StartTime.Hour,
                                         _count_data.StartTime.Minute,
                                         _count_data.EndTime.Year,
                                         _count_data.EndTime.Month,
                                         _count_data.EndTime.Day,
                                         _count_data.EndTime.Hour,
                                         _count_data.EndTime.Minute);
                                 }));
                             }


                                //件数モニタ
								string AllCallCountText = string.Empty;
								string GroupCallCountText = string.Empty;
								string AllBusyTimeText = string.Empty;
								string BusyCountText = string.Empty;
								
								// Counts above Int32.MaxValue are shown modulo Int32.MaxValue; for
								// example, 2147483650 is displayed as 3件.
								if (CStatisticDownloadLogic.GetTotalCallCount(_count_data) > Int32.MaxValue)
								{
									AllCallCountText = string.Format("{0}件", CStatisticDownloadLogic.GetTotalCallCount(_count_data) % Int32.MaxValue);
								}
								else
								{
									AllCallCountText = string.Format("{0}件", CStatisticDownloadLogic.GetTotalCallCount(_count_data));
								}

								// In group mode the busy time and busy count come from the
								// selected group's entry; with _SelectedGroupId 3 this is
								// GroupInfo[2]. Otherwise they come from the unit-wide totals, and
								// the group text stays empty because its row is hidden.
								if (cbxGroup.Visible && (_SelectedGroupId > 0))
								{
									if (_count_data.GroupInfo[_SelectedGroupId - 1].LineCallCount > Int32.MaxValue)
									{
										GroupCallCountText = string.Format("{0}件", _count_data.GroupInfo[_SelectedGroupId - 1].LineCallCount % Int32.MaxValue);
									}
									else
									{
										GroupCallCountText = string.Format("{0}件", _count_data.GroupInfo[_SelectedGroupId - 1].LineCallCount);
									}

									// GetTimeStr formats the accumulated busy time for the label,
									// and the same modulo rule as above applies to the counts.
									AllBusyTimeText = CStatisticDownloadLogic.GetTimeStr(_count_data.GroupInfo[_SelectedGroupId - 1].AllCallTime);

									if (_count_data.GroupInfo[_SelectedGroupId - 1].AllCallCount > Int32.MaxValue)
									{
										BusyCountText = string.Format("{0}件", _count_data.GroupInfo[_SelectedGroupId - 1].AllCallCount % Int32.MaxValue);
									}
									else
									{
										BusyCountText = string.Format("{0}件", _count_data.GroupInfo[_SelectedGroupId - 1].AllCallCount);
									}
								}
								else
								{
									// Reached when the combo is hidden, meaning groups are not in
									// use; the unit-wide busy time and count are used instead.
									AllBusyTimeText = CStatisticDownloadLogic.GetTimeStr(_count_data.AllCallTime);

									if (_count_data.AllCallCount > Int32.MaxValue)
									{
										BusyCountText = string.Format("{0}件", _count_data.AllCallCount % Int32.MaxValue);
									}
									else
									{
										BusyCountText = string.Format("{0}件", _count_data.AllCallCount);
									}
								}

                        // Each label gets its own Invoke, and all four texts are built before any
                        // of them is posted.
                        if (!_frmClose)
                        {
                                    this.Invoke(new Action(() =>
                                    {
										lblAllCallCount.Text = AllCallCountText;
									}));
                                    this.Invoke(new Action(() =>
                                    {
										lblGroupCallCount.Text = GroupCallCountText;
									}));
                                    this.Invoke(new Action(() =>
                                    {
										lblAllBusyTime.Text = AllBusyTimeText;
									}));
                                    this.Invoke(new Action(() =>
                                    {
										lblBusyCount.Text = BusyCountText;
									}));
                             }
                        }
                    }
                    else
                    {
                        // An error code from the unit is logged, shown and closes the form.
                        // Setting Status to false makes the finally block drop the connection, and
                        // the return skips restarting the timer.
                        if (!_frmClose)
                        {
                            Status = false;
                            ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                            }));
                            this.Invoke(new Action(() =>
                            {
                                this.Close();
                            }));
                            return;
                        }
                    }
                }
                else
                {
                    if (!_frmClose)
                    {
                        Status = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        this.Invoke(new Action(() =>
                        {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                        }));
                        this.Invoke(new Action(() =>
                        {
                            this.Close();
                        }));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions on this thread are only written to the console. Status = false still
                // makes the finally block drop the connection, and the timer is restarted below
                // unless the form is closing.
                Status = false;
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // After the 500 ms first tick, this keeps every later poll at least one second
                // apart.
                _Timer.Interval = (_Timer.Interval < 1000) ? (1000) : _Timer.Interval;
                // Closes the wait dialog that Shown opened; this runs once, after the first poll
                // finishes, whether that poll succeeded or failed.
                if (_MesDisp)
                {
                    this.Invoke(new Action(() =>
                    {
                        _printMessage.Close();
                    }));
                    _MesDisp = false;
                }

                if (!Status)
                {
                    if(_TcpLogic.TcpStatus())
                        _TcpLogic.DisConnect();
                }
            }

            #region アクション
            // The restart depends only on _frmClose, so FormClosing and the button handlers stop
            // the polling loop by setting that flag.
            if (!_frmClose)
            {
                _Timer.Start();
            }
            #endregion
        }

        /// <summary>
        /// 全件数クリア ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            #region 確認
            // The default button is No, so pressing Enter does not clear anything.
            var wk = MessageBox.Show("着信データをクリアしてよろしいですか？", "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (wk == DialogResult.No)
            {
                return;
            }
            #endregion

            // One-byte argument for MachineCallDataDeleteCmd with bit value 0x04 set.
            byte[] bClear = new byte[1];
            bClear[0] |= 0x04;

            // Uses a separate connection with a 3000 ms timeout rather than the polling one; the
            // finally block disconnects it on every path.
            var TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            try
            {

                string AfterStatus = string.Empty;
                byte[] RcvData = new byte[256];

                if (!TcpLogic.Connect())
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("本体装置との接続に失敗しました。({0})", TcpLogic.ErrorMessage));
                    MessageBox.Show("本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reads the machine state from bytes 56 to 59, as in Load. An OK result that
                // carries a message asks for a second confirmation, and any other result aborts
                // the clear.
                bool Status = TcpLogic.GetMachineStatusCommand(ref RcvData, false);
                if (Status)
                {
                    int MachineStatusValue = BitConverter.ToInt32(new byte[] { RcvData[56], RcvData[57], RcvData[58], RcvData[59] }, 0);
                    if (ProgramBase.GetMachineStatus((MachineStatus)MachineStatusValue, ref AfterStatus, false) == DialogResult.OK)
                    {
                        if (AfterStatus != string.Empty)
                        {
                            wk = MessageBox.Show(this, AfterStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (wk == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, AfterStatus);
                        MessageBox.Show(this, AfterStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                    MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(TcpLogic.ErrorCode));
                    return;
                }

                #region 通信制御
                // Only runs after both confirmations and the status check have passed.
                Status = TcpLogic.MachineCallDataDeleteCmd(bClear, false);

                if (Status)
                {
                    #region 通信結果
                    // The labels are cleared here, before the next poll arrives; the _CountClear
                    // countdown then delays that poll by about three ticks.
                    if (TcpLogic.ErrorCode == 0)
                    {
                        //画面クリア
                        MonitorPeriod.Text = "　　　　　　　　　　　　　　　　　　　　　～　";
                        // Only one of the group-count and busy-time labels is reset here,
                        // depending on whether a group row is shown. The poll that follows the
                        // countdown rewrites all four labels.
                        lblAllCallCount.Text = "0件";

                        //グループを選択している場合
                        if (cbxGroup.Visible && (_SelectedGroupId > 0))
                        {
                            lblGroupCallCount.Text = "0件";
                        }
                        else
                        {
                            lblAllBusyTime.Text = "0秒";
                        }

                        lblBusyCount.Text = "0件";
                        // Makes OnElapsed_TimersTimer skip two ticks and poll on the third.
                        _CountClear = 3;
                        ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "着信データをクリアしました。");
                        MessageBox.Show("着信データをクリアしました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("着信データのクリアに失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                        MessageBox.Show(CTcpLogic.ConvCodeToStr(string.Format("着信データのクリアに失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(TcpLogic.ErrorCode));
                    }
                    #endregion
                }
                else
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                    MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(TcpLogic.ErrorCode));
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("着信データのクリアに失敗しました。({0})", ex.Message));
                MessageBox.Show("着信データのクリアに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every path, including the early returns and the catch block, so this
                // second connection is not left open.
                if (TcpLogic.TcpStatus())
                    TcpLogic.DisConnect();
            }
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void frmCountMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer and setting _frmClose keeps a tick still in progress from using
            // Invoke on the closing form or restarting the timer.
            _Timer.Stop();
            _frmClose = true;
            // Closes the wait dialog if closing happens before the first poll has finished and
            // closed it.
            if (_MesDisp)
            {
                this.Invoke(new Action(() =>
                {
                    _printMessage.Close();
                }));
                _MesDisp = false;
            }
            // The connection may already be closed by a button handler or a failed tick, so it is
            // checked before disconnecting.
            if (_TcpLogic.TcpStatus())
                _TcpLogic.DisConnect();
        }

        /// <summary>
        /// 回線モニター調査 ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnLineMonitor_Click(object sender, EventArgs e)
        {
            // The flag is set first so that a tick still running stops touching the controls
            // before the timer is disposed and the connection dropped.
            _frmClose = true;       //画面非表示
            _Timer.Stop();    //タイマー停止    
            _Timer.Dispose();
            _TcpLogic.DisConnect();
            // Records which tab to open next in the base-class property; Close then runs
            // FormClosing, which finds the connection already down.
            NextForm = TabForm.LINE_MONITOR;

            this.Close();
        }

        /// <summary>
        /// 閉じる ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Follows the same shutdown order as the line-monitor tab but leaves NextForm
            // unchanged; the form is hidden before it is closed.
            _frmClose = true;       //画面非表示
            _Timer.Stop();    //タイマー停止    
            _Timer.Dispose();
            _TcpLogic.DisConnect();
            this.Visible = false;
            this.Close();
        }

        #region タブボタンイベント
        /// <summary>
        /// 回線モニタマウスオーバー
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnLineMonitor_MouseEnter(object sender, EventArgs e)
        {
            // Swaps the tab image for its hover version; MouseLeave restores the normal image.
            btnLineMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線モニタ03;
        }

        /// <summary>
        /// 回線モニタマウスリーブ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnLineMonitor_MouseLeave(object sender, EventArgs e)
        {
            btnLineMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線モニタ02;
        }
        #endregion

        /// <summary>
        /// グループ選択 選択ﾁｪﾝｼﾞ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void cbxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
			int selectedGroupId;
			// Takes the text before the full-width colon, trims the padding and parses it; "
			// 3：name" gives 3. If the parse fails, the previous _SelectedGroupId is kept, and the
			// next tick reads that group.
			if (cbxGroup.SelectedItem != null && int.TryParse(cbxGroup.SelectedItem.ToString().Split('：')[0].Trim(), out selectedGroupId))
			{
				_SelectedGroupId = selectedGroupId;
			}
        }

    }
}
