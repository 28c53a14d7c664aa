/*
 * Binds to a DevExpress grid view so that releasing the mouse over its header area shows a menu
 * for the column under the cursor. AssignTo turns off the built-in column menu, click sorting and
 * filtering, hooks the view's MouseUp event and creates the menu object that the handler calls
 * later. The handler hit-tests the release point. For a banded view it finds the band there and,
 * when that band has no child bands, passes the band's first column. For a plain view it passes
 * the column under the cursor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace iPosReportPivotGrid.CommodityTree
{
    /// <summary>
    /// GridView右键菜单管理器
    /// </summary>
    class BSGridViewContextMenu
    {
        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenu myMenu;

        public ContextMenu menu
        {
            get { return myMenu; }
            set { myMenu = value; }
        }

        public BSGridViewContextMenu()
        {
        }

        /// <summary>
        /// 将本对象绑定到GridView控件，这样用户右键点击GridView控件的表头时，就会显示指定菜单
        /// </summary>
        /// <param name="gridView"></param>
        public void AssignTo(GridView gridView)
        {
            # region 去掉表头默认的列菜单

            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsCustomization.AllowSort = false;//点击列头后排序的默认功能，在实际的显示界面中往往需要去掉。将GridView的OptionsCustomization视图的AllowSort属性设置为False可以禁用用户通过单击列头进行排序。
            gridView.OptionsCustomization.AllowFilter = false;// 将OptionsCustomization视图的AllowFilter属性设置为False可以禁用用户通过单击列头进行筛选。

            #endregion

            #region 根据不同的控件类型添加鼠标抬起事件处理

            gridView.MouseUp += GridView_MouseUp;

            #endregion

            menu = new ContextMenu(gridView);
        }

        /// <summary>
        /// Runs when any mouse button is released, since the button in e is not checked.
        /// </summary>
        private void GridView_MouseUp(object sender, MouseEventArgs e)
        {
            // BandedGridView derives from GridView, so the banded test has to come first;
            // otherwise banded views would take the plain branch and its column panel test.
            if (sender is BandedGridView)   // 表格控件类型为BandedGridView
            {
                BandedGridView grid = sender as BandedGridView;
                // 实现和BandedGridHitTest一样的功能，准确获取表头上的对象（列属性和表头属性并不是通过MouseOver来获取的，MouseOver只是对当前鼠标所在位置起作用，然而对于面板区域不会产生别的作用）
                BandedGridHitInfo hitInfo = grid.CalcHitInfo(e.X, e.Y);
                if (hitInfo.InBandPanel)    // 在表头上
                {
                    GridBand gridBand = hitInfo.Band;   // 获得当前主表头对象
                    // A null band means the point hit the band panel but no band, so nothing is
                    // shown.
                    if (gridBand == null)   // 当前主表头对象是否为空，也就是说需要 判断一下鼠标是否恰好处在上下两个表头的间隙上，如果是，则DevExpress不会返回任何表头对象
                    {
                        return;
                    }
                    // 获取主表头下的所有二级表头和列属性
                    if (gridBand.Children == null || gridBand.Children.Count <= 0)    // 判断当前主表头是否有子表头，没有子表头说明为二级表头（列属性）对象
                    {
                        // gridBand.Columns.Count为列属性数量，在trview中见到的第三级数据就是从属于这些列属性的，可以做循环取出，这里我只用了一个就可以了
                        if (gridBand.Columns != null && gridBand.Columns.Count > 0)
                        {
                            // Only leaf bands with at least one column get a menu; a band holding
                            // columns A and B shows the menu for A.
                            menu.ShowMenu(gridBand.Columns[0]);
                        }
                    }
                }
            }
            else if (sender is GridView) // 表格控件类型为GridView
            {
                GridView grid = sender as GridView;
                // 实现和BandedGridHitTest一样的功能，准确获取表头上的对象
                GridHitInfo hitInfo = grid.CalcHitInfo(e.X, e.Y);
                // 判断当前鼠标是否指向表头上
                if (hitInfo.InColumnPanel)
                {
                    menu.ShowMenu(hitInfo.Column);
                }
            }
        }
    }
}
