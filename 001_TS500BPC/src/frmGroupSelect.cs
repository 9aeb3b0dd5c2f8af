using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 編集するグループの選択画面
    /// </summary>
    public class frmGroupSelect : frmScheduleBase
    {
        /// <summary>
        /// グループ一覧
        /// </summary>
        private List<T_GROUP> _GroupList = new List<T_GROUP>();

        /// <summary>
        /// 選択されたグループID
        /// </summary>
        public int SelectedGroupId { get; set; }

        /// <summary>
        /// 選択されたグループ名
        /// </summary>
        public string SelectedGroupName { get; set; }

        public frmGroupSelect()
        {
            InitializeComponent();

            this.WizardVisible = false;
            this.SelectedGroupId = this.GroupId;
        }

        #region イベント処理
        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmGroupSelect_Load(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                CDbTable_LineGroup dbLineGroup = new CDbTable_LineGroup();
                if (!dbLineGroup.ReadGroupTbl(ref _GroupList))
                {
                    Utility.ShowErrorMessageBox(dbLineGroup.ErrorMessage, this.Text);
                    return;
                }

                Dictionary<int, string> groups = _GroupList.OrderBy(x => x.GroupId)
                    .ToDictionary(x => x.GroupId, x => Utility.CreateDisplayPattern(x.GroupId, x.GroupName));
                Utility.SetCombobox(this.cmbGroup, Utility.ConvertDictionaryToDataTable(groups));

                if (groups.ContainsKey(this.SelectedGroupId))
                {
                    this.cmbGroup.SelectedValue = this.SelectedGroupId;
                }
            });
        }

        /// <summary>
        /// 戻るボタン押下処理
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (ProgramBase._stInitSelect.NewSet)
            {
                this.NextForm = TabForm.LINE_SETTING;
            }

            Close();
        }

        /// <summary>
        /// 次へボタン押下処理
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                if (this.cmbGroup.SelectedValue == null)
                {
                    return;
                }

                T_GROUP group = _GroupList.First(x => x.GroupId == (int)this.cmbGroup.SelectedValue);
                this.SelectedGroupId = group.GroupId;
                this.SelectedGroupName = group.GroupName;

                this.NextForm = TabForm.PATTERN_LIST;
                Close();
            });
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;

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
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(40, 83);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "編集するグループ";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(150, 80);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(200, 20);
            this.cmbGroup.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(12, 651);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 30);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "戻る";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(776, 651);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmGroupSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGroupSelect";
            this.Text = "グループ選択";
            this.Load += new System.EventHandler(this.frmGroupSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
