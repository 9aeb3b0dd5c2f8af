/*
 * Declares the part of Excel's Workbooks collection this program uses, for creating a new workbook
 * or opening one from a path, with each member reached by its DispId.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enumerating this collection yields the open workbooks.
    /// </summary>
    [ComImport, TypeIdentifier, DefaultMember("_Default"), Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Omitting Template gives a blank workbook; a file path makes the new workbook use that
        /// file as its template.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xb5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(1)]
        Workbook Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Template);
        /// <summary>
        /// Only Filename is required. Each omitted VARIANT argument takes Excel's default, and
        /// LCIDConversion(15) appends the locale ID after all fifteen arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x783), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(15)]
        Workbook Open([MarshalAs(UnmanagedType.BStr), In] string Filename, [Optional, MarshalAs(UnmanagedType.Struct), In] object UpdateLinks, [Optional, MarshalAs(UnmanagedType.Struct), In] object ReadOnly, [Optional, MarshalAs(UnmanagedType.Struct), In] object Format, [Optional, MarshalAs(UnmanagedType.Struct), In] object Password, [Optional, MarshalAs(UnmanagedType.Struct), In] object WriteResPassword, [Optional, MarshalAs(UnmanagedType.Struct), In] object IgnoreReadOnlyRecommended, [Optional, MarshalAs(UnmanagedType.Struct), In] object Origin, [Optional, MarshalAs(UnmanagedType.Struct), In] object Delimiter, [Optional, MarshalAs(UnmanagedType.Struct), In] object Editable, [Optional, MarshalAs(UnmanagedType.Struct), In] object Notify, [Optional, MarshalAs(UnmanagedType.Struct), In] object Converter, [Optional, MarshalAs(UnmanagedType.Struct), In] object AddToMru, [Optional, MarshalAs(UnmanagedType.Struct), In] object Local, [Optional, MarshalAs(UnmanagedType.Struct), In] object CorruptLoad);
    }
}
