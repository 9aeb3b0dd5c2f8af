/*
 * Shows the app's modal message boxes, chosen by a DialogMessage key, and writes some of them to
 * the text log through ProgramBase.WriteTextLog first. Callers pass a key to ShowMessageDialog;
 * the one-argument overload forwards to the two-argument one, which handles keys with fixed
 * wording. Any key the two-argument switch does not match goes to the three-argument overload with
 * an empty detail string. The three-argument overload handles keys that embed or log a
 * caller-supplied string, and the four-argument overload handles only the file-length import error
 * with two values. The class keeps no state, and in every case that logs, the log entry is written
 * before the box opens.
 */
using System;
using System.Windows.Forms;
using TS_500PC.Base;

namespace SoundApp.SoundLogic
{
    /// <summary>メッセージボックスをクラス化</summary>
    public static class CMessageDialog
    {
        /// <summary>表示メッセージリスト</summary>
        #region "表示メッセージリスト"
        public enum DialogMessage : int
        {
            /// <summary>想定外の例外発生</summary>
            Exception,
            /// <summary>設定読み込みエラーによる初期化</summary>
            RebootDueToConfigCorruption,
            /// <summary>メッセージ設定読み込みエラー</summary>
            ChannelSettingReadError,
            /// <summary>メッセージ設定書き込みエラー</summary>
            ChannelSettingWriteError,
            /// <summary>音声情報読み込みエラー</summary>
            SoundDataSetError,
            /// <summary>音声情報再生エラー</summary>
            SoundPlayError,
            /// <summary>メッセージ名入力チェックエラー</summary>
            MessageNameTextInputError,
            /// <summary>録音エラー</summary>
            Record_SoundRecordError,
            /// <summary>録音停止エラー</summary>
            Record_RecordStopError,
            /// <summary>録音モニターエラー</summary>
            Record_RecordMonitorError,
            /// <summary>録音最大時間超過エラー</summary>
            Record_MaxLengthError,
            /// <summary>音声合成設定読み込みエラー</summary>
            VoiceCreate_VoiceCreateSettingReadError,
            /// <summary>音声合成設定書き込みエラー</summary>
            VoiceCreate_VoiceCreateSettingWriteError,
            /// <summary>音声合成ライブラリ読み込みエラー</summary>
            VoiceCreate_HoyaLibraryReadError,
            /// <summary>合成音文章入力エラー</summary>
            VoiceCreate_InputTextError,
            /// <summary>合成音文章入力文字エラー</summary>
            VoiceCreate_InputTextSpecialCharError,
            /// <summary>合成音文章入力文字超過エラー</summary>
            VoiceCreate_InputTextCharNumOverError,
            /// <summary>合成音文章未入力アラート</summary>
            VoiceCreate_TextNullError,
            /// <summary>辞書ファイル読み込みエラー</summary>
            VoiceCreate_DictionaryFileReadError,
            /// <summary>辞書ファイル書き込みエラー</summary>
            VoiceCreate_DictionaryFileWriteError,
            /// <summary>音声合成エラー</summary>
            VoiceCreate_VoiceCreateError,
            /// <summary>合成音文章保存時タイトル入力エラー</summary>
            VoiceCreate_SentenceTitleInputError,
            /// <summary>合成音文章保存件数上限案内</summary>
            VoiceCreate_SentenceMax,
            /// <summary>文章一覧保存完了メッセージ</summary>
            VoiceCreate_SentenceSave,
            /// <summary>文章一覧選択変更通知</summary>
            VoiceCreate_SentenceChange,
            /// <summary>最大時間超過による音声作成エラー</summary>
            VoiceCreate_MaxLengthError,
            /// <summary>発音できない文章のため音声を作成できなかった</summary>
            VoiceCreate_NoVoiceError,
            /// <summary>音声合成設定初期化の確認</summary>
            VoiceCreateSetting_Init,
            /// <summary>文章入力一覧で「文章を選択してください」警告</summary>
            SentenceSelect_NotSelected,
            /// <summary>文章タイトル設定ファイル読み込みエラー</summary>
            SentenceSelect_SentenceFileReadError,
            /// <summary>単語未入力アラート</summary>
            Dictionary_InputWordNullError,
            /// <summary>単語入力エラー</summary>
            Dictionary_InputWordTextError,
            /// <summary>単語入力文字エラー</summary>
            Dictionary_InputWordSpecialCharError,
            /// <summary>単語入力空白エラー</summary>
            Dictionary_InputWordSpaceError,
            /// <summary>読み方未入力アラート</summary>
            Dictionary_InputPronunNullError,
            /// <summary>読み方入力エラー</summary>
            Dictionary_InputPronunTextError,
            /// <summary>読み方入力ブロックエラー</summary>
            Dictionary_InputPronunTextBlockError,
            /// <summary>読み方入力末尾エラー</summary>
            Dictionary_InputPronunTextEndError,
            /// <summary>読み方ブロック連続ブロック入力エラー</summary>
            Dictionary_InputPronunTextEmptyBlockError,
            /// <summary>読み方アクセント入力エラー</summary>
            Dictionary_InputPronunTextAccentError,
            /// <summary>読み方先頭エラー</summary>
            Dictionary_InputPronunTextTopError,
            /// <summary>読み方ブロック直後位置エラー</summary>
            Dictionary_InputPronunTextBlockTopError,
            /// <summary>同語確認ダイアログ</summary>
            Dictionary_ExistSameWord,
            /// <summary>上書き確認ダイアログ</summary>
            Dictionary_OverWrite,
            /// <summary>辞書リスト未選択アラート</summary>
            Dictionary_NotSelected,
            /// <summary>単語削除確認ダイアログ</summary>
            Dictionary_Delete,
            /// <summary>音声取込み停止</summary>
            SoundImport_ConvertCancel,
            /// <summary>wavファイルフォーマット違い</summary>
            SoundImport_WaveFileFormatError,
            /// <summary>wavファイル超過</summary>
            SoundImport_WaveFileLengthError,
            /// <summary>音声上書き確認メッセージ</summary>
            OverwriteChannel_SoundFileExist,
            /// <summary>スケジュール使用中による上書き確認メッセージ</summary>
            OverwriteChannel_ChannelUsed,
            /// <summary>音声上書き確認メッセージ</summary>
            OverwriteChannel_SoundFileExistAndChannelUsed,
            /// <summary>音声削除確認メッセージ</summary>
            DeleteChannel_SoundFileExist,
            /// <summary>スケジュール使用中による削除確認メッセージ</summary>
            DeleteChannel_ChannelUsed,
            /// <summary>メッセージリスト未選択</summary>
            DeleteChannel_NotSelected,
            /// <summary>アプリケーション終了確認ダイアログ</summary>
            EndApplication,
            /// <summary>挿入位置不正タグ削除通知</summary>
            IllegalPositionTagDelete,
            /// <summary>挿入位置不正タグ通知</summary>
            IllegalPositionTag,
            /// <summary>防災設定の【防災案内録音方法】が「PC」でない場合</summary>
            BosaiConnect_BosaiGuideRecordTS,
            /// <summary>本体を操作中の場合</summary>
            BosaiConnect_MachineOperating,
            /// <summary>他のユーザーが操作中の場合</summary>
            BosaiConnect_MachineOperatingLAN,
            /// <summary>本体が緊急案内を操作中の場合</summary>
            BosaiConnect_EmergencyOperating,
            /// <summary>シーケンスが正常終了した場合</summary>
            BosaiConnect_OperateSuccess,
            /// <summary>途中の処理が失敗した場合</summary>
            BosaiConnect_OperateError,
            /// <summary>タイムアウトした場合</summary>
            BosaiConnect_TimeOut,
            /// <summary>注意（防災・緊急案内メニュー表示）</summary>
            BosaiConnect_Caution,
            /// <summary>例外エラー</summary>
            BosaiConnect_Error,
            /// <summary>新規メッセージを本体装置へ書き込みしてよいか確認する。</summary>
            BosaiConnect_NewMessageSendConfirm,
            /// <summary>本体装置へ登録する際、応答にセットするか確認する。</summary>
            BosaiConnect_ResponseOnConfirm,
            /// <summary>本体装置へ登録する際、応答にセットするか確認する。(緊急応答時)</summary>
            BosaiConnect_ResponseOnEmerOffConfirm,
            /// <summary>新規メッセージに音声を割付けてよいか確認する。</summary>
            BosaiMessage_NewMessageCreate,
            /// <summary>新規メッセージに音声が割付けられている状態で、音声を割付けてよいか確認する。</summary>
            BosaiMessage_NewMessageOverWrite,
        }
        #endregion

