using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.SoundLogic;

namespace TS_500PC.Logic
{
    public class CBosaiLogic
    {
        public enum BosaiErrorCode
        {
            OK = 0,
            BOSAI_GUIDE_RECORD_TS = 1,
            TS_OPERATING = 2,
            TS_LAN_OPERATING = 3,
            TS_EMMERGENCY_OPERATING = 4,
            NON_BOSAI_MESSAGE = 5,
            ERROR_TCP_PREPARE = 6,
            ERROR_TCP_NON_IP = 7,
            ERROR_TCP_CONNECTION = 8,
            ERROR_TCP_COMMAND_ERROR = 9,
            ERROR_BOSAI_INFO_GET = 10,
            ERROR_MACHINE_LOCK = 11,
            ERROR_MACHINE_STATUS_GET = 12,
            ERROR_BOSAI_MESSAGE_GET = 13,
            ERROR_BOSAI_MESSAGE_LIST_GET = 14,
            ERROR_BOSAI_MESSAGE_SEND = 15,
            ERROR_BOSAI_MESSAGE_DELETE = 16,
            ERROR_BOSAI_SET_RESPONCE = 17,
            ERROR_BOSAI_GET_MACHINE_TIME = 18,
            ERROR_MAKE_BOSAI_MESSAGE = 19,
            ERROR_MAKE_KEEP = 20,
            ERROR_OTHOER = 21,
        }

        public enum BosaiOperateResult
        {
            OK = 0,
            NG = 1,
            NON = 2
        }

        public bool _Connected;
        private String _ErrorMessage = "";
        private BosaiErrorCode _ErrorCode;
        private bool _MachineLock;
        private ModeStatus _ResponseStatus = ModeStatus.ModeOff;
        private BOSAI_INFO _BosaiInfo;
        public const int BOSAI_GUIDE_RECORD_TS = 0x00;
        public const int BOSAI_GUIDE_RECORD_PC = 0x01;
        private CTcpLogic _TcpLogic;
        private bool _TcpSending;
        private CChannelLogic _ChLogic;
        private MachineStatus _MachineSta;
        private List<Int16> _DeleteChannel;
        private bool _SetResponseOn;
        private DateTime _TimeStampDate;
        private BosaiOperateResult _MessageDeleteResult;
        private BosaiOperateResult _NewMessageSendResult;
        private BosaiOperateResult _ResponseSetResult;
        private List<int> _ViewChannelList;
        
        public CBosaiLogic()
        {
            _Connected = false;
            _SetResponseOn = false;
            _BosaiInfo = new BOSAI_INFO(0x00);
            this._TimeStampDate = DateTime.Now;
            this._DeleteChannel = new List<Int16>();
            this._ViewChannelList = new List<int>();
        }

        public bool Connected
        {
            get
            {
                return _Connected;
            }
        }

        public bool MachineLocked
        {
            get
            {
                return _MachineLock;
            }
        }

        public bool TcpSending
        {
            get
            {
                return _TcpSending;
            }
        }

        public CChannelLogic ChLogic
        {
            set
            {
                this._ChLogic = value;
            }
        }

        public BOSAI_INFO BosaiInfo
        {
            get
            {
                return _BosaiInfo;
            }
        }

        public ModeStatus ResponseStatus
        {
            get
            {
                return _ResponseStatus;
            }
        }

        public MachineStatus MachineSta
        {
            get
            {
                return _MachineSta;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
        }

        public BosaiErrorCode ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
        }

        public List<short> DeleteChannel
        {
            get
            {
                return _DeleteChannel;
            }
        }

        public bool SetResponseOn
        {
            set
            {
                this._SetResponseOn = value;
            }
        }

        public BosaiOperateResult MessageDeleteResult
        {
            get
            {
                return _MessageDeleteResult;
            }
        }

        public BosaiOperateResult NewMessageSendResult
        {
            get
            {
                return _NewMessageSendResult;
            }
        }

        public BosaiOperateResult ResponseSetResult
        {
            get
            {
                return _ResponseSetResult;
            }
        }

        public List<int> ViewChannelList
        {
            get
            {
                return _ViewChannelList;
            }
        }
                
        public struct BOSAI_INFO
        {
            public uint LatestChannel;
            public uint OldestChannel;
            public uint NextRecordChannel;
            public uint TotalRecordTime;
            public byte RecordNum;
            public byte TimeStampFlag;
            public byte BosaiDeleteFlag;
            public byte BosaiGuideRecord;

