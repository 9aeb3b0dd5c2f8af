/*
 * Turns downloaded call-history statistics, held in byte arrays, into nested structs. Each
 * struct's SetData reads its fields one after another from an offset and returns how many bytes it
 * consumed, and a parent struct adds each child's return value to its own cursor. The constructors
 * must size the inner arrays before parsing, because the loops take their entry counts from those
 * array lengths, not from the data. SetData converts integers in host byte order,
 * SetDataEndianConvert reverses each 4-byte field first, and dates are read from BCD in both
 * paths.
 */
using System;
using System.Linq;

namespace TS_500PC.Logic
{
	public class CStatisticDownloadData
	{
		/// <summary>
		/// The underlying type is byte, so a record's first byte is cast straight to this enum; a
		/// byte outside 0–5 still casts, just without a named member.
		/// </summary>
		public enum RECORD_TYPE : byte
		{
			HOUR = 0,
			DAY = 1,
			WEEK = 2,
			MONTH = 3,
			EXTRA = 4,
			MONITOR = 5
		}

		public struct CALL_HIS_RECORD_INFO
		{
			public RECORD_TYPE RecordType;
			public byte Reserve1;
			public byte Reserve2;
			public byte Reserve3;
			public CALL_HIS_RECORD_DATE StartTime;
			public CALL_HIS_RECORD_DATE EndTime;
			public uint AllCallTime;
			public uint AllCallCount;
			public CALL_HIS_RECORD_GROUP_INFO[] GroupInfo;
			public CALL_HIS_RECORD_SELECT_INFO[] SelectInfo;

			/// <summary>
			/// A struct built with the parameterless default instead of this constructor has null
			/// arrays, so GetSize and SetData would throw. This constructor makes group_num groups
			/// of line_num counters each, and line_num select entries.
			/// </summary>
			public CALL_HIS_RECORD_INFO(int group_num, int line_num)
			{
				this.RecordType = RECORD_TYPE.HOUR;
				Reserve1 = 0;
				Reserve2 = 0;
				Reserve3 = 0;
				StartTime = new CALL_HIS_RECORD_DATE();
				EndTime = new CALL_HIS_RECORD_DATE();
				AllCallTime = 0;
				AllCallCount = 0;
				GroupInfo = new CALL_HIS_RECORD_GROUP_INFO[group_num];
				for (int i = 0; i < group_num; i++)
				{
					GroupInfo[i] = new CALL_HIS_RECORD_GROUP_INFO(line_num);
				}
				SelectInfo = new CALL_HIS_RECORD_SELECT_INFO[line_num];
				for (int j = 0; j < line_num; j++)
				{
					// Every select entry gets 30 counters whatever the arguments are, so each one
					// takes a fixed 4 * (30 + 2) = 128 bytes.
					SelectInfo[j] = new CALL_HIS_RECORD_SELECT_INFO(30);
				}
			}

			/// <summary>
			/// Gives the size of the layout that the header-reading SetData expects: 4 header
			/// bytes, two 8-byte dates and two uints. For group_num 2 and line_num 4 it is 28 +
			/// 2*28 + 4*128 = 596. The no-header paths consume 4 bytes less.
			/// </summary>
			public int GetSize()
			{
				int data_size = 4 + StartTime.GetSize() + EndTime.GetSize() + 8;
				foreach (CALL_HIS_RECORD_GROUP_INFO g in GroupInfo)
				{
					data_size += g.GetSize();
				}
				foreach (CALL_HIS_RECORD_SELECT_INFO s in SelectInfo)
				{
					data_size += s.GetSize();
				}
				return data_size;
			}

			/// <summary>
			/// The cursor starts at offset, and the method returns the number of bytes consumed,
			/// not the new offset.
			/// </summary>
			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				this.RecordType = (RECORD_TYPE)record[ret_offset];
				ret_offset++;
				Reserve1 = record[ret_offset];
				ret_offset++;
				Reserve2 = record[ret_offset];
				ret_offset++;
				Reserve3 = record[ret_offset];
				ret_offset++;
				// The call goes through the field itself, so the nested struct is changed in
				// place. Copying it to a local first would lose the parsed values.
				ret_offset += StartTime.SetData(record, ret_offset);
				ret_offset += EndTime.SetData(record, ret_offset);
				AllCallTime = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				// The elements are reached by index so that SetData changes the stored structs. A
				// foreach variable would be a copy.
				for (int i = 0; i < GroupInfo.Length; i++)
				{
					ret_offset += GroupInfo[i].SetData(record, ret_offset);
				}
				for (int i = 0; i < SelectInfo.Length; i++)
				{
					ret_offset += SelectInfo[i].SetData(record, ret_offset);
				}
				return ret_offset - offset;
			}

