using System;
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class StatisticsTests : IDisposable
    {
        private readonly string _Dir = Path.Combine(Path.GetTempPath(), "stat-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_Dir)) Directory.Delete(_Dir, true);
        }

        private static CStatisticDownloadData.CALL_HIS_RECORD_INFO Record(CStatisticDownloadData.RECORD_TYPE type, int hour, uint line1, uint line2, uint group2, uint busyTime)
        {
            var r = new CStatisticDownloadData.CALL_HIS_RECORD_INFO(10, 33);
            r.RecordType = type;
            r.StartTime.Year = 2024; r.StartTime.Month = 5; r.StartTime.Day = 1; r.StartTime.Hour = (byte)hour;
            r.EndTime = r.StartTime; r.EndTime.Hour = (byte)(hour + 1);
            r.GroupInfo[0].LineCallCount[0] = line1;
            r.GroupInfo[0].LineCallCount[1] = line2;
            r.GroupInfo[1].LineCallCount[2] = group2;
            r.GroupInfo[0].AllCallTime = busyTime;
            r.GroupInfo[0].AllCallCount = 2;
            r.AllCallTime = busyTime;
            r.AllCallCount = 2;
            return r;
        }

        [Fact]
        public void HourRecordsAreWrittenToTheMonthWorkbookAndRewrittenInPlace()
        {
            var groups = new List<T_GROUP> { new T_GROUP { GroupId = 1, GroupName = "代表" }, new T_GROUP { GroupId = 2, GroupName = "窓口" } };
            var records = new List<CStatisticDownloadData.CALL_HIS_RECORD_INFO>
            {
                Record(CStatisticDownloadData.RECORD_TYPE.HOUR, 10, 3, 4, 5, 125),
                Record(CStatisticDownloadData.RECORD_TYPE.HOUR, 9, 1, 0, 0, 0),
                Record(CStatisticDownloadData.RECORD_TYPE.DAY, 0, 9, 9, 9, 9),
            };
            var logic = new CStatisticDownloadLogic(_Dir, groups, records);
            Assert.Equal(CStatisticDownloadLogic.ERROR_CODE.SUCCESS, logic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.HOUR, true));

            // 同じデータをもう一度: 既存ブックを開き、同じ開始日時の行を上書きする
            records[0] = Record(CStatisticDownloadData.RECORD_TYPE.HOUR, 10, 6, 4, 5, 3725);
            Assert.Equal(CStatisticDownloadLogic.ERROR_CODE.SUCCESS, logic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.HOUR, true));

            using (var package = new ExcelPackage(new FileInfo(Path.Combine(_Dir, "時集計", "時集計_2024年05月.xlsx"))))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["時集計"];
                Assert.Equal(3, sheet.Dimension.End.Row);
                Assert.Equal("窓口 話中回数", sheet.Cells["K1"].Value);
                Assert.Equal("2024/05/01 09:00", sheet.Cells["A2"].Value);
                Assert.Equal(new object[] { "2024/05/01 10:00", "2024/05/01 11:00", 15d, "1時間2分5秒", 2d, 10d, "1時間2分5秒", 2d, 5d, "0秒", 0d },
                    new object[] { sheet.Cells["A3"].Value, sheet.Cells["B3"].Value, sheet.Cells["C3"].Value, sheet.Cells["D3"].Value, sheet.Cells["E3"].Value,
                                   sheet.Cells["F3"].Value, sheet.Cells["G3"].Value, sheet.Cells["H3"].Value, sheet.Cells["I3"].Value, sheet.Cells["J3"].Value, sheet.Cells["K3"].Value });
            }
        }

        [Fact]
        public void NoRecordOfTheTypeWritesNothing()
        {
            var records = new List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> { Record(CStatisticDownloadData.RECORD_TYPE.HOUR, 10, 1, 1, 1, 1) };
            var logic = new CStatisticDownloadLogic(_Dir, new List<T_GROUP>(), records);

            Assert.Equal(CStatisticDownloadLogic.ERROR_CODE.NONE_RECORD, logic.WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE.EXTRA, false));
            Assert.False(Directory.Exists(_Dir));
        }

        [Fact]
        public void TimeTextAndTotalCallCountRules()
        {
            Assert.Equal("0秒", CStatisticDownloadLogic.GetTimeStr(0));
            Assert.Equal("59秒", CStatisticDownloadLogic.GetTimeStr(59));
            Assert.Equal("1分0秒", CStatisticDownloadLogic.GetTimeStr(60));
            Assert.Equal("1時間0分1秒", CStatisticDownloadLogic.GetTimeStr(3601));

            // 全グループの件数の合計は uint を超えても桁あふれしない
            var monitor = new CStatisticDownloadData.CALL_HIS_MONITOR_INFO(10);
            monitor.GroupInfo[0].LineCallCount = uint.MaxValue;
            monitor.GroupInfo[9].LineCallCount = 2;
            monitor.AllCallCount = 7;
            Assert.Equal((long)uint.MaxValue + 2, CStatisticDownloadLogic.GetTotalCallCount(monitor));
        }

        /// <summary>
        /// TS-500BPC 側 (CIpcClicent) は別の AppDomain に置く (別プロセスと同じく、チャネルはドメインに一つずつ)
        /// </summary>
        public class IpcClient : MarshalByRefObject
        {
            public void SetRegUpB() { new CIpcClicent().RemoteObject.RegUpB = true; }
        }

        [Fact]
        public void RegUpBSetByTheClientReachesTheServer()
        {
            // MAG 側: frmMain が作る CIpcServer
            Assert.NotNull(MagTests.Form);
            CIpcServer server = ProgramBase._IpcSrv;
            AppDomain bpc = AppDomain.CreateDomain("bpc", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Assert.False(server.RemoteObject.RegUpB);
                ((IpcClient)bpc.CreateInstanceAndUnwrap(typeof(IpcClient).Assembly.FullName, typeof(IpcClient).FullName)).SetRegUpB();
                Assert.True(server.RemoteObject.RegUpB);
            }
            finally
            {
                server.RemoteObject.RegUpB = false;
                AppDomain.Unload(bpc);
            }
        }
    }
}
