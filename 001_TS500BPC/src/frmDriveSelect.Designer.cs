namespace TS_500PC
{
	partial class frmDriveSelect
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmDriveSelect ) );
			this.btnOk = new System.Windows.Forms.Button();
			this.cbxDeive = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point( 12, 70 );
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size( 100, 30 );
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// cbxDeive
			// 
			this.cbxDeive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxDeive.FormattingEnabled = true;
			this.cbxDeive.Location = new System.Drawing.Point( 12, 26 );
			this.cbxDeive.Name = "cbxDeive";
			this.cbxDeive.Size = new System.Drawing.Size( 147, 20 );
			this.cbxDeive.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point( 118, 70 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 100, 30 );
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// frmDriveSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 234, 112 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.cbxDeive );
			this.Controls.Add( this.btnOk );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 250, 150 );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 250, 150 );
			this.Name = "frmDriveSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ドライブ選択";
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cbxDeive;
		private System.Windows.Forms.Button btnCancel;
	}
}
