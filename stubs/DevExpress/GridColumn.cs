// Stand-in for DevExpress XtraGrid (not served here): grid columns, banded columns and bands.
// A column is shown when VisibleIndex >= 0 (Visible); a banded column also needs its band chain
// visible. Changes that alter the layout tell the view, which redraws its GridControl.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string DisplayFormat { get; set; }
    }

    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn
    {
        internal int visibleIndex = -1, sortIndex, groupIndex = -1;
        internal string filterText;
        ColumnSortOrder sortOrder;
        FixedStyle fix;

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public object Tag { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>Position among the shown columns; -1 hides. Setting it moves the others up, as the grid does.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; View?.MoveColumn(this, value); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? (View?.GetVisibleCount() ?? 0) : -1; }
        }

        public FixedStyle Fixed
        {
            get { return fix; }
            set { fix = value; View?.LayoutChanged(); }
        }

        /// <summary>Sorting by several columns keeps the order in which they were sorted.</summary>
        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; sortIndex = View?.NextSortIndex() ?? 0; View?.DataChanged(); }
        }

        internal void ResetSort() { sortOrder = ColumnSortOrder.None; }

        /// <summary>Groups the rows by this column; the stand-in shows groups as rows sorted by it.</summary>
        public void Group()
        {
            groupIndex = View?.NextSortIndex() ?? 0;
            View?.DataChanged();
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => list.FirstOrDefault(c => c.FieldName == fieldName);

        /// <summary>Adding a column already in the view changes nothing.</summary>
        public void Add(GridColumn column)
        {
            if (list.Contains(column)) return;
            list.Add(column);
            column.View = view;
            view.MoveColumn(column, column.visibleIndex);
        }

        public void Clear()
        {
            foreach (GridColumn c in list) c.View = null;
            list.Clear();
            view.LayoutChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Columns;

    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band the column was last added to.</summary>
        public GridBand OwnerBand { get; internal set; }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowPress { get; set; } = true;
    }

    /// <summary>A header over columns and/or child bands; hiding it hides what it holds.</summary>
    public class GridBand
    {
        bool visible = true;
        FixedStyle fix;
        internal GridBandCollection Collection;
        internal BandedGridView View;

        public GridBand()
        {
            Children = new GridBandCollection(null, this);
            Columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public GridBand ParentBand { get; internal set; }
        public GridBandCollection Children { get; }
        public GridBandColumnCollection Columns { get; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public StringAlignment ImageAlignment { get; set; }
        public bool Visible { get { return visible; } set { visible = value; View?.LayoutChanged(); } }
        public FixedStyle Fixed { get { return fix; } set { fix = value; View?.LayoutChanged(); } }
    }

    /// <summary>Top-level bands of a view or child bands of a band; adding a band moves it out of its old place.</summary>
    public class GridBandCollection : IEnumerable<GridBand>
    {
        readonly List<GridBand> list = new List<GridBand>();
        readonly BandedGridView view;
        readonly GridBand owner;
        internal GridBandCollection(BandedGridView view, GridBand owner) { this.view = view; this.owner = owner; }

        public int Count => list.Count;
        public GridBand this[int index] => list[index];

        public GridBand Add() { return Add(new GridBand()); }

        public GridBand Add(GridBand band)
        {
            band.Collection?.list.Remove(band);
            list.Add(band);
            band.Collection = this;
            band.ParentBand = owner;
            band.View = view ?? owner?.View;
            band.View?.LayoutChanged();
            return band;
        }

        public IEnumerator<GridBand> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Columns under a band; a column belongs to one band only, the last one it was added to.</summary>
    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        readonly List<BandedGridColumn> list = new List<BandedGridColumn>();
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }

        public int Count => list.Count;
        public BandedGridColumn this[int index] => list[index];

        public void Add(BandedGridColumn column)
        {
            column.OwnerBand?.Columns.list.Remove(column);
            list.Add(column);
            column.OwnerBand = band;
            band.View?.LayoutChanged();
        }

        public IEnumerator<BandedGridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Repository
{
    // Kept so the namespace exists for the callers' using; nothing here is called.
    public class RepositoryItemGridLookUpEdit : XtraEditors.Repository.RepositoryItem { }
}
