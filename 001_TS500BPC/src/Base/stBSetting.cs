namespace TS_500PC.Base
{
    /// <summary>
    /// システム環境設定保持用構造体
    /// </summary>
    public struct stBSetting
    {
        /// <summary>
        /// 防災モード操作ガイド使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string BousaiGuideTime;

        /// <summary>
        /// 番組選択操作ガイド使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string SelectGuideUse;

        /// <summary>
        /// 番組選択アラーム案内使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string SelectAlarmUse;

        /// <summary>
        /// 通常操作ガイド使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string OperatGuideUse;

        /// <summary>
        /// 高速再生ガイド使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string FastPlaybackUse;

        /// <summary>
        /// 防災モード優先使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string BousaiRecPriority;

        /// <summary>
        /// 防災モード記録方法
        /// </summary>
        public string BousaiRecMethod;

        /// <summary>
        /// タイムスタンプ使用 TRUE:使用／FALSE：不使用
        /// </summary>
        public string TimeStampUse;

        /// <summary>
        /// 信号オフ記録桁数
        /// </summary>
        public string SelectSignalDigits;

        /// <summary>
        /// 再アラーム回数
        /// </summary>
        public string RecCount;

        /// <summary>
        /// 予約録画最大時間
        /// </summary>
        public string RecStart;

        /// <summary>
        /// 手動録画禁止帯開始
        /// </summary>
        public string SelectDisableStartTime;

        /// <summary>
        /// 手動録画禁止帯終了
        /// </summary>
        public string SelectDisableEndTime;

        /// <summary>
        /// 緊急時一括削除 TRUE:使用／FALSE：不使用
        /// </summary>
        public string EmergencyAllDelete;

        /// <summary>
        /// 一括削除実施周期
        /// </summary>
        public string DeleteTimer;

        /// <summary>
        /// 期限前削除 TRUE:使用／FALSE：不使用
        /// </summary>
        public string IndivisualDelete;

        /// <summary>
        /// 一括削除実施時間時
        /// </summary>
        public string BulkDeleteHour1;

        /// <summary>
        /// 一括削除実施時間分
        /// </summary>
        public string BulkDeleteMin1;

        /// <summary>
        /// 一括削除実施時間時予備１
        /// </summary>
        public string BulkDeleteHour2;

        /// <summary>
        /// 一括削除実施時間分予備１
        /// </summary>
        public string BulkDeleteMin2;

        /// <summary>
        /// 一括削除実施時間時予備２
        /// </summary>
        public string BulkDeleteHour3;

        /// <summary>
        /// 一括削除実施時間分予備２
        /// </summary>
        public string BulkDeleteMin3;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command1;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command2;

        /// <summary>
        /// 情報ボタン
        /// </summary>
        public string Command3;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command4;

        /// <summary>
        /// 担当科目
        /// </summary>
        public string Command5;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command6;

        /// <summary>
        /// 放送
        /// </summary>
        public string Command7;

        /// <summary>
        /// 音楽
        /// </summary>
        public string Command8;

        /// <summary>
        /// 運動
        /// </summary>
        public string Command9;

        /// <summary>
        /// ニュース
        /// </summary>
        public string Command10;

        /// <summary>
        /// 道徳
        /// </summary>
        public string Command11;

        /// <summary>
        /// 総合
        /// </summary>
        public string Command12;

        /// <summary>
        /// 児童会
        /// </summary>
        public string Command13;

        /// <summary>
        /// 生徒会
        /// </summary>
        public string Command14;

        /// <summary>
        /// 学校行事
        /// </summary>
        public string Command15;

        /// <summary>
        /// 放送委員会
        /// </summary>
        public string Command16;

        /// <summary>
        /// 生活指導
        /// </summary>
        public string Command17;

        /// <summary>
        /// クラブ活動
        /// </summary>
        public string Command18;

        /// <summary>
        /// 委員会活動
        /// </summary>
        public string Command19;

        /// <summary>
        /// その他
        /// </summary>
        public string Command20;

        /// <summary>
        /// 緊急
        /// </summary>
        public string Command21;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command22;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command23;

        /// <summary>
        /// 没
        /// </summary>
        public string Command24;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command25;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command26;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command27;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command28;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command29;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command30;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command31;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command32;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command33;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command34;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command35;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command36;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command37;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command38;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command39;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command40;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command41;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command42;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command43;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command44;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command45;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command46;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command47;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command48;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command49;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command50;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command51;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command52;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command53;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command54;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command55;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command56;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command57;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command58;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command59;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command60;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command61;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command62;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command63;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command64;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command65;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command66;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command67;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command68;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command69;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command70;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command71;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command72;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command73;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command74;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command75;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command76;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command77;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command78;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command79;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command80;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command81;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command82;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command83;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command84;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command85;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command86;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command87;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command88;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command89;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command90;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command91;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command92;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command93;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command94;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command95;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command96;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command97;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command98;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command99;

        /// <summary>
        /// 予備
        /// </summary>
        public string Command100;

        /// <summary>
        /// 文字列データに""をセットし、構造体を使用可能な状態にする
        /// </summary>
        public void InitstBSetting()
        {
            // String fields of a struct start as null; this sets every one to empty so callers can
            // compare or concatenate without null checks. A new field must also be added here or
            // it stays null.
            this.BousaiGuideTime = string.Empty;
            this.SelectGuideUse = string.Empty;
            this.SelectAlarmUse = string.Empty;
            this.OperatGuideUse = string.Empty;
            this.FastPlaybackUse = string.Empty;
            this.BousaiRecPriority = string.Empty;
            this.BousaiRecMethod = string.Empty;
            this.TimeStampUse = string.Empty;
            this.SelectSignalDigits = string.Empty;
            this.RecCount = string.Empty;
            this.RecStart = string.Empty;
            this.SelectDisableStartTime = string.Empty;
            this.SelectDisableEndTime = string.Empty;
            this.EmergencyAllDelete = string.Empty;
            this.DeleteTimer = string.Empty;
            this.IndivisualDelete = string.Empty;
            this.BulkDeleteHour1 = string.Empty;
            this.BulkDeleteMin1 = string.Empty;
            this.BulkDeleteHour2 = string.Empty;
            this.BulkDeleteMin2 = string.Empty;
            this.BulkDeleteHour3 = string.Empty;
            this.BulkDeleteMin3 = string.Empty;
            // Every Command field is cleared, including those whose comments mark them as spare,
            // so all hundred read as empty rather than null after initialisation.
            this.Command1 = string.Empty;
            this.Command2 = string.Empty;
            this.Command3 = string.Empty;
            this.Command4 = string.Empty;
            this.Command5 = string.Empty;
            this.Command6 = string.Empty;
            this.Command7 = string.Empty;
            this.Command8 = string.Empty;
            this.Command9 = string.Empty;
            this.Command10 = string.Empty;
            this.Command11 = string.Empty;
            this.Command12 = string.Empty;
            this.Command13 = string.Empty;
            this.Command14 = string.Empty;
            this.Command15 = string.Empty;
            this.Command16 = string.Empty;
            this.Command17 = string.Empty;
            this.Command18 = string.Empty;
            this.Command19 = string.Empty;
            this.Command20 = string.Empty;
            this.Command21 = string.Empty;
            this.Command22 = string.Empty;
            this.Command23 = string.Empty;
            this.Command24 = string.Empty;
            this.Command25 = string.Empty;
            this.Command26 = string.Empty;
            this.Command27 = string.Empty;
            this.Command28 = string.Empty;
            this.Command29 = string.Empty;
            this.Command30 = string.Empty;
            this.Command31 = string.Empty;
            this.Command32 = string.Empty;
            this.Command33 = string.Empty;
            this.Command34 = string.Empty;
            this.Command35 = string.Empty;
            this.Command36 = string.Empty;
            this.Command37 = string.Empty;
            this.Command38 = string.Empty;
            this.Command39 = string.Empty;
            this.Command40 = string.Empty;
            this.Command41 = string.Empty;
            this.Command42 = string.Empty;
            this.Command43 = string.Empty;
            this.Command44 = string.Empty;
            this.Command45 = string.Empty;
            this.Command46 = string.Empty;
            this.Command47 = string.Empty;
            this.Command48 = string.Empty;
            this.Command49 = string.Empty;
            this.Command50 = string.Empty;
            this.Command51 = string.Empty;
            this.Command52 = string.Empty;
            this.Command53 = string.Empty;
            this.Command54 = string.Empty;
            this.Command55 = string.Empty;
            this.Command56 = string.Empty;
            this.Command57 = string.Empty;
            this.Command58 = string.Empty;
            this.Command59 = string.Empty;
            this.Command60 = string.Empty;
            this.Command61 = string.Empty;
            this.Command62 = string.Empty;
            this.Command63 = string.Empty;
            this.Command64 = string.Empty;
            this.Command65 = string.Empty;
            this.Command66 = string.Empty;
            this.Command67 = string.Empty;
            this.Command68 = string.Empty;
            this.Command69 = string.Empty;
            this.Command70 = string.Empty;
            this.Command71 = string.Empty;
            this.Command72 = string.Empty;
            this.Command73 = string.Empty;
            this.Command74 = string.Empty;
            this.Command75 = string.Empty;
            this.Command76 = string.Empty;
            this.Command77 = string.Empty;
            this.Command78 = string.Empty;
            this.Command79 = string.Empty;
            this.Command80 = string.Empty;
            this.Command81 = string.Empty;
            this.Command82 = string.Empty;
            this.Command83 = string.Empty;
            this.Command84 = string.Empty;
            this.Command85 = string.Empty;
            this.Command86 = string.Empty;
            this.Command87 = string.Empty;
            this.Command88 = string.Empty;
            this.Command89 = string.Empty;
            this.Command90 = string.Empty;
            this.Command91 = string.Empty;
            this.Command92 = string.Empty;
            this.Command93 = string.Empty;
            this.Command94 = string.Empty;
            this.Command95 = string.Empty;
            this.Command96 = string.Empty;
            this.Command97 = string.Empty;
            this.Command98 = string.Empty;
            this.Command99 = string.Empty;
            this.Command100 = string.Empty;
        }
    }
}
