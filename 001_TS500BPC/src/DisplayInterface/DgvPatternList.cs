namespace TS_500PC.DisplayInterface
{
    /// <summary>
    /// Plain data holder with no logic. The start/end pairs and their B counterparts are separate
    /// properties, so nothing here keeps a start at or below its end. Nothing ties a B value,
    /// including RowIndexB, to the matching non-B value either; callers must keep them consistent.
    /// </summary>
    public class DgvPatternList
    {
        /// <summary>
        /// Set independently of RowIndexB; the two are never synchronised by this class.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 時刻
        /// </summary>
        public int Hour { get; set; }

        /// <summary>
        /// 分刻
        /// </summary>
        public int Minute { get; set; }

        /// <summary>
        /// パターン
        /// </summary>
        public int Pattern { get; set; }

        /// <summary>
        /// 終了時放送
        /// </summary>
        public int MessageChannelForEnd { get; set; }

        /// <summary>
        /// 開始時放送
        /// </summary>
        public int MessageChannelForStart { get; set; }

        /// <summary>
        /// 終了時放送名
        /// </summary>
        public string MessageChannelNameForEnd { get; set; }

        /// <summary>
        /// 開始時放送名
        /// </summary>
        public string MessageChannelNameForStart { get; set; }

        /// <summary>
        /// 終了ステップインデックス
        /// </summary>
        public int StepIndexForEnd { get; set; }

        /// <summary>
        /// 開始ステップインデックス
        /// </summary>
        public int StepIndexForStart { get; set; }

        /// <summary>
        /// スケジュールデータ開始ステップ
        /// </summary>
        public int StepStart { get; set; }

        /// <summary>
        /// スケジュールデータ終了ステップ
        /// </summary>
        public int StepEnd { get; set; }

        /// <summary>
        /// スケジュールデータ開始ステップＢ
        /// </summary>
        public int StepStartB { get; set; }

        /// <summary>
        /// スケジュールデータ終了ステップＢ
        /// </summary>
        public int StepEndB { get; set; }

        /// <summary>
        /// セル選択状態
        /// </summary>
        public int Select { get; set; }

        /// <summary>
        /// 選択開始
        /// </summary>
        public int SelStart { get; set; }

        /// <summary>
        /// 選択終了
        /// </summary>
        public int SelEnd { get; set; }

        /// <summary>
        /// 選択開始
        /// </summary>
        public int SelStartB { get; set; }

        /// <summary>
        /// 選択終了
        /// </summary>
        public int SelEndB { get; set; }

        /// <summary>
        /// 複数／単一ステップ状態
        /// </summary>
        public int MultiStepB { get; set; }

        /// <summary>
        /// 行番号
        /// </summary>
        public int RowIndexB { get; set; }
    }
}
