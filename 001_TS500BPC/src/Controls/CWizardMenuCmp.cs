using System.Drawing;
using System.Windows.Forms;

namespace TS_500PC.Controls
{
    /// <summary>
    /// ウィザードの遷移表示 (全体数のうち現在地を強調して表示)
    /// </summary>
    public class CWizardMenuCmp : UserControl
    {
        private int _WizardNum;
        private int _WizardPosition;

        public CWizardMenuCmp()
        {
            this.DoubleBuffered = true;
            this.BackgroundImageLayout = ImageLayout.None;
        }

        /// <summary>
        /// ウィザード全体数
        /// </summary>
        public int WizardNum
        {
            get { return _WizardNum; }
            set { _WizardNum = value; this.Invalidate(); }
        }

        /// <summary>
        /// ウィザードの現在地 (1～WizardNum)
        /// </summary>
        public int WizardPosition
        {
            get { return _WizardPosition; }
            set { _WizardPosition = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_WizardNum <= 0)
            {
                return;
            }
            int width = this.ClientSize.Width / _WizardNum;
            for (int i = 1; i <= _WizardNum; i++)
            {
                Rectangle rect = new Rectangle((i - 1) * width + 2, 4, width - 4, this.ClientSize.Height - 8);
                bool current = (i == _WizardPosition);
                using (Brush back = new SolidBrush(current ? Color.RoyalBlue : Color.Gainsboro))
                {
                    e.Graphics.FillRectangle(back, rect);
                }
                TextRenderer.DrawText(e.Graphics, i.ToString(), this.Font, rect, current ? Color.White : Color.DimGray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
