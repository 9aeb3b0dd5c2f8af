using System;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;

namespace TS_500PC
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public class frmLogin : frmWinProcBase
    {
        private Label lblMessage;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MagStart">常駐起動</param>
        public frmLogin(bool MagStart)
        {
            this.InitializeComponent();
            ProgramBase._stLocalData.LoginStatus = false;
        }

        /// <summary>
        /// ログインボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginUserMode user = LoginUserMode.Non;

            // パスワード照合 (マスター → ユーザー１ → ユーザー２)
            if (this.IsPassword(ProgramBase._stSequrity.Pass))
            {
                user = LoginUserMode.Master;
            }
            else if (ProgramBase._stSequrity.stUser[0].UserUse == "1" && this.IsPassword(ProgramBase._stSequrity.stUser[0].Pass))
            {
                user = LoginUserMode.User1;
            }
            else if (ProgramBase._stSequrity.stUser[1].UserUse == "1" && this.IsPassword(ProgramBase._stSequrity.stUser[1].Pass))
            {
                user = LoginUserMode.User2;
            }

            if (user == LoginUserMode.Non)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, "パスワードが正しくありません。");
                MessageBox.Show("パスワードが正しくありません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPassword.Focus();
                this.txtPassword.SelectAll();
                return;
            }

            ProgramBase._stLocalData.LoginStatus = true;
            ProgramBase._stLocalData.LoginUser = user;
            ProgramBase._stLocalData.Password = this.txtPassword.Text;
            ProgramBase.UpdateLastCtrlTime();
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 入力パスワードと登録パスワード(暗号化16進文字列)の照合
        /// </summary>
        /// <param name="Pass">登録パスワード</param>
        /// <returns>true:一致</returns>
        private bool IsPassword(string Pass)
        {
            if (string.IsNullOrEmpty(Pass) || this.txtPassword.Text.Length == 0)
            {
                return false;
            }
            return CCryptography.DecryptBytes(CCryptography.FromHexString(Pass)) == this.txtPassword.Text;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 21);
            this.lblMessage.Text = "パスワードを入力してください。";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(26, 57);
            this.lblPassword.Text = "パスワード";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(90, 54);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(170, 19);
            this.txtPassword.TabIndex = 0;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(56, 96);
            this.btnLogin.Size = new System.Drawing.Size(99, 24);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "ログイン";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(161, 96);
            this.btnCancel.Size = new System.Drawing.Size(99, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 132);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TS-500Bデータ入力ソフト ログイン";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
