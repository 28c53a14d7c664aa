// Replacement for GemBox.ExcelLite (not served here), handing the work on to NPOI: the names
// ExcelHelper uses, over the shared core in Core.cs.
namespace GemBox.ExcelLite
{
    public class ExcelFile : Npoi.Workbook<ExcelWorksheet>
    {
        public void LoadXls(string path, XlsOptions options) => LoadXls(path);
    }
    public class ExcelWorksheet : Npoi.Worksheet<ExcelCell, CellRange> { }
    public class ExcelCell : Npoi.Cell { }
    public class CellRange : Npoi.Range { }

    public enum XlsOptions { None }
    // Names match NPOI's HorizontalAlignment / VerticalAlignment, which Core.cs maps them to.
    public enum HorizontalAlignmentStyle { General, Left, Center, Right }
    public enum VerticalAlignmentStyle { Bottom, Top, Center }
}
