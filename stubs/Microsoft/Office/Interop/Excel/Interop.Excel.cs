// Stand-in for Microsoft.Office.Interop.Excel (Microsoft Excel's interop types, not available here):
// the interfaces and enums that the program uses, in the shape of the Excel type library. The
// classes in ApplicationClass.cs and WorksheetClass.cs implement them as plain managed objects.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, DefaultMember("_Default"), Guid("000208D5-0000-0000-C000-000000000046")]
    public interface _Application
    {
        [DispId(0)]
        string _Default { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(380)]
        XlReferenceStyle ReferenceStyle { [DispId(380), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(380), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(343)]
        bool DisplayAlerts { [DispId(343), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(343), LCIDConversion(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(121)]
        Sheets Charts { [DispId(121), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(572)]
        Workbooks Workbooks { get; }
        /// <summary>
        /// Showing the application shows its open workbooks to the user.
        /// </summary>
        [DispId(558)]
        bool Visible { get; set; }
        [DispId(302)]
        void Quit();
    }

    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    public enum XlSearchDirection
    {
        xlNext = 1,
        xlPrevious = 2
    }

    [ComImport, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default"), DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, Guid("00020849-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ChartTitle
    {
        [DispId(139)]
        string Caption { [DispId(139), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(139), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, Guid("00020846-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        [DispId(257)]
        int Row { [DispId(257), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(398)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Find([In, MarshalAs(UnmanagedType.Struct)] object What, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LookIn, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LookAt, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchOrder, [In, Optional, DefaultParameterValue(XlSearchDirection.xlNext)] XlSearchDirection SearchDirection, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MatchCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MatchByte, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SearchFormat);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        [IndexerName("_Default"), DispId(0)]
        dynamic this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, Optional, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(240)]
        int Column { get; }
        /// <summary>
        /// The value of the first cell; set with a two-dimensional array, the array goes into the
        /// cells from the top left corner.
        /// </summary>
        [DispId(1388)]
        object Value2 { get; set; }
        [DispId(146)]
        Font Font { get; }
        [DispId(129)]
        Interior Interior { get; }
        [DispId(435)]
        Borders Borders { get; }
        [DispId(136)]
        object HorizontalAlignment { get; set; }
        [DispId(272)]
        object RowHeight { get; set; }
        [DispId(247)]
        Range EntireRow { get; }
        [DispId(246)]
        Range EntireColumn { get; }
        /// <summary>
        /// Excel's Merge takes an optional Across argument, which this stub does not declare.
        /// </summary>
        [DispId(564)]
        void Merge();
        /// <summary>
        /// Shift is a required XlDeleteShiftDirection here; in Excel it is an optional object.
        /// </summary>
        [DispId(117)]
        object Delete(XlDeleteShiftDirection Shift);
        /// <summary>
        /// Excel's Copy takes an optional Destination; this one takes no argument.
        /// </summary>
        [DispId(551)]
        object Copy();
        [DispId(235)]
        object Select();
    }

    [ComImport, Guid("0002084D-0000-0000-C000-000000000046")]
    public interface Font
    {
        [DispId(96)]
        object Bold { get; set; }
        [DispId(101)]
        object Italic { get; set; }
        [DispId(104)]
        object Size { get; set; }
    }

    [ComImport, Guid("00020870-0000-0000-C000-000000000046")]
    public interface Interior
    {
        [DispId(99)]
        object Color { get; set; }
    }

    [ComImport, Guid("00020854-0000-0000-C000-000000000046")]
    public interface Border
    {
        [DispId(119)]
        object LineStyle { get; set; }
    }

    [ComImport, Guid("00020855-0000-0000-C000-000000000046")]
    public interface Borders
    {
        [DispId(119)]
        object LineStyle { get; set; }
        [IndexerName("_Default"), DispId(0)]
        Border this[XlBordersIndex Index] { get; }
    }

    [ComImport, Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks
    {
        /// <summary>
        /// A new workbook made from the template file, or a blank one when Template is null.
        /// </summary>
        [DispId(181)]
        Workbook Add(object Template);
        /// <summary>
        /// Only Filename is taken here; Excel's Open also has many optional arguments, such as
        /// ReadOnly and Password.
        /// </summary>
        [DispId(1923)]
        Workbook Open(string Filename);
    }

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        [DispId(110)]
        string Name { get; }
        [DispId(494)]
        Sheets Worksheets { get; }
        [DispId(121)]
        Sheets Charts { get; }
        /// <summary>
        /// Only Filename is taken here; Excel's SaveAs adds optional format and access arguments.
        /// </summary>
        [DispId(1925)]
        void SaveAs(object Filename);
        [DispId(175)]
        void SaveCopyAs(object Filename);
        /// <summary>
        /// In Excel, SaveChanges is optional and Close also takes optional Filename and
        /// RouteWorkbook arguments.
        /// </summary>
        [DispId(277)]
        void Close(object SaveChanges);
    }

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook : _Workbook
    {
    }

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet
    {
        [DispId(110)]
        string Name { get; set; }
        [DispId(238)]
        Range Cells { get; }
        [DispId(258)]
        Range Rows { get; }
        [DispId(241)]
        Range Columns { get; }
        [DispId(412)]
        Range UsedRange { get; }
        /// <summary>
        /// The range from the corner Cell1 to the corner Cell2 (the accessor of Excel's Range
        /// property).
        /// </summary>
        [DispId(197)]
        Range get_Range(object Cell1, object Cell2);
        [DispId(304)]
        void Activate();
        /// <summary>
        /// Pastes the copied range at the selection.
        /// </summary>
        [DispId(211)]
        void Paste();
    }

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet : _Worksheet
    {
    }

    [ComImport, Guid("000208D6-0000-0000-C000-000000000046")]
    public interface Chart
    {
        [DispId(110)]
        string Name { get; }
        [DispId(81)]
        ChartTitle ChartTitle { get; }
        /// <summary>
        /// Excel's SetSourceData also takes an optional PlotBy argument, which is absent here.
        /// </summary>
        [DispId(1413)]
        void SetSourceData(Range Source);
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlDeleteShiftDirection
    {
        xlShiftToLeft = -4159,
        xlShiftUp = -4162
    }

    /// <summary>
    /// Excel's XlBordersIndex also has diagonal and inside members, which are not declared here.
    /// </summary>
    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }
}
