using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp.Control
{
    /// <summary>
    /// 文字入力イベントデータ
    /// </summary>
    public class TextInputEventArgs : EventArgs
    {
        // カーソル位置からのずれ
        public int CharOffset;

        public TextInputEventArgs(int offset)
        {
            CharOffset = offset;
        }
    }

    /// <summary>
    /// コピーイベントデータ
    /// </summary>
    public class TextCopyEventArgs : EventArgs
    {
        public int StartIndex;
        public int CopyCharNum;

        public TextCopyEventArgs(int start, int num)
        {
            StartIndex = start;
            CopyCharNum = num;
        }
    }

    /// <summary>
    /// 貼り付けイベントデータ
    /// </summary>
    public class TextPasteEventArgs : EventArgs
    {
        public int InsertIndex;
        public int InsertCharNum;

        public TextPasteEventArgs(int index, int num)
        {
            InsertIndex = index;
            InsertCharNum = num;
        }
    }

    /// <summary>
    /// 音声合成用テキストボックス（入力欄と、タグ（アクセント・ポーズ）を描いた文章の絵）
    /// </summary>
    public class CTextBoxForHoyaCmp : UserControl
    {
        private TextBox txtSpeech;
        private Panel pnlTag;
        private PictureBox picTag;

        private int _CharNumByLine = 25;
        private int _CharSize = 12;
        private int _LineNum = 100;
        private int _RightClickCharIndex = 0;
        private bool _Draging = false;
        private bool Suppress = false;
        private int OldSelectionStart = 0;
        private int OldSelectionLength = 0;
        private string OldText = "";
        private CTagList TagList = null;

        public event EventHandler<TextInputEventArgs> SpeechTextInputEH;
        public event EventHandler<TextCopyEventArgs> SpeechTextCopyEH;
        public event EventHandler<TextPasteEventArgs> SpeechTextPasteEH;
        public event EventHandler<EventArgs> SpeechPictureRightClick;
        public event EventHandler<EventArgs> SelectionChangedSpeechText;

        public CTextBoxForHoyaCmp()
        {
            this.txtSpeech = new TextBox();
            this.pnlTag = new Panel();
            this.picTag = new PictureBox();
            this.SuspendLayout();
            this.txtSpeech.Multiline = true;
            this.txtSpeech.ScrollBars = ScrollBars.Vertical;
            this.txtSpeech.Dock = DockStyle.Top;
            this.txtSpeech.Height = 70;
            this.txtSpeech.TextChanged += new EventHandler(this.txtSpeech_TextChanged);
            this.txtSpeech.KeyPress += new KeyPressEventHandler(this.txtSpeech_KeyPress);
            this.txtSpeech.KeyDown += new KeyEventHandler(this.txtSpeech_KeyDown);
            this.txtSpeech.KeyUp += new KeyEventHandler(this.txtSpeech_SelectionCheck);
            this.txtSpeech.MouseDown += new MouseEventHandler(this.txtSpeech_MouseDown);
            this.txtSpeech.MouseUp += new MouseEventHandler(this.txtSpeech_MouseUp);
            this.pnlTag.AutoScroll = true;
            this.pnlTag.BackColor = Color.White;
            this.pnlTag.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTag.Dock = DockStyle.Fill;
            this.pnlTag.Controls.Add(this.picTag);
            this.picTag.Location = new Point(0, 0);
            this.picTag.Paint += new PaintEventHandler(this.picTag_Paint);
            this.picTag.MouseUp += new MouseEventHandler(this.picTag_MouseUp);
            this.Controls.Add(this.pnlTag);
            this.Controls.Add(this.txtSpeech);
            this.Size = new Size(328, 158);
            this.ResumeLayout(false);
            SetLayout();
        }

        #region "プロパティ"

        // 1行の文字数
        public int CharNumByLine
        {
            get { return _CharNumByLine; }
            set { _CharNumByLine = value; SetLayout(); }
        }

        // 文字の大きさ(px)
        public int CharSize
        {
            get { return _CharSize; }
            set { _CharSize = value; SetLayout(); }
        }

        // 行数（文字数の上限 = 1行の文字数 × 行数）
        public int LineNum
        {
            get { return _LineNum; }
            set { _LineNum = value; SetLayout(); }
        }

        // カーソル位置
        public int CursorIndex
        {
            get { return txtSpeech.SelectionStart; }
        }

        // 選択文字数
        public int SelectionLength
        {
            get { return txtSpeech.SelectionLength; }
        }

        // 右クリックされた文字の位置
        public int RightClickCharIndex
        {
            get { return _RightClickCharIndex; }
        }

        // ドラッグで範囲選択中
        public bool Draging
        {
            get { return _Draging; }
            set { _Draging = value; }
        }

        // 編集可否
        public bool EditEnable
        {
            get { return !txtSpeech.ReadOnly; }
            set { txtSpeech.ReadOnly = !value; }
        }

        // 読み上げ文章
        public string SpeechText
        {
            get { return txtSpeech.Text; }
            set
            {
                Suppress = true;
                txtSpeech.Text = value;
                Suppress = false;
                OldText = txtSpeech.Text;
                picTag.Invalidate();
            }
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// タグを描く
        /// </summary>
        public void DrawTagPicture(CTagList tag)
        {
            TagList = tag;
            SetLayout();
            picTag.Invalidate();
        }

        /// <summary>
        /// タグの絵を消す
        /// </summary>
        public void ClearTagPicture()
        {
            TagList = null;
            picTag.Invalidate();
        }

        /// <summary>
        /// カーソルを先頭行に移す
        /// </summary>
        public void CursorSetTopLine()
        {
            txtSpeech.Select(0, 0);
            txtSpeech.ScrollToCaret();
            pnlTag.AutoScrollPosition = new Point(0, 0);
        }

        #endregion

        #region "イベント"

        private void txtSpeech_TextChanged(object sender, EventArgs e)
        {
            if (Suppress)
                return;

            // 文字数の上限
            if (txtSpeech.Text.Replace("\r\n", "").Length > _CharNumByLine * _LineNum)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextCharNumOverError, this.FindForm() == null ? "" : this.FindForm().Text);
                int cursor = Math.Max(0, txtSpeech.SelectionStart - (txtSpeech.Text.Length - OldText.Length));
                SpeechText = OldText;
                txtSpeech.Select(cursor, 0);
                return;
            }
            OldText = txtSpeech.Text;
            SetLayout();

            if (SpeechTextInputEH != null)
                SpeechTextInputEH(this, new TextInputEventArgs(0));
            picTag.Invalidate();
        }

        // 入力できるのは全角文字のみ
        private void txtSpeech_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            if (!CCommonLogic.IsFullChar(e.KeyChar.ToString()))
            {
                e.Handled = true;
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextError, this.FindForm() == null ? "" : this.FindForm().Text);
            }
        }

        private void txtSpeech_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control)
                return;

            // コピー・切り取り：タグも合わせてコピーする
            if ((e.KeyCode == Keys.C || e.KeyCode == Keys.X) && txtSpeech.SelectionLength > 0)
            {
                if (SpeechTextCopyEH != null)
                    SpeechTextCopyEH(this, new TextCopyEventArgs(txtSpeech.SelectionStart, txtSpeech.SelectionLength));
            }
            // 貼り付け：使用できない文字を置き換え、タグも合わせて貼り付ける
            else if (e.KeyCode == Keys.V)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                if (txtSpeech.ReadOnly || !Clipboard.ContainsText())
                    return;
                string text = Clipboard.GetText();
                string replaced = text;
                if (CCommonLogic.ContainSpecialChar(text, ref replaced))
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextSpecialCharError, this.FindForm() == null ? "" : this.FindForm().Text);
                    text = replaced;
                }
                int index = txtSpeech.SelectionStart;
                string before = txtSpeech.Text;
                txtSpeech.SelectedText = text;
                if (txtSpeech.Text != before && SpeechTextPasteEH != null)
                    SpeechTextPasteEH(this, new TextPasteEventArgs(index, text.Length));
            }
        }

        private void txtSpeech_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _Draging = true;
        }

        private void txtSpeech_MouseUp(object sender, MouseEventArgs e)
        {
            _Draging = false;
            txtSpeech_SelectionCheck(sender, e);
        }

        private void txtSpeech_SelectionCheck(object sender, EventArgs e)
        {
            if (OldSelectionStart != txtSpeech.SelectionStart || OldSelectionLength != txtSpeech.SelectionLength)
            {
                OldSelectionStart = txtSpeech.SelectionStart;
                OldSelectionLength = txtSpeech.SelectionLength;
                if (SelectionChangedSpeechText != null)
                    SelectionChangedSpeechText(this, EventArgs.Empty);
            }
        }

        // 右クリックした文字のタグ情報
        private void picTag_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            int index = GetCharIndex(e.Location);
            if (index < 0)
                return;
            _RightClickCharIndex = index;
            if (SpeechPictureRightClick != null)
                SpeechPictureRightClick(this, EventArgs.Empty);
        }

        #endregion

        #region "描画"

        // 1行の高さ（文字＋タグの段）
        private int LineHeight
        {
            get { return _CharSize * 2; }
        }

        private void SetLayout()
        {
            txtSpeech.Font = new Font("ＭＳ ゴシック", _CharSize, GraphicsUnit.Pixel);
            int lines = 1;
            int col = 0;
            foreach (char c in txtSpeech.Text)
            {
                if (c == '\r') continue;
                if (c == '\n' || col == _CharNumByLine) { lines++; col = 0; if (c == '\n') continue; }
                col++;
            }
            picTag.Size = new Size(_CharNumByLine * _CharSize + _CharSize, lines * LineHeight);
        }

        // 文字位置（文字列のインデックス）ごとの表示位置
        private Point[] GetCharPositions()
        {
            string text = txtSpeech.Text;
            Point[] pos = new Point[text.Length + 1];
            int line = 0;
            int col = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\r' && text[i] != '\n' && col == _CharNumByLine) { line++; col = 0; }
                pos[i] = new Point(_CharSize / 2 + col * _CharSize, line * LineHeight);
                if (text[i] == '\n') { line++; col = 0; }
                else if (text[i] != '\r') col++;
            }
            pos[text.Length] = new Point(_CharSize / 2 + col * _CharSize, line * LineHeight);
            return pos;
        }

        private int GetCharIndex(Point p)
        {
            Point[] pos = GetCharPositions();
            for (int i = 0; i < txtSpeech.Text.Length; i++)
            {
                if (txtSpeech.Text[i] == '\r' || txtSpeech.Text[i] == '\n') continue;
                if (pos[i].Y <= p.Y && p.Y < pos[i].Y + LineHeight && pos[i].X - _CharSize / 2 <= p.X && p.X < pos[i].X + _CharSize)
                    return i;
            }
            return -1;
        }

        private void picTag_Paint(object sender, PaintEventArgs e)
        {
            string text = txtSpeech.Text;
            Point[] pos = GetCharPositions();
            using (Font font = new Font("ＭＳ ゴシック", _CharSize, GraphicsUnit.Pixel))
            {
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\r' || text[i] == '\n') continue;
                    e.Graphics.DrawString(text[i].ToString(), font, Brushes.Black, pos[i].X, pos[i].Y + _CharSize / 2);
                }
            }
            if (TagList == null)
                return;

            foreach (CTagListElement tag in TagList.Where(x => x.Type != CTagListElement.VTML_TagType.CLOSE))
            {
                if (tag.InsertIndex < 0 || text.Length < tag.InsertIndex)
                    continue;
                if (tag.Type == CTagListElement.VTML_TagType.OPEN)
                {
                    // アクセント等：対象文字の下に線（強いほど太い）
                    using (Pen pen = new Pen(Color.OrangeRed, Math.Max(1, tag.Value - 2)))
                    {
                        for (int i = tag.InsertIndex; i < Math.Min(tag.EndIndex, text.Length); i++)
                        {
                            if (text[i] == '\r' || text[i] == '\n') continue;
                            e.Graphics.DrawLine(pen, pos[i].X, pos[i].Y + LineHeight - 2, pos[i].X + _CharSize, pos[i].Y + LineHeight - 2);
                        }
                    }
                }
                else if (tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    // ポーズ：挿入位置にポーズ間隔の絵
                    Image img = (tag.PauseType == CTagListElement.PauseTypeList.LONG) ? Properties.Resources.TS500メッセージ編集_ポーズ間隔1 :
                                (tag.PauseType == CTagListElement.PauseTypeList.MIDDLE) ? Properties.Resources.TS500メッセージ編集_ポーズ間隔2 :
                                Properties.Resources.TS500メッセージ編集_ポーズ間隔3;
                    if (img != null)
                        e.Graphics.DrawImage(img, pos[tag.InsertIndex].X - _CharSize / 2, pos[tag.InsertIndex].Y, _CharSize / 2, _CharSize / 2);
                    else
                        e.Graphics.FillRectangle(Brushes.Blue, pos[tag.InsertIndex].X - 2, pos[tag.InsertIndex].Y, 3, _CharSize / 2);
                }
            }
        }

        #endregion
    }
}
