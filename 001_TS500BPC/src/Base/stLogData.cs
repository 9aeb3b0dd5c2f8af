/*
 * Holds one log record: source and destination IDs, timestamp, machine and PC IP addresses as
 * strings, user, representative and detail codes, display number, message and notes. The
 * representative code is unsigned, while the detail code is a signed int.
 */
using System;

namespace TS_500PC.Base
{
	public struct stLogData
	{
		/// <summary>通信元</summary>
		public string SourceID;
		/// <summary>通信先</summary>
		public string DestID;
		/// <summary>メッセージのタイプ</summary>
		public string Type;
		/// <summary>日付け＋時刻</summary>
		public DateTime LogTime;
		/// <summary>測定器IPアドレス</summary>
		public string MachineIpAdr;
		/// <summary>PC IPアドレス</summary>
		public string PcIpAdr;
		/// <summary>ユーザ名</summary>
		public string UserId;
		/// <summary>代表コード</summary>
		public uint Code;
		/// <summary>詳細コード</summary>
		public int Code_Det;
		/// <summary>Disp番号</summary>
		public int Disp;
		/// <summary>メッセージ</summary>
		public string Message;
		/// <summary>備考</summary>
		public string Notes;
	}
}
