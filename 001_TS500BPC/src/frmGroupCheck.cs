using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TS_500PC.Base;
using TS_500PC.Share;
using TS_500PC.Entities;

namespace TS_500PC
{
    /// <summary>
    /// 回線グループ確認Form
    /// </summary>
    public class frmGroupCheck : frmWinProcBase
    {
        private DataGridView dgvGroupList;
        private Button btnReturn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="LineGrpTbl">回線グループ設定</param>
        /// <param name="GrpTbl">グループ設定</param>
        /// <param name="MesTbl">メッセージ設定</param>
        public frmGroupCheck(List<T_LINEGROUP> LineGrpTbl, List<T_GROUP> GrpTbl, List<T_MESSAGE> MesTbl)
        {
            InitializeComponent();

            // グループごとに案内メッセージと使用する回線を表示する
            foreach (T_GROUP grp in GrpTbl.OrderBy(x => x.GroupId))
            {
                List<string> lines = LineGrpTbl.Where(x => x.UseFlag == (int)Flag.ON && x.GroupId == grp.GroupId)
                                               .OrderBy(x => x.LineId).Select(x => string.Format("回線{0}", x.LineId)).ToList();
                if (lines.Count == 0)
                {
                    continue;
                }

                string MesName = MesTbl.Where(x => x.MessageChannelId == grp.MessageChannelId)
                                       .Select(x => x.MessageChannelName).FirstOrDefault();

                dgvGroupList.Rows.Add(string.Format("{0, 2}：{1}", grp.GroupId, grp.GroupName),
                                      string.Format("{0, 2}ch：{1}", grp.MessageChannelId, MesName),
                                      string.Join("、", lines));
            }
        }

        /// <summary>
        /// 閉じるボタン押下処理
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dgvGroupList = new DataGridView();
            this.btnReturn = new Button();
            this.SuspendLayout();
            // 
            // dgvGroupList
            // 
            this.dgvGroupList.AllowUserToAddRows = false;
            this.dgvGroupList.AllowUserToDeleteRows = false;
            this.dgvGroupList.ReadOnly = true;
            this.dgvGroupList.RowHeadersVisible = false;
            this.dgvGroupList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupList.Location = new System.Drawing.Point(12, 12);
            this.dgvGroupList.Size = new System.Drawing.Size(600, 300);
            this.dgvGroupList.Columns.Add("GROUP", "グループ");
            this.dgvGroupList.Columns.Add("GUIDEMES", "案内メッセージ");
            this.dgvGroupList.Columns.Add("LINE", "回線");
            this.dgvGroupList.Columns[0].Width = 150;
            this.dgvGroupList.Columns[1].Width = 180;
            this.dgvGroupList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(512, 324);
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.Text = "閉じる";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // frmGroupCheck
            // 
            this.ClientSize = new System.Drawing.Size(624, 366);
            this.Controls.Add(this.dgvGroupList);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "回線グループ確認";
            this.ResumeLayout(false);
        }
    }
}
