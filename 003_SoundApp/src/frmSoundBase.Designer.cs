namespace SoundApp
{
    partial class frmSoundBase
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

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.DataGridView NewChannelGrid(string name)
        {
            System.Windows.Forms.DataGridView dgv = new System.Windows.Forms.DataGridView();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.MultiSelect = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Columns.Add("colChannel", "CH");
            dgv.Columns.Add("colExist", "録音");
            dgv.Columns.Add("colName", "メッセージ名");
            dgv.Columns.Add("colTime", "時間");
            dgv.Columns[0].Width = 50;
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[1].Width = 40;
            dgv.Columns[1].ReadOnly = true;
            dgv.Columns[2].Width = 200;
            dgv.Columns[3].Width = 60;
            dgv.Columns[3].ReadOnly = true;
            foreach (System.Windows.Forms.DataGridViewColumn col in dgv.Columns)
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dgv.Name = name;
            dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            return dgv;
        }

        private void InitializeComponent()
        {
            this.SoundMenu = new SoundApp.Control.CSoundMenu();
            this.tabChannelList = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvChannel = NewChannelGrid("dgvChannel");
            this.dgvChannelTab1 = NewChannelGrid("dgvChannelTab1");
            this.dgvChannelTab2 = NewChannelGrid("dgvChannelTab2");
            this.btnSend = new System.Windows.Forms.Button();
            this.tabChannelList.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoundMenu
            // 
            this.SoundMenu.Location = new System.Drawing.Point(0, 0);
            this.SoundMenu.Name = "SoundMenu";
            this.SoundMenu.TabIndex = 0;
            this.SoundMenu.SoundFuncClick += new System.EventHandler(this.SoundMenu_SoundFuncClick);
            // 
            // dgvChannel
            // 
            this.dgvChannel.Location = new System.Drawing.Point(12, 45);
            this.dgvChannel.Size = new System.Drawing.Size(370, 555);
            this.dgvChannel.TabIndex = 1;
            // 
            // tabChannelList
            // 
            this.tabChannelList.Controls.Add(this.tabPage1);
            this.tabChannelList.Controls.Add(this.tabPage2);
            this.tabChannelList.Location = new System.Drawing.Point(12, 45);
            this.tabChannelList.Name = "tabChannelList";
            this.tabChannelList.SelectedIndex = 0;
            this.tabChannelList.Size = new System.Drawing.Size(370, 555);
            this.tabChannelList.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvChannelTab1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "案内メッセージ";
            this.dgvChannelTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvChannelTab2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "情報メッセージ";
            this.dgvChannelTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(650, 610);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 27);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "本体へ送信";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmSoundBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.dgvChannel);
            this.Controls.Add(this.tabChannelList);
            this.Controls.Add(this.SoundMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSoundBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メッセージ編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoundBase_FormClosing);
            this.Load += new System.EventHandler(this.frmSoundBase_Load);
            this.tabChannelList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal SoundApp.Control.CSoundMenu SoundMenu;
        protected internal System.Windows.Forms.TabControl tabChannelList;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        protected internal System.Windows.Forms.DataGridView dgvChannel;
        protected internal System.Windows.Forms.DataGridView dgvChannelTab1;
        protected internal System.Windows.Forms.DataGridView dgvChannelTab2;
        protected internal System.Windows.Forms.Button btnSend;
    }
}
