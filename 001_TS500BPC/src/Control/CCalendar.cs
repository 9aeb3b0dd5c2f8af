using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.Entities;

namespace TS_500PC.Control
{
    /// <summary>
    /// 1ヶ月分のカレンダー
    /// </summary>
    public class CCalendar : Base.ctlBase
    {
        #region 定数
        /// <summary>
        /// 祝日の背景色
        /// </summary>
        internal static readonly Color HolidayBackColor = Color.MistyRose;

        /// <summary>
        /// 停止(日課パターンなし)の背景色
        /// </summary>
        internal static readonly Color StopBackColor = Color.LightGray;

        /// <summary>
        /// 表示する週の数
        /// </summary>
        private const int WEEK_COUNT = 6;
        #endregion

        #region プロパティ&フィールド
        private DataTable _DataSource = null;
        private DateTime _ReferenceDate = DateTime.MinValue;
        private T_CALENDAR _SelectedCalendar = null;
        private DataGridViewCell _SelectedCell = null;

        /// <summary>
        /// カレンダー作成中(セル変更イベントを通知しない)
        /// </summary>
        private bool _Setting = false;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("コントロールのデータのソースを示します。")]
        public DataTable DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("カレンダー表示する月の基準日を設定・取得します。")]
        public DateTime ReferenceDate
        {
            get { return _ReferenceDate; }
            set { _ReferenceDate = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択された日付のカレンダー情報を設定・取得します。")]
        public T_CALENDAR SelectedCalendar
        {
            get { return _SelectedCalendar; }
            set { _SelectedCalendar = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択されたセルの情報を設定・取得します。")]
        public DataGridViewCell SelectedCell
        {
            get { return _SelectedCell; }
            set
            {
                if (value == null || dgrCalendar.RowCount <= value.RowIndex)
                {
                    _SelectedCell = null;
                    return;
                }

                dgrCalendar.CurrentCell = dgrCalendar[value.ColumnIndex, value.RowIndex];
                SelectDay(dgrCalendar.CurrentCell);
            }
        }

        /// <summary>
        /// カレンダーのセルをダブルクリックしたときに発生します。
        /// </summary>
        public event DataGridViewCellEventHandler CellDoubleClick;
        /// <summary>
        /// カレンダーの現在セルを変更したときに発生します。
        /// </summary>
        public event EventHandler CurrentCellChanged;
        #endregion

        #region メソッド
        public CCalendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// カレンダー作成
        /// </summary>
        public void SetCalendar()
        {
            MethodTryCatch(() =>
            {
                _Setting = true;

                DateTime first = new DateTime(_ReferenceDate.Year, _ReferenceDate.Month, 1);
                int offset = (int)first.DayOfWeek;
                lblMonth.Text = string.Format("{0}年{1}月", first.Year, first.Month);

                dgrCalendar.Rows.Clear();
                dgrCalendar.Rows.Add(WEEK_COUNT);
                foreach (DataGridViewRow row in dgrCalendar.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.Value = null;
                        cell.Tag = null;
                        cell.Style.BackColor = SystemColors.Control;
                    }
                }

                for (int day = 1; day <= DateTime.DaysInMonth(first.Year, first.Month); day++)
                {
                    DataGridViewCell cell = dgrCalendar[(offset + day - 1) % 7, (offset + day - 1) / 7];
                    DataRow row = FindRow(day);
                    T_CALENDAR calendar = (row == null) ? null : ToCalendar(row);
                    string patternName = (row == null) ? string.Empty : Convert.ToString(row["PatternName"]);

                    cell.Value = day.ToString() + Environment.NewLine + patternName;
                    cell.Tag = calendar;
                    cell.Style.BackColor = SystemColors.Window;
                    if (calendar != null && calendar.PatternId == 0)
                    {
                        cell.Style.BackColor = StopBackColor;
                    }
                    if (calendar != null && calendar.HolidayFlag == 1)
                    {
                        cell.Style.BackColor = HolidayBackColor;
                        cell.Style.ForeColor = Color.Red;
                    }
                }

                dgrCalendar.CurrentCell = null;
                dgrCalendar.ClearSelection();
                _SelectedCell = null;
                _SelectedCalendar = null;

                _Setting = false;
            });
        }

        /// <summary>
        /// セルの選択を解除
        /// </summary>
        public void UnSelectCell()
        {
            MethodTryCatch(() =>
            {
                _Setting = true;
                dgrCalendar.ClearSelection();
                _SelectedCell = null;
                _SelectedCalendar = null;
                _Setting = false;
            });
        }

        /// <summary>
        /// データソースの行からカレンダー情報を作成
        /// </summary>
        private T_CALENDAR ToCalendar(DataRow row)
        {
            return new T_CALENDAR
            {
                Year = Convert.ToInt32(row["Year"]),
                Month = Convert.ToInt32(row["Month"]),
                Day = Convert.ToInt32(row["Day"]),
                WeekNum = Convert.ToInt32(row["WeekNum"]),
                Week = Convert.ToInt32(row["Week"]),
                ScheduleType = Convert.ToInt32(row["ScheduleType"]),
                Priority = Convert.ToInt32(row["Priority"]),
                HolidayFlag = Convert.ToInt32(row["HolidayFlag"]),
                PatternId = Convert.ToInt32(row["PatternId"])
            };
        }

        /// <summary>
        /// 指定日の行をデータソースから取得
        /// </summary>
        private DataRow FindRow(int day)
        {
            if (_DataSource == null) { return null; }

            foreach (DataRow row in _DataSource.Rows)
            {
                if (Convert.ToInt32(row["Year"]) == _ReferenceDate.Year
                    && Convert.ToInt32(row["Month"]) == _ReferenceDate.Month
                    && Convert.ToInt32(row["Day"]) == day)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// 日付のセルを選択状態にする
        /// </summary>
        private void SelectDay(DataGridViewCell cell)
        {
            if (cell == null || cell.Tag == null)
            {
                _SelectedCell = null;
                _SelectedCalendar = null;
                return;
            }

            _SelectedCell = cell;
            _SelectedCalendar = (T_CALENDAR)cell.Tag;
        }
        #endregion

        #region イベントハンドラ
        private void dgrCalendar_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_Setting) { return; }

            EventTryCatch(() =>
            {
                SelectDay(dgrCalendar.CurrentCell);
                if (CurrentCellChanged != null)
                {
                    CurrentCellChanged(this, e);
                }
            });
        }

        private void dgrCalendar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(() =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

                SelectDay(dgrCalendar[e.ColumnIndex, e.RowIndex]);
                if (_SelectedCalendar != null && CellDoubleClick != null)
                {
                    CellDoubleClick(this, e);
                }
            });
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private Label lblMonth;
        private DataGridView dgrCalendar;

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
            this.lblMonth = new System.Windows.Forms.Label();
            this.dgrCalendar = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgrCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(0, 0);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(260, 18);
            this.lblMonth.TabIndex = 0;
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgrCalendar
            // 
            this.dgrCalendar.AllowUserToAddRows = false;
            this.dgrCalendar.AllowUserToDeleteRows = false;
            this.dgrCalendar.AllowUserToResizeColumns = false;
            this.dgrCalendar.AllowUserToResizeRows = false;
            this.dgrCalendar.ColumnHeadersHeight = 20;
            this.dgrCalendar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrCalendar.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.dgrCalendar.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrCalendar.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.dgrCalendar.Location = new System.Drawing.Point(0, 18);
            this.dgrCalendar.MultiSelect = false;
            this.dgrCalendar.Name = "dgrCalendar";
            this.dgrCalendar.ReadOnly = true;
            this.dgrCalendar.RowHeadersVisible = false;
            this.dgrCalendar.RowTemplate.Height = 36;
            this.dgrCalendar.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgrCalendar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgrCalendar.Size = new System.Drawing.Size(260, 240);
            this.dgrCalendar.TabIndex = 1;
            foreach (string week in new string[] { "日", "月", "火", "水", "木", "金", "土" })
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = week;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = 37;
                this.dgrCalendar.Columns.Add(column);
            }
            this.dgrCalendar.Columns[0].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            this.dgrCalendar.Columns[6].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            this.dgrCalendar.CurrentCellChanged += new System.EventHandler(this.dgrCalendar_CurrentCellChanged);
            this.dgrCalendar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrCalendar_CellDoubleClick);
            // 
            // CCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgrCalendar);
            this.Controls.Add(this.lblMonth);
            this.Name = "CCalendar";
            this.Size = new System.Drawing.Size(260, 260);
            ((System.ComponentModel.ISupportInitialize)(this.dgrCalendar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
