using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using TS_500PC.Base;

namespace TS_500PC
{
    /// <summary>
    /// 受信データ中の位置
    /// </summary>
    public enum CommandIndex
    {
        /// <summary>応答状態 (ModeStatus)</summary>
        RECEIVE_POS_STATUS = 4,
    }

    /// <summary>
    /// 本体装置(TS-500B)とのTCPコマンド通信
    /// 要求電文: コマンド番号(4byte) + データ長(4byte) + データ
    /// 応答電文: コマンド番号(4byte) + データ長(4byte) + 結果コード(4byte) + 応答データ
    /// ヘッダの数値はビッグエンディアン。呼出し元には「結果コード + 応答データ」を返す(応答データは4byte目から)
    /// </summary>
    public class CTcpLogic
    {
        #region コマンド番号
        /// <summary>定期通信</summary>
        public const int CMD_KEEP = 10101;
        /// <summary>本体操作ロック／解除</summary>
        public const int CMD_MONITOR_LOCK = 10201;
        /// <summary>装置状態取得</summary>
        public const int CMD_MACHINE_STATUS = 20101;
        /// <summary>防災情報取得</summary>
        public const int CMD_BOUSAI_STATUS = 20102;
        /// <summary>回線状態取得</summary>
        public const int CMD_LINE_STATUS = 20103;
        /// <summary>装置時刻取得</summary>
        public const int CMD_MACHINE_TIME = 20104;
        /// <summary>ファイル作成要求(FTP取出し開始)</summary>
        public const int CMD_DATA_START = 30101;
        /// <summary>ファイル転送終了通知</summary>
        public const int CMD_DATA_END = 30102;
        /// <summary>着信データ削除</summary>
        public const int CMD_CALL_DATA_DELETE = 30104;
        /// <summary>メッセージ転送開始</summary>
        public const int CMD_MESSAGE_START = 50101;
        /// <summary>メッセージ転送終了(登録)</summary>
        public const int CMD_MESSAGE_UP_END = 50102;
        /// <summary>メッセージ削除</summary>
        public const int CMD_MESSAGE_DELETE = 50103;
        /// <summary>繰上げ応答</summary>
        public const int CMD_MOVE_UP = 60101;
        #endregion

        private string _IpAdr;
        private int _Port;
        private TcpClient _Client;
        private int _ErrorCode;
        private string _ErrorMessage = string.Empty;

        public CTcpLogic(string IpAdr, int Port, int Timeout)
        {
            _IpAdr = IpAdr;
            _Port = Port;
            CommandTimeout = Timeout;
        }

        /// <summary>
        /// 接続・応答待ちタイムアウト(ms)
        /// </summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// エラーコード (0:正常 それ以外:SOC_PLATF_COM_LAN_* または本体の結果コード)
        /// </summary>
        public int ErrorCode
        {
            get { return _ErrorCode; }
        }

        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        #region 接続
        public bool Connect()
        {
            DisConnect();
            _ErrorCode = 0;
            _ErrorMessage = string.Empty;
            try
            {
                _Client = new TcpClient();
                if (!_Client.ConnectAsync(_IpAdr, _Port).Wait(CommandTimeout))
                {
                    throw new TimeoutException("接続がタイムアウトしました。");
                }
                return true;
            }
            catch (Exception ex)
            {
                _ErrorCode = ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_OVER;
                _ErrorMessage = ex.GetBaseException().Message;
                DisConnect();
                return false;
            }
        }

