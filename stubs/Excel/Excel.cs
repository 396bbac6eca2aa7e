// Stand-in for Microsoft.Office.Interop.Excel, the Excel host program's interop types, which no
// served package holds. Compile-time types only: File.cs takes the Excel path only where
// RegistryTools finds an installed Excel, and creating the application here says it is missing.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    /// <summary>
    /// As in the interop, Application is an interface that "new" makes through its class.
    /// </summary>
    [ComImport, Guid("6E1C1F0A-3F5B-4B8E-9C51-2A7D4E0B9C11"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        string Version { get; }
        bool DisplayAlerts { get; set; }
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        Application Application { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        /// <summary>
        /// Throws here, unlike the interop, where creating the application starts Excel through
        /// COM.
        /// </summary>
        public ApplicationClass()
        {
            throw new NotSupportedException("Excel is not installed");
        }

        public string Version { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; set; }
        Application Application.Application => this;

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template) => throw new NotSupportedException();

        public Workbook Open(string fileName) => throw new NotSupportedException();
    }

    public class Workbook
    {
        public Sheets Sheets { get; set; }

        public void SaveAs(object fileName, XlFileFormat fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local)
        {
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        /// <summary>
        /// Gives null here, unlike Excel, which returns the sheet at that index.
        /// </summary>
        public object this[object index] => null;

        public object Add(object before, object after, object count, object type) => null;
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public Range Cells { get; set; }
    }

    public class Range
    {
        /// <summary>
        /// Returns this range itself, unlike Excel, which returns the cell at that row and column.
        /// </summary>
        public Range this[int row, int column] => this;
        public Range Resize => this;
        public Range EntireRow { get; set; }
        public Range EntireColumn { get; set; }
        public Font Font { get; set; }
        public object NumberFormat { get; set; }
        public object Value2 { get; set; }
        public object ColumnWidth { get; set; }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }
}
