namespace TS_500PC.Base
{
    /// <summary>
    /// Init選択情報構造体
    /// </summary>
    public struct stInitSelect
    {
        /// <summary>
        /// 装置名
        /// </summary>
        public string MachineName;
        /// <summary>
        /// データ名
        /// </summary>
         public string DataName;
        /// <summary>
        /// IPアドレス
        /// </summary>
         public string IpAdr;
        /// <summary>
        /// サブネットアドレス
        /// </summary>
         public string SubNet;
        /// <summary>
        /// ゲートウェイアドレス
        /// </summary>
         public string GateWay;
        /// <summary>
        /// ポート
        /// </summary>
         public int Port;
        /// <summary>
        /// モード
        /// </summary>
         public ActionMode ActMode;
        /// <summary>
        /// スケジュール利用有無
        /// </summary>
         public bool ScheduleUse;
        /// <summary>
        /// グループ利用有無
        /// </summary>
         public bool GroupUse;
        /// <summary>
        /// 初期設定中	設定中：true	設定中でない：false
        /// </summary>
         public bool NewSet;
        /// <summary>
        /// 前回データ利用有無
        /// </summary>
         public int LastDataUse;
    }
}
