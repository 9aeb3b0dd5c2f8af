/*
 * Builds Excel statistics workbooks from data held by the device, taken either from a USB drive or
 * straight from the device over TCP and FTP, and can also tell the device to clear its statistics.
 * The start handler fills local lists step by step. In device mode it checks machine status, sends
 * a start command built from the checkboxes, fetches the statistics file, sends an end-of-transfer
 * notice, fetches and imports the settings, and reads the statistics file. In USB mode it imports
 * the settings from the drive and reads the file there. In both modes it then passes groups and
 * records to CStatisticDownloadLogic, one call per period. _UsblMode, fixed at construction, picks
 * the data source, the tab images and whether the clear button is shown. The tab buttons set
 * NextForm and close the form, and AutoDownload repeats the device-mode regular path with no
 * dialogs, reporting through the log and its return value.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC
{
    public partial class frmManualDownload : frmWinProcBase
    {
        #region 定数
        #endregion

        #region 変数
        /// <summary>
        /// True when data comes from a USB drive, false when it comes from the device over the
        /// network. It is set once in the constructor and read by the load, click and hover
        /// handlers.
        /// </summary>
        private bool _UsblMode;
        #endregion

        #region パラメータ
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The caller fixes the mode here. Nothing in this form changes _UsblMode afterwards, so
        /// the other source is reached only by closing through NextForm.
        /// </summary>
        public frmManualDownload(bool UsbMode)
        {
            InitializeComponent();

            _UsblMode = UsbMode;
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManualDownload_Load(object sender, EventArgs e)
        {
            // The tab for the current mode gets its plain image and the other tabs get the 02
            // image. The hover handlers swap only the inactive tabs, so the active tab keeps its
            // look. The clear button works over TCP with the device, so it is hidden in USB mode.
            if (_UsblMode == true)
            {
                btnUsbDownload.BackgroundImage      = Properties.Resources.TS500上部タブ_USBから集計;
                btnManualDownload.BackgroundImage   = Properties.Resources.TS500上部タブ_装置から手動集計02;
                btnAutoDownload.BackgroundImage     = Properties.Resources.TS500上部タブ_装置から自動集計02;
                btnCallDataDelete.Visible           = false;
            }
            else
            {
                btnUsbDownload.BackgroundImage      = Properties.Resources.TS500上部タブ_USBから集計02;
                btnManualDownload.BackgroundImage   = Properties.Resources.TS500上部タブ_装置から手動集計;
                btnAutoDownload.BackgroundImage     = Properties.Resources.TS500上部タブ_装置から自動集計02;
                btnCallDataDelete.Visible           = true;
            }

            // Restores the folder last accepted by btnDestination_Click. It can be empty, which
            // the start handler rejects before doing any work.
            txbDestination.Text = Properties.Settings.Default.FileDownloadPathHistory;
        }

        /// <summary>
        /// 集計開始ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDownload_Click(object sender, EventArgs e)
        {
            // bRet carries success through the whole handler. finally reads it to decide whether
            // to drop the TCP connection, and the closing success message depends on it.
            bool bRet = true;

            //処理中メッセージ画面表示
            frmProcessingMessage frmProcessingMessage = new frmProcessingMessage();

            // 暗号化されたバイトの配列を復号
            var userId = CCryptography.DecryptBytes(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            var password = CCryptography.DecryptBytes(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

            // CFtpLogic gets the user and password that CCryptography decrypted just above. It is
            // built in both modes, but its methods are only called on the device path.
            CFtpLogic objFtp = new CFtpLogic(userId, password);
            string syuworkpath = string.Empty;
            string drivePath = string.Empty;
            string syufilepath = string.Empty;

            CDataAccess objDataAcc = new CDataAccess();
            // This local settings structure is filled by InitSetImport, and only its GroupUse is
            // read later. The IP address and port come from the separate ProgramBase._stInitSelect
            // instead.
            stInitSelect stInitSelect = new stInitSelect();
            // Passed as is to FtpSetDownload and not read again in this handler.
            List<stExportMes> lstExportMes = new List<stExportMes>();
            // グループ
            List<T_LINEGROUP> lstLINEGROUP = new List<T_LINEGROUP>();
            List<T_GROUP> lstGROUP = new List<T_GROUP>();
            // lstGROUP and lstRecord are filled through ref by InitSetImport and
            // ReadStatisticDataFile and then handed to CStatisticDownloadLogic. lstLINEGROUP is
            // filled but not used further here.
            List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> lstRecord = new List<CStatisticDownloadData.CALL_HIS_RECORD_INFO>();

            //TCP Logic作成
            CTcpLogic objTCP = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            // Every return inside try still runs finally. So the processing message form is always
            // closed, and a connection still reported open is dropped when bRet is false.
            try
            {
                // Input is checked first, in order: at least one checkbox, a destination folder,
                // then an Excel installation (a null from GetExcelApplicationType). Each failure
                // warns and leaves before any device, drive or file access.
                if (chbDownload.Checked == false && chbSpecialDownload.Checked == false)
                {
                    MessageBox.Show("集計する項目が選択されていません。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        );

                    chbDownload.Focus();
                    return;
                }

                //保存先の確認
                if (string.IsNullOrEmpty(txbDestination.Text) == true)
                {
                    // Rejecting an empty destination here is what lets the later
                    // trailing-backslash test index Text.Length - 1 without going out of range.
                    MessageBox.Show("Excelファイル保存先が選択されていません。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        );

                    btnDestination.Focus();
                    return;
                }

                //Excel起動チェック
                if (ProgramBase.GetExcelApplicationType() == null)
                {
                    MessageBox.Show("Excelがインストールされていません。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        );

                    return;
                }

                // Left unassigned here. Both branches either return or fall through to the single
                // construction after the statistics file has been read.
                CStatisticDownloadLogic objStatLogic;

                // USB branch: the user picks a drive, settings are imported from its TS-500_TAK
                // folder, and the statistics file path is built under the same folder. No TCP or
                // FTP call is made on this branch.
                if (_UsblMode == true)
                {
                    using (frmDriveSelect frmDrvSet = new frmDriveSelect())
                    {
                        //ドライブ選択画面表示
                        if (frmDrvSet.ShowDialog(this) != DialogResult.OK)
                        {
                            // Cancelling the drive dialog leaves with bRet still true and nothing
                            // connected, so finally only closes the message form, which was never
                            // shown.
                            return;
                        }
                        else
                        {
                            //UsbDrive取得
                            drivePath = frmDrvSet.Drive;
                            // If Drive were "E:", syuworkpath becomes "E:\TS-500_TAK" and the
                            // statistics file later resolves to
                            // "E:\TS-500_TAK\SYUKEI\ts500syu.bin".
                            syuworkpath = string.Format(@"{0}\{1}", drivePath, "TS-500_TAK");
                        }
                    }

                    //画面表示
                    frmProcessingMessage.Message = "しばらくお待ちください。";
                    // Refresh paints the message form at once, because the long work that follows
                    // runs on the UI thread and would otherwise hold back its first paint.
                    frmProcessingMessage.Show();
                    frmProcessingMessage.Refresh();

                    //初期設定の読み込み
                    if (objDataAcc.InitSetImport(syuworkpath, false, ref stInitSelect, ref lstLINEGROUP, ref lstGROUP, true, true) == false)
                    {
                        // A failed import is split by its message text. A model-mismatch message
                        // gets its own error box, and any other failure gets a generic settings
                        // warning. Both branches log the importer's message and then leave at the
                        // shared return below.
                        if (objDataAcc.ErrorMessage.IndexOf("同一モデルのファイルを使用してください。") >= 0)
                        {
                            ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, objDataAcc.ErrorMessage); //256
                            // The return inside the lambda ends only the lambda. The handler
                            // itself leaves at the return after the if/else.
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show(this, "同一モデルのファイルを使用してください。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            ));
                        }
                        else
                        {
                            // Here the importer's message goes only into the log text, while the
                            // user sees a fixed message.
                            ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("設定の読み込みに失敗しました。（初期設定）({0})", objDataAcc.ErrorMessage)); //256
                            MessageBox.Show("設定の読み込みに失敗しました。"
                                , "TS-500Bデータ入力ソフト"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                                );
                        }

                        return;
                    }

                    //ファイルパス作成
                    syufilepath = string.Format(@"{0}\{1}\{2}\{3}"
                                                    , drivePath
                                                    , "TS-500_TAK"
                                                    , "SYUKEI"
                                                    , "ts500syu.bin"
                                                    );
                }
                else
                {
                    //装置IPアドレスの確認
                    if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr) == true)
                    {
                        // An empty IP address stops the run before any prompt or connection
                        // attempt.
                        bRet = false;

                        MessageBox.Show("接続先IPアドレスが設定されていません。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation
                            );

                        return;
                    }

                    //ワークパス作成
                    syuworkpath = string.Format(@"{0}\{1}", ProgramBase._FtpWorkPath, "TS-500_TAK");

                    //画面表示
                    frmProcessingMessage.Message = "しばらくお待ちください。";
                    // In device mode the processing message appears before the confirmation
                    // prompt, so it stays behind the Yes/No box. Both this prompt and the status
                    // prompt default to No, so pressing Enter cancels.
                    frmProcessingMessage.Show();
                    frmProcessingMessage.Refresh();


                    if (MessageBox.Show("手動集計を開始してよろしいですか？",
                            "TS-500Bデータ入力ソフト",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2
                         ) == DialogResult.No)
                    {
                        // Answering No returns before Connect, so there is no connection to drop.
                        // finally only closes the message form.
                        return;
                    }

                    //通信開始
                    if (objTCP.Connect() == false)
                    {
                        bRet = false;

                        // Connect failures are logged with ErrorMessage alone. The command
                        // failures below also format ErrorCode through ConvCodeToStr.
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("本体装置との接続に失敗しました。({0})", objTCP.ErrorMessage)); //256
                        MessageBox.Show("本体装置との接続に失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }

                    //稼働状態確認
                    string sStatus = string.Empty;
                    // Reply buffer for the status command. Bytes 56 to 59 are combined by
                    // BitConverter, in the machine's byte order, into an Int32 and cast to
                    // MachineStatus.
                    byte[] bBuff = new byte[256];

                    // There are three outcomes. If the command fails, a communication error is
                    // built from ErrorCode. If GetMachineStatus returns anything but OK, sStatus
                    // is logged and shown as an error. If it returns OK, a non-empty sStatus must
                    // be accepted with Yes, and an empty one continues at once.
                    bRet = objTCP.GetMachineStatusCommand(ref bBuff, false);
                    if (bRet == true)
                        if (ProgramBase.GetMachineStatus((MachineStatus)BitConverter.ToInt32(new byte[4] { bBuff[56], bBuff[57], bBuff[58], bBuff[59] }, 0), ref sStatus, false) == DialogResult.OK)
                        {
                            if (sStatus != string.Empty)
                            {
                                if (MessageBox.Show(this, sStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    bRet = false;
                                    // Declining the status question sets bRet to false first, so
                                    // finally disconnects the link that is now open.
                                    return;
                                }
                            }
                        }
                        else
                        {
                            bRet = false;

                            ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, sStatus);
                            MessageBox.Show(this, sStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    else
                    {
                        bRet = false;

                        // ConvCodeToStr is called twice on the same ErrorCode: with true for the
                        // log text, which also carries ErrorMessage, and with false for the user
                        // text. ConvCodeToIcon picks the box icon from that code.
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", objTCP.ErrorMessage), objTCP.ErrorCode, true));
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", objTCP.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(objTCP.ErrorCode));
                        return;
                    }

                    //集計開始
                    byte[] bDownLoad = new byte[2];

                    // First byte of the start command: 0x08 when the regular box is ticked, 0x10
                    // for the special box, and 0x01 always. For example, both ticked gives 0x08 |
                    // 0x10 | 0x01 = 0x19, and regular only gives 0x09. The second byte stays 0x00.
                    if (chbDownload.Checked == true)
                    {
                        bDownLoad[0] = (byte)(bDownLoad[0] | 0x08);
                    }
                    if (chbSpecialDownload.Checked == true)
                    {
                        bDownLoad[0] = (byte)(bDownLoad[0] | 0x10);
                    }

                    bDownLoad[0] = (byte)(bDownLoad[0] | 0x01);
                    bDownLoad[1] = 0x00;

                    // From here the device steps run strictly in order: start command, FTP fetch
                    // of the statistics file, end-of-transfer notice, FTP fetch of the settings,
                    // then the settings import. The first failure returns with bRet false.
                    bRet = objTCP.MachineStartCommand(bDownLoad, true);

                    if (bRet == false)
                    {
                        bRet = false;

                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。（通信）({0})", objTCP.ErrorMessage), objTCP.ErrorCode, true));
                        MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", objTCP.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(objTCP.ErrorCode));
                        return;
                    }

                    //集計ファイルの作成と転送（装置から．binをPCに落とす）
                    bRet = objFtp.FtpSyuDownload(syuworkpath);
                    // FTP failures have no ErrorCode, so the log uses objFtp.ErrorMessage directly
                    // and the user sees a fixed text.
                    if (bRet == false)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）({0})", objFtp.ErrorMessage));
                        MessageBox.Show("本体装置との通信に失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    //ファイル転送終了通知
                    bRet = objTCP.MachineDlEndCmd(true);
                    // The end notice is sent only after the statistics file has arrived and before
                    // the settings files are fetched.
                    if (bRet == false)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。（通信）({0})", objTCP.ErrorMessage), objTCP.ErrorCode, true));
                        MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", objTCP.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(objTCP.ErrorCode));
                        return;
                    }

                    //設定ファイル転送
                    bRet = objFtp.FtpSetDownload(syuworkpath, lstExportMes, true, true, false);
                    if (bRet == false)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）({0})", objFtp.ErrorMessage));
                        MessageBox.Show("本体装置との通信に失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }

                    //初期設定のImport
                    bRet = objDataAcc.InitSetImport(syuworkpath, false, ref stInitSelect, ref lstLINEGROUP, ref lstGROUP, true, false);
                    // Unlike the USB branch, this import reads from the FTP work folder and passes
                    // false as its last argument.
                    if (bRet == false)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("設定の読み込みに失敗しました。（初期設定）({0})", objDataAcc.ErrorMessage)); //256
                        MessageBox.Show("設定の読み込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );

                        return;
                    }

                    // Built from _FtpWorkPath with the same folder names, so it equals syuworkpath
                    // followed by \SYUKEI\ts500syu.bin.
                    syufilepath = string.Format(@"{0}\{1}\{2}\{3}"
                                                    , ProgramBase._FtpWorkPath
                                                    , "TS-500_TAK"
                                                    , "SYUKEI"
                                                    , "ts500syu.bin"
                                                    );
                }

                //統計データ読み込み
                bRet = objDataAcc.ReadStatisticDataFile(syufilepath, ref lstRecord);
                // Both branches meet here with syufilepath set. ReadStatisticDataFile fills
                // lstRecord through ref.
                if (bRet == false)
                {
                    bRet = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("集計データの読み込みに失敗しました。({0})", objDataAcc.ErrorMessage));  //256
                    MessageBox.Show("集計データの読み込みに失敗しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                        );
                    return;
                }

                //書き込み処理
                if (txbDestination.Text[txbDestination.Text.Length - 1].Equals('\\'))
                {
                    // One trailing backslash is dropped before the folder goes to
                    // CStatisticDownloadLogic. For example, "C:\Out\" becomes "C:\Out", and a path
                    // without one passes unchanged.
                    objStatLogic = new CStatisticDownloadLogic(txbDestination.Text.Substring(0, txbDestination.Text.Length - 1), lstGROUP, lstRecord);
                }
                else
                {
                    objStatLogic = new CStatisticDownloadLogic(txbDestination.Text, lstGROUP, lstRecord);
                }

                if (chbDownload.Checked == true)
                {
                    // Each period keeps its own result so that, after all four writes, the
                    // no-record case can be judged across them together.
                    CStatisticDownloadLogic.ERROR_CODE enErrCode;
                    CStatisticDownloadLogic.ERROR_CODE enErrCodeDay;
                    CStatisticDownloadLogic.ERROR_CODE enErrCodeWeek;
                    CStatisticDownloadLogic.ERROR_CODE enErrCodeMonth;

                    //Excel書き込み
                    enErrCode = objStatLogic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.HOUR, stInitSelect.GroupUse);
                    // CAN_NOT_OPEN shows objStatLogic.ErrorMessage to the user, while WRITE_ERROR
                    // shows only a fixed text. Either one returns before the later periods are
                    // written.
                    if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("時集計：集計ファイルの書き込みに失敗しました。（{0}）", objStatLogic.ErrorMessage));  //256
                        MessageBox.Show(string.Format("集計ファイルの書き込みに失敗しました。\r\n{0}", objStatLogic.ErrorMessage)
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    else if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("時集計：集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show("集計ファイルの書き込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    // DAY is written only after HOUR returned neither error. The same holds for
                    // WEEK after DAY and for MONTH after WEEK.
                    enErrCodeDay = objStatLogic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.DAY, stInitSelect.GroupUse);
                    if (enErrCodeDay == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("日集計：集計ファイルの書き込みに失敗しました。（{0}）", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show(string.Format("集計ファイルの書き込みに失敗しました。\r\n{0}", objStatLogic.ErrorMessage)
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    else if (enErrCodeDay == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("日集計：集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show("集計ファイルの書き込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    enErrCodeWeek = objStatLogic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.WEEK, stInitSelect.GroupUse);
                    if (enErrCodeWeek == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("週集計：集計ファイルの書き込みに失敗しました。（{0}）", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show(string.Format("集計ファイルの書き込みに失敗しました。\r\n{0}", objStatLogic.ErrorMessage)
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    else if (enErrCodeWeek == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("週集計：集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show("集計ファイルの書き込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    enErrCodeMonth = objStatLogic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.MONTH, stInitSelect.GroupUse);
                    if (enErrCodeMonth == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("月集計：集計ファイルの書き込みに失敗しました。（{0}）", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show(string.Format("集計ファイルの書き込みに失敗しました。\r\n{0}", objStatLogic.ErrorMessage)
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    else if (enErrCodeMonth == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("月集計：集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show("集計ファイルの書き込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    // Regular data counts as missing only when all four periods report
                    // NONE_RECORD. For example, HOUR with records and the rest NONE_RECORD passes
                    // on. When this warning fires it returns, so special data is not written even
                    // if its box is ticked.
                    if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD
                        && enErrCodeDay == CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD
                        && enErrCodeWeek == CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD
                        && enErrCodeMonth == CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, "定時集計のデータがありませんでした。"); //256
                        MessageBox.Show("定時集計のデータがありませんでした。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            );
                        return;
                    }
                }

                // For special data a single NONE_RECORD is already a warning, unlike the regular
                // periods, where it counts only when all four report it.
                if (chbSpecialDownload.Checked == true)
                {
                    CStatisticDownloadLogic.ERROR_CODE enErrCode;

                    // Written with the same objStatLogic and GroupUse as the regular periods,
                    // after them when both boxes are ticked.
                    enErrCode = objStatLogic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.EXTRA, stInitSelect.GroupUse);
                    if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, "臨時集計のデータがありませんでした。"); //256
                        MessageBox.Show("臨時集計のデータがありませんでした。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            );
                        return;
                    }
                    else if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("臨時集計：集計ファイルの書き込みに失敗しました。（{0}）", objStatLogic.ErrorMessage));
                        MessageBox.Show(string.Format("集計ファイルの書き込みに失敗しました。\r\n{0}", objStatLogic.ErrorMessage)
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                    else if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage)); //256
                        MessageBox.Show("集計ファイルの書き込みに失敗しました。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                        return;
                    }
                }

                // Every failure above has already returned, so bRet is true whenever this line is
                // reached.
                if (bRet == true)
                {
                    ProgramBase.WriteTextLog(LogType.INFO, 0x0001, 0, "集計ファイルを作成しました。");
                    MessageBox.Show("集計ファイルを作成しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information
                        );
                }

                return;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above lands here. Setting bRet to false makes
                // finally drop the connection if TcpStatus still reports it open.
                bRet = false;
                ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("集計ファイルの作成に失敗しました。({0})", ex.Message));  //256
                MessageBox.Show("集計ファイルの作成に失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                    );

                return;
            }
            finally
            {
                //処理中メッセージ画面閉じる
                frmProcessingMessage.Close();

                // The connection is dropped only when bRet is false and TcpStatus reports it open.
                // Paths that leave with bRet true, such as success or the input checks, skip this.
                if (bRet == false)
                {
                    //通信終了した後ならTCPStatusがfalseになるので通信しない
                    if (objTCP.TcpStatus() == true)
                    {
                        objTCP.DisConnect();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the device to clear stored statistics for the ticked kinds. It checks the boxes,
        /// confirms with the user (No is the default), builds a one-byte mask, connects, checks
        /// machine status the same way as the start handler, and sends MachineCallDataDeleteCmd. On
        /// success the form closes.
        /// </summary>
        private void btnCallDataDelete_Click(object sender, EventArgs e)
        {
            bool bRet = true;
            // One-byte clear mask: 0x01 for regular data and 0x02 for special data, so both ticked
            // gives 0x03. The checkbox test below ensures the mask is never zero when sent.
            byte[] bDelete = new byte[1];

            if (chbDownload.Checked == false && chbSpecialDownload.Checked == false)
            {
                MessageBox.Show("クリアする項目が選択されていません。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                    );

                chbDownload.Focus();
                return;
            }

            //着信削除確認
            if (MessageBox.Show("集計データをクリアしてよろしいですか？",
                    "TS-500Bデータ入力ソフト",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2
                 ) == DialogResult.No)
            {
                return;
            }

            if (chbDownload.Checked == true)
            {
                bDelete[0] = (byte)(bDelete[0] | 0x01);
            }
            if (chbSpecialDownload.Checked == true)
            {
                bDelete[0] = (byte)(bDelete[0] | 0x02);
            }

            // The connection object is created only after the user has confirmed, so cancelling
            // earlier needs no cleanup.
            CTcpLogic objTCP = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);


            try
            {
                //稼働状態確認
                string sStatus = string.Empty;
                byte[] bBuff = new byte[256];

                if (objTCP.Connect() == false)
                {
                    bRet = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("本体装置との接続に失敗しました。({0})", objTCP.ErrorMessage)); //256
                    MessageBox.Show("本体装置との接続に失敗しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                        );
                    return;
                }

                bRet = objTCP.GetMachineStatusCommand(ref bBuff, false);
                if (bRet == true)
                    if (ProgramBase.GetMachineStatus((MachineStatus)BitConverter.ToInt32(new byte[4] { bBuff[56], bBuff[57], bBuff[58], bBuff[59] }, 0), ref sStatus, false) == DialogResult.OK)
                    {
                        if (sStatus != string.Empty)
                        {
                            if (MessageBox.Show(this, sStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                // Declining the status question returns with bRet still true.
                                // finally here checks only TcpStatus, so it still disconnects.
                                return;
                            }
                        }
                    }
                    else
                    {
                        bRet = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, sStatus);
                        MessageBox.Show(this, sStatus, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                else
                {
                    bRet = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", objTCP.ErrorMessage), objTCP.ErrorCode, true));
                    MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", objTCP.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(objTCP.ErrorCode));
                    return;
                }

                //着信削除
                bRet = objTCP.MachineCallDataDeleteCmd(bDelete, false);
                // A failed clear is reported with ErrorCode through ConvCodeToStr and
                // ConvCodeToIcon, like the status failure above.
                if (bRet == false)
                {
                    bRet = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, CTcpLogic.ConvCodeToStr(string.Format("集計データのクリアに失敗しました。（通信）({0})", objTCP.ErrorMessage), objTCP.ErrorCode, true));  //256
                    MessageBox.Show(CTcpLogic.ConvCodeToStr("集計データのクリアに失敗しました。", objTCP.ErrorCode, false)
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , CTcpLogic.ConvCodeToIcon(objTCP.ErrorCode)
                        );
                    return;
                }

                // The failure above returned, so bRet is true here. The form is hidden and then
                // closed, in the same way btnReturn_Click leaves it.
                if (bRet == true)
                {
                    ProgramBase.WriteTextLog(LogType.INFO, 0x0001, 0, "集計データをクリアしました。");
                    MessageBox.Show("集計データをクリアしました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information
                        );
                    //表示更新
                    this.Visible = false;
                    Close();
                }

                //通信終了処理
                if (objTCP.TcpStatus() == true)
                {
                    // finally repeats the same TcpStatus check before its own DisConnect, which
                    // also covers the return paths above.
                    objTCP.DisConnect();
                }

                return;
            }
            catch (Exception ex)
            {
                // Unlike the start handler, this catch leaves bRet alone, since finally here
                // disconnects regardless of it.
                ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("着信データのクリアに失敗しました。({0})", ex.Message));  //256
                MessageBox.Show("着信データのクリアに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                    );
                return;
            }
            finally
            {
                //通信終了した後ならTCPStatusがfalseになるので通信しない
                if (objTCP.TcpStatus() == true)
                {
                    objTCP.DisConnect();
                }
            }
        }

        /// <summary>
        /// The folder picker edits the copy in strWork. The text box and the saved setting change
        /// only after both path checks pass, so a cancelled dialog or a rejected folder keeps the
        /// previous destination.
        /// </summary>
        private void btnDestination_Click(object sender, EventArgs e)
        {
            string strWork = txbDestination.Text;

            if (ProgramBase.SetFolderSelect(ref strWork, false, true) != DialogResult.OK)
            {
                return;
            }

            //ファイルパス文字列チェック
            if (ProgramBase.ExcelFilePathCharCheck(strWork) == true)
            {
                // Reached when ExcelFilePathCharCheck returns true, meaning the chosen folder
                // contains a character it rejects.
                MessageBox.Show("Excelファイル保存先に使用できない文字が含まれています。\r\n使用できない文字 <>?[]|*"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                return;
            }

            //Excelファイルパスの文字数チェック
            if(ProgramBase.ExcelFilePathLengthCheck(strWork, @"\時集計\時集計_xxxx年xx月.xlsx") == false)
            {
                // Reached when ExcelFilePathLengthCheck, given the folder plus a sample suffix of
                // the hour subfolder and monthly workbook name, reports the combined path as too
                // long.
                MessageBox.Show("Excelファイル保存先のパスの文字数が制限を超えています。"
                            , "TS-500Bデータ入力ソフト"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation
                            );
                return;
            }

            txbDestination.Text = strWork;
            Properties.Settings.Default.FileDownloadPathHistory = txbDestination.Text;
            // Saving the user settings makes the folder come back in the next Load.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Hides and closes without setting NextForm.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            //自身は表示消し
            this.Visible = false;
            Close();
        }

        /// <summary>
        /// Clicking the tab of the mode already shown does nothing. Otherwise NextForm is set
        /// before Close so it is in place once the form has closed.
        /// </summary>
        private void btnUsbDownload_Click(object sender, EventArgs e)
        {
            if (_UsblMode == true)
            {
                return;
            }

            NextForm = TabForm.USB_DOWNLOAD;
            Close();
        }

        /// <summary>
        /// Mirror of the USB tab: it acts only while the form is in USB mode.
        /// </summary>
        private void btnManualDownload_Click(object sender, EventArgs e)
        {
            if (_UsblMode == false)
            {
                return;
            }

            NextForm = TabForm.MANUAL_DOWNLOAD;
            Close();
        }

        /// <summary>
        /// No mode guard here, so this tab navigates from both modes.
        /// </summary>
        private void btnAutoDownload_Click(object sender, EventArgs e)
        {
            NextForm = TabForm.AUTO_DOWNLOAD;
            Close();
        }

        /// <summary>
        /// Hover swaps only the inactive USB tab between its 02 and 03 images. The active tab image
        /// set in Load is left alone.
        /// </summary>
        private void btnUsbDownload_MouseEnter(object sender, EventArgs e)
        {
            if (_UsblMode == false)
            {
                btnUsbDownload.BackgroundImage = Properties.Resources.TS500上部タブ_USBから集計03;
            }
        }

        private void btnUsbDownload_MouseLeave(object sender, EventArgs e)
        {
            if (_UsblMode == false)
            {
                btnUsbDownload.BackgroundImage = Properties.Resources.TS500上部タブ_USBから集計02;
            }
        }

        /// <summary>
        /// Same hover rule for the manual tab, which is inactive only in USB mode.
        /// </summary>
        private void btnManualDownload_MouseEnter(object sender, EventArgs e)
        {
            if (_UsblMode == true)
            {
                btnManualDownload.BackgroundImage = Properties.Resources.TS500上部タブ_装置から手動集計03;
            }
        }

        private void btnManualDownload_MouseLeave(object sender, EventArgs e)
        {
            if (_UsblMode == true)
            {
                btnManualDownload.BackgroundImage = Properties.Resources.TS500上部タブ_装置から手動集計02;
            }
        }

        /// <summary>
        /// The auto tab has no mode check, so it reacts to hover in both modes.
        /// </summary>
        private void btnAutoDownload_MouseEnter(object sender, EventArgs e)
        {
            btnAutoDownload.BackgroundImage = Properties.Resources.TS500上部タブ_装置から自動集計03;
        }

        private void btnAutoDownload_MouseLeave(object sender, EventArgs e)
        {
            btnAutoDownload.BackgroundImage = Properties.Resources.TS500上部タブ_装置から自動集計02;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 自動集計（MAGからの起動時）：装置からの手動集計と同じ手順で定時集計を自動集計の保存先へ書き込む（画面・確認なし、結果はログ）
        /// </summary>
        /// <returns>true:集計ファイル作成 false:失敗</returns>
        public static bool AutoDownload()
        {
            // Same work folder as the device branch of the start handler, so the statistics file
            // is read from syuworkpath\SYUKEI\ts500syu.bin.
            string syuworkpath = string.Format(@"{0}\{1}", ProgramBase._FtpWorkPath, "TS-500_TAK");
            string sStatus = string.Empty;
            // Status reply buffer. ToInt32(bBuff, 56) below reads the same four bytes, 56 to 59,
            // that the click handlers first copy into a separate array.
            byte[] bBuff = new byte[256];
            CTcpLogic objTCP = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);
            CFtpLogic objFtp = new CFtpLogic(CCryptography.DecryptBytes(new byte[16]), CCryptography.DecryptBytes(new byte[16]));
            CDataAccess objDataAcc = new CDataAccess();
            stInitSelect stInitSelect = new stInitSelect();
            List<T_LINEGROUP> lstLINEGROUP = new List<T_LINEGROUP>();
            List<T_GROUP> lstGROUP = new List<T_GROUP>();
            // These lists are filled through ref by the import and read steps. The destination
            // comes later from AutoDownloadFilePathHistory with every trailing backslash removed
            // by TrimEnd: for example "D:\Auto\\" becomes "D:\Auto", whereas the click handler
            // drops only one.
            List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> lstRecord = new List<CStatisticDownloadData.CALL_HIS_RECORD_INFO>();

            // Each || chain short-circuits, so the first failing step skips the rest. No prompt is
            // shown, so an OK status with a non-empty sStatus does not stop the run. The start
            // byte 0x08 | 0x01 = 0x09 matches the click handler with only the regular box ticked.
            try
            {
                //通信開始・稼働状態確認・集計開始（定時集計）
                if (objTCP.Connect() == false
                    || objTCP.GetMachineStatusCommand(ref bBuff, false) == false
                    || ProgramBase.GetMachineStatus((MachineStatus)BitConverter.ToInt32(bBuff, 56), ref sStatus, false) != DialogResult.OK
                    || objTCP.MachineStartCommand(new byte[] { 0x08 | 0x01, 0x00 }, true) == false)
                {
                    // The log joins objTCP.ErrorMessage and sStatus, so it carries whichever of
                    // them the failing step left set.
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, CTcpLogic.ConvCodeToStr(string.Format("自動集計：本体装置との通信に失敗しました。({0}{1})", objTCP.ErrorMessage, sStatus), objTCP.ErrorCode, true));
                    return false;
                }

                //集計ファイル・設定ファイルの転送と読み込み
                if (objFtp.FtpSyuDownload(syuworkpath) == false
                    || objTCP.MachineDlEndCmd(true) == false
                    || objFtp.FtpSetDownload(syuworkpath, new List<stExportMes>(), true, true, false) == false
                    || objDataAcc.InitSetImport(syuworkpath, false, ref stInitSelect, ref lstLINEGROUP, ref lstGROUP, true, false) == false
                    || objDataAcc.ReadStatisticDataFile(string.Format(@"{0}\{1}\{2}", syuworkpath, "SYUKEI", "ts500syu.bin"), ref lstRecord) == false)
                {
                    // The log joins the messages of the TCP, FTP and data objects, because the
                    // chain does not record which step failed.
                    ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("自動集計：集計データの取得に失敗しました。({0}{1}{2})", objTCP.ErrorMessage, objFtp.ErrorMessage, objDataAcc.ErrorMessage));
                    return false;
                }

                //Excel書き込み
                CStatisticDownloadLogic objStatLogic = new CStatisticDownloadLogic(Properties.Settings.Default.AutoDownloadFilePathHistory.TrimEnd('\\'), lstGROUP, lstRecord);
                // Same period order as the start handler. Only CAN_NOT_OPEN or WRITE_ERROR stops
                // the loop, so any other code, NONE_RECORD included, moves on, and four
                // NONE_RECORD results still return true.
                foreach (CStatisticDownloadData.RECORD_TYPE type in new[] { CStatisticDownloadData.RECORD_TYPE.HOUR, CStatisticDownloadData.RECORD_TYPE.DAY, CStatisticDownloadData.RECORD_TYPE.WEEK, CStatisticDownloadData.RECORD_TYPE.MONTH })
                {
                    CStatisticDownloadLogic.ERROR_CODE enErrCode = objStatLogic.WriteStatisticDataToExcel(type, stInitSelect.GroupUse);
                    if (enErrCode == CStatisticDownloadLogic.ERROR_CODE.CAN_NOT_OPEN || enErrCode == CStatisticDownloadLogic.ERROR_CODE.WRITE_ERROR)
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("自動集計：集計ファイルの書き込みに失敗しました。({0})", objStatLogic.ErrorMessage));
                        return false;
                    }
                }

                ProgramBase.WriteTextLog(LogType.INFO, 0x0001, 0, "自動集計：集計ファイルを作成しました。");
                return true;
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 0x0100, 0, string.Format("自動集計：集計ファイルの作成に失敗しました。({0})", ex.Message));
                return false;
            }
            finally
            {
                // Disconnects on every exit, success included, whenever TcpStatus reports the link
                // open. There is no result flag to consult here.
                if (objTCP.TcpStatus() == true)
                {
                    objTCP.DisConnect();
                }
            }
        }
        #endregion
    }
}
