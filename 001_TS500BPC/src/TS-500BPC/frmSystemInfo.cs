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
                lblReadDbVerson.Visible = true;
            } else {
                lblReadDbVerson.Visible = false;
            }

            // アプリケーション名、著作権、バージョン情報をラベルに設定する
            lblApplicationName.Text = at.Title;
            lblCopyright.Text = ca.Copyright;
            lblTs500PcVersion.Text = string.Format( "Ver.{0}", ti.FileVersion );
            lblDbVerson.Text = string.Format( "Ver.{0}", "1.2.1.0" );

            //ファイルバージョンの取得
            ti = FileVersionInfo.GetVersionInfo( string.Format( @"{0}\{1}", Application.StartupPath, "TS-500BPC-MAG.exe" ) );
            lblMag.Text = string.Format( "Ver.{0}", ti.ProductVersion );
            if( !setting.ReadSystemSetting( ref settings, "Base", "DatabaseVer" ) ) {
                ProgramBase.WriteTextLog( LogType.WARNING, 256, 0, string.Format( "設定書き込みに失敗しました。({0})", setting.ErrorMessage ) );
                MessageBox.Show( "設定読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            } else {
                lblReadDbVerson.Text = string.Format( "({0})", settings[0].KeyValue );
            }
            ti = FileVersionInfo.GetVersionInfo( string.Format( @"{0}\{1}", Application.StartupPath, "SoundApp.exe" ) );
            lblSoundEdit.Text = string.Format( "Ver.{0}", ti.ProductVersion );
            ti = FileVersionInfo.GetVersionInfo( string.Format( @"{0}\{1}", Application.StartupPath, "vt_jpn.dll" ) );
            lblSynthesis.Text = string.Format( "Ver.{0}", ti.ProductVersion );
        }

        /// <summary>
        ///  閉じるボタンクリックイベント。ログイン直後以外は非表示にしてから閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click( object sender, EventArgs e ) {
            if( !_LoginMode ) {
                this.Visible = false;
            }
            this.Close();
        }
    }
}
