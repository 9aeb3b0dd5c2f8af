using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using TS_500PC.Base;
using TS_500PC.Entities;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// 本体装置スタンドイン (stubs/unit/ts500b_unit.py) を 127.0.0.1 の空きポートで起動し、終了時に止める
    /// </summary>
    internal sealed class UnitStandIn : IDisposable
    {
        private readonly Process _Process;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ts500b-unit-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        public readonly int FtpPort;

        public UnitStandIn()
        {
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "unit", "ts500b_unit.py"));
            _Process = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("\"{0}\" --root \"{1}\" --port 0 --ftp-port 0", script, Root))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            _Process.ErrorDataReceived += (s, e) => { };
            _Process.BeginErrorReadLine();
            Match m = Regex.Match(_Process.StandardOutput.ReadLine() ?? "", @"tcp [\d.]+:(\d+) ftp [\d.]+:(\d+)");
            if (!m.Success)
            {
                _Process.Kill();
                Assert.True(false, "stand-in did not start");
            }
            Port = int.Parse(m.Groups[1].Value);
            FtpPort = int.Parse(m.Groups[2].Value);

            ProgramBase._stInitSelect.IpAdr = "127.0.0.1";
            ProgramBase._stInitSelect.Port = Port;
            CFtpLogic.FtpPort = FtpPort;
        }

        public string FtpFile(string dir, string name)
        {
            return Path.Combine(Root, "ftp", dir, name);
        }

        public string State
        {
            get { return File.ReadAllText(Path.Combine(Root, "state.json")); }
        }

        public void Dispose()
        {
            if (!_Process.HasExited)
            {
                _Process.Kill();
            }
            _Process.WaitForExit(5000);
            _Process.Dispose();
            Directory.Delete(Root, true);
        }
    }

    public class UnitLinkTests
    {
        [Fact]
        public void TcpCommandRoundTrip()
        {
            using (new UnitStandIn())
            {
                CTcpLogic tcp = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 3000);
                Assert.True(tcp.Connect());

                DateTime machineTime = new DateTime();
                Assert.True(tcp.GetMachineTime(ref machineTime));
                Assert.InRange((DateTime.Now - machineTime).TotalSeconds, -5, 5);

                byte[] status = new byte[256];
                Assert.True(tcp.GetMachineStatusCommand(ref status, false));
                Assert.Equal(60, status.Length);
                Assert.Equal(MachineStatus.Status3, (MachineStatus)BitConverter.ToInt32(status, 56));

                // 本体が拒否したコマンド: 通信は成功し、結果コードが ErrorCode に入る (未録音チャネルへの切替)
                byte[] recv = new byte[256];
                Assert.True(tcp.SendRecv(60301, new byte[] { 0, 0, 0, 0, 0, 0, 0, 99 }, ref recv, false));
                Assert.Equal(ProgramBase.SOC_PLATF_COM_LAN_ERR_MESSAGE_CH, tcp.ErrorCode);
                Assert.True(tcp.DisConnect());
                Assert.False(tcp.TcpStatus());
            }
        }

        [Fact]
        public void FtpUploadThenDownload()
        {
            using (UnitStandIn unit = new UnitStandIn())
            {
                string work = Path.Combine(unit.Root, "pc");
                Directory.CreateDirectory(Path.Combine(work, "SETTEI"));
                File.WriteAllText(Path.Combine(work, "SETTEI", "ts500set.bin"), "setting");
                CFtpLogic ftp = new CFtpLogic(TS_500PC.Logic.CCryptography.DecryptBytes(new byte[16]), TS_500PC.Logic.CCryptography.DecryptBytes(new byte[16]));

                Assert.True(ftp.FtpSetUpload(work, new List<T_MESSAGE>(), new List<stExportMes>(), true, false, false), ftp.ErrorMessage);
                Assert.Equal("setting", File.ReadAllText(unit.FtpFile("SETTEI", "ts500set.bin")));

                string back = Path.Combine(unit.Root, "back");
                Assert.True(ftp.FtpSetDownload(back, new List<stExportMes>(), true, false, false), ftp.ErrorMessage);
                Assert.Equal("setting", File.ReadAllText(Path.Combine(back, "SETTEI", "ts500set.bin")));
            }
        }

        [Fact]
        public void NothingListens_CommunicationError()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            CTcpLogic tcp = new CTcpLogic("127.0.0.1", port, 1000);
            Assert.False(tcp.Connect());
            Assert.Equal(ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_OVER, tcp.ErrorCode);
            Assert.NotEqual(string.Empty, tcp.ErrorMessage);

            byte[] recv = new byte[256];
            Assert.False(tcp.GetMachineStatusCommand(ref recv, false));
            Assert.Equal(ProgramBase.SOC_PLATF_COM_LAN_ERR_SOCKET_OVER, tcp.ErrorCode);
            Assert.Equal("本体装置との通信に失敗しました。", CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", tcp.ErrorCode, false));
        }
    }
}
