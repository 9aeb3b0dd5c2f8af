using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Properties;

namespace TS_500PC {
    public partial class frmSystemInfo : frmWinProcBase {
        /// <summary>
        ///  システム情報フォームを初期化します。
        /// </summary>
        /// <param name="LoginMode"></param>
        public frmSystemInfo( bool LoginMode ) {
            InitializeComponent();
            // Kept for btnClose_Click, which hides the form before closing only when this is
            // false.
            _LoginMode = LoginMode;
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSystemInfo_Load( object sender, EventArgs e ) {
            List<T_SETTING> settings = new List<T_SETTING>();
            CDbTable_Setting setting = new CDbTable_Setting();

            // Get version information
            FileVersionInfo ti = FileVersionInfo.GetVersionInfo( System.Reflection.Assembly.GetExecutingAssembly().Location );
            AssemblyTitleAttribute at = (AssemblyTitleAttribute)(AssemblyTitleAttribute.GetCustomAttribute( Assembly.GetExecutingAssembly(), typeof( AssemblyTitleAttribute ) ));
            AssemblyCopyrightAttribute ca = (AssemblyCopyrightAttribute)(AssemblyCopyrightAttribute.GetCustomAttribute( Assembly.GetExecutingAssembly(), typeof( AssemblyCopyrightAttribute ) ));

            //SERVICEモードの有効無効制御
            if( Settings.Default.ServiceMode ) {
                // Service mode shows the stored database version next to the fixed one.
                lblReadDbVerson.Visible = true;
            } else {
                lblReadDbVerson.Visible = false;
            }

            // アプリケーション名、著作権、バージョン情報をラベルに設定する
            lblApplicationName.Text = at.Title;
            lblCopyright.Text = ca.Copyright;
            lblTs500PcVersion.Text = string.Format( "Ver.{0}", ti.FileVersion );
            // Fixed text that does not depend on the settings read below, so it always shows
            // Ver.1.2.1.0.
            lblDbVerson.Text = string.Format( "Ver.{0}", "1.2.1.0" );

            //ファイルバージョンの取得
            lblMag.Text = GetFileVersion( "TS-500BPC-MAG.exe" );
            // On failure the handler logs, shows an error and returns, so the sound-edit and
            // synthesis labels keep their designer text Ver.1.0.0.0.
            if( !setting.ReadSystemSetting( ref settings, "Base", "DatabaseVer" ) ) {
                ProgramBase.WriteTextLog( LogType.WARNING, 256, 0, string.Format( "設定書き込みに失敗しました。({0})", setting.ErrorMessage ) );
                MessageBox.Show( "設定読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            } else {
                lblReadDbVerson.Text = string.Format( "({0})", settings[0].KeyValue );
            }
            lblSoundEdit.Text = GetFileVersion( "SoundApp.exe" );
            lblSynthesis.Text = GetFileVersion( "vt_jpn.dll" );
        }

        /// <summary>
        /// 実行フォルダにあるファイルのバージョン (ファイルが無いときは空欄)
        /// </summary>
        private static string GetFileVersion( string fileName ) {
            string path = System.IO.Path.Combine( Application.StartupPath, fileName );
            if( !System.IO.File.Exists( path ) ) {
                // A missing file leaves its label empty instead of raising an error.
                return string.Empty;
            }
            // Uses ProductVersion, unlike the form's own version label, which uses FileVersion.
            return string.Format( "Ver.{0}", FileVersionInfo.GetVersionInfo( path ).ProductVersion );
        }

        /// <summary>
        ///  閉じるボタンクリックイベント。ログイン直後以外は非表示にしてから閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click( object sender, EventArgs e ) {
            if( !_LoginMode ) {
                // When the form is not opened from login, it is hidden first so it disappears
                // before Close runs.
                this.Visible = false;
            }
            this.Close();
        }
    }
}
