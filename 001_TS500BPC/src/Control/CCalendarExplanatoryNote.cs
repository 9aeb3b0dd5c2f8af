using System.Drawing;
using System.Windows.Forms;

namespace TS_500PC.Control
{
    /// <summary>
    /// カレンダーの凡例
    /// </summary>
    public class CCalendarExplanatoryNote : UserControl
    {
        public CCalendarExplanatoryNote()
        {
            AddNote(0, CCalendar.HolidayBackColor, Color.Red, "祝日");
            AddNote(1, CCalendar.StopBackColor, ForeColor, "停止(日課パターンなし)");
            AddNote(2, SystemColors.Window, Color.Blue, "土曜日");
            Size = new Size(258, 58);
        }

        /// <summary>
        /// 色見本と説明を1行追加
        /// </summary>
        private void AddNote(int index, Color backColor, Color foreColor, string text)
        {
            Label sample = new Label();
            sample.BackColor = backColor;
            sample.ForeColor = foreColor;
            sample.BorderStyle = BorderStyle.FixedSingle;
            sample.Text = "1";
            sample.Location = new Point(4, 2 + index * 19);
            sample.Size = new Size(30, 16);
            Controls.Add(sample);

            Label note = new Label();
            note.Text = text;
            note.AutoSize = true;
            note.Location = new Point(40, 4 + index * 19);
            Controls.Add(note);
        }
    }
}
