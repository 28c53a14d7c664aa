/*
 * Builds a read-only DevExpress grid over a DataTable, with one column for each PrintFld
 * descriptor. CreateGrid runs three steps in a fixed order. InitGridControl installs a fresh
 * GridView, BuildColumns adds columns sorted by AreaIndex, and BindData assigns the table. Columns
 * must come after the view exists, because CreateCol dereferences gridView and reads its column
 * count. The first constructor creates its own GridControl; the second fills one supplied by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DevExpress.XtraPivotGrid;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using AlsaRix.Data.Interface;
using System.Data.SqlClient;
namespace iPosReportPivotGrid.Common
{
    public class CreateGridHelper
    {
        protected GridControl gridControl = null;
        /// <summary>
        /// Null until InitGridControl runs, so BuildColumns and CreateCol only work after it.
        /// </summary>
        protected GridView gridView = null;
        private DataTable dtSource = null;
        private List<PrintFld> fields = null;

        /// <summary>
        /// sTableName is accepted but not stored or read.
        /// </summary>
        public CreateGridHelper(List<PrintFld> fields,DataTable dtSource,string sTableName)        
        {
            gridControl = new GridControl();
            this.fields = fields;
            this.dtSource = dtSource;
        }

        /// <summary>
        /// The supplied control's existing MainView is disposed and replaced when CreateGrid runs.
        /// </summary>
        public CreateGridHelper(GridControl gridControl, List<PrintFld> fields, DataTable dtSource)
        {
            this.gridControl = gridControl;
            this.fields = fields;
            this.dtSource = dtSource;
        }

        /// <summary>生成Grid</summary>
        public GridControl CreateGrid()
        {
            InitGridControl();
            BuildColumns();
            BindData();
            return gridControl;
        }

        /// <summary>
        /// When the table is null, DataSource is left as it was, so a reused control keeps whatever
        /// source it already had.
        /// </summary>
        private void BindData() 
        {
            if (dtSource != null)
            {
                gridControl.DataSource = dtSource;
            }
        }

        private void InitGridControl() 
        {
            gridView = new GridView();
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.RowAutoHeight = false;
            gridView.OptionsView.AllowCellMerge = false;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            // Resizing is switched on again a few lines below, and that later assignment is the
            // one in effect.
            gridView.OptionsCustomization.AllowColumnResizing = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowSort = true;//允许排序
            gridView.OptionsCustomization.AllowFilter = true;
            gridView.OptionsCustomization.AllowColumnResizing = true;
            gridView.OptionsMenu.EnableColumnMenu = true;
            gridView.OptionsPrint.AutoWidth = false;
            // Widens the indicator column so the row numbers drawn by
            // gridView_CustomDrawRowIndicator fit.
            gridView.IndicatorWidth = 80;
            // The old view is disposed before the swap, so that view must not be used after
            // CreateGrid.
            if (gridControl.MainView != null)
            {
                gridControl.MainView.Dispose();
            }
            gridControl.MainView = gridView;
            // The handler is protected virtual, so a subclass can change the indicator drawing
            // without rewiring the event.
            gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridView_CustomDrawRowIndicator);
        }
        
        private void BuildColumns() 
        {
            // Sorting by AreaIndex decides column order. For example, fields with AreaIndex 3, 1,
            // 2 become visible positions 0, 1, 2 in the order 1, 2, 3. A null list throws here.
            foreach (PrintFld field in fields.OrderBy(o => o.AreaIndex))
            {
                CreateCol(field);
            }
        }

        private void CreateCol(PrintFld field)
        {
            GridColumn col = new GridColumn();
            col.Name = "fld" + field.FldName;
            col.FieldName = field.FldName;
            col.Caption = field.Caption;
            // The count is read before Add, so each new column takes the next position: 0, then 1,
            // then 2.
            col.VisibleIndex = gridView.Columns.Count;
            // SetColumnProperty sets the width again only when it is positive, so this assignment
            // is the one that handles zero or negative widths.
            col.Width = field.Width;
            this.SetColumnProperty(col, field);
            this.SetColSummaryType(col, field); //设置统计类型
            gridView.Columns.Add(col);
            // Hiding happens after the column is added and positioned. Hidden fields stay in the
            // Columns collection and remain bound to their data.
            if(!field.Visible) {
                col.Visible = false;
            }
        }

        private void SetColumnProperty(GridColumn col, PrintFld node)
        {
            RepositoryItem repositoryItem = null;
            // Any other ColEdit value leaves ColumnEdit unset, so the grid's default editor for
            // the data type is used.
            switch (node.ColEdit)
            {
                case EnumColEdit.DevTextEdit:
                    repositoryItem = new RepositoryItemTextEdit();
                    col.ColumnEdit = repositoryItem;
                    break;
                case EnumColEdit.DevMemoEdit:
                    repositoryItem = new RepositoryItemMemoEdit();
                    col.ColumnEdit = repositoryItem;
                    break;
                case EnumColEdit.LinkEdit:
                    repositoryItem = new RepositoryItemHyperLinkEdit();
                    col.ColumnEdit = repositoryItem;
                    break;
            }            
            // With the Custom type, Date and DateTime get bare date patterns, while the numeric
            // types use composite strings. Under en-US, Money turns 1234.5 into "1,234.50" and
            // Percent turns 0.1234 into "12.34%". Other FldData values get no format string.
            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            switch (node.FldData)
            {
                case FldDataType.Money:
                    col.DisplayFormat.FormatString = "{0:n2}";
                    break;
                case FldDataType.Quantity:
                    col.DisplayFormat.FormatString = "{0:n00}";
                    break;
                case FldDataType.Percent:
                    col.DisplayFormat.FormatString = "{0:p2}";
                    break;
                case FldDataType.Date:
                    col.DisplayFormat.FormatString = "yyyy-MM-dd";
                    break;
                case FldDataType.DateTime:
                    col.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                    break;
            }
            if (node.Width > 0)
            {
                col.Width = node.Width;
            }
            // A locked column is pinned to the left edge and stays in view during horizontal
            // scrolling.
            if (node.Lock)
            {
                col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            col.OptionsColumn.ReadOnly = false;
            col.OptionsColumn.AllowEdit = node.IsEdit;
        }

        /// <summary>设置列的合计方式和显示格式</summary>
        private void SetColSummaryType(GridColumn col, PrintFld node)
        {
            if (node == null) return;
            // Only Sum is ever requested here. Fields without IsYJHZ get no footer summary type
            // from this method.
            if (node.IsYJHZ == true)
            {
                SetColSummaryType(col, EnumAggregateType.Sum);
            }
            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // Only the footer text format for Quantity and Money is set here; other types keep the
            // default summary format.
            switch (node.FldData)
            {
                case FldDataType.Quantity:
                    col.SummaryItem.DisplayFormat = "{0:n00}";
                    break;
                case FldDataType.Money:
                    col.SummaryItem.DisplayFormat = "{0:n2}";
                    break;
            }
            if (node.AllowMerge)
            {
                col.OptionsColumn.AllowMerge = DefaultBoolean.True;
            }
            else
            {
                col.OptionsColumn.AllowMerge = DefaultBoolean.False;
            }
        }

        /// <summary>设置列的合计方式</summary>
        private static void SetColSummaryType(GridColumn gridCol, EnumAggregateType aggregateType)
        {
            // Aggregate values not listed leave the column's existing SummaryType unchanged.
            switch (aggregateType)
            {
                case EnumAggregateType.Avg: //平均值
                    gridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
                    break;
                case EnumAggregateType.Count: //总计数
                    gridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    break;
                case EnumAggregateType.Max:
                    gridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Max;
                    break;
                case EnumAggregateType.Min:
                    gridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Min;
                    break;
                case EnumAggregateType.Sum:
                    gridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    break;
            }
        }

        protected virtual void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right-aligns the indicator text so row numbers of different lengths line up.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // Handles start at 0, so handle 0 is shown as row 1.
                    e.Info.DisplayText = Convert.ToString(e.RowHandle + 1);
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)
                {
                    // Negative handles above -1000 get a tinted background and text such as "G-3"
                    // for handle -3. Handles of -1000 or below keep their default text.
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle.ToString();
                }
            }
        }
    }
}
