/*
 * Form base that adds a wizard header made of a title image and a step indicator control, and
 * exposes the indicator's step count and current position as designer-visible properties.
 * WizardVisible shows or hides both header parts together, and BlueLineVisible turns the top band
 * background on or off. On closing, it asks for confirmation before ending the whole application.
 * It asks only when a new setup is in progress, the header is visible and the next target is
 * TabForm.EXIT.
 */
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.SoundLogic;
using TS_500PC.Share;
using static TS_500PC.Base.ProgramBase;

namespace TS_500PC.Base
{
    /// <summary>
    /// ウィザード表示を持つ基本フォーム
    /// </summary>
    public class frmWizardBase : frmWinProcBase
    {
        /// <summary>
        /// Both backing fields start false, even though InitializeComponent shows the header and
        /// sets the band image. The getters report false until the properties are assigned.
        /// </summary>
        private bool _WizardVisible;
        private bool _BlueLineVisible;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Pass-through to wmcWizard. The designer sets 7 steps.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ウィザード全体数")]
        public int WizardNum
        {
            get
            {
                return wmcWizard.WizardNum;
            }

            set
            {
                wmcWizard.WizardNum = value;
            }
        }

        /// <summary>
        /// Pass-through to wmcWizard. The designer starts it at step 5.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ウィザードの現在地")]
        public int WizardPosition
        {
            get
            {
                return wmcWizard.WizardPosition;
            }

            set
            {
                wmcWizard.WizardPosition = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ウィザードのタイトルタブの画像")]
        public Image WizardTitleImage
        {
            get
            {
                return picWizardTitle.Image;
            }
            set
            {
                picWizardTitle.Image = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ウィザードのメニューの表示・非表示")]
        public bool WizardVisible
        {
            get
            {
                return _WizardVisible;
            }
            set
            {
                _WizardVisible = value;

                // Both header parts always get the same visibility.
                if (_WizardVisible == true)
                {
                    picWizardTitle.Visible = true;
                    wmcWizard.Visible = true;
                }
                else
                {
                    picWizardTitle.Visible = false;
                    wmcWizard.Visible = false;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("上部青線（背景）の表示・非表示")]
        public bool BlueLineVisible
        {
            get
            {
                return _BlueLineVisible;
            }
            set
            {
                _BlueLineVisible = value;

                // False clears the background entirely instead of drawing a different image.
                if (_BlueLineVisible == true)
                {
                    this.BackgroundImage = Properties.Resources.TS500最上部帯;
                }
                else
                {
                    this.BackgroundImage = null;
                }
            }
        }
        //ウィザード画面
        protected Controls.CWizardMenuCmp wmcWizard;

        //ウィザードタイトル画像
        protected PictureBox picWizardTitle;

        public frmWizardBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウを閉じる際の確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void frmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All three conditions must hold. Otherwise the form closes without a prompt.
            if(ProgramBase._stInitSelect.NewSet == true && _WizardVisible == true && this.NextForm == TabForm.EXIT)
                {
                // Button2 makes No the default, so pressing Enter does not end the application.
                if (MessageBox.Show("TS-500Bデータ入力ソフトを終了してよろしいですか？", "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Cleared before Application.Exit, so any closing events raised for this form
                    // during the exit do not prompt again.
                    ProgramBase._stInitSelect.NewSet = false;
                    Application.Exit();
                }
                else
                {
                    // Cancelling keeps this form open and leaves NewSet unchanged.
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the header title at (30,8), 150x35, and the step control at (190,8), 550x35, in a
        /// 770x649 client area. The FormClosing hookup here is what enables the close prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizardBase));
            this.picWizardTitle = new PictureBox();
            this.wmcWizard = new TS_500PC.Controls.CWizardMenuCmp();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // picWizardTitle
            // 
            this.picWizardTitle.Location = new Point(30, 8);
            this.picWizardTitle.Name = "picWizardTitle";
            this.picWizardTitle.Size = new Size(150, 35);
            this.picWizardTitle.TabIndex = 1;
            this.picWizardTitle.TabStop = false;
            // 
            // wmcWizard
            // 
            this.wmcWizard.BackgroundImage = Properties.Resources.TS500上部タブ_遷移表示バック;
            this.wmcWizard.Location = new Point(190, 8);
            this.wmcWizard.Name = "wmcWizard";
            this.wmcWizard.Size = new Size(550, 35);
            this.wmcWizard.TabIndex = 0;
            this.wmcWizard.WizardNum = 7;
            this.wmcWizard.WizardPosition = 5;
            // 
            // frmWizardBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(770, 649);
            this.Controls.Add(this.picWizardTitle);
            this.Controls.Add(this.wmcWizard);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(786, 687);
            this.Name = "frmWizardBase";
            this.Text = "frmWizardBase";
            this.FormClosing += new FormClosingEventHandler(this.frmBase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
