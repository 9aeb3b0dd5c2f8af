/*
 * Lets only one copy of the tray manager run. It takes a named mutex without waiting, and also
 * scans /proc command lines, because Mono does not share named mutexes across processes. If either
 * check finds another copy, a warning is shown and Main returns; otherwise frmMain runs the
 * message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TS_500PC.Base;

namespace TS_500PC_MAG {
	internal static class Program {
		private const string APP_TITLE_TEXT_CLI = "FENTEBEX TS-500B MAG";

		/// <summary>
		/// アプリケーションのタイトルバーに表示する文字列
		/// </summary>
		private static string _ApplicationTitle = APP_TITLE_TEXT_CLI;

		/// <summary>
		/// Held in a static field so the acquired mutex stays referenced until the process exits.
		/// </summary>
		private static Mutex _mutex;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			try {
				_mutex = new Mutex(false, "TS-500B MAG");
			} catch(UnauthorizedAccessException ex) {
				Console.WriteLine("{0}\n別のユーザーで実行されている可能性があります。", ex.Message);
				return;
			} catch(Exception ex) {
				Console.WriteLine(ex.Message);
				return;
			}

			// WaitOne(0, false) returns at once; false means another process already owns the
			// mutex.
			if(!_mutex.WaitOne(0, false) || IsRunningOnOtherProcess()) {
				MessageBox.Show("既に起動しています。",
								_ApplicationTitle,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
				return;
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}

		/// <summary>
		/// Mono では名前付きミューテックスがプロセス間で共有されないため、同じ exe を実行中の別プロセスを /proc/&lt;pid&gt;/cmdline で探す
		/// </summary>
		private static bool IsRunningOnOtherProcess() {
			int self = Process.GetCurrentProcess().Id;
			string exe = Path.GetFileName(Application.ExecutablePath);

			return Process.GetProcesses().Any(p => {
				try {
					// cmdline holds NUL-separated arguments, so comparing the file name of every
					// argument also matches a command line where the exe follows a host program.
					return p.Id != self && File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Any(arg => Path.GetFileName(arg) == exe);
				} catch(Exception) {
					return false; // /proc の無い Windows、または終了したプロセス
				}
			});
		}
	}
}
