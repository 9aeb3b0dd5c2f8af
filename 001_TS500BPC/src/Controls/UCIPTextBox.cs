using System;
using System.Drawing;
using System.Windows.Forms;

namespace TS_500PC.Controls
{
    /// <summary>
    /// IPアドレス(IPv4)入力用テキストボックス
    /// </summary>
    public class UCIPTextBox : UserControl
    {
        private TextBox[] _Boxes = new TextBox[4];

        public UCIPTextBox()
        {
            this.BackColor = SystemColors.Window;
            this.Size = new Size(150, 18);
            for (int i = 0; i < _Boxes.Length; i++)
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.MaxLength = 3;
                box.TextAlign = HorizontalAlignment.Center;
                box.KeyPress += Box_KeyPress;
                _Boxes[i] = box;
                this.Controls.Add(box);
                if (i > 0)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.AutoSize = false;
                    dot.TextAlign = ContentAlignment.BottomCenter;
                    dot.Tag = i;
                    this.Controls.Add(dot);
                }
            }
            this.LayoutBoxes();
        }

        public string IP1 { get { return _Boxes[0].Text; } set { _Boxes[0].Text = value; } }
        public string IP2 { get { return _Boxes[1].Text; } set { _Boxes[1].Text = value; } }
        public string IP3 { get { return _Boxes[2].Text; } set { _Boxes[2].Text = value; } }
        public string IP4 { get { return _Boxes[3].Text; } set { _Boxes[3].Text = value; } }

        /// <summary>
        /// IPアドレス文字列 ("a.b.c.d"、未入力は空文字)
        /// </summary>
        public string IPString
        {
            get
            {
                if (IP1 == "" && IP2 == "" && IP3 == "" && IP4 == "")
                {
                    return string.Empty;
                }
                return string.Join(".", IP1, IP2, IP3, IP4);
            }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < _Boxes.Length; i++)
                {
                    _Boxes[i].Text = (i < parts.Length) ? parts[i] : string.Empty;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _Boxes[0].Focus();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.LayoutBoxes();
        }

        private void LayoutBoxes()
        {
            if (_Boxes[3] == null)
            {
                return;
            }
            int dotWidth = 6;
            int width = (this.ClientSize.Width - dotWidth * 3) / 4;
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is Label)
                {
                    c.SetBounds((int)c.Tag * (width + dotWidth) - dotWidth, 0, dotWidth, this.ClientSize.Height);
                }
            }
            for (int i = 0; i < _Boxes.Length; i++)
            {
                _Boxes[i].SetBounds(i * (width + dotWidth), 1, width, this.ClientSize.Height - 2);
            }
        }

        /// <summary>
        /// 数字のみ入力可、"." で次の欄へ
        /// </summary>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            int index = Array.IndexOf(_Boxes, sender);
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (index < _Boxes.Length - 1)
                {
                    _Boxes[index + 1].Focus();
                    _Boxes[index + 1].SelectAll();
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
