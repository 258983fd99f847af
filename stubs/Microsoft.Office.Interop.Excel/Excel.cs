// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel). Excel is a host program
// and there is no COM here: these are the interfaces ClsExcelReporte calls, with no implementation.
// Creating Excel from its CLSID fails, and the export reports that failure as its code does.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1 }

    public interface Application
    {
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        object ActiveSheet { get; }
        void SaveAs(object Filename);
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        RangeAccessor Range { get; }
    }

    /// <summary>Worksheet.Range[Cell1, Cell2]: the range between two cells.</summary>
    public interface RangeAccessor
    {
        Range this[object Cell1, object Cell2] { get; }
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        Range EntireColumn { get; }
        object AutoFit();
        Borders Borders { get; }
        Font Font { get; }
        Interior Interior { get; }
    }

    public interface Borders
    {
        object LineStyle { get; set; }
        object Weight { get; set; }
    }

    public interface Font
    {
        object Color { get; set; }
        object Bold { get; set; }
    }

    public interface Interior
    {
        object Color { get; set; }
    }
}