        public bool DisConnect()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }
            return true;
        }

        public bool TcpStatus()
        {
            return _Client != null && _Client.Connected;
        }
        #endregion

        #region コマンド
        /// <summary>
        /// コマンド送信と応答受信
        /// </summary>
        /// <param name="Command">コマンド番号</param>
        /// <param name="SendData">送信データ</param>
        /// <param name="RecvData">受信データ(結果コード4byte + 応答データ)</param>
        /// <param name="AutoConnect">未接続なら接続してから送信する</param>
        /// <returns>通信できたか (本体の結果は ErrorCode)</returns>
        public bool SendRecv(int Command, byte[] SendData, ref byte[] RecvData, bool AutoConnect)
        {
            _ErrorCode = 0;
            _ErrorMessage = string.Empty;
            if (!TcpStatus())
            {
                if (!AutoConnect)
                {
                    _ErrorCode = ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_OVER;
                    _ErrorMessage = "本体装置と接続されていません。";
                    return false;
                }
                if (!Connect())
                {
                    return false;
                }
            }

            try
            {
                NetworkStream ns = _Client.GetStream();
                ns.ReadTimeout = CommandTimeout;
                ns.WriteTimeout = CommandTimeout;
                byte[] Frame = ToBytes(Command).Concat(ToBytes(SendData.Length)).Concat(SendData).ToArray();
                ns.Write(Frame, 0, Frame.Length);

                byte[] Header = ReadBytes(ns, 8);
                int Length = ToInt(Header, 4);
                if (ToInt(Header, 0) != Command)
                {
                    _ErrorCode = ProgramBase.SOC_PLATF_COM_LAN_ERR_RECIEVE_COMMAND_SEQUENCE;
                    _ErrorMessage = string.Format("応答のコマンド番号が異なります。({0})", ToInt(Header, 0));
                    DisConnect();
                    return false;
                }
                if (Length < 4)
                {
                    _ErrorCode = ProgramBase.SOC_PLATF_COM_LAN_ERR_RECEIVE_SIZE;
                    _ErrorMessage = string.Format("応答のサイズが異常です。({0})", Length);
                    DisConnect();
                    return false;
                }
                RecvData = ReadBytes(ns, Length);
                _ErrorCode = ToInt(RecvData, 0);
                if (_ErrorCode != 0)
                {
                    _ErrorMessage = string.Format("コマンド{0} 結果コード{1}", Command, _ErrorCode);
                }
                return true;
            }
            catch (Exception ex)
            {
                _ErrorCode = (ex.GetBaseException() is SocketException && ((SocketException)ex.GetBaseException()).SocketErrorCode == SocketError.TimedOut)
                    ? ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE_TIMEOUT : ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE;
                _ErrorMessage = ex.GetBaseException().Message;
                DisConnect();
                return false;
            }
        }

        public bool KeepCmd()
        {
            byte[] Recv = null;
            return Execute(CMD_KEEP, new byte[0], ref Recv, false);
        }

        public bool MachineMonitorLock(bool Lock)
        {
            byte[] Recv = null;
            return Execute(CMD_MONITOR_LOCK, new byte[] { (byte)(Lock ? 1 : 0) }, ref Recv, false);
        }

        /// <summary>
        /// 装置状態取得 [4]応答状態 [5]動作モード [6-15]グループ応答状態 [16-55]グループ送出チャネル [56-59]装置状態
        /// </summary>
        public bool GetMachineStatusCommand(ref byte[] RecvData, bool AutoConnect)
        {
            return Execute(CMD_MACHINE_STATUS, new byte[0], ref RecvData, AutoConnect);
        }

        /// <summary>
        /// 防災情報取得 [4-23]BOSAI_INFO
        /// </summary>
        public bool GetMachineBousaiStatusCmd(ref byte[] RecvData, bool AutoConnect)
        {
            return Execute(CMD_BOUSAI_STATUS, new byte[0], ref RecvData, AutoConnect);
        }

        /// <summary>
        /// 回線状態取得 [4-35]回線1～32の状態
        /// </summary>
        public bool GetLineStatusCommand(ref byte[] RecvData)
        {
            return Execute(CMD_LINE_STATUS, new byte[0], ref RecvData, false);
        }

        /// <summary>
        /// 装置時刻取得 [4-11]BCD日時(年上位,年下位,月,日,時,分,秒,曜日)
        /// </summary>
        public bool GetMachineTime(ref DateTime MachineTime)
        {
            byte[] Recv = null;
            if (!Execute(CMD_MACHINE_TIME, new byte[0], ref Recv, false))
            {
                return false;
            }
            Func<int, int> Bcd = (i) => (Recv[i] >> 4) * 10 + (Recv[i] & 0x0F);
            MachineTime = new DateTime(Bcd(4) * 100 + Bcd(5), Bcd(6), Bcd(7), Bcd(8), Bcd(9), Bcd(10));
            return true;
        }

        /// <summary>
        /// ファイル作成要求 Kind[0] 0x01:設定 0x02:メッセージ 0x04:スケジュール 0x08:統計 0x10:特定統計 0x20:ログ
        /// </summary>
        public bool MachineStartCommand(byte[] Kind, bool AutoConnect)
        {
            byte[] Recv = null;
            return Execute(CMD_DATA_START, Kind, ref Recv, AutoConnect);
        }

        public bool MachineDlEndCmd(bool AutoConnect)
        {
            byte[] Recv = null;
            return Execute(CMD_DATA_END, new byte[0], ref Recv, AutoConnect);
        }

        /// <summary>
        /// 着信データ削除 Kind[0] 0x01:統計 0x02:特定統計 0x04:件数モニタ
        /// </summary>
        public bool MachineCallDataDeleteCmd(byte[] Kind, bool AutoConnect)
        {
            byte[] Recv = null;
            return Execute(CMD_CALL_DATA_DELETE, Kind, ref Recv, AutoConnect);
        }

        public bool MachineMessageStartCmd()
        {
            byte[] Recv = null;
            return Execute(CMD_MESSAGE_START, new byte[0], ref Recv, false);
        }

        public bool MachineMessageUpEndCommand(byte[] Monitor, short Channel)
        {
            byte[] Recv = null;
            return Execute(CMD_MESSAGE_UP_END, Monitor.Concat(BitConverter.GetBytes(Channel).Reverse()).ToArray(), ref Recv, false);
        }

        public bool MachineMessageDeleteCmd(short[] Channel, bool AutoConnect)
        {
            byte[] Recv = null;
            return Execute(CMD_MESSAGE_DELETE, Channel.SelectMany(x => BitConverter.GetBytes(x).Reverse()).ToArray(), ref Recv, AutoConnect);
        }

        /// <summary>
        /// 繰上げ応答 グループ1～10 (1:繰上げ)
        /// </summary>
        public bool MoveUpCommand(bool[] Group)
        {
            byte[] Recv = null;
            return Execute(CMD_MOVE_UP, Group.Select(x => (byte)(x ? 1 : 0)).ToArray(), ref Recv, false);
        }
        #endregion

        #region エラー表示
        /// <summary>
        /// エラーコードの説明をメッセージに付ける
        /// </summary>
        /// <param name="Message">メッセージ</param>
        /// <param name="Code">エラーコード</param>
        /// <param name="LogMode">ログ出力用(コード値を付ける)</param>
        public static string ConvCodeToStr(string Message, int Code, bool LogMode)
        {
            string Detail;
            switch (Code)
            {
                case ProgramBase.SOC_PLATF_COM_LAN_ACT_MODE: Detail = "本体装置の動作モードでは実行できません。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_CLIENT_OVER: Detail = "本体装置の接続数が上限です。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_RECEIVE_SIZE:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_RECEIVE_CONT: Detail = "本体装置が要求を受け付けませんでした。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LOCK:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LOCK_ON: Detail = "本体装置は他で操作中(ロック中)です。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LAN_OPE:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_PRODUCT_OPE: Detail = "本体装置が操作中です。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_SYS: Detail = "本体装置の処理に失敗しました。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_POWER_OFF: Detail = "本体装置の電源がOFFです。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_EMER_LOCK:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_EMER_OPERAT: Detail = "本体装置が緊急案内操作中です。"; break;
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_NTP: Detail = "NTPサーバから応答がありません。"; break;
                default: Detail = string.Empty; break;
            }
            if (LogMode)
            {
                return string.Format("{0}{1}(ErrorCode:{2})", Message, Detail, Code);
            }
            return string.IsNullOrEmpty(Detail) ? Message : Message + "\n" + Detail;
        }

        /// <summary>
        /// エラーコードに合うメッセージボックスのアイコン (本体が操作中なら警告)
        /// </summary>
        public static MessageBoxIcon ConvCodeToIcon(int Code)
        {
            switch (Code)
            {
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LOCK:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LOCK_ON:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_LAN_OPE:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_PRODUCT_OPE:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_EMER_LOCK:
                case ProgramBase.SOC_PLATF_COM_LAN_ERR_EMER_OPERAT:
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Error;
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// コマンド実行 (通信でき、本体の結果コードが0なら true)
        /// </summary>
        private bool Execute(int Command, byte[] SendData, ref byte[] RecvData, bool AutoConnect)
        {
            return SendRecv(Command, SendData, ref RecvData, AutoConnect) && _ErrorCode == 0;
        }

        private static byte[] ToBytes(int Value)
        {
            return BitConverter.GetBytes(Value).Reverse().ToArray();
        }

        private static int ToInt(byte[] Data, int Index)
        {
            return BitConverter.ToInt32(Data.Skip(Index).Take(4).Reverse().ToArray(), 0);
        }

        private static byte[] ReadBytes(NetworkStream ns, int Size)
        {
            byte[] Data = new byte[Size];
            int Offset = 0;
            while (Offset < Size)
            {
                int Read = ns.Read(Data, Offset, Size - Offset);
                if (Read == 0)
                {
                    throw new IOException("本体装置から切断されました。");
                }
                Offset += Read;
            }
            return Data;
        }
        #endregion
    }
}
