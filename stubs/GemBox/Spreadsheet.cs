// Replacement for GemBox.Spreadsheet (not served here), handing the work on to NPOI: the names
// ExcelExport uses, over the shared core in Core.cs.
namespace GemBox.Spreadsheet
{
    public class ExcelFile : Npoi.Workbook<ExcelWorksheet> { }
    public class ExcelWorksheet : Npoi.Worksheet<ExcelCell, CellRange> { }
    public class ExcelCell : Npoi.Cell { }
    public class CellRange : Npoi.Range { }

    public class ExcelFont
    {
        public const int NormalWeight = 400, BoldWeight = 700;
        readonly Npoi.Style style;
        internal ExcelFont(Npoi.Style style) { this.style = style; }
        public int Weight { get => style.Weight; set => style.Weight = value; }
    }
}
