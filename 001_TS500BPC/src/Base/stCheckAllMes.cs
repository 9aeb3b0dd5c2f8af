/*
 * Ties a standard light source channel, group and pattern number to one LogType message kind.
 */
using System;

namespace TS_500PC.Base
{
	public struct stCheckAllMes
	{
		/// <summary>標準光源チャネル</summary>
		public short MesCh;
		/// <summary>グループ番号</summary>
		public short GrpNo;
		/// <summary>パターン番号</summary>
		public short PattNo;
		/// <summary>メッセージ種別</summary>
		public LogType Type;
	}
}
