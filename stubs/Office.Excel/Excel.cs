// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly: the interfaces and
// enums the code calls (TaxManagement's Sx_XlsConvetPdf, TaxService's SheetOptions). They drive the Excel host program
// through COM, which is not on this system: creating the Application coclass fails with "class not
// registered", as it does on a machine without Excel, and the callers take their own failure path.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0,
        xlTypeXPS = 1
    }

    public enum XlFixedFormatQuality
    {
        xlQualityStandard = 0,
        xlQualityMinimum = 1
    }

    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        bool Interactive { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    [Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }

    [Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook
    {
        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    [Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet
    {
        Range Cells { get; }
    }

    [Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; }
        object Value2 { get; set; }
        object Text { get; }
    }

    /// <summary>The Excel application coclass (CLSID 00024500-...): Excel is not installed.</summary>
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw new COMException("Class not registered (Excel is not installed)", unchecked((int)0x80040154));
        }

        public bool Interactive
        {
            get { throw new InvalidComObjectException(); }
            set { throw new InvalidComObjectException(); }
        }

        public Workbooks Workbooks
        {
            get { throw new InvalidComObjectException(); }
        }

        public void Quit()
        {
            throw new InvalidComObjectException();
        }
    }
}
