/*
 * Shows device log records in a paged grid, loading them either from the connected unit or from a
 * chosen .bin file, and saves them to a .log file. The device path runs in the background. The
 * click handler stores the TCP and FTP logic and the target path in fields, starts GetLogFile,
 * then blocks on a modal wait dialog that GetLogFile closes through Invoke when it ends. Both load
 * paths fill _LogDataTbl, reverse it, reset _PageCount to 1 and call SetLogListDispUpdate, which
 * shows 1,000 rows per page for up to 50 pages and sets the navigation buttons. Failures go to
 * ProgramBase.WriteTextLog and a message box, and ReadLogFileErr empties the table and grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Properties;

namespace TS_500PC
{
    /// <summary>
    /// The UI thread and the GetLogFile worker share the handoff fields below. The UI thread sets
    /// _TcpLogic, _FtpLogic and _OutFileName before starting the worker, and it reads _LogResult
    /// and _LogDataTbl after the wait dialog has closed.
    /// </summary>
    public class frmLogViewer : frmWinProcBase
    {
        #region フィールド

        /// <summary>
        /// Tcp通信ロジック
        /// </summary>
        CTcpLogic _TcpLogic;

        /// <summary>
        /// Ftp通信ロジック
        /// </summary>
        CFtpLogic _FtpLogic;

        /// <summary>
        /// ログデータテーブル
        /// </summary>
        private List<stLogData> _LogDataTbl = new List<stLogData>();

        /// <summary>
        /// ページ数
        /// </summary>
        private int _PageCount = 1;

        /// <summary>
        /// ファイルダウンロード先名称
        /// </summary>
        private string _OutFileName = string.Empty;

        /// <summary>
        /// ログファイル取得結果
        /// </summary>
        private bool _LogResult = true;

        /// <summary>
        /// 待機画面
        /// </summary>
        private frmProcessingMessage _waitProgressForm = null;

        #endregion フィールド

        #region 処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLogViewer() : base()
        {
            InitializeComponent();

            _PageCount = 1;
            // The navigation buttons stay disabled until a load reaches SetLogListDispUpdate,
            // which then decides their state.
            btnLogBack.Enabled = false;
            btnLogNext.Enabled = false;
            btnLogFirst.Enabled = false;
            btnLogLast.Enabled = false;
        }

        /// <summary>
        /// 「ログ読込」ボタンのクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadMachine_Click(object sender, EventArgs e)
        {
            // 暗号化キー（プレースホルダー）
            byte[] key = new byte[16];
            // 初期化ベクトル（プレースホルダー）
            byte[] iv = new byte[16];

            // FTPロジックの生成
            CFtpLogic ftpLogic = new CFtpLogic(CCryptography.DecryptBytes(key), CCryptography.DecryptBytes(iv));

            //出力先ファイルパス
            string OutFileName = $@"{ProgramBase._FtpWorkPath}\TS-500_TAK";

            // TCPロジックの生成
            CTcpLogic tcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);

            // 偶数行と奇数行の背景色を設定
            this.dgvLogList.RowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_EVENROW_COLOR;
            this.dgvLogList.AlternatingRowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_ODDROW_COLOR;

            // Each device load starts from an empty list; GetLogFile passes this field by ref to
            // ReadLogFile to fill it.
            _LogDataTbl = new List<stLogData>();

            try
            {
                // 接続確認
                if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
                {
                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, "接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                    // Returning here still runs the finally block, where DisConnect is called only
                    // if TcpStatus reports true.
                    return;
                }

                // GetLogFile is a ThreadStart and takes no arguments, so the path and both logic
                // objects are handed over through fields; they must be set before th.Start.
                _OutFileName = OutFileName;
                _TcpLogic = tcpLogic;
                _FtpLogic = ftpLogic;

                // 端末との通信は時間が掛かるのでスレッドで端末に通信する
                Thread th = new Thread(new ThreadStart(GetLogFile))
                {
                    Name = "ImLogFile"
                };
                // The worker runs the whole TCP/FTP exchange, writes _LogResult and fills
                // _LogDataTbl, and its finally block closes _waitProgressForm on the UI thread.
                th.Start();

                _waitProgressForm = new frmProcessingMessage();
                _waitProgressForm.Message = "しばらくお待ちください。";
                // ShowDialog blocks this handler until GetLogFile closes the dialog in its finally
                // block, so the result checks below run after the worker's exchange is over.
                _waitProgressForm.ShowDialog(this);
                _waitProgressForm.Refresh();

                // ログファイル取得に失敗時
                if (!_LogResult)
                {
                    // The worker has already shown the matching message box, so this only resets
                    // the table, grid, page text, count label and buttons.
                    ReadLogFileErr();
                    return;
                }

                //最新のログを上から表示する為に反転する
                _LogDataTbl.Reverse();

                // Every fresh load restarts at page 1; SetLogListDispUpdate then recomputes the
                // page count and button states from the new list.
                _PageCount = 1;

                // 読込ログ表示
                SetLogListDispUpdate(_LogDataTbl, false, false);

                // btnSave starts disabled in the designer and is enabled only here and after a
                // successful file load.
                btnSave.Enabled = true;
            }
            catch (Exception ex)
            {
                // Exceptions raised on this thread land here; exceptions inside GetLogFile are
                // caught on the worker thread itself.
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログデータの読み込みに失敗しました。({0})", ex.Message));
                MessageBox.Show("ログデータの読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on the UI thread after the worker has ended. It also runs on the early
                // return when no IP address is set.
                if (tcpLogic.TcpStatus())
                {
                    tcpLogic.DisConnect();
                }
            }
        }

        /// <summary>
        /// 「USBメモリから読込」クリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadUsb_Click(object sender, EventArgs e)
        {
            // The wait form is created up front so the finally block can close it on every exit
            // path.
            frmProcessingMessage waitProgressForm = new frmProcessingMessage();

            // 偶数行と奇数行の背景色を設定
            this.dgvLogList.RowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_EVENROW_COLOR;
            this.dgvLogList.AlternatingRowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_ODDROW_COLOR;

            try
            {
                string shukaFile = string.Empty;

                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.FileName = "ts500log.bin";
                    ofd.Filter = "ログファイル (*.bin)|*.bin";
                    ofd.Title = "ファイル読込";
                    // The dialog opens in the folder remembered from the last successful file
                    // load.
                    ofd.InitialDirectory = Settings.Default.LogFilePathHistory;
                    //存在しないファイルの名前が指定されたとき警告する
                    ofd.CheckFileExists = true;
                    //存在しないパスが指定されたとき警告する
                    ofd.CheckPathExists = true;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        shukaFile = ofd.FileName;
                    }
                    else
                    {
                        // Cancelling returns before the wait form is shown; the finally block
                        // still calls Close on it.
                        return;
                    }
                }

                waitProgressForm.Message = "しばらくお待ちください。";
                // Show is modeless and Refresh paints it at once, because ReadLogFile below runs
                // on the UI thread and blocks message handling until it returns.
                waitProgressForm.Show();
                waitProgressForm.Refresh();


                // A fresh list is passed by ref so that ReadLogFile can fill it. The third
                // argument is true here, while GetLogFile passes false.
                _LogDataTbl = new List<stLogData>();

                CDataAccess dataAccess = new CDataAccess();

                // ログファイル読込
                if (!dataAccess.ReadLogFile(shukaFile, ref _LogDataTbl, true))
                {
                    // The table and grid are cleared before a message is chosen, so a failed read
                    // leaves no earlier rows on screen.
                    ReadLogFileErr();
                    // A model mismatch is recognized by this substring in ErrorMessage and gets
                    // its own dialog; any other failure gets the generic read error.
                    if (dataAccess.ErrorMessage.IndexOf("同一モデルのファイルを使用してください。") >= 0)
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, dataAccess.ErrorMessage);
                        Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, "同一モデルのファイルを使用してください。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの読み込みに失敗しました。({0})", dataAccess.ErrorMessage));
                        MessageBox.Show("ログファイルの読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }

                _PageCount = 1;

                //最新のログを上から表示する為に反転する
                _LogDataTbl.Reverse();

                // 読込ログ表示
                SetLogListDispUpdate(_LogDataTbl, false, false);

                btnSave.Enabled = true;

                // ファイルを保存したフォルダを履歴に残す。
                DirectoryInfo info = Directory.GetParent(shukaFile);
                // Only the parent folder is remembered, and only after a successful load;
                // Settings.Default.Save keeps it for the next OpenFileDialog.
                Settings.Default.LogFilePathHistory = info.FullName;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの読み込みに失敗しました。({0})", ex.Message));
                MessageBox.Show("ログファイルの読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the modeless wait form on success, cancel, failure or exception.
                waitProgressForm.Close();
            }
        }

        /// <summary>
        /// 「前ページ」ボタンのクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogBack_Click(object sender, EventArgs e)
        {
            if (_PageCount > 1 || _PageCount < 50)
            {
                _PageCount--;
            }

            // Redraws from the updated _PageCount; SetLogListDispUpdate recomputes the page count
            // and the state of all four navigation buttons.
            SetLogListDispUpdate(_LogDataTbl, false, false);
        }

        /// <summary>
        /// 「次ページ」ボタンのクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogNext_Click(object sender, EventArgs e)
        {
            if (_PageCount > 1 || _PageCount < 50)
            {
                _PageCount++;
            }

            SetLogListDispUpdate(_LogDataTbl, false, false);
        }

        /// <summary>
        /// 「先頭ページ」ボタンのクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogFirst_Click(object sender, EventArgs e)
        {
            // First=true makes SetLogListDispUpdate set _PageCount to 1 before it works out the
            // row range.
            SetLogListDispUpdate(_LogDataTbl, true, false);
        }

        /// <summary>
        /// 「最終ページ」ボタンのクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogLast_Click(object sender, EventArgs e)
        {
            // Last=true makes SetLogListDispUpdate jump to the last page, which is capped at 50.
            SetLogListDispUpdate(_LogDataTbl, false, true);
        }

        /// <summary>
        /// 「名前を付けて保存」を押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Created before the dialog so the finally block can close it on every exit path,
            // including a cancelled save.
            frmProcessingMessage waitProgressForm = new frmProcessingMessage();
            string OutFileName = string.Empty;

            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Title = "名前を付けて保存";
                    sfd.FileName = "ts500log.log";
                    sfd.Filter = "ログファイル (*.log)|*.log";
                    // The save folder history is stored separately from the load folder history
                    // used by btnReadUsb_Click.
                    sfd.InitialDirectory = Settings.Default.LogFileOutPathHistory;
                    //既に存在するファイル名を指定したとき警告する。
                    sfd.CheckFileExists = false;
                    // CheckFileExists is false so that a new file name can be entered;
                    // OverwritePrompt asks before an existing file is replaced.
                    sfd.OverwritePrompt = true;
                    //存在しないパスが指定されたとき警告を表示
                    sfd.CheckPathExists = true;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        OutFileName = sfd.FileName;
                    }
                    else
                    {
                        return;
                    }

                    waitProgressForm.Message = "しばらくお待ちください。";
                    waitProgressForm.Show();
                    // The wait form is shown after the dialog closes and painted now, because
                    // WriteLogFile runs synchronously on the UI thread.
                    waitProgressForm.Refresh();

                    // WriteLogFile receives the grid, the full table and the checkbox state; which
                    // rows it writes for each checkbox state is decided inside WriteLogFile.
                    CDataAccess dataAccess = new CDataAccess();
                    // ログファイル出力
                    if (!dataAccess.WriteLogFile(OutFileName, dgvLogList, _LogDataTbl, cbxSaveDisp.Checked))
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの書き込みに失敗しました。({0})", dataAccess.ErrorMessage));
                        MessageBox.Show("ログファイルの書き込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // ファイルを保存したフォルダを履歴に残す。
                    DirectoryInfo info = Directory.GetParent(OutFileName);
                    // The folder is stored only after a successful write.
                    Settings.Default.LogFileOutPathHistory = info.FullName;
                    Settings.Default.Save();

                    ProgramBase.WriteTextLog(LogType.INFO, ProgramBase.LOG_CODE_INFO, 0, "ログファイルを出力しました。");
                    MessageBox.Show("ログファイルを出力しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの書き込みに失敗しました。({0})", ex.Message));
                MessageBox.Show("ログファイルの書き込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitProgressForm.Close();
            }
        }

        /// <summary>
        /// 閉じるボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ログ一覧表示を更新する。
        /// </summary>
        private void SetLogListDispUpdate(List<stLogData> LogDataTbl, bool First, bool Last)
        {
            // Row counts, the page count and the labels come from the field _LogDataTbl, while
            // rows are read from the LogDataTbl parameter. Every caller in this form passes
            // _LogDataTbl, so both refer to the same list. Each page holds 1,000 rows.
            int DispRowMax = 0;

            // 最大ページ数
            if (_LogDataTbl.Count == 1000)
            {
                // Exactly 1,000 rows make a single page.
                DispRowMax = _LogDataTbl.Count / 1000;
            }
            else if ((_LogDataTbl.Count % 1000) == 0)
            {
                // A multiple of 1,000 needs no extra page, so 3,000 rows give 3 pages and an empty
                // list gives 0 pages.
                DispRowMax = _LogDataTbl.Count / 1000;
            }
            else
            {
                // A partial last page adds one page: 2,500 rows give 2 + 1 = 3 pages.
                DispRowMax = (_LogDataTbl.Count / 1000) + 1;
            }

            // ページ数
            if (DispRowMax > 50)
            {
                // With at most 50 pages, at most 50,000 rows can be shown. With 60,000 rows, page
                // 50 covers rows 49,001 to 50,000.
                DispRowMax = 50;
            }

            //先頭頁ボタン
            if (First)
            {
                _PageCount = 1;
            }

            //最終頁ボタン
            if (Last)
            {
                _PageCount = DispRowMax;
            }

            // Zero-based index of the page's first row; page 3 starts at 2,000.
            int DataStart = (_PageCount -1) * 1000;

            int DataEnd = 0;
            if (((_PageCount -1) * 1000 + 1000) > _LogDataTbl.Count)
            {
                // On a partial last page, the end index is the page start plus the remainder: for
                // 2,500 rows, page 3 ends at 2,000 + 500 = 2,500 (exclusive).
                DataEnd = (_PageCount -1) * 1000 + _LogDataTbl.Count % 1000;
            }
            else
            {
                // For a full page, the end is 1,000 past the start: page 1 of 2,500 rows ends at
                // index 1,000 (exclusive).
                DataEnd = (_PageCount -1) * 1000 + 1000;
            }

            // 1,000件表示
            if ((_PageCount * 1000) > _LogDataTbl.Count)
            {
                // The page reaches past the last row, so the table count is shown as the upper
                // bound; page 3 of 2,500 gives 2001 ～ 2500 / 2500. The total is capped at 50,000
                // to match the page limit.
                if(_LogDataTbl.Count > 50000)
                {
                    lblCountDisp.Text = string.Format("{0} ～ {1} / {2}", (_PageCount - 1) * 1000 + 1, _LogDataTbl.Count, 50000);
                }
                else
                {
                    lblCountDisp.Text = string.Format("{0} ～ {1} / {2}", (_PageCount - 1) * 1000 + 1, _LogDataTbl.Count, _LogDataTbl.Count);
                }
            }
            else
            {
                if (_LogDataTbl.Count > 50000)
                {
                    lblCountDisp.Text = string.Format("{0} ～ {1} / {2}", (_PageCount - 1) * 1000 + 1, _PageCount * 1000, 50000);
                }
                else
                {
                    // A full page shows page × 1000 as the upper bound: page 1 of 2,500 rows gives
                    // 1 ～ 1000 / 2500.
                    lblCountDisp.Text = string.Format("{0} ～ {1} / {2}", (_PageCount - 1) * 1000 + 1, _PageCount * 1000, _LogDataTbl.Count);
                }
            }

            //ページ表示
            txbLogPage.Text = string.Format("{0} / {1}", _PageCount, DispRowMax);

            //ボタン活性処理
            if(DispRowMax <= 1 && _PageCount == 1)
            {
                // A single page, or an empty list with 0 pages, disables all four buttons.
                btnLogBack.Enabled = false;
                btnLogNext.Enabled = false;
                btnLogFirst.Enabled = false;
                btnLogLast.Enabled = false;
            }
            else if (_PageCount == 1)
            {
                // On page 1 of several pages, only the forward buttons are enabled.
                btnLogBack.Enabled = false;
                btnLogNext.Enabled = true;
                btnLogFirst.Enabled = false;
                btnLogLast.Enabled = true;
            }
            else if (_PageCount == DispRowMax)
            {
                // On the last page, only the backward buttons are enabled.
                btnLogBack.Enabled = true;
                btnLogNext.Enabled = false;
                btnLogFirst.Enabled = true;
                btnLogLast.Enabled = false;
            }
            else
            {
                // On a middle page, such as page 2 of 3, all four buttons are enabled.
                btnLogBack.Enabled = true;
                btnLogNext.Enabled = true;
                btnLogFirst.Enabled = true;
                btnLogLast.Enabled = true;
            }

            // The grid holds only the current page and is cleared and refilled on every call.
            dgvLogList.Rows.Clear();
            
            for (int i = DataStart; i < DataEnd; i++)
            {
                string IpAdrs = string.Empty;
                if (LogDataTbl[i].PcIpAdr != "0.0.0.0")
                {
                    IpAdrs = LogDataTbl[i].PcIpAdr;
                }
                else
                {
                    IpAdrs = string.Empty;
                }

                // Values go in the grid's column order (Type, UserId, Datetime, Code, Code_Det,
                // Proces, Message, Notes, Machine), so DestID fills the Proces column and the
                // address fills Machine. Codes are shown as 0x plus eight upper-case hex digits,
                // so 255 becomes 0x000000FF.
                dgvLogList.Rows.Add(LogDataTbl[i].Type, LogDataTbl[i].UserId, LogDataTbl[i].LogTime, 
                                    $"0x{LogDataTbl[i].Code.ToString("X8")}", $"0x{LogDataTbl[i].Code_Det.ToString("X8")}",
                                    LogDataTbl[i].DestID, LogDataTbl[i].Message, LogDataTbl[i].Notes, IpAdrs);
            }
        }

        /// <summary>
        /// ログデータ読み込みエラー時の画面初期化
        /// </summary>
        private void ReadLogFileErr()
        {
            // Both load paths call this on failure. It replaces the table with an empty list and
            // blanks the grid, page box and count label, so nothing from an earlier load stays
            // visible.
            _LogDataTbl = new List<stLogData>();

            dgvLogList.Rows.Clear();
            txbLogPage.Text = string.Empty;
            lblCountDisp.Text = string.Empty;

            btnLogFirst.Enabled = false;
            btnLogBack.Enabled = false;
            btnLogNext.Enabled = false;
            btnLogLast.Enabled = false;
        }

        /// <summary>
        /// 設備からログファイルを取得する
        /// </summary>
        private void GetLogFile()
        {
            // Runs on the worker thread. The steps run in a fixed order: connect, read machine
            // status, request log-file creation, download over FTP, send the end request, parse.
            // The first failure logs, shows a message via Invoke, clears _LogResult and returns.
            // Resetting to true here lets a success after an earlier failure be reported.
            _LogResult = true;

            try
            {
                //---------------------
                // 通信経路確立
                //---------------------
                if (!_TcpLogic.Connect())
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との接続に失敗しました。({0})", _TcpLogic.ErrorMessage));

                    // Message boxes go through Invoke because this code runs off the UI thread.
                    // Invoke waits until the user dismisses the box before the worker continues.
                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, "本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    _LogResult = false;

                    return;
                }

                //---------------------
                // 機械状態取得Ⅲ
                //---------------------
                byte[] SendBuf = new byte[256];

                string ErrMes = string.Empty;
                // The status reply is written into SendBuf, and the call's result is assigned
                // straight to _LogResult.
                _LogResult = _TcpLogic.GetMachineStatusCommand(ref SendBuf, false);
                if (_LogResult)
                {
                    // 機械状態取得Ⅲに成功した場合
                    // 機械状態取得結果
                    int StatusValue = BitConverter.ToInt32(new byte[] { SendBuf[56], SendBuf[57], SendBuf[58], SendBuf[59] }, 0);

                    // Bytes 56 to 59 of the reply are read as an Int32 in BitConverter's byte
                    // order and cast to MachineStatus. Any result other than DialogResult.OK from
                    // GetMachineStatus stops the sequence, with ErrMes as the message.
                    if (ProgramBase.GetMachineStatus((MachineStatus)StatusValue, ref ErrMes, false) != DialogResult.OK)
                    {
                        _LogResult = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, ErrMes);

                        Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, ErrMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));

                        return;
                    }
                }
                else
                {
                    // 機械状態取得Ⅲに失敗した場合
                    _LogResult = false;
                    // ConvCodeToStr builds the text from the message and ErrorCode, with a
                    // different flag for the log entry than for the dialog. ConvCodeToIcon picks
                    // the box icon from the same code.
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));

                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }));

                    return;
                }

                //---------------------
                // 設備ログファイル作成要求
                //---------------------
                byte[] LogFileMakeKind = new byte[2];
                // The kind array starts zeroed, so after these two lines it holds 0x20, 0x00 when
                // sent as the creation request.
                LogFileMakeKind[0] |= 0x20;
                LogFileMakeKind[1] = 0;

                if (!_TcpLogic.MachineStartCommand(LogFileMakeKind, true))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));

                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }));

                    _LogResult = false;
                    return;
                }

                //---------------------
                // Ftpダウンロード
                //---------------------
                if (!_FtpLogic.FtpLogDownload(_OutFileName))
                {
                    // The file is fetched into _OutFileName, the path under
                    // ProgramBase._FtpWorkPath that the click handler set.
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。({0})", _FtpLogic.ErrorMessage));

                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    _LogResult = false;
                    return;
                }

                //---------------------
                // ログファイル作成終了要求
                //---------------------
                if (!_TcpLogic.MachineDlEndCmd(true))
                {
                    // The end request is sent only after a successful download; any earlier
                    // failure returns without sending it.
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));

                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }));

                    _LogResult = false;
                    return;
                }

                // Parsing fills the shared _LogDataTbl by ref; the UI thread reverses and displays
                // it after the dialog closes.
                CDataAccess dataAccess = new CDataAccess();

                // ログファイル読込
                if (!dataAccess.ReadLogFile(_OutFileName, ref _LogDataTbl, false))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの読み込みに失敗しました。({0})", dataAccess.ErrorMessage));

                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, "ログファイルの読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    // No return is needed because parsing is the last step.
                    _LogResult = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception anywhere in the sequence ends as a failed load, with its text only
                // in the log.
                _LogResult = false;
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("ログファイルの読み込みに失敗しました。({0})", ex.Message));

                Invoke(new Action(() =>
                {
                    MessageBox.Show(this, "ログファイルの読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));

                return;
            }
            finally
            {
                // Runs on every exit and is what lets ShowDialog in btnReadMachine_Click return,
                // so it needs to stay the worker's last action.
                Invoke(new Action(() =>
                {
                    _waitProgressForm.Close();
                }));
            }
        }

        #endregion 処理

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgvLogList;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReadMachine;
        private System.Windows.Forms.Button btnReadUsb;
        private System.Windows.Forms.Button btnLogBack;
        private System.Windows.Forms.Button btnLogNext;
        private System.Windows.Forms.TextBox txbLogPage;
        /// <summary>
        /// Its checked state is passed to WriteLogFile on save; the designer starts it checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxSaveDisp;
        private System.Windows.Forms.Button btnLogLast;
        private System.Windows.Forms.Button btnLogFirst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Datetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Det;
        private System.Windows.Forms.DataGridViewTextBoxColumn Proces;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Machine;
        private System.Windows.Forms.Label lblCountDispComment;
        private System.Windows.Forms.Label lblCountDisp;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the components container, followed by the base form's
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogViewer));
            this.btnLogFirst = new System.Windows.Forms.Button();
            this.btnLogLast = new System.Windows.Forms.Button();
            this.cbxSaveDisp = new System.Windows.Forms.CheckBox();
            this.txbLogPage = new System.Windows.Forms.TextBox();
            this.btnLogNext = new System.Windows.Forms.Button();
            this.btnLogBack = new System.Windows.Forms.Button();
            this.btnReadUsb = new System.Windows.Forms.Button();
            this.btnReadMachine = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvLogList = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Det = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Proces = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Machine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCountDispComment = new System.Windows.Forms.Label();
            this.lblCountDisp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogFirst
            // 
            this.btnLogFirst.Location = new System.Drawing.Point(30, 544);
            this.btnLogFirst.Name = "btnLogFirst";
            this.btnLogFirst.Size = new System.Drawing.Size(30, 30);
            this.btnLogFirst.TabIndex = 1;
            this.btnLogFirst.Text = "<<";
            this.btnLogFirst.UseVisualStyleBackColor = true;
            this.btnLogFirst.Click += new System.EventHandler(this.btnLogFirst_Click);
            // 
            // btnLogLast
            // 
            this.btnLogLast.Location = new System.Drawing.Point(188, 544);
            this.btnLogLast.Name = "btnLogLast";
            this.btnLogLast.Size = new System.Drawing.Size(30, 30);
            this.btnLogLast.TabIndex = 5;
            this.btnLogLast.Text = ">>";
            this.btnLogLast.UseVisualStyleBackColor = true;
            this.btnLogLast.Click += new System.EventHandler(this.btnLogLast_Click);
            // 
            // cbxSaveDisp
            // 
            this.cbxSaveDisp.AutoSize = true;
            this.cbxSaveDisp.Checked = true;
            this.cbxSaveDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSaveDisp.Location = new System.Drawing.Point(480, 588);
            this.cbxSaveDisp.Name = "cbxSaveDisp";
            this.cbxSaveDisp.Size = new System.Drawing.Size(111, 16);
            this.cbxSaveDisp.TabIndex = 8;
            this.cbxSaveDisp.Text = "表示ページを保存";
            this.cbxSaveDisp.UseVisualStyleBackColor = true;
            // 
            // txbLogPage
            // 
            this.txbLogPage.Location = new System.Drawing.Point(99, 550);
            this.txbLogPage.Name = "txbLogPage";
            this.txbLogPage.ReadOnly = true;
            this.txbLogPage.Size = new System.Drawing.Size(50, 19);
            this.txbLogPage.TabIndex = 3;
            this.txbLogPage.TabStop = false;
            this.txbLogPage.Text = "   ";
            // 
            // btnLogNext
            // 
            this.btnLogNext.Location = new System.Drawing.Point(155, 544);
            this.btnLogNext.Name = "btnLogNext";
            this.btnLogNext.Size = new System.Drawing.Size(30, 30);
            this.btnLogNext.TabIndex = 4;
            this.btnLogNext.Text = ">";
            this.btnLogNext.UseVisualStyleBackColor = true;
            this.btnLogNext.Click += new System.EventHandler(this.btnLogNext_Click);
            // 
            // btnLogBack
            // 
            this.btnLogBack.Location = new System.Drawing.Point(63, 544);
            this.btnLogBack.Name = "btnLogBack";
            this.btnLogBack.Size = new System.Drawing.Size(30, 30);
            this.btnLogBack.TabIndex = 2;
            this.btnLogBack.Text = "<";
            this.btnLogBack.UseVisualStyleBackColor = true;
            this.btnLogBack.Click += new System.EventHandler(this.btnLogBack_Click);
            // 
            // btnReadUsb
            // 
            this.btnReadUsb.Location = new System.Drawing.Point(135, 580);
            this.btnReadUsb.Name = "btnReadUsb";
            this.btnReadUsb.Size = new System.Drawing.Size(100, 30);
            this.btnReadUsb.TabIndex = 7;
            this.btnReadUsb.Text = "ファイル読込";
            this.btnReadUsb.UseVisualStyleBackColor = true;
            this.btnReadUsb.Click += new System.EventHandler(this.btnReadUsb_Click);
            // 
            // btnReadMachine
            // 
            this.btnReadMachine.Location = new System.Drawing.Point(29, 580);
            this.btnReadMachine.Name = "btnReadMachine";
            this.btnReadMachine.Size = new System.Drawing.Size(100, 30);
            this.btnReadMachine.TabIndex = 6;
            this.btnReadMachine.Text = "装置から読込";
            this.btnReadMachine.UseVisualStyleBackColor = true;
            this.btnReadMachine.Click += new System.EventHandler(this.btnReadMachine_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(723, 580);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(597, 580);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "名前を付けて保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvLogList
            // 
            this.dgvLogList.AllowUserToAddRows = false;
            this.dgvLogList.AllowUserToDeleteRows = false;
            this.dgvLogList.AllowUserToResizeColumns = false;
            this.dgvLogList.AllowUserToResizeRows = false;
            this.dgvLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.UserId,
            this.Datetime,
            this.Code,
            this.Code_Det,
            this.Proces,
            this.Message,
            this.Notes,
            this.Machine});
            this.dgvLogList.Location = new System.Drawing.Point(29, 27);
            this.dgvLogList.Name = "dgvLogList";
            this.dgvLogList.ReadOnly = true;
            this.dgvLogList.RowHeadersVisible = false;
            this.dgvLogList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvLogList.RowTemplate.Height = 21;
            this.dgvLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogList.Size = new System.Drawing.Size(794, 506);
            this.dgvLogList.StandardTab = true;
            this.dgvLogList.TabIndex = 0;
            // 
            // Type
            // 
            this.Type.HeaderText = "種別";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.Width = 60;
            // 
            // UserId
            // 
            this.UserId.HeaderText = "ユーザー";
            this.UserId.Name = "UserId";
            this.UserId.ReadOnly = true;
            this.UserId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UserId.Width = 70;
            // 
            // Datetime
            // 
            this.Datetime.HeaderText = "日時";
            this.Datetime.Name = "Datetime";
            this.Datetime.ReadOnly = true;
            this.Datetime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Datetime.Width = 120;
            // 
            // Code
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Code.DefaultCellStyle = dataGridViewCellStyle1;
            this.Code.HeaderText = "コード";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Code_Det
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Code_Det.DefaultCellStyle = dataGridViewCellStyle2;
            this.Code_Det.HeaderText = "詳細コード";
            this.Code_Det.Name = "Code_Det";
            this.Code_Det.ReadOnly = true;
            this.Code_Det.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Proces
            // 
            this.Proces.HeaderText = "プロセス";
            this.Proces.Name = "Proces";
            this.Proces.ReadOnly = true;
            this.Proces.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Proces.Width = 80;
            // 
            // Message
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Message.DefaultCellStyle = dataGridViewCellStyle3;
            this.Message.HeaderText = "内容";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Message.Width = 240;
            // 
            // Notes
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Notes.DefaultCellStyle = dataGridViewCellStyle4;
            this.Notes.HeaderText = "詳細";
            this.Notes.Name = "Notes";
            this.Notes.ReadOnly = true;
            this.Notes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Notes.Width = 240;
            // 
            // Machine
            // 
            this.Machine.HeaderText = "端末";
            this.Machine.Name = "Machine";
            this.Machine.ReadOnly = true;
            this.Machine.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Machine.Width = 110;
            // 
            // lblCountDispComment
            // 
            this.lblCountDispComment.AutoSize = true;
            this.lblCountDispComment.Location = new System.Drawing.Point(31, 9);
            this.lblCountDispComment.Name = "lblCountDispComment";
            this.lblCountDispComment.Size = new System.Drawing.Size(53, 12);
            this.lblCountDispComment.TabIndex = 11;
            this.lblCountDispComment.Text = "表示件数";
            // 
            // lblCountDisp
            // 
            this.lblCountDisp.AutoSize = true;
            this.lblCountDisp.Location = new System.Drawing.Point(97, 9);
            this.lblCountDisp.Name = "lblCountDisp";
            this.lblCountDisp.Size = new System.Drawing.Size(0, 12);
            this.lblCountDisp.TabIndex = 12;
            // 
            // frmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 622);
            this.Controls.Add(this.lblCountDisp);
            this.Controls.Add(this.lblCountDispComment);
            this.Controls.Add(this.btnLogFirst);
            this.Controls.Add(this.btnLogLast);
            this.Controls.Add(this.cbxSaveDisp);
            this.Controls.Add(this.txbLogPage);
            this.Controls.Add(this.btnLogNext);
            this.Controls.Add(this.btnLogBack);
            this.Controls.Add(this.btnReadUsb);
            this.Controls.Add(this.btnReadMachine);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvLogList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(870, 660);
            this.MinimizeBox = false;
            this.Name = "frmLogViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログビューア";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
