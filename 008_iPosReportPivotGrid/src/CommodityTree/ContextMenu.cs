/*
 * Attaches a right-click menu of sorting, filtering, hiding and pinning commands to a DevExpress
 * GridView, and also handles the view's header drag events. A caller passes the view to the
 * constructor, then calls ShowMenu with the clicked column. That column is stored, and each menu
 * handler acts on it or on the whole view. For banded columns the handlers work on the owning
 * band, and a band is shown together with the chain of ancestor bands that each have at most one
 * visible child. ClearAll resets visibility, filters, sorting and grouping in one call.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace iPosReportPivotGrid.CommodityTree
{
    internal class ContextMenu
    {
        //定义组件
        private BarManager barManager;
        private BarButtonItem barbtnAsc, barbtnDesc, barbtnHide, barbtnShowAll,
            barbtnAddAsc, barbtnAddDesc, barbtnColumnFilter, barbtnComplexFilter,
            barbtnClearSorting, barbtnClearFilter, barbtnFixLeft, barbtnFixRight, barbtnUnFixed;
        private PopupMenu popupMenu;

        private GridView gridView;

        public GridView GridView
        {
            get { return gridView; }
            set { gridView = value; }
        }

        /// <summary>
        /// Null when the bound view is a plain GridView, so callers test the view type before using
        /// it.
        /// </summary>
        private BandedGridView BandedGridView
        {
            get { return GridView as BandedGridView; }
        }

        /// <summary>
        /// Column passed to the last ShowMenu call; the item handlers act on it, so ShowMenu has to
        /// run before any of them.
        /// </summary>
        private GridColumn targetColumn;
        private GridColumn TargetColumn
        {
            get { return targetColumn; }
            set { targetColumn = value; }
        }

        private BandedGridColumn TargetBandedColumn
        {
            get { return TargetColumn as BandedGridColumn; }
        }


        /// <summary>
        /// 自定义右击菜单构造函数
        /// </summary>
        /// <param name="gridView">绑定的网格</param>
        public ContextMenu(GridView gridView)
        {
            // The menu components must exist before the lines below use barManager.
            InitializeComponent();
            GridView = gridView;
            // These drag hooks keep band visibility and grouping in step while the user drags
            // headers, separately from the menu.
            GridView.DragObjectStart += GridView_DragObjectStart;
            GridView.DragObjectDrop += GridView_DragObjectDrop;
            // The manager is bound to the form that hosts the grid, so the grid has to be placed
            // on a form before this class is built; otherwise FindForm yields null.
            barManager.Form = GridView.GridControl.FindForm() as Form;
        }

        #region -- 让菜单显示在界面上 --

        //提供方法弹出菜单
        public void ShowMenu(GridColumn column)
        {
            // A null column opens nothing and keeps the previous target.
            if (column == null) return;
            TargetColumn = column;
            // The menu opens at the mouse's current screen position, not at the column header.
            popupMenu.ShowPopup(Control.MousePosition);
        }

        #endregion

        #region -- 各种菜单点击事件绑定 --

        private void barbtnAsc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing first makes this column the only sort key. The Add handlers below skip this
            // step, so earlier sort columns stay in effect.
            GridView.ClearSorting();
            TargetColumn.SortOrder = ColumnSortOrder.Ascending;
        }

        private void barbtnDesc_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridView.ClearSorting();
            TargetColumn.SortOrder = ColumnSortOrder.Descending;
        }

        private void barbtnAddAsc_ItemClick(object sender, ItemClickEventArgs e)
        {
            TargetColumn.SortOrder = ColumnSortOrder.Ascending;
        }

        private void barbtnAddDesc_ItemClick(object sender, ItemClickEventArgs e)
        {
            TargetColumn.SortOrder = ColumnSortOrder.Descending;
        }

        private void barbtnClearSorting_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridView.ClearSorting();
        }



        private void barbtnHide_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TargetColumn is BandedGridColumn)
            {
                ToggleBandVisibility(TargetBandedColumn.OwnerBand, false);
            }
            else
            {
                TargetColumn.Visible = false;
            }
        }

        /// <summary>
        /// 获取父子集合
        /// </summary>
        /// <param name="band"></param>
        /// <returns></returns>
        private List<GridBand> GetBandCollection(GridBand band)
        {
            // Walks upward from the given band. The band itself is always collected, then each
            // parent is added while it has at most one visible child. Example: band B sits under
            // P, and P's other child C is hidden; the walk gives [B, P] and goes on to P's parent.
            // If C were visible, the list would stop at [B].
            List<GridBand> lstGridBand = new List<GridBand>();

            GridBand gridBand = band;

            while (true)
            {
                lstGridBand.Add(gridBand);

                gridBand = gridBand.ParentBand;
                // The walk ends above the root, because IsDirectBand returns false for a null
                // parent.
                if (IsDirectBand(gridBand) == false)
                {
                    break;
                }
            }

            return lstGridBand;
        }


        /// <summary>
        /// 判断当前节点的父系下是否只有一个子节点
        /// </summary>
        /// <param name="band"></param>
        /// <returns></returns>
        private bool IsDirectBand(GridBand band)
        {
            // Null means the walk has passed the root band, and false stops it.
            if (band == null)
                return false;

            int iCount = 0;

            // Only visible children count. A parent with two children, one of them hidden, gives 1
            // and returns true, and a parent with none visible also returns true.
            foreach (GridBand b in band.Children)
            {
                if (b.Visible)
                {
                    iCount++;
                }
            }

            return iCount <= 1;
        }

        /// <summary>
        /// 显示当前节点时，继续向上查找只有一个可见子节点的父系节点并一起显示
        /// </summary>
        /// <param name="band"></param>
        /// <param name="visible"></param>
        private void ToggleBandVisibility(GridBand band, bool visible)
        {
            // On show, the band and its qualifying ancestors become visible together, so a shown
            // band is not left inside a hidden single-child parent.
            if (visible)
            {
                List<GridBand> cols = GetBandCollection(band);
                foreach (GridBand b in cols)
                {
                    b.Visible = visible;
                }
            }
            else
            {
            }
        }

        private void SetVisible(GridBand root, int path, int index, bool visible)
        {
            if (root != null && root.Children != null && root.Children.Count > 0)
            {
                foreach (GridBand band in root.Children)
                {
                }
            }
        }

        private void barbtnShowAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In banded views each column's band chain is made visible before the columns
            // themselves.
            if (GridView is BandedGridView)
            {
                foreach (BandedGridColumn item in BandedGridView.Columns)
                {
                    ToggleBandVisibility(item.OwnerBand, true);
                }
            }

            // Runs for both view kinds and sets every column visible.
            foreach (GridColumn item in GridView.Columns)
            {
                item.Visible = true;
            }
        }



        private void barbtnColumnFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the built-in drop-down filter for the target column only.
            GridView.ShowFilterPopup(TargetColumn);
        }

        private void barbtnComplexFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridView.ShowFilterEditor(TargetColumn);
        }

        private void barbtnClearFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Removes the filters of every column, not only the target's.
            GridView.ClearColumnsFilter();
        }



        private void barbtnFixLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In a banded view the owner band is pinned, so every column in that band moves to the
            // left edge with it; plain columns are pinned alone.
            if (TargetColumn is BandedGridColumn)
            {
                TargetBandedColumn.OwnerBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            else
            {
                TargetColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
        }

        private void barbtnFixRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TargetColumn is BandedGridColumn)
            {
                TargetBandedColumn.OwnerBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            }
            else
            {
                TargetColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            }

        }

        private void barbtnUnFixed_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TargetColumn is BandedGridColumn)
            {
                TargetBandedColumn.OwnerBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
            }
            else
            {
                TargetColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
            }
        }

        private void GridView_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            GridBand band;
            // Any drop index other than -1 makes the band chain of a dragged banded column
            // visible.
            if (e.DragObject is BandedGridColumn)
            {
                band = (e.DragObject as BandedGridColumn).OwnerBand;
                ToggleBandVisibility(band, e.DropInfo.Index != -1);
            }

            // Only drops with index -1 go on to grouping; any other index ends the handler here.
            if (e.DropInfo.Index != -1)
            {
                return;
            }

            // A band dropped with index -1 groups the view by its first column, and a single
            // column groups by itself. A band without columns adds no grouping.
            if (e.DragObject is GridBand)
            {
                band = e.DragObject as GridBand;


                ToggleBandVisibility(band, false);

                if (band.Columns != null && band.Columns.Count > 0)
                {
                    (band.Columns[0]).Group();
                }
            }
            else if (e.DragObject is GridColumn)
            {
                (e.DragObject as GridColumn).Group();
            }
        }

        private void ClearGroup()
        {
            GridView.ClearGrouping();
        }

        private void GridView_DragObjectStart(object sender, DragObjectStartEventArgs e)
        {
            // When a banded column is picked up, its band chain is made visible before the drop is
            // handled.
            if (e.DragObject is BandedGridColumn)
            {
                GridBand band = (e.DragObject as BandedGridColumn).OwnerBand;
                ToggleBandVisibility(band, true);
            }
        }

        #endregion

        public void ClearAll()
        {
            // The handlers are called directly and ignore their arguments, so null event args are
            // accepted. The order is visibility, then filters, then sorting, then grouping.
            barbtnShowAll_ItemClick(this, null);
            barbtnClearFilter_ItemClick(this, null);
            barbtnClearSorting_ItemClick(this, null);
            ClearGroup();
        }

        #region -- 初始化自定义右击菜单组件 --

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            //初始化组件对象
            barManager = new BarManager();
            barbtnAsc = new BarButtonItem();
            barbtnDesc = new BarButtonItem();
            barbtnHide = new BarButtonItem();
            barbtnShowAll = new BarButtonItem();
            barbtnAddAsc = new BarButtonItem();
            barbtnAddDesc = new BarButtonItem();
            barbtnColumnFilter = new BarButtonItem();
            barbtnComplexFilter = new BarButtonItem();
            barbtnClearSorting = new BarButtonItem();
            barbtnClearFilter = new BarButtonItem();
            barbtnFixLeft = new BarButtonItem();
            barbtnFixRight = new BarButtonItem();
            barbtnUnFixed = new BarButtonItem();
            popupMenu = new PopupMenu();
            ((ISupportInitialize)(barManager)).BeginInit();
            ((ISupportInitialize)(popupMenu)).BeginInit();

            //创建菜单集合
            barManager.Items.AddRange(
                new BarItem[]{
                    barbtnAsc,
                    barbtnDesc,
                    barbtnHide,
                    barbtnShowAll,
                    barbtnAddDesc,
                    barbtnAddAsc,
                    barbtnColumnFilter, 
                    barbtnComplexFilter,
                    barbtnClearSorting, 
                    barbtnClearFilter,
                    barbtnFixLeft,
                    barbtnFixRight,
                    barbtnUnFixed
                }
            );

            //
            // barbtnAsc
            // 
            barbtnAsc.Caption = "升序排列";
            barbtnAsc.Id = barManager.GetNewItemId();
            barbtnAsc.Name = "barbtnAsc";
            barbtnAsc.ItemClick += new ItemClickEventHandler(barbtnAsc_ItemClick);
            // 
            // barbtnDesc
            // 
            barbtnDesc.Caption = "降序排列";
            barbtnDesc.Id = barManager.GetNewItemId();
            barbtnDesc.Name = "barbtnDesc";
            barbtnDesc.ItemClick += new ItemClickEventHandler(barbtnDesc_ItemClick);
            // 
            // barbtnHide
            // 
            barbtnHide.Caption = "隐藏列";
            barbtnHide.Id = barManager.GetNewItemId();
            barbtnHide.Name = "barbtnHide";
            barbtnHide.ItemClick += new ItemClickEventHandler(barbtnHide_ItemClick);
            // 
            // barbtnShowAll
            // 
            barbtnShowAll.Caption = "显示所有列";
            barbtnShowAll.Id = barManager.GetNewItemId();
            barbtnShowAll.Name = "barbtnShowAll";
            barbtnShowAll.ItemClick += new ItemClickEventHandler(barbtnShowAll_ItemClick);
            // 
            // barbtnAddAsc
            // 
            barbtnAddAsc.Caption = "添加升序至排序数组";
            barbtnAddAsc.Id = barManager.GetNewItemId();
            barbtnAddAsc.Name = "barbtnAddAsc";
            barbtnAddAsc.ItemClick += new ItemClickEventHandler(barbtnAddAsc_ItemClick);
            // 
            // barbtnAddDesc
            // 
            barbtnAddDesc.Caption = "添加降序至排序数组";
            barbtnAddDesc.Id = barManager.GetNewItemId();
            barbtnAddDesc.Name = "barbtnAddDesc";
            barbtnAddDesc.ItemClick += new ItemClickEventHandler(barbtnAddDesc_ItemClick);
            // 
            // barbtnClearSorting
            // 
            barbtnClearSorting.Caption = "清除所有排序";
            barbtnClearSorting.Id = barManager.GetNewItemId();
            barbtnClearSorting.Name = "barbtnClearSorting";
            barbtnClearSorting.ItemClick += new ItemClickEventHandler(barbtnClearSorting_ItemClick);
            // 
            // barbtnColumnFilter
            // 
            barbtnColumnFilter.Caption = "单列过滤";
            barbtnColumnFilter.Id = barManager.GetNewItemId();
            barbtnColumnFilter.Name = "barbtnColumnFilter";
            barbtnColumnFilter.ItemClick += new ItemClickEventHandler(barbtnColumnFilter_ItemClick);
            // 
            // barbtnComplexFilter
            // 
            barbtnComplexFilter.Caption = "复杂过滤";
            barbtnComplexFilter.Id = barManager.GetNewItemId();
            barbtnComplexFilter.Name = "barbtnComplexFilter";
            barbtnComplexFilter.ItemClick += new ItemClickEventHandler(barbtnComplexFilter_ItemClick);
            // 
            // barbtnClearFilter
            // 
            barbtnClearFilter.Caption = "清除所有过滤";
            barbtnClearFilter.Id = barManager.GetNewItemId();
            barbtnClearFilter.Name = "barbtnClearFilter";
            barbtnClearFilter.ItemClick += new ItemClickEventHandler(barbtnClearFilter_ItemClick);
            //
            // barbtnFixLeft
            //
            barbtnFixLeft.Caption = "左列固定";
            barbtnFixLeft.Id = barManager.GetNewItemId();
            barbtnFixLeft.Name = "barbtnFixLeft";
            barbtnFixLeft.ItemClick += new ItemClickEventHandler(barbtnFixLeft_ItemClick);
            //
            // barbtnFixRight
            //
            barbtnFixRight.Caption = "右列固定";
            barbtnFixRight.Id = barManager.GetNewItemId();
            barbtnFixRight.Name = "barbtnFixRight";
            barbtnFixRight.ItemClick += new ItemClickEventHandler(barbtnFixRight_ItemClick);

            //
            //barbtnUnFixed
            //
            barbtnUnFixed.Caption = "解除列固定";
            barbtnUnFixed.Id = barManager.GetNewItemId();
            barbtnUnFixed.Name = "barbtnUnFixed";
            barbtnUnFixed.ItemClick += new ItemClickEventHandler(barbtnUnFixed_ItemClick);
            // 
            // popupMenu
            // 

            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { 
                new LinkPersistInfo(barbtnAsc),
                new LinkPersistInfo(barbtnDesc),
                new LinkPersistInfo(barbtnColumnFilter, true),
                new LinkPersistInfo(barbtnComplexFilter)
            });
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";
            ((ISupportInitialize)(barManager)).EndInit();
            ((ISupportInitialize)(popupMenu)).EndInit();
        }
        #endregion
    }
}
