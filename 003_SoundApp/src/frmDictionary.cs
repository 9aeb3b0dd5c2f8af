/*
 * Shows a dictionary of words and their readings in a grid and lets the user add, overwrite,
 * delete and audition entries. The constructor loads the dictionary file through CDictionaryLogic.
 * Every later edit changes DicLogic.WordList and then rebuilds the grid from it, so grid row i
 * always shows WordList[i]. When there are fewer than 300 entries, a blank row is added at the end
 * of the grid, and selecting it is how a new word is registered. Audition builds a phoneme markup
 * string, synthesizes it through CVoiceCreateLogic into a temporary file and plays it with
 * CSoundPlay, while timSound polls for the end of playback. Closing the form writes WordList back
 * to the dictionary file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoundApp.Properties;
using SoundApp.SoundLogic;
using TS_500PC.Base;
using TS_500PC.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// Editor dialog; the caller reads Updated after it closes to learn whether any entry was
    /// changed.
    /// </summary>
    public class frmDictionary : Form
    {
        /// <summary>
        /// Upper limit on the number of '/'-separated blocks in a reading; Split yields slash count
        /// plus one, so at most 9 slashes pass.
        /// </summary>
        public const int WordBlockMax = 10;
        /// <summary>
        /// Upper limit on '^' accent marks inside any single block of a reading.
        /// </summary>
        public const int WordBlockAccentMax = 1;

        /// <summary>
        /// The ordinal values double as grid column indices, matching the order colNumber, colWord,
        /// colPronum is added in InitializeComponent.
        /// </summary>
        public enum WordList
        {
            /// <summary>
            /// Column 0, the one-based display number.
            /// </summary>
            NUMBER,
            /// <summary>
            /// Column 1, the word text.
            /// </summary>
            WORD,
            /// <summary>
            /// Column 2, the reading; its header click re-sorts the list.
            /// </summary>
            PRONUM
        }

        /// <summary>
        /// Holds WordList, the in-memory dictionary whose order defines the grid row order.
        /// </summary>
        private SoundApp.SoundLogic.CDictionaryLogic DicLogic;
        /// <summary>
        /// Supplied by the caller; used for synthesis in btnPlay_Click and for its ErrorMessage in
        /// dialogs.
        /// </summary>
        private SoundApp.SoundLogic.CVoiceCreateLogic VCLogic;

        /// <summary>
        /// Plays the temporary voice file; its Playing flag is polled by timSound_Tick.
        /// </summary>
        private TS_500PC.SoundLogic.CSoundPlay Player;
        /// <summary>
        /// Single format value from the caller that drives both synthesis and the player's wave
        /// settings.
        /// </summary>
        private TS_500PC.SoundLogic.CWaveHeader.FormatFlag Format;

        /// <summary>
        /// Set false by the constructor and only set true by this class after an add, overwrite or
        /// delete.
        /// </summary>
        public bool Updated;

        /// <summary>
        /// These wrappers are created only in the two guide values of Program._BosaiMode and
        /// otherwise stay null; each wraps one control with its type name.
        /// </summary>
        private NativeWindowEx NativeWindow_form;
        private NativeWindowEx NativeWindow_dgvWord;
        private NativeWindowEx NativeWindow_grpWord;
        private NativeWindowEx NativeWindow_textNumber;
        private NativeWindowEx NativeWindow_textWord;
        private NativeWindowEx NativeWindow_textPronun;
        private NativeWindowEx NativeWindow_cmbPart;
        private NativeWindowEx NativeWindow_btnAccent;
        private NativeWindowEx NativeWindow_btnSyll;
        private NativeWindowEx NativeWindow_btnPlay;
        private NativeWindowEx NativeWindow_btnDelete;
        private NativeWindowEx NativeWindow_btnSave;
        private NativeWindowEx NativeWindow_btnReturn;

        /// <summary>
        /// Owns timSound and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.DataGridView dgvWord;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.TextBox textNumber;
        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Label labWord;
        private System.Windows.Forms.Label labPronun;
        private System.Windows.Forms.TextBox textWord;
        private System.Windows.Forms.TextBox textPronun;
        private System.Windows.Forms.Button btnAccent;
        private System.Windows.Forms.Button btnSyll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpWord;
        private System.Windows.Forms.Label labPart;
        private System.Windows.Forms.ComboBox cmbPart;
        private System.Windows.Forms.Button btnPlay;
        /// <summary>
        /// Polling timer with no Interval set in InitializeComponent, so it uses the Timer default.
        /// </summary>
        private System.Windows.Forms.Timer timSound;
        private System.Windows.Forms.Label labPlay;
        /// <summary>
        /// Grid columns; all three are read-only and only colPronum allows programmatic sorting.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPronum;

        #region コンストラクター

        /// <summary>
        /// The talker argument is not stored or used by this constructor.
        /// </summary>
        public frmDictionary(CVoiceCreateLogic vcl, TS_500PC.SoundLogic.CDefines.Talker talker, TS_500PC.SoundLogic.CWaveHeader.FormatFlag format)
        {
            // Must run first because cmbPart and dgvWord are used below.
            InitializeComponent();

            // Stored before ShowWordList, whose read-failure path reads VCLogic.ErrorMessage.
            VCLogic = vcl;

            // Kept for later synthesis calls and used right away to configure the player.
            Format = format;

            // 辞書の編集ロジックのインスタンスを生成
            DicLogic = new CDictionaryLogic();

            // プレイヤーを生成
            Player = new TS_500PC.SoundLogic.CSoundPlay();

            // 音声データのフォーマット情報を設定
            Player.FormatInfo.FormatId = TS_500PC.SoundLogic.CWaveHeader.FormatFlagToFormatId(Format);
            // Channel count is always mono; sample rate and bits per sample are derived from
            // Format by CWaveHeader helpers.
            Player.FormatInfo.ChannelNum = TS_500PC.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            Player.FormatInfo.Frequency = TS_500PC.SoundLogic.CWaveHeader.FormatFlagToFs(Format);
            Player.FormatInfo.BitPerSample = TS_500PC.SoundLogic.CWaveHeader.FormatFlagToBPS(Format);

            // 品詞のコンボボックスの初期値を設定
            cmbPart.SelectedIndex = 0;

            // Loads the file and fills the grid; the read-failure path may delete the file before
            // returning.
            ShowWordList();

            // Set after loading so the initial fill does not count as an edit.
            Updated = false;

            // 防災モードの設定
            if (Program._BosaiMode == TS_500PC.SoundLogic.CDefines.BosaiMode.BOSAI_GUIDE || Program._BosaiMode == TS_500PC.SoundLogic.CDefines.BosaiMode.EMERGENCY_GUIDE) {

                // Each form part gets a wrapper only in the guide modes tested above.
                NativeWindow_form = new NativeWindowEx(this, "Form");
                NativeWindow_dgvWord = new NativeWindowEx(this.dgvWord, "DataGridView");
                NativeWindow_grpWord = new NativeWindowEx(this.grpWord, "GroupBox");
                NativeWindow_textNumber = new NativeWindowEx(this.textNumber, "TextBox");
                NativeWindow_textWord = new NativeWindowEx(this.textWord, "TextBox");
                NativeWindow_textPronun = new NativeWindowEx(this.textPronun, "TextBox");
                NativeWindow_cmbPart = new NativeWindowEx(this.cmbPart, "ComboBox");
                NativeWindow_btnAccent = new NativeWindowEx(this.btnAccent, "Button");
                NativeWindow_btnSyll = new NativeWindowEx(this.btnSyll, "Button");
                NativeWindow_btnPlay = new NativeWindowEx(this.btnPlay, "Button");
                NativeWindow_btnDelete = new NativeWindowEx(this.btnDelete, "Button");
                NativeWindow_btnSave = new NativeWindowEx(this.btnSave, "Button");
                NativeWindow_btnReturn = new NativeWindowEx(this.btnReturn, "Button");
            }
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// 辞書の単語リストの内容を表示
        /// </summary>
        private void ShowWordList()
        {
            // 動的に辞書データのサイズを大きくしていくと、
            // 表示した状態ではリストの内容があってるのに、
            // 編集画面を開くと、リストの内容がガタガタになってしまうので、
            // 表示する場合はすべて一旦クリアしてから最新の辞書データで表示しなおすことにした。

            // 辞書テーブルのクリア
            dgvWord.Rows.Clear();

            // 辞書の内容を読み込んで単語リストに展開
            if (!DicLogic.ReadDictionaryFile(TS_500PC.SoundLogic.CDefines.DictionaryFile)) {
                // 読み込みに失敗した場合は、エラーメッセージを表示して、辞書テーブルだけ表示する
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, VCLogic.ErrorMessage, this.Text);
                // 辞書ファイルを削除する。
                if (System.IO.File.Exists(TS_500PC.SoundLogic.CDefines.DictionaryFile)) {
                    // The unreadable file is removed; WordList is not rebuilt here, and
                    // FormClosing later writes whatever WordList holds.
                    System.IO.File.Delete(TS_500PC.SoundLogic.CDefines.DictionaryFile);
                }
                // One blank row keeps RowCount at least 1, which frmDictionary_Load relies on when
                // it selects RowCount - 1.
                dgvWord.Rows.Add(1);
                // Skips the sort and the trailing-row logic below.
                return;
            }

            // 辞書の内容を画面に表示
            if (DicLogic.WordList.Count() != 0) {
                // Rows are created in one call before sorting; sorting does not change the count,
                // so every index below is in range.
                dgvWord.Rows.Add(DicLogic.WordList.Count());

                // The sorted list is stored back so that list position and grid row stay aligned
                // for later SelectionChanged, Save and Delete lookups.
                DicLogic.WordList = DicLogic.WordList.OrderBy(x => x.Pronunciation).ThenBy(x => x.Word).ToList();

                // Fills each row from the entry at the same list position.
                foreach (SoundApp.SoundLogic.CDictionaryElement elem in DicLogic.WordList) {

                    // Row position comes from list position.
                    int index = DicLogic.WordList.IndexOf(elem);

                    // Right-aligns the one-based number in width 3: index 0 gives "  1", index 11
                    // gives " 12", index 299 gives "300".
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.NUMBER].Value
                        = string.Format("{0,3}", index + 1);
                    // Word goes into the WORD column.
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.WORD].Value
                        = elem.Word;
                    // Reading goes into the PRONUM column.
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.PRONUM].Value
                        = elem.Pronunciation;
                }
            }

            // 表示行数が300行未満の場合は空白行を付加
            if (DicLogic.WordList.Count() < 300) {
                // This blank row is the slot for a new word, because btnSave_Click treats a row
                // with null word and reading cells as new. With 299 entries it gives row 300; with
                // 300 entries there is no blank row, so only overwrites are possible.
                dgvWord.Rows.Add(1);
            }
        }

        /// <summary>
        /// 指定された辞書の単語リストの内容を表示
        /// </summary>
        /// <param name="list">辞書の単語リスト</param>
        private void ShowWordList(List<SoundApp.SoundLogic.CDictionaryElement> list)
        {
            // 辞書テーブルのクリア
            dgvWord.Rows.Clear();

            // 辞書の内容を画面に表示
            if (list.Count() != 0) {
                // Unlike the parameterless overload, this one does not sort; it shows the list in
                // the caller's order.
                dgvWord.Rows.Add(list.Count());

                // Same fill as the loading overload: number, word and reading per row.
                foreach (SoundApp.SoundLogic.CDictionaryElement elem in list) {

                    // Row position comes from the entry's list position.
                    int index = list.IndexOf(elem);

                    // Same width-3 right-aligned numbering as the loading overload.
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.NUMBER].Value
                        = string.Format("{0,3}", index + 1);
                    // Word goes into the WORD column.
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.WORD].Value
                        = elem.Word;
                    // Reading goes into the PRONUM column.
                    dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.PRONUM].Value
                        = elem.Pronunciation;
                }
            }

            // 表示行数が300行未満の場合は空白行を付加
            if (DicLogic.WordList.Count() < 300) {
                // The 300 limit is checked against DicLogic.WordList; every caller in this class
                // passes that same list.
                dgvWord.Rows.Add(1);
            }

            // 最終行の単語を選択
            dgvWord.Rows[dgvWord.RowCount - 1].Selected = true;
            // Selects and scrolls to the last row, which is the blank row whenever fewer than 300
            // entries exist.
            dgvWord.FirstDisplayedScrollingRowIndex = dgvWord.RowCount - 1;
        }

        /// <summary>
        /// 入力文字列チェック
        /// <remarks>辞書登録、削除、どちらも使うため、汎用メソッドにしました</remarks>
        /// </summary>
        /// <returns>true(入力OK), false(入力NG)</returns>
        private bool CheckInputText()
        {
            // Filled by ContainSpecialChar through ref with the offending characters, which the
            // error dialog then shows.
            string spstring = "";

            // 単語が未入力の場合
            if (textWord.Text.Equals("")) {
                // The two empty-text checks come first; they guarantee Text[0] and Text[Length -
                // 1] below are in range.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordNullError, this.Text);
                // Each failed check shows its own message and stops at the first error.
                return false;
            }

            // 読み方が未入力の場合
            if (textPronun.Text.Equals("")) {
                // The reading is required, just like the word.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunNullError, this.Text);
                // Returns on the first failure; later checks do not run.
                return false;
            }

            // 読み方の最初に、アクセント、区切りが入っている場合
            if (textPronun.Text[0].Equals('/') || textPronun.Text[0].Equals('^')) {
                // A reading may not begin with an accent or a block separator.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextTopError, this.Text);
                // Checks on the word follow the reading-start check.
                return false;
            }

            // 単語に特殊な文字が入力されている場合
            if (TS_500PC.SoundLogic.CCommonLogic.ContainSpecialChar(textWord.Text, ref spstring)) {
                // Special characters found in the word are named in the message.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordSpecialCharError, spstring, this.Text);
                // Rejected before the full-width check runs.
                return false;
            }

            // 単語に全角以外の文字が入力されている場合
            if (!TS_500PC.SoundLogic.CCommonLogic.IsFullChar(textWord.Text)) {
                // The word must consist of full-width characters only, as judged by IsFullChar.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordTextError, this.Text);
                // Rejected; the full-width space check below does not run.
                return false;
            }

            // 単語文字に全角スペースが含まれている場合
            if (textWord.Text.Contains('　')) {
                // A full-width space inside the word is rejected separately from the full-width
                // test.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordSpaceError, this.Text);
                // Rejected before any check on the reading's format.
                return false;
            }

            // 読方が正しいフォーマットかチェック
            if (!TS_500PC.SoundLogic.CCommonLogic.IsPronunciation(textPronun.Text)) {

                // Format check delegated to IsPronunciation before the block rules below.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextError, this.Text);
                // Rejected; the block-count check does not run.
                return false;
            }

            // 読み方の区切りが１０個を超えている場合
            string[] temparry = textPronun.Text.Split('/');
            // Example: "ア/イ/ウ" splits into 3 blocks and passes; 10 slashes give 11 blocks and
            // fail.
            if (temparry.Count() > WordBlockMax) {
                // Reported before the trailing-slash and empty-block checks.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextBlockError, this.Text);
                // Rejected before the trailing-slash check.
                return false;
            }

            //　読み方の最後が、"/"で終了している場合
            if (textPronun.Text[textPronun.Text.Length - 1].Equals('/')) {
                // A trailing '/' would leave an empty last block after Split.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextEndError, this.Text);
                // Rejected; the empty-block check does not run.
                return false;
            }

            // 読み方に区切り中の文字が入力されていない場合
            if (textPronun.Text.Contains("//")) {
                // "//" would leave an empty block in the middle.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextEmptyBlockError, this.Text);
                // Rejected before the per-block accent checks.
                return false;
            }

            // Per-block accent rules, applied to the pieces from the earlier Split.
            foreach (string temp in temparry) {
                // アクセントが２つ以上付けられてる場合
                if (temp.Count(x => x.Equals('^')) > WordBlockAccentMax) {
                    // Example: the block "ア^イ^ウ" has 2 accent marks, which exceeds
                    // WordBlockAccentMax.
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextAccentError, this.Text);
                    // Rejected at the first block that breaks the accent limit.
                    return false;
                }

                // Guards the index below against an empty block.
                if (temp.Length > 0) {
                    // 区切りの中の一番最初にアクセント記号のみが付けられてる場合
                    if (temp[0].Equals('^')) {
                        // Example: in "ア/^イ" the second block "^イ" starts with an accent and is
                        // rejected.
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextBlockTopError, this.Text);
                        // Rejected at the first block that starts with an accent.
                        return false;
                    }
                }
            }

            // Every check passed.
            return true;
        }

        /// <summary>
        /// 各種設定を再生中に利用出来ないように設定
        /// </summary>
        private void SetControlNonActive()
        {
            // The play button becomes a stop toggle, so it stays enabled while playing.
            btnPlay.BackgroundImage = Resources.TS500メッセージ編集_音声操作_停止;
            // Save, delete and close are locked while sound plays.
            btnSave.Enabled = false;
            // Delete is locked as well; SetControlActive decides whether it comes back.
            btnDelete.Enabled = false;
            // Close is locked during playback.
            btnReturn.Enabled = false;
            // Label follows the button's stop image.
            labPlay.Text = "停止";
            // Inputs and grid are locked so the list and selection cannot change during playback.
            textPronun.Enabled = false;
            // The word cannot be edited during playback.
            textWord.Enabled = false;
            // The part of speech cannot be changed during playback.
            cmbPart.Enabled = false;
            // Locking the grid also keeps the selection from changing.
            dgvWord.Enabled = false;
        }

        /// <summary>
        /// 各種設定を再生終了後に利用出来るように設定
        /// </summary>
        private void SetControlActive()
        {
            // Restores the play image; reached from timSound_Tick once playback has ended.
            btnPlay.BackgroundImage = Resources.TS500メッセージ編集_音声操作_再生;
            // Save comes back unconditionally.
            btnSave.Enabled = true;
            // Delete comes back only when exactly one selected row maps to a real entry; the blank
            // row has index equal to Count, so it stays disabled.
            if (dgvWord.SelectedRows.Count == 1 && dgvWord.SelectedRows[0].Index < DicLogic.WordList.Count) {
                // A real entry is selected, so it can be deleted.
                btnDelete.Enabled = true;
            }
            // Close comes back after playback.
            btnReturn.Enabled = true;
            // Label returns to play.
            labPlay.Text = "再生";
            // Inputs are unlocked; the accent and separator buttons are left as they were.
            textPronun.Enabled = true;
            // The word can be edited again.
            textWord.Enabled = true;
            // The part of speech can be changed again.
            cmbPart.Enabled = true;
            // The grid is unlocked, so the selection can change again.
            dgvWord.Enabled = true;
        }

        #endregion

        #region イベントプロシージャ

        /// <summary>
        /// 戻るボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// テーブルの選択カレント変更イベント
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void dgvWord_SelectionChanged(object sender, EventArgs e)
        {
            // 行選択されていなければ、選択状態にする
            if (dgvWord.SelectedRows.Count == 0 && dgvWord.CurrentCell != null) {
                // Forces the current cell's row to be selected so the lookup below sees exactly
                // one row.
                dgvWord.Rows[dgvWord.CurrentCell.RowIndex].Selected = true;

            }

            // 行が選択されていれば、登録内容を入力エリアに表示する。
            if (dgvWord.SelectedRows.Count == 1) {
                // Grid row index equals list index because every fill follows WordList order.
                int index = dgvWord.SelectedRows[0].Index;
                // Indexes below Count are stored entries; the blank row fails this test and falls
                // through to clearing.
                if (index < DicLogic.WordList.Count) {
                    // Shows the same one-based number as the grid.
                    textNumber.Text = (index + 1).ToString();
                    // Inputs are filled from the stored entry, not from the grid cells.
                    textWord.Text = DicLogic.WordList[index].Word;
                    // The stored reading goes into the reading box.
                    textPronun.Text = DicLogic.WordList[index].Pronunciation;
                    // Selects the stored part-of-speech string among the combo box items.
                    cmbPart.SelectedItem = DicLogic.WordList[index].Part;
                    // A stored entry is selected, so it can be deleted.
                    btnDelete.Enabled = true;
                    // Skips the clearing below.
                    return;
                }
            }

            // Blank row or no selection: inputs are cleared for a new entry and the part goes back
            // to the first item.
            textNumber.Text = "";
            // The word box is emptied.
            textWord.Text = "";
            // The reading box is emptied.
            textPronun.Text = "";
            // The part goes back to item 0.
            cmbPart.SelectedIndex = 0;
            // Nothing stored is selected, so delete is disabled.
            btnDelete.Enabled = false;
            // Accent and separator buttons are also disabled here.
            btnAccent.Enabled = false;
            // Separator button is disabled like the accent button.
            btnSyll.Enabled = false;
        }

        /// <summary>
        /// 　読みの入力ボックスにフォーカスが入った場合
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void textPronun_Enter(object sender, EventArgs e)
        {
            // 読みの入力文字数が２９文字未満の場合
            if (textPronun.Text.Length < 29) {

                // The limit 29 matches MaxLength. Each button inserts one character through Text,
                // which MaxLength does not limit, so they are offered only below 29 characters.
                btnAccent.Enabled = true;
                // Separator follows the same rule as accent.
                btnSyll.Enabled = true;
                // Skips the disabling below.
                return;
            }

            // データ入力文字数が規定文字数以上
            btnAccent.Enabled = false;
            // At 29 or more characters neither button is offered.
            btnSyll.Enabled = false;
        }

        /// <summary>
        /// 読みの入力ボックスからフォーカスがはずれた場合
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void textPronun_Leave(object sender, EventArgs e)
        {
            // アクセントボタンと区切りボタンが使えない状態にする
            if (!btnAccent.Focused && !btnSyll.Focused) {
                // They stay enabled when focus moved onto one of them, so that button's click can
                // still run.
                btnAccent.Enabled = false;
                // Separator is disabled together with accent.
                btnSyll.Enabled = false;
            }
        }

        /// <summary>
        /// 読みの入力ボックスの内容変更イベント
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void textPronun_TextChanged(object sender, EventArgs e)
        {
            // ２９文字以上入力されている場合
            if (textPronun.Text.Length >= 29) {

                // Also runs after a button insert; for example, inserting at 28 characters makes
                // 29 and disables both.
                btnAccent.Enabled = false;
                // Separator follows accent.
                btnSyll.Enabled = false;
            }
            else if (textPronun.Focused) {

                // Re-enabled only while the box has focus, so text set by SelectionChanged does
                // not enable them.
                btnAccent.Enabled = true;
                // Separator follows accent.
                btnSyll.Enabled = true;
            }
        }

        /// <summary>
        /// アクセントボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnAccent_Click(object sender, EventArgs e)
        {
            // アクセント位置カーソル挿入位置確保
            int nStart = textPronun.SelectionStart;

            // "^"マークをカーソルの入力位置に挿入する。
            textPronun.Text = textPronun.Text.Insert(textPronun.SelectionStart, "^");

            // テキストエリアにフォーカスをあてる
            textPronun.Focus();

            // アクセント位置カーソルを"^"マーク手前に配置
            textPronun.SelectionStart = nStart + 1;
            // Setting Text resets the caret, so the saved position is used: "アイウ" with the caret
            // at 1 becomes "ア^イウ" with the caret at 2, just after the mark.
            textPronun.SelectionLength = 0;
        }

        /// <summary>
        /// 区切りボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnSyll_Click(object sender, EventArgs e)
        {
            // アクセント位置カーソル挿入位置確保
            int nStart = textPronun.SelectionStart;

            // "/"マークをカーソルの入力位置に挿入する。
            textPronun.Text = textPronun.Text.Insert(textPronun.SelectionStart, "/");

            // テキストエリアにフォーカスをあてる
            textPronun.Focus();

            // アクセント位置カーソルを"/"マーク手前に配置
            textPronun.SelectionStart = nStart + 1;
            // Same caret handling as the accent button: the caret lands right after the inserted
            // '/'.
            textPronun.SelectionLength = 0;
        }

        /// <summary>
        /// 登録ボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Row index captured before the list is rebuilt.
            int index;

            // 行がクリックされていない場合
            if (dgvWord.SelectedRows.Count == 0) {
                // A row must be selected, either an entry to overwrite or the blank row for a new
                // word.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_NotSelected, this.Text);
                // Nothing is saved without a selection.
                return;
            }

            // 入力内容のチェック
            if (CheckInputText()) {
                // Row index of the selection, used for the blank-row test and the overwrite.
                index = dgvWord.SelectedRows[0].Index;

                // Word text captured once for the lookup and the update.
                string strWord = textWord.Text;

                // 同じ単語があった場合
                if (DicLogic.ExsitSameWord(strWord)) {
                    // 同じ単語の場合は、上書きするかどうかを問い合わせる
                    if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_ExistSameWord, strWord, this.Text) == DialogResult.Yes) {
                        // An existing word is updated by word, whichever row is selected.
                        DicLogic.UpdateWord(strWord, textPronun.Text, cmbPart.SelectedItem.ToString());
                        // Marks the dictionary as changed.
                        Updated = true;

                        // Rebuild without sorting; the updated entry stays at its list position.
                        ShowWordList(DicLogic.WordList);

                        // 登録した単語の行にカーソルを合わせる
                        index = DicLogic.WordList.IndexOf(DicLogic.WordList.FirstOrDefault(x => x.Word.Equals(strWord)));
                        // FirstOrDefault gives null when no entry matches, so IndexOf returns -1
                        // and the last row is used instead.
                        if (index < 0) {
                            // Fallback to the last row.
                            index = dgvWord.Rows.Count - 1;
                        }

                        // Selects the updated entry's row.
                        dgvWord.Rows[index].Selected = true;
                        // Scrolls so that row is at the top.
                        dgvWord.FirstDisplayedScrollingRowIndex = index;
                        // Done with the same-word path.
                        return;
                    }

                    // Declining the overwrite changes nothing.
                    return;
                }

                // 単語がなくて、選択行が空白行だったら
                if (dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.WORD].Value == null
                    && dgvWord.Rows[index].Cells[(int)frmDictionary.WordList.PRONUM].Value == null) {
                    // 新規登録
                    DicLogic.AddWord(strWord, textPronun.Text, cmbPart.SelectedItem.ToString());
                    // Both cells are null only on the blank row, because every stored entry has
                    // its cells filled by ShowWordList.
                    Updated = true;

                    // The rebuild then selects the last row.
                    ShowWordList(DicLogic.WordList);
                }
                else  {
                    // A different stored row is selected and the word is new, so overwriting asks
                    // for confirmation.
                    if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_OverWrite, this.Text) == DialogResult.Yes) {

                        // The entry at the selected list position is replaced with the new word,
                        // reading and part.
                        DicLogic.UpdateWord(dgvWord.SelectedRows[0].Index, strWord, textPronun.Text, cmbPart.SelectedItem.ToString());
                        // Marks the dictionary as changed.
                        Updated = true;

                        // Rebuild in the current list order.
                        ShowWordList(DicLogic.WordList);

                        // Reselects the same position, which now holds the replaced entry.
                        dgvWord.Rows[index].Selected = true;
                        // Scrolls so that row is at the top.
                        dgvWord.FirstDisplayedScrollingRowIndex = index;
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 削除するかどうかを問い合わせる
            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_Delete, this.Text) == DialogResult.Yes) {

                // Delete is enabled only while a stored entry is selected, so this index is within
                // WordList.
                int nCellIndex = dgvWord.SelectedRows[0].Index;

                // Removes the entry at the selected list position.
                DicLogic.DeleteWord(nCellIndex);
                // Marks the dictionary as changed.
                Updated = true;

                // The rebuilt grid has one entry fewer, so the row then selected at the same index
                // holds the next entry or the blank row.
                ShowWordList(DicLogic.WordList);

                // 削除した単語の行にカーソルを合わせる
                dgvWord.Rows[nCellIndex].Selected = true;

            }
        }

        /// <summary>
        /// 再生ボタンのクリック
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // 再生中でない場合
            if (!Player.Playing) {

                // Validation runs before synthesis; on failure nothing plays, but the timer still
                // starts.
                if (CheckInputText()) {
                    // Builds phoneme markup with the reading and the part name in brackets as ph
                    // and the word as element text, for example ph="ア^イ[普通名詞]".
                    if (!string.IsNullOrEmpty(textPronun.Text)) {

                        // 音声作成文字列
                        string vtmlString = "<vtml_phoneme alphabet=\"x-pentax\" ph=\"" + textPronun.Text + "[" + cmbPart.Items[cmbPart.SelectedIndex].ToString() + "]\">" + textWord.Text + "</vtml_phoneme>";

                        // 音声データをファイルへ出力（一時ファイルに出力）
                        if (!VCLogic.CreateVoiceToRawFile(vtmlString, TS_500PC.SoundLogic.CDefines.TempVoiceFile, Format)) {
                            // Synthesis failure shows the logic's error text; controls stay
                            // active.
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, VCLogic.ErrorMessage, this.Text);
                        }
                        else  {
                            // The player loads the temporary file first, then plays it; either
                            // failure shows the player's error text.
                            if (!Player.SetData()) {
                                // 音声出力の準備に失敗した場合はエラーメッセージ表示
                                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundDataSetError, Player.ErrorMessage, this.Text);
                            }
                            else if (!Player.Play()) {
                                // 音声出力に失敗した場合はエラーメッセージ表示
                                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundPlayError, Player.ErrorMessage, this.Text);
                            }

                            // 再生中に他の機能を使えないようにする
                            SetControlNonActive();
                        }
                    }
                }

                // Started on every click made while not playing. The first tick sees Playing false
                // after any failure or after a short sound and restores the controls.
                timSound.Start();
            }
            else  {
                // 再生中の場合は停止する
                Player.Stop();
            }
        }

        /// <summary>
        /// Polls playback; when it has ended, stops the player, stops polling and unlocks the
        /// controls. The stop button path ends up here too.
        /// </summary>
        private void timSound_Tick(object sender, EventArgs e)
        {
            // Nothing happens while sound is still playing.
            if (!Player.Playing) {
                // The player is stopped once playback has ended.
                this.Player.Stop();
                // Polling stops until the next play click.
                timSound.Stop();
                // Unlocks the controls locked by SetControlNonActive.
                SetControlActive();
            }
        }

        /// <summary>
        /// データグリッドカラム名のクリックイベント
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void dgvWord_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the reading header sorts, with the same keys as the initial load, so list order
            // and row order stay aligned.
            if (e.ColumnIndex == (int)frmDictionary.WordList.PRONUM) {
                // 読み方で並び替え
                DicLogic.WordList = DicLogic.WordList.OrderBy(x => x.Pronunciation).ThenBy(x => x.Word).ToList();

                // 辞書の内容を再表示
                ShowWordList(DicLogic.WordList);
            }
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void frmDictionary_Load(object sender, EventArgs e)
        {
            // 最終行の単語を選択
            dgvWord.Rows[dgvWord.RowCount - 1].Selected = true;
        }

        /// <summary>
        /// ダイアログの終了時にファイル出力
        /// </summary>
        /// <param name="sender">コントロールハンドル</param>
        /// <param name="e">ﾏｳｽｲﾍﾞﾝﾄﾊﾝﾄﾞﾗに渡されるｲﾍﾞﾝﾄ データ</param>
        private void frmDictionary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 再生中の場合は停止
            if (Player.Playing) {
                Player.Stop();
            }

            // 書き込みに失敗した場合は処理を中止
            if (!DicLogic.WriteDictionaryFile(TS_500PC.SoundLogic.CDefines.DictionaryFile)) {
                return;
            }
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that owns timSound.
            if (disposing && (components != null)) {
                // Disposes every component registered with the container.
                components.Dispose();
            }
            // Always called so the form itself is disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, single-select, full-row and adds no rows itself,
        /// so all rows come from ShowWordList. cmbPart lists 18 parts, and item 0 is the default
        /// chosen by the constructor and SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDictionary));
            this.labTitle = new System.Windows.Forms.Label();
            this.dgvWord = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPronum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReturn = new System.Windows.Forms.Button();
            this.textNumber = new System.Windows.Forms.TextBox();
            this.labNumber = new System.Windows.Forms.Label();
            this.labWord = new System.Windows.Forms.Label();
            this.labPronun = new System.Windows.Forms.Label();
            this.textWord = new System.Windows.Forms.TextBox();
            this.textPronun = new System.Windows.Forms.TextBox();
            this.btnAccent = new System.Windows.Forms.Button();
            this.btnSyll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpWord = new System.Windows.Forms.GroupBox();
            this.labPlay = new System.Windows.Forms.Label();
            this.labPart = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.Button();
            this.cmbPart = new System.Windows.Forms.ComboBox();
            this.timSound = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWord)).BeginInit();
            this.grpWord.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.labTitle.Location = new System.Drawing.Point(297, 9);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(54, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "辞書";
            // 
            // dgvWord
            // 
            this.dgvWord.AllowUserToAddRows = false;
            this.dgvWord.AllowUserToDeleteRows = false;
            this.dgvWord.AllowUserToResizeColumns = false;
            this.dgvWord.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colWord,
            this.colPronum});
            this.dgvWord.Location = new System.Drawing.Point(12, 33);
            this.dgvWord.MultiSelect = false;
            this.dgvWord.Name = "dgvWord";
            this.dgvWord.ReadOnly = true;
            this.dgvWord.RowHeadersVisible = false;
            this.dgvWord.RowTemplate.Height = 21;
            this.dgvWord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvWord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWord.Size = new System.Drawing.Size(359, 240);
            this.dgvWord.StandardTab = true;
            this.dgvWord.TabIndex = 0;
            this.dgvWord.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvWord_ColumnHeaderMouseClick);
            this.dgvWord.SelectionChanged += new System.EventHandler(this.dgvWord_SelectionChanged);
            // 
            // colNumber
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.colNumber.FillWeight = 30F;
            this.colNumber.HeaderText = "No";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colWord
            // 
            this.colWord.FillWeight = 155F;
            this.colWord.HeaderText = "単語";
            this.colWord.MaxInputLength = 29;
            this.colWord.Name = "colWord";
            this.colWord.ReadOnly = true;
            this.colWord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWord.Width = 155;
            // 
            // colPronum
            // 
            this.colPronum.FillWeight = 155F;
            this.colPronum.HeaderText = "読み方";
            this.colPronum.MaxInputLength = 29;
            this.colPronum.Name = "colPronum";
            this.colPronum.ReadOnly = true;
            this.colPronum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPronum.Width = 155;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(537, 290);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 4;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // textNumber
            // 
            this.textNumber.Location = new System.Drawing.Point(50, 18);
            this.textNumber.Name = "textNumber";
            this.textNumber.ReadOnly = true;
            this.textNumber.Size = new System.Drawing.Size(62, 19);
            this.textNumber.TabIndex = 0;
            // 
            // labNumber
            // 
            this.labNumber.AutoSize = true;
            this.labNumber.Location = new System.Drawing.Point(9, 21);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(25, 12);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "No：";
            // 
            // labWord
            // 
            this.labWord.AutoSize = true;
            this.labWord.Location = new System.Drawing.Point(9, 46);
            this.labWord.Name = "labWord";
            this.labWord.Size = new System.Drawing.Size(35, 12);
            this.labWord.TabIndex = 0;
            this.labWord.Text = "単語：";
            // 
            // labPronun
            // 
            this.labPronun.AutoSize = true;
            this.labPronun.Location = new System.Drawing.Point(10, 71);
            this.labPronun.Name = "labPronun";
            this.labPronun.Size = new System.Drawing.Size(34, 12);
            this.labPronun.TabIndex = 0;
            this.labPronun.Text = "読み：";
            // 
            // textWord
            // 
            this.textWord.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.textWord.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textWord.Location = new System.Drawing.Point(50, 43);
            this.textWord.MaxLength = 29;
            this.textWord.Name = "textWord";
            this.textWord.Size = new System.Drawing.Size(200, 19);
            this.textWord.TabIndex = 1;
            // 
            // textPronun
            // 
            this.textPronun.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.textPronun.Location = new System.Drawing.Point(50, 68);
            this.textPronun.MaxLength = 29;
            this.textPronun.Name = "textPronun";
            this.textPronun.Size = new System.Drawing.Size(200, 19);
            this.textPronun.TabIndex = 2;
            this.textPronun.TextChanged += new System.EventHandler(this.textPronun_TextChanged);
            this.textPronun.Enter += new System.EventHandler(this.textPronun_Enter);
            this.textPronun.Leave += new System.EventHandler(this.textPronun_Leave);
            // 
            // btnAccent
            // 
            this.btnAccent.Enabled = false;
            this.btnAccent.Location = new System.Drawing.Point(120, 93);
            this.btnAccent.Name = "btnAccent";
            this.btnAccent.Size = new System.Drawing.Size(60, 23);
            this.btnAccent.TabIndex = 3;
            this.btnAccent.TabStop = false;
            this.btnAccent.Text = "アクセント";
            this.btnAccent.UseVisualStyleBackColor = true;
            this.btnAccent.Click += new System.EventHandler(this.btnAccent_Click);
            // 
            // btnSyll
            // 
            this.btnSyll.Enabled = false;
            this.btnSyll.Location = new System.Drawing.Point(192, 93);
            this.btnSyll.Name = "btnSyll";
            this.btnSyll.Size = new System.Drawing.Size(60, 23);
            this.btnSyll.TabIndex = 4;
            this.btnSyll.TabStop = false;
            this.btnSyll.Text = "区切り";
            this.btnSyll.UseVisualStyleBackColor = true;
            this.btnSyll.Click += new System.EventHandler(this.btnSyll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(427, 250);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(508, 250);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpWord
            // 
            this.grpWord.Controls.Add(this.labPlay);
            this.grpWord.Controls.Add(this.labPart);
            this.grpWord.Controls.Add(this.btnPlay);
            this.grpWord.Controls.Add(this.cmbPart);
            this.grpWord.Controls.Add(this.textWord);
            this.grpWord.Controls.Add(this.textNumber);
            this.grpWord.Controls.Add(this.labNumber);
            this.grpWord.Controls.Add(this.btnSyll);
            this.grpWord.Controls.Add(this.labWord);
            this.grpWord.Controls.Add(this.btnAccent);
            this.grpWord.Controls.Add(this.labPronun);
            this.grpWord.Controls.Add(this.textPronun);
            this.grpWord.Location = new System.Drawing.Point(377, 32);
            this.grpWord.Name = "grpWord";
            this.grpWord.Size = new System.Drawing.Size(260, 212);
            this.grpWord.TabIndex = 1;
            this.grpWord.TabStop = false;
            this.grpWord.Text = "編集";
            // 
            // labPlay
            // 
            this.labPlay.AutoSize = true;
            this.labPlay.Location = new System.Drawing.Point(116, 191);
            this.labPlay.Name = "labPlay";
            this.labPlay.Size = new System.Drawing.Size(29, 12);
            this.labPlay.TabIndex = 0;
            this.labPlay.Text = "再生";
            // 
            // labPart
            // 
            this.labPart.AutoSize = true;
            this.labPart.Location = new System.Drawing.Point(10, 125);
            this.labPart.Name = "labPart";
            this.labPart.Size = new System.Drawing.Size(35, 12);
            this.labPart.TabIndex = 0;
            this.labPart.Text = "品詞：";
            // 
            // btnPlay
            // 
            this.btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集_音声操作_再生;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Location = new System.Drawing.Point(109, 148);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.TabIndex = 6;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // cmbPart
            // 
            this.cmbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPart.FormattingEnabled = true;
            this.cmbPart.Items.AddRange(new object[] {
            "普通名詞",
            "姓",
            "名前",
            "地名",
            "企業名",
            "その他の固有名詞",
            "代名詞",
            "動詞",
            "形容詞",
            "形容動詞",
            "副詞",
            "記号",
            "連体詞",
            "接続詞",
            "接頭語",
            "接尾語",
            "感動詞",
            "助詞"});
            this.cmbPart.Location = new System.Drawing.Point(50, 122);
            this.cmbPart.Name = "cmbPart";
            this.cmbPart.Size = new System.Drawing.Size(121, 20);
            this.cmbPart.TabIndex = 5;
            // 
            // timSound
            // 
            this.timSound.Tick += new System.EventHandler(this.timSound_Tick);
            // 
            // frmDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(649, 332);
            this.Controls.Add(this.grpWord);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.dgvWord);
            this.Controls.Add(this.labTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "辞書";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDictionary_FormClosing);
            this.Load += new System.EventHandler(this.frmDictionary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWord)).EndInit();
            this.grpWord.ResumeLayout(false);
            this.grpWord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
