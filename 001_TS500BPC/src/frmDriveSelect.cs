/*
 * Drive picker dialog that lists fixed, removable and network drives in a drop-down list. It
 * preselects the drive whose name matches the saved export-path history and, on OK, exposes the
 * chosen text through Drive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Properties;

namespace TS_500PC
{
	public partial class frmDriveSelect : frmWinProcBase
	{

		/// <summary>
		/// ドライブ名
		/// </summary>
		public string Drive
		{
			get
			{
				return this._DriveName;
			}
		}
		private string _DriveName = string.Empty;

		#region イベント処理

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmDriveSelect(): base()
		{
			this.InitializeComponent();

			int selectedIndex = 0;
			// index advances only for drives that are added, so it matches the combo position;
			// with no match the first entry stays selected.
			int index = -1;

			foreach ( DriveInfo drive in DriveInfo.GetDrives() )
			{
				if ( drive.DriveType == System.IO.DriveType.Fixed
				  || drive.DriveType == System.IO.DriveType.Removable
				  || drive.DriveType == System.IO.DriveType.Network )
				{
					this.cbxDeive.Items.Add( drive );
					index++;

					if ( Settings.Default.FileExportPathHistory == drive.ToString() )
					{
						selectedIndex = index;
					}
				}
			}

			this.cbxDeive.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxDeive.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// OKボタンが押されたときのイベント
		/// </summary>
		private void btnOk_Click( object sender, EventArgs e )
		{
			// Drive is set only here, so after Cancel it stays empty.
			this._DriveName = this.cbxDeive.Text;
			this.DialogResult = DialogResult.OK;
			this.Visible = false;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンが押されたときのイベント
		/// </summary>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			// Cancel reports DialogResult.No rather than Cancel, so callers should test for OK.
			this.DialogResult = DialogResult.No;
			this.Visible = false;
			this.Close();
		}

		#endregion

	}
}
