/*
 * Serializes device configuration into text and binary layouts. Each text writer emits bracketed
 * section headers such as [t_Setting], [t_Group] and [t_Line], followed by key:value lines. A key
 * is either a zero-padded three-digit item number or a two-digit record id joined to a two-digit
 * item number. The writers only append to the StreamWriter or BinaryWriter they are given;
 * opening, flushing and closing it is left to the caller. WriteSetting, WriteLine and
 * WriteOpeMessage finish with an [EOF] header, while WriteInitLineSetting stops after its t_Group
 * entries. WriteSchedule writes one group's calendar as a 20-byte pattern map followed by 12-byte
 * records padded out with 0xFF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;		//u-Add[For:MessageBox]
//u-Add-s[送出しメッセージをメモ]
using TS_500PC.Base;
using TS_500PC.Entities;
//u-Add-e

using System.Diagnostics;		//u-Add[For::Debug.WriteLine]

namespace TS_500PC.Logic
{
	internal partial class CDataAccess
	{

		//************************************************************************
		//機能説明:設定ファイルの書込み
		//引数:書込み先ストリーム
		//************************************************************************
		private void WriteSetting(StreamWriter sw, stInitSelect stSelectVal, stSetting stSettingVal, stBSetting stBSettingVal)
		{
			// Cnt is the running item number: each write uses it and then increments it. The order
			// of the writes therefore fixes every value's key, so inserting, removing or
			// reordering a line shifts all later keys in the same block.
			Int32	Cnt=1;
			// SetStr holds the text form of the mode and flag items computed below, before each is
			// written.
			String	SetStr = String.Empty;

			// 共通
			sw.Write(String.Format("[{0}]\n", "t_Setting"));

			// Item 001 encodes the action mode: TS500_ExtSound is 1, TS500F_Basic 2, TS500F_Select
			// 3, TS500B_Basic 4 and TS500B_Select 5. Any other mode value falls through to 0.
			if( stSelectVal.ActMode==ActionMode.TS500_ExtSound )
			{
				SetStr = "1";
			}
			else if( stSelectVal.ActMode==ActionMode.TS500F_Basic )
			{
				SetStr = "2";
			}
			else if( stSelectVal.ActMode==ActionMode.TS500F_Select )
			{
				SetStr = "3";
			}
			else if( stSelectVal.ActMode==ActionMode.TS500B_Basic )
			{
				SetStr = "4";
			}
			else if( stSelectVal.ActMode==ActionMode.TS500B_Select )
			{
				SetStr = "5";
			}
			else
			{
				SetStr = "0";
			}
			// D3 pads the key to three digits, so the first line reads "001:<mode>", e.g. "001:4"
			// for TS500B_Basic. "\n" is written explicitly, so lines end with LF only, whatever
			// the platform newline is.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, SetStr));

			//2011/06/23 追加
			if (stSelectVal.GroupUse == true)
			{
				// GroupUse becomes key 002 as 1 for true and 0 for false.
				SetStr = "1";
			}
			else
			{
				SetStr = "0";
			}
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, SetStr));

			// ScheduleUse becomes key 003 with the same 1/0 encoding.
			if (stSelectVal.ScheduleUse == true)
			{
				SetStr = "1";
			}
			else
			{
				SetStr = "0";
			}
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, SetStr));

			// Keys 004 through 015 take these twelve settings in this exact order, each written
			// with its default string formatting.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.MessageTime));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.ReservationTime));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.DisconnectCheck));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.PreMessage));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.HolidayInLieu));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.TimeAccount));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.DayAccount));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.WeekAccount));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.MonthAccount));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.Overwrite));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.CorrectionWay));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.MakeTime));

			if (String.IsNullOrEmpty(stSettingVal.NtpIpAddress))
			{
				stSettingVal.NtpIpAddress = "0.0.0.0";
			}
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.NtpIpAddress));
			// NtpHour and NtpMinute take keys 017 and 018.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.NtpHour));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.NtpMinute));

			// SnmpTrap is key 019.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.SnmpTrap));

			// Same empty-address substitution for the first trap address, key 020.
			if (String.IsNullOrEmpty(stSettingVal.TrapIpAddress1))
			{
				stSettingVal.TrapIpAddress1 = "0.0.0.0";
			}
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.TrapIpAddress1));

			// Same substitution for the second trap address, key 021.
			if (String.IsNullOrEmpty(stSettingVal.TrapIpAddress2))
			{
				stSettingVal.TrapIpAddress2 = "0.0.0.0";
			}
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.TrapIpAddress2));

			// TrapPort, PollingPort and Community take keys 022 to 024. Community is the last
			// common item, so keys 025 to 049 are never written.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.TrapPort));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.PollingPort));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.Community));


			//--------防災専用--------
			Cnt = 50;
			// Numbering jumps to 50 for the disaster-prevention block. These nine writes occupy
			// keys 050 to 058, and PauseTime, taken from stSettingVal rather than stBSettingVal,
			// lands at 058.
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BousaiGuideTime));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.SelectGuideUse));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.SelectAlarmUse));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.OperatGuideUse));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.FastPlaybackUse));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BousaiRecPriority));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BousaiRecMethod));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.TimeStampUse));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSettingVal.PauseTime));

			// After key 058 Cnt already equals 59, so this assignment leaves the numbering
			// unchanged. It fixes the start of keys 059 to 072 even if the block above changes
			// length.
			Cnt = 59;
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.SelectSignalDigits));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.RecCount));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.RecStart));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.SelectDisableStartTime));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.SelectDisableEndTime));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.EmergencyAllDelete));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.DeleteTimer));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.IndivisualDelete));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteHour1));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteMin1));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteHour2));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteMin2));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteHour3));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.BulkDeleteMin3));

			// Command1 to Command100 map to keys 100 to 199. D3 is only a minimum width, so
			// Command100 is written as "199:<value>".
			Cnt = 100;
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command1));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command2));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command3));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command4));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command5));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command6));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command7));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command8));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command9));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command10));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command11));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command12));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command13));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command14));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command15));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command16));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command17));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command18));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command19));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command20));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command21));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command22));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command23));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command24));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command25));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command26));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command27));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command28));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command29));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command30));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command31));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command32));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command33));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command34));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command35));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command36));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command37));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command38));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command39));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command40));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command41));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command42));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command43));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command44));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command45));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command46));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command47));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command48));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command49));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command50));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command51));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command52));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command53));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command54));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command55));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command56));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command57));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command58));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command59));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command60));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command61));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command62));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command63));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command64));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command65));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command66));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command67));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command68));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command69));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command70));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command71));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command72));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command73));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command74));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command75));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command76));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command77));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command78));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command79));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command80));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command81));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command82));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command83));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command84));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command85));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command86));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command87));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command88));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command89));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command90));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command91));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command92));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command93));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command94));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command95));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command96));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command97));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command98));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command99));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stBSettingVal.Command100));
			//--------防災専用--------

			// 共通
			sw.Write(String.Format("[{0}]\n", "EOF"));
			return;
		}

		//************************************************************************
		//機能説明:回線グループ設定の書込み
		//引数:書込み先ストリーム
		//************************************************************************
		private void WriteLine(StreamWriter sw, List<T_LINEGROUP>LineGrpTbl)
		{
			// Cnt is reset to 1 for each line record below, so every record's item numbers start
			// at 01.
			Int32	Cnt = 1;

			// グループ
			sw.Write(String.Format("[{0}]\n", "t_Group"));
			// Exactly ten group entries are always emitted, for ids 1 to 10, regardless of the
			// table's contents. Key GG01 gets 1 when at least one line record has that GroupId,
			// otherwise 0. For example, group 3 with lines gives "0301:1". Records whose GroupId
			// is outside 1 to 10 do not affect this section.
			foreach (Int32 idx in Enumerable.Range(1, 10))
			{
				if (LineGrpTbl.Where(x => x.GroupId == idx).Count<T_LINEGROUP>() > 0)
				{
					sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", idx, 1, 1));	// 回線あり
				}
				else
				{
					sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", idx, 1, 0));	// 回線なし
				}
			}

			// 回線
			sw.Write(String.Format("[{0}]\n", "t_Line"));
			// Records are written in ascending LineId order, 26 lines each. Each key is the
			// two-digit LineId followed by the item number; for LineId 5 the GroupId line is
			// "0503:<GroupId>". D2 is a minimum width, so an id above 99 produces a longer key,
			// and two records sharing a LineId produce duplicate keys.
			foreach (var RecData in LineGrpTbl.OrderBy(x => x.LineId))
			{
				Cnt = 1;
				// Item 01 repeats the LineId itself as the value.
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.LineId));				// 回線ID
				// Items 02 to 05 carry use flag, group, message channel and line type. Their
				// positions are part of the key layout.
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.UseFlag));				// 使用有無
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.GroupId));				// グループＩＤ
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.MessageChannelId));		// 送出し音源チャネル
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.LineType));				// 回線種別
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BellOnTime));				// 呼出信号オン時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BellOffTime));				// 呼出信号オフ時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BellNoFixTime));			// 呼出信号ﾉｰﾚｽﾎﾟﾝｽ時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.DialActiveGuard));			// ダイヤルアクガード時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.ParaTel));				// Paging_Tel使用有無
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.ParaTelDeley));			// Paging_Tel誘導時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.TalkEndDeley));			// 通話断誘導時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.MessageDeley));			// チャイム鳴動連続放送の場合使用
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.Cpc));					// Cpc回路使用有無
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.CpcTime));				// Cpc信号幅
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyDetectMethod));		// 話中音検出回路
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyOnDeley));			// 話中オン時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyOffDeley));			// 話中オフ時間
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyJudgCount));		// 話中判定連続検出回数
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyDetectFreq));		// 話中音検出回路周波数
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyEchoCancel));		// 話中音検出エコーキャンセラ
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.DisconnectCheck));		// 通話断検出回路
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.LineLevel));			// レベル調整
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BellCount));			// チャイム鳴動途中ジングル回数
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.ReverseCheck));			// 逆接検出回路使用有無
				// Item 26 is the last per-line item. A new item must be appended here to keep the
				// earlier item numbers stable.
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.BusyToneCheck));		// ツーッ音鳴動検出設定
			}

			// 共通
			sw.Write(String.Format("[{0}]\n", "EOF"));
			return;
		}

		//************************************************************************
		//機能説明:初期設定の書込み
		//引数:書込み先ストリーム
		//************************************************************************
		private void WriteInitLineSetting(StreamWriter sw, stInitSelect stSelectVal, List<T_LINEGROUP>LineGrpTbl)
		{
			// Only keys 001 and 002 are written in t_Setting here: machine name, then data name.
			Int32	Cnt=1;

			// 共通
			sw.Write(String.Format("[{0}]\n", "t_Setting"));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSelectVal.MachineName));
			sw.Write(String.Format("{0:D3}:{1}\n", Cnt++, stSelectVal.DataName));

			// 回線グループ
			sw.Write(String.Format("[{0}]\n", "t_Group"));
			// For each line record in ascending LineId order, items 10 and 11 hold the group name
			// and the message channel name. The keys are built from LineId, e.g. LineId 2 gives
			// "0210:<GroupName>" and "0211:<MessageChannelName>".
			foreach (var RecData in LineGrpTbl.OrderBy(x => x.LineId))
			{
				Cnt = 10;
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.GroupName));
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.LineId, Cnt++, RecData.MessageChannelName));
			}
			// Returns without writing an [EOF] header, unlike the other text writers in this
			// class.
			return;
		}
		//************************************************************************
		//機能説明:運用系へデータ反映
		//引数:書込み先ストリーム
		//************************************************************************
		private void WriteOpeMessage(StreamWriter sw, List<T_GROUP>GrpTbl)
		{
			// グループ
			sw.Write(String.Format("[{0}]\n", "t_Group"));
			// Writes one line per group record in ascending GroupId, with item 01 holding
			// MessageChannelId. For example, GroupId 4 on channel 2 gives "0401:2". Unlike
			// WriteLine's t_Group section, only groups present in GrpTbl appear.
			foreach (var RecData in GrpTbl.OrderBy(x => x.GroupId))
			{
				sw.Write(String.Format("{0:D2}{1:D2}:{2}\n", RecData.GroupId, 1, RecData.MessageChannelId));
			}

			// 共通
			sw.Write(String.Format("[{0}]\n", "EOF"));
			return;
		}

		//************************************************************************
		//機能説明:予約日時データの書込み
		//引数:書込み先ストリーム
		//************************************************************************
		private void WriteSchedule(BinaryWriter bw, List<T_CALENDAR> CtblCal, Int32 GroupId)
		{
			// mData is rebuilt for every record; each 12-byte record must keep this field order.
			Byte[] mData;
			// Cnt counts the 12-byte records written, so the padding loop knows how many slots
			// remain.
			Int32 Cnt = 0;

			// 使用パターン番号の書込み
			foreach (Int32 idx in Enumerable.Range(1, 20))
			{
				// Builds the 20-byte header: byte idx-1 is 0x01 when any calendar entry of this
				// GroupId uses pattern idx, otherwise 0x00. Pattern ids outside 1 to 20 are not
				// represented in the header.
				if (CtblCal.Where(x => x.GroupId == GroupId).Where(x => x.PatternId == idx).Count<T_CALENDAR>() > 0)
				{
					bw.Write((Byte)(0x01));
				}
				else
				{
					bw.Write((Byte)(0x00));
				}
			}

			// データ書込み
			foreach (T_CALENDAR Rec in CtblCal.Where(x => x.GroupId == GroupId).OrderBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day))
			{
				// Only this group's entries are written, sorted by year, then month, then day.
				// Every field is cast to Byte, which in the default unchecked context keeps only
				// the low 8 bits. Year is stored as its remainder mod 2000, e.g. 2023 becomes 23.
				// The two trailing bytes are always zero.
				mData = new Byte[]
				{
					(Byte)(Rec.GroupId),				// マルチチャネル番号(00～09)
					(Byte)(Rec.Year % 2000),			// 年
					(Byte)(Rec.Month),					// 月
					(Byte)(Rec.Day),					// 日
					(Byte)(Rec.WeekNum),				// 第何週
					(Byte)(Rec.Week),					// 曜日	
					(Byte)(Rec.ScheduleType),			// スケジュール属性
					(Byte)(Rec.Priority),				// 優先度
					(Byte)(Rec.HolidayFlag),			// その日優先指定
					(Byte)(Rec.PatternId),				// パターン番号
					0x00,						// 予備
					0x00						// 予備
				};
				// 実データwrite
				bw.Write(mData);
				// Counts one record per calendar entry written.
				Cnt++;
			}

			// 残りの空き領域を埋める
			while (Cnt < 5490)
			{
				// Filler records of all 0xFF bring the count up to 5490 slots. With 5490 or fewer
				// entries the output is always 20 + 5490 × 12 = 65,900 bytes; 10 entries, for
				// example, get 5480 filler records. With more than 5490 entries no padding is
				// written and the output is longer.
				mData = new Byte[]
				{
                    0xFF,						// マルチチャネル番号(00～09)
					0xFF,						// 年
					0xFF,						// 月
					0xFF,						// 日
					0xFF,						// 第何週
					0xFF,						// 曜日
					0xFF,						// スケジュール属性
					0xFF,						// 優先度
					0xFF,						// その日優先指定
					0xFF,						// パターン番号
					0xFF,						// 予備
					0xFF						// 予備
				};
				// 実データwrite
				bw.Write(mData);
				// Each filler record advances the same counter as real records, ending the loop at
				// exactly 5490.
				Cnt++;
			}
			return;
		}
	}
}
