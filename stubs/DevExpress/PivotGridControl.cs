// Stand-in for DevExpress XtraPivotGrid (not served here): the pivot grid control. It computes its
// cells from DataSource and its fields (one row per distinct combination of the row fields' values,
// one column per combination of the column fields' values and data field, values summed or as each
// data field's SummaryType says, group totals and grand totals), shows them in a plain grid, and
// saves/restores the fields' areas, order and visibility as an XML layout file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The cells appear in a plain read-only DataGridView in virtual mode, with every
        /// combination listed. There are no header areas to drag fields between and no expanding or
        /// collapsing of field values, both of which DevExpress draws itself.
        /// </summary>
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, VirtualMode = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
            BackgroundColor = System.Drawing.Color.White
        };
        object dataSource;
        PivotResult result;
        bool dirty = true, refreshPosted;
        int updateCount;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Cells = new PivotGridCells(this);
            grid.CellValueNeeded += (s, e) => e.Value = CellText(e.ColumnIndex, e.RowIndex);
            grid.ContextMenuStrip = new ContextMenuStrip();
            grid.ContextMenuStrip.Opening += (s, e) => { FillFieldMenu(grid.ContextMenuStrip); e.Cancel = Fields.Count == 0; };
            Controls.Add(grid);
        }

        /// <summary>Right-click menu standing in for dragging field headers: each field, and the area to put it in.</summary>
        void FillFieldMenu(ContextMenuStrip menu)
        {
            string[] areaNames = { "行区域", "列区域", "筛选区域", "数据区域" };
            menu.Items.Clear();
            foreach (PivotGridField f in Fields)
            {
                var item = new ToolStripMenuItem(f.HeaderText);
                foreach (PivotArea a in Enum.GetValues(typeof(PivotArea)))
                {
                    PivotGridField field = f;
                    PivotArea area = a;
                    item.DropDownItems.Add(new ToolStripMenuItem(areaNames[(int)a], null, (s, e) => { field.Visible = true; field.Area = area; })
                        { Checked = f.Visible && f.Area == a });
                }
                menu.Items.Add(item);
            }
        }

        /// <summary>Controls the code adds (e.g. a "loading" label) show above the grid.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != grid) e.Control.BringToFront();
        }

        System.Drawing.Rectangle undockedBounds;

        /// <summary>Docking back to None returns the grid to its bounds from before it was docked, as
        /// WinForms does on Windows (Mono keeps the docked bounds, which then cover the screens' totals panel).</summary>
        public override DockStyle Dock
        {
            get => base.Dock;
            set
            {
                if (base.Dock == DockStyle.None && value != DockStyle.None) undockedBounds = Bounds;
                base.Dock = value;
                if (value == DockStyle.None && !undockedBounds.IsEmpty) Bounds = undockedBounds;
            }
        }

        public object DataSource { get => dataSource; set { dataSource = value; LayoutChanged(); } }
        public PivotGridFieldCollection Fields { get; }
        /// <summary>
        /// Groups are only stored here and nothing in this control reads them. In DevExpress a
        /// group ties its fields together so they move and expand as one.
        /// </summary>
        public PivotGridGroupCollection Groups { get; } = new PivotGridGroupCollection();
        public PivotGridCells Cells { get; }
        /// <summary>
        /// Of these options only the two grand-total flags are read, by Result and Compute. The
        /// header flags change nothing here, unlike DevExpress, where they hide the matching header
        /// areas.
        /// </summary>
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        /// <summary>
        /// The menu options and the print options on the next line are kept but never read in this
        /// stub; the right-click field menu opens whenever there is at least one field.
        /// </summary>
        public PivotGridOptionsMenu OptionsMenu { get; } = new PivotGridOptionsMenu();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;
        public event PivotFieldDisplayTextEventHandler FieldValueDisplayText;
        public event PivotGridCustomSummaryEventHandler CustomSummary;

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; LayoutChanged(); }
        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }
        public void RefreshData() { LayoutChanged(); }
        /// <summary>Nothing waits for initializing here: the cells are computed when first read.</summary>
        public void ForceInitialize() { }

        /// <summary>The cells as of the current data and fields, computed again after any change.</summary>
        internal PivotResult Result
        {
            get
            {
                if (dirty || result.RowGrandTotals != OptionsView.ShowRowGrandTotals || result.ColumnGrandTotals != OptionsView.ShowColumnGrandTotals)
                {
                    result = PivotResult.Compute(this);
                    dirty = false;
                }
                return result;
            }
        }

        /// <summary>Marks the cells out of date and redraws the grid once the current batch of changes is done.</summary>
        internal void LayoutChanged()
        {
            dirty = true;
            if (updateCount > 0 || refreshPosted || !IsHandleCreated) return;
            refreshPosted = true;
            BeginInvoke((MethodInvoker)RefreshView);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshView();
        }

        void RefreshView()
        {
            refreshPosted = false;
            PivotResult r = Result;
            grid.RowCount = 0;
            grid.Columns.Clear();
            foreach (PivotGridField f in r.RowFields) AddColumn(f.HeaderText, f.Width, false);
            foreach (PivotHeader c in r.Columns)
            {
                var parts = new List<string>();
                for (int i = 0; i < r.ColumnFields.Length; i++)
                    if (i < c.Values.Length || (c.Type == PivotGridValueType.GrandTotal && i == 0))
                        parts.Add(ValueText(r.ColumnFields, c, i, true));
                parts.Add(c.DataField.HeaderText);
                AddColumn(string.Join(" | ", parts), c.DataField.Width, true);
            }
            grid.RowCount = grid.Columns.Count > 0 ? r.Rows.Count : 0;
            grid.Invalidate();
        }

        void AddColumn(string header, int width, bool right)
        {
            var col = new DataGridViewTextBoxColumn { HeaderText = header, Width = Math.Max(width, 60), SortMode = DataGridViewColumnSortMode.NotSortable };
            if (right) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns.Add(col);
        }

        /// <summary>Grid text: the row fields' values first, then the data cells.</summary>
        string CellText(int gridColumn, int gridRow)
        {
            PivotResult r = Result;
            if (gridRow >= r.Rows.Count) return "";
            PivotHeader row = r.Rows[gridRow];
            if (gridColumn < r.RowFields.Length)
                return gridColumn < row.Values.Length || (row.Type == PivotGridValueType.GrandTotal && gridColumn == 0)
                    ? ValueText(r.RowFields, row, gridColumn, false) : "";
            int column = gridColumn - r.RowFields.Length;
            if (column >= r.Columns.Count) return "";
            var cell = new PivotCellDisplayTextEventArgs(r, column, gridRow, "");
            cell.DisplayText = cell.DataField.CellFormat.GetDisplayText(cell.Value);
            CustomCellDisplayText?.Invoke(this, cell);
            return cell.DisplayText;
        }

        /// <summary>Text of the value of fields[level] in a row or column: "Grand Total", "x Total" or the formatted value.</summary>
        string ValueText(PivotGridField[] fields, PivotHeader h, int level, bool isColumn)
        {
            PivotGridValueType type = h.Type == PivotGridValueType.GrandTotal ? h.Type
                : level == h.Values.Length - 1 ? h.Type : PivotGridValueType.Value;
            PivotGridField field = type == PivotGridValueType.GrandTotal ? null : fields[level];
            object value = field == null ? null : h.Values[level];
            string text = field == null ? "Grand Total" : field.ValueFormat.GetDisplayText(value);
            if (type == PivotGridValueType.Total) text += " Total";
            var e = new PivotFieldDisplayTextEventArgs(field, value, type, isColumn, text);
            FieldValueDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        internal object RaiseCustomSummary(PivotGridField dataField, object value)
        {
            var e = new PivotGridCustomSummaryEventArgs(dataField, value);
            CustomSummary?.Invoke(this, e);
            return e.CustomValue;
        }

        public void SaveLayoutToXml(string xmlFile) { SaveLayoutToXml(xmlFile, OptionsLayoutBase.FullLayout); }
        /// <summary>
        /// The options argument is ignored. Only each field's area, position, visibility, width,
        /// sort order and totals setting is written, whereas DevExpress writes the layout parts the
        /// options select.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { DevExpress.PivotGrid.PivotLayoutXml.Save(this, xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile) { RestoreLayoutFromXml(xmlFile, OptionsLayoutBase.FullLayout); }
        /// <summary>
        /// The options argument is ignored here as well. Only the field settings listed in
        /// PivotLayoutXml are read back, not the rest of a DevExpress layout.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { DevExpress.PivotGrid.PivotLayoutXml.Restore(this, xmlFile); }
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    /// <summary>The computed cells, read by Excel export: GetCellInfo(columnIndex, rowIndex).</summary>
    public class PivotGridCells
    {
        readonly PivotGridControl pivot;
        internal PivotGridCells(PivotGridControl pivot) { this.pivot = pivot; }
        public int RowCount => pivot.Result.Rows.Count;
        public int ColumnCount => pivot.Result.Columns.Count;
        /// <summary>The cell, or null outside the cells.</summary>
        public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex)
        {
            PivotResult r = pivot.Result;
            return columnIndex < 0 || rowIndex < 0 || columnIndex >= r.Columns.Count || rowIndex >= r.Rows.Count
                ? null : new PivotCellEventArgs(r, columnIndex, rowIndex);
        }
    }

    /// <summary>A row or column of the result: the values of its leading area fields (fewer for a
    /// group total, none for the grand total) and, for a column, its data field.</summary>
    internal class PivotHeader
    {
        public static readonly PivotHeader Grand = new PivotHeader(new object[0], PivotGridValueType.GrandTotal, null);
        public readonly object[] Values;
        public readonly PivotGridValueType Type;
        public readonly PivotGridField DataField;
        public PivotHeader(object[] values, PivotGridValueType type, PivotGridField dataField) { Values = values; Type = type; DataField = dataField; }
    }

    /// <summary>Running summary of one data field over the records of one row/column combination.</summary>
    internal class PivotAggregate
    {
        decimal sum;
        int count, numbers;
        object min, max;

        public void Add(object v)
        {
            if (v == null) return;
            count++;
            if (min == null || PivotResult.Compare(v, min) < 0) min = v;
            if (max == null || PivotResult.Compare(v, max) > 0) max = v;
            TypeCode t = Convert.GetTypeCode(v);
            if (t >= TypeCode.SByte && t <= TypeCode.Decimal) { sum += Convert.ToDecimal(v); numbers++; }
        }

        public object Value(PivotSummaryType type)
        {
            switch (type)
            {
                case PivotSummaryType.Count: return count;
                case PivotSummaryType.Average: return numbers > 0 ? (object)(sum / numbers) : null;
                case PivotSummaryType.Min: return min;
                case PivotSummaryType.Max: return max;
                default: return numbers > 0 ? (object)sum : null;
            }
        }
    }

    internal class PivotResult
    {
        public PivotGridField[] RowFields, ColumnFields, DataFields;
        public List<PivotHeader> Rows, Columns;
        public bool RowGrandTotals, ColumnGrandTotals;
        PivotGridControl pivot;
        // key: row values key + '\u0002' + column values key; one aggregate per data field
        readonly Dictionary<string, PivotAggregate[]> cells = new Dictionary<string, PivotAggregate[]>();

        public static PivotResult Compute(PivotGridControl pivot)
        {
            var r = new PivotResult { pivot = pivot };
            r.RowFields = pivot.Fields.InArea(PivotArea.RowArea).ToArray();
            r.ColumnFields = pivot.Fields.InArea(PivotArea.ColumnArea).ToArray();
            r.DataFields = pivot.Fields.InArea(PivotArea.DataArea).ToArray();
            r.RowGrandTotals = pivot.OptionsView.ShowRowGrandTotals;
            r.ColumnGrandTotals = pivot.OptionsView.ShowColumnGrandTotals;
            var rowKeys = new Dictionary<string, object[]>();
            var colKeys = new Dictionary<string, object[]>();
            // Only a DataTable or a DataView as DataSource gives data rows here. Any other source
            // leaves the result with no value rows or columns, whereas DevExpress reads any list
            // or binding source.
            DataTable table = pivot.DataSource is DataView view ? view.ToTable() : pivot.DataSource as DataTable;
            if (table != null)
            {
                int[] rowCols = ColumnIndexes(table, r.RowFields), colCols = ColumnIndexes(table, r.ColumnFields), dataCols = ColumnIndexes(table, r.DataFields);
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    object[] rv = Values(dr, rowCols), cv = Values(dr, colCols), dv = Values(dr, dataCols);
                    rowKeys[Key(rv, rv.Length)] = rv;
                    colKeys[Key(cv, cv.Length)] = cv;
                    for (int p = 0; p <= rv.Length; p++)
                        for (int q = 0; q <= cv.Length; q++)
                        {
                            string k = Key(rv, p) + "\u0002" + Key(cv, q);
                            if (!r.cells.TryGetValue(k, out PivotAggregate[] a))
                                r.cells[k] = a = r.DataFields.Select(f => new PivotAggregate()).ToArray();
                            for (int d = 0; d < dv.Length; d++) a[d].Add(dv[d]);
                        }
                }
            }
            r.Rows = r.Headers(rowKeys.Values, r.RowFields, true, r.RowGrandTotals);
            r.Columns = r.Headers(colKeys.Values, r.ColumnFields, false, r.ColumnGrandTotals)
                .SelectMany(h => r.DataFields.Select(d => new PivotHeader(h.Values, h.Type, d))).ToList();
            return r;
        }

        static int[] ColumnIndexes(DataTable table, PivotGridField[] fields) => fields.Select(f => table.Columns.IndexOf(f.FieldName)).ToArray();

        static object[] Values(DataRow dr, int[] cols) =>
            cols.Select(c => c < 0 || dr[c] == DBNull.Value ? null : dr[c]).ToArray();

        static string Key(object[] values, int count)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < count; i++) sb.Append(values[i] == null ? "\u0001" : values[i].ToString()).Append('\u0000');
            return sb.ToString();
        }

        public object GetValue(PivotHeader row, PivotHeader column, PivotGridField dataField)
        {
            int d = Array.IndexOf(DataFields, dataField);
            if (d < 0 || !cells.TryGetValue(Key(row.Values, row.Values.Length) + "\u0002" + Key(column.Values, column.Values.Length), out PivotAggregate[] a))
                return null;
            // The CustomSummary handler gets only the sum as its starting value, and it is raised
            // again each time the cell is read. DevExpress's event arguments also give the cell's
            // underlying records through a drill-down data source.
            if (dataField.SummaryType == PivotSummaryType.Custom) return pivot.RaiseCustomSummary(dataField, a[d].Value(PivotSummaryType.Sum));
            return a[d].Value(dataField.SummaryType);
        }

        /// <summary>Sorted rows (or columns): each distinct combination, a total after each group of a
        /// field with AutomaticTotals that has more than one entry, and the grand total last.</summary>
        List<PivotHeader> Headers(IEnumerable<object[]> keys, PivotGridField[] fields, bool isRow, bool grandTotal)
        {
            var list = new List<PivotHeader>();
            int n = fields.Length;
            if (n == 0) { list.Add(PivotHeader.Grand); return list; }
            List<object[]> sorted = keys.ToList();
            sorted.Sort((a, b) => CompareKeys(a, b, fields, isRow));
            var start = new int[n];
            for (int k = 0; k < sorted.Count; k++)
            {
                object[] v = sorted[k];
                for (int i = 0; i < n; i++) if (k == 0 || !SamePrefix(v, sorted[k - 1], i + 1)) start[i] = k;
                list.Add(new PivotHeader(v, PivotGridValueType.Value, null));
                for (int i = n - 2; i >= 0; i--)
                    if ((k + 1 == sorted.Count || !SamePrefix(v, sorted[k + 1], i + 1))
                        && fields[i].TotalsVisibility != PivotTotalsVisibility.None && !SamePrefix(sorted[start[i]], v, i + 2))
                        list.Add(new PivotHeader(v.Take(i + 1).ToArray(), PivotGridValueType.Total, null));
            }
            if (grandTotal) list.Add(PivotHeader.Grand);
            return list;
        }

        static bool SamePrefix(object[] a, object[] b, int count)
        {
            for (int i = 0; i < count; i++) if (Compare(a[i], b[i]) != 0) return false;
            return true;
        }

        /// <summary>Level by level: by the group's total of SortBySummaryInfo.Field if set, else by value; SortOrder per field.</summary>
        int CompareKeys(object[] a, object[] b, PivotGridField[] fields, bool isRow)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                int c = 0;
                PivotGridField sumField = fields[i].SortBySummaryInfo.Field;
                if (sumField != null && DataFields.Contains(sumField))
                {
                    var ga = new PivotHeader(a.Take(i + 1).ToArray(), PivotGridValueType.Total, null);
                    var gb = new PivotHeader(b.Take(i + 1).ToArray(), PivotGridValueType.Total, null);
                    c = isRow ? Compare(GetValue(ga, PivotHeader.Grand, sumField), GetValue(gb, PivotHeader.Grand, sumField))
                              : Compare(GetValue(PivotHeader.Grand, ga, sumField), GetValue(PivotHeader.Grand, gb, sumField));
                }
                if (c == 0) c = Compare(a[i], b[i]);
                if (c != 0) return fields[i].SortOrder == PivotSortOrder.Descending ? -c : c;
            }
            return 0;
        }

        /// <summary>Null first; same types by their own order; numbers as numbers; else by text.</summary>
        internal static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            TypeCode ta = Convert.GetTypeCode(a), tb = Convert.GetTypeCode(b);
            if (ta >= TypeCode.SByte && ta <= TypeCode.Decimal && tb >= TypeCode.SByte && tb <= TypeCode.Decimal)
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }
    }
}

