// STAND-IN for Microsoft Excel's COM interop (Microsoft.Office.Interop.Excel): no package serves it and
// there is no Excel or COM here. It only lets CommonFunctionWin.ExcelExport compile; creating the
// application fails as it does on a machine without Excel, so that method falls back to its text export.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
    }

    public class Application : _Application
    {
        public Application()
        {
            throw new COMException("Excel is not installed on this machine.");
        }

        public Workbooks Workbooks { get { return null; } }
        public bool Visible { get; set; }
    }

    public interface Workbooks
    {
        _Workbook Add(object template);
    }

    public interface _Workbook
    {
        Sheets Sheets { get; }
        dynamic ActiveSheet { get; }
    }

    public interface Sheets
    {
        dynamic this[object index] { get; }
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range Columns { get; }
    }

    public interface Range
    {
        dynamic this[object rowIndex, object columnIndex] { get; set; }
        object AutoFit();
    }
}