			/// <summary>
			/// When no_type is true, the record has no 4-byte header and the data starts at the
			/// start time.
			/// </summary>
			public int SetData(byte[] record, int offset, bool no_type)
			{
				int ret_offset = offset;
				if (no_type == false)
				{
					this.RecordType = (RECORD_TYPE)record[ret_offset];
					ret_offset++;
					Reserve1 = record[ret_offset];
					ret_offset++;
					Reserve2 = record[ret_offset];
					ret_offset++;
					Reserve3 = record[ret_offset];
					ret_offset++;
				}
				else
				{
					// Headerless data is marked MONITOR, and the reserve bytes are zeroed so no
					// earlier values remain.
					this.RecordType = RECORD_TYPE.MONITOR;
					Reserve1 = 0;
					Reserve2 = 0;
					Reserve3 = 0;
				}
				ret_offset += StartTime.SetData(record, ret_offset);
				ret_offset += EndTime.SetData(record, ret_offset);
				AllCallTime = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				for (int i = 0; i < GroupInfo.Length; i++)
				{
					ret_offset += GroupInfo[i].SetData(record, ret_offset);
				}
				for (int i = 0; i < SelectInfo.Length; i++)
				{
					ret_offset += SelectInfo[i].SetData(record, ret_offset);
				}
				return ret_offset - offset;
			}

