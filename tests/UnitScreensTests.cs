using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    public class UnitScreensTests : IDisposable
    {
        private readonly UnitStandIn _Unit;

        public UnitScreensTests()
        {
            TemplateDb.Fresh();
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);     // プログラム起動時と同じ
            // 本体の接続先 (t_Setting Network) を 127.0.0.1 のスタンドインに
            stInitSelect sel = new stInitSelect();
            Assert.True(new CSettingLogic().ReadInitSelect(ref sel));
            _Unit = new UnitStandIn();
            sel.IpAdr = "127.0.0.1";
            sel.Port = _Unit.Port;
            ProgramBase._stInitSelect = sel;
            if (!new CSettingLogic().WriteInitSelect(sel))
            {
                _Unit.Dispose();
                Assert.True(false, "WriteInitSelect");
            }
        }

        public void Dispose()
        {
            _Unit.Dispose();
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static CFtpLogic Ftp()
        {
            return new CFtpLogic(CCryptography.DecryptBytes(new byte[16]), CCryptography.DecryptBytes(new byte[16]));
        }

        private CTcpLogic Tcp()
        {
            CTcpLogic tcp = new CTcpLogic("127.0.0.1", _Unit.Port, 3000);
            Assert.True(tcp.Connect());
            return tcp;
        }

        /// <summary>
        /// スタンドインの状態ファイルの項目を書き換える (本体側で状態が変わった)
        /// </summary>
        private void SetUnitState(string key, string value)
        {
            string path = Path.Combine(_Unit.Root, "state.json");
            string json = File.ReadAllText(path);
            int start = json.IndexOf("\"" + key + "\":");
            int end = json.IndexOfAny(new[] { ',', '\n' }, start + key.Length + 3);
            File.WriteAllText(path, json.Substring(0, start) + "\"" + key + "\": " + value + json.Substring(end));
        }

        /// <summary>
        /// PC のデータ (DB と録音したチャネル) を本体へ書き込む (装置への書込みと同じ CDataAccess + CFtpLogic)
        /// </summary>
        private void WriteToUnit(params int[] channels)
        {
            List<T_MESSAGE> mes = new List<T_MESSAGE>();
            Assert.True(new CDbTable_Message().ReadMessageTbl(ref mes));
            Directory.CreateDirectory(CDefines.SoundDirectory);
            foreach (int ch in channels)
            {
                // プライベートヘッダ + 936 バイトの音声
                byte[] header = new CWaveHeader(CWaveHeader.ProdactName.TS_500B, 936, CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelType.MESSAGE, ch,
                    CWaveHeader.ChannelNum.MONORAL, CWaveHeader.ProtectFlag.NOT_PROTECT, CWaveHeader.HoyaFlag.NOT_HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE).GetPrivateFileHeader();
                File.WriteAllBytes(string.Format(@"{0}\{1}", CDefines.SoundDirectory, mes.First(x => x.MessageChannelId == ch).WaveFile), header.Concat(new byte[936]).ToArray());
            }
            List<stExportMes> check = channels.Select(x => new stExportMes { MesCh = x, MesCheck = true }).ToList();
            string dir = Path.Combine(_Unit.Root, "pc");
            CDataAccess da = new CDataAccess();
            Assert.True(da.InitSetExport(dir), da.ErrorMessage);
            Assert.True(da.ScheduleSetExport(dir), da.ErrorMessage);
            Assert.True(da.MessageSetExport(dir, mes, check, mes.Count, false), da.ErrorMessage);
            CFtpLogic ftp = Ftp();
            Assert.True(ftp.FtpSetUpload(dir, mes, check, true, true, true), ftp.ErrorMessage);
        }

        [Fact]
        public void LineMonitorShowsAndFollowsUnitState()
        {
            using (frmLineMonitor form = new frmLineMonitor())
            {
                IntPtr handle = form.Handle;
                SetField(form, "_TcpLogic", Tcp());
                Call(form, "OnElapsed_TimersTimer", null, null);
                Field<System.Timers.Timer>(form, "_Timer").Stop();

                Assert.Equal("応答セット中", Field<Label>(form, "lblStatus").Text);
                Assert.Equal("防災・通常案内中", Field<Label>(form, "lblTimer").Text);
                Assert.Equal("標準モード", Field<Label>(form, "lblMode").Text);
                Assert.NotNull(Field<Label>(form, "lbline32").Image);

                // 本体側で緊急案内になったら次の周期で表示が変わる
                SetUnitState("mode_status", "8");
                Call(form, "OnElapsed_TimersTimer", null, null);
                Field<System.Timers.Timer>(form, "_Timer").Stop();
                Assert.Equal("緊急案内中", Field<Label>(form, "lblTimer").Text);
            }
        }

        [Fact]
        public void CountMonitorShowsCountsAndClearZeroesUnit()
        {
            WriteToUnit();
            SetUnitState("all_call_time", "125");
            SetUnitState("all_call_count", "7");
            using (frmCountMonitor form = new frmCountMonitor())
            {
                IntPtr handle = form.Handle;
                Call(form, "frmCountMonitor_Load", null, EventArgs.Empty);
                Field<System.Timers.Timer>(form, "_Timer").Stop();
                Call(form, "OnElapsed_TimersTimer", null, null);
                Field<System.Timers.Timer>(form, "_Timer").Stop();
                Assert.Equal("7件", Field<Label>(form, "lblBusyCount").Text);

                using (FormDriver answer = new FormDriver(DialogResult.Yes))
                {
                    Call(form, "btnAllClear_Click", null, EventArgs.Empty);
                    Assert.Contains("着信データをクリアしました。", answer.Messages);
                }
                Assert.Contains("\"all_call_count\": 0", _Unit.State);
                Assert.Equal("0件", Field<Label>(form, "lblBusyCount").Text);
            }
        }

        [Fact]
        public void MessageChangeSwitchesUnitChannel()
        {
            WriteToUnit(5);
            using (frmMessageChange form = new frmMessageChange())
            {
                IntPtr handle = form.Handle;
                SetField(form, "_TcpLogic", new CTcpLogic("127.0.0.1", _Unit.Port, 3000));
                Call(form, "GetSetting");
                ComboBox message = Field<ComboBox>(form, "cbxMessage");
                Assert.Equal(1, message.Items.Count);
                Assert.StartsWith(" 5ch：", (string)message.Items[0]);

                using (FormDriver answer = new FormDriver(DialogResult.OK))
                {
                    Call(form, "btnOk_Click", null, EventArgs.Empty);
                    Assert.Contains("送出チャネルの切替に成功しました。", answer.Messages);
                }
                Assert.Contains("\"group_channel\": [\n  5,", _Unit.State);
            }
        }

        [Fact]
        public void TimerSetTogglesUnitResponse()
        {
            using (frmTimerSet form = new frmTimerSet())
            {
                IntPtr handle = form.Handle;
                Call(form, "frmTimerSet_Load", null, EventArgs.Empty);
                Assert.Equal("応答セット中", Field<Label>(form, "lblResponse").Text);

                Call(form, "btnResponse_Click", null, EventArgs.Empty);
                Assert.Equal("応答解除中", Field<Label>(form, "lblResponse").Text);
                Assert.Contains("\"mode_status\": 5", _Unit.State);
            }
        }

        [Fact]
        public void MoveUpCommandSetsUnitGroup()
        {
            // frmMoveUp.btnSet_Click が送る繰上げ応答
            CTcpLogic tcp = Tcp();
            bool[] groups = new bool[10];
            groups[1] = true;
            Assert.True(tcp.MoveUpCommand(groups));
            byte[] status = new byte[256];
            Assert.True(tcp.GetMachineStatusCommand(ref status, false));
            Assert.Equal(new byte[] { 0, 2, 0 }, status.Skip(6).Take(3).ToArray());
            tcp.DisConnect();
        }

        [Fact]
        public void LogViewerShowsAndSavesUnitLog()
        {
            // 本体のログ: これまでの接続・切断と応答の切替
            CTcpLogic tcp = Tcp();
            byte[] recv = new byte[256];
            Assert.True(tcp.SendRecv(60201, new byte[] { 5, 0, 0, 0 }, ref recv, false));
            tcp.DisConnect();

            using (frmLogViewer form = new frmLogViewer())
            {
                IntPtr handle = form.Handle;
                SetField(form, "_TcpLogic", new CTcpLogic("127.0.0.1", _Unit.Port, 3000));
                SetField(form, "_FtpLogic", Ftp());
                SetField(form, "_OutFileName", Path.Combine(_Unit.Root, "pclog"));
                SetField(form, "_waitProgressForm", new frmProcessingMessage());
                Call(form, "GetLogFile");
                Assert.True(Field<bool>(form, "_LogResult"));
                List<stLogData> log = Field<List<stLogData>>(form, "_LogDataTbl");
                Call(form, "SetLogListDispUpdate", log, false, false);

                DataGridView grid = Field<DataGridView>(form, "dgvLogList");
                Assert.Equal(log.Count, grid.Rows.Count);
                Assert.Contains(log, x => x.Message == "LAN通信接続");
                Assert.Contains(log, x => x.Notes == "応答解除　緊急案内解除");

                string saved = Path.Combine(_Unit.Root, "ts500log.log");
                Assert.True(new CDataAccess().WriteLogFile(saved, grid, log, true));
                Assert.Contains("応答解除　緊急案内解除", File.ReadAllText(saved, System.Text.Encoding.GetEncoding("Shift_JIS")));
            }
        }

        [Fact]
        public void BosaiSaveImportsUnitMessages()
        {
            WriteToUnit(201);
            using (frmBosaiSave form = new frmBosaiSave())
            {
                IntPtr handle = form.Handle;
                Call(form, "frmBosaiSave_Load", null, EventArgs.Empty);
                Assert.Equal(new List<int> { 201 }, Field<List<int>>(form, "_ChNo"));

                File.Delete(string.Format(@"{0}\ch201.bin", CDefines.SoundDirectory));
                using (FormDriver answer = new FormDriver(DialogResult.OK))
                {
                    Call(form, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Contains("防災案内を取り込みました。", answer.Messages);
                }
            }
            // 取り込んだ音声ファイルとその行 (長さ・存在フラグ)
            Assert.Equal(1000, new FileInfo(string.Format(@"{0}\ch201.bin", CDefines.SoundDirectory)).Length);
            List<T_MESSAGE> read = new List<T_MESSAGE>();
            Assert.True(new CDbTable_Message().ReadMessageTbl(ref read));
            T_MESSAGE row = read.First(x => x.MessageChannelId == 201);
            Assert.Equal(new[] { 936, 1 }, new[] { row.RecordLength, row.ExistFlag });
        }

        [Fact]
        public void EmergencyStartsAndStopsOnUnit()
        {
            WriteToUnit(CDefines.EmerMessageChannelId);
            using (frmEmergency form = new frmEmergency())
            {
                IntPtr handle = form.Handle;
                Call(form, "frmEmergency_Load", null, EventArgs.Empty);
                Assert.Equal("緊急案内解除中", Field<Label>(form, "lblStatus").Text);

                using (FormDriver answer = new FormDriver(DialogResult.Yes))
                {
                    Call(form, "btnStart_Click", null, EventArgs.Empty);
                }
                Assert.Contains("\"mode_status\": 8", _Unit.State);
                Call(form, "btnStop_Click", null, EventArgs.Empty);
                Assert.Contains("\"mode_status\": 6", _Unit.State);
            }
        }

        [Fact]
        public void MoveUpNextStepAndCurrentMessageRules()
        {
            // グループ1 本日のパターン3: 0:00 停止 / 9:00 ch5 / 17:00 停止
            List<T_DAYSTEP> steps = new List<T_DAYSTEP>
            {
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 17, StartMinute = 0, MessageChannel = 0 },
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 9, StartMinute = 0, MessageChannel = 5 },
                new T_DAYSTEP { GroupId = 1, PatternId = 3, StartHour = 0, StartMinute = 0, MessageChannel = 0 },
                new T_DAYSTEP { GroupId = 2, PatternId = 1, StartHour = 8, StartMinute = 0, MessageChannel = 7 },
            };
            CMoveUpPatternListLogic logic = new CMoveUpPatternListLogic();

            // 本日のパターンとそのステップ
            int[] today = logic.GetPatternByGroup(new List<T_CALENDAR>
            {
                new T_CALENDAR { GroupId = 1, Year = 2026, Month = 12, Day = 10, PatternId = 3 },
                new T_CALENDAR { GroupId = 1, Year = 2026, Month = 12, Day = 11, PatternId = 4 },
            }, 2026, 12, 10);
            Assert.Equal(new[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, today);
            List<T_DAYSTEP> day = new List<T_DAYSTEP>(logic.GetDayStepInfo(steps, 1, today[0]));
            Assert.Equal(new[] { 0, 9, 17 }, day.ConvertAll(x => x.StartHour));

            // 最初の案内の前 (8:30): 案内なし、次は 9:00
            Assert.Equal(0, logic.GetCurrentMessage(1, 8, 30, day));
            Assert.Equal(9, logic.GetNextStep(1, 8, 30, day).StartHour);
            // 案内の間 (10:00): ch5 案内中、次は 17:00
            Assert.Equal(5, logic.GetCurrentMessage(1, 10, 0, day));
            Assert.Equal(17, logic.GetNextStep(1, 10, 0, day).StartHour);
            // ちょうど開始時刻はそのステップ
            Assert.Equal(5, logic.GetCurrentMessage(1, 9, 0, day));
            // 最後のステップの後 (18:00): 停止、次のステップなし
            Assert.Equal(0, logic.GetCurrentMessage(1, 18, 0, day));
            Assert.Null(logic.GetNextStep(1, 18, 0, day));

            // パターンが無いグループは名称なしのパターン
            Assert.Equal(0, logic.GetPattern(new List<T_DAYPATTERN>(), 2, 0).PatternId);
        }
    }
}
