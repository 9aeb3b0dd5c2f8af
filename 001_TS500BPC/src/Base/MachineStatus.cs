namespace TS_500PC.Base
{
    /// <summary>
    /// マシン状態
    /// </summary>
    public enum MachineStatus
    {
        /// <summary>
        /// STANDBY状態：Login
        /// </summary>
        Status0 = 0,
        /// <summary>
        /// ICONIC状態：通常状態
        /// </summary>
        Status1 = 1,
        /// <summary>
        /// ICONIC表示設定中
        /// </summary>
        Status2 = 2,
        /// <summary>
        /// Log画面表示中
        /// </summary>
        Status3 = 3,
        /// <summary>
        /// パターンメンテナンス設定中：設定していない場合
        /// </summary>
        Status4 = 4,
        /// <summary>
        /// DIMMING状態：SLEEP
        /// </summary>
        Status5 = 5,
        /// <summary>
        /// Disconnect状態
        /// </summary>
        Status6 = 6,
        /// <summary>
        /// Connect状態
        /// </summary>
        Status7 = 7,
        /// <summary>
        /// 自動通信開始中
        /// </summary>
        Status8 = 8,
        /// <summary>
        /// 自動通信中
        /// </summary>
        Status9 = 9,
        /// <summary>
        /// 自動通信中断中
        /// </summary>
        Status10 = 10,
        /// <summary>
        /// 打切中
        /// </summary>
        Status11 = 11,
        /// <summary>
        /// スケジュール設定状態
        /// </summary>
        Status12 = 12,
        /// <summary>
        /// 予約登録中
        /// </summary>
        Status13 = 13,
        /// <summary>
        /// 予約取消中
        /// </summary>
        Status14 = 14,
        /// <summary>
        /// 伝送中：自動伝送
        /// </summary>
        Status15 = 15,
        /// <summary>
        /// 中断中：自動伝送
        /// </summary>
        Status16 = 16,
        /// <summary>
        /// マニュアル開始中
        /// </summary>
        Status17 = 17,
        /// <summary>
        /// マニュアル一時停止中
        /// </summary>
        Status18 = 18,
        /// <summary>
        /// 伝送中(マニュアル)
        /// </summary>
        Status19 = 19,
        /// <summary>
        /// Every member here has an explicit value, so removing or reordering Status20 to Status24
        /// does not renumber Status25 and later. Keep each number unchanged wherever a state is
        /// stored, sent or compared as an integer. These five have no description, so nothing is
        /// known about what they mean.
        /// </summary>
        Status20 = 20,
        Status21 = 21,
        Status22 = 22,
        Status23 = 23,
        Status24 = 24,
        /// <summary>
        /// 伝送中(ファイル送信)
        /// </summary>
        Status25 = 25,
        /// <summary>
        /// 伝送中(校正代表データ)
        /// </summary>
        Status26 = 26,
        /// <summary>
        /// Log抽出中
        /// </summary>
        Status27 = 27,
        /// <summary>
        /// 今は使用しない
        /// </summary>
        Status28 = 28,
        /// <summary>
        /// 伝送中(補填処理)
        /// </summary>
        Status29 = 29,
        /// <summary>
        /// 自動通信開始中(補填処理)
        /// </summary>
        Status30 = 30,
        /// <summary>
        /// 標準光源測定優先状態
        /// </summary>
        Status31 = 31,
        /// <summary>
        /// 中断中(標準光源)
        /// </summary>
        Status32 = 32,
        /// <summary>
        /// 伝送中：電検
        /// </summary>
        Status33 = 33,
        /// <summary>
        /// 中断中：電検
        /// </summary>
        Status34 = 34,
        /// <summary>
        /// 校正代表マスタデータ登録画面起動
        /// </summary>
        Status35 = 35,
        /// <summary>
        /// ファイル選択画面起動
        /// </summary>
        Status36 = 36,
    }
}
