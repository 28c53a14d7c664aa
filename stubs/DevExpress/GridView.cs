// Stand-in for DevExpress XtraGrid (not served here): the views a GridControl shows (GridView,
// BandedGridView), their options, events, hit info and print infos. A view keeps the columns,
// sorting and filters; its GridControl draws it and reads the rows through it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public GridControl GridControl { get; set; }

        /// <summary>
        /// Empty in this stub, unlike DevExpress, where BeginInit holds back layout and data
        /// updates until the matching EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected virtual BaseViewPrintInfo CreatePrintInfoInstance(PrintInfoArgs args) { return new BaseViewPrintInfo(args); }
        internal BaseViewPrintInfo GetPrintInfo() { return CreatePrintInfoInstance(new PrintInfoArgs(this)); }

        internal bool IsShown => GridControl != null && GridControl.MainView == this;
        internal void LayoutChanged() { if (IsShown) GridControl.LayoutChanged(); }
        internal void DataChanged() { if (IsShown) GridControl.RefreshData(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }

    /// <summary>What the row indicator cell shows; the handler may change the text and colours.</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds)
        {
            RowHandle = rowHandle; Graphics = graphics; Bounds = bounds;
            Info.IsRowIndicator = true;
        }
        public int RowHandle { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public int RowHandle { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class DragObjectStartEventArgs : EventArgs
    {
        public DragObjectStartEventArgs(object dragObject) { DragObject = dragObject; }
        public object DragObject { get; }
        public bool Allow { get; set; } = true;
    }

    /// <summary>Where a dragged header landed: Index is its new position, -1 outside the headers.</summary>
    public class PositionInfo
    {
        public PositionInfo(int index) { Index = index; }
        public int Index { get; }
    }

    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object dragObject, PositionInfo dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public PositionInfo DropInfo { get; }
    }

    public class GridView : BaseView
    {
        int sortCounter;
        internal string filterExpression;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public int IndicatorWidth { get; set; } = -1;
        public ScrollVisibility HorzScrollVisibility { get; set; }

        public event MouseEventHandler MouseUp;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        /// <summary>Detail (master-detail) rows are not shown by the stand-in, so this is never raised.</summary>
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event EventHandler<DragObjectStartEventArgs> DragObjectStart;
        public event EventHandler<DragObjectDropEventArgs> DragObjectDrop;

        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal bool HasIndicatorDraw => CustomDrawRowIndicator != null;
        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) { CustomDrawRowIndicator?.Invoke(this, e); }
        internal void RaiseDragObjectStart(DragObjectStartEventArgs e) { DragObjectStart?.Invoke(this, e); }
        internal void RaiseDragObjectDrop(DragObjectDropEventArgs e) { DragObjectDrop?.Invoke(this, e); }

        /// <summary>No detail views exist in the stand-in.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }

        /// <summary>Sizes the shown columns to their content and keeps those widths.</summary>
        public void BestFitColumns() { if (IsShown) GridControl.BestFit(); }

        /// <summary>
        /// Only Column and InColumnPanel are filled in this stub, unlike DevExpress, whose hit info
        /// also reports the row handle, the kind of element hit and whether the point is in a row
        /// or cell; a point over a row here gives a null Column.
        /// </summary>
        public GridHitInfo CalcHitInfo(int x, int y) { GridHitInfo h = new GridHitInfo(); FillHitInfo(h, x, y); return h; }

        internal void FillHitInfo(GridHitInfo h, int x, int y)
        {
            h.Column = IsShown ? GridControl.HeaderColumnAt(x, y) : null;
            h.InColumnPanel = h.Column != null && OptionsView.ShowColumnHeaders;
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in Columns) c.ResetSort();
            DataChanged();
        }

        public void ClearGrouping()
        {
            foreach (GridColumn c in Columns) c.groupIndex = -1;
            DataChanged();
        }

        public void ClearColumnsFilter()
        {
            foreach (GridColumn c in Columns) c.filterText = null;
            filterExpression = null;
            DataChanged();
        }

        /// <summary>Asks for a text; rows whose value in the column contains it stay (empty clears).</summary>
        public void ShowFilterPopup(GridColumn column)
        {
            string text = Prompt(column.Caption, column.filterText);
            if (text == null) return;
            column.filterText = text;
            DataChanged();
        }

        /// <summary>Asks for a filter expression over the fields, e.g. [xssl] > 10 AND [khdm] LIKE 'A%'.</summary>
        public void ShowFilterEditor(GridColumn column)
        {
            string text = Prompt("过滤", filterExpression);
            if (text == null) return;
            filterExpression = text;
            DataChanged();
        }

        static string Prompt(string title, string text)
        {
            using (Form f = new Form { Text = title, ClientSize = new Size(360, 56), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                TextBox tb = new TextBox { Text = text ?? "", Dock = DockStyle.Top };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(tb);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog() == DialogResult.OK ? tb.Text : null;
            }
        }

        protected override BaseViewPrintInfo CreatePrintInfoInstance(PrintInfoArgs args) { return new GridViewPrintInfo(args); }

        internal int NextSortIndex() { return ++sortCounter; }
        internal int GetVisibleCount() { return Columns.Count(c => c.visibleIndex >= 0); }

        /// <summary>Puts the column at index among the shown columns (-1 hides it) and renumbers them 0..n-1.</summary>
        internal void MoveColumn(GridColumn column, int index)
        {
            List<GridColumn> shown = Columns.Where(c => c != column && c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ToList();
            if (index >= 0 && Columns.Contains(column)) shown.Insert(Math.Min(index, shown.Count), column);
            for (int i = 0; i < shown.Count; i++) shown[i].visibleIndex = i;
            LayoutChanged();
        }

        internal virtual bool IsColumnShown(GridColumn c) { return true; }
        internal virtual FixedStyle FixedOf(GridColumn c) { return c.Fixed; }
        internal virtual string HeaderText(GridColumn c) { return c.Caption; }

        /// <summary>The shown columns in screen order: fixed left, then the others, then fixed right.</summary>
        internal List<GridColumn> GetVisibleColumns()
        {
            return Columns.Where(c => c.visibleIndex >= 0 && IsColumnShown(c))
                .OrderBy(c => FixedOf(c) == FixedStyle.Left ? 0 : FixedOf(c) == FixedStyle.Right ? 2 : 1)
                .ThenBy(c => c.visibleIndex).ToList();
        }

        /// <summary>Sorts and filters the rows: grouped columns first, then sorted ones, each in the order set.</summary>
        internal void Apply(DataView dv, string baseFilter)
        {
            DataColumnCollection fields = dv.Table.Columns;
            string sort = string.Join(", ", Columns.Where(c => c.groupIndex >= 0 && fields.Contains(c.FieldName)).OrderBy(c => c.groupIndex)
                .Select(c => Field(c.FieldName) + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""))
                .Concat(Columns.Where(c => c.groupIndex < 0 && c.SortOrder != ColumnSortOrder.None && fields.Contains(c.FieldName)).OrderBy(c => c.sortIndex)
                .Select(c => Field(c.FieldName) + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""))));
            if (dv.Sort != sort) dv.Sort = sort;
            List<string> parts = Columns.Where(c => !string.IsNullOrEmpty(c.filterText) && fields.Contains(c.FieldName))
                .Select(c => "Convert(" + Field(c.FieldName) + ", 'System.String') LIKE '%" + LikeText(c.filterText) + "%'").ToList();
            parts.Add(filterExpression);
            parts.Add(baseFilter);
            try
            {
                // Setting the same filter again would make the grid reload every row.
                string filter = string.Join(" AND ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => "(" + p + ")"));
                if (dv.RowFilter != filter) dv.RowFilter = filter;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException)
            {
                MessageBox.Show(ex.Message);
                filterExpression = null;
                Apply(dv, baseFilter);
            }
        }

        static string Field(string name) { return "[" + name.Replace("\\", "\\\\").Replace("]", "\\]") + "]"; }

        static string LikeText(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text)
                sb.Append("[]*%".IndexOf(ch) >= 0 ? "[" + ch + "]" : ch == '\'' ? "''" : ch.ToString());
            return sb.ToString();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Columns;

    public class GridHitInfo
    {
        public GridColumn Column { get; internal set; }
        public bool InColumnPanel { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>A grid view whose column headers sit under (nested) bands; on screen the band captions head the columns.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }

        public GridBandCollection Bands { get; }

        /// <summary>
        /// Band and InBandPanel come from the column's owning band in this stub, so a hit on any
        /// banded column header sets InBandPanel, unlike DevExpress, where InBandPanel is set only
        /// for a point inside the band header panel.
        /// </summary>
        public new BandedGridHitInfo CalcHitInfo(int x, int y)
        {
            BandedGridHitInfo h = new BandedGridHitInfo();
            FillHitInfo(h, x, y);
            h.Band = (h.Column as BandedGridColumn)?.OwnerBand;
            h.InBandPanel = h.Band != null;
            return h;
        }

        protected override BaseViewPrintInfo CreatePrintInfoInstance(PrintInfoArgs args) { return new BandedGridViewPrintInfo(args); }

        /// <summary>The column's bands, top band first.</summary>
        internal static List<GridBand> BandChain(GridColumn c)
        {
            List<GridBand> chain = new List<GridBand>();
            for (GridBand b = (c as BandedGridColumn)?.OwnerBand; b != null; b = b.ParentBand) chain.Insert(0, b);
            return chain;
        }

        internal override bool IsColumnShown(GridColumn c)
        {
            List<GridBand> chain = BandChain(c);
            return chain.Count > 0 && chain.All(b => b.Visible);
        }

        internal override FixedStyle FixedOf(GridColumn c)
        {
            return c.Fixed != FixedStyle.None ? c.Fixed : BandChain(c).Select(b => b.Fixed).FirstOrDefault(f => f != FixedStyle.None);
        }

        internal override string HeaderText(GridColumn c)
        {
            List<string> lines = BandChain(c).Select(b => b.Caption ?? "").ToList();
            if ((OptionsView.ShowColumnHeaders || lines.Count == 0) && lines.LastOrDefault() != c.Caption) lines.Add(c.Caption);
            return string.Join("\n", lines);
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public class BandedGridHitInfo : GridHitInfo
    {
        public GridBand Band { get; internal set; }
        public bool InBandPanel { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Printing
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;

    public class PrintInfoArgs
    {
        public PrintInfoArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }

    /// <summary>
    /// Lays out a view for output. The stand-in does not draw on the graphics: PrintHeader collects
    /// the header rows (band rows, then the column caption row) that the Excel export writes.
    /// </summary>
    public class BaseViewPrintInfo
    {
        internal readonly List<string[]> HeaderRows = new List<string[]>();
        public BaseViewPrintInfo(PrintInfoArgs args) { Args = args; }
        public PrintInfoArgs Args { get; }
        /// <summary>
        /// Draws nothing in this stub, unlike DevExpress, where the print info puts header bricks
        /// on the given graphics.
        /// </summary>
        public virtual void PrintHeader(IBrickGraphics graph) { }
    }

    public class GridViewPrintInfo : BaseViewPrintInfo
    {
        public GridViewPrintInfo(PrintInfoArgs args) : base(args) { }
        public GridView View => (GridView)Args.View;

        /// <summary>The column caption row, when OptionsPrint.PrintHeader is on.</summary>
        public override void PrintHeader(IBrickGraphics graph)
        {
            if (View.OptionsPrint.PrintHeader) HeaderRows.Add(View.GetVisibleColumns().Select(c => c.Caption ?? "").ToArray());
        }
    }

    public class BandedGridViewPrintInfo : GridViewPrintInfo
    {
        public BandedGridViewPrintInfo(PrintInfoArgs args) : base(args) { }

        public override void PrintHeader(IBrickGraphics graph)
        {
            PrintBandHeader(graph);
            base.PrintHeader(graph);
        }

        /// <summary>One row per band level; a column whose band chain is shorter is blank below it.</summary>
        protected virtual void PrintBandHeader(IBrickGraphics graph)
        {
            List<List<GridBand>> chains = View.GetVisibleColumns().Select(BandedGridView.BandChain).ToList();
            int depth = chains.Select(ch => ch.Count).DefaultIfEmpty(0).Max();
            for (int k = 0; k < depth; k++)
                HeaderRows.Add(chains.Select(ch => k < ch.Count ? ch[k].Caption ?? "" : "").ToArray());
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // Kept so the namespace exists for the callers' using; nothing here is called.
    public class LayoutView : Grid.GridView { }
}
