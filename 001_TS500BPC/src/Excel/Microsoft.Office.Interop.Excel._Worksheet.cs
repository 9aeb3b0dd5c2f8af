/*
 * Declares the worksheet members used here: naming, selecting, moving and deleting a sheet, and
 * getting ranges from it, with each member matched to Excel by DispId.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Worksheet
    {
        [DispId(0x75), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(0)]
        void Delete();
        /// <summary>
        /// Give either Before or After, as a sheet of the same workbook; giving neither moves the
        /// sheet into a new workbook.
        /// </summary>
        [DispId(0x27d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(2)]
        void Move([Optional, MarshalAs(UnmanagedType.Struct), In] object Before, [MarshalAs(UnmanagedType.Struct), In, Optional] object After);
        /// <summary>
        /// Setting a name already used by another sheet of the workbook makes Excel raise a COM
        /// error.
        /// </summary>
        [DispId(110)]
        string Name { [DispId(110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(110)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeb), LCIDConversion(1)]
        void Select([Optional, MarshalAs(UnmanagedType.Struct), In] object Replace);
        /// <summary>
        /// Exposed in C# as an indexer named Range: ws["A1", "C4"] addresses A1 through C4, and
        /// Cell1 alone may be an address such as "A1:C4".
        /// </summary>
        [IndexerName("Range"), DispId(0xc5)]
        Range this[[MarshalAs(UnmanagedType.Struct), In] object Cell1, [MarshalAs(UnmanagedType.Struct), Optional, In] object Cell2] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xc5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x102)]
        Range Rows { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x102)] get; }
        /// <summary>
        /// The smallest rectangle enclosing every used cell, which need not start at A1.
        /// </summary>
        [DispId(0x19c)]
        Range UsedRange { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x19c), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
