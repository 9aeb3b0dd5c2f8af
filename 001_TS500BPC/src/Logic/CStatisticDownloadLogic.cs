using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TS_500PC.Entities;
using Excel = Microsoft.Office.Interop.Excel;

namespace TS_500PC.Logic
{
	/// <summary>
	/// 集計データのExcel出力
	/// </summary>
	public class CStatisticDownloadLogic
	{
		public enum ERROR_CODE
		{
			SUCCESS = 0,
			CAN_NOT_OPEN,
			WRITE_ERROR,
			NONE_RECORD
		}

		/// <summary>
		/// 集計名（RECORD_TYPE順）：フォルダ名・ファイル名・シート名
		/// </summary>
		private static readonly string[] STATISTIC_NAME = { "時集計", "日集計", "週集計", "月集計", "臨時集計" };

		/// <summary>
		/// ファイル単位の期間（RECORD_TYPE順）
		/// </summary>
		private static readonly string[] FILE_PERIOD = { "{0:D4}年{1:D2}月", "{0:D4}年{1:D2}月", "{0:D4}年", "{0:D4}年", "{0:D4}年" };

		private string _Path;
		private List<T_GROUP> _GroupList;
		private List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> _RecordList;

		private string _ErrorMessage = string.Empty;
		public string ErrorMessage
		{
			get { return _ErrorMessage; }
		}

		public CStatisticDownloadLogic(string path, List<T_GROUP> group_list, List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> record_list)
		{
			_Path = path;
			_GroupList = group_list;
			_RecordList = record_list;
		}

		/// <summary>
		/// 集計データをExcelファイルに書き込む（期間ごとのブックに、開始日時ごとの行を上書き／追加）
		/// </summary>
		public ERROR_CODE WriteStatisticDataToExcel(CStatisticDownloadData.RECORD_TYPE record_type, bool group_use)
		{
			List<CStatisticDownloadData.CALL_HIS_RECORD_INFO> records = _RecordList.FindAll(r => r.RecordType == record_type);
			if (records.Count == 0)
			{
				return ERROR_CODE.NONE_RECORD;
			}

			string name = STATISTIC_NAME[(int)record_type];
			string folder = string.Format(@"{0}\{1}", _Path, name);
			Excel.Application xlApp;

			try
			{
				Directory.CreateDirectory(folder);
				xlApp = new Excel.Application();
			}
			catch (Exception ex)
			{
				_ErrorMessage = ex.Message;
				return ERROR_CODE.CAN_NOT_OPEN;
			}

			try
			{
				foreach (var file in records.OrderBy(r => GetDateStr(r.StartTime)).GroupBy(r => string.Format(@"{0}\{1}_{2}.xlsx", folder, name, string.Format(FILE_PERIOD[(int)record_type], r.StartTime.Year, r.StartTime.Month))))
				{
					bool exists = File.Exists(file.Key);
					Excel.Workbook xlBook;

					try
					{
						xlBook = exists ? xlApp.Workbooks.Open(file.Key) : xlApp.Workbooks.Add();
					}
					catch (Exception ex)
					{
						_ErrorMessage = string.Format("{0}を開けませんでした。（{1}）", file.Key, ex.Message);
						return ERROR_CODE.CAN_NOT_OPEN;
					}

					try
					{
						Excel._Worksheet xlSheet = (Excel._Worksheet)xlBook.Worksheets[1];
						xlSheet.Name = name;

						// 見出し
						List<object> title = new List<object> { "開始日時", "終了日時", "着信件数", "話中時間", "話中回数" };
						if (group_use)
						{
							foreach (T_GROUP group in _GroupList)
							{
								title.AddRange(new object[] { group.GroupName + " 着信件数", group.GroupName + " 話中時間", group.GroupName + " 話中回数" });
							}
						}
						WriteRow(xlSheet, 1, title);
						xlSheet["A1", "B1"].ColumnWidth = 18;

						foreach (CStatisticDownloadData.CALL_HIS_RECORD_INFO record in file)
						{
							// 同じ開始日時の行は上書き、無ければ最終行に追加
							string start = GetDateStr(record.StartTime);
							int last = xlSheet.UsedRange.Rows.Count;
							int row = 2;
							while (row <= last && !start.Equals(xlSheet["A" + row].Value2))
							{
								row++;
							}

							List<object> data = new List<object> { start, GetDateStr(record.EndTime), record.GroupInfo.Sum(g => GetCallCount(g)), GetTimeStr(record.AllCallTime), (long)record.AllCallCount };
							if (group_use)
							{
								foreach (T_GROUP group in _GroupList)
								{
									CStatisticDownloadData.CALL_HIS_RECORD_GROUP_INFO info = record.GroupInfo[group.GroupId - 1];
									data.AddRange(new object[] { GetCallCount(info), GetTimeStr(info.AllCallTime), (long)info.AllCallCount });
								}
							}
							xlSheet["A" + row, "B" + row].NumberFormat = "@";
							WriteRow(xlSheet, row, data);
						}

						if (exists)
						{
							xlBook.Save();
						}
						else
						{
							xlBook.SaveAs(file.Key);
						}
					}
					finally
					{
						xlBook.Close(false);
					}
				}
			}
			catch (Exception ex)
			{
				_ErrorMessage = ex.Message;
				return ERROR_CODE.WRITE_ERROR;
			}
			finally
			{
				xlApp.Quit();
			}

			return ERROR_CODE.SUCCESS;
		}

		/// <summary>
		/// 1行分の書き込み
		/// </summary>
		private static void WriteRow(Excel._Worksheet sheet, int row, List<object> values)
		{
			object[,] cells = new object[1, values.Count];
			for (int i = 0; i < values.Count; i++)
			{
				cells[0, i] = values[i];
			}
			sheet["A" + row, GetColumnName(values.Count - 1) + row].Value2 = cells;
		}

		/// <summary>
		/// 列名（0 → A, 26 → AA）
		/// </summary>
		private static string GetColumnName(int column)
		{
			return (column < 26 ? string.Empty : GetColumnName(column / 26 - 1)) + (char)('A' + column % 26);
		}

		private static string GetDateStr(CStatisticDownloadData.CALL_HIS_RECORD_DATE date)
		{
			return string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}", date.Year, date.Month, date.Day, date.Hour, date.Minute);
		}

		/// <summary>
		/// グループの着信件数（回線ごとの件数の合計）
		/// </summary>
		private static long GetCallCount(CStatisticDownloadData.CALL_HIS_RECORD_GROUP_INFO info)
		{
			return info.LineCallCount.Sum(c => c);
		}

		/// <summary>
		/// 秒数を「h時間m分s秒」の表示にする（上位の0は省く）
		/// </summary>
		public static string GetTimeStr(uint time)
		{
			if (time >= 3600)
			{
				return string.Format("{0}時間{1}分{2}秒", time / 3600, time % 3600 / 60, time % 60);
			}
			if (time >= 60)
			{
				return string.Format("{0}分{1}秒", time / 60, time % 60);
			}
			return string.Format("{0}秒", time);
		}

		/// <summary>
		/// 総着信件数（全グループの着信件数の合計）
		/// </summary>
		public static long GetTotalCallCount(CStatisticDownloadData.CALL_HIS_MONITOR_INFO info)
		{
			return info.GroupInfo.Sum(g => g.LineCallCount);
		}
	}
}
