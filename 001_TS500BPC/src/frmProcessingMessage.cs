using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TS_500PC
{
    /// <summary>
    /// 処理中表示フォーム
    /// _BackGroundAction を設定して表示すると、その処理をバックグラウンドで実行し、終了したら閉じる
    /// </summary>
    public partial class frmProcessingMessage : Form
    {
        /// <summary>
        /// 処理中に行う処理
        /// </summary>
        public Action _BackGroundAction;

        public frmProcessingMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = string.IsNullOrEmpty(value) ? Base.ProgramBase.WAITING_MESSAGE : value; }
        }

        private async void frmProcessingMessage_Shown(object sender, EventArgs e)
        {
            if (_BackGroundAction == null)
            {
                return;
            }
            Action action = _BackGroundAction;
            _BackGroundAction = null;
            try
            {
                await Task.Run(action);
            }
            finally
            {
                this.Close();
            }
        }
    }
}
