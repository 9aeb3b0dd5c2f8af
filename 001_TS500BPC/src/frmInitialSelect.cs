/*
 * Drives the initial-selection window. On load it fills the fields from the shared
 * ProgramBase._stInitSelect settings. On Next it checks machine name, data name, IP address and
 * port, then writes and applies the settings and closes with NextForm set to INITIAL_SETTING.
 * Switching the operation-mode radio buttons rebuilds the database through InitSetDb, and the
 * _SetInit flag keeps that rebuild from running for radio changes made by the code itself. The LAN
 * test starts a worker thread running TcpTest while a modal wait dialog blocks the UI; the thread
 * reports its result through Invoke and closes the dialog in its finally block.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;
using TS_500PC.Entities;
using TS_500PC.Database;

namespace TS_500PC
{
    public partial class frmInitialSelect : frmWinProcBase
    {
        #region 画面変数宣言

        /// <summary>
        /// ProcessingForm共通処理変数宣言
        /// </summary>
        frmProcessingMessage _printMessage = new frmProcessingMessage();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 存在確認状態で開かれるコンストラクタ
        /// </summary>
        /// <param name="FromInitSet">初期設定による遷移の有無</param>
        public frmInitialSelect(Boolean FromInitSet)
        {
            // コンポーネント初期化
            this.InitializeComponent();
            // ラジオボタンテキストセット
            this.rdbNormal.Text = "標準モード";
            // The constructor replaces the designer texts of both mode radio buttons, and the mode
            // description that Load writes into lblMode uses these same names.
            this.rdbExtSound.Text = "選択モード";
            // 初期設定による遷移の有無セット
            this._FromInitSet = FromInitSet;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void frmInitialSelect_Load(
              object sender
            , EventArgs e)
        {
            // 情報取得準備
            CSettingLogic clsSettingLogic = new CSettingLogic();

            // 設定取得処理
            if (!clsSettingLogic.ReadInitSelect(
                ref ProgramBase._stInitSelect
                ))
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の読み込みに失敗しました。({0})", clsSettingLogic.ErrorMessage)
                    );

                // エラー案内
                MessageBox.Show(
                      "設定の読み込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                // On a read failure the fields keep their designer defaults (machine name
                // "TS-500PC", empty data name). The schedule group stays visible and neither mode
                // radio button is checked, so no mode switch is triggered.
                return;
            }

            // データ内容セット
            this.tbxMachineName.Text = ProgramBase._stInitSelect.MachineName;       // 装置名
            // The names are shown exactly as stored; their limit of 10 characters is only checked
            // when Next is pressed.
            this.tbxDataName.Text = ProgramBase._stInitSelect.DataName;             // データ名
            this.iptxbIpAdr.IPString = ProgramBase._stInitSelect.IpAdr;             // IPアドレス
            // The port is shown as decimal text; btnNext_Click and the connection test convert it
            // back from this box.
            this.txbPortNo.Text = ProgramBase._stInitSelect.Port.ToString();        // ポート番号

            // The schedule radio buttons are still set further down while hidden, so btnNext_Click
            // saves the stored ScheduleUse value unchanged through rdbScheduleTrue.Checked.
            this.gbxSchedule.Visible = false;                                       // 運用方法選択
            this.lblOperation.Visible = false;                                      // 運用方法説明
            // 動作モード選択内容セット
            if (ProgramBase._stInitSelect.ActMode != ActionMode.TS500B_Basic)
            {// 選択モードの時
                // Checking rdbExtSound leaves rdbNormal unchecked, which it already was, so
                // rdbNormal_CheckedChanged does not fire and no database rebuild happens at load
                // in this branch.
                this.rdbExtSound.Checked = true;    // 選択モードRadio Button
            }
            else
            {// 標準モードの時
                // This must come before the next line, because checking rdbNormal raises
                // rdbNormal_CheckedChanged at once. With _SetInit true (opened from the initial
                // setting) the handler only clears the flag. With it false the handler runs
                // InitSetDb, which asks no confirmation since _FromInitSet is then also false.
                this._SetInit = this._FromInitSet;     // 初期設定操作フラグON/OFF
                this.rdbNormal.Checked = true;      // 基本モードRadio Button
            }

            // 動作モード説明場所変更
            this.lblMode.Top = 343;

            // 説明書き
            this.lblMode.Text = "【動作モード選択】\r\n" +              // 動作モード選択
                                "\r\n" +
                                "・標準モード\r\n" +                    // 標準モード
                                "　　防災情報が蓄積されていないときは、通常案内を冒頭から\r\n" +
                                "　　送出します。\r\n" +
                                "　　防災情報が蓄積されているときは、新しい防災情報から順\r\n" +
                                "　　に送出します。\r\n" +
                                "・選択モード\r\n" +                    //　選択モード
                                "　　最初に選択案内を送出します。電話をかけてきた人からの\r\n" +
                                "　　選択信号（プッシュ信号）により、防災情報または通常案内\r\n" +
                                "　　のいずれかを送出します。";

            // 運用方法初期値セット
            if (ProgramBase._stInitSelect.ScheduleUse)
            {// タイマー運用だったら
                this.rdbScheduleTrue.Checked = true;    // 上Radio Button
            }
            else
            {// マニュアル運用だったら
                this.rdbScheduleFalse.Checked = true;   // 下Radio Button
            }
        }

        /// <summary>
        /// 閉じられるときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        protected void frmInitialSelect_FormClosing(
              object sender
            , FormClosingEventArgs e)
        {
            // アプリケーション稼働状況判断
            if (ProgramBase._stInitSelect.NewSet &&                 // 初回起動
                NextForm == TabForm.EXIT)                           // 遷移先が終了
            {// 初回起動消化時
                // 念のためアプリケーション終了確認
                if (MessageBox.Show(
                      "TS-500Bデータ入力ソフトを終了してよろしいですか？"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button2
                    ) == DialogResult.Yes)
                {// アプリケーション終了
                    // 終了ログ出力
                    ProgramBase.WriteTextLog(LogType.INFO, ProgramBase.LOG_CODE_INFO, 0, "アプリケーション終了");
                    // 初回起動状態解除
                    ProgramBase._stInitSelect.NewSet = false;
                    // アプリケーション終了
                    Application.Exit();
                    // Returning here skips e.Cancel, so the exit goes ahead; answering No reaches
                    // the cancel and keeps the window open. btnNext_Click and btnReturn_Click set
                    // NextForm to values other than EXIT before Close, so they never reach this
                    // prompt.
                    return;
                }
                // 次画面遷移キャンセル
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 次へボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void btnNext_Click(
              object sender
            , EventArgs e)
        {
            // 情報格納変数
            stInitSelect stChangeData = new stInitSelect();
            // 情報取得準備
            CSettingLogic clsSetLogic = new CSettingLogic();
            // This cross-field check runs last, after every per-field check; its ErrorMessage is
            // placed in front of the out-of-range text as the name of the offending item.
            CInputCheckLogic clsCheckLogic = new CInputCheckLogic();

            // 画面変数
            string strMessage = string.Empty;           // 表示文言

            // 空白除き
            this.txbPortNo.Text = this.txbPortNo.Text.Trim();

            // IPアドレス項目チェック
            if (!CheckInitSettingIpAdr())
            {
                // CheckInitSettingIpAdr shows its own message and sets focus, so the handler only
                // stops here. An address with all four parts empty passes that check and is saved
                // as entered.
                return;
            }

            // 装置名チェック
            if (!ProgramBase.LengthCheck(
                  "装置名"
                , this.tbxMachineName.Text
                , 10
                , ref strMessage
                ))
            {
                // チェックNG
                MessageBox.Show(
                      strMessage
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.tbxMachineName.Focus();

                // The limit 10 equals the text box MaxLength. LengthCheck fills strMessage through
                // ref on failure, and the message is shown as is.
                return;
            }

            // データ名チェック
            if (!ProgramBase.LengthCheck(
                  "データ名"
                , this.tbxDataName.Text
                , 10
                , ref strMessage
                ))
            {
                // チェックNG
                MessageBox.Show(
                      strMessage
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.tbxDataName.Focus();

                return;
            }

            // ポート番号項目チェック（要求エラーチェック）
            if (this.txbPortNo.Text.Length == 0)
            {
                // エラー案内
                MessageBox.Show(
                      "ポート番号が入力されていません。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.txbPortNo.Focus();

                // The text was trimmed above, so a port made only of spaces counts as empty here.
                return;
            }

            // 取得情報セット
            stChangeData.MachineName = this.tbxMachineName.Text;        // 装置名
            stChangeData.DataName = this.tbxDataName.Text;              // データ名
            stChangeData.IpAdr = this.iptxbIpAdr.IPString;              // IPアドレス
            // ポート番号数値化
            if(!ProgramBase.ToInt(
                      ref stChangeData.Port
                    , this.txbPortNo.Text
                    , 55100
                    ))
            {
                // エラー案内
                MessageBox.Show(
                      "ポート番号が入力範囲外です。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.txbPortNo.Focus();

                // ToInt writes into stChangeData.Port through ref. A false result stops before
                // anything is written, so the stored settings stay as they were.
                return;
            }

            // The mode is read from the radio state at click time. When the switch succeeded,
            // InitSetDb has already written that mode to the database and to
            // ProgramBase._stInitSelect.ActMode.
            if (this.rdbNormal.Checked)                                 // 基本モードチェック
            {// 基本モードだったら
                stChangeData.ActMode = ActionMode.TS500B_Basic;         // 基本モード
            }
            else
            {// 選択モードだったら
                stChangeData.ActMode = ActionMode.TS500B_Select;        // 選択モード
            }
            // 運用方法セット
            stChangeData.ScheduleUse = this.rdbScheduleTrue.Checked;

            // Runs only after every field of stChangeData is filled, so it checks exactly the
            // values that would be written.
            if (!clsCheckLogic.CheckInitSelData(stChangeData))
            {
                MessageBox.Show(
                      string.Format(@"{0}が入力範囲外です。", clsCheckLogic.ErrorMessage)
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                return;
            }

            // 設定ファイル書込み
            if (!clsSetLogic.WriteInitSelect(
                stChangeData
                ))
            {// 取得失敗
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の書き込みに失敗しました。({0})", clsSetLogic.ErrorMessage)
                    );

                // エラー案内メッセージ
                MessageBox.Show(
                      "設定の書き込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                // Returning here skips UpdateSelectData and Close, so the in-memory selection is
                // unchanged and the window stays open for another try.
                return;
            }

            // 選択状態更新
            clsSetLogic.UpdateSelectData(stChangeData);

            // 遷移先セット
            NextForm = TabForm.INITIAL_SETTING;
            // 画面閉じる
            this.Close();
        }

        /// <summary>
        /// 戻るボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void btnReturn_Click(
              object sender
            , EventArgs e)
        {
            // 初回起動状態解除
            ProgramBase._stInitSelect.NewSet = false;
            // 遷移先セット
            NextForm = TabForm.NONE;
            // 画面閉じる
            this.Close();
        }

        /// <summary>
        /// 接続テストボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void btnConnectTest_Click(
              object sender
            , EventArgs e
            )
        {
            // ポート番号用一時変数
            int intPort = 55100;

            // IPアドレスチェック
            if (string.IsNullOrEmpty(this.iptxbIpAdr.IP1) &&
                string.IsNullOrEmpty(this.iptxbIpAdr.IP2) &&
                string.IsNullOrEmpty(this.iptxbIpAdr.IP3) &&
                string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
            {
                // チェックNG
                MessageBox.Show(
                      "IPアドレスが入力されていません。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.iptxbIpAdr.Focus();

                // This check is needed because CheckInitSettingIpAdr accepts an address with all
                // four parts empty, which leaves the test nothing to connect to.
                return;
            }
            // ポート番号数値化
            if (!ProgramBase.ToInt(
                      ref intPort
                    , this.txbPortNo.Text
                    , 55100
                    ))
            {
                // チェックNG
                MessageBox.Show(
                      "ポート番号が入力範囲外です。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    );
                // カーソルセット
                this.txbPortNo.Focus();

                // A failed conversion stops the test before any thread starts, so the int.Parse of
                // the same text in TcpTest runs only after this conversion succeeded.
                return;
            }

            // IPアドレス項目チェック
            if (!CheckInitSettingIpAdr())
            {
                return;
            }

            // Connect試行スレッド設定
            Thread th = new Thread(TcpTest);
            th.Name = "TcpTest";
            // The thread runs TcpTest while the UI thread blocks in ShowDialog below. TcpTest's
            // finally closes the dialog through Invoke, and that is what lets ShowDialog return.
            th.Start();

            //ProcessingForm表示
            this._printMessage.Message = "しばらくお待ちください。";
            // ShowDialog keeps processing messages on the UI thread, so the worker's Invoke calls
            // for the status label, panel colour and error message run while the dialog is open.
            this._printMessage.ShowDialog(this);
            // Reached only after TcpTest has closed the dialog.
            this._printMessage.Refresh(); 
        }

        /// <summary>
        /// ポート番号テキストキープレス時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbPortNo_KeyPress(
              object sender
            , KeyPressEventArgs e)
        {
            // Any character outside '0'..'9' is rejected unless it is backspace ('\b'), which must
            // pass so digits can be deleted. Together with MaxLength 5 this limits typed input to
            // at most five digits, for example 55100.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 動作モード選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNormal_CheckedChanged(
              object sender
            , EventArgs e
            )
        {
            // CheckedChanged fires both when rdbNormal becomes checked and when it becomes
            // unchecked, so every mode switch in either direction arrives here. _SetInit true
            // marks a change made by code (load from the initial setting, or the rollback below),
            // which is only acknowledged by clearing the flag.
            if (!this._SetInit)
            {
                try
                {
                    if (!InitSetDb())
                    {
                        // Set before the radio buttons are flipped back, because the flip raises
                        // this handler again. That nested call sees _SetInit true, takes the else
                        // branch and clears it, so the mode returns to its state before the failed
                        // switch.
                        this._SetInit = true;       // 初期設定操作フラグON
                        // If rdbExtSound is now checked, the user had just moved to select mode,
                        // so standard mode is restored; otherwise the user had moved to standard
                        // mode and select mode is restored.
                        if (this.rdbExtSound.Checked)
                        {
                            this.rdbNormal.Checked = true;      // 基本モードチェック
                        }
                        else
                        {
                            this.rdbExtSound.Checked = true;    // 選択モードチェック
                        }
                        return;
                    }

                    // On success the new mode stays. The finally block clears _SetInit on every
                    // path out of the try, including the rollback and exceptions.
                    return;
                }
                catch (Exception ex)
                {
                    // エラーログ出力
                    ProgramBase.WriteTextLog(
                        LogType.WARNING
                        , ProgramBase.LOG_CODE_WARNING
                        , 0
                        , string.Format("設定の読み込みに失敗しました。({0})", ex.Message)
                        );

                    // エラー案内
                    MessageBox.Show(
                        "設定の読み込みに失敗しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand
                        );
                    // Exceptions from InitSetDb, such as from the file copy, end here. Unlike a
                    // false result, this path leaves the radio buttons as the user set them.
                    return;
                }
                finally
                {
                    this._SetInit = false;  // 初期設定操作フラグOFF
                }
            }
            else
            {
                this._SetInit = false;  // 初期設定操作フラグOFF
            }
        }

        #endregion

        #region 共通独自関数
        /// <summary>
        /// 選択モード切り替え時処理
        /// </summary>
        /// <returns></returns>
        private Boolean InitSetDb()
        {
            // 情報取得準備
            CSqLite clsSqLite = new CSqLite();
            CDbTable_Setting clsSetDbLogic = new CDbTable_Setting();
            // 休日判定データバッファ     
            List<T_HOLIDAY> lstHoliday = new List<T_HOLIDAY>();
            CDbTable_Holiday clsHolDbLogic = new CDbTable_Holiday();
            // 共通処理格納変数
            string TsTorp15 = string.Empty;

            // When the window came from the initial setting, the first mode switch asks for
            // confirmation. Answering Yes clears _FromInitSet, so later switches in this window
            // rebuild without asking.
            if (this._FromInitSet)
            {// 初期設定操作だったら
                // 変更確認
                if (MessageBox.Show("設定が初期化されますがよろしいですか？"
                          , "TS-500Bデータ入力ソフト"
                          , MessageBoxButtons.YesNo
                          , MessageBoxIcon.Question
                          , MessageBoxDefaultButton.Button2
                          ) == DialogResult.No)
                {// キャンセルしたら
                    // false makes rdbNormal_CheckedChanged restore the previous radio selection.
                    return false;
                }
                // 常設定なくす
                this._FromInitSet = false;
            }

            // データベース休日情報取得          
            if (!clsHolDbLogic.ReadHolidayTbl(
                out lstHoliday
                ))
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の読み込みに失敗しました。({0})", clsHolDbLogic.ErrorMessage)
                    );

                // エラー案内
                MessageBox.Show(
                      "設定の読み込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                // Failing here returns before the database file is touched. The holidays are read
                // first because the copy below replaces the file, and the list is written back
                // into the new file afterwards.
                return false;
            }

            // 休日判定データバッファから祭日を削除
            lstHoliday.RemoveAll(x => x.Category == 2);

            // 休日判定データバッファ曜日情報が休日・振替パターン１だった場合に休日・振替情報１に追加
            var HolidayCat2 = from x in lstHoliday where x.Category == 1 orderby x.Category, x.Month, x.Day select x;
            // All Category 2 entries were removed just above, and each Category 1 entry is now
            // added again as a Category 2 entry with the same month, day, name and patterns;
            // entries of other categories are kept. For example, two Category 1 days and three
            // Category 2 days end as two of each. ToList takes a snapshot first, because the query
            // is evaluated lazily over lstHoliday and adding to that list while enumerating it
            // would throw.
            foreach (var HolidayCat in HolidayCat2.ToList())
            {
                lstHoliday.Add(new T_HOLIDAY()
                {
                    Category = 2
                    ,
                    Month = HolidayCat.Month
                    ,
                    Day = HolidayCat.Day
                    ,
                    Name = HolidayCat.Name
                    ,
                    NationalHolidayPattern = HolidayCat.NationalHolidayPattern
                    ,
                    MondayPattern = HolidayCat.MondayPattern
                    ,
                    SundayPattern = HolidayCat.SundayPattern
                });
            }

            // ベースのファイル使用先パス準備
            TsTorp15 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                string.Format("\\{0}\\{1}\\{2}\\{3}"
                    , "FENTEBEX"                                     // 会社名
                    , "TS-500BPC"                                   // ソフト名
                    , "Reg"                                         // フォルダ
                    , "ts-500.db");                                 // ファイル名

            // ベースのファイルコピー
            Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(
                string.Format("{0}\\{1}"
                , Application.StartupPath
                , "ts-500.db"), TsTorp15, true);

            // パスワード付与
            if (!clsSqLite.SqlitePassSet())
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の読み込みに失敗しました。1回目({0})", clsSqLite.ErrorMessage)
                    );

                // 1秒待機
                Thread.Sleep(1000);
                // ベースのファイルコピー
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(
                    string.Format("{0}\\{1}"
                    , Application.StartupPath
                    , "ts-500.db"), TsTorp15, true);
                // パスワード付与                
                if (!clsSqLite.SqlitePassSet())
                {
                    // エラーログ出力
                    ProgramBase.WriteTextLog(
                          LogType.WARNING
                        , ProgramBase.LOG_CODE_WARNING
                        , 0
                        , string.Format("設定の読み込みに失敗しました。2回目({0})", clsSqLite.ErrorMessage)
                        );

                    // エラー案内
                    MessageBox.Show(
                          "設定の読み込みに失敗しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand
                        );

                    // The copy and password step is tried twice with a one-second pause in
                    // between; only a second failure shows a message and returns false.
                    return false;
                }
            }

            // パス変更
            if (!ProgramBase.UpdateSequrityData())
            {
                // When UpdateSequrityData fails, this method shows no message of its own before
                // returning false.
                return false;
            }

            // データベース休日情報書込み          
            if (!clsHolDbLogic.WritHolidayTbl(lstHoliday))
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の書き込みに失敗しました。({0})", clsHolDbLogic.ErrorMessage)
                    );

                // エラー案内
                MessageBox.Show(
                      "設定の書き込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                // At this point the database file has already been replaced by the base copy, so
                // returning here leaves the new file without the saved holiday list.
                return false;
            }

            // TsTorp15 is reused, from the file path to the mode value written under
            // "Base"/"Mode": "4" for standard mode and "5" for select mode, following
            // rdbNormal.Checked after the user's change.
            TsTorp15 = string.Empty;

            if (rdbNormal.Checked)
            {// 標準モード
                TsTorp15 = "4";
            }
            else
            {// 選択モード
                TsTorp15 = "5";
            }

            // データベース動作モード書込み          
            if (!clsSetDbLogic.WriteSystemSetting(
                  "Base"
                , "Mode"
                , TsTorp15
                ))
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の書き込みに失敗しました。({0})", clsSetDbLogic.ErrorMessage)
                    );

                // エラー案内
                MessageBox.Show(
                      "設定の書き込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                return false;
            }

            // 動作モードをセット
            if (this.rdbNormal.Checked)
            {// 基本モードだったら
                // The shared ActMode is set only after the mode write succeeded, so a failed write
                // leaves ProgramBase._stInitSelect.ActMode unchanged.
                ProgramBase._stInitSelect.ActMode = ActionMode.TS500B_Basic;                // 基本モード
            }
            else
            {// 選択モードだったら
                ProgramBase._stInitSelect.ActMode = ActionMode.TS500B_Select;               // 選択モード
            }

            // データベース最終データ更新
            if (!clsSetDbLogic.WriteSystemSetting(
                  "Base"
                , "LastDataUse"
                , "1"
                ))
            {
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("設定の書き込みに失敗しました。({0})", clsSetDbLogic.ErrorMessage)
                    );

                // エラー案内
                MessageBox.Show(
                      "設定の書き込みに失敗しました。"
                    , "TS-500Bデータ入力ソフト"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    );

                return false;
            }

            // Mirrors in memory the LastDataUse value "1" written just above, and only after that
            // write succeeded.
            ProgramBase._stInitSelect.LastDataUse = 1;

            // true tells rdbNormal_CheckedChanged to keep the newly selected mode.
            return true;
        }

        /// <summary>
        /// IP接続情報チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private Boolean CheckInitSettingIpAdr()
        {
            // 情報取得準備
            CInputCheckLogic clsCheckLogic = new CInputCheckLogic();

            // IPアドレスチェック
            if (!string.IsNullOrEmpty(this.iptxbIpAdr.IP1) ||
                !string.IsNullOrEmpty(this.iptxbIpAdr.IP2) ||
                !string.IsNullOrEmpty(this.iptxbIpAdr.IP3) ||
                !string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
            {
                // Reached when at least one part is filled, and then all four are required: for
                // example "192", "168", "", "" stops here. An address with all four parts empty
                // skips every check and returns true.
                if (string.IsNullOrEmpty(this.iptxbIpAdr.IP1) ||
                    string.IsNullOrEmpty(this.iptxbIpAdr.IP2) ||
                    string.IsNullOrEmpty(this.iptxbIpAdr.IP3) ||
                    string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
                {
                    // エラー案内
                    MessageBox.Show(
                          "IPアドレスが入力されていません。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        );
                    // カーソルセット
                    this.iptxbIpAdr.Focus();

                    return false;
                }

                // IPアドレス判定
                if (!clsCheckLogic.CheckIpAdr(
                      int.Parse(this.iptxbIpAdr.IP1)
                    , int.Parse(this.iptxbIpAdr.IP2)
                    , int.Parse(this.iptxbIpAdr.IP3)
                    , int.Parse(this.iptxbIpAdr.IP4)
                    ))
                {
                    // エラー案内
                    MessageBox.Show(
                          string.Format("IPアドレスが設定範囲外です。\r\n{0}", clsCheckLogic.ErrorMessage)
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        );
                    // カーソルセット
                    this.iptxbIpAdr.Focus();
                        
                    // CheckIpAdr gets the four parts as integers, and its ErrorMessage is added on
                    // a new line under the out-of-range message.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// LAN接続テスト処理
        /// <para>呼出し方法：別スレッド</para>
        /// </summary>
        /// <returns></returns>
        private void TcpTest()
        {
            // Runs on the worker thread started by btnConnectTest_Click, so every control update
            // goes through Invoke to the UI thread.
            try
            {
                // Connect試行
                CTcpLogic ctlTcp = new CTcpLogic(this.iptxbIpAdr.IPString, int.Parse(this.txbPortNo.Text), 1000);

                // The result of Connect decides between "成功" on green and "失敗" on red in the
                // status panel. The connection is closed right after a success, and the beep plays
                // in both cases.
                if (ctlTcp.Connect())
                {// 接続できたら
                    // Each Invoke blocks this thread until the UI thread has run the lambda, so
                    // the label and colour are set in order.
                    this.Invoke((Action)(() =>
                    {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                        // 接続状態表示
                        this.lblIpState.Text = "成功";
                    }));
                    this.Invoke((Action)(() =>
                    {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                        // 接続状態色添え
                        this.pnlIpState.BackColor = Color.LimeGreen;
                    }));
                    // 接続Close
                    ctlTcp.DisConnect();
                }
                else
                {// 接続できなかったら
                    this.Invoke((Action)(() =>
                    {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                        // 接続状態表示
                        this.lblIpState.Text = "失敗";
                    }));
                    this.Invoke((Action)(() =>
                    {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                        // 接続状態色添え
                        this.pnlIpState.BackColor = Color.Red;
                    }));
                }
                // ビープ音
                SystemSounds.Asterisk.Play();
            }
            catch (Exception ex)
            {
                // 接続状態表示
                this.Invoke((Action)(() =>
                {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                    // An exception gives the same red "失敗" state as a failed connect, but plays no
                    // beep. Instead it writes a log entry and shows a message box on the UI thread
                    // while the wait dialog is still open.
                    this.lblIpState.Text = "失敗";
                }));
                // 接続状態色添え
                this.Invoke((Action)(() =>
                {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                    this.pnlIpState.BackColor = Color.Red;
                }));
                // エラーログ出力
                ProgramBase.WriteTextLog(
                      LogType.WARNING
                    , ProgramBase.LOG_CODE_WARNING
                    , 0
                    , string.Format("本体装置との通信に失敗しました。({0})", ex.Message)
                    );
                // エラー案内
                this.Invoke((Action)(() =>
                {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                    MessageBox.Show(
                          "本体装置との通信に失敗しました。"
                        , "TS-500Bデータ入力ソフト"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand
                        );
                }));
            }
            finally
            {
                // 監視フォーム閉
                this.Invoke((Action)(() =>
                    {// Form以下の部品に値をセットする処理は、Invokeをくっつける必要アり
                        // The dialog is closed on every path, including exceptions, and that lets
                        // ShowDialog in btnConnectTest_Click return.
                        this._printMessage.Close();
                    }));
            }
        }        
        #endregion
    }
}
