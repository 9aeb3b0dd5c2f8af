/*
 * Lets the operator switch the device's transmitting channel over TCP and FTP. On Load a
 * one-second timer and a background thread start. The thread, GetSetting, connects, checks device
 * status, takes the monitor lock, downloads and imports settings, and fills the combo boxes
 * through Invoke, while Shown holds a modal wait dialog that the thread closes in its finally.
 * btnOk_Click packs the chosen group and channel into an 8-byte payload, sends it, and always
 * closes the form. The timer, the loader thread and the UI thread share the _TcpSending flag, and
 * each request first calls WaitTcpSend, which waits a bounded time for another request to finish.
 * _MachineLock tells FormClosing whether to release the lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Timers;
using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
	public partial class frmMessageChange : frmWinProcBase
	{
		//---------------------------------------------------------

		private System.Timers.Timer _Timer = new System.Timers.Timer();
		/// <summary>
		/// Set to true only after MachineMonitorLock(true) succeeds in GetSetting. FormClosing
		/// sends an unlock only while it is true. The inactivity timeout, failed loads and failed
		/// sends clear it, so after those no unlock is sent.
		/// </summary>
		private bool _MachineLock = false;
		private CTcpLogic _TcpLogic = null;
		/// <summary>
		/// These three tables are filled by reference in GetSetting from the imported settings.
		/// _MesTbl is later replaced by the channel logic's filtered table.
		/// </summary>
		private List<T_LINEGROUP> _LineGrpTbl = new System.Collections.Generic.List<T_LINEGROUP>();
		private List<T_GROUP> _GrpTbl = new System.Collections.Generic.List<T_GROUP>();
		private List<T_MESSAGE> _MesTbl = new System.Collections.Generic.List<T_MESSAGE>();
		/// <summary>
		/// Shown displays it modally, and the loader thread closes it in its finally block.
		/// </summary>
		private frmProcessingMessage _printMessage = new frmProcessingMessage();
		/// <summary>
		/// Copied from the downloaded settings. btnOk_Click reads it to decide whether byte 0 of
		/// the payload carries a group number.
		/// </summary>
		private bool _GroupUse = false;							// グループ使用フラグ
		/// <summary>
		/// True while a TCP request is in flight. WaitTcpSend and the timer read it, and every
		/// request path resets it in a finally block.
		/// </summary>
		private bool _TcpSending = false;
		/// <summary>
		/// Counts timer ticks. A keep-alive goes out when the count is a multiple of 30, so on
		/// ticks 0, 30, 60 and so on.
		/// </summary>
		private int _Cnt;

		/// <summary>
		/// Wrappers for the form and for each control, created in the constructor. Their behaviour
		/// is defined by NativeWindowEx.
		/// </summary>
		protected NativeWindowEx NativeWindow_form;
		protected NativeWindowEx NativeWindow_cbxGroup;
		protected NativeWindowEx NativeWindow_cbxMessageNow;
		protected NativeWindowEx NativeWindow_cbxMessage;
		protected NativeWindowEx NativeWindow_btnOk;
		protected NativeWindowEx NativeWindow_btnReturn;

		//-----------------------------------------------------------
		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		/// <summary>
		/// Used with FindWindow only by the inactivity timeout, which posts WM_COMMAND messages to
		/// the main window.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
		//*******************
		// 初 期 化
		//*******************
		public frmMessageChange()
		{
			// After the designer layout, the group row is hidden and the other rows move up 60
			// pixels (88→28, 110→50, 148→88, 170→110). This matches the no-group layout until
			// GetSetting learns GroupUse.
			InitializeComponent();
			lblGroup.Visible = false;
			cbxGroup.Visible = false;
			lblMesNow.Top = 28;
			cbxMessageNow.Top = 50;
			lblMes.Top = 88;
			cbxMessage.Top = 110;
			this.NativeWindow_form = new NativeWindowEx(this, "Form");
			this.NativeWindow_cbxGroup = new NativeWindowEx(this.cbxGroup, "ComboBox");
			this.NativeWindow_cbxMessageNow = new NativeWindowEx(this.cbxMessageNow, "ComboBox");
			this.NativeWindow_cbxMessage = new NativeWindowEx(this.cbxMessage, "ComboBox");
			this.NativeWindow_btnOk = new NativeWindowEx(this.btnOk, "Button");
			this.NativeWindow_btnReturn = new NativeWindowEx(this.btnReturn, "Button");
			// List-only style means the text always comes from the item strings. btnOk_Click
			// depends on this, because it parses the number prefix out of those strings.
			this.cbxMessageNow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}

		//*******************
		// 画  面  表  示
		//*******************
		private void frmMessageChange_Load(object sender, EventArgs e)
		{
			// Resets the shared inactivity counter, so the 600-tick timeout counts from the
			// opening of this form.
			CLastOperateCheck.TimeOutCounter = 0;
			_Timer.Elapsed += OnElapsed_TimersTimer;
			_Timer.Interval = 1000.0;

			// Only constructed here; GetSetting makes the connection.
			_TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);
			// Loading runs off the UI thread so Shown can block in the wait dialog. Every control
			// access in the thread therefore goes through Invoke.
			Thread formLoadThread = new Thread(new ThreadStart(GetSetting))
			{
				Name = "GetSet"
			};
			formLoadThread.Start();
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler reaches
			// the UI only through Invoke.
			_Timer.Start();

		}

		private void frmMessageChange_Shown(object sender, EventArgs e)
		{
			// ShowDialog blocks here until GetSetting's finally closes the dialog.
			_printMessage.Message = "しばらくお待ちください。";
			_printMessage.ShowDialog(this);
			_printMessage.Refresh();
		}

		//*******************
		// タイマー起動
		//*******************
		private void OnElapsed_TimersTimer(object sender, ElapsedEventArgs e)
		{
			// Fires once the counter reaches 600 ticks at 1000 ms each, about ten minutes. It
			// needs the timeout to be enabled and no request to be in flight.
			if ((CLastOperateCheck.TimeOutCounter >= 600) && (CLastOperateCheck.OperateTimeOutEnable) && (_TcpSending == false))
			{
				// Stopping and disposing first prevents further ticks. Clearing _MachineLock means
				// the later close sends no unlock.
				this._Timer.Stop();
				this._Timer.Dispose();
				_MachineLock = false;

				if (_TcpLogic.TcpStatus() == true)
				{
					_TcpLogic.DisConnect();
				}

				this.Invoke((Action)(() =>
				{
					MessageBox.Show("一定時間が経過したため、処理を中断しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}));

				// Looks up the main window by its title and sends it two WM_COMMAND messages, with
				// wParam 2 and then 7. If no window is found, only this form closes.
				var hwnd = FindWindow(null, "TS-500Bデータ入力ソフト");

				if (hwnd != IntPtr.Zero)
				{
					SendMessage(hwnd, CLastOperateCheck.WM_COMMAND, new IntPtr(2), IntPtr.Zero);
					SendMessage(hwnd, CLastOperateCheck.WM_COMMAND, new IntPtr(7), IntPtr.Zero);
				}
				else
				{
					this.Invoke((Action)(() =>
					{
						this.Close();
					}));
				}
			}

			// A request in flight makes the handler return before both increments. _Cnt then stays
			// a multiple of 30, so the keep-alive is tried again on the next tick.
			if ((_Cnt % 30) == 0)
			{

				if (_TcpSending == false)
				{
					if (_TcpLogic.TcpStatus() == true)
					{
						_TcpSending = true;
						_TcpLogic.KeepCmd();
						_TcpSending = false;
					}
				}
				else
				{
					return;
				}
			}

			// The counter advances only while the timeout is enabled, so disabling it freezes the
			// count.
			if (CLastOperateCheck.OperateTimeOutEnable)
			{
				CLastOperateCheck.TimeOutCounter++;
			}

			_Cnt++;

		}

		//************************
		// 終了処理
		//************************
		private void frmMessageChange_FormClosing(object sender, FormClosingEventArgs e)
		{

			// The timer stops first so no keep-alive runs during the unlock and disconnect.
			_Timer.Stop();
			_Timer.Dispose();

			try
			{
				// Releases the device lock only if GetSetting took it, after waiting out any
				// request still in flight.
				if (_MachineLock == true)
				{
					WaitTcpSend();
					_TcpSending = true;
					_TcpLogic.MachineMonitorLock(false);
					_TcpSending = false;
					_MachineLock = false;
				}

				if (_TcpLogic.TcpStatus() == true)
				{
					_TcpLogic.DisConnect();
				}
				return;
			}
			catch (Exception ex)
			{
				_TcpSending = false;
				// The failure is logged and shown, but e.Cancel is never set, so the form still
				// closes.
				ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
				System.Windows.Forms.MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on every path, so a throw inside MachineMonitorLock cannot leave the flag
				// set.
				_TcpSending = false;
			}
		}

		//************************
		//  OK ボ タ ン 押 下
		//************************
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Payload layout: byte 0 holds the group number (0 when groups are off), bytes 1-3
			// stay zero, and bytes 4-7 hold the channel as a reversed int. For example, group 3
			// and channel 12 give {03,00,00,00,00,00,00,0C}.
			int		iIndex = 0;
			Byte[] byMesChg = new Byte[8];
			Byte[] btBuf = new Byte[4];

			btnOk.Enabled = false;

			//送出チャネルを転送バッファに格納
			Byte byMes = (byte)int.Parse(cbxMessage.Text.Substring(0, cbxMessage.Text.IndexOf("ch：")));
			// The channel above is the text before "ch：". For example, " 5ch：name" yields " 5",
			// which parses to 5. With no selection, IndexOf returns -1, Substring throws, and the
			// exception escapes the try. The group prefix before "：" is parsed the same way.
			if (_GroupUse == true)
			{
				iIndex = (byte)int.Parse(cbxGroup.Text.Substring(0, cbxGroup.Text.IndexOf("：")));
				byMesChg[0] = (byte)iIndex;
			}
			else
			{
				byMesChg[0] = 0x00;
			}

			// BitConverter uses machine byte order. On a little-endian machine, 12 becomes 0C 00
			// 00 00, and reversing gives 00 00 00 0C before it is copied to bytes 4-7.
			btBuf = BitConverter.GetBytes((int)byMes).Reverse().ToArray();
			Array.Copy(btBuf, 0, byMesChg, 4, btBuf.Length);

			btnOk.Enabled = false;
			try
			{
				Byte[] byGetData = new Byte[256];
				string strMes = string.Empty;

				WaitTcpSend();
				_TcpSending = true;
				// The device status is rechecked right before sending. The status int comes from
				// reply bytes 56-59 in machine byte order, not reversed.
				var rst = _TcpLogic.GetMachineStatusCommand(ref byGetData, false);
				_TcpSending = false;

				if (rst)
				{
					int iMachSts = BitConverter.ToInt32(new Byte[] { byGetData[56], byGetData[57], byGetData[58], byGetData[59] }, 0);
					// An OK result with a non-empty message asks Yes/No, with No as the default
					// button. Every return still passes through finally, so answering No also
					// closes the form.
					if (ProgramBase.GetMachineStatus((MachineStatus)iMachSts, ref strMes, false) == DialogResult.OK)
					{
						if (strMes != string.Empty)
						{
							if (MessageBox.Show(this, strMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
							{
								return;
							}
						}
					}
					else
					{
						// A status that is not OK is logged and shown, and the change command is
						// never sent.
						_MachineLock = false;
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, strMes);
						DialogResult ret = MessageBox.Show(this, strMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					// ConvCodeToStr builds the log text and the shown text from the error code,
					// and ConvCodeToIcon picks the icon.
					_MachineLock = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
					DialogResult ret = MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
						MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					return;
				}

				// A fresh reply buffer is used. rst2 says the exchange completed, and ErrorCode 0
				// then means the device accepted the change.
				byGetData = new Byte[256];
				WaitTcpSend();
				_TcpSending = true;
				var rst2 = _TcpLogic.SendRecv(60301, byMesChg, ref byGetData, false);
				_TcpSending = false;
				if (rst2 == true)
				{
					if (_TcpLogic.ErrorCode == 0)
					{
						ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "送出チャネルの切替に成功しました。");
						System.Windows.Forms.MessageBox.Show("送出チャネルの切替に成功しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						_MachineLock = false;
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("送出チャネルの切替に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
						DialogResult ret = MessageBox.Show(CTcpLogic.ConvCodeToStr("送出チャネルの切替に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
							MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					}
				}
				else
				{
					_MachineLock = false;
					// A lost connection closes the form at once. Otherwise the failure is only
					// reported, and finally closes the form anyway.
					if (_TcpLogic.TcpStatus() == false)
					{
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信にタイムアウトしました。");
						System.Windows.Forms.MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.Close();
						return;
					}
					else
					{
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage));
						System.Windows.Forms.MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				return;
			}
			catch (Exception ex)
			{
				_TcpSending = false;
				ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("設定更新に失敗しました。({0})", ex.Message));
				System.Windows.Forms.MessageBox.Show("設定更新に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs after every path, including the early returns. The form therefore closes
				// after one attempt, and FormClosing handles the unlock and disconnect.
				_TcpSending = false;
				btnOk.Enabled = true;
				this.Visible = false;
				this.Close();
			}
		}

		//********************
		//  復  帰  ボ  タ  ン 押 下
		//********************
		private void btnReturn_Click(object sender, EventArgs e)
		{
			// Hiding first and then closing lets FormClosing release the lock and disconnect.
			this.Visible = false;
			this.Close();
		}

		//***********************
		//【グループ一覧】グループ変更時の処理
		//***********************
		private void cbxGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Refreshes the current-channel display for the newly selected group.
			ChangeNowGuMes();
		}

		//*******************************
		//  現在の送出チャネル特定　【グループ一覧】変更時の処理
		//*******************************
		private void ChangeNowGuMes()
		{
			// Runs on the UI thread from the event and on the loader thread from GetSetting.
			// Control access therefore goes through Invoke. The selected group's MessageChannelId
			// n becomes index n-1, so channel 5 selects index 4. When the group list is hidden or
			// nothing is selected, group 1 is used. First() requires the group to exist in
			// _GrpTbl.
			int grpIdx = 0;

			if (cbxGroup.Visible == true)
			{
				this.Invoke((Action)(() =>
				{
					grpIdx = cbxGroup.SelectedIndex;
				}));

				if (grpIdx >= 0)
				{
					this.Invoke((Action)(() =>
					{
						cbxMessageNow.SelectedIndex = _GrpTbl.Where(x => x.GroupId == (byte)int.Parse(cbxGroup.Text.Substring(0, cbxGroup.Text.IndexOf("：")))).Select(x => x.MessageChannelId).First() - 1;
					}));
				}
				else
				{
					this.Invoke((Action)(() =>
					{
						cbxMessageNow.SelectedIndex = _GrpTbl.Where(x => x.GroupId == 1).Select(x => x.MessageChannelId).First() - 1;
					}));
				}
			}
			else
			{
				this.Invoke((Action)(() =>
				{
					cbxMessageNow.SelectedIndex = _GrpTbl.Where(x => x.GroupId == 1).Select(x => x.MessageChannelId).First() - 1;
				}));
			}
		}

		//***********************
		//【スレッド】設定（初期設定、送出メッセージ）の取得
		//***********************
		private void GetSetting()
		{
			// Each step below runs only while bTempRes stays true: connect, status, lock, start,
			// two FTP downloads, download end, two imports, then the MESSAGE listing. The first
			// failure reports itself, and finally then closes the form.
			CDataAccess dataAccess = new CDataAccess();
			List<stExportMes> listStExportMesBuf = new List<stExportMes>();
			stInitSelect stInitSelectBuf = new stInitSelect();

			byte[] byte0371 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			byte[] byte0372 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			bool bTempRes = true;
			String ftli = string.Empty;
			bool Res = true;
			int roop = 0;

			try
			{
				String ExpDir = String.Format(@"{0}\{1}", ProgramBase._FtpWorkPath, "TS-500_TAK");

				CFtpLogic ftpLogic = new CFtpLogic(CCryptography.DecryptBytes(byte0371), CCryptography.DecryptBytes(byte0372));
				// Polls the wait dialog every 100 ms. It exits as soon as IsDisposed reads false
				// or after more than 30 polls, about 3 seconds.
				while (true)
				{
					Invoke((Action)(() =>
					{
						Res = _printMessage.IsDisposed;
					}));
					if (Res == false || roop > 30)
					{
						break;
					}
					roop++;
					Thread.Sleep(100);
				}
				// Without an address this returns before connecting. bTempRes is false, so finally
				// closes the form.
				if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
				{
					bTempRes = false;
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}));
					return;
				}
				// Connect is called only when no connection exists yet.
				if (_TcpLogic.TcpStatus() == false && _TcpLogic.Connect() == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との接続に失敗しました。");
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
					return;
				}

				Byte[] byGetData = new Byte[256];
				string strMes = string.Empty;

				WaitTcpSend();
				_TcpSending = true;
				bTempRes = _TcpLogic.GetMachineStatusCommand(ref byGetData, false);
				_TcpSending = false;

				if (bTempRes)
				{
					int iMachSts = BitConverter.ToInt32(new Byte[] { byGetData[56], byGetData[57], byGetData[58], byGetData[59] }, 0);
					if (ProgramBase.GetMachineStatus((MachineStatus)iMachSts, ref strMes, false) != DialogResult.OK)
					{
						bTempRes = false;
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, strMes);
						Invoke((Action)(() =>
						{
							MessageBox.Show(this, strMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}));
						return;
					}
				}
				else
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
							MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					}));
					return;
				}

				// A failed lock leaves bTempRes false, so the later steps are skipped.
				// _MachineLock is set only on success, so only a lock that is held gets released.
				WaitTcpSend();
				_TcpSending = true;
				bTempRes = _TcpLogic.MachineMonitorLock(true);
				_TcpSending = false;
				if (bTempRes == false)
				{
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。（画面ロック）({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
							MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
					}));
					bTempRes = false;
				}
				else
				{
					_MachineLock = true;
				}

				// Byte 0 ends as 0x01|0x04 = 0x05, and byte 1 stays 0.
				byte[] byStart = new byte[2];
				byStart[0] |= 1;
				byStart[0] |= 4;
				byStart[1] = 0;

				if (bTempRes)
				{
					WaitTcpSend();
					_TcpSending = true;
					bTempRes = _TcpLogic.MachineStartCommand(byStart, true);
					_TcpSending = false;
					if (bTempRes == false)
					{
						bTempRes = false;
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
						Invoke((Action)(() =>
						{
							MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
							 MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
						}));
					}
				}

				// The same listStExportMesBuf list is handed to MessageSetImport below.
				if (bTempRes && ftpLogic.FtpSetDownload(ExpDir, listStExportMesBuf, true, false, false) == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）({0})", ftpLogic.ErrorMessage));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}
				if (bTempRes && ftpLogic.FtpDownloadMesSet(ExpDir) == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。ファイル転送）({0})", ftpLogic.ErrorMessage));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}

				if (bTempRes)
				{
					WaitTcpSend();
					_TcpSending = true;
					// A failed end command also disconnects before the failure is reported.
					bTempRes = _TcpLogic.MachineDlEndCmd(true);
					_TcpSending = false;
					if (bTempRes == false)
					{
						_TcpLogic.DisConnect();
						ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
						Invoke((Action)(() =>
						{
							MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト",
							 MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
						}));
						bTempRes = false;
					}
				}

				// Fills stInitSelectBuf, _LineGrpTbl and _GrpTbl by reference from the downloaded
				// folder.
				if (bTempRes && dataAccess.InitSetImport(ExpDir, false, ref stInitSelectBuf, ref _LineGrpTbl, ref _GrpTbl, true, false) == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("設定の読み込みに失敗しました。（初期設定）({0})", dataAccess.ErrorMessage));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト",
						 MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}

				if (bTempRes && dataAccess.MessageSetImport(ExpDir, listStExportMesBuf, 0, false, ref _MesTbl, true, true, true) == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("設定の読み込みに失敗しました。（メッセージ設定）({0})", dataAccess.ErrorMessage));
					Invoke((Action)(() =>
					{
						MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}

				// ftli receives the listing text. Each wave file name is later matched against it
				// as a plain substring.
				if (bTempRes && ftpLogic.FtpGetList("MESSAGE", ref ftli) == false)
				{
					bTempRes = false;
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。（メッセージリスト）({0})", ftpLogic.ErrorMessage));
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}

				// Any failure disables OK. The return then lets finally close the form.
				if (!bTempRes)
				{
					Invoke((Action)(() => btnOk.Enabled = false));
					return;
				}

				// External sound mode refuses the change and closes here. bTempRes is still true,
				// so finally does not close a second time.
				if (stInitSelectBuf.ActMode == ActionMode.TS500_ExtSound)
				{
					Invoke((Action)(() =>
					{
						MessageBox.Show(this, "外部音源モードで送出チャネル切替はできません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}));
					Invoke((Action)(() => btnOk.Enabled = false));
					Invoke((Action)(() => this.Close()));
					return;
				}

				_GroupUse = stInitSelectBuf.GroupUse;

				// Switches between the designer positions (with the group row) and the shifted
				// positions set in the constructor.
				if (stInitSelectBuf.GroupUse == true)
				{
					Invoke((Action)(() => lblGroup.Visible = true));
					Invoke((Action)(() => cbxGroup.Visible = true));
					Invoke((Action)(() => lblMesNow.Top = 88));
					Invoke((Action)(() => cbxMessageNow.Top = 110));
					Invoke((Action)(() => lblMes.Top = 148));
					Invoke((Action)(() => cbxMessage.Top = 170));
				}
				else
				{
					Invoke((Action)(() => lblGroup.Visible = false));
					Invoke((Action)(() => cbxGroup.Visible = false));
					Invoke((Action)(() => lblMesNow.Top = 28));
					Invoke((Action)(() => cbxMessageNow.Top = 50));
					Invoke((Action)(() => lblMes.Top = 88));
					Invoke((Action)(() => cbxMessage.Top = 110));
				}

				//送出チャネルの存在確認
				CChannelLogic chlLogic = new CChannelLogic();
				chlLogic.ReadChannelList(_MesTbl, stInitSelectBuf.ActMode);
				_MesTbl = chlLogic.MesTbl;

				//送出チャネル切替グループ一覧設定
				if (stInitSelectBuf.GroupUse == true)
				{
					//存在するグループのみ設定
					if (stInitSelectBuf.GroupUse == true)
					{
						// A group is listed only if at least one line-group entry has the same
						// GroupId.
						foreach (var Li in _GrpTbl)
						{
							if (_LineGrpTbl.Where(x => x.GroupId == Li.GroupId).Count() > 0)
							{
								Invoke((Action)(() => this.cbxGroup.Items.Add(string.Format("{0, 2}：{1}", Li.GroupId, Li.GroupName))));
							}
						}
					}
					else
					{
						Invoke((Action)(() => this.cbxGroup.Items.Add(string.Format("{0, 2}：{1}", _GrpTbl[0].GroupId, _GrpTbl[0].GroupName))));
					}
				}

				//送出チャネル切替送出チャネル一覧設定
				foreach (var Li in _MesTbl)
				{
					//BGMチャネルは除外
					if ((Li.MessageChannelId != 300) && (Li.MessageChannelId != 330) && (Li.MessageChannelId != 340) && (Li.MessageChannelId != 341) && (Li.MessageChannelId != 342) && (Li.MessageChannelId != 343))
					{

						// Only channels whose wave file appears in the listing are offered for
						// change, and ExistFlag records the result. The current-channel list takes
						// every non-excluded channel, so the current one can still be shown.
						if (ftli.IndexOf(Li.WaveFile) >= 0)
						{
							Li.ExistFlag = 1;
							Invoke((Action)(() => cbxMessage.Items.Add(string.Format("{0, 2}ch：{1}", Li.MessageChannelId, Li.MessageChannelName))));
						}
						else
						{
							Li.ExistFlag = 0;
						}
						Invoke((Action)(() => cbxMessageNow.Items.Add(string.Format("{0, 2}ch：{1}", Li.MessageChannelId, Li.MessageChannelName))));
					}
				}

				//存在するメッセージを変更チャネルに設定
				if (cbxMessage.Items.Count > 0)
				{
					// Preselects the first available channel. With none available, the list and OK
					// are disabled.
					Invoke((Action)(() => cbxMessage.SelectedIndex = 0));
				}
				else
				{
					Invoke((Action)(() => cbxMessage.Enabled = false));
					Invoke((Action)(() => btnOk.Enabled = false));

				}
				if (stInitSelectBuf.GroupUse == true)
				{
					if (cbxGroup.Items.Count > 0)
					{
						// Selecting index 0 raises SelectedIndexChanged, which also calls
						// ChangeNowGuMes.
						Invoke((Action)(() => cbxGroup.SelectedIndex = 0));
					}
					else
					{
						Invoke((Action)(() => cbxGroup.Enabled = false));
						Invoke((Action)(() => btnOk.Enabled = false));
					}
				}

				// Runs after the lists are filled, so the current channel shows even when groups
				// are off.
				ChangeNowGuMes();
				return;
			}
			catch (Exception ex)
			{
				bTempRes = false;
				_TcpSending = false;
				ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
				Invoke((Action)(() =>
				{
					MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト",
						 MessageBoxButtons.OK, MessageBoxIcon.Error);
				}));
			}
			finally
			{
				// Always closes the wait dialog. On failure it also clears the lock flag, stops
				// the timer and closes the form, and FormClosing then skips the unlock.
				_TcpSending = false;
				Invoke((Action)(() =>
				{
					_printMessage.Close();
				}));
				if (bTempRes == false)
				{
					_MachineLock = false;
					this._Timer.Stop();
					this._Timer.Dispose();
					Invoke((Action)(() => this.Close()));
				}
			}
		}

		/******************************************************
		 *  送信待機処理（他のスレッドがTCP送信中なら待機する）
		 ******************************************************/
		private void WaitTcpSend()
		{
			// Polls every 500 ms and leaves when the flag clears or when iCount passes 10. That is
			// at most 11 sleeps, about 5.5 seconds. It then returns either way, and the caller
			// sends its request.
			int iCount = 0;

			if (_TcpSending == true)
			{
				while (true)
				{
					if ((_TcpSending == false) ||
						 (iCount > 10))
					{
						break;
					}
					iCount++;
					System.Threading.Thread.Sleep(500);
				}
			}
		}
	}
}
