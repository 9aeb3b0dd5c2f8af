namespace TS_500PC
{
    partial class frmMoveUp
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMoveUp));
            this.uctMoveUpPatternList = new TS_500PC.Control.CMoveUpPatternList();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnDispUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.grpGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // uctMoveUpPatternList
            // 
            this.uctMoveUpPatternList.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.uctMoveUpPatternList.AllowDrop = true;
            this.uctMoveUpPatternList.DayPattern = null;
            this.uctMoveUpPatternList.DayStep = null;
            this.uctMoveUpPatternList.Group = null;
            this.uctMoveUpPatternList.GroupId = 0;
            this.uctMoveUpPatternList.GroupUse = false;
            this.uctMoveUpPatternList.IsOutputErrorLog = false;
            this.uctMoveUpPatternList.IsOutputTraceLog = false;
            this.uctMoveUpPatternList.Location = new System.Drawing.Point(7, 18);
            this.uctMoveUpPatternList.Name = "uctMoveUpPatternList";
            this.uctMoveUpPatternList.Size = new System.Drawing.Size(845, 480);
            this.uctMoveUpPatternList.TabIndex = 0;
            this.uctMoveUpPatternList.UseGroup = null;
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.btnMoveUp);
            this.grpGroup.Controls.Add(this.btnReset);
            this.grpGroup.Controls.Add(this.uctMoveUpPatternList);
            this.grpGroup.Location = new System.Drawing.Point(12, 15);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(864, 540);
            this.grpGroup.TabIndex = 1;
            this.grpGroup.TabStop = false;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(775, 504);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 2;
            this.btnMoveUp.Text = "繰上げ";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(670, 505);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "戻す";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(776, 651);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(670, 651);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 30);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "送信";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnDispUpdate
            // 
            this.btnDispUpdate.Location = new System.Drawing.Point(16, 561);
            this.btnDispUpdate.Name = "btnDispUpdate";
            this.btnDispUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnDispUpdate.TabIndex = 2;
            this.btnDispUpdate.Text = "表示更新";
            this.btnDispUpdate.UseVisualStyleBackColor = true;
            this.btnDispUpdate.Click += new System.EventHandler(this.btnDispUpdate_Click);
            // 
            // frmMoveUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.btnDispUpdate);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMoveUp";
            this.Text = "繰上げ応答";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMoveUp_FormClosing);
            this.Load += new System.EventHandler(this.frmMoveUp_Load);
            this.Controls.SetChildIndex(this.grpGroup, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSet, 0);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.btnDispUpdate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.grpGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Control.CMoveUpPatternList uctMoveUpPatternList;
        private System.Windows.Forms.GroupBox grpGroup;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnDispUpdate;
    }
}
