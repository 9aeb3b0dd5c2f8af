/*
 * Shows the sound form's mixing page, which has the shared sound menu, the channel list and a
 * single label. The constructor that takes the logic object first runs the designer constructor,
 * which builds the controls and selects the mixing menu button, and then stores the logic object
 * in BLogic.
 */
namespace SoundApp
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmMixing : frmSoundBase
    {
        public frmMixing(ref TS_500PC.Logic.CBosaiLogic blogic)
            : this()
        {
            this.BLogic = blogic;
        }

        public frmMixing()
        {
            this.InitializeComponent();
            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_Mixing;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VS generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMixing));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(551, 290);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "ミキシング";
            // 
            // frmMixing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMixing";
            this.Text = "音声";
            this.Controls.SetChildIndex(this.SoundMenu, 0);
            this.Controls.SetChildIndex(this.tabChannelList, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private Label label1;
    }
}
