using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TS_500PC.Base;

namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// 音声関連の共通処理
    /// </summary>
    public static class CCommonLogic
    {
        /// <summary>
        /// チャンネル番号(設定値)からメッセージIDを取得
        /// </summary>
        /// <param name="channel">チャンネル番号(設定値)</param>
        /// <param name="mode">動作モード</param>
        /// <returns>メッセージID</returns>
        public static int GetMessageId(int channel, ActionMode mode)
        {
            switch (mode)
            {
                case ActionMode.TS500B_Basic:      // TS-500B : 1～10ch → 101～110
                case ActionMode.TS500B_Select:
                    if (CDefines.MessageStartChannelId_B <= channel && channel < CDefines.MessageStartChannelId_B + CDefines.MessageChannelNum_B)
                        return channel - CDefines.MessageStartChannelId_B + CDefines.MessageStartId_B;
                    break;
                case ActionMode.TS500F_Select:     // TS-500F : 1～30ch → 151～180、80ch → 310、90ch → 320
                    if (CDefines.InfoMessageStartChannelId <= channel && channel < CDefines.InfoMessageStartChannelId + CDefines.InfoMessageChannelNum)
                        return channel - CDefines.InfoMessageStartChannelId + CDefines.InfoMessageStartId;
                    if (channel == CDefines.MessageChannelId_F)
                        return CDefines.MessageId_F;
                    if (channel == CDefines.EndMessageChannelId)
                        return CDefines.EndMessageId;
                    break;
            }
            return channel;
        }

        /// <summary>
        /// メッセージIDから既定のチャンネル名を取得
        /// </summary>
        /// <param name="messageId">メッセージID</param>
        /// <returns>チャンネル名</returns>
        public static string GetDefaultChannelName(int messageId)
        {
            if (messageId == CDefines.StopId) return CDefines.StopChannelName;
            if (CDefines.MessageStartId <= messageId && messageId < CDefines.MessageStartId + CDefines.MessageChannelNum) return CDefines.MessageChannelName;
            if (CDefines.MessageStartId_B <= messageId && messageId < CDefines.MessageStartId_B + CDefines.MessageChannelNum_B) return CDefines.MessageChannelName_B;
            if (CDefines.InfoMessageStartId <= messageId && messageId < CDefines.InfoMessageStartId + CDefines.InfoMessageChannelNum) return CDefines.InfoMessageChannelName;
            if (CDefines.BosaiMessageStartId <= messageId && messageId < CDefines.BosaiMessageStartId + CDefines.BosaiMessageChannelNum) return CDefines.BosaiMessageChannelName;
            switch (messageId)
            {
                case CDefines.NewBosaiMessageId: return CDefines.NewBosaiMessageChannelName;
                case CDefines.GreetMessageId: return CDefines.GreetMessageName;
                case CDefines.MessageId_F: return CDefines.MessageChannelName_F;
                case CDefines.EndMessageId: return CDefines.EndMessageChannelName;
                case CDefines.EmerMessageId: return CDefines.EmerMessageChannelName;
                case CDefines.NonMessageId: return CDefines.NonMessageChannelName;
                case CDefines.SelectMessageId: return CDefines.SelectMessageChannelName;
                case CDefines.AlartMessageId: return CDefines.AlartMessageChannelName;
                case CDefines.OperateMessageId: return CDefines.OperateMessageChannelName;
                case CDefines.ExternalSoundId: return CDefines.ExternalSoundChannelName;
            }
            return string.Empty;
        }

        /// <summary>
        /// 1チャネル当りの最大録音データ長[byte]を取得
        /// 防災案内は装置の総録音可能長を登録件数で割った長さ
        /// </summary>
        /// <param name="mode">防災モード</param>
        /// <param name="totalLength">総録音可能データ長[byte]</param>
        /// <param name="recordNum">登録件数</param>
        public static int GetMaxRecordLength(CDefines.BosaiMode mode, long totalLength, int recordNum)
        {
            switch (mode)
            {
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    return (int)(totalLength / recordNum);
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    return CDefines.EmerMessageMaxLength;
                default:
                    return CDefines.MessageMaxLength_B;
            }
        }

        /// <summary>
        /// 1チャネル当りの最大録音時間[ms]を取得
        /// </summary>
        /// <param name="mode">防災モード</param>
        /// <param name="totalTime">総録音可能時間[ms]</param>
        /// <param name="recordNum">登録件数</param>
        public static int GetMaxRecordTime(CDefines.BosaiMode mode, long totalTime, int recordNum)
        {
            switch (mode)
            {
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    return (int)(totalTime / recordNum);
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    return CDefines.EmerMessageMaxTime;
                default:
                    return CDefines.MessageMaxTime_B;
            }
        }

        /// <summary>
        /// 録音可能時間の表示文字列 (例:50分、2分30秒)
        /// </summary>
        /// <param name="msec">時間[ms]</param>
        public static string GetMaxRecordTimeMessage(this int msec)
        {
            int sec = msec / 1000;
            if (sec % 60 == 0)
            {
                return string.Format("{0}分", sec / 60);
            }
            return string.Format("{0}分{1}秒", sec / 60, sec % 60);
        }

        /// <summary>
        /// 空白(全角・半角)と改行だけの文字列か
        /// </summary>
        public static bool IsOnlySpaceAndLineEnd(this string text)
        {
            return text.All(c => c == ' ' || c == '　' || c == '\r' || c == '\n');
        }

        /// <summary>
        /// 再生・録音時間の表示文字列 ("  mm:ss")
        /// </summary>
        /// <param name="msec">時間[ms]</param>
        public static string GetSoundTimeStamp(int msec)
        {
            int sec = msec / 1000;
            return string.Format("{0,4:00}:{1:00}", sec / 60, sec % 60);
        }

        /// <summary>
        /// waveIn/waveOut の位置情報を時間[ms]に変換
        /// </summary>
        public static int GetTimeMsec(MMTIME time, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps)
        {
            switch ((TimeType)time.wType)
            {
                case TimeType.TIME_MS:
                    return (int)time.ms;
                case TimeType.TIME_SAMPLES:
                    return (int)((ulong)time.sample * 1000 / (uint)fs);
                case TimeType.TIME_BYTES:
                    return (int)((ulong)time.cb * 1000 / ((uint)fs * (ushort)ch * (ushort)bps / 8));
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 音声データ長を1秒単位に揃えるための無音データを作成
        /// </summary>
        /// <param name="length">音声データ長[byte]</param>
        /// <returns>無音データ</returns>
        public static byte[] NonSoundAlignment(uint length, CWaveHeader.FormatId id, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps)
        {
            uint bytePerSec = (uint)fs * (ushort)ch * (ushort)bps / 8;
            uint size = (bytePerSec - length % bytePerSec) % bytePerSec;
            byte[] buffer = new byte[size];
            byte silence = 0x00;                        // 16bit PCM
            if (id == CWaveHeader.FormatId.MU_LAW)
            {
                silence = 0xFF;                         // μ-law の無音
            }
            else if (bps == CWaveHeader.BitPerSample.B8)
            {
                silence = 0x80;                         // 8bit PCM の無音
            }
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = silence;
            }
            return buffer;
        }

        /// <summary>
        /// μ-law(G.711) 1サンプルを16bit PCMに変換
        /// </summary>
        public static short ULawToPCM(byte ulaw)
        {
            int u = ~ulaw & 0xFF;
            int t = (((u & 0x0F) << 3) + 0x84) << ((u & 0x70) >> 4);
            return (short)((u & 0x80) != 0 ? (0x84 - t) : (t - 0x84));
        }

        /// <summary>
        /// 色の数値(0x00BBGGRR)をColorに変換
        /// </summary>
        public static Color IntToColor(int color)
        {
            return Color.FromArgb(255, color & 0x0000ff, (color & 0x00ff00) >> 8, (color & 0xff0000) >> 16);
        }

        /// <summary>
        /// 全角文字のみか (Shift_JISで全て2バイト)
        /// </summary>
        public static bool IsFullChar(string text)
        {
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(text) == text.Length * 2;
        }

        /// <summary>
        /// 読み方として正しいか (全角カタカナ、「^」、「/」のみ)
        /// </summary>
        public static bool IsPronunciation(string text)
        {
            return Regex.IsMatch(text, "^[ァ-ヶー^/]+$");
        }

        /// <summary>
        /// 使用できない文字(Shift_JISで表せない文字、機種依存文字)を含むか
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="special">見つかった文字</param>
        public static bool ContainSpecialChar(string text, ref string special)
        {
            string mes = string.Empty;
            foreach (char c in text)
            {
                string s = c.ToString();
                if (!ProgramBase.LengthCheck(string.Empty, s, s.Length, ref mes))
                {
                    special = s;
                    return true;
                }
            }
            return false;
        }
    }
}