            public BOSAI_INFO(byte r)
            {
                LatestChannel = 0xFFFFFFFF;
                OldestChannel = 0xFFFFFFFF;
                NextRecordChannel = 0xFFFFFFFF;
                TotalRecordTime = 18000;
                RecordNum = 6;
                TimeStampFlag = 0x00;
                BosaiDeleteFlag = 0x00;
                BosaiGuideRecord = 0x00;
            }

            public Int32 GetSize()
            {
                return 20;
            }

            public Int32 SetData(byte[] record, Int32 offset)
            {
                int i = offset;
                LatestChannel = BitConverter.ToUInt32(record, i);
                i += 4;
                OldestChannel = BitConverter.ToUInt32(record, i);
                i += 4;
                NextRecordChannel = BitConverter.ToUInt32(record, i);
                i += 4;
                TotalRecordTime = BitConverter.ToUInt32(record, i);
                i += 4;
                RecordNum = record[i];
                i++;
                TimeStampFlag = record[i];
                i++;
                BosaiDeleteFlag = record[i];
                i++;
                BosaiGuideRecord = record[i];
                i++;
                return (i - offset);
            }
        }

        public bool PrepareTcpConncion()
        {
            CSettingLogic Sl = new CSettingLogic();
            bool Result = Sl.ReadInitSelect(ref ProgramBase._stInitSelect);
            if (!Result)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定の読み込みに失敗しました。（初期設定）(" + Sl.ErrorMessage + ")");
                this._ErrorMessage = "設定の読み込みに失敗しました。";
                this._ErrorCode = BosaiErrorCode.ERROR_TCP_PREPARE;
            }

