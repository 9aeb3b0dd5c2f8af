/*
 * Declares the subset of Excel's Sheets collection used here: adding a sheet, counting sheets and
 * fetching one by index or by name.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(4) places the locale ID after the four VARIANT arguments; the new sheet
        /// comes back as an untyped IDispatch object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(4), DispId(0xb5)]
        object Add([MarshalAs(UnmanagedType.Struct), Optional, In] object Before, [MarshalAs(UnmanagedType.Struct), Optional, In] object After, [MarshalAs(UnmanagedType.Struct), Optional, In] object Count, [MarshalAs(UnmanagedType.Struct), Optional, In] object Type);
        [DispId(0x76)]
        int Count { [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Index is 1-based when it is a number, or else a sheet name string.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
