using System;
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

			if(!_mutex.WaitOne(0, false)) {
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
	}
}
