using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Embedded interop type with only the members used here. COM calls go by DispId, so each
    /// DispId must match the Excel type library.
    /// </summary>
    [ComImport, DefaultMember("_Default"), Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Application
    {
        [DispId(0)]
        string _Default { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Sets whether formulas use A1 or R1C1 addressing.
        /// </summary>
        [DispId(380)]
        XlReferenceStyle ReferenceStyle { [DispId(380), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(380), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Setting this to false suppresses Excel prompts during automated export.
        /// </summary>
        [DispId(343)]
        bool DisplayAlerts { [DispId(343), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(343), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(121)]
        Sheets Charts { [DispId(121), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Values must equal the Excel constants, for example xlR1C1 is -4150 and not 2.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlReferenceStyle")]
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSearchDirection")]
    public enum XlSearchDirection
    {
        xlNext = 1,
        xlPrevious = 2
    }

    /// <summary>
    /// Sheets collection indexed by name or by position, both passed as a variant.
    /// </summary>
    [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default"), DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, TypeIdentifier, Guid("00020849-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ChartTitle
    {
        [DispId(139)]
        string Caption { [DispId(139), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(139), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Range members are called by dispatch, and PreserveSig returns the result as-is instead of
    /// throwing on an HRESULT.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        [DispId(257)]
        int Row { [DispId(257), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Find returns null when nothing matches, so the caller must check the result before
        /// reading Row.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(398)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Find([In, MarshalAs(UnmanagedType.Struct)] object What, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LookIn, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LookAt, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchOrder, [In, Optional, DefaultParameterValue(XlSearchDirection.xlNext)] XlSearchDirection SearchDirection, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MatchCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MatchByte, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchFormat);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        /// <summary>
        /// Default indexer takes a row and column and reads or writes a cell value as a variant.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, Optional, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