namespace DevExpress.PivotGrid
{
    /// <summary>The layout file: root XtraSerializer, one property element per field in collection
    /// order with its FieldName, Name, Area, AreaIndex, Visible, Width, SortOrder and TotalsVisibility.</summary>
    internal static class PivotLayoutXml
    {
        public static void Save(PivotGridControl pivot, string file)
        {
            var root = new XElement("XtraSerializer", new XAttribute("version", "1.0"), new XAttribute("application", "PivotGrid"));
            foreach (PivotGridField f in pivot.Fields)
                root.Add(new XElement("property", new XAttribute("name", "Field"),
                    new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("Name", f.Name ?? ""),
                    new XAttribute("Area", f.Area), new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible),
                    new XAttribute("Width", f.Width), new XAttribute("SortOrder", f.SortOrder), new XAttribute("TotalsVisibility", f.TotalsVisibility)));
            root.Save(file);
        }

        /// <summary>Fields found by FieldName and Name get the saved settings and come first, in the
        /// saved order; fields the file does not name keep theirs.</summary>
        public static void Restore(PivotGridControl pivot, string file)
        {
            var order = new List<PivotGridField>();
            pivot.BeginUpdate();
            try
            {
                foreach (XElement p in XElement.Load(file).Elements("property"))
                {
                    PivotGridField f = pivot.Fields.FirstOrDefault(x => x.FieldName == (string)p.Attribute("FieldName") && x.Name == (string)p.Attribute("Name"));
                    if (f == null || order.Contains(f)) continue;
                    f.area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)p.Attribute("Area"));
                    f.areaIndex = (int)p.Attribute("AreaIndex");
                    f.visible = (bool)p.Attribute("Visible");
                    f.Width = (int)p.Attribute("Width");
                    f.sortOrder = (PivotSortOrder)Enum.Parse(typeof(PivotSortOrder), (string)p.Attribute("SortOrder"));
                    f.totalsVisibility = (PivotTotalsVisibility)Enum.Parse(typeof(PivotTotalsVisibility), (string)p.Attribute("TotalsVisibility"));
                    order.Add(f);
                }
                List<PivotGridField> rest = pivot.Fields.Where(f => !order.Contains(f)).ToList();
                pivot.Fields.List.Clear();
                pivot.Fields.List.AddRange(order.Concat(rest));
                pivot.Fields.Renumber();
            }
            finally { pivot.EndUpdate(); }
        }
    }
}
