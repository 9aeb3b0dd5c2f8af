using System;
using TS_500PC.Share;

namespace TS_500PC.Base
{
    /// <summary>
    /// イベントログの構造体
    /// </summary>
    public struct stEventLog
    {
        /// <summary>
        /// ID
        /// </summary>
        public ulong ID;

        /// <summary>
        /// ログ日時
        /// </summary>
        public DateTime LogDateTime;

        /// <summary>
        /// ログ種別
        /// </summary>
        public short Type;

        /// <summary>
        /// サブ種別
        /// </summary>
        public short SubType;

        /// <summary>
        /// 情報
        /// </summary>
        public short Show;

        /// <summary>
        /// 操作
        /// </summary>
        public short Operation;

        /// <summary>
        /// コード
        /// </summary>
        public int Code;

        /// <summary>
        /// サブコード
        /// </summary>
        public int SubCode;

        /// <summary>
        /// 未読
        /// </summary>
        public short LogRead;

        /// <summary>
        /// メール送信
        /// </summary>
        public short SendMail;

        /// <summary>
        /// メール送信数
        /// </summary>
        public short Mail_RetryCount;

        /// <summary>
        /// 出力グループID
        /// </summary>
        public int ID_Group;

        /// <summary>
        /// ログコード
        /// </summary>
        public int LogCode;

        /// <summary>
        /// 送信者情報
        /// </summary>
        public string Source;

        /// <summary>
        /// 操作者
        /// </summary>
        public string UserName;

        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName;

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message;

        /// <summary>
        /// 備考
        /// </summary>
        public string Notes;

        /// <summary>
        /// 固定値をセットする
        /// </summary>
        /// <remarks></remarks>
        public void SetFixedValue()
        {
            // Local time of the call; nothing else is set here, so other fields keep whatever the
            // caller gave them.
            this.LogDateTime = System.DateTime.Now;
        }

        /// <summary>
        /// 最初の「。」までを改行を除いて返します
        /// </summary>
        /// <returns></returns>
        public string GetMessageOneLine()
        {
            string ret = this.Message;

            // A null Message throws here.
            int pos = this.Message.IndexOf("。");
            // pos > 0 means a "。" at the very start is ignored and the whole message is returned,
            // as it is when none is found.
            if (pos > 0)
            {
                // Keeps the "。" itself. Example: "保存しました。\r\n詳細" gives "保存しました。".
                ret = this.Message.Substring(0, pos + 1);
            }

            // Newlines are removed after cutting, so line breaks before the first "。" also
            // disappear; "\r\n" goes first so no lone "\r" is left behind, though a bare "\r" is
            // kept.
            return ret.Replace("\r\n", "").Replace("\n", "");
        }

        /// <summary>
        /// 改行を削除したメッセージを返します
        /// </summary>
        /// <returns>改行を削除したメッセージ</returns>
        public string GetMessageCutCR()
        {
            return this.Message.Replace("\r\n", "").Replace("\n", "");
        }
    }
}
