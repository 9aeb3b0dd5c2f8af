using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// 共通部 (ProgramBase, CCommonLogic, frmProcessingMessage) の規則
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void InitialMessageTblResetsNameOfChannelByMode()
        {
            // TS-500B: 設定値 3ch はメッセージID 103 (通常案内)
            ActionMode keep = ProgramBase._stInitSelect.ActMode;
            ProgramBase._stInitSelect.ActMode = ActionMode.TS500B_Basic;
            try
            {
                List<T_MESSAGE> mes = new List<T_MESSAGE>
                {
                    new T_MESSAGE { MessageId = 103, MessageChannelId = 3, MessageChannelName = "変更後", RecordLength = 99 },
                    new T_MESSAGE { MessageId = 104, MessageChannelId = 4, MessageChannelName = "そのまま", RecordLength = 99 },
                    new T_MESSAGE { MessageId = 343, MessageChannelId = 343, MessageChannelName = "変更後", RecordLength = 99 },
                };
                ProgramBase.InitialMessageTbl(ref mes, 3);
                Assert.Equal("通常案内", mes[0].MessageChannelName);
                Assert.Equal(ProgramBase.DEFAULT_MESSAGE_DATALEN, mes[0].RecordLength);
                Assert.Equal("そのまま", mes[1].MessageChannelName);
                Assert.Equal(99, mes[1].RecordLength);

                // 全件初期化 (ChId = 0)
                ProgramBase.InitialMessageTbl(ref mes, 0);
                Assert.Equal(new[] { "通常案内", "通常案内", "操作案内" }, mes.Select(x => x.MessageChannelName));
            }
            finally
            {
                ProgramBase._stInitSelect.ActMode = keep;
            }
        }

        [Fact]
        public void MessageIdFollowsActionMode()
        {
            Assert.Equal(5, CCommonLogic.GetMessageId(5, ActionMode.TS500_Basic));
            Assert.Equal(155, CCommonLogic.GetMessageId(5, ActionMode.TS500F_Select));
            Assert.Equal(310, CCommonLogic.GetMessageId(80, ActionMode.TS500F_Select));
            Assert.Equal(110, CCommonLogic.GetMessageId(10, ActionMode.TS500B_Select));
            // 範囲外・固定チャンネルはそのまま
            Assert.Equal(300, CCommonLogic.GetMessageId(300, ActionMode.TS500B_Select));
            Assert.Equal(string.Empty, CCommonLogic.GetDefaultChannelName(999));
        }

        [Fact]
        public void MaxRecordTimeByBosaiMode()
        {
            // 防災案内: 装置の総録音時間 18000秒 を 6件で分ける
            int ms = CCommonLogic.GetMaxRecordTime(CDefines.BosaiMode.BOSAI_GUIDE, 18000L * 1000, 6);
            Assert.Equal(3000000, ms);
            Assert.Equal("50分", ms.GetMaxRecordTimeMessage());
            Assert.Equal(18000 * 8000 / 6, CCommonLogic.GetMaxRecordLength(CDefines.BosaiMode.BOSAI_GUIDE, 18000L * 8000, 6));
            // それ以外は固定の上限 (総録音時間の引数は使わない)
            Assert.Equal(CDefines.EmerMessageMaxTime, CCommonLogic.GetMaxRecordTime(CDefines.BosaiMode.EMERGENCY_GUIDE, 144000000, 20));
            Assert.Equal(CDefines.MessageMaxLength_B, CCommonLogic.GetMaxRecordLength(CDefines.BosaiMode.DEFAULT, 144000000, 20));
            Assert.Equal("2分30秒", CCommonLogic.GetMaxRecordTimeMessage(150999));
            Assert.Equal("  02:30", CCommonLogic.GetSoundTimeStamp(150999));
        }

        [Fact]
        public void ULawDecodeAndSilencePadding()
        {
            Assert.Equal(0, CCommonLogic.ULawToPCM(0xFF));
            Assert.Equal(-32124, CCommonLogic.ULawToPCM(0x00));
            Assert.Equal(32124, CCommonLogic.ULawToPCM(0x80));
            Assert.Equal(-8, CCommonLogic.ULawToPCM(0x7E));

            // 8kHz μ-law: 1.5秒 のデータは 0.5秒分の無音(0xFF)で 2秒 に揃える
            byte[] pad = CCommonLogic.NonSoundAlignment(12000, CWaveHeader.FormatId.MU_LAW, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.Frequency.F8, CWaveHeader.BitPerSample.B8);
            Assert.Equal(4000, pad.Length);
            Assert.True(pad.All(b => b == 0xFF));
            Assert.Empty(CCommonLogic.NonSoundAlignment(16000, CWaveHeader.FormatId.MU_LAW, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.Frequency.F8, CWaveHeader.BitPerSample.B8));
        }

        [Fact]
        public void DictionaryWordChecks()
        {
            string sp = null;
            Assert.True(CCommonLogic.IsFullChar("東京タワー"));
            Assert.False(CCommonLogic.IsFullChar("東京ﾀﾜｰ"));
            Assert.True(CCommonLogic.IsPronunciation("ト^ウキョウ/タワー"));
            Assert.False(CCommonLogic.IsPronunciation("とうきょう"));
            Assert.False(CCommonLogic.ContainSpecialChar("東京", ref sp));
            Assert.True(CCommonLogic.ContainSpecialChar("第①回", ref sp));
            Assert.Equal("①", sp);
        }

        [Fact]
        public void LengthAndExcelPathChecks()
        {
            string mes = string.Empty;
            Assert.True(ProgramBase.LengthCheck("装置名", "ABC", 10, true, ref mes));
            Assert.False(ProgramBase.LengthCheck("装置名", "ABCDEFGHIJK", 10, true, ref mes));
            Assert.Equal("装置名の最大入力可能文字数(10バイト) を超えています。(11バイト)", mes);
            Assert.False(ProgramBase.LengthCheck("装置名", "装置", 10, true, ref mes));
            Assert.Equal("装置名に全角文字は指定できません。", mes);
            Assert.False(ProgramBase.LengthCheck("データ名", "㈱テスト", 10, ref mes));
            Assert.Equal("データ名に使用できない文字が含まれています。", mes);

            Assert.True(ProgramBase.ExcelFilePathLengthCheck(new string('a', 200), new string('b', 18)));
            Assert.False(ProgramBase.ExcelFilePathLengthCheck(new string('a', 200), new string('b', 19)));
            Assert.True(ProgramBase.ExcelFilePathCharCheck("集計[1].xlsx"));
            Assert.False(ProgramBase.ExcelFilePathCharCheck("集計1.xlsx"));
        }

        [Fact]
        public void WriteTextLogAppendsLineUnderDataFolder()
        {
            // %APPDATA%\FENTEBEX\TS-500BPC\Log\TS500PC
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\FENTEBEX\TS-500BPC\Log", ProgramBase._PcLogPath);
            string file = ProgramBase._PcLogPath + @"\TS500PC";
            string text = "CoreTests " + Guid.NewGuid();
            ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, text);

            string line = File.ReadAllLines(file, System.Text.Encoding.GetEncoding("Shift_JIS")).Last();
            Assert.StartsWith("警告,", line);
            Assert.Contains(",0x00000100,", line);
            Assert.Contains("," + text + ",", line);
        }

        [Fact]
        public void ProcessingMessageRunsActionInBackgroundAndCloses()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            int actionThread = uiThread;
            ProgramBase.ShowProcessingMessage(() => { Thread.Sleep(200); actionThread = Thread.CurrentThread.ManagedThreadId; }, "処理中");
            // ShowDialog が戻った = 処理が終わってフォームが閉じた
            Assert.NotEqual(uiThread, actionThread);
        }
    }
}
