namespace TS_500PC
{
	partial class frmMessageChange
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageChange));
			this.gpbMesChange = new System.Windows.Forms.GroupBox();
			this.cbxMessageNow = new System.Windows.Forms.ComboBox();
			this.lblMesNow = new System.Windows.Forms.Label();
			this.cbxGroup = new System.Windows.Forms.ComboBox();
			this.lblGroup = new System.Windows.Forms.Label();
			this.cbxMessage = new System.Windows.Forms.ComboBox();
			this.lblMes = new System.Windows.Forms.Label();
			this.btnReturn = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.gpbMesChange.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpbMesChange
			// 
			this.gpbMesChange.Controls.Add(this.cbxMessageNow);
			this.gpbMesChange.Controls.Add(this.lblMesNow);
			this.gpbMesChange.Controls.Add(this.cbxGroup);
			this.gpbMesChange.Controls.Add(this.lblGroup);
			this.gpbMesChange.Controls.Add(this.cbxMessage);
			this.gpbMesChange.Controls.Add(this.lblMes);
			this.gpbMesChange.Location = new System.Drawing.Point(25, 12);
			this.gpbMesChange.Name = "gpbMesChange";
			this.gpbMesChange.Size = new System.Drawing.Size(292, 216);
			this.gpbMesChange.TabIndex = 0;
			this.gpbMesChange.TabStop = false;
			this.gpbMesChange.Text = "送出チャネル切替";
			// 
			// cbxMessageNow
			// 
			this.cbxMessageNow.Enabled = false;
			this.cbxMessageNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxMessageNow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cbxMessageNow.FormattingEnabled = true;
			this.cbxMessageNow.Location = new System.Drawing.Point(35, 110);
			this.cbxMessageNow.Name = "cbxMessageNow";
			this.cbxMessageNow.Size = new System.Drawing.Size(173, 20);
			this.cbxMessageNow.TabIndex = 3;
			// 
			// lblMesNow
			// 
			this.lblMesNow.AutoSize = true;
			this.lblMesNow.Location = new System.Drawing.Point(33, 88);
			this.lblMesNow.Name = "lblMesNow";
			this.lblMesNow.Size = new System.Drawing.Size(100, 12);
			this.lblMesNow.TabIndex = 2;
			this.lblMesNow.Text = "現在の送出チャネル";
			// 
			// cbxGroup
			// 
			this.cbxGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cbxGroup.FormattingEnabled = true;
			this.cbxGroup.Location = new System.Drawing.Point(35, 50);
			this.cbxGroup.Name = "cbxGroup";
			this.cbxGroup.Size = new System.Drawing.Size(173, 20);
			this.cbxGroup.TabIndex = 1;
			this.cbxGroup.SelectedIndexChanged += new System.EventHandler(this.cbxGroup_SelectedIndexChanged);
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSize = true;
			this.lblGroup.Location = new System.Drawing.Point(33, 28);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(123, 12);
			this.lblGroup.TabIndex = 0;
			this.lblGroup.Text = "グループ番号：グループ名";
			// 
			// cbxMessage
			// 
			this.cbxMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cbxMessage.FormattingEnabled = true;
			this.cbxMessage.Location = new System.Drawing.Point(35, 170);
			this.cbxMessage.Name = "cbxMessage";
			this.cbxMessage.Size = new System.Drawing.Size(173, 20);
			this.cbxMessage.TabIndex = 5;
			// 
			// lblMes
			// 
			this.lblMes.AutoSize = true;
			this.lblMes.Location = new System.Drawing.Point(33, 148);
			this.lblMes.Name = "lblMes";
			this.lblMes.Size = new System.Drawing.Size(109, 12);
			this.lblMes.TabIndex = 4;
			this.lblMes.Text = "変更する送出チャネル";
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(217, 248);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(100, 30);
			this.btnReturn.TabIndex = 2;
			this.btnReturn.Text = "閉じる";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(105, 248);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 30);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "送信";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmMessageChange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 292);
			this.Controls.Add(this.gpbMesChange);
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(360, 330);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(360, 330);
			this.Name = "frmMessageChange";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "送出チャネル切替";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageChange_FormClosing);
			this.Load += new System.EventHandler(this.frmMessageChange_Load);
			this.Shown += new System.EventHandler(this.frmMessageChange_Shown);
			this.gpbMesChange.ResumeLayout(false);
			this.gpbMesChange.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.GroupBox gpbMesChange;
		private System.Windows.Forms.ComboBox cbxMessage;
		private System.Windows.Forms.Label lblMes;
		private System.Windows.Forms.ComboBox cbxGroup;
		private System.Windows.Forms.Label lblGroup;
		private System.Windows.Forms.ComboBox cbxMessageNow;
		private System.Windows.Forms.Label lblMesNow;
	}
}
