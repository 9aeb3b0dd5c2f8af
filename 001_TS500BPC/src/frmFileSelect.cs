using System;
using System.IO;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 新規／データ読込 選択画面
    /// </summary>
    public class frmFileSelect : frmWinProcBase
    {
        private Label lblMessage;
        private Button btnNew;
        private Button btnLoad;
        private Button btnExit;

        /// <summary> 常駐起動 </summary>
        private bool _MagStart;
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
        /// <param name="MagStart">常駐起動</param>
        public frmFileSelect(bool MagStart)
        {
            this.InitializeComponent();
            _MagStart = MagStart;
            this.NextForm = TabForm.EXIT;
        }

        /// <summary>
        /// 「新規作成」ボタン押下 (初回起動と同じく初期選択画面からのウィザードで新しいデータを作る)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            ProgramBase._stInitSelect.NewSet = true;
            this.NextForm = Program.RunWizard(TabForm.INITIAL_SELECT) ? TabForm.NONE : TabForm.EXIT;
            // ウィザードの終了 (Application.Exit) でこの画面まで破棄された: Mono ではこの画面と呼び出し元のループが終わらないため、ここで終了する
            if (this.IsDisposed) Environment.Exit(0);
            this.Close();
        }

        /// <summary>
        /// 「データ読込」ボタン押下 (ファイル保存したデータを元に戻す)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            string strFolderPath = string.Empty;

            // フォルダ選択ダイアログ表示
            if (ProgramBase.SetFolderSelect(ref strFolderPath, true, false) != DialogResult.OK)
            {
                return;  // キャンセル選択
            }

            if (!this.LoadData(strFolderPath))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("データ読込に失敗しました。({0})", _ErrorMessage));
                MessageBox.Show(this, "データ読込に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ProgramBase.WriteTextLog(LogType.INFO, ProgramBase.LOG_CODE_INFO, 0, "データ読込に成功しました。");
            this.NextForm = TabForm.NONE;
            this.Close();
        }

        /// <summary>
        /// 「終了」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.NextForm = TabForm.EXIT;
            this.Close();
        }

        /// <summary>
        /// 保存データ (ts-500.db、MESSAGE、VoiceCreateDic.csv、VoiceSentence.xml) を元の場所へ戻し、設定を読み直す
        /// </summary>
        /// <param name="strFolderPath">ファイル保存したフォルダ</param>
        /// <returns>true:成功</returns>
        internal bool LoadData(string strFolderPath)
        {
            string strDbFile = string.Format(@"{0}\{1}", strFolderPath, "ts-500.db");
            string strMessagePath = string.Format(@"{0}\{1}", ProgramBase._RegPath, "MESSAGE");

            try
            {
                if (!File.Exists(strDbFile))
                {
                    _ErrorMessage = "データベースファイルがありません。";
                    return false;
                }

                File.Copy(strDbFile, ProgramBase._DataBaseFilePath, true);
                foreach (string strFile in new string[] { "VoiceCreateDic.csv", "VoiceSentence.xml" })
                {
                    if (File.Exists(string.Format(@"{0}\{1}", strFolderPath, strFile)))
                    {
                        File.Copy(string.Format(@"{0}\{1}", strFolderPath, strFile), string.Format(@"{0}\{1}", ProgramBase._RegPath, strFile), true);
                    }
                }

                // 録音メッセージは入れ替える
                if (Directory.Exists(strMessagePath))
                {
                    Directory.Delete(strMessagePath, true);
                }
                Directory.CreateDirectory(strMessagePath);
                if (Directory.Exists(string.Format(@"{0}\{1}", strFolderPath, "MESSAGE")))
                {
                    foreach (string strFile in Directory.GetFiles(string.Format(@"{0}\{1}", strFolderPath, "MESSAGE")))
                    {
                        File.Copy(strFile, string.Format(@"{0}\{1}", strMessagePath, Path.GetFileName(strFile)), true);
                    }
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            // 設定の読み直し
            CSettingLogic Logic = new CSettingLogic();
            if (!Logic.ReadInitSelect(ref ProgramBase._stInitSelect) ||
                !Logic.ReadSetting(ref ProgramBase._stSetting) ||
                !Logic.ReadBSetting(ref ProgramBase._stBSetting) ||
                !Logic.ReadSequrity(ref ProgramBase._stSequrity) ||
                !Logic.ReadAutoAccount(ref ProgramBase._stAutoAccount))
            {
                _ErrorMessage = Logic.ErrorMessage;
                return false;
            }

            return true;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnNew = new Button();
            this.btnLoad = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 18);
            this.lblMessage.Text = "新しくデータを作成するか、保存したデータを読み込んでください。";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(24, 54);
            this.btnNew.Size = new System.Drawing.Size(110, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新規作成";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(140, 54);
            this.btnLoad.Size = new System.Drawing.Size(110, 28);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "データ読込";
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(256, 54);
            this.btnExit.Size = new System.Drawing.Size(110, 28);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "終了";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmFileSelect
            // 
            this.ClientSize = new System.Drawing.Size(390, 100);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TS-500Bデータ入力ソフト";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
