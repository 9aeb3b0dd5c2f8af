/*
 * Shows a data-write menu in one of two layouts, chosen in the constructor from
 * ProgramBase._stInitSelect.NewSet: a wizard page with Next and Return buttons, or a small
 * stand-alone panel with only a Close button. The USB and device buttons each open frmExportImport
 * modally in the matching FileOperatMode. The save button copies the database, two dictionary
 * files and the MESSAGE folder from ProgramBase._RegPath into a folder the user picks. Leaving the
 * wizard works by setting NextForm and then closing. Login state and user permissions are read
 * from shared ProgramBase fields and can disable all three icon buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Entities;
using TS_500PC.Database;
using Microsoft.VisualBasic.FileIO;

namespace TS_500PC
{
    /// <summary>
    /// ファイル管理画面クラス
    /// </summary>
    public partial class frmFile : frmWizardBase
    {
        // UI画面位置
        private const int PANNEL_POSITION_X = 148;
        private const int PANNEL_POSITION_Y = 230;

        // UIパネルサイズ
        private const int PANNEL_HEIGHT_WIZARD = 200;
        /// <summary>
        /// The wizard height of 200 is used when the panel sits below the wizard header; the
        /// stand-alone height of 233 is used when the panel fills the window from its top-left
        /// corner.
        /// </summary>
        private const int PANNEL_HEIGHT = 233;

        // ウィンドウサイズ
        private const int WINDOW_WIDTH_WIZARD = 786;
        /// <summary>
        /// Both window sizes are outer sizes: the wizard one is applied with SetBounds, the
        /// stand-alone one through Width and Height.
        /// </summary>
        private const int WINDOW_HEIGHT_WIZARD = 687;
        private const int WINDOW_WIDTH = 511;
        private const int WINDOW_HEIGHT = 258;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmFile()
        {
            // Must run first, because both branches below move, resize or hide controls that it
            // creates, overriding their designer layout.
            InitializeComponent();

            // ウィザードからの起動時
            if (ProgramBase._stInitSelect.NewSet)
            {
                // ウィザードの画面位置を設定
                base.WizardNum       = 5;
                // In the wizard layout the user leaves only through Next or Return, so the Close
                // button inside the panel is hidden below.
                base.WizardPosition  = 5;
                base.WizardVisible   = true;
                base.WizardTitleImage = Properties.Resources.TS500上部タブ_データ書込み;

                btnNext.Visible      = true;
                btnReturn.Visible    = true;
                btnClose.Visible     = false;
            
                btnReturn.Left       = 12;
                // Keeps the designer width of 505 but moves the panel to 148,230 and cuts it to
                // 200 high. The Close button at y 185, 30 high, would not fit, but it is hidden in
                // this layout.
                pnlMenu.SetBounds(PANNEL_POSITION_X, PANNEL_POSITION_Y, pnlMenu.Width, PANNEL_HEIGHT_WIZARD);
                pnlMenu.BackgroundImage = Properties.Resources.TS500メッセージデータ書込みバック2;
                pnlMenu.BackColor       = System.Drawing.SystemColors.Control;
            
                // Changes only the size; the form keeps its current location.
                this.SetBounds(this.Location.X, this.Location.Y, WINDOW_WIDTH_WIZARD, WINDOW_HEIGHT_WIZARD);
            }
            else
            {
                this.WizardVisible = false;

                btnNext.Visible    = false;
                btnReturn.Visible  = false;
                btnClose.Visible   = true;

                // At 0,0 with height 233 the panel reaches y 233, so the Close button, which spans
                // y 185 to 215, stays inside it.
                pnlMenu.SetBounds(0, 0, pnlMenu.Width, PANNEL_HEIGHT);
                pnlMenu.BackgroundImage = null;
                pnlMenu.BackColor  = SystemColors.Window;
                pnlMenu.BackgroundImage = Properties.Resources.TS500メッセージデータ書込みバック2_2;
                // 511 wide leaves room around the panel's 505-pixel width.
                this.Width         = WINDOW_WIDTH;
                this.Height        = WINDOW_HEIGHT;
            }

            // Runs after both branches, so FixedSingle replaces the designer's FixedDialog in
            // either layout.
            FormBorderStyle = FormBorderStyle.FixedSingle;

            // 権限のないユーザーのログイン時は
            // 使用不能とする
            if (ProgramBase._stLocalData.LoginStatus == true)
            {
                // Only a logged-in User1 or User2 is checked, reading stUser index 0 or 1
                // respectively. Another login mode, or no login, keeps all three buttons enabled.
                // An Auth5 value of "0" disables writing.
                if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User1)
                {
                    if (ProgramBase._stSequrity.stUser[0].Auth5 == "0")
                    {
                        // The restricted images are set as Image, which is drawn over the
                        // unchanged background image, and all three buttons are disabled together.
                        btnUsbWrite.Image     = Properties.Resources.TS500データ書込みアイコン_USB03;
                        btnMachineWrite.Image = Properties.Resources.TS500データ書込みアイコン_装置03;
                        btnSave.Image         = Properties.Resources.TS500データ書込みアイコン_ファイル03;

                        btnUsbWrite.Enabled     = false;
                        btnMachineWrite.Enabled = false;
                        btnSave.Enabled         = false;
                    }
                }
                else if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User2)
                {
                    if (ProgramBase._stSequrity.stUser[1].Auth5 == "0")
                    {
                        btnUsbWrite.Image     = Properties.Resources.TS500データ書込みアイコン_USB03;
                        btnMachineWrite.Image = Properties.Resources.TS500データ書込みアイコン_装置03;
                        btnSave.Image         = Properties.Resources.TS500データ書込みアイコン_ファイル03;

                        btnUsbWrite.Enabled     = false;
                        btnMachineWrite.Enabled = false;
                        btnSave.Enabled         = false;
                    }
                }
            }

            // Sets the resting colour of the three flat buttons in both layouts. The designer sets
            // their hover and press colours to white.
            btnUsbWrite.BackColor     = System.Drawing.SystemColors.Window;
            btnMachineWrite.BackColor = System.Drawing.SystemColors.Window;
            btnSave.BackColor         = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// 「次へ」ボタン押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // 画面遷移の指定
            this.NextForm = Share.TabForm.MAIN_MENU;
            // NextForm records the screen that should follow before this form closes; here it is
            // the main menu.
            this.Close();
        }

        /// <summary>
        /// 「戻る」ボタン押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Receives the external application's status through ref; 0 is only its starting
            // value.
            int nResult = 0;
            // Hidden first, so the form is not shown while the next step runs.
            this.Visible = false;
            // ウィザードからの起動時
            if (ProgramBase._stInitSelect.NewSet)
            {
                // ウィザードのスケジュールUse使用のありなし
                if (ProgramBase._stInitSelect.ScheduleUse)
                {
                    // メッセージ編集音声を呼び出す
                    ProgramBase.ExecuteOtherApplication(ref nResult, true, "メッセージ編集", ProgramBase.MakeFullPath("SoundApp.exe")
                                          , ProgramBase.MakeUserLoginArguments(true , ProgramBase._stInitSelect.ScheduleUse));
                    // Refreshes the last-operation time after the other application returns, so
                    // time spent there counts as activity.
                    ProgramBase.UpdateLastCtrlTime();   // 他アプリ起動しているので、操作時間の更新
                    // 戻る
                    if(nResult == (int)ProcResultStatus.Return)
                    {
                        // Return from the message editor reopens this same screen.
                        this.NextForm = Share.TabForm.FILE;
                    }
                    // 正常終了はスケジュール画面へ
                    else if(nResult == (int)ProcResultStatus.Sucess)
                    {
                        this.NextForm = Share.TabForm.SCHEDULE_EDIT;
                    }
                    else
                    {
                        // Any status other than Return or Success leaves wizard mode by clearing
                        // NewSet and ends the application. Execution still continues to Close at
                        // the end of this method.
                        ProgramBase._stInitSelect.NewSet = false;
                        Application.Exit();
                    }
                }
                else
                {
                    // メッセージ編集音声を呼び出す
                    ProgramBase.ExecuteOtherApplication(ref nResult, true, "メッセージ編集", ProgramBase.MakeFullPath("SoundApp.exe")
                                          , ProgramBase.MakeUserLoginArguments(true , ProgramBase._stInitSelect.ScheduleUse));
                    ProgramBase.UpdateLastCtrlTime();   // 他アプリ起動しているので、操作時間の更新
                    // 戻る
                    if (nResult == (int)ProcResultStatus.Return)
                    {
                        this.NextForm = Share.TabForm.FILE;
                    }
                    // 正常終了は装置設定画面へ
                    else if (nResult == (int)ProcResultStatus.Sucess)
                    {
                        // Same flow as the schedule branch, except that success leads to line
                        // setting instead of schedule editing.
                        this.NextForm = Share.TabForm.LINE_SETTING;
                    }
                    else
                    {
                        ProgramBase._stInitSelect.NewSet = false;
                        Application.Exit();
                    }
                }
            }
            // メニュー画面からの起動時
            else
            {
                // メインメニュー画面
                using (frmMainMenu objFrmMainMenu = new frmMainMenu(false))
                {
                    // From the menu layout, Return shows the main menu modally, owned by this
                    // hidden form. This form closes only after the main menu is closed, and using
                    // disposes the menu.
                    objFrmMainMenu.ShowDialog(this);
                }
            }
            this.Close();       // 画面を閉じる
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hidden before closing, in the same way as Return.
            this.Visible = false;
            this.Close();       // 画面を閉じる
        }

        /// <summary>
        /// 「USB書込」ボタン押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnUsbWrite_Click(object sender, EventArgs e)
        {
            // Shows the transfer screen modally in USB write mode; using disposes it once the
            // dialog returns.
            using (frmExportImport objFrmExportImport = new frmExportImport(FileOperatMode.UsbWrite))
            {
                objFrmExportImport.ShowDialog(this);   // データ転送画面表示
            }
        }

        /// <summary>
        /// 「装置書込」ボタン押下
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnMachineWrite_Click(object sender, EventArgs e)
        {
            // A null or empty address stops here with a warning. Otherwise the address is shown
            // for confirmation with No as the default button, so pressing Enter cancels.
            if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                // 接続先IPアドレスが設定されいない場合
                MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // 接続先IPアドレスを表示し、確認のため、接続するか確認する
                if (MessageBox.Show(string.Format("{0}に接続します。よろしいですか？", ProgramBase._stInitSelect.IpAdr), "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // Reached only after the user confirms; opens the same transfer screen in device write
            // mode.
            using (frmExportImport objFrmExporI = new frmExportImport(FileOperatMode.MachineWrite))
            {
                objFrmExporI.ShowDialog(this);   // データ転送画面表示
            }
        }

        /// <summary>
        /// 「ファイル保存」ボタン押下イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Created before try so that finally can close it on every exit path, including a
            // cancel before it is ever shown.
            frmProcessingMessage frmProcMessage = new frmProcessingMessage();
            string               strFolderPath  = string.Empty;
            CDataAccess          objCDataAccess = new CDataAccess();
            List<T_MESSAGE>      lstMesssage    = new List<T_MESSAGE>();
            CDbTable_Message     objMessageTbl  = new CDbTable_Message();

            try
            {
                // フォルダ選択ダイアログ表示
                if (ProgramBase.SetFolderSelect(ref strFolderPath, true, true) != DialogResult.OK)
                {
                    return;  // キャンセル選択
                }

                frmProcMessage.Message = "しばらくお待ちください。";
                frmProcMessage.Show();
                frmProcMessage.Refresh();

                // 録音情報フォルダパス
                String strMessageFilePath     = string.Format(@"{0}\{1}", ProgramBase._RegPath, "MESSAGE");
                // 発音情報辞書
                String strCreateWordFilePath  = string.Format(@"{0}\{1}", ProgramBase._RegPath, "VoiceCreateDic.csv");
                // 発話辞書
                String strVoiceSentecenFilePath = string.Format(@"{0}\{1}", ProgramBase._RegPath, "VoiceSentence.xml");
                // The message list is read before copying and is passed to DeleteExportFile for
                // the MESSAGE folder.
                objMessageTbl.ReadMessageTbl(ref lstMesssage);

                // ファイル移行
                if (FileSystem.FileExists(ProgramBase._DataBaseFilePath))
                {
                    // Each item is copied the same way: DeleteFileSave on the same-named target,
                    // then CopyFile with overwrite set to true. The database is the only required
                    // item; without it the method logs, shows an error and returns, leaving the
                    // history setting unchanged.
                    objCDataAccess.DeleteFileSave(string.Format(@"{0}\{1}", strFolderPath, "ts-500.db"));
                    FileSystem.CopyFile(ProgramBase._DataBaseFilePath, string.Format(@"{0}\{1}", strFolderPath, "ts-500.db"), true);
                }
                else
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "ファイル保存に失敗しました。(データベースファイルなし)");
                    MessageBox.Show("ファイル保存に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The pronunciation dictionary and the speech dictionary are optional, and either
                // one is skipped without a message when missing.
                if (FileSystem.FileExists(strCreateWordFilePath))
                {
                    objCDataAccess.DeleteFileSave(string.Format(@"{0}\{1}", strFolderPath, "VoiceCreateDic.csv"));
                    FileSystem.CopyFile(strCreateWordFilePath, string.Format(@"{0}\{1}", strFolderPath, "VoiceCreateDic.csv"), true);
                }

                // 発話辞書ファイルが存在しない場合は、エラーで終了しない
                if (FileSystem.FileExists(strVoiceSentecenFilePath))
                {
                    objCDataAccess.DeleteFileSave(string.Format(@"{0}\{1}", strFolderPath, "VoiceSentence.xml"));
                    FileSystem.CopyFile(strVoiceSentecenFilePath, string.Format(@"{0}\{1}", strFolderPath, "VoiceSentence.xml"), true);
                }

                if (FileSystem.DirectoryExists(strMessageFilePath))
                {
                    // For the folder, DeleteExportFile receives the message list before the target
                    // MESSAGE folder goes through DeleteFileSave. CopyDirectory then copies the
                    // whole tree with overwrite.
                    objCDataAccess.DeleteExportFile(lstMesssage, string.Format(@"{0}\{1}", strFolderPath, "MESSAGE"), false, false, false, true);
                    objCDataAccess.DeleteFileSave(string.Format(@"{0}\{1}", strFolderPath, "MESSAGE"));
                    FileSystem.CopyDirectory(strMessageFilePath, string.Format(@"{0}\{1}", strFolderPath, "MESSAGE"), true);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the folder dialog, the table read or a copy is logged with
                // its message and reported as a failure. This method does not remove files that
                // were already copied.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("ファイル保存に失敗しました。{0}", ex.Message));
                MessageBox.Show("ファイル保存に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait window never stays
                // open after the method ends.
                frmProcMessage.Close();
            }
            
            // 履歴書き込み
            Properties.Settings.Default.FileSavePathHistory = strFolderPath;
            // Reached only after a complete save. The chosen folder is stored as
            // FileSavePathHistory and persisted; this is the only settings write in the method.
            Properties.Settings.Default.Save();   // ユーザー設定を保存する

            //正常終了のログ出力
            ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "ファイル保存に成功しました。");
            MessageBox.Show("ファイル保存に成功しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region イベント

        /// <summary>
        /// USB書込みボタンEnterイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnUsbWrite_MouseEnter(object sender, EventArgs e)
        {
            // Each Enter handler swaps in the 02 variant of the icon, and the matching Leave
            // handler restores the designer's image, so each pair must name the same icon.
            this.btnUsbWrite.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_USB02;
        }

        /// <summary>
        /// USB書込みボタンLeaveイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnUsbWrite_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's USB background image.
            this.btnUsbWrite.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_USB;
        }

        /// <summary>
        /// 装置書込みボタンEnterイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnMachineWrite_MouseEnter(object sender, EventArgs e)
        {
            this.btnMachineWrite.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_装置02;
        }

        /// <summary>
        /// 装置書込みボタンLeaveイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnMachineWrite_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's device background image.
            this.btnMachineWrite.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_装置;
        }

        /// <summary>
        /// ファイル保存ファイルEnterイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            this.btnSave.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_ファイル02;
        }

        /// <summary>
        /// ファイル保存ファイルLeaveイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">生成イベント</param>
        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's file background image.
            this.btnSave.BackgroundImage = Properties.Resources.TS500データ書込みアイコン_ファイル;
        }

        #endregion
    }
}
