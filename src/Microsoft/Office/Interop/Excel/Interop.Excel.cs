/*
 * Declares embedded COM interop types for part of Excel's object model, matched to Excel's
 * interfaces by their GUIDs. A caller opens a file with Workbooks.Open, gets a Workbook, reads a
 * sheet from its Sheets indexer as an untyped object, and through Range reads Rows, Columns, Count
 * and cell values by row and column. Close on the workbook ends the chain. Each member carries the
 * DispId Excel assigns it.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declared as pure IDispatch, so every member call goes through IDispatch::Invoke with its
    /// DispId; foreach uses IEnumerable, which COM interop maps to the object's enumerator.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        [DispId(241)]
        Range Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(241)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x76)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x76)]
            get;
        }

        /// <summary>
        /// DispId 0 is the default value member. Both indexes are optional and travel as VARIANTs,
        /// so a cell value comes back as a boxed object and is null for an empty cell.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0)][return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0)]
            set;
        }

        [DispId(0x102)]
        Range Rows
        {
            [DispId(0x102)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }
    }
    [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
	public interface Sheets : IEnumerable
	{
        [IndexerName("_Default"), DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            // Returns the sheet as an IDispatch object, so callers must cast it or use late
            // binding.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }		
	}
    [TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046"), ComImport]
	public interface _Workbook
	{
		/// <summary>
		/// LCIDConversion(3) inserts the locale id as the fourth unmanaged argument, after the
		/// three optional VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(3), DispId(0x115)]
		void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
		[DispId(0x1e5)]
        Sheets Sheets
        {
            [DispId(0x1e5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
	}
    /// <summary>
    /// The workbook as Workbooks.Open returns it: the _Workbook members under the coclass's name.
    /// </summary>
    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Workbook : _Workbook
    {
    }
    [TypeIdentifier, ComImport, DefaultMember("_Default"), Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// Filename goes as a BSTR and the other 14 arguments are optional VARIANTs;
		/// LCIDConversion(15) appends the locale id after all 15.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(15), DispId(0x783)][return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Origin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Delimiter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Editable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Notify, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Converter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
        
    }
}
