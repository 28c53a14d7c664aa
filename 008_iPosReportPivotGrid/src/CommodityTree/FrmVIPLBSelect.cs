/*
 * Lets the user pick VIP card categories: a list fetched by keyword and the user's context fills
 * the left grid, and checked or double-clicked rows are copied by their lbid into the AddSpRow
 * table behind the right grid. AddSpRow is the one shared state, and every add, remove and confirm
 * path reads or rewrites it. On confirm it is turned into a comma-joined lbid condition plus
 * bracketed code and name strings, and Flag is set before the form closes. Tree-view handlers load
 * child nodes on demand and keep parent check images in step with their children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AlsaRix.Data.Interface;

using IPOS_Business;
using IPOS_Common;

namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmVIPLBSelect : BaseForm
    {
        /// <summary>
        /// Win32 tree-view constants and the TVITEM layout, for passing a TVM_SETITEM message
        /// through SendMessage; TVIF_CHILDREN marks cChildren as the field to apply.
        /// </summary>
        public const int TVIF_CHILDREN = 0x0040;

        public const int TV_FIRST = 0x1100;

        public const int TVM_SETITEM = (TV_FIRST + 63);

        public struct TVITEM
        {
            public uint mask;


            public IntPtr hItem;

            public uint state;

            public uint stateMask;

            public string pszText;

            public int cchTextMax;

            public int iImage;

            public int iSelectedImage;

            public int cChildren;

            public int lParam;
        }


        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);


        public FrmVIPLBSelect()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Names of tree nodes whose children have already been fetched, so each node is queried
        /// only once across repeated expands.
        /// </summary>
        private List<string> sxList = new List<string>();
        private string m_keyword;

        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWord
        {
            get { return m_keyword; }
            set { m_keyword = value; }
        }

        /// <summary>
        /// Keeps the schema of the category list; a caller can set it before showing the form so
        /// that earlier choices stay in the right grid.
        /// </summary>
        private DataTable m_addSpRow = null;
        /// <summary>
        /// 已选VIP卡类别临时表
        /// </summary>
        public DataTable AddSpRow
        {
            get { return m_addSpRow; }
            set { m_addSpRow = value; }
        }

        /// <summary>
        /// Comma-joined lbid values built by btnOK_Click; it is appended to, not reset, when rows
        /// are selected.
        /// </summary>
        private string m_conditionWord;
        /// <summary>
        /// 类别ID拼接，用来SQL查询条件
        /// </summary>
        public string ConditionWord
        {
            get { return m_conditionWord; }
            set { m_conditionWord = value; }
        }

        private string m_viewCode;
        /// <summary>
        /// 类别代码集，用来报表展示
        /// </summary>
        public string ViewCode
        {
            get { return m_viewCode; }
            set { m_viewCode = value; }
        }


        private string m_viewStr;
        /// <summary>
        /// 类别名称集，用来报表展示
        /// </summary>
        public string ViewStr
        {
            get { return m_viewStr; }
            set { m_viewStr = value; }
        }

        /// <summary>
        /// Set to true by btnOK_Click just before closing, so the caller can tell a confirm from a
        /// plain close.
        /// </summary>
        private bool m_flag = false;
        /// <summary>
        /// 是否点击确定按钮
        /// </summary>
        public bool Flag
        {
            get { return m_flag; }
            set { m_flag = value; }
        }



        private void FrmVIPLBSelect_Load(object sender, EventArgs e)
        {
            String sx = string.Empty;
            String termType = string.Empty;



            // The second and third filter arguments are empty here, so the result depends only on
            // the keyword and the user's sd_id, user_code and org_id.
            DataTable spTable = Bus_Rule_UsersRule.GetVIPLBListByFilter(true, termType, String.Empty, txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString());
            foreach (DataColumn dc in spTable.Columns)
            {
                // One text column per data column is added after the designer's checkbox column,
                // so mxAdd stays first and stays unbound.
                DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
                Column.HeaderText = dc.ColumnName;
                Column.Name = dc.ColumnName;
                Column.DataPropertyName = dc.ColumnName;
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "lbid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    Column.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    Column.Visible = false;
                }
                this.dvCommodity.Columns.Add(Column);
            }
            if (AddSpRow == null)
            {
                // Cloning copies only the schema, so the right grid has the same columns as the
                // left one; a table the caller passed in is kept as it is.
                AddSpRow = spTable.Clone();
            }
            // The right grid gets the same column set and hidden columns, but it is only bound to
            // AddSpRow after the first add or remove.
            foreach (DataColumn dc in spTable.Columns)
            {
                DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
                Column.HeaderText = dc.ColumnName;
                Column.Name = dc.ColumnName;
                Column.DataPropertyName = dc.ColumnName;
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "lbid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    Column.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    Column.Visible = false;
                }
                this.addGrid.Columns.Add(Column);
            }
          
            this.dvCommodity.DataSource = spTable;
            if (!this.txtKeyWord.Focused)
                this.txtKeyWord.Focus();
     
        }


        /// <summary>
        /// Recursively sets every descendant of node to the given image index (0, 1 or 2 in
        /// imageList1), so checking a parent checks its whole subtree.
        /// </summary>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode n in node.Nodes)
                {
                    n.ImageIndex = state;
                    n.SelectedImageIndex = state;

                    if (n.Nodes.Count > 0)
                        SelectChildNode(n, state);
                }
            }
        }
        /// <summary>
        /// Recomputes the parent's image from its children: 2 when all children show 2, 0 when none
        /// do, 1 otherwise; then walks up to the root. Example: 3 children with 2 at index 2 gives
        /// temp=2, which is neither 3 nor 0, so the parent gets 1.
        /// </summary>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                int temp = 0;
                foreach (TreeNode n in node.Parent.Nodes)
                {
                    // Only index 2 counts here, so a child in state 1 counts as unchecked, yet it
                    // still keeps the parent out of state 0 only if some other child is at 2.
                    if (n.SelectedImageIndex == 2)
                        temp++;
                }
                if (temp == node.Parent.Nodes.Count)  // 父节点下所有的节点选中，那么父节点也为选中
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (temp == 0)       // 父节点下所有的节点没有被选中，那么父节点也不选中
                {
                    node.Parent.StateImageIndex = 0;
                    node.Parent.ImageIndex = 0;
                }
                else
                {
                    node.Parent.StateImageIndex = 1;
                    node.Parent.ImageIndex = 1;
                }

                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }


        /// <summary>
        /// Fetches child nodes the first time a node is expanded, using the node's Name as the
        /// parent id.
        /// </summary>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string parentId = e.Node.Name;
            string sxCode = string.Empty;
            if (!sxList.Contains(parentId))
            {
                // The "-888" node is queried with parent id "0" and that code as sxCode, while
                // sxList still records the original name "-888" so the check above matches next
                // time.
                if (parentId == "-888")
                {
                    parentId = "0";
                    sxCode = "-888";
                }
                bool isEnd = false;
                DataTable dt = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(sxCode, parentId, parentId, UserInfo["user_code"].ToString(), isEnd, UserInfo["org_id"].ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Tag = dr["sx_id"].ToString();
                    node.Text = dr["name"].ToString();
                    node.Name = dr["ID"].ToString();
                    node.StateImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    node.ImageIndex = 0;
                    e.Node.Nodes.Add(node);
                }
                sxList.Add(e.Node.Name);
            }
        }

        /// <summary>
        /// A left click toggles between unchecked (0) and checked (2); index 1 also falls to 0,
        /// since only 0 counts as unchecked. The new state goes down to all children and is then
        /// rolled up to the ancestors.
        /// </summary>
        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Node.SelectedImageIndex == 0)
                {
                    e.Node.SelectedImageIndex = 2;
                    e.Node.ImageIndex = 2;
                }
                else
                {
                    e.Node.ImageIndex = 0;
                    e.Node.SelectedImageIndex = 0;
                }
                SelectChildNode(e.Node, e.Node.SelectedImageIndex);
                SelectParentNode(e.Node);
            }
        }
    
        /// <summary>
        /// Re-runs the same query as the load, with the current keyword, and rebinds the left grid;
        /// the column set built at load is reused.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
          
            String sx = string.Empty;
          
            StringBuilder spSX = new StringBuilder();
            using (DataTable spTable = Bus_Rule_UsersRule.GetVIPLBListByFilter(true,sx, spSX.ToString(), txtKeyWord.Text,UserInfo["sd_id"].ToString(),UserInfo["user_code"].ToString(),UserInfo["org_id"].ToString()))
            {

                this.dvCommodity.DataSource = spTable;
               
                this.dvCommodity.Focus();
            }
        }
        #region 确定按钮

        /// <summary>
        /// 添加选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            // Copies each checked left-grid row into AddSpRow, skipping any lbid that is already
            // there, so pressing it twice adds nothing new.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable d =dvCommodity.DataSource as DataTable;
                int rowIndex = dvCommodity.Rows.Count;
                for (int i = 0; i < rowIndex; i++)
                {
                    // The checkbox column is unbound, so an untouched cell holds null; only a true
                    // value counts as checked.
                    object str = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (str != null)
                    {
                        if ((bool)str)
                        {
                            DataRow[] dr = AddSpRow.Select("lbid =" + dvCommodity.Rows[i].Cells["lbid"].Value);
                            if (dr != null && dr.Length > 0)
                            {
                                continue;
                            }
                               // The source row is looked up in the bound table by lbid and copied
                               // with ImportRow, which keeps its values but not its link to the
                               // left grid.
                               DataRow[] drrr= d.Select("lbid =" + dvCommodity.Rows[i].Cells["lbid"].Value);
                             if(drrr!=null&& drrr.Length>0)
                               AddSpRow.ImportRow(drrr[0]);
                        }
                    }
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelOne_Click(object sender, EventArgs e)//这里增加以为是为了防止删除多行时下标不正确
        {
            // Removes each checked right-grid row from AddSpRow, matched by lbid.
            if (addGrid.Rows.Count > 0)
            {
                 DataTable spTable = addGrid.DataSource as DataTable;
                int count = 0;
                int rowIndex = addGrid.Rows.Count;
                for (int i = 0; i < rowIndex; i++)
                {
                    // Removing a row from the bound table also drops it from the grid, so later
                    // rows shift up; subtracting count keeps pointing at the next unvisited row.
                    // Example: 3 rows, first two checked: i=0 removes row 0 (count=1), i=1 reads
                    // Rows[0], the old row 1, removes it (count=2), and i=2 reads Rows[0], the old
                    // row 2.
                    object str = addGrid.Rows[i - count].Cells["mxCancel"].Value;
                    if (str != null)
                    {
                        if ((bool)str)
                        {
                            DataRow[] dr = AddSpRow.Select("lbid =" + addGrid.Rows[i - count].Cells["lbid"].Value);
                            if (dr != null && dr.Length > 0)
                            {
                                AddSpRow.Rows.Remove(dr[0]);
                                count++;//放置这样使用是为了防止删除多行时，则下标为i的行号就不存在了会抛异常
                            }
                        }
                    }
                }
                addGrid.DataSource =AddSpRow;
            }
        }
        /// <summary>
        /// 全部添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            // Replaces AddSpRow with a full copy of the current left list, so earlier choices that
            // are not in this list are dropped.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable spTable = dvCommodity.DataSource as DataTable;
                AddSpRow = spTable.Copy();
                addGrid.DataSource = AddSpRow;
            }
        }
        /// <summary>
        /// 全部取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            // Clearing only the rows keeps the schema, so later adds can still import into
            // AddSpRow.
            if (addGrid.Rows.Count > 0)
            {
                 AddSpRow.Rows.Clear();
                addGrid.DataSource =AddSpRow;
            }
        }

        private void rbSelectSp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same as btnSearch_Click.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
           
            String sx = string.Empty;
            
            StringBuilder spSX = new StringBuilder();
            using (DataTable spTable = Bus_Rule_UsersRule.GetVIPLBListByFilter(true, sx, spSX.ToString(), txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                this.dvCommodity.DataSource = spTable;
                this.dvCommodity.Focus();
            }

        }

        /// <summary>
        /// With rows selected, this builds "lbid1,lbid2" and "[code1,code2]", "[name1,name2]"; with
        /// none, it sets an empty condition and the "[ALL]" / "[ 全部 ]" labels.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int c = 1;
           
            if (c == 1)
            {
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    ViewCode = "[";
                    ViewStr = "[";
                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        // The comma is added before each value once ConditionWord is non-empty.
                        // Example: lbid 3 and 7, codes A and B, names X and Y, and ConditionWord
                        // starting empty, give "3,7", "[A,B]" and "[X,Y]".
                        if (!String.IsNullOrEmpty(ConditionWord))
                        {
                            ConditionWord = ConditionWord + ",";
                            ViewCode = ViewCode + ",";
                            ViewStr = ViewStr + ",";
                        }
                        ConditionWord = ConditionWord + AddSpRow.Rows[i]["lbid"].ToString();
                        ViewCode = ViewCode + AddSpRow.Rows[i]["代码"].ToString();
                        ViewStr = ViewStr + AddSpRow.Rows[i]["名称"].ToString();
                    }
                    ViewCode = ViewCode + "]";
                    ViewStr = ViewStr + "]";
                }
                else
                {
                    ConditionWord = "";
                    ViewCode = "[ALL]";
                    ViewStr = "[ 全部 ]";
                }
                Flag = true;
                this.Close();
            }
        else
            {
                ConditionWord = "";
                ViewCode = "[ALL]";
                ViewStr = "[ 全部 ]";
                Flag = true;
                this.Close();
            }
        }


        #endregion  
        /// <summary>
        /// 添加一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)//双击添加当前一行
        {
            // A double-click ticks the row's checkbox and copies the row into AddSpRow unless its
            // lbid is already there.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable spTable = dvCommodity.DataSource as DataTable;
                // A header double-click reports row index -1, which is ignored here.
                if (e.RowIndex < 0)
                {
                    return;
                }
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;
                DataRow[] dr = AddSpRow.Select("lbid =" + dvCommodity.Rows[e.RowIndex].Cells["lbid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    return;
                }
                  DataRow[] drr= spTable.Select("lbid =" + dvCommodity.Rows[e.RowIndex].Cells["lbid"].Value);
                  if(drr!=null&&drr.Length>0)
                AddSpRow.ImportRow(drr[0]);
                addGrid.DataSource = AddSpRow;
            }
        }
        /// <summary>
        /// 取消一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Fires only when a cell's content is double-clicked; it ticks mxCancel, then removes
            // the matching lbid row from AddSpRow, which also drops it from the grid.
            if (addGrid.Rows.Count > 0)
            {
                DataTable spTable = addGrid.DataSource as DataTable;
                if (e.RowIndex < 0)
                {
                    return;
                }

                object str = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;

                DataRow[] dr = AddSpRow.Select("lbid =" + addGrid.Rows[e.RowIndex].Cells["lbid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    AddSpRow.Rows.Remove(dr[0]);
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Only the mxCancel checkbox column can be edited; any other cell's edit is cancelled, so
        /// the data shown is read-only.
        /// </summary>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only the mxAdd checkbox column can be edited in the left grid; all data columns stay
        /// read-only.
        /// </summary>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {
            }
            else
            {
                e.Cancel = true;
            }
        }



        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string terType = "-888";
            bool flag = false;
            string sxDefinitionId = e.Node.Name;
        }

      
        /// <summary>
        /// Key value 116 is F5, which matches the "确定(F5)" caption, so F5 confirms the same way as
        /// the OK button.
        /// </summary>
        private void FrmVIPLBSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 116)
            {
                btnOK_Click(sender, e);
            }

        }

    }
}
