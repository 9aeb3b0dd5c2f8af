using System;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Properties;

namespace TS_500PC
{
    /// <summary>
    /// サービスメニュー画面
    /// </summary>
    public class frmServiceMenu : frmWinProcBase
    {
        private Label lblServiceMode;
        private Button btnReturn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmServiceMenu()
        {
            this.InitializeComponent();
            this.lblServiceMode.Text = Settings.Default.ServiceMode ? "保守者モード：有効" : "保守者モード：無効";
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblServiceMode = new Label();
            this.btnReturn = new Button();
            this.SuspendLayout();
            // 
            // lblServiceMode
            // 
            this.lblServiceMode.AutoSize = true;
            this.lblServiceMode.Location = new System.Drawing.Point(20, 20);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(150, 60);
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.Text = "閉じる";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // frmServiceMenu
            // 
            this.ClientSize = new System.Drawing.Size(262, 102);
            this.Controls.Add(this.lblServiceMode);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "サービスメニュー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
