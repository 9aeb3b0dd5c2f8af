/*
 * Declares the workbook members used here: reaching its sheets, and saving or closing it. Each
 * member binds to Excel by DispId, and the LCIDConversion numbers say where the locale ID goes in
 * the native argument list.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        /// <summary>
        /// SaveChanges false discards edits; when it is omitted, Excel may prompt the user if the
        /// workbook has unsaved changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(3), DispId(0x115)]
        void Close([Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional, MarshalAs(UnmanagedType.Struct), In] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        [DispId(0x11b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(0)]
        void Save();
        /// <summary>
        /// Sheets includes chart sheets as well as worksheets, so its indexes can differ from those
        /// of Worksheets.
        /// </summary>
        [DispId(0x1e5)]
        Sheets Sheets { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1e5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x1ee)]
        Sheets Worksheets { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1ee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// AccessMode is the only typed parameter and defaults to xlNoChange; the other eleven are
        /// VARIANTs that Excel fills with defaults when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), LCIDConversion(12), DispId(0x785)]
        void SaveAs([Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FileFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, MarshalAs(UnmanagedType.Struct), In] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [Optional, MarshalAs(UnmanagedType.Struct), In] object CreateBackup, [Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange), In] XlSaveAsAccessMode AccessMode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextVisualLayout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local);
    }
}
