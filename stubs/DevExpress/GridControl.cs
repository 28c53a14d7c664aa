// Stand-in for DevExpress XtraGrid (not served here): GridControl, a real control. It hosts a
// DataGridView that shows the main view's visible columns (captions, widths, fixed columns,
// display formats, row indicator drawing) over the DataSource rows (DataTable, DataView or IList),
// sorted and filtered as the view says, with a footer line for the column summaries. ExportToXlsx
// and ExportToXls write the same columns and rows to a real workbook through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            BackgroundColor = SystemColors.Window
        };
        readonly Label footer = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        object dataSource;
        BaseView mainView;
        IList list;
        string baseFilter;
        int initCount;
        bool building, layoutPending;
        DataGridViewColumn dragColumn;
        int dragIndex;
        bool dragDone;

        public GridControl()
        {
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellPainting += Grid_CellPainting;
            grid.MouseDown += Grid_MouseDown;
            grid.MouseUp += Grid_MouseUp;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.ColumnWidthChanged += (s, e) => { if (!building && e.Column.Tag is GridColumn c) c.Width = e.Column.Width; };
            Controls.Add(grid);
            Controls.Add(footer);
            Size = new Size(400, 200);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshLayout(true); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                RefreshLayout(true);
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        /// <summary>
        /// This stub never reads LevelTree, so no detail views are shown, unlike DevExpress, where
        /// level nodes link relations to detail views under master rows.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        /// <summary>
        /// A bare Control that is never added or shown in this stub, unlike DevExpress's record
        /// navigator.
        /// </summary>
        public Control EmbeddedNavigator { get; } = new Control();
        public bool FormsUseDefaultLookAndFeel { get; set; }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount == 0) RefreshLayout(true); }

        /// <summary>Controls added by callers (a loading label) go on top of the rows.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != grid && e.Control != footer) e.Control.BringToFront();
        }

        /// <summary>
        /// Column and band changes are gathered and laid out once, when the caller is done (or
        /// before anything reads the layout): re-creating the columns over many rows is slow.
        /// </summary>
        internal void LayoutChanged()
        {
            if (layoutPending) return;
            layoutPending = true;
            if (IsHandleCreated) BeginInvoke((Action)FlushLayout);
        }

        void FlushLayout() { if (layoutPending && !IsDisposed) RefreshLayout(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FlushLayout();
        }

        /// <summary>Rebuilds the shown columns from the main view; rebind also binds the rows again.</summary>
        internal void RefreshLayout(bool rebind = false)
        {
            if (initCount > 0) return;
            layoutPending = false;
            if (grid.Parent != this)
            {
                Controls.Add(footer);
                Controls.Add(grid);
                grid.BringToFront();
            }
            building = true;
            GridView view = mainView as GridView;
            if (rebind || view == null || list == null)
            {
                grid.DataSource = null;
                list = null;
            }
            grid.Columns.Clear();
            if (view != null)
            {
                // Banded views always show the header row in this stub because band captions are
                // stacked into each column's header text; DevExpress draws bands in their own
                // panel.
                grid.ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders || view is BandedGridView;
                grid.ReadOnly = !view.OptionsBehavior.Editable;
                grid.AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving || view is BandedGridView;
                grid.AllowUserToResizeColumns = view.OptionsCustomization.AllowColumnResizing;
                grid.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.ScrollBars = view.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
                if (view.IndicatorWidth > 0) grid.RowHeadersWidth = view.IndicatorWidth;
                foreach (GridColumn c in view.GetVisibleColumns())
                {
                    RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
                    DataGridViewColumn dc = check != null
                        ? new DataGridViewCheckBoxColumn { TrueValue = check.ValueChecked, FalseValue = check.ValueUnchecked }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.DataPropertyName = c.FieldName;
                    dc.HeaderText = view.HeaderText(c);
                    dc.Width = Math.Max(c.Width, 20);
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                    grid.Columns.Add(dc);
                    if (view.FixedOf(c) == FixedStyle.Left)
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dc.Frozen = true;
                    }
                }
                // Band captions stack above the column caption, one line each.
                int lines = grid.Columns.Cast<DataGridViewColumn>().Select(dc => dc.HeaderText.Split('\n').Length).DefaultIfEmpty(1).Max();
                grid.ColumnHeadersHeight = lines * (grid.Font.Height + 3) + 6;
                if (list == null)
                {
                    object src = dataSource is IListSource ls ? ls.GetList() : dataSource;
                    DataView dv = src as DataView;
                    baseFilter = dv?.RowFilter;
                    list = dv != null ? new DataView(dv.Table) : src as IList;
                    grid.DataSource = list;
                }
            }
            building = false;
            RefreshData();
        }

        /// <summary>Applies the view's sorting and filters to the bound rows and updates the footer.</summary>
        internal void RefreshData()
        {
            FlushLayout();
            GridView view = mainView as GridView;
            if (view == null) { footer.Visible = false; return; }
            if (list is DataView dv) view.Apply(dv, baseFilter);
            foreach (DataGridViewColumn dc in grid.Columns)
            {
                ColumnSortOrder order = ((GridColumn)dc.Tag).SortOrder;
                dc.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
            // Summaries are joined into a single footer label as caption and value pairs, not
            // drawn under each column as DevExpress footer cells are.
            List<string> sums = view.GetVisibleColumns().Where(HasSummary)
                .Select(c => c.Caption + ": " + string.Format(string.IsNullOrEmpty(c.SummaryItem.DisplayFormat) ? "{0}" : c.SummaryItem.DisplayFormat, Summary(c))).ToList();
            footer.Text = string.Join("    ", sums);
            footer.Visible = view.OptionsView.ShowFooter && sums.Count > 0;
        }

        internal void BestFit()
        {
            FlushLayout();
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn dc in grid.Columns) ((GridColumn)dc.Tag).Width = dc.Width;
        }

        /// <summary>The column whose header is at x, y (control coordinates), or null.</summary>
        internal GridColumn HeaderColumnAt(int x, int y)
        {
            FlushLayout();
            DataGridView.HitTestInfo h = grid.HitTest(x, y);
            return h.Type == DataGridViewHitTestType.ColumnHeader && h.ColumnIndex >= 0 ? grid.Columns[h.ColumnIndex].Tag as GridColumn : null;
        }

        /// <summary>
        /// Custom summaries count as none in this stub, so nothing is computed or shown for them;
        /// DevExpress raises CustomSummaryCalculate for them.
        /// </summary>
        static bool HasSummary(GridColumn c) => c.SummaryItem.SummaryType != SummaryItemType.None && c.SummaryItem.SummaryType != SummaryItemType.Custom;

        /// <summary>The rows as shown (sorted and filtered) and how to read a field of a row.</summary>
        IList Rows(out PropertyDescriptorCollection props)
        {
            IList rows = list ?? new object[0];
            props = ListBindingHelper.GetListItemProperties(rows);
            return rows;
        }

        /// <summary>Sum, Min, Max or Average of the column's numeric values; Count counts the rows.</summary>
        object Summary(GridColumn c)
        {
            IList rows = Rows(out PropertyDescriptorCollection props);
            if (c.SummaryItem.SummaryType == SummaryItemType.Count) return rows.Count;
            List<decimal> nums = new List<decimal>();
            PropertyDescriptor pd = props.Find(c.FieldName ?? "", true);
            if (pd != null)
                foreach (object row in rows)
                {
                    object v = pd.GetValue(row);
                    TypeCode t = Convert.GetTypeCode(v);
                    if (t >= TypeCode.SByte && t <= TypeCode.Decimal) try { nums.Add(Convert.ToDecimal(v)); } catch (OverflowException) { }
                    else if (v is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal d)) nums.Add(d);
                }
            switch (c.SummaryItem.SummaryType)
            {
                case SummaryItemType.Min: return nums.Count > 0 ? nums.Min() : (object)null;
                case SummaryItemType.Max: return nums.Count > 0 ? nums.Max() : (object)null;
                case SummaryItemType.Average: return nums.Count > 0 ? nums.Average() : (object)null;
                default: return nums.Sum();
            }
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || e.Value == null || !(grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) || c.DisplayFormat.FormatType == FormatType.None) return;
            e.Value = c.DisplayFormat.GetDisplayText(e.Value);
            e.FormattingApplied = true;
        }

        /// <summary>Row indicator cells are drawn through the view's CustomDrawRowIndicator handlers.</summary>
        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView view = mainView as GridView;
            if (e.ColumnIndex != -1 || e.RowIndex < 0 || view == null || !view.HasIndicatorDraw) return;
            RowIndicatorCustomDrawEventArgs a = new RowIndicatorCustomDrawEventArgs(e.RowIndex, e.Graphics, e.CellBounds);
            view.RaiseCustomDrawRowIndicator(a);
            e.Handled = true;
            if (a.Handled) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
            Rectangle r = Rectangle.Inflate(e.CellBounds, -3, 0);
            if (!a.Info.Appearance.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(a.Info.Appearance.BackColor)) e.Graphics.FillRectangle(b, Rectangle.Inflate(e.CellBounds, -1, -1));
            HorzAlignment h = a.Appearance.TextOptions.HAlignment;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | (h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, a.Info.DisplayText ?? "", grid.Font, r, grid.RowHeadersDefaultCellStyle.ForeColor, flags);
        }

        bool HeaderMoved => dragColumn != null && dragColumn.DisplayIndex != dragIndex;

        void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            GridColumn c = HeaderColumnAt(e.X, e.Y);
            dragColumn = c == null ? null : grid.Columns.Cast<DataGridViewColumn>().First(dc => dc.Tag == c);
            dragIndex = dragColumn?.DisplayIndex ?? -1;
            dragDone = false;
        }

        /// <summary>
        /// Raised on the control and on the main view. A header the user dragged to a new place
        /// raises DragObjectStart/DragObjectDrop and the view takes the new column order.
        /// </summary>
        void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view != null && HeaderMoved && !dragDone)
            {
                dragDone = true;
                view.RaiseDragObjectStart(new DragObjectStartEventArgs(dragColumn.Tag));
                int i = 0;
                foreach (DataGridViewColumn dc in grid.Columns.Cast<DataGridViewColumn>().OrderBy(dc => dc.DisplayIndex))
                    ((GridColumn)dc.Tag).visibleIndex = i++;
                view.RaiseDragObjectDrop(new DragObjectDropEventArgs(dragColumn.Tag, new PositionInfo(dragColumn.DisplayIndex)));
            }
            OnMouseUp(e);
            view?.RaiseMouseUp(e);
        }

        /// <summary>A left click on a header sorts by that column (again: the other way), when the view allows sorting.</summary>
        void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view == null || e.Button != MouseButtons.Left || !view.OptionsCustomization.AllowSort || HeaderMoved) return;
            GridColumn c = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
            ColumnSortOrder order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Other columns' sorting is always cleared in this stub, while DevExpress keeps them
            // when Shift is held to sort by several columns.
            view.ClearSorting();
            c.SortOrder = order;
        }

        /// <summary>Writes the main view's header rows, rows and summary line to an .xlsx file.</summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            // Only SheetName and ShowGridLines are read from the options in this stub; other
            // export settings have no effect.
            Export(new XSSFWorkbook(), filePath, options?.SheetName, options?.ShowGridLines ?? true);
        }

        /// <summary>Writes the main view's header rows, rows and summary line to an .xls file.</summary>
        public void ExportToXls(string filePath)
        {
            Export(new HSSFWorkbook(), filePath, null, true);
        }

        void Export(IWorkbook book, string filePath, string sheetName, bool gridLines)
        {
            ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName));
            sheet.DisplayGridlines = gridLines;
            FlushLayout();
            GridView view = mainView as GridView;
            if (view != null)
            {
                List<GridColumn> cols = view.GetVisibleColumns();
                Views.Printing.BaseViewPrintInfo info = view.GetPrintInfo();
                info.PrintHeader(null);
                int r = 0;
                foreach (string[] header in info.HeaderRows)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int i = 0; i < header.Length; i++) row.CreateCell(i).SetCellValue(header[i]);
                }
                IList rows = Rows(out PropertyDescriptorCollection props);
                PropertyDescriptor[] pds = cols.Select(c => props.Find(c.FieldName ?? "", true)).ToArray();
                foreach (object item in rows)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int i = 0; i < cols.Count; i++) SetCell(row.CreateCell(i), pds[i]?.GetValue(item), cols[i]);
                }
                if (view.OptionsView.ShowFooter && cols.Any(HasSummary))
                {
                    IRow row = sheet.CreateRow(r);
                    for (int i = 0; i < cols.Count; i++)
                        if (HasSummary(cols[i])) SetCell(row.CreateCell(i), Summary(cols[i]), cols[i]);
                }
                for (int i = 0; i < cols.Count; i++) sheet.SetColumnWidth(i, Math.Min(255, Math.Max(cols[i].Width, 20) / 7 + 2) * 256);
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }

        /// <summary>Numbers stay numbers; other values are written as the column displays them.</summary>
        static void SetCell(ICell cell, object v, GridColumn c)
        {
            if (v == null || v == DBNull.Value) return;
            TypeCode t = Convert.GetTypeCode(v);
            if (t == TypeCode.Boolean) cell.SetCellValue((bool)v);
            else if (t >= TypeCode.SByte && t <= TypeCode.Decimal) cell.SetCellValue(Convert.ToDouble(v));
            else cell.SetCellValue(c.DisplayFormat.GetDisplayText(v));
        }
    }
}
