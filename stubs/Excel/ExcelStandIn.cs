// Excel の代役 (stand-in for Microsoft Excel / Microsoft.Office.Interop.Excel).
// Excel (COM) はこのホストでは動かないため、CStatisticDownloadLogic が呼ぶ相互運用メンバーだけを
// EPPlus 4.5.3.3 で実装し、本物の .xlsx を保存・読込みする。
// 第一コミットの Excel\*.cs (Range, Sheets, Workbooks, _Workbook, _Worksheet) に無い
// Application, Workbook, XlSaveAsAccessMode をここで定義する。呼ばれないメンバーは NotSupportedException。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1,
		xlShared = 2,
		xlExclusive = 3
	}

	[ComImport, Guid("000208DA-0000-0000-C000-000000000046")]
	public interface Workbook : _Workbook
	{
	}

	[ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
	public interface Application
	{
		Workbooks Workbooks { get; }
		void Quit();
	}

	/// <summary>
	/// Excel アプリケーションの代役
	/// </summary>
	public class ApplicationClass : Application
	{
		private readonly StandInWorkbooks _Workbooks = new StandInWorkbooks();

		public Workbooks Workbooks { get { return _Workbooks; } }

		public void Quit()
		{
			foreach (StandInWorkbook book in _Workbooks.Books.ToArray())
			{
				book.Close(false, Type.Missing, Type.Missing);
			}
		}
	}

	internal class StandInWorkbooks : Workbooks
	{
		internal readonly List<StandInWorkbook> Books = new List<StandInWorkbook>();

		public Workbook Add(object Template)
		{
			ExcelPackage package = new ExcelPackage();
			package.Workbook.Worksheets.Add("Sheet1");
			return Open(package);
		}

		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			ExcelPackage package = new ExcelPackage(new FileInfo(Filename));
			if (package.Workbook.Worksheets.Count == 0)
			{
				package.Dispose();
				throw new IOException(string.Format("{0} はブックとして開けません。", Filename));
			}
			return Open(package);
		}

		private Workbook Open(ExcelPackage package)
		{
			StandInWorkbook book = new StandInWorkbook(this, package);
			Books.Add(book);
			return book;
		}

		public IEnumerator GetEnumerator() { return Books.GetEnumerator(); }
	}

	internal class StandInWorkbook : Workbook
	{
		private readonly StandInWorkbooks _Owner;
		private readonly ExcelPackage _Package;

		internal StandInWorkbook(StandInWorkbooks owner, ExcelPackage package)
		{
			_Owner = owner;
			_Package = package;
		}

		public Sheets Sheets { get { return new StandInSheets(_Package.Workbook.Worksheets); } }
		public Sheets Worksheets { get { return Sheets; } }

		public void Save() { _Package.Save(); }

		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			_Package.SaveAs(new FileInfo((string)Filename));
		}

		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
			if (SaveChanges is bool && (bool)SaveChanges)
			{
				Save();
			}
			_Package.Dispose();
			_Owner.Books.Remove(this);
		}
	}

	internal class StandInSheets : Sheets
	{
		private readonly ExcelWorksheets _Sheets;

		internal StandInSheets(ExcelWorksheets sheets) { _Sheets = sheets; }

		public object this[object Index]
		{
			get { return new StandInWorksheet(Index is string ? _Sheets[(string)Index] : _Sheets[Convert.ToInt32(Index)]); }
		}

		public int Count { get { return _Sheets.Count; } }

		public object Add(object Before, object After, object Count, object Type) { throw new NotSupportedException(); }
		public IEnumerator GetEnumerator() { throw new NotSupportedException(); }
	}

	internal class StandInWorksheet : _Worksheet
	{
		private readonly ExcelWorksheet _Sheet;

		internal StandInWorksheet(ExcelWorksheet sheet) { _Sheet = sheet; }

		public string Name
		{
			get { return _Sheet.Name; }
			set { _Sheet.Name = value; }
		}

		public Range this[object Cell1, object Cell2]
		{
			get { return new StandInRange(_Sheet.Cells[Cell2 is string ? Cell1 + ":" + Cell2 : (string)Cell1], false); }
		}

		// 空のシートでも Excel と同じく A1 を返す
		public Range UsedRange
		{
			get { return new StandInRange(_Sheet.Cells[_Sheet.Dimension == null ? "A1" : _Sheet.Dimension.Address], false); }
		}

		public Range Rows { get { throw new NotSupportedException(); } }
		public void Delete() { throw new NotSupportedException(); }
		public void Move(object Before, object After) { throw new NotSupportedException(); }
		public void Select(object Replace) { throw new NotSupportedException(); }
	}

	internal class StandInRange : Range
	{
		private readonly ExcelRange _Range;
		private readonly bool _Rows;

		internal StandInRange(ExcelRange range, bool rows)
		{
			_Range = range;
			_Rows = rows;
		}

		public int Count { get { return _Rows ? _Range.Rows : _Range.Rows * _Range.Columns; } }

		public Range Rows { get { return new StandInRange(_Range, true); } }

		public object Value2
		{
			get { return _Range.Value; }
			set
			{
				object[,] values = value as object[,];
				if (values == null)
				{
					_Range.Value = value;
					return;
				}
				for (int r = 0; r < values.GetLength(0); r++)
				{
					for (int c = 0; c < values.GetLength(1); c++)
					{
						_Range.Offset(r, c, 1, 1).Value = values[r, c];
					}
				}
			}
		}

		public object NumberFormat
		{
			get { return _Range.Style.Numberformat.Format; }
			set { _Range.Style.Numberformat.Format = (string)value; }
		}

		public object ColumnWidth
		{
			get { return _Range.Worksheet.Column(_Range.Start.Column).Width; }
			set
			{
				for (int c = _Range.Start.Column; c <= _Range.End.Column; c++)
				{
					_Range.Worksheet.Column(c).Width = Convert.ToDouble(value);
				}
			}
		}

		public object HorizontalAlignment
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public IEnumerator GetEnumerator() { throw new NotSupportedException(); }
	}
}
