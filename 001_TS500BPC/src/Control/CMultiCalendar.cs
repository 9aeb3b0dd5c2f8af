/*
 * Shows three CCalendar children side by side, for the month of ReferenceDate and the two months
 * after it. Each child gets its own slice of one shared DataTable of year/month/day rows. Callers
 * set DataSource and ReferenceDate and then call SetCalendar, which moves the date to the 1st,
 * filters the rows by month into separate tables and has each child build itself. When a child
 * raises CurrentCellChanged or CellDoubleClick, SelectCalendar records that child's
 * SelectedCalendar and clears the other children. The event is then raised again with this control
 * as sender. SelectedCell reads from whichever child holds a selection and writes to the child
 * whose month matches SelectedCalendar.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TS_500PC.Entities;

namespace TS_500PC.Control
{
    public partial class CMultiCalendar : Base.ctlBase
    {
        #region プロパティ&フィールド
        /// <summary>
        /// Must be assigned before SetCalendar, whose queries enumerate it directly; each row needs
        /// int columns "year", "month" and "day".
        /// </summary>
        DataTable _DataSource = null;
        /// <summary>
        /// SetCalendar rewrites this value to the 1st of its month, so after that call it no longer
        /// holds the caller's day.
        /// </summary>
        DateTime _ReferenceDate = DateTime.MinValue;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("コントロールのデータのソースを示します。")]
        public DataTable DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("カレンダー表示する日付の基準日を設定・取得します。")]
        public DateTime ReferenceDate
        {
            get { return _ReferenceDate; }
            set { _ReferenceDate = value; }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 単一カレンダーの現在セル変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Calendar_CurrentCellChanged(object sender, EventArgs e)
        {
            // SelectCalendar runs before the event is raised, so subscribers that read
            // SelectedCalendar see the calendar that was just clicked.
            EventTryCatch(() =>
            {
                SelectCalendar(sender);
                OnCurrentCellChanged(sender, e);
            });
        }

        /// <summary>
        /// 単一カレンダーのセルダブルクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Calendar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(() =>
            {
                SelectCalendar(sender);
                OnCellDoubleClick(sender, e);
            });
        }

        /// <summary>
        /// Unlike Calendar_CellDoubleClick, this forwards the event without updating
        /// SelectedCalendar or clearing the other calendars.
        /// </summary>
        private void dgrCalendar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(() =>
            {
                OnCellDoubleClick(sender, e);
            });
        }

        private void dgrCalendar_CurrentCellChanged(object sender, EventArgs e)
        {
            EventTryCatch(() =>
            {
                OnCurrentCellChanged(sender, e);
            });
        }

        #endregion

        #region メソッド
        public CMultiCalendar()
        {
            InitializeComponent();
            // With TabStop off on the three children, the Tab key skips the inner calendars.
            uctCalendar1.TabStop = false;
            uctCalendar2.TabStop = false;
            uctCalendar3.TabStop = false;
        }

        /// <summary>
        /// カレンダー作成
        /// </summary>
        public void SetCalendar()
        {
            MethodTryCatch(() =>
            {
                // The date is then pulled back to day 1; for the 17th, Day - 1 = 16 and
                // AddDays(-16) gives the 1st. AddMonths carries across the year, so a December
                // base gives January and February of the next year. The time of day is kept.
                this.SuspendLayout();
                
                //基準日を月初に調整
                ReferenceDate = ReferenceDate.AddDays((ReferenceDate.Day - 1) * -1);

                //当月カレンダーのプロパティ設定
                uctCalendar1.ReferenceDate = ReferenceDate;
                //翌月カレンダーのプロパティ設定
                uctCalendar2.ReferenceDate = ReferenceDate.AddMonths(1);
                //翌々月カレンダーのプロパティ設定
                uctCalendar3.ReferenceDate = ReferenceDate.AddMonths(2);

                // The three queries differ only in the child whose month they match. They are
                // deferred, so each one runs twice: once for Count and once for CopyToDataTable.
                var uctCalendar1Data =
                    from row in _DataSource.AsEnumerable()
                    let year = row.Field<int>("year")
                    let month = row.Field<int>("month")
                    let day = row.Field<int>("day")
                    where ((year == uctCalendar1.ReferenceDate.Year
                    && month == uctCalendar1.ReferenceDate.Month))
                    orderby year, month, day
                    select row;

                var uctCalendar2Data =
                    from row in _DataSource.AsEnumerable()
                    let year = row.Field<int>("year")
                    let month = row.Field<int>("month")
                    let day = row.Field<int>("day")
                    where ((year == uctCalendar2.ReferenceDate.Year
                    && month == uctCalendar2.ReferenceDate.Month))
                    orderby year, month, day
                    select row;

                var uctCalendar3Data =
                    from row in _DataSource.AsEnumerable()
                    let year = row.Field<int>("year")
                    let month = row.Field<int>("month")
                    let day = row.Field<int>("day")
                    where ((year == uctCalendar3.ReferenceDate.Year
                    && month == uctCalendar3.ReferenceDate.Month))
                    orderby year, month, day
                    select row;

                // These empty defaults are needed because CopyToDataTable throws on a sequence
                // with no rows. A month with no data therefore gets a table with no columns and no
                // rows.
                DataTable uctCalendar1Table = new DataTable();
                DataTable uctCalendar2Table = new DataTable();
                DataTable uctCalendar3Table = new DataTable();

                if (uctCalendar1Data.Count() > 0)
                    uctCalendar1Table = uctCalendar1Data.CopyToDataTable();

                if (uctCalendar2Data.Count() > 0)
                    uctCalendar2Table = uctCalendar2Data.CopyToDataTable();

                if (uctCalendar3Data.Count() > 0)
                    uctCalendar3Table = uctCalendar3Data.CopyToDataTable();

                //当月カレンダーのプロパティ設定
                uctCalendar1.DataSource = uctCalendar1Table;
                //翌月カレンダーのプロパティ設定
                uctCalendar2.DataSource = uctCalendar2Table;
                //翌々月カレンダーのプロパティ設定
                uctCalendar3.DataSource = uctCalendar3Table;

                //カレンダーの作成
                uctCalendar1.SetCalendar();
                // Each child builds from the ReferenceDate and DataSource assigned above, so those
                // assignments must come first.
                uctCalendar2.SetCalendar();
                uctCalendar3.SetCalendar();
            });
            // ResumeLayout sits outside the wrapped body, so it runs whenever MethodTryCatch
            // returns.
            this.ResumeLayout();
        }

        /// <summary>
        /// セルの選択を解除
        /// </summary>
        public void UnSelectCell()
        {
            // Clears the selection in every child CCalendar, then drops the stored
            // SelectedCalendar, so SelectedCell's setter does nothing until a new selection is
            // made.
            MethodTryCatch(() =>
            {
                foreach (System.Windows.Forms.Control ctl in this.Controls)
                {
                    if (ctl is CCalendar)
                    {
                        ((CCalendar)ctl).UnSelectCell();
                    }
                }

                this.SelectedCalendar = null;
            });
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

        #region プロパティ
        private T_CALENDAR _SelectedCalendar { get; set; }

        #region SelectedCalendar
        /// <summary>
        /// カレンダーの選択されたのカレンダー情報を設定・取得します。
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択された日付のカレンダー情報を設定・取得します。")]
        public T_CALENDAR SelectedCalendar
        {
            get { return _SelectedCalendar; }
            set { _SelectedCalendar = value; }
        }
        #endregion

        #region SelectedCell
        /// <summary>
        /// カレンダーの選択されたセルの情報を設定・取得します。
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択されたセルの情報を設定・取得します。")]
        public DataGridViewCell SelectedCell
        {
            get
            {
                DataGridViewCell cell = null;
                
                // Checks the children in month order and returns the first selected cell, or null
                // when no child has a selection. SelectCalendar clears the other children, so
                // normally at most one child holds a cell.
                foreach(CCalendar ctl in new CCalendar[]{uctCalendar1, uctCalendar2, uctCalendar3})
                {
                    if (ctl.SelectedCell == null) continue;
                    
                    cell = ctl.SelectedCell;
                    break;
                }
                
                return cell;
            }
            set
            {
                // With no SelectedCalendar the assignment is ignored, because the target child is
                // chosen by that record's year and month.
                if (_SelectedCalendar == null) return;

                CCalendar[] ctls ={ uctCalendar1, uctCalendar2, uctCalendar3 };

                // This date has a midnight time, so a child matches only when its ReferenceDate is
                // exactly the 1st at midnight. If no child shows that month, nothing is set.
                DateTime referenceDate = new DateTime(_SelectedCalendar.Year, _SelectedCalendar.Month, 1);

                foreach(CCalendar ctl in ctls)
                {
                    if (ctl.ReferenceDate != referenceDate) continue;

                    ctl.SelectedCell = value;
                    break;
                }
            }
        }
        #endregion
        #endregion
        
        private void SelectCalendar(object sender)
        {
            MethodTryCatch(() =>
            {
                // Children are matched to the sender by Name. sender is cast to CCalendar, which
                // holds for the two Calendar_ handlers that call this.
                foreach (System.Windows.Forms.Control ctl in this.Controls)
                {
                    if (ctl is CCalendar)
                    {
                        if (ctl.Name == ((CCalendar)sender).Name)
                        {
                            SelectedCalendar = ((CCalendar)sender).SelectedCalendar;
                        }
                        else
                        {
                            ((CCalendar)ctl).UnSelectCell();
                        }
                    }
                }
            });
        }

        /// <summary>
        ///セルのどこかをユーザーがダブルクリックしたときに発生します。
        /// </summary>
        /// <param name="e"></param>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("セルのどこかをユーザーがダブルクリックしたときに発生します。")]
        protected virtual void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The event is raised with this control as sender, so subscribers do not get the child
            // calendar that fired it. The null check skips the call when nothing is subscribed.
            if (this.CellDoubleClick != null)
            {
                this.CellDoubleClick(this, e);
            }
        }

        /// <summary>
        /// カレンダーの現在セルを変更したときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("カレンダーの現在セルを変更したときに発生します。")]
        protected virtual void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (this.CurrentCellChanged != null)
            {
                this.CurrentCellChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container when it exists, then lets the base
            // class dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
