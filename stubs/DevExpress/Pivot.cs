// Stand-in for DevExpress XtraPivotGrid (not served here): the pivot grid's fields, areas, options
// and event arguments, with only the members this project calls. The control and the computing of
// the cells are in PivotGridControl.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Sum, Count, Average, Min, Max, Custom }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotTotalsVisibility { AutomaticTotals, None }
    /// <summary>What a row or column of the result stands for: one value, a group's total or the grand total.</summary>
    public enum PivotGridValueType { Value, Total, GrandTotal }

    /// <summary>One column of the data source placed in an area: rows, columns, data (summed) or filter (not shown).</summary>
    public class PivotGridField
    {
        internal PivotGridControl Owner;
        internal PivotArea area;
        internal int areaIndex = -1;
        internal bool visible = true;
        PivotSummaryType summaryType;
        internal PivotSortOrder sortOrder;
        internal PivotTotalsVisibility totalsVisibility;

        public PivotGridField() { SortBySummaryInfo = new PivotGridFieldSortBySummaryInfo(this); }
        public PivotGridField(string fieldName, PivotArea area) : this() { FieldName = fieldName; this.area = area; }

        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Width { get; set; } = 100;
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotGridFieldSortBySummaryInfo SortBySummaryInfo { get; }

        /// <summary>A new area puts the field last in it.</summary>
        public PivotArea Area { get => area; set { if (area == value) return; area = value; areaIndex = -1; Changed(); } }
        /// <summary>Position among the visible fields of the area; setting it moves the others along.</summary>
        public int AreaIndex
        {
            get => areaIndex;
            set
            {
                if (Owner == null) { areaIndex = value; return; }
                List<PivotGridField> list = Owner.Fields.InArea(area);
                list.Remove(this);
                list.Insert(Math.Max(0, Math.Min(value, list.Count)), this);
                for (int i = 0; i < list.Count; i++) list[i].areaIndex = i;
                Changed();
            }
        }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public PivotSummaryType SummaryType { get => summaryType; set { summaryType = value; Changed(); } }
        public PivotSortOrder SortOrder { get => sortOrder; set { sortOrder = value; Changed(); } }
        /// <summary>AutomaticTotals: a row field that is not the innermost one gets a total row after each of its groups.</summary>
        public PivotTotalsVisibility TotalsVisibility { get => totalsVisibility; set { totalsVisibility = value; Changed(); } }

        internal string HeaderText => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        internal void Changed() { if (Owner != null) { Owner.Fields.Renumber(); Owner.LayoutChanged(); } }
        public override string ToString() => HeaderText;
    }

    public class PivotGridFieldOptions
    {
        public DefaultBoolean AllowFilter { get; set; }
    }

    /// <summary>Sorts a field's values by the total of a data field instead of by the values themselves.</summary>
    public class PivotGridFieldSortBySummaryInfo
    {
        readonly PivotGridField owner;
        PivotGridField field;
        internal PivotGridFieldSortBySummaryInfo(PivotGridField owner) { this.owner = owner; }
        public PivotGridField Field { get => field; set { field = value; owner.Changed(); } }
    }

    public class PivotGridFieldCollection : IEnumerable<PivotGridField>
    {
        readonly PivotGridControl owner;
        internal readonly List<PivotGridField> List = new List<PivotGridField>();
        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }

        public int Count => List.Count;
        public PivotGridField this[int index] => List[index];
        /// <summary>The field with this FieldName (else this Name), or null.</summary>
        public PivotGridField this[string fieldName] =>
            List.FirstOrDefault(f => f.FieldName == fieldName) ?? List.FirstOrDefault(f => f.Name == fieldName);

        public PivotGridField Add(PivotGridField field) { AddRange(new[] { field }); return field; }
        public PivotGridField Add(string fieldName, PivotArea area) => Add(new PivotGridField(fieldName, area));
        public void AddRange(PivotGridField[] fields)
        {
            foreach (PivotGridField f in fields) { f.Owner = owner; List.Add(f); }
            Renumber();
            owner.LayoutChanged();
        }
        public void Remove(PivotGridField field)
        {
            if (field == null || !List.Remove(field)) return;
            field.Owner = null;
            Renumber();
            owner.LayoutChanged();
        }
        public void Clear() { foreach (PivotGridField f in List) f.Owner = null; List.Clear(); owner.LayoutChanged(); }
        public int GetVisibleFieldCount(PivotArea area) => InArea(area).Count;

        /// <summary>The visible fields of an area in AreaIndex order (unplaced ones last, then by collection order).</summary>
        internal List<PivotGridField> InArea(PivotArea area) =>
            List.Where(f => f.visible && f.area == area).OrderBy(f => f.areaIndex < 0 ? int.MaxValue : f.areaIndex).ToList();
        internal void Renumber()
        {
            foreach (PivotArea a in Enum.GetValues(typeof(PivotArea)))
            {
                List<PivotGridField> l = InArea(a);
                for (int i = 0; i < l.Count; i++) l[i].areaIndex = i;
            }
        }
        public IEnumerator<PivotGridField> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class PivotGridGroup
    {
        public string Caption { get; set; }
        public string Hierarchy { get; set; }
    }

    public class PivotGridGroupCollection : List<PivotGridGroup> { }

    public class PivotGridOptionsView
    {
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
    }

    public class PivotGridOptionsMenu
    {
        public bool EnableHeaderAreaMenu { get; set; } = true;
        public bool EnableFieldValueMenu { get; set; } = true;
        public bool EnableHeaderMenu { get; set; } = true;
    }

    public class PivotGridOptionsPrint
    {
        public bool MergeColumnFieldValues { get; set; } = true;
        public bool MergeRowFieldValues { get; set; } = true;
    }

    /// <summary>One computed cell: its data field, value, and the row and column it belongs to.</summary>
    public class PivotCellBaseEventArgs : EventArgs
    {
        readonly PivotResult result;
        readonly PivotHeader row, column;

        internal PivotCellBaseEventArgs(PivotResult result, int columnIndex, int rowIndex)
        {
            this.result = result;
            ColumnIndex = columnIndex;
            RowIndex = rowIndex;
            row = result.Rows[rowIndex];
            column = result.Columns[columnIndex];
        }

        public int ColumnIndex { get; }
        public int RowIndex { get; }
        public PivotGridField DataField => column.DataField;
        public object Value => result.GetValue(row, column, column.DataField);
        public PivotGridField[] GetRowFields() => (PivotGridField[])result.RowFields.Clone();
        public PivotGridField[] GetColumnFields() => (PivotGridField[])result.ColumnFields.Clone();

        /// <summary>The cell's value of a row or column field; null for a field it is a total over.</summary>
        public object GetFieldValue(PivotGridField field)
        {
            int i = Array.IndexOf(result.RowFields, field);
            if (i >= 0) return i < row.Values.Length ? row.Values[i] : null;
            i = Array.IndexOf(result.ColumnFields, field);
            return i >= 0 && i < column.Values.Length ? column.Values[i] : null;
        }
        /// <summary>The same row and column summed for another data field.</summary>
        public object GetCellValue(PivotGridField dataField) => result.GetValue(row, column, dataField);
        /// <summary>The total of a data field over the cell's whole row.</summary>
        public object GetRowGrandTotal(PivotGridField dataField) => result.GetValue(row, PivotHeader.Grand, dataField);
    }

    public class PivotCellEventArgs : PivotCellBaseEventArgs
    {
        internal PivotCellEventArgs(PivotResult result, int columnIndex, int rowIndex) : base(result, columnIndex, rowIndex) { }
    }

    public class PivotCellDisplayTextEventArgs : PivotCellEventArgs
    {
        internal PivotCellDisplayTextEventArgs(PivotResult result, int columnIndex, int rowIndex, string text)
            : base(result, columnIndex, rowIndex) { DisplayText = text; }
        public string DisplayText { get; set; }
    }

    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        internal PivotFieldDisplayTextEventArgs(PivotGridField field, object value, PivotGridValueType type, bool isColumn, string text)
        {
            Field = field; Value = value; ValueType = type; IsColumn = isColumn; DisplayText = text;
        }
        public PivotGridField Field { get; }
        public object Value { get; }
        public PivotGridValueType ValueType { get; }
        /// <summary>True for a column's value, false for a row's.</summary>
        public bool IsColumn { get; }
        public string DisplayText { get; set; }
    }

    /// <summary>Raised for a data field whose SummaryType is Custom; CustomValue starts as the sum.</summary>
    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        internal PivotGridCustomSummaryEventArgs(PivotGridField dataField, object value) { DataField = dataField; CustomValue = value; }
        public PivotGridField DataField { get; }
        public string FieldName => DataField.FieldName;
        public object CustomValue { get; set; }
    }

    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);
    public delegate void PivotFieldDisplayTextEventHandler(object sender, PivotFieldDisplayTextEventArgs e);
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);
}
