using System;
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.SoundLogic;

namespace SoundApp.Control
{
    /// <summary>
    /// 音声レベルメーター（10段階）
    /// </summary>
    public class CSoundLevelCmp : UserControl
    {
        private static readonly int[] Threshold = (int[])Enum.GetValues(typeof(CDefines.LevelThreshold));
        private int _Level = 0;
        private int _Value = 0;

        public CSoundLevelCmp()
        {
            this.DoubleBuffered = true;
            this.Size = new Size(240, 60);
        }

        /// <summary>
        /// 点灯する段数（0～10）
        /// </summary>
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = Math.Max(0, Math.Min(Threshold.Length, value));
                this.Invalidate();
            }
        }

        /// <summary>
        /// 音声レベル（振幅）。閾値を超えた段数を点灯する
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                int level = 0;
                foreach (int th in Threshold)
                {
                    if (value >= th) level++;
                }
                this.Level = level;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = this.ClientSize.Width / Threshold.Length;
            for (int i = 0; i < Threshold.Length; i++)
            {
                Color c = (i < _Level) ? (i < 7 ? Color.LimeGreen : (i < 9 ? Color.Yellow : Color.Red)) : Color.DimGray;
                using (Brush b = new SolidBrush(c))
                {
                    e.Graphics.FillRectangle(b, i * w + 1, 0, w - 2, this.ClientSize.Height);
                }
            }
        }
    }
}
