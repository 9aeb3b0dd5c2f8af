using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
    /// <summary>
    /// データ転送画面 (USB書込／装置書込)
    /// </summary>
    public class frmExportImport : frmWinProcBase
    {
        /// <summary> 装置との送受信用作業フォルダ名 </summary>
        private const string EXPORT_DIR = "TS-500_TAK";

        private Label lblMessage;

        /// <summary> 動作モード </summary>
        private FileOperatMode _Mode;
        /// <summary> エラーメッセージ </summary>
        private string _ErrorMessage = string.Empty;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Mode">UsbWrite:USB書込 MachineWrite:装置書込</param>
        public frmExportImport(FileOperatMode Mode)
        {
            this.InitializeComponent();
            _Mode = Mode;
        }

        /// <summary>
        /// 画面表示後に書込みを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmExportImport_Shown(object sender, EventArgs e)
        {
            bool result = false;
            this.Refresh();

            if (_Mode == FileOperatMode.UsbWrite)
            {
                using (frmDriveSelect frmDrvSet = new frmDriveSelect())
                {
                    // ドライブ選択画面表示
                    if (frmDrvSet.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                        return;
                    }
                    result = this.UsbWrite(frmDrvSet.Drive);
                }
            }
            else
            {
                result = this.MachineWrite();
            }

            if (result)
            {
                ProgramBase.WriteTextLog(LogType.INFO, ProgramBase.LOG_CODE_INFO, 0, "データ書込みに成功しました。");
                MessageBox.Show(this, "データ書込みに成功しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("データ書込みに失敗しました。({0})", _ErrorMessage));
                MessageBox.Show(this, "データ書込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Close();
        }

        /// <summary>
        /// USB書込 (ドライブ直下の TS-500_TAK へ設定・スケジュール・メッセージを書出す)
        /// </summary>
        /// <param name="Drive">USBドライブ</param>
        /// <returns>true:成功</returns>
        internal bool UsbWrite(string Drive)
        {
            List<T_MESSAGE> MesTbl;
            List<stExportMes> MesCheck;

            return this.Export(string.Format(@"{0}\{1}", Drive, EXPORT_DIR), true, out MesTbl, out MesCheck);
        }

        /// <summary>
        /// 装置書込 (作業フォルダへ書出し、FTPで装置へ送る)
        /// </summary>
        /// <returns>true:成功</returns>
        internal bool MachineWrite()
        {
            string ExportPath = string.Format(@"{0}\{1}", ProgramBase._FtpWorkPath, EXPORT_DIR);
            List<T_MESSAGE> MesTbl;
            List<stExportMes> MesCheck;
            CTcpLogic Tcp = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            // 前回の作業ファイルを消す
            if (Directory.Exists(ExportPath))
            {
                Directory.Delete(ExportPath, true);
            }
            if (!this.Export(ExportPath, false, out MesTbl, out MesCheck))
            {
                return false;
            }

            try
            {
                // ファイル受信開始 (0x01:設定 0x02:メッセージ 0x04:スケジュール)
                byte[] Kind = new byte[2];
                Kind[0] = 0x01 | 0x02 | 0x04;
                Tcp.CommandTimeout = 15000;
                if (!Tcp.MachineStartCommand(Kind, true))
                {
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + Tcp.ErrorMessage + ")", Tcp.ErrorCode, true);
                    return false;
                }

                byte[] ftpKey = new byte[16];
                byte[] openingKey = new byte[16];
                CFtpLogic Ftp = new CFtpLogic(CCryptography.DecryptBytes(ftpKey), CCryptography.DecryptBytes(openingKey));
                if (!Ftp.FtpSetUpload(ExportPath, MesTbl, MesCheck, true, true, true))
                {
                    _ErrorMessage = "本体装置との通信に失敗しました。(" + Ftp.ErrorMessage + ")";
                    return false;
                }

                // ファイル受信終了
                if (!Tcp.MachineDlEndCmd(true))
                {
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + Tcp.ErrorMessage + ")", Tcp.ErrorCode, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = "本体装置との通信に失敗しました。(" + ex.Message + ")";
                return false;
            }
            finally
            {
                Tcp.DisConnect();
            }

            return true;
        }

        /// <summary>
        /// 設定・スケジュール・メッセージのファイル書出し
        /// </summary>
        /// <param name="ExportPath">書出し先フォルダ</param>
        /// <param name="UsbMode">USB書込</param>
        /// <param name="MesTbl">書出したメッセージ情報</param>
        /// <param name="MesCheck">書出したメッセージチャンネル</param>
        /// <returns>true:成功</returns>
        private bool Export(string ExportPath, bool UsbMode, out List<T_MESSAGE> MesTbl, out List<stExportMes> MesCheck)
        {
            CDataAccess Da = new CDataAccess();
            CChannelLogic ChLogic = new CChannelLogic();

            MesTbl = new List<T_MESSAGE>();
            MesCheck = new List<stExportMes>();

            try
            {
                // 動作モードのメッセージチャンネル (録音済みのものを書出す)
                if (!ChLogic.ReadChannelByProduct(ProgramBase._stInitSelect.ActMode))
                {
                    _ErrorMessage = "メッセージ情報の読み込みに失敗しました。" + ChLogic.ErrorMessage;
                    return false;
                }
                MesCheck = ChLogic.MesTbl.Where(x => x.MessageId > 0)
                                 .Select(x => new stExportMes() { MesCh = x.MessageChannelId, MesCheck = (x.ExistFlag == 1) })
                                 .ToList();
                // メッセージファイルは全チャンネルを書出す (読込側は全件を要する)
                if (!new CDbTable_Message().ReadMessageTbl(ref MesTbl))
                {
                    _ErrorMessage = "メッセージ情報の読み込みに失敗しました。";
                    return false;
                }

                if (!Da.InitSetExport(ExportPath) ||
                    !Da.ScheduleSetExport(ExportPath) ||
                    !Da.MessageSetExport(ExportPath, MesTbl, MesCheck, MesCheck.Count, UsbMode))
                {
                    _ErrorMessage = Da.ErrorMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(24, 30);
            this.lblMessage.Text = "データを書込んでいます。しばらくお待ちください。";
            // 
            // frmExportImport
            // 
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "データ書込み";
            this.Shown += new EventHandler(this.frmExportImport_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