            _TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);
            return Result;
        }

        public bool TcpConnect()
        {
            this._ErrorCode = BosaiErrorCode.OK;
            if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                bool Result = false;
                this._ErrorCode = BosaiErrorCode.ERROR_TCP_NON_IP;
                this._ErrorMessage = "接続先IPアドレスが設定されていません。";
                return Result;
            }

            bool TcpResult = _TcpLogic.Connect();
            if (TcpResult)
            {
                _Connected = true;
                return TcpResult;
            }

            this._ErrorCode = BosaiErrorCode.ERROR_TCP_CONNECTION;
            this._ErrorMessage = "本体装置との接続に失敗しました。";
            return TcpResult;
        }

        public bool TcpDisConnect()
        {
            bool Result = true;
            if (_Connected)
            {
                Result = _TcpLogic.DisConnect();
                if (Result)
                {
                    _Connected = false;
                    _MachineLock = false;
                }
                else
                {
                    this._ErrorCode = BosaiErrorCode.ERROR_TCP_CONNECTION;
                    this._ErrorMessage = "本体装置との切断に失敗しました。";
                }
            }
            return Result;
        }

        public bool GetBosaiSetting()
        {
            bool Result = true;
            byte[] Buff = new byte[0];

            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.GetMachineBousaiStatusCmd(ref Buff, false);
                if (Result)
                {
                    this._BosaiInfo.SetData(Buff, 0x04);                    
                    this._ErrorCode = BosaiErrorCode.OK;
                    return true;
                }
                if (_TcpLogic.ErrorCode == 10)
                {
                    this._ErrorMessage = CTcpLogic.ConvCodeToStr(this._ErrorMessage, _TcpLogic.ErrorCode, false);
                    this._ErrorCode = BosaiErrorCode.ERROR_TCP_COMMAND_ERROR;

                }
                else
                {
                    this._ErrorMessage = "防災情報取得に失敗しました。";
                    this._ErrorCode = BosaiErrorCode.ERROR_BOSAI_INFO_GET;                    
                }
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("防災情報取得に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                Result = false;
            }
            catch (Exception Exc)
            {
                this._ErrorMessage = "防災情報取得に失敗しました。" + Exc.Message;
                this._ErrorCode = BosaiErrorCode.ERROR_BOSAI_INFO_GET;
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "防災情報取得に失敗しました。" + Exc.Message);
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool GetMachineStatus()
        {
            bool Result = true;
            byte[] Buff = new byte[256];
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.GetMachineStatusCommand(ref Buff, false);
                if (Result)
                {
                    _ResponseStatus = (ModeStatus)Buff[4];
                    byte[] byteArray = new byte[] { Buff[56], Buff[57], Buff[58], Buff[59] };
                    _MachineSta = (MachineStatus)BitConverter.ToInt32(byteArray, 0);
                    this._ErrorCode = BosaiErrorCode.OK;
                    return true;
                }
                if (_TcpLogic.ErrorCode == 10)
                {
                    this._ErrorMessage = CTcpLogic.ConvCodeToStr(this._ErrorMessage, _TcpLogic.ErrorCode, false);
                    this._ErrorCode = BosaiErrorCode.ERROR_TCP_COMMAND_ERROR;

                }
                else
                {
                    this._ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    this._ErrorCode = BosaiErrorCode.ERROR_MACHINE_STATUS_GET;
                }
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                Result = false;
            }
            catch (Exception Exc)
            {
                this._ErrorMessage = "装置状態取得に失敗しました。" + Exc.Message;
                this._ErrorCode = BosaiErrorCode.ERROR_MACHINE_STATUS_GET;
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "装置状態取得に失敗しました。" + Exc.Message);
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }

            return Result;
        }

        public bool GetBosaiMessage(List<int> ChNo)
        {
            bool Result = true;
            CDataAccess Da = new CDataAccess();
            List<stExportMes> Ex = new List<stExportMes>();
            List<T_MESSAGE> My = new List<T_MESSAGE>();
            stExportMes stEx;
            stEx = new stExportMes();
            CDbTable_Message CDbT = new CDbTable_Message();
            ActionMode ActMode = ActionMode.TS500B_Basic;
            string ExportPath = (ProgramBase._FtpWorkPath + @"\TS-500_TAK");
            byte[] MachineMonitor = new byte[2];
            byte[] buff = new byte[256];

            this._ErrorCode = BosaiErrorCode.OK;
            this._TcpLogic.CommandTimeout = 15000;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.GetMachineStatusCommand(ref buff, false);
                if (Result)
                {
                    _ResponseStatus = (ModeStatus)buff[4];
                    ActMode = (ActionMode)buff[5];
                    byte[] byteArray = new byte[] { buff[56], buff[57], buff[58], buff[59] };
                    _MachineSta = (MachineStatus)BitConverter.ToInt32(byteArray, 0);
                }
                else
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }

                if (ActMode != ProgramBase._stInitSelect.ActMode)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "動作モードが異なります。");
                    _ErrorMessage = "動作モードが異なります。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }

                MachineMonitor[0] |= 2;

                Result = _TcpLogic.MachineStartCommand(MachineMonitor, true);
                _TcpSending = false;
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }

                byte[] ftpKey = new byte[16];
                byte[] openingKey = new byte[16];

                CFtpLogic Ftp = new CFtpLogic(CCryptography.DecryptBytes(ftpKey), CCryptography.DecryptBytes(openingKey));                
                Ftp.FtpEmerMode = false;
                string Ary = string.Empty;

                Result = Ftp.FtpGetList("MESSAGE", ref Ary);
                if (!Result)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。" + Ftp.ErrorMessage);
                    _ErrorMessage = "本体装置との通信に失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }
                foreach (int Num in ChNo)
                {
                    if (Ary.IndexOf(String.Format("ch{0:D3}.bin", Num)) >= 0)
                    {
                        stEx.MesCh = Num;
                        stEx.MesCheck = true;
                        Ex.Add(stEx);
                    }
                }

                Result = Ftp.FtpDownloadMesSet(ExportPath);
                if (!Result)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Ftp.ErrorMessage + ")");
                    _ErrorMessage = "本体装置との通信に失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }

                Result = Ftp.FtpSetDownload(ExportPath, Ex, false, false, true);
                if (!Result)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Ftp.ErrorMessage + ")");
                    _ErrorMessage = "本体装置との通信に失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    return Result;
                }
                CDbT.ReadMessageTbl(ref My);

                if (!Da.MessageSetImport(ExportPath, Ex, 1, true, ref My, false, false, true))
                {
                    if (Da.ErrorMessage.IndexOf("動作モードが異なります。\nファイルを確認してください。") >= 0)
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, Da.ErrorMessage);
                        _ErrorMessage = "動作モードが異なります。\nファイルを確認してください。";
                    }
                    else if(Da.ErrorMessage.IndexOf("同一モデルのファイルを使用してください。") >= 0)
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, Da.ErrorMessage);
                        _ErrorMessage = "同一モデルのファイルを使用してください。";
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定の読み込みに失敗しました。(" + Da.ErrorMessage + ")");
                        _ErrorMessage = "設定の読み込みに失敗しました。";
                    }
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    Result = false;
                    return Result;
                }

                WaitTcpSend();
                _TcpSending = true;
                if (!_TcpLogic.MachineDlEndCmd(true))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                    Result = false;
                    return Result;
                }
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Exc.Message + ")");
                _ErrorMessage = "本体装置との通信に失敗しました。";
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_GET;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
                this._TcpLogic.CommandTimeout = 3000;
            }

            return Result;
        }

        public bool GetBosaiMessageList(ref List<int> ChNo)
        {
            bool Result = true;
            ActionMode ActMode = ActionMode.TS500B_Basic;
            byte[] MachineMonitor = new byte[2];
            byte[] buff = new byte[256];
            string ary = string.Empty;

            this._ErrorCode = BosaiErrorCode.OK;
            ChNo = new List<int>();
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.GetMachineStatusCommand(ref buff, false);
                if (Result)
                {
                    _ResponseStatus = (ModeStatus)buff[4];
                    ActMode = (ActionMode)buff[5];
                    byte[] byteArray = new byte[] { buff[56], buff[57], buff[58], buff[59] };
                    _MachineSta = (MachineStatus)BitConverter.ToInt32(byteArray, 0);
                }
                else
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
                    return Result;
                }

                if (ActMode != ProgramBase._stInitSelect.ActMode)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "動作モードが異なります。");
                    _ErrorMessage = "動作モードが異なります。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
                    return Result;
                }

                MachineMonitor[0] |= 2;

                Result = _TcpLogic.MachineStartCommand(MachineMonitor, true);
                _TcpSending = false;
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
                    return Result;
                }

                byte[] ftpKey = new byte[16];
                byte[] openingKey = new byte[16];

                CFtpLogic Ftp = new CFtpLogic(CCryptography.DecryptBytes(ftpKey), CCryptography.DecryptBytes(openingKey));
                Ftp.FtpEmerMode = false;

                Result = Ftp.FtpGetList("MESSAGE", ref ary);
                if (!Result)
                {
                    Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。" + Ftp.ErrorMessage);
                    _ErrorMessage = "本体装置との通信に失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
                    return Result;
                }
                for (int i = 201; i < 221; i++)
                {
                    if (ary.Contains(String.Format("ch{0:D3}.bin", i)))
                    {
                        ChNo.Add(i);
                    }
                }

                WaitTcpSend();
                _TcpSending = true;
                if (!_TcpLogic.MachineDlEndCmd(true))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
                    Result = false;
                    return Result;
                }
            }
            catch (Exception Exc)
            {
                Result = false;
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Exc.Message + ")");
                _ErrorMessage = "本体装置との通信に失敗しました。";
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_LIST_GET;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool RegNewMessage(int ChId)
        {
            bool Result = true;

            CDataAccess Da = new CDataAccess();
            CDbTable_Message CDbT = new CDbTable_Message();
            List<stExportMes> Ex = new List<stExportMes>();
            List<T_MESSAGE> My = new List<T_MESSAGE>();
            stExportMes stEx;
            stEx = new stExportMes();
            string ExportPath = (ProgramBase._FtpWorkPath + @"\TS-500_TAK");
            byte[] ftpKey = new byte[16];
            byte[] openingKey = new byte[16];

            CFtpLogic Ftp = new CFtpLogic(CCryptography.DecryptBytes(ftpKey), CCryptography.DecryptBytes(openingKey));
            Ftp.FtpEmerMode = false;

            this._ErrorCode = BosaiErrorCode.OK;
            this._TcpLogic.CommandTimeout = 15000;
            try
            {
                stEx.MesCh = ChId;
                stEx.MesCheck = true;
                Ex.Add(stEx);

                byte[] LocalMonitor = new byte[2];

                CDbT.ReadMessageTbl(ref My);

                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.MachineMessageStartCmd();
                _TcpSending = false;
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_SEND;
                    Result = false;
                    return Result;
                }

                if (!Da.MessageSetExport(ExportPath, My, Ex, 1, false))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定の書き込みに失敗しました。(" + Da.ErrorMessage + ")");
                    _ErrorMessage = "設定の書き込みに失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_SEND;
                    Result = false;
                    return Result;
                }

                if (!Ftp.FtpSetUpload(ExportPath, My, Ex, false, false, true))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Ftp.ErrorMessage + ")");
                    _ErrorMessage = "本体装置との通信に失敗しました。";
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_SEND;
                    Result = false;
                    return Result;
                }

                _TcpLogic.CommandTimeout = 60000;

                LocalMonitor[0] |= 1;

                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.MachineMessageUpEndCommand(LocalMonitor, (Int16)ChId);
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_SEND;
                    Result = false;
                    return Result;
                }
            }
            catch (Exception Exc)
            {
                Result = false;
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Exc.Message + ")");
                _ErrorMessage = "本体装置との通信に失敗しました。";
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_SEND;
            }
            finally
            {
                _TcpSending = false;
                this._TcpLogic.CommandTimeout = 3000;
            }
            return Result;
        }

        public bool DelBosaiMessage(short[] DelCh)
        {
            bool Result = true;
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.MachineMessageDeleteCmd(DelCh, false);
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_DELETE;
                    return Result;
                }
                _ErrorCode = BosaiErrorCode.OK;
                return Result;
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "防災案内削除に失敗しました。(" + Exc.Message + ")");
                _ErrorMessage = "防災案内削除に失敗しました。" + Exc.Message;
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_MESSAGE_DELETE;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool SetResponse(ModeStatus ResponceMode)
        {
            bool Result = true;
            byte[] Buff = new byte[4];
            byte[] buff = new byte[256];
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                Buff[0] = (byte)ResponceMode;
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.SendRecv(60201, Buff, ref buff, false);
                if (Result)
                {
                    if (_TcpLogic.ErrorCode == 0)
                    {
                        ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "設定を更新しました。");
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("設定更新に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                        _ErrorMessage = CTcpLogic.ConvCodeToStr("設定更新に失敗しました。", _TcpLogic.ErrorCode, false);
                        _ErrorCode = BosaiErrorCode.ERROR_BOSAI_SET_RESPONCE;
                        Result = false;
                    }
                }
                else
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("設定更新に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("設定更新に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_SET_RESPONCE;
                }
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定更新に失敗しました。" + Exc.Message);
                _ErrorMessage = "設定更新に失敗しました。" + Exc.Message;
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_SET_RESPONCE;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool GetMachineTime(ref DateTime MachineTime)
        {
            bool Result = true;
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.GetMachineTime(ref MachineTime);
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。（装置時刻取得）(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_BOSAI_GET_MACHINE_TIME;
                    Result = false;
                }
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "現在日時取得に失敗しました。" + Exc.Message);
                _ErrorMessage = "現在日時取得に失敗しました。" + Exc.Message;
                _ErrorCode = BosaiErrorCode.ERROR_BOSAI_GET_MACHINE_TIME;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool MachineLock(bool Lock)
        {
            bool Result = true;
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.MachineMonitorLock(Lock);
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_MACHINE_LOCK;
                }
                else
                {
                    this._ErrorCode = BosaiErrorCode.OK;
                    _MachineLock = Lock;
                }
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "装置ロックに失敗しました。" + Exc.Message);
                _ErrorMessage = "装置ロックに失敗しました。" + Exc.Message;
                _ErrorCode = BosaiErrorCode.ERROR_MACHINE_LOCK;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        public bool Keep()
        {
            bool Result = true;
            this._ErrorCode = BosaiErrorCode.OK;
            try
            {
                WaitTcpSend();
                _TcpSending = true;
                Result = _TcpLogic.KeepCmd();
                if (!Result)
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。(" + _TcpLogic.ErrorMessage + ")", _TcpLogic.ErrorCode, true));
                    _ErrorMessage = CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false);
                    _ErrorCode = BosaiErrorCode.ERROR_MAKE_KEEP;
                }
                else
                {
                    _ErrorCode = BosaiErrorCode.OK;
                }
            }
            catch (Exception Exc)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "定期通信送信に失敗しました。" + Exc.Message);
                _ErrorMessage = "定期通信送信に失敗しました。" + Exc.Message;
                _ErrorCode = BosaiErrorCode.ERROR_MAKE_KEEP;
                Result = false;
            }
            finally
            {
                _TcpSending = false;
            }
            return Result;
        }

        private void WaitTcpSend()
        {
            int WaitCount = 0;
            if (_TcpSending)
            {
                while (_TcpSending)
                {
                    if (WaitCount > 10)
                    {
                        break;
                    }
                    WaitCount++;
                    Thread.Sleep(500);
                }
            }
        }

        private bool MakeNextChannelSound(int ChId)
        {
            bool Result = true;
            this._ErrorCode = BosaiErrorCode.OK;
            //次回保存チャンネルのファイル名を取得
            string InFileName = String.Format("{0}{1}", CDefines.SoundDirectory, _ChLogic.GetWaveFile(200));
            string OutFileName = String.Format("{0}{1}", CDefines.SoundDirectory, _ChLogic.GetWaveFile(ChId));
            FileStream Ifs = null;
            FileStream Ofs = null;

            try
            {
                CWaveHeader.PRIVATE_FILE_HEADER Hd;
                Hd = new CWaveHeader.PRIVATE_FILE_HEADER();
                CSoundFileRead.ReadPrivateHeader(InFileName, ref Hd);
                Hd.TimeStampDate = CWaveHeader.GetDateBCD(_TimeStampDate);
                Hd.Channel = (UInt16)_BosaiInfo.NextRecordChannel;
                byte[] TimeStampSound = new byte[80000];
                if (_BosaiInfo.TimeStampFlag == 0x01)
                {
                    Hd.DataSize += 80000;
                    Hd.RecordTime += 10000;
                    Hd.TimeStampSec = 10;
                    TimeStampSound = CTimeStampLogic.GetTimeStampSound(_TimeStampDate);
                }

                int ReadByte = 0;
                byte[] Header = new CWaveHeader(Hd).GetPrivateFileHeader();
                byte[] Buff = new byte[28800000];
                Ifs = new FileStream(InFileName, FileMode.Open);
                Ofs = new FileStream(OutFileName, FileMode.Create);
                Ifs.Seek(Header.Length, SeekOrigin.Begin);
                int ReadSeek = Header.Length;
                Ofs.Write(Header, 0, Header.Length);
                if (_BosaiInfo.TimeStampFlag == 0x01)
                {
                    Ofs.Write(TimeStampSound, 0, TimeStampSound.Length);
                }

                while (ReadSeek < Ifs.Length)
                {
                    ReadByte = Ifs.Read(Buff, 0, Buff.Length);
                    Ofs.Write(Buff, 0, ReadByte);
                    ReadSeek += ReadByte;
                }

            }
            catch (Exception Exc)
            {
                Result = false;
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "本体装置との通信に失敗しました。(" + Exc.Message + ")");
                _ErrorMessage = "本体装置との通信に失敗しました。";
                _ErrorCode = BosaiErrorCode.ERROR_MAKE_BOSAI_MESSAGE;
            }
            finally
            {
                if (Ifs != null)
                {
                    Ifs.Close();
                    Ifs.Dispose();
                }
                if (Ofs != null)
                {
                    Ofs.Close();
                    Ofs.Dispose();
                }
            }
            return Result;
        }

        public void BosaiGuideFirstConnection()
        {
            //チャンネル情報を書き込む
            if (!this._ChLogic.WriteChannel())
            {
                this._ErrorCode = BosaiErrorCode.ERROR_OTHOER;
                return;
            }
            //装置接続処理
            if (!this.PrepareTcpConncion())
            {
                return;
            }
            if (!this.TcpConnect())
            {
                this.TcpDisConnect();
                return;
            }
            //防災設定取得
            if (!this.GetBosaiSetting())
            {
                this.TcpDisConnect();
                return;
            }
            if (this._BosaiInfo.BosaiGuideRecord == BOSAI_GUIDE_RECORD_TS)
            {
                this._ErrorCode = BosaiErrorCode.BOSAI_GUIDE_RECORD_TS;
                return;
            }
            //装置状態取得
            if (!this.GetMachineStatus())
            {
                this.TcpDisConnect();
                return;
            }
            this._ErrorCode = this.GetErrorFromMachineStatus(this._MachineSta);
            if (this._ErrorCode != BosaiErrorCode.OK)
            {
                this.TcpDisConnect();
                return;
            }

            //装置ロック
            if (!this.MachineLock(true))
            {
                this.TcpDisConnect();
                return;
            }
            //防災案内取得
            List<int> ChNo = new List<int>();
            for (int i = 201; i < 221; i++)
            {
                ChNo.Add(i);
            }
            if (!this.GetBosaiMessage(ChNo))
            {
                this.TcpDisConnect();
                return;
            }
            this.SetViewChannelList();
        }

        public void GetResponseStatus()
        {
            if (this._Connected && this._MachineLock)
            {
                //装置状態取得
                if (!this.GetMachineStatus())
                {
                    this.TcpDisConnect();
                    return;
                }
                this._ErrorCode = this.GetErrorFromMachineStatus(this._MachineSta);
            }
            else
            {
                this._ErrorCode = BosaiErrorCode.ERROR_TCP_CONNECTION;
            }
        }

        public void BosaiInfoUpdate()
        {
            this._MessageDeleteResult = BosaiOperateResult.NON;
            this._NewMessageSendResult = BosaiOperateResult.NON;
            this._ResponseSetResult = BosaiOperateResult.NON;
            if (this._Connected && this._MachineLock)
            {
                //装置状態取得
                if (!this.GetMachineStatus())
                {
                    this.TcpDisConnect();
                    return;
                }
                this._ErrorCode = this.GetErrorFromMachineStatus(this._MachineSta);
                if (this._ErrorCode == BosaiErrorCode.TS_EMMERGENCY_OPERATING)
                {
                    return;
                }
                //防災案内記録保存
                if (_ChLogic.GetExistFlag(200) == 0x01)
                {
                    //防災設定取得
                    if (!this.GetBosaiSetting())
                    {
                        this.TcpDisConnect();
                        return;
                    }
                    //装置現在日時取得
                    if (!this.GetMachineTime(ref _TimeStampDate))
                    {
                        this.TcpDisConnect();
                        return;
                    }
                    //次回チャネルの録音ファイル作成
                    if (!this.MakeNextChannelSound((int)_BosaiInfo.NextRecordChannel))
                    {
                        this._ErrorCode = BosaiErrorCode.ERROR_OTHOER;
                        return;
                    }
                }
                //防災項目削除
                if (this.DeleteChannel.Any(x => x != 0))
                {
                    while (this.DeleteChannel.Count < 20)
                    {
                        this.DeleteChannel.Add(0);
                    }
                    if (!DelBosaiMessage(this.DeleteChannel.ToArray()))
                    {
                        this.TcpDisConnect();
                        this._MessageDeleteResult = BosaiOperateResult.NG;
                        return;
                    }
                    this.DeleteChannel.Clear();
                    this._MessageDeleteResult = BosaiOperateResult.OK;
                }
                //防災案内記録送信
                if (_ChLogic.GetExistFlag(200) == 0x01)
                {
                    if (!this.RegNewMessage((int)_BosaiInfo.NextRecordChannel))
                    {
                        this.TcpDisConnect();
                        this._NewMessageSendResult = BosaiOperateResult.NG;
                        return;
                    }
                    this._NewMessageSendResult = BosaiOperateResult.OK;
                }
                //応答設定更新
                if (this._SetResponseOn)
                {
                    this._SetResponseOn = false;
                    if (!this.SetResponse(ModeStatus.ModeEmerOffResponceOn))
                    {
                        this.TcpDisConnect();
                        this._ResponseSetResult = BosaiOperateResult.NG;
                        return;
                    }
                    this._ResponseSetResult = BosaiOperateResult.OK;
                }
                //チャンネル情報起動
                string FileName = "";
                for (int ChNo = 200; ChNo <= 220; ChNo++)
                {
                    _ChLogic.DeleteChannelList(ChNo);
                    FileName = String.Format("{0}\\{1}", CDefines.WorkSoundDirectory, _ChLogic.GetWaveFile(ChNo));
                    if (File.Exists(FileName))
                    {
                        File.Delete(String.Format(FileName));
                    }
                }
                if (!this._ChLogic.WriteChannel())
                {
                    this._ErrorCode = BosaiErrorCode.ERROR_OTHOER;
                    return;
                }

                //防災設定取得
                if (!this.GetBosaiSetting())
                {
                    this.TcpDisConnect();
                    return;
                }
                //防災案内取得
                List<int> NewChList = new List<int>();
                for (int i = 201; i < 221; i++)
                {
                    NewChList.Add(i);
                }
                if (!this.GetBosaiMessage(NewChList))
                {
                    this.TcpDisConnect();
                    return;
                }
                this.SetViewChannelList();
            }
            else
            {
                this._ErrorCode = BosaiErrorCode.ERROR_TCP_CONNECTION;
            }
        }

        private void SetViewChannelList()
        {
            //表示するチャンネルリスト取得
            this._ViewChannelList.Clear();
            int LastCh = 201 + this._BosaiInfo.RecordNum - 1;
            string FileName;
            string RegPath = String.Format("{0}\\{1}", ProgramBase._RegPath, "MESSAGE");

            int FromCh;
            if (this._BosaiInfo.LatestChannel != 0xffffffff && this._BosaiInfo.LatestChannel < LastCh)
            {
                FromCh = (int)this._BosaiInfo.LatestChannel;
            }
            else
            {
                FromCh = LastCh;
            }
            for (int ChNo = FromCh; ChNo >= 201; ChNo--)
            {
                this._ViewChannelList.Add(ChNo);
            }
            //登録件数分の追加情報を追加する
            if (this._ViewChannelList.Count < this._BosaiInfo.RecordNum)
            {
                for (int ChNo = LastCh; ChNo > this._BosaiInfo.LatestChannel; ChNo--)
                {
                    this._ViewChannelList.Add(ChNo);
                }
            }

            //ファイルが無いところ削る
            foreach (int ChNo in this._ViewChannelList.AsEnumerable().Reverse<int>())
            {
                FileName = String.Format("{0}\\{1}", RegPath, _ChLogic.GetWaveFile(ChNo));
                if (File.Exists(FileName))
                {
                    break;
                }
                if (ChNo == this._BosaiInfo.OldestChannel)
                {
                    break;
                }
                this._ViewChannelList.Remove(ChNo);
            }
        }

        public bool BosaiSaveFirstConnection(ref List<int> ChNo)
        {
            //チャンネル情報を起動
            string FileName = "";
            for (int i = 201; i < 221; i++)
            {
                _ChLogic.DeleteChannelList(i);
                FileName = String.Format("{0}\\{1}", CDefines.WorkSoundDirectory, _ChLogic.GetWaveFile(i));
                if (File.Exists(FileName))
                {
                    File.Delete(String.Format(FileName));
                }
            }
            if (!this._ChLogic.WriteChannel())
            {
                this._ErrorCode = BosaiErrorCode.ERROR_OTHOER;
                return false;
            }

            //装置接続処理
            if (!this.PrepareTcpConncion())
            {
                return false;
            }
            if (!this.TcpConnect())
            {
                this.TcpDisConnect();
                return false;
            }
            //防災設定取得
            if (!this.GetBosaiSetting())
            {
                this.TcpDisConnect();
                return false;
            }
            //装置状態取得
            if (!this.GetMachineStatus())
            {
                this.TcpDisConnect();
                return false;
            }
            this._ErrorCode = this.GetErrorFromMachineStatus(this._MachineSta);
            if (this._ErrorCode != BosaiErrorCode.OK)
            {
                this.TcpDisConnect();
                return false;
            }
            //装置ロック
            if (!this.MachineLock(true))
            {
                this.TcpDisConnect();
                return false;
            }
            //防災案内リスト取得
            if (!this.GetBosaiMessageList(ref ChNo))
            {
                this.TcpDisConnect();
                return false;
            }
            if (ChNo.Count == 0)
            {
                this._ErrorCode = BosaiErrorCode.NON_BOSAI_MESSAGE;
                this.TcpDisConnect();
                return false;
            }
            return true;

        }

        private BosaiErrorCode GetErrorFromMachineStatus(MachineStatus status)
        {
            switch (status)
            {
                case MachineStatus.Status0:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status1:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status2:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status3:
                    return BosaiErrorCode.OK;
                case MachineStatus.Status4:
                    return BosaiErrorCode.OK;
                case MachineStatus.Status5:
                    return BosaiErrorCode.OK;
                case MachineStatus.Status6:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status7:
                    return BosaiErrorCode.TS_LAN_OPERATING;
                case MachineStatus.Status8:
                    return BosaiErrorCode.TS_LAN_OPERATING;
                case MachineStatus.Status9:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status10:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status11:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status12:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status13:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status14:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status15:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status16:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status17:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status18:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status19:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status20:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status21:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status22:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status23:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status24:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status25:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status26:
                    return BosaiErrorCode.TS_EMMERGENCY_OPERATING;
                case MachineStatus.Status27:                    
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status28:       
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status29:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status30:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status31:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status32:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status33:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status34:
                    return BosaiErrorCode.TS_OPERATING;                
                case MachineStatus.Status35:
                    return BosaiErrorCode.TS_OPERATING;
                case MachineStatus.Status36:
                    return BosaiErrorCode.TS_OPERATING;
                default:
                    return BosaiErrorCode.OK;
            }
        }

        public String GetOperateResultText(BosaiOperateResult result)
        {
            switch(result)
            {
                case BosaiOperateResult.OK:
                    return "成功";
                case BosaiOperateResult.NG:
                    return "失敗";
                case BosaiOperateResult.NON:
                    return "未実施";
                default:
                    return "";
            }
        }
    }
}