        #region "メッセージメソッド"

        #region "パラメータ無しメッセージボックス(タイトル無し)"
        /// <summary>
        /// Entry point for keys that need no extra text: it supplies an empty title and lets the
        /// two-argument overload choose the box, so a key handled only by the three-argument
        /// overload still arrives there with an empty detail string.
        /// </summary>
        public static DialogResult ShowMessageDialog(DialogMessage message)
        {
            return ShowMessageDialog(message, string.Empty);
        }
        #endregion

        #region "パラメータ無しメッセージボックス"
        /// <summary>
        /// Resolves keys whose wording is fixed. Each case shows one modal box and returns the
        /// button pressed, and a few cases first write the same sentence to the text log. Keys not
        /// listed here fall to the default branch below and still get a box.
        /// </summary>
        public static DialogResult ShowMessageDialog(DialogMessage message, string title)
        {

            // Three keys appear both in this switch and in the three-argument one:
            // Record_MaxLengthError, VoiceCreate_InputTextSpecialCharError and
            // VoiceCreate_MaxLengthError. Because this switch runs first, a caller using this
            // overload always gets the fixed wording. Only a direct three-argument call shows the
            // caller's value, such as the allowed recording time.
            switch (message)
            {
                #region "メッセージ設定画面"

                // メッセージ名テキストボックス入力チェックエラー
                case DialogMessage.MessageNameTextInputError:
                    // OK-only box: with a single OK button, closing it with Esc also yields
                    // DialogResult.OK, so callers need not inspect the result.
                    return MessageBox.Show(
                        "メッセージ名に使用できない文字が含まれています。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "録音音量コントロール"

                // 録音時間超過エラー
                case DialogMessage.Record_MaxLengthError:
                    // The log entry is written before the modal box opens, so it is recorded even
                    // while the user leaves the box open. Every log call in this overload passes
                    // 0x100 as the second argument. The device and file failures in the
                    // three-argument overload pass 0x1000 instead.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "1チャネル当りの録音長を超えたため、録音を停止しました。");

                    // The box text and the logged text are the same sentence, so a log line can be
                    // matched to what the user was shown.
                    return MessageBox.Show(
                        "1チャネル当りの録音長を超えたため、録音を停止しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "音声合成画面"

                // 入力文字に漢字、かな以外が含まれていた
                case DialogMessage.VoiceCreate_InputTextError:
                    // This input check uses the Stop icon, while the other input checks in this
                    // overload use Warning. Only the icon differs, and the result is still OK.
                    return MessageBox.Show(
                        "文章の入力が正しくありません。\r\n" +
                        "使用できる文字は、全角文字のみです。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 入力文章に使用できない文字が含まれていた
                case DialogMessage.VoiceCreate_InputTextSpecialCharError:
                    // This is the fixed-wording form of the key. The three-argument overload has a
                    // second form that names the offending text, but this overload never reaches
                    // it. Only the box is shown here: nothing is logged and no text is changed.
                    return MessageBox.Show(
                        "文章の入力に使用できない文字が含まれています。\r\n" +
                        "使用できない文字は「？」で置き換えて貼り付けられます。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 文章入力テキストボックスが空白であった場合
                case DialogMessage.VoiceCreate_TextNullError:
                    // Empty-input notice with no log entry. Like the other pure input checks in
                    // this overload, it adds nothing to the log from here.
                    return MessageBox.Show(
                        "文章が入力されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 合成音文章保存入力エラー
                case DialogMessage.VoiceCreate_SentenceTitleInputError:
                    // Offers only OK, so the result carries no decision, and the caller's own code
                    // decides what happens to the rejected title.
                    return MessageBox.Show(
                        "文章タイトルに使用できない文字が含まれています。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 合成音文章保存件数限界&&未保存→保存時エラー
                case DialogMessage.VoiceCreate_SentenceMax:
                    // The limit of 100 appears only in the text. This method counts nothing, so if
                    // the stored limit changes elsewhere, this wording has to change with it.
                    return MessageBox.Show(
                        "文章が既に100件保存されています。\r\n" +
                        "上書きする文章を選択してください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);


                // 合成音文章保存完了
                case DialogMessage.VoiceCreate_SentenceSave:
                    // Success notice with the Information icon and no log entry. It is one of the
                    // few keys here that reports a completed action rather than a problem.
                    return MessageBox.Show(
                        "文章を保存しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);


                // 文章入力変更通知
                case DialogMessage.VoiceCreate_SentenceChange:
                    // Discard confirmation: Yes means the typed sentence may be dropped. Button2
                    // is the default, so Enter answers No and keeps the input. A YesNo box has no
                    // usable close button or Esc, so the user must pick one of the two answers.
                    return MessageBox.Show(
                        "入力された文章の音声は割付られていません。\r\n" +
                        "文章入力を破棄してもよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);


                // 最大録音可能時間を超えているため分割を促す
                case DialogMessage.VoiceCreate_MaxLengthError:
                    // Logged and shown with identical text, so this synthesis length failure can
                    // be traced in the log. The three-argument form of this key adds the allowed
                    // time, but it is not reached from here.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "1チャネル当りの録音長を超えたため、合成音を作成できませんでした。");

                    return MessageBox.Show(
                        "1チャネル当りの録音長を超えたため、合成音を作成できませんでした。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 発音できない文章のため音声を作成できなかった
                case DialogMessage.VoiceCreate_NoVoiceError:
                    // Synthesis produced no speech for the text. The warning is logged first and
                    // then shown, and the OK result carries no decision.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "発音できない文章のため、合成音を作成できませんでした。");

                    return MessageBox.Show(
                        "発音できない文章のため、合成音を作成できませんでした。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "音声合成設定画面"

                // 初期化ボタンクリック時の確認アラート
                case DialogMessage.VoiceCreateSetting_Init:
                    // Reset confirmation with No as the default button, so pressing Enter keeps
                    // the current settings. Only an explicit DialogResult.Yes should lead the
                    // caller to restore defaults.
                    return MessageBox.Show(
                        "設定を初期値に戻してよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "文章リスト登録ソフトフォーム"

                // 文章が選択されていない場合
                case DialogMessage.SentenceSelect_NotSelected:
                    return MessageBox.Show(
                        "文章が選択されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "ユーザ辞書登録フォーム"

                // 単語テキストボックス空白
                case DialogMessage.Dictionary_InputWordNullError:
                    // The dictionary input checks from here down to the overwrite prompt all use
                    // the Warning icon and OK only, and none of them is logged. They differ only
                    // in their text, which names the rule the word or reading broke.
                    return MessageBox.Show(
                        "単語が入力されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 単語テキストボックス入力チェックエラー
                case DialogMessage.Dictionary_InputWordTextError:
                    return MessageBox.Show(
                        "単語の入力が正しくありません。\r\n" +
                        "使用できる文字は、全角文字のみです。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 単語入力スペースエラー
                case DialogMessage.Dictionary_InputWordSpaceError:
                    return MessageBox.Show(
                        "単語の入力が正しくありません。\r\n" +
                        "スペースは使用できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス空白
                case DialogMessage.Dictionary_InputPronunNullError:
                    return MessageBox.Show(
                        "読み方が入力されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス入力チェックエラー
                case DialogMessage.Dictionary_InputPronunTextError:
                    // The pronunciation checks themselves happen outside this method; it only
                    // reports them. Together the texts state these rules: only full-width
                    // katakana, ^ and / are allowed; at most nine / per word; no / twice in a row
                    // or at the end; at most one ^ per block; and neither mark at the start, nor ^
                    // right after /.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "使用できる文字は、全角カタカナ、「^」、「/」のみです。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス 「/」入力エラー
                case DialogMessage.Dictionary_InputPronunTextBlockError:
                    // Example: a reading with ten / marks breaks the limit of nine stated here.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "「/」は1単語に9個までです。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス 「/」連続入力エラー
                case DialogMessage.Dictionary_InputPronunTextEmptyBlockError:
                    // Example: a reading containing // in the middle leaves an empty block between
                    // the two marks, which is what this message reports.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "「/」は連続して入力できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス 末端文字が「/」入力エラー
                case DialogMessage.Dictionary_InputPronunTextEndError:
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "「/」は末尾に入力できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス 区切りごとに「^」入力エラー
                case DialogMessage.Dictionary_InputPronunTextAccentError:
                    // Example: two ^ marks between the same pair of / marks break this rule, while
                    // one ^ in each of two blocks is allowed.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "「^」は区切りごとに1個までです。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス先頭「^」入力エラー
                case DialogMessage.Dictionary_InputPronunTextTopError:
                    // A reading whose first character is ^ or / is reported here. A / later in the
                    // reading is still allowed, subject to the other rules.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "先頭に「^」、「/」は使用できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 読み方テキストボックス直後に「^」入力エラー
                case DialogMessage.Dictionary_InputPronunTextBlockTopError:
                    // Example: the sequence /^ is reported here, because a block may not begin
                    // with the accent mark.
                    return MessageBox.Show(
                        "読み方の入力が正しくありません。\r\n" +
                        "「/」の直後に「^」は使用できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 上書き確認ダイアログ
                case DialogMessage.Dictionary_OverWrite:
                    // Overwrite confirmation for a dictionary word. It defaults to No, so Enter
                    // keeps the existing entry.
                    return MessageBox.Show(
                        "単語を上書きしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                // 辞書リスト未選択時
                case DialogMessage.Dictionary_NotSelected:
                    return MessageBox.Show(
                        "単語リストが選択されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                // 単語削除確認ダイアログ
                case DialogMessage.Dictionary_Delete:
                    // Delete confirmation, also defaulting to No. Only DialogResult.Yes should
                    // lead to removal.
                    return MessageBox.Show(
                        "単語を削除してよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "音声取込み機能"

                // 変換停止時
                case DialogMessage.SoundImport_ConvertCancel:
                    // Reports that a conversion was stopped and that the sound already assigned
                    // was removed. The removal happens elsewhere; this case only informs, with OK
                    // as the only answer.
                    return MessageBox.Show(
                        string.Format(
                        "変換を停止しました。\r\n" +
                        "割付けられていた音声は削除されました。"),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "メッセージ状態"
                //-----------------------------------------------------------------
                // "上書き時確認メッセージの表示（音声のみ使用）

                //選択されたメッセージに音声が割付られています。
                //上書きしてよろしいですか？
                //はい いいえ
                case DialogMessage.OverwriteChannel_SoundFileExist:
                    // The three overwrite keys cover three states: sound assigned, used by a
                    // schedule, or both at once. The caller picks the key by that state, and all
                    // three default to No, so Enter never overwrites.
                    return MessageBox.Show(
                        "選択されたメッセージには音声が割付られています。\r\n" +
                        "上書きしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "チャネル状態"
                //-----------------------------------------------------------------
                // "上書き時確認メッセージの表示（スケジュールで使用中のみ）
                //     
                //選択されたメッセージはスケジュールで使用されています。
                //上書きしてよろしいですか？
                //はい いいえ
                case DialogMessage.OverwriteChannel_ChannelUsed:
                    // Same buttons and default as the sound-only case. Only the reason in the text
                    // differs, so callers can treat the three results alike.
                    return MessageBox.Show(
                        "選択されたメッセージはスケジュールで使用されています。\r\n" +
                        "上書きしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "メッセージ＆チャネル状態"
                //-----------------------------------------------------------------
                // "上書き確認メッセージの表示（音声＆スケジュールで使用中）
                //     
                //選択されたメッセージは音声が割付られており、
                //スケジュールで使用されています。
                //上書きしてよろしいですか？
                //はい いいえ
                case DialogMessage.OverwriteChannel_SoundFileExistAndChannelUsed:
                    return MessageBox.Show(
                        "選択されたメッセージは音声が割付られており、スケジュールで使用されています。\r\n" +
                        "上書きしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "削除時メッセージ状態"
                //-----------------------------------------------------------------
                // "削除時確認メッセージの表示（音声のみ使用）
                //選択されたメッセージを削除してよろしいですか？
                //はい いいえ
                case DialogMessage.DeleteChannel_SoundFileExist:
                    // Delete confirmation for a message that only has sound assigned. It shares
                    // the YesNo, No-default pattern with the schedule-in-use variant below.
                    return MessageBox.Show(
                        "選択されたメッセージを削除してよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "削除時チャネル状態"
                //-----------------------------------------------------------------
                // "削除時確認メッセージの表示
                //     
                //選択されたメッセージはスケジュールで使用されています。
                //削除してよろしいですか？
                //はい いいえ
                case DialogMessage.DeleteChannel_ChannelUsed:
                    return MessageBox.Show(
                        "選択されたメッセージはスケジュールで使用されています。\r\n" +
                        "削除してよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "メッセージが選択されていない"
                //-----------------------------------------------
                //メッセージが選択されていない
                case DialogMessage.DeleteChannel_NotSelected:
                    // Plain warning for a delete attempted with no message selected. Nothing is
                    // logged and the result is always OK.
                    return MessageBox.Show(
                        "メッセージが選択されていません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "アプリケーション終了"
                //アプリケーション終了
                // はい いいえ 
                case DialogMessage.EndApplication:
                    // Exit confirmation. No is the default, so a stray Enter keeps the application
                    // running; the caller should close only on DialogResult.Yes.
                    return MessageBox.Show(
                        "TS-500Bデータ入力ソフトを終了してよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                        #endregion

                // This key sits outside any region but follows the same pattern: a fixed OK-only
                // warning that tags in a wrong position were found and removed. The three-argument
                // key IllegalPositionTag is the variant that lists the tags and says they are only
                // ignored.
                case DialogMessage.IllegalPositionTagDelete:
                    return MessageBox.Show(
                        "挿入位置が不正なタグを検出しました。\r\n" +
                        "該当タグを削除しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                #region "防災案内接続設定"

                // 防災案内設定の【防災案内録音方法】が「PC」でない場合
                case DialogMessage.BosaiConnect_BosaiGuideRecordTS:
                    // The disaster-guidance connection cases below log their sentence before
                    // showing it and use Stop for refusals. The logged text here keeps the same
                    // embedded line break as the box text.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "本機能は使用できません。\r\n（防災設定の防災案内録音方法が【PC】に設定されていません。）");

                    return MessageBox.Show(
                        "本機能は使用できません。\r\n" +
                        "（防災設定の防災案内録音方法が【PC】に設定されていません。）",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内接続設定"

                // 本体を操作中の場合
                case DialogMessage.BosaiConnect_MachineOperating:
                    // Refusal because the main unit is being operated. The sentence is logged,
                    // then shown with Stop, and the OK result carries no decision.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "本体操作中のため通信できません。");

                    return MessageBox.Show(
                        "本体操作中のため通信できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内接続設定"

                // 他のユーザーが操作中の場合
                case DialogMessage.BosaiConnect_MachineOperatingLAN:
                    // Same refusal pattern as the case above, for an operation held by another
                    // user. The log text and the box text match.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "別ユーザーが操作中のため通信できません。");

                    return MessageBox.Show(
                        "別ユーザーが操作中のため通信できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内接続設定"

                // 本体装置が緊急案内を操作中の場合
                case DialogMessage.BosaiConnect_EmergencyOperating:
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "本体装置が緊急案内操作中のため通信できません。");

                    return MessageBox.Show(
                        "本体装置が緊急案内操作中のため通信できません。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内接続設定"

                // 設定の更新が正常終了した場合
                case DialogMessage.BosaiConnect_OperateSuccess:
                    // This is the only log entry in the class written at LogType.INFO. The logged
                    // text adds a suffix naming the disaster guidance feature, so it is longer
                    // than the box text.
                    ProgramBase.WriteTextLog(
                        LogType.INFO,
                        0x100, 0, "設定を更新しました。(防災案内)");

                    return MessageBox.Show(
                        "設定を更新しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内接続設定"

                // タイムアウトした場合
                case DialogMessage.BosaiConnect_TimeOut:
                    // Timeout notice for the connection sequence. It uses the Warning icon rather
                    // than Stop, and logs the same sentence first.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, "一定時間が経過したため、処理を中断しました。");

                    return MessageBox.Show(
                        "一定時間が経過したため、処理を中断しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内編集終了"

                // 編集したメッセージの本体装置への書き込み確認
                case DialogMessage.BosaiConnect_NewMessageSendConfirm:
                    // Write confirmation that, unlike the edit confirmations above, defaults to
                    // Yes (Button1), so pressing Enter agrees to write to the main unit.
                    return MessageBox.Show(
                        "編集したメッセージを本体装置に書き込みしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "メッセージ設定メッセージボタン"

                // 「応答セット」。「次位」は設定しない
                case DialogMessage.BosaiConnect_ResponseOnConfirm:
                    // Three results are possible here, so a caller testing only for Yes treats No
                    // and Cancel alike. Esc also returns Cancel for a YesNoCancel box, and Yes is
                    // the default button.
                    return MessageBox.Show(
                        "編集したメッセージを本体装置に書き込みます。\r\n応答セットしますか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "応答セットの切り替えの確認(緊急応答時)"

                // 「応答セット」。「次位」は設定しない。「緊急応答」は解除
                case DialogMessage.BosaiConnect_ResponseOnEmerOffConfirm:
                    // Variant of the previous prompt for when emergency guidance is set. It has
                    // the same three buttons and Yes as default, and its text says the write comes
                    // first and the response change after.
                    return MessageBox.Show(
                        "緊急案内にセットされています。\r\n新規メッセージを装置へ書き込み後、防災・通常案内の応答にセットしますか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "防災案内メッセージ一覧表"

                // 新規メッセージ枠選択して音声を割付ようとした時の確認アラート
                case DialogMessage.BosaiMessage_NewMessageCreate:
                    // Assignment confirmation for the new-message slot. Unlike the overwrite
                    // confirmations for the message list, Yes is the default here.
                    return MessageBox.Show(
                        "新規メッセージに音声を割付けてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                // 新規メッセージ枠が設定済みのものはその警告
                case DialogMessage.BosaiMessage_NewMessageOverWrite:
                    // Overwrite confirmation for a new-message slot that is already filled. It
                    // also defaults to Yes, in contrast to OverwriteChannel_SoundFileExist, which
                    // defaults to No.
                    return MessageBox.Show(
                        "新規メッセージには音声が割付けられています。\r\n上書きしてよろしいですか？",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                #endregion

                // Every key not matched above is passed on with string.Empty as the detail and the
                // same title. Example: BosaiConnect_Caution reached this way takes its whole body
                // from that detail, so the box appears empty. Exception reached this way logs its
                // sentence followed by a line break and nothing more.
                default:
                    return ShowMessageDialog(message, string.Empty, title);
            }
        }
        #endregion

        #region "パラメータ付きメッセージボックス(エラーコード、エラー内容)"
        /// <summary>
        /// Handles keys whose log or box text includes the caller's string str, such as an
        /// exception message, a file name or a count. It is called directly or from the
        /// two-argument default. A key it does not list returns DialogResult.Cancel with no box and
        /// no log entry.
        /// </summary>
        public static DialogResult ShowMessageDialog(DialogMessage message, string str, string title)
        {

            // str is passed as a string.Format argument, not as the format string, so any braces
            // inside it are printed as they are. Only BosaiConnect_Caution and BosaiConnect_Error
            // use str directly as the whole text.
            switch (message)
            {
                #region "一般エラー"

                // 想定外の例外発生（異常系）
                case DialogMessage.Exception:
                    // The exception detail goes only to the log. The box shows a generic sentence,
                    // so the user sees no technical text, while the log keeps str after a line
                    // break.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("例外が発生しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "例外が発生しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "基本設定関連エラー"

                // 起動時の初期化
                case DialogMessage.RebootDueToConfigCorruption:
                    // As in the exception case, str is appended to the logged sentence but kept
                    // out of the box. The box only informs; nothing in this method ends the
                    // application.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("起動エラーが発生したためアプリケーションを終了します。\r\n再度アプリケーションを起動してください。\r\n{0}", str));

                    return MessageBox.Show(
                        "起動エラーが発生したためアプリケーションを終了します。\r\n再度アプリケーションを起動してください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // メッセージ設定読み込みエラー
                case DialogMessage.ChannelSettingReadError:
                    // The log speaks of the database failing to read, while the box says the
                    // settings could not be read, so searches in the log must use the database
                    // wording. str follows after a line break.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("データベースの読み込みに失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "設定の読み込みに失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // メッセージ設定書き込みエラー
                case DialogMessage.ChannelSettingWriteError:
                    // Write-side twin of the read error, with the same split between the longer
                    // log text and the shorter box text.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("データベースの書き込みに失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "設定の書き込みに失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "音声情報"

                // 読み込み時結果がFalseだった場合
                case DialogMessage.SoundDataSetError:
                    // Here the box and the log share both sentences about a missing or
                    // unrecognised file; only the log also receives str.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("音声情報を読み込めませんでした。\r\nファイルが見つからないか、ファイル形式が認識できませんでした。\r\n{0}", str));

                    return MessageBox.Show(
                        "音声情報を読み込めませんでした。\r\nファイルが見つからないか、ファイル形式が認識できませんでした。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 再生失敗時
                case DialogMessage.SoundPlayError:
                    // Playback failure: the box asks the user to check the speakers and the output
                    // device, and str is added only to the log.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。\r\n{0}", str));

                    return MessageBox.Show(
                        "再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "メッセージ設定画面"

                // 録音処理エラー
                case DialogMessage.Record_SoundRecordError:
                    // Recording failure with the same pattern as playback: the full advice appears
                    // in both, str goes to the log only, and 0x1000 is the second log argument.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("録音に失敗しました。\r\nマイクの接続、録音デバイスを確認してください。\r\n{0}", str));

                    return MessageBox.Show(
                        "録音に失敗しました。\r\nマイクの接続、録音デバイスを確認してください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 録音停止処理エラー
                case DialogMessage.Record_RecordStopError:
                    // Reported when stopping a recording fails. The message speaks of creating the
                    // sound file, and str again goes only to the log.
                    ProgramBase.WriteTextLog(
                            LogType.WARNING,
                            0x1000, 0, string.Format("音声ファイルの作成に失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "音声ファイルの作成に失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 録音モニター処理エラー
                case DialogMessage.Record_RecordMonitorError:
                    // Monitor failure, logged and shown like the recording failure, with the same
                    // device advice.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("録音モニターに失敗しました。\r\nマイクの接続、録音デバイスを確認してください。\r\n{0}", str));

                    return MessageBox.Show(
                        "録音モニターに失敗しました。\r\nマイクの接続、録音デバイスを確認してください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 最大録音可能時間を超過しました
                case DialogMessage.Record_MaxLengthError:
                    // Unlike the two-argument form of this key, str appears in both the log and
                    // the box, inside the parentheses after the allowed-time label, and the log
                    // uses 0x100. Example: with str "60 s", the second line ends with 60 s in
                    // parentheses.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, string.Format("最大録音可能時間を超えたため、録音を停止しました。\r\n（録音可能時間：{0}）", str));

                    return MessageBox.Show(
                        string.Format("最大録音可能時間を超えたため、録音を停止しました。\r\n（録音可能時間：{0}）", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "音声合成メッセージ"

                // 音声合成設定XMLファイル読み込み時エラー
                case DialogMessage.VoiceCreate_VoiceCreateSettingReadError:
                    // Synthesis settings read failure: str is logged after the sentence, and the
                    // box shows the sentence alone with Stop.
                    ProgramBase.WriteTextLog(
    LogType.WARNING,
    0x1000, 0, string.Format("音声合成の設定読み込みに失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "音声合成の設定読み込みに失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 音声合成設定XMLファイル保存時エラー
                case DialogMessage.VoiceCreate_VoiceCreateSettingWriteError:
                    // Matching write failure, with the same split between log text and box text.
                    ProgramBase.WriteTextLog(
    LogType.WARNING,
    0x1000, 0, string.Format("音声合成の設定書き込みに失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "音声合成の設定書き込みに失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                //音声合成ライブラリ読み込み時エラー
                case DialogMessage.VoiceCreate_HoyaLibraryReadError:
                    // Library load failure: both the log and the box tell the user to reinstall,
                    // and str goes only to the log.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("音声合成ライブラリの読み込みに失敗しました。\r\n再インストールしてください。\r\n{0}", str));

                    return MessageBox.Show(
                        "音声合成ライブラリの読み込みに失敗しました。\r\n再インストールしてください。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 入力文章に音声合成不可能文字列を指定した場合
                case DialogMessage.VoiceCreate_InputTextSpecialCharError:
                    // Direct three-argument callers get this form, which quotes str inside 「」 in
                    // the box and logs nothing. Example: str "@" shows @ in brackets, followed by
                    // the statement that it cannot be used in a sentence.
                    return MessageBox.Show(
                        string.Format(
                        "「{0}」は文章の入力には使用できません。", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 入力可能文字数を文字オーバー
                case DialogMessage.VoiceCreate_InputTextCharNumOverError:
                    // str is the excess count as text, not the limit. Example: with str "12", the
                    // box says the input is 12 characters over; no log entry is made.
                    return MessageBox.Show(
                        string.Format(
                        "入力できる文字数を{0}文字オーバーしています。", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 音声合成用ユーザ辞書ファイル読み込みエラー
                case DialogMessage.VoiceCreate_DictionaryFileReadError:
                    // The text tells the user the dictionary file was reset. This method does not
                    // reset it; it only reports, and str is logged after both sentences.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("ユーザー辞書の読み込みに失敗しました。\r\n辞書ファイルを初期化しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "ユーザー辞書の読み込みに失敗しました。\r\n辞書ファイルを初期化しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 音声合成用ユーザ辞書ファイル書き込みエラー
                case DialogMessage.VoiceCreate_DictionaryFileWriteError:
                    // Unlike the read error above, this write error writes no log entry and shows
                    // str in the box after a line break.
                    return MessageBox.Show(
                        string.Format("ユーザー辞書の書き込みに失敗しました。\r\n{0}", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 音声合成失敗時
                case DialogMessage.VoiceCreate_VoiceCreateError:
                    // Synthesis failure: str is logged under a generic sentence, and the user sees
                    // only that sentence.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("合成音の作成に失敗しました。\r\n{0}", str));

                    return MessageBox.Show(
                        "合成音の作成に失敗しました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 最大録音可能時間を超えているため分割を促す
                case DialogMessage.VoiceCreate_MaxLengthError:
                    // Three-argument form of the synthesis length error: str, the allowed time,
                    // fills the parentheses in both the log and the box, and it is logged with
                    // 0x100 like the other length limits.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, string.Format("最大録音可能時間を超えているため、音声を作成できません。\r\n（録音可能時間：{0}）", str));

                    return MessageBox.Show(
                        string.Format("最大録音可能時間を超えているため、音声を作成できません。\r\n（録音可能時間：{0}）", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "文章タイトル単語リスト登録画面"

                // 文章設定ファイル読み込みエラー
                case DialogMessage.SentenceSelect_SentenceFileReadError:
                    // Sentence file read failure, reported with the note that the file was reset.
                    // As with the dictionary case, the reset itself is not done here.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x1000, 0, string.Format("文章ファイルの読み込みに失敗しました。\r\n文章ファイルは初期化されました。\r\n{0}", str));

                    return MessageBox.Show(
                        "文章ファイルの読み込みに失敗しました。\r\n文章ファイルは初期化されました。",
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                #region "辞書登録フォーム"

                // 単語入力文字エラー
                case DialogMessage.Dictionary_InputWordSpecialCharError:
                    // Word-level counterpart of the sentence character check: str is quoted in the
                    // box, nothing is logged, and OK is the only button.
                    return MessageBox.Show(
                        string.Format(
                        "「{0}」は単語の入力には使用できません。", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 登録されている単語を入力した場合
                case DialogMessage.Dictionary_ExistSameWord:
                    // Confirmation that names the existing word from str and asks whether to
                    // overwrite its reading and part of speech. No is the default, so Enter keeps
                    // the stored entry.
                    return MessageBox.Show(
                        string.Format(
                        "「{0}」は既に登録されています。\r\n読みと品詞を上書きしてよろしいですか？", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                #endregion

                #region "音声取込み機能"

                // 音声取込みファイルフォーマットエラー
                case DialogMessage.SoundImport_WaveFileFormatError:
                    // str, a file name, starts the text and is followed by a line break and the
                    // list of accepted formats. That list is fixed text here, so it must match
                    // what the import code accepts.
                    return MessageBox.Show(
                        string.Format(
                        "{0}\r\nはファイル形式が違うので取込みできません。\r\n有効なファイル形式：\r\nu-Law 8,000Hz 8ビット モノラル\r\nPCM 44,100Hz 16ビット モノラル、ステレオ", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 音声取込みファイル録音長超過エラー
                case DialogMessage.SoundImport_WaveFileLengthError:
                    // One-value form of the length error. The four-argument overload has a form
                    // that also shows the allowed time, and each form is reached only through its
                    // own overload.
                    return MessageBox.Show(
                        string.Format(
                        "{0}\r\nは1チャネル当りの録音長を超えているため取り込めません。", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                #endregion

                // Lists the offending tags from str on their own line, indented by one space, and
                // says they are left out of the synthesized voice. Compare
                // IllegalPositionTagDelete, which reports such tags as removed.
                case DialogMessage.IllegalPositionTag:
                    return MessageBox.Show(
                        string.Format(
                        "挿入位置が不正なタグを検出しました。\r\n {0}\r\n該当タグは合成音声に使用されません。", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                #region "防災案内接続設定"

                // エラーコード、エラー内容を表示
                case DialogMessage.BosaiConnect_OperateError:
                    // str follows the two fixed sentences in both the log and the box, after a
                    // line break. The box uses Stop, and the log uses 0x100.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, string.Format("更新に失敗した項目があります。\r\n動作状態を確認してください。\r\n{0}", str));

                    return MessageBox.Show(
                        string.Format(
                        "更新に失敗した項目があります。\r\n動作状態を確認してください。\r\n{0}", str),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);


                // 注意内容の通知
                case DialogMessage.BosaiConnect_Caution:
                    // str is the whole body of the box, with no fixed text and no log entry, so an
                    // empty str shows an empty box.
                    return MessageBox.Show(
                        str,
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);


                // 発生した例外に対する処理
                case DialogMessage.BosaiConnect_Error:
                    // str is both the log entry and the box body, passed through unchanged; with
                    // an empty str, both are empty.
                    ProgramBase.WriteTextLog(
                        LogType.WARNING,
                        0x100, 0, str);

                    return MessageBox.Show(
                        str,
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                #endregion

                // No box and no log for an unlisted key. Callers that act only on Yes or OK treat
                // this Cancel as a refusal.
                default:
                    return DialogResult.Cancel;
            }
        }
        #endregion

        #region "パラメータ付きメッセージボックス(ファイル名、最大録音可能時間)"
        /// <summary>
        /// Separate overload for the one message that needs two values: str1 is the file name and
        /// str2 the allowed recording time. Any other key returns DialogResult.Cancel with nothing
        /// shown.
        /// </summary>
        public static DialogResult ShowMessageDialog(DialogMessage message, string str1, string str2, string title)
        {

            switch (message)
            {
                #region "音声取込み機能"

                // wavファイルサイズ超過
                case DialogMessage.SoundImport_WaveFileLengthError:
                    // Example: str1 "a.wav" and str2 "30 s" give a box whose first line is a.wav,
                    // followed by the statement that it exceeds the maximum time, with 30 s in
                    // parentheses. Nothing is logged.
                    return MessageBox.Show(
                        string.Format(
                        "{0}\r\nは最大録音可能時間を超えているため、取り込めません。\r\n（録音可能時間：{1}）", str1, str2),
                        "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    #endregion
            }
            // Reached by every key other than the file-length one, since the switch has no default
            // and its only case returns.
            return DialogResult.Cancel;
        }
        #endregion
        #endregion
    }
}
