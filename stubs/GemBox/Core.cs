// Replacement for GemBox.Spreadsheet / GemBox.ExcelLite (not served here), handing the work on to
// NPOI: the shared core. Cells, styles and merges are kept in memory; SaveXls/SaveXlsx write them
// through NPOI (HSSF for .xls, XSSF for .xlsx) and LoadXls reads a file back through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GemBox.ExcelLite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace GemBox.Npoi
{
    public class Style
    {
        /// <summary>
        /// Only a number format, the two alignments and a font weight are kept and written here.
        /// GemBox's cell style also has fill, borders, wrapping and font name, size and colour,
        /// which this stub lacks.
        /// </summary>
        string numberFormat;
        int weight = GemBox.Spreadsheet.ExcelFont.NormalWeight;
        HorizontalAlignmentStyle horizontal;
        VerticalAlignmentStyle vertical;
        readonly IList<Style> targets; // a range's style writes through to the styles of its cells

        internal Style(IList<Style> targets = null) { this.targets = targets ?? new[] { this }; }

        Style First => targets[0];
        void Set(Action<Style> set) { foreach (var s in targets) set(s); }

        public string NumberFormat { get => First.numberFormat; set => Set(s => s.numberFormat = value); }
        public HorizontalAlignmentStyle HorizontalAlignment { get => First.horizontal; set => Set(s => s.horizontal = value); }
        public VerticalAlignmentStyle VerticalAlignment { get => First.vertical; set => Set(s => s.vertical = value); }
        internal int Weight { get => First.weight; set => Set(s => s.weight = value); }
        public GemBox.Spreadsheet.ExcelFont Font => new GemBox.Spreadsheet.ExcelFont(this);
    }

    public class Cell
    {
        public object Value { get; set; }
        public Style Style { get; } = new Style();
    }

    public abstract class SheetData
    {
        public string Name { get; internal set; }
        internal readonly SortedDictionary<(int row, int col), Cell> cells = new SortedDictionary<(int row, int col), Cell>();
        internal readonly List<CellRangeAddress> merges = new List<CellRangeAddress>();
        internal abstract Cell NewCell();

        internal Cell At(int row, int col)
        {
            if (!cells.TryGetValue((row, col), out var cell)) cells[(row, col)] = cell = NewCell();
            return cell;
        }
    }

    public class Range
    {
        SheetData sheet;
        CellRangeAddress area;

        internal void Init(SheetData sheet, CellRangeAddress area) { this.sheet = sheet; this.area = area; }

        IEnumerable<Cell> All =>
            from r in Enumerable.Range(area.FirstRow, area.LastRow - area.FirstRow + 1)
            from c in Enumerable.Range(area.FirstColumn, area.LastColumn - area.FirstColumn + 1)
            select sheet.At(r, c);

        bool Same(CellRangeAddress m) => m.FormatAsString() == area.FormatAsString();

        public bool Merged
        {
            get => sheet.merges.Any(Same);
            set { sheet.merges.RemoveAll(Same); if (value) sheet.merges.Add(area); }
        }

        // A merged range shows its top-left cell only; an unmerged one takes the value in every cell.
        public object Value
        {
            get => sheet.At(area.FirstRow, area.FirstColumn).Value;
            set { foreach (var c in Merged ? All.Take(1) : All) c.Value = value; }
        }

        public Style Style => new Style(All.Select(c => c.Style).ToList());
    }

    public class Worksheet<TCell, TRange> : SheetData where TCell : Cell, new() where TRange : Range, new()
    {
        public Worksheet() { Cells = new CellCollection(this); }
        internal override Cell NewCell() => new TCell();
        public CellCollection Cells { get; }

        public class CellCollection
        {
            readonly SheetData sheet;
            internal CellCollection(SheetData sheet) { this.sheet = sheet; }

            public TCell this[int row, int col] => (TCell)sheet.At(row, col);

            public TRange GetSubrangeRelative(int row, int col, int width, int height)
            {
                var range = new TRange();
                range.Init(sheet, new CellRangeAddress(row, row + height - 1, col, col + width - 1));
                return range;
            }
        }
    }

    public class Workbook<TSheet> where TSheet : SheetData, new()
    {
        public SheetCollection Worksheets { get; } = new SheetCollection();

        public class SheetCollection
        {
            internal readonly List<TSheet> list = new List<TSheet>();
            public TSheet Add(string name) { var s = new TSheet { Name = name }; list.Add(s); return s; }
            public TSheet this[int index] => list[index];
            public TSheet this[string name] => list.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void SaveXls(string path) => Save(new HSSFWorkbook(), path);
        public void SaveXlsx(string path) => Save(new XSSFWorkbook(), path);

        void Save(IWorkbook wb, string path)
        {
            var styles = new Dictionary<string, ICellStyle>();
            foreach (var s in Worksheets.list)
            {
                var sheet = wb.CreateSheet(s.Name);
                foreach (var kv in s.cells)
                {
                    var cell = (sheet.GetRow(kv.Key.row) ?? sheet.CreateRow(kv.Key.row)).CreateCell(kv.Key.col);
                    var v = kv.Value.Value;
                    var st = kv.Value.Style;
                    var fmt = st.NumberFormat;
                    if (v is DateTime d)
                    {
                        cell.SetCellValue(d);
                        fmt = fmt ?? (d.TimeOfDay == TimeSpan.Zero ? "yyyy-mm-dd" : "yyyy-mm-dd hh:mm:ss");
                    }
                    else if (v is bool b) cell.SetCellValue(b);
                    else if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint
                             || v is long || v is ulong || v is float || v is double || v is decimal)
                        cell.SetCellValue(Convert.ToDouble(v));
                    else if (v != null && !(v is DBNull)) cell.SetCellValue(v.ToString());

                    var key = fmt + "|" + st.Weight + "|" + st.HorizontalAlignment + "|" + st.VerticalAlignment;
                    if (!styles.TryGetValue(key, out var cs))
                    {
                        styles[key] = cs = wb.CreateCellStyle();
                        if (fmt != null) cs.DataFormat = wb.CreateDataFormat().GetFormat(fmt);
                        var font = wb.CreateFont();
                        font.IsBold = st.Weight >= GemBox.Spreadsheet.ExcelFont.BoldWeight;
                        cs.SetFont(font);
                        cs.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), st.HorizontalAlignment.ToString());
                        cs.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), st.VerticalAlignment.ToString());
                    }
                    cell.CellStyle = cs;
                }
                foreach (var m in s.merges.Where(m => m.NumberOfCells > 1)) sheet.AddMergedRegion(m);
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) wb.Write(fs);
        }

        // Reads values and number formats; the format (.xls or .xlsx) is found from the content.
        public void LoadXls(string path)
        {
            IWorkbook wb;
            using (var fs = File.OpenRead(path)) wb = WorkbookFactory.Create(fs);
            Worksheets.list.Clear();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                var sheet = wb.GetSheetAt(i);
                var s = Worksheets.Add(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                    foreach (var c in sheet.GetRow(r)?.Cells ?? new List<ICell>())
                    {
                        var cell = s.At(c.RowIndex, c.ColumnIndex);
                        cell.Style.NumberFormat = c.CellStyle.GetDataFormatString();
                        // A formula cell loads only its cached result, so the formula itself is
                        // lost. GemBox keeps the formula text as well.
                        var t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                        cell.Value = t == CellType.Numeric ? (DateUtil.IsCellDateFormatted(c) ? (object)c.DateCellValue : c.NumericCellValue)
                            : t == CellType.String ? c.StringCellValue
                            : t == CellType.Boolean ? (object)c.BooleanCellValue : null;
                    }
            }
        }
    }
}
