using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TS_500PC.Control
{
    /// <summary>
    /// パターンリスト横の時刻目盛り
    /// </summary>
    public class CTimeRowHeader : UserControl
    {
        /// <summary>
        /// パターンリストの列ヘッダの高さ
        /// </summary>
        private const int HEADER_HEIGHT = 20;

        /// <summary>
        /// 1時間分の高さ(10分毎の行 6行 × 3ドット)
        /// </summary>
        private const int HOUR_HEIGHT = 18;

        private bool _LeftScale = true;
        private bool _RightScale = true;

        /// <summary>
        /// 左側に目盛りを表示する
        /// </summary>
        [Browsable(true)]
        [Description("左側に目盛りを表示します。")]
        public bool LeftScale
        {
            get { return _LeftScale; }
            set { _LeftScale = value; Invalidate(); }
        }

        /// <summary>
        /// 右側に目盛りを表示する
        /// </summary>
        [Browsable(true)]
        [Description("右側に目盛りを表示します。")]
        public bool RightScale
        {
            get { return _RightScale; }
            set { _RightScale = value; Invalidate(); }
        }

        public CTimeRowHeader()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 0:00～24:00の時刻と目盛りを描画
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            for (int hour = 0; hour <= 24; hour++)
            {
                int y = HEADER_HEIGHT + hour * HOUR_HEIGHT;
                int tick = (hour % 6 == 0) ? 8 : 4;

                if (_LeftScale) { e.Graphics.DrawLine(Pens.Black, 0, y, tick, y); }
                if (_RightScale) { e.Graphics.DrawLine(Pens.Black, Width - 1 - tick, y, Width - 1, y); }

                // 時刻は2時間毎
                if (hour % 2 == 0)
                {
                    Rectangle rect = new Rectangle(0, y - HOUR_HEIGHT / 2, Width, HOUR_HEIGHT);
                    TextRenderer.DrawText(e.Graphics, string.Format("{0}:00", hour), Font, rect, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
