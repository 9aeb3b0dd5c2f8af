/*
 * Declares a partial, type-equivalent copy of Excel's Range interface that holds only the members
 * this program uses. Calls go through IDispatch, so each member reaches Excel by its DispId; those
 * numbers, not the names or the member order, must match Excel's. The Guid together with
 * TypeIdentifier lets the runtime treat this type as the same type as Excel's Range wherever both
 * appear. IEnumerable lets foreach walk the cells of a range.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;



namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel Rangeインターフェースの拡張
    /// </summary>
    [ComImport, Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("_Default")]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// カラム幅
        /// </summary>
        [DispId(242)]
        object ColumnWidth
        {
            // The width comes back boxed in an object and must be cast or converted before use.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(242)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(242)]
            set;
        }

        /// <summary>
        /// 範囲内のセール数を示します。
        /// </summary>
        [DispId(118)]
        int Count
        {
            // Counts cells, not rows: for A1:C4 Count is 12, while Rows.Count is 4.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(118)]
            get;
        }

        /// <summary>
        /// セルの内容の水平方向の配置を示す XlHAlign 値を返します。
        /// </summary>
        [DispId(136)]
        object HorizontalAlignment
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(136)]
            get;
            // Pass an XlHAlign value; it is marshaled as a VARIANT.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(136)]
            set;
        }

        /// <summary>
        /// 数値の表示形式を表す文字列を含む Variant を返します ,(Read/Write)。
        /// </summary>
        [DispId(193)]
        object NumberFormat
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(193)]
            get;
            // Takes an Excel format string, for example "@" to show cells as text or "0.00" for
            // two decimals.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(193)]
            set;
        }

        /// <summary>
        /// この範囲中の 1 行または複数行を表す Range オブジェクトを返します。
        /// </summary>
        [DispId(258)]
        Range Rows
        {
            // Returns a Range over the same cells viewed as rows, which is why Rows.Count gives
            // the number of rows.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(258)]
            get;
        }

        /// <summary>
        /// セルの Variant 型の値を返します。Value プロパティ (DataType 以外) のための新しいプロパティが必要です (DataType は使わないで Double が使われます。DataType を使うには増分パラメータが必要です)
        /// </summary>
        [DispId(1388)]
        object Value2
        {
            // For one cell this yields the scalar value; for several cells Excel returns a 1-based
            // two-dimensional object array.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1388)]
            get;
            // Setting a two-dimensional array whose size matches the range writes all of its cells
            // in one call.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(1388)]
            set;
        }
    }
}
