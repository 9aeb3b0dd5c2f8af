/*
 * Starts the sound-processing application. Main installs handlers that show unhandled exceptions
 * in a dialog, checks that user.config can be read and saved, initialises the SQLite command
 * helper, and copies the command-line flags into the public static fields. It then makes sure the
 * sound directory exists, deletes the temporary voice and record files, and loads the security
 * settings into ProgramBase._stSequrity. Only after all that does it run frmMessageEdit. A config
 * failure, an empty argument list or a failed security read each end Main before any window opens.
 * Exceptions thrown inside Main are caught and shown with the same exception dialog the handlers
 * use.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using Microsoft.VisualBasic.FileIO;
using TS_500PC.SoundLogic;
using SoundApp.Properties;
using SoundApp.SoundLogic;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace SoundApp
{
    static class Program
    {
        static string _ApplicationTitle = "FENTEBEX 音声処理アプリ";
        const string APP_TITLE_TEXT_CLI = @"FENTEBEX 音声処理アプリ";
        /// <summary>
        /// _NewSet, _UseSchedule and _BosaiMode keep these initial values only for flags the
        /// command line does not reach; with a single argument, for example, _UseSchedule stays
        /// true and _BosaiMode stays DEFAULT.
        /// </summary>
        public static bool _NewSet = true;
        public static Boolean _UseSchedule = true;
        public static CDefines.BosaiMode _BosaiMode = CDefines.BosaiMode.DEFAULT;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
            //! UIスレッドにおける未処理例外を捕捉し、レポート（表示）するかどうかを制御します。
            //! GUIスレッド上の未知の例外 を処理するようにする。
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnGuiUnhandedException);
            //UIスレッド以外の未処理例外を処理する
            AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(OnUnhandledException);

            // CheckUserConfig runs before anything else reads settings; when it returns false it
            // has already tried to delete the config file and shown the restart dialog, so Main
            // simply exits.
            if (!CheckUserConfig())
                return;

            Common.Database.CSqLiteCommandConnectionHelper.Initialise();

            //専用コマンドパラメータ引数チェック
            int iParamCount = 0;
            // With no arguments the application writes a note to the console and exits without
            // showing any window.
            if (args.Length == 0)
            {
                Console.WriteLine("コマンドライン引数はありません。");
                return;
            }
            else
            {
                foreach (var word in args)
                {
                    // Arguments are matched by position: index 0 sets _NewSet, index 1 sets
                    // _UseSchedule and index 4 sets _BosaiMode, while indexes 2, 3 and anything
                    // after 4 are read but ignored. Only the exact string "1" counts as true, so
                    // "0", "yes" or "true" all give false.
                    switch (iParamCount)
                    {
                        case 0:	//新規
                            if (word == "1")
                                _NewSet = true;
                            else
                                _NewSet = false;
                            break;

                        case 1:
                            if (word == "1")         //スケジュール使用:: 1:使用する,null:使用しない
                                _UseSchedule = true;
                            else
                                _UseSchedule = false;
                            break;

                        case 4:
                            // "1" selects BOSAI_GUIDE, "2" selects EMERGENCY_GUIDE and any other
                            // value falls back to DEFAULT; for example, the arguments 1 0 x x 2
                            // give _NewSet true, _UseSchedule false and EMERGENCY_GUIDE.
                            if (word == "1")
                                _BosaiMode = CDefines.BosaiMode.BOSAI_GUIDE;
                            else if (word == "2")
                                _BosaiMode = CDefines.BosaiMode.EMERGENCY_GUIDE;
                            else
                                _BosaiMode = CDefines.BosaiMode.DEFAULT;

                            break;
                    }
                    iParamCount++;
                }
            }
            if (!System.IO.Directory.Exists(CDefines.SoundDirectory))
            {
                System.IO.Directory.CreateDirectory(CDefines.SoundDirectory);
            }

            //一時ファイル削除

            string fname = string.Empty;
            // Temporary voice and record files are removed before the form opens, so the editor
            // does not start with files left over from an earlier run.
            fname = CDefines.TempVoiceFile;
            if (FileSystem.FileExists(fname))
                FileSystem.DeleteFile(string.Format(fname));
            fname = CDefines.TempRecordFile;
            if (FileSystem.FileExists(fname))
                FileSystem.DeleteFile(string.Format(fname));

            CSettingLogic cSetting = new CSettingLogic();

            // The structure is initialised before ReadSequrity fills it; if reading fails, the
            // error text from CSettingLogic is shown and the form never opens.
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);	//構造体初期化
            if (!cSetting.ReadSequrity(ref ProgramBase._stSequrity))
            {
                MessageBox.Show(string.Format("設定の読み込みに失敗しました。{0}", cSetting.ErrorMessage), _ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMessageEdit());
            }
            catch( Exception e )
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Exception, e.Message );
            }
        }


        /// <summary>
        /// アプリケーションが処理していない例外をスローしたときにレポート（表示）する
        /// </summary>
        /// <param name="o">System.Exception オブジェクト</param>
        private static void HandleUnhandledException(object o)
        {
            // Only Exception objects are reported; a non-Exception object raised through
            // AppDomain.UnhandledException produces no dialog.
            Exception ex = o as Exception;
            if (ex != null)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Exception, ex.Message);
            }
        }
        /// <summary>
        /// 未知の例外を処理する
        /// </summary>
        ///<param name="sender">イベントの発生源</param>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject);
        }

        /// <summary>
        /// GUIスレッド上の未知の例外 を処理する
        /// </summary>
        ///<param name="sender">イベントの発生源</param>
        private static void OnGuiUnhandedException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }


        /// <summary>
        /// user.configファイルの整合性が取れているかどうかを確認し、不整合時はファイルを削除する
        /// </summary>
        private static bool CheckUserConfig()
        {
            bool isOk = true;

            try
            {
                // Assigning every setting to itself and then saving forces user.config to be both
                // read and written, so a corrupted file throws here rather than later.
                foreach (SettingsProperty property in Settings.Default.Properties)
                {
                    Settings.Default[property.Name] = Settings.Default[property.Name];
                }
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 4096, 0, string.Format("user.configのアクセスに失敗しました。{0}", ex.Message));

                isOk = false;

                string path = "";
                try
                {
                    // The path of the per-user local configuration file is looked up so that this
                    // file can be deleted below.
                    var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    path = configuration.FilePath;
                }
                catch (ConfigurationErrorsException ex2)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 4096, 0, string.Format("user.configのパス取得に失敗しました。{0}", ex2.Message));
                    path = ex2.Filename; // ファイル名+行数のパスが入ってくることがあるそのため、とりあえず入れる
                }
                // Deletion is attempted even when only the exception's Filename was available.
                // Whether it succeeds or fails, the user gets the restart dialog, with the error
                // text added on failure, and isOk stays false.
                try
                {
                    // 読み込み専用属性を外す
                    Utility.RemoveReadonlyAttribute(Path.GetDirectoryName(path));
                    // ファイル削除
                    File.Delete(path);

                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.RebootDueToConfigCorruption);
                }
                catch (Exception e)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.RebootDueToConfigCorruption, e.Message);
                }
            }

            return isOk;
        }


    }
}