			/// <summary>
			/// Reads headerless data whose multi-byte integers come in the reverse of host order.
			/// For example, the bytes 00 00 01 2C become 2C 01 00 00, which a little-endian host
			/// reads as 300. buff4 can be reused because each BlockCopy overwrites all four bytes.
			/// </summary>
			public int SetDataEndianConvert(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff2 = new byte[8];
				byte[] buff4 = new byte[4];

				this.RecordType = RECORD_TYPE.MONITOR;
				Reserve1 = 0;
				Reserve2 = 0;
				Reserve3 = 0;
				// Dates go through the same SetData in both paths, since BCD bytes are read one at
				// a time and have no byte order.
				ret_offset += StartTime.SetData(record, ret_offset);
				ret_offset += EndTime.SetData(record, ret_offset);
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallTime = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				for (int i = 0; i < GroupInfo.Length; i++)
				{
					ret_offset += GroupInfo[i].SetDataEndianConvert(record, ret_offset);
				}
				for (int i = 0; i < SelectInfo.Length; i++)
				{
					ret_offset += SelectInfo[i].SetDataEndianConvert(record, ret_offset);
				}
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// Has the same time range and totals as the record info, but no type header and no select
		/// entries. Each group here holds a single line count.
		/// </summary>
		public struct CALL_HIS_MONITOR_INFO
		{
			public CALL_HIS_RECORD_DATE StartTime;
			public CALL_HIS_RECORD_DATE EndTime;
			public uint AllCallTime;
			public uint AllCallCount;
			public CALL_HIS_MONITOR_GROUP_INFO[] GroupInfo;

			/// <summary>
			/// The group entries have a fixed size, so only group_num is needed.
			/// </summary>
			public CALL_HIS_MONITOR_INFO(int group_num)
			{
				StartTime = new CALL_HIS_RECORD_DATE();
				EndTime = new CALL_HIS_RECORD_DATE();
				AllCallTime = 0;
				AllCallCount = 0;
				GroupInfo = new CALL_HIS_MONITOR_GROUP_INFO[group_num];
				for (int i = 0; i < group_num; i++)
				{
					GroupInfo[i] = new CALL_HIS_MONITOR_GROUP_INFO();
				}
			}

			public int GetSize()
			{
				// Two 8-byte dates plus two uints come to 24 bytes, and each group adds 16; with 3
				// groups the size is 72.
				int data_size = StartTime.GetSize() + EndTime.GetSize() + 8;
				foreach (CALL_HIS_MONITOR_GROUP_INFO g in GroupInfo)
				{
					data_size += g.GetSize();
				}
				return data_size;
			}
			/// <summary>
			/// The group loop must run after the totals, because the group entries follow them in
			/// the data.
			/// </summary>
			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				ret_offset += StartTime.SetData(record, ret_offset);
				ret_offset += EndTime.SetData(record, ret_offset);
				AllCallTime = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				for (int i = 0; i < GroupInfo.Length; i++)
				{
					ret_offset += GroupInfo[i].SetData(record, ret_offset);
				}
				return ret_offset - offset;
			}

			public int SetDataEndianConvert(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff2 = new byte[8];
				byte[] buff4 = new byte[4];
				ret_offset += StartTime.SetData(record, ret_offset);
				ret_offset += EndTime.SetData(record, ret_offset);
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallTime = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				for (int i = 0; i < GroupInfo.Length; i++)
				{
					ret_offset += GroupInfo[i].SetDataEndianConvert(record, ret_offset);
				}
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// Has a fixed 16-byte layout of four uints, in the order the SetData methods read them.
		/// </summary>
		public struct CALL_HIS_MONITOR_GROUP_INFO
		{
			public uint LineCallCount;
			public uint AllCallTime;
			public uint AllCallCount;
			public uint Interval;

			public int GetSize()
			{
				return 16;
			}

			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				LineCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallTime = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				Interval = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				return ret_offset - offset;
			}

			public int SetDataEndianConvert(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff4 = new byte[4];
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				LineCallCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallTime = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				Interval = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// The per-line counters come first in the data, then the time total, the count total and
		/// the interval.
		/// </summary>
		public struct CALL_HIS_RECORD_GROUP_INFO
		{
			public uint[] LineCallCount;
			public uint AllCallTime;
			public uint AllCallCount;
			public uint Interval;

			public CALL_HIS_RECORD_GROUP_INFO(int line_num)
			{
				LineCallCount = new uint[line_num];
				for (int i = 0; i < line_num; i++)
				{
					LineCallCount[i] = 0;
				}
				AllCallTime = 0;
				AllCallCount = 0;
				Interval = 0;
			}

			public int GetSize()
			{
				// The size is one uint per line plus three totals; for 4 lines that is 4 * 7 = 28
				// bytes.
				return 4 * (LineCallCount.Length + 3);
			}

			/// <summary>
			/// LineCallCount.Length, set by the constructor, decides how many counters are read.
			/// </summary>
			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				for (int i = 0; i < LineCallCount.Length; i++)
				{
					LineCallCount[i] = BitConverter.ToUInt32(record, ret_offset);
					ret_offset += 4;
				}
				AllCallTime = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				AllCallCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				Interval = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				return ret_offset - offset;
			}
			public int SetDataEndianConvert(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff4 = new byte[4];
				for (int i = 0; i < LineCallCount.Length; i++)
				{
					Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
					LineCallCount[i] = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
					ret_offset += 4;
				}
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallTime = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				AllCallCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				Interval = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// MessageCount comes first, then the InfoMessageCount counters, then FinMessageCount.
		/// </summary>
		public struct CALL_HIS_RECORD_SELECT_INFO
		{
			public uint MessageCount;
			public uint[] InfoMessageCount;
			public uint FinMessageCount;

			public CALL_HIS_RECORD_SELECT_INFO(int info_message_num)
			{
				MessageCount = 0;
				InfoMessageCount = new uint[info_message_num];
				for (int i = 0; i < info_message_num; i++)
				{
					InfoMessageCount[i] = 0;
				}
				FinMessageCount = 0;
			}

			public int GetSize()
			{
				// Two fixed uints plus one per counter; with the 30 counters the record
				// constructor uses, this is 128.
				return 4 * (InfoMessageCount.Length + 2);
			}

			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				MessageCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				for (int i = 0; i < InfoMessageCount.Length; i++)
				{
					InfoMessageCount[i] = BitConverter.ToUInt32(record, ret_offset);
					ret_offset += 4;
				}
				FinMessageCount = BitConverter.ToUInt32(record, ret_offset);
				ret_offset += 4;
				return ret_offset - offset;
			}
			public int SetDataEndianConvert(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff4 = new byte[4];
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				MessageCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				for (int i = 0; i < InfoMessageCount.Length; i++)
				{
					Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
					InfoMessageCount[i] = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
					ret_offset += 4;
				}
				Buffer.BlockCopy(record, ret_offset, buff4, 0, 4);
				FinMessageCount = BitConverter.ToUInt32(buff4.Reverse().ToArray(), 0);
				ret_offset += 4;
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// Takes 8 bytes: two BCD bytes for the year, one each for month, day, hour and minute,
		/// then two reserve bytes.
		/// </summary>
		public struct CALL_HIS_RECORD_DATE
		{
			public UInt16 Year;
			public byte Month;
			public byte Day;
			public byte Hour;
			public byte Minute;
			public UInt16 Reserve;

			public int GetSize()
			{
				return 8;
			}

			public int SetData(byte[] record, int offset)
			{
				int ret_offset = offset;
				byte[] buff2 = new byte[2];
				// The first BCD byte gives the hundreds and the second the rest. For example, 0x12
				// then 0x34 gives 12 * 100 + 34 = 1234.
				Year = (ushort)(BCDToNumber(record[ret_offset]) * 100 + BCDToNumber(record[ret_offset + 1]));
				ret_offset += 2;
				Month = BCDToNumber(record[ret_offset]);
				ret_offset++;
				Day = BCDToNumber(record[ret_offset]);
				ret_offset++;
				Hour = BCDToNumber(record[ret_offset]);
				ret_offset++;
				Minute = BCDToNumber(record[ret_offset]);
				ret_offset++;
				Buffer.BlockCopy(record, ret_offset, buff2, 0, 2);
				// The reserve bytes are reversed before conversion in both parsing paths, because
				// this one method serves both.
				Reserve = BitConverter.ToUInt16(buff2.Reverse().ToArray(), 0);
				ret_offset += 2;
				return ret_offset - offset;
			}
		}

		/// <summary>
		/// The high nibble is taken as tens and the low nibble as units, so 0x59 gives 59. Nibbles
		/// above 9 are not rejected: 0x1A gives 10 + 10 = 20.
		/// </summary>
		public static byte BCDToNumber(byte bcd)
		{
			return (byte)((bcd / 16) * 10 + bcd % 16);
		}
	}
}
