/*
 * Hidden tray-icon form that starts the companion executable on a schedule. A one-second
 * System.Timers.Timer calls Timer_AutoDownload, which reloads the auto-account settings into
 * ProgramBase._stAutoAccount whenever the IPC remote object's RegUpB flag is set. It then launches
 * the executable one minute before the configured hourly, daily or weekly time. A short Forms
 * timer hides the window soon after the message loop starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using TS_500PC.Base;
using TS_500PC.Logic;

namespace TS_500PC_MAG {
	public class frmMain : Form {
		private const string APP_TITLE_TEXT_MAG = "FENTEBEX TS-500Bマネージャー";
		private const int RETRY_COUNT = 3;

		/// <summary>
		/// Counts consecutive settings-read failures. Timer_AutoDownload stops retrying once this
		/// reaches RETRY_COUNT.
		/// </summary>
		private int _DbReadErrCnt;

		// TSを非表示化する為のタイマー
		private static System.Windows.Forms.Timer _StartTimer = new System.Windows.Forms.Timer();

		// 自動集計の為のタイマー
		private static System.Timers.Timer _Timer = new System.Timers.Timer();

		private IContainer components;
		public NotifyIcon TskTray;
		private ContextMenuStrip TskMenu;
		private ToolStripMenuItem tsmEnd;

		#region createion
		public frmMain() {
			InitializeComponent();

			// Assigned before the timers start, because Timer_AutoDownload dereferences
			// ProgramBase._IpcSrv on its first tick.
			ProgramBase._IpcSrv = new CIpcServer();
			TskTray.Text = "TS-500BPC-MAG";

			_StartTimer.Tick += new EventHandler(OnTick_FormsTimer);
			// Application.Run shows the form, so hiding is deferred to the first tick after the
			// message loop is running.
			_StartTimer.Interval = 100; // ms

			_Timer.Elapsed += new ElapsedEventHandler(OnElapsed_TimersTimer);
			_Timer.Interval = 1000; // ms。タイマー更新間隔。

			// Start TS hide timer
			_StartTimer.Start();

			// Start auto account timer.
			_Timer.Start();
		}

		/// <summary>
		/// A failed first read is logged and counted like a failed reload; the last values in
		/// ProgramBase._stAutoAccount stay in use.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e) {
			CSettingLogic obj = new CSettingLogic();
			_DbReadErrCnt = 0;

			if(!obj.ReadAutoAccount(ref ProgramBase._stAutoAccount)) {
				ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
					string.Format("自動集計読み込みに失敗しました。{0}", obj.ErrorMessage));
				_DbReadErrCnt++;
			}

			TskTray.Visible = true;
		}

		void OnElapsed_TimersTimer(object sender, ElapsedEventArgs e) {
			// Stopped while the work runs so a slow pass does not overlap the next Elapsed
			// callback on another thread.
			_Timer.Stop();
			Timer_AutoDownload();
			_Timer.Start();
		}

		public void OnTick_FormsTimer(object sender, EventArgs e) {
			Hide(); // ウィンドウを見えなくする
			_StartTimer.Stop();
			_StartTimer.Enabled = false;
		}

		private void tsmEnd_Click(Object sender, EventArgs e) {
			Close();
		}

		// 自動集計の為の自動起動処理
		// 自動集計タイマーのカウント
		private void Timer_AutoDownload() {
			int nRet = 0;
			DateTime now = DateTime.Now;
			DateTime sttm = DateTime.Now;

			Console.WriteLine("cnt = {0}", ProgramBase._IpcSrv.RemoteObject.RegUpB);

			// RegUpB requests a settings reload. On a failed read it stays set, so the read is
			// retried on the next tick.
			if(ProgramBase._IpcSrv.RemoteObject.RegUpB) {
				CSettingLogic obj = new CSettingLogic();

				// After three failures in a row, the short-circuit skips the read on the next
				// request, resets the count and clears the flag, keeping the old settings.
				if(_DbReadErrCnt < RETRY_COUNT && !obj.ReadAutoAccount(ref ProgramBase._stAutoAccount)) {
					ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
						string.Format("自動集計読み込みに失敗しました。{0}", obj.ErrorMessage));
					_DbReadErrCnt++;
					return;
				} else {
					_DbReadErrCnt = 0;
				}
				ProgramBase._IpcSrv.RemoteObject.RegUpB = false;
			}

			if(ProgramBase._stAutoAccount.AutoAccount == true) {
				if(ProgramBase._stAutoAccount.AutoStartMode == AutoAccountMode.Time) {
					// Hourly mode compares only the minute. For example, minute 0 becomes hh:59 of
					// the previous hour, so the launch happens at minute 59 of every hour. Each
					// one-second tick within that minute satisfies the test.
					sttm = new DateTime(now.Year, now.Month, now.Day, now.Hour, ProgramBase._stAutoAccount.AutoStartTimeMinute, 0);
					sttm = sttm.AddMinutes(-1); // 1分前に判定
					if(now.Minute == sttm.Minute) {
						if(ProgramBase.ExecuteOtherApplication(ref nRet, true, "TS-500BPC.exe", ProgramBase.MakeFullPath("TS-500BPC.exe")) == true) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								"TS-500BPC起動（時集計）");
						} else if(nRet < 0) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								string.Format("TS-500BPC起動失敗（時集計）({0})", nRet));
						}
					}
				} else if(ProgramBase._stAutoAccount.AutoStartMode == AutoAccountMode.Day) {
					// Daily mode compares hour and minute. For example, 00:00 becomes 23:59 of the
					// previous day, so the launch happens at 23:59 every day.
					sttm = new DateTime(now.Year, now.Month, now.Day, ProgramBase._stAutoAccount.AutoStartTimeHour, ProgramBase._stAutoAccount.AutoStartTimeMinute, 0);
					sttm = sttm.AddMinutes(-1); // 1分前に判定
					if(now.Hour == sttm.Hour && now.Minute == sttm.Minute) {
						if(ProgramBase.ExecuteOtherApplication(ref nRet, true, "TS-500BPC.exe", ProgramBase.MakeFullPath("TS-500BPC.exe")) == true) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								"TS-500BPC起動（日集計）");
						} else if(nRet < 0) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								string.Format("TS-500BPC起動失敗（日集計）({0})", nRet));
						}
					}
				} else {
					int nWeek;

					// DayOfWeek numbers Sunday as 0. At 00:00 the minute before falls on the
					// previous day, and for Sunday that is Saturday (6). For example, week 3 at
					// 00:00 yields 2, which fires Tuesday at 23:59.
					if(ProgramBase._stAutoAccount.AutoStartWeek == 0 && ProgramBase._stAutoAccount.AutoStartTimeHour == 0 && ProgramBase._stAutoAccount.AutoStartTimeMinute == 0) {
						nWeek = 6; // 土曜日
					} else if(ProgramBase._stAutoAccount.AutoStartTimeHour == 0 && ProgramBase._stAutoAccount.AutoStartTimeMinute == 0) {
						nWeek = ProgramBase._stAutoAccount.AutoStartWeek - 1; // 前日
					} else {
						nWeek = ProgramBase._stAutoAccount.AutoStartWeek;
					}

					sttm = new DateTime(now.Year, now.Month, now.Day, ProgramBase._stAutoAccount.AutoStartTimeHour, ProgramBase._stAutoAccount.AutoStartTimeMinute, 0);
					sttm = sttm.AddMinutes(-1); // 1分前に判定
					if(((int)now.DayOfWeek == nWeek) && (now.Hour == sttm.Hour) && (now.Minute == sttm.Minute)) {
						if(ProgramBase.ExecuteOtherApplication(ref nRet, true, "TS-500BPC.exe", ProgramBase.MakeFullPath("TS-500BPC.exe")) == true) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								string.Format("TS-500BPC起動（週集計({0})）", nRet));
						} else if(nRet < 0) {
							ProgramBase.WriteTextLog(LogType.INFO, 1, 0,
								string.Format("TS-500BPC起動失敗（週集計）({0})", nRet));
						}
					}
				}
			}
		}

		/// <summary>
		/// リソースを破棄
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			// components owns the tray icon and its menu, so disposing it removes the icon.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.TskTray = new System.Windows.Forms.NotifyIcon(this.components);
			this.TskMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.TskMenu.SuspendLayout();
			this.SuspendLayout();
			this.TskTray.ContextMenuStrip = this.TskMenu;
			this.TskTray.Icon = ((System.Drawing.Icon)(resources.GetObject("TskTray.Icon")));
			this.TskTray.Text = "TS-500PC-MAG";

			this.TskMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmEnd});
			this.TskMenu.Name = "TskMenu";
			this.TskMenu.Size = new System.Drawing.Size(118, 26);

			this.tsmEnd.Name = "tsmEnd";
			this.tsmEnd.Size = new System.Drawing.Size(117, 22);
			this.tsmEnd.Text = "終了(&E)";
			this.tsmEnd.Click += new System.EventHandler(this.tsmEnd_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 61);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMain";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.TskMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
