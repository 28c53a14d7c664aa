/*
 * Builds the bands and columns of a banded grid view from a tree of PrintFld descriptors.
 * BuildGridViewColumn sets fixed view options, then passes each top-level field to BuildBandNode.
 * BuildBandNode recurses through the tree, creating one band per node, nesting it under its parent
 * band, and putting a column under each leaf. A visible node with one special caption is handed to
 * CreateSizeBand instead, which reads size-position rows from the database and builds chains of
 * nested bands. The helper keeps no state of its own; everything it builds is stored in the view
 * that is passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExtension;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using AlsaRix.BaseDataSourceRule;
using DevExpress.Data;
using DevExpress.Utils;

namespace iPosReportPivotGrid.Common
{
    public class BuildBandHelper
    {
        public void BuildGridViewColumn(ExBandedGridView gridView, List<PrintFld> printFlds)
        {
            // The view is read-only with an auto-filter row and a footer, and columns cannot be
            // moved, resized or grouped; AllowSort is set twice to the same value.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.RowAutoHeight = false;
            gridView.OptionsView.AllowCellMerge = false;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowColumnResizing = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowSort = true;
            gridView.OptionsCustomization.AllowFilter = true;
            gridView.OptionsMenu.EnableColumnMenu = true;
            gridView.OptionsCustomization.AllowSort = true;
            gridView.OptionsPrint.AutoWidth = false;
            gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            // This overrides the earlier true, so the column menu starts disabled;
            // AddBandedColToBand and CreateSizeBand can turn it back on for the whole view.
            gridView.OptionsMenu.EnableColumnMenu = false;
            // Only top-level fields are ordered by AreaIndex; BuildBandNode keeps child nodes in
            // list order.
            foreach (PrintFld fld in printFlds.OrderBy(fld => fld.AreaIndex))
            {
                BuildBandNode(fld, gridView, null);
            }
        }
        /// <summary>
        /// Adds a band with the given caption to the view's band collection; CreateSizeBand then
        /// also adds it as a child of the previous band in its chain.
        /// </summary>
        private GridBand CreateGridBand(BandedGridView gridView, string disPlayname)
        {
            GridBand band = gridView.Bands.Add();

            band.AppearanceHeader.Options.UseTextOptions = true;
            band.Caption = disPlayname;
            return band;
        }
        /// <summary>
        /// Lays out size columns from com_base_guige2, where ggwz1 is the level within a chain and
        /// ggwz2 is the column position. For each position i, a chain of maxRow nested bands is
        /// built, each captioned from the ggmc of the matching row, and one column "wz"+i goes into
        /// every level. With maxRow=2 and maxColum=3 this gives three two-level chains over fields
        /// wz1, wz2 and wz3. The empty return value is ignored by the caller.
        /// </summary>
        private string CreateSizeBand(BandedGridView gridView, PrintFld field, GridBand band)
        {
            DataTable dt=null;
            DataTable maxdt=null;
            string sql = "select * from com_base_guige2 order by ggwz2 ,ggwz1";
            using (BaseDataSourceRule ruleCommon = new BaseDataSourceRule())
            {
                 dt = ruleCommon.ConnectionObj.GetDataByTable(sql);
            }
            string maxSql ="select max(GGWZ1) wz1,max(GGWZ2)  from com_base_guige2 ";
            using (BaseDataSourceRule ruleCommon = new BaseDataSourceRule())
            {
                 maxdt = ruleCommon.ConnectionObj.GetDataByTable(maxSql);
            }
            // If the max query gives no table, both counts stay at 1, so one chain of one band is
            // still built.
            int maxRow=1;
            int maxColum=1;
            if (maxdt !=null)
            {
                maxRow= Convert.ToInt32(maxdt.Rows[0][0]);
                maxColum = Convert.ToInt32(maxdt.Rows[0][1]);
            }

            DataRow[] Rows=null;
            GridBand gridBand;
            BandedGridColumn col;
            string caption=string.Empty;
            for (int i = 1; i <= maxColum; i++)
            {
                // Each column position starts its chain again from the band passed in.
                gridBand = band;
                col = new BandedGridColumn();
                for (int j = 1; j <=maxRow; j++)
                {
                    // The loop counters are quoted and used as the filter, so i=2 and j=1 selects
                    // the rows with ggwz1='1' and ggwz2='2'.
                    Rows = dt.Select(string.Format("ggwz1='{0}' and ggwz2='{1}'", j, i));
                   // This is reset on every level, so a position with no matching row gets an
                   // empty caption instead of the previous one.
                   caption=string.Empty;
                    if (Rows.Length >0)
                   {
                        caption=Convert.ToString(Rows[0]["ggmc"]);
                   }
                    // Caption and Tag are overwritten on each level, so the column ends with the
                    // caption of the deepest level, j = maxRow.
                    col.Tag=caption;
                    col.Caption = caption;
                    GridBand    child = CreateGridBand(gridView, caption);                  
                    gridBand.Children.Add(child);
                    gridBand = child;
                    // Taking the current column count places each new column after all columns
                    // already in the view.
                    col.VisibleIndex = gridView.Columns.Count;
                    col.FieldName = "wz"+i;
                  
                        gridView.OptionsView.ShowFooter = true;
                    gridView.OptionsMenu.EnableColumnMenu = true;
                    col.Name = "wz" + i;
                    // The descriptor's FldName is overwritten on every pass and ends as "wz" plus
                    // the last column position.
                    field.FldName = "wz" + i;


                    col.OptionsFilter.AllowFilter = true;
                    gridBand.Columns.Add(col);
                    gridView.Columns.Add(col);
                }
                            
            }
            return "";

        }
      
        /// <summary>
        /// Each node gets its own band before its kind is checked, so the special size node also
        /// creates a band of its own, under which the size chains are built.
        /// </summary>
        private void BuildBandNode(PrintFld node, BandedGridView gridView, GridBand parentBand)
        {
            GridBand band = AddBandToGridView(gridView, node);
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // For a visible node with this exact caption, its ChildNodes are ignored and its band
            // is not attached to parentBand.
            if (node.Caption.Equals("尺码规格") && node.Visible == true)
            {
                CreateSizeBand(gridView, node, band);
            }
            else
            {
                if (parentBand != null)
                {
                    parentBand.Children.Add(band);
                }

                // Only a null ChildNodes makes a leaf; an empty list leaves the band with no
                // columns and no child bands.
                if (node.ChildNodes == null)
                {
                    AddBandedColToBand(node, gridView, band);
                }
                else
                {
                    foreach (PrintFld childNode in node.ChildNodes)
                        BuildBandNode(childNode, gridView, band);
                }
            }
        }
        /// <summary>
        /// Creates the leaf column, copies name, field and caption from the node, and keeps the
        /// node in Tag.
        /// </summary>
        private void AddBandedColToBand(PrintFld node, BandedGridView gridView, GridBand band)
        {
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            BandedGridColumn col = new BandedGridColumn();
            col.FieldName = node.FldName;
            col.Tag = node;
            col.Caption = node.Caption;
            col.VisibleIndex = gridView.Columns.Count;
            col.Name = node.FldName;

                // A flagged node turns on the footer and column menu for the whole view, not just
                // for this column.
                if (node.IsYJHZ == true)
                {
                    gridView.OptionsView.ShowFooter = true;
                    gridView.OptionsMenu.EnableColumnMenu = true;
                }                
            this.SetColumnProperty(col, node);
            SetColSummaryType(col, node);
            // The column is added to the band and the view only while its Visible is true.
            if (col.Visible == true)
            {
                band.Columns.Add(col);
                gridView.Columns.Add(col);

            }
            // A hidden node's column is hidden after the add above, so it stays in the view but is
            // not shown.
            if (node.Visible == false)
            {
                col.Visible = false;
            }

        }

        /// <summary>
        /// Chooses the editor from ColEdit and the display format from FldData; other enum values
        /// leave the column's defaults in place.
        /// </summary>
        private void SetColumnProperty(BandedGridColumn col, PrintFld node)
        {
            RepositoryItem edit = null;

            switch (node.ColEdit)
            {
                case EnumColEdit.DevTextEdit:
                    edit = new RepositoryItemTextEdit();
                    col.ColumnEdit = edit;
                    break;
                case EnumColEdit.DevMemoEdit:
                    edit = new RepositoryItemMemoEdit();
                    col.ColumnEdit = edit;
                    break;
                case EnumColEdit.LinkEdit:
                    edit = new RepositoryItemHyperLinkEdit();
                    col.ColumnEdit = edit;
                    break;
                case EnumColEdit.DevCheckEdit:
                    RepositoryItemCheckEdit chkedit = new RepositoryItemCheckEdit();
                    // The check editor maps 1 to checked and 0 to unchecked, so the field is
                    // expected to hold those integers.
                    chkedit.ValueChecked = 1;
                    chkedit.ValueUnchecked = 0;
                    
                    col.ColumnEdit = chkedit;
                    break;
                default:
                    break;
            }
            // In an en-US culture, "n00" shows 1234.5 as "1,235", "n2" shows it as "1,234.50", and
            // "p2" shows 0.125 as "12.50 %".
            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            switch (node.FldData)
            {
                case FldDataType.Quantity:
                    col.DisplayFormat.FormatString = "n00";
                    break;
                case FldDataType.Money:
                    col.DisplayFormat.FormatString = "n2";
                    break;
                case FldDataType.Percent:
                    col.DisplayFormat.FormatString = "p2";
                    break;
                case FldDataType.Date:
                    col.DisplayFormat.FormatString = "yyyy-MM-dd";
                    break;
                case FldDataType.DateTime:
                    col.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                    break;
                default:
                    break;
            }
            // A width of zero or less leaves the grid's default width.
            if (node.Width > 0)
                col.Width = node.Width;
            if (node.Lock == true)
                col.Fixed = FixedStyle.Left;

            // AllowEdit follows IsEdit, but BuildGridViewColumn has already set the whole view to
            // non-editable.
            col.OptionsColumn.ReadOnly = false;
            col.OptionsColumn.AllowEdit = node.IsEdit;
        }
        /// <summary>
        /// A null node changes nothing. A flagged node always gets Sum, and the other aggregate
        /// types can only be reached through the overload below. The footer format and the merge
        /// setting are applied whether or not a summary was set.
        /// </summary>
        private static void SetColSummaryType(GridColumn col, PrintFld node)
        {
            if (node == null)
                return;
            if (node.IsYJHZ == true)
            {
                SetColSummaryType(col, EnumAggregateType.Sum);
            }
            switch (node.FldData)
            {
                case FldDataType.Quantity:
                    col.SummaryItem.DisplayFormat = "{0:n00}";
                    break;
                case FldDataType.Money:
                    col.SummaryItem.DisplayFormat = "{0:n2}";
                    break;
                default:
                    break;
            }
            if (node.AllowMerge == true)
            {
                col.OptionsColumn.AllowMerge = DefaultBoolean.True;
            }
            else
            {
                col.OptionsColumn.AllowMerge = DefaultBoolean.False;
            }


        }
        /// <summary>
        /// 计算最后结果要用到的方法(Summary)
        /// </summary>
        private static void SetColSummaryType(GridColumn gridCol, EnumAggregateType aggregateType)
        {
            // Unlisted aggregate values leave the column's current summary type unchanged.
            switch (aggregateType)
            {
                case EnumAggregateType.Avg:
                    gridCol.SummaryItem.SummaryType = SummaryItemType.Average;
                    break;
                case EnumAggregateType.Count:
                    gridCol.SummaryItem.SummaryType = SummaryItemType.Count;
                    break;
                case EnumAggregateType.Max:
                    gridCol.SummaryItem.SummaryType = SummaryItemType.Max;
                    break;
                case EnumAggregateType.Min:
                    gridCol.SummaryItem.SummaryType = SummaryItemType.Min;
                    break;
                case EnumAggregateType.Sum:
                    gridCol.SummaryItem.SummaryType = SummaryItemType.Sum;
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// The band takes its name from FldName. Lock pins it to the left edge, and a hidden node
        /// hides the whole band along with any child bands under it.
        /// </summary>
        private GridBand AddBandToGridView(BandedGridView gridView, PrintFld node)
        {
            GridBand band = gridView.Bands.Add();
            band.Name = node.FldName;
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            band.Caption = node.Caption;
            band.OptionsBand.AllowMove = true;
            band.OptionsBand.AllowHotTrack = true;
            band.OptionsBand.AllowPress = true;
            if (node.Lock == true)
                band.Fixed = FixedStyle.Left;
            if (node.Visible == false)
                band.Visible = false;
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            return band;
        }
    }
}
