/*
 * Lets the user choose VIP card records for a report filter, either card by card or by attribute
 * categories picked in a tree. On load, both grids get columns built from the schema returned by
 * Bus_Rule_UsersRule.GetVIPListByFilter. The tree gets one top-level node per attribute group, and
 * each group's children are fetched the first time it expands. Clicking tree nodes moves their
 * image index between 0 and 2, with 1 marking a partly selected parent, and the search and refresh
 * buttons turn those states into a SQL filter fragment. The arrow buttons and double-clicks move
 * rows between the result grid and AddSpRow, the table behind the right-hand grid, and btnOK_Click
 * writes ConditionWord, ViewCode, ViewStr and Flag for the caller before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IPOS_Business;

namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmVIPMoreSelect : BaseForm
    {
        /// <summary>
        /// Mask bit telling TVM_SETITEM that, of the TVITEM members, only cChildren is to be
        /// applied.
        /// </summary>
        public const int TVIF_CHILDREN = 0x40;   // 检查是不是有孩子节点
        /*
* TreeView_SetItem消息
* */
        public const int TV_FIRST = 0x1100;
        /// <summary>
        /// Tree-view message number, TV_FIRST plus 63, which BindTree sends to update a single
        /// item.
        /// </summary>
        public const int TVM_SETITEM = TV_FIRST + 63;
        /// <summary>
        /// Managed copy of the Win32 TVITEM layout, passed by reference to SendMessage, so its
        /// members must keep this order.
        /// </summary>
        public struct TVITEM
        {
            public uint mask;
            public System.IntPtr hItem;
            public uint state;
            public uint stateMask;
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public int lParam;
        };
        /* TreeView的 ITEM*/
        [System.Runtime.InteropServices.DllImport("User32.DLL")]
        public static extern int SendMessage(System.IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);
       
        private string cj;

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string KeyWord
        {
            get { return cj; }
            set { cj = value; }
        }
        /// <summary>
        /// Backing store for AddSpRow; if it is still null at Load it becomes an empty clone of the
        /// result table, so every later Select and ImportRow sees the same columns.
        /// </summary>
        private DataTable ck;

        /// <summary>
        /// 已添加的VIP卡资料
        /// </summary>
        public DataTable AddSpRow
        {
            get { return ck; }
            set { ck = value; }
        }

        /// <summary>
        /// Result for the caller after OK: a comma list of vpid values in specific mode, a full
        /// SELECT of ipos_vip Ids in category mode, or empty for all. In specific mode new ids are
        /// appended to whatever it already holds.
        /// </summary>
        private string cl;
        /// <summary>
        /// 过滤条件
        /// </summary>
        public string ConditionWord
        {
            get { return cl; }
            set { cl = value; }
        }

        private string cm;
        /// <summary>
        /// 查看范围编码
        /// </summary>
        public string ViewCode
        {
            get { return cm; }
            set { cm = value; }
        }

        private string cn;
        /// <summary>
        /// 查看范围文本
        /// </summary>
        public string ViewStr
        {
            get { return cn; }
            set { cn = value; }
        }

        /// <summary>
        /// btnOK_Click sets this to true in every branch before closing; nothing in this form sets
        /// it back to false.
        /// </summary>
        private bool co;
        /// <summary>
        /// 是否点击了确定
        /// </summary>
        public bool Flag
        {
            get { return co; }
            set { co = value; }
        }
 

        public FrmVIPMoreSelect()
        {
            InitializeComponent();
 
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds both grids from one query result, fills the tree's top level and starts the form
        /// in specific mode.
        /// </summary>
        private void FrmVIPMoreSelect_Load(object sender, EventArgs e)
        {  
            DataTable dt =null;
            bool ppgl = false;
            // ppgl is true only when user_ppgl converts to 1; any other number leaves it false.
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ppgl = true;
            }
            // An empty filter string here means no tree condition, so the list is limited only by
            // the keyword, ppgl and the user id.
            dt = Bus_Rule_UsersRule.GetVIPListByFilter(string.Empty,txtKeyWord.Text, ppgl, UserInfo["user_id"].ToString());

            #region 初始化VIP卡的DataGridView
            // Each grid column is created by hand with DataPropertyName equal to the data column
            // name, so binding fills these columns rather than generating new ones; sorting is
            // switched off.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dgvt = new DataGridViewTextBoxColumn();
                dgvt.HeaderText = dc.ColumnName;
                dgvt.Name = dc.ColumnName;
                dgvt.DataPropertyName = dc.ColumnName;
                dgvt.SortMode = DataGridViewColumnSortMode.NotSortable;

                // vpid and pp_id stay bound but hidden; the hidden vpid cell is the key that every
                // Select in the add and remove handlers reads.
                if (dc.ColumnName == "vpid")
                {
                    dgvt.Visible = false;
                }
                if (dc.ColumnName == "pp_id")
                {
                    dgvt.Visible = false;
                }
                dvCommodity.Columns.Add(dgvt);
 
                
            }
            #endregion
            // A table supplied by the caller is kept with its rows; otherwise Clone gives the same
            // columns with zero rows.
            if(AddSpRow==null)
            {
              AddSpRow= dt.Clone();
            }
            #region VIP卡添加
     
            // The right-hand grid gets the same columns so rows imported from the result table
            // bind into it unchanged.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dgvt = new DataGridViewTextBoxColumn();
                dgvt.HeaderText = dc.ColumnName;
                dgvt.Name = dc.ColumnName;
                dgvt.DataPropertyName = dc.ColumnName;
                dgvt.SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dc.ColumnName == "vpid")
                {
                    dgvt.Visible = false;
                }
                if (dc.ColumnName == "pp_id")
                {
                    dgvt.Visible = false;
                }
                addGrid.Columns.Add(dgvt);
     
            }

            #endregion

            // Bound only after the columns exist, so the data lands in the hand-built columns.
            dvCommodity.DataSource = dt;

            BindTree();

            if (!txtKeyWord.Focused) txtKeyWord.Focus();
            // Setting this raises rbSelectSp_CheckedChanged, which disables and clears cbFX, so
            // the form opens in specific mode.
            rbSelectSp.Checked = true;
          
            
        }

        #region BindTree
        /// <summary>
        /// Adds one top-level node per attribute group and forces an expand button on each, so
        /// their children can be loaded lazily.
        /// </summary>
        private void BindTree()
        {
            TreeNode node;

            using (DataTable setDt = Bus_Rule_UsersRule.GetVIPFjsxListBySet())
            {
                foreach (DataRow dr in setDt.Rows)
                {
                    node = new TreeNode();
                    node.Text = dr["xsmc"].ToString();
                    // Name holds the group Id, which trComm_BeforeExpand passes back to load this
                    // group's children.
                    node.Name = dr["Id"].ToString();
                    node.StateImageIndex = 0;
                    node.ImageIndex = 0;
                    trComm.Nodes.Add(node);
                }
            }

            // The new nodes have no children yet, so the tree would draw no expand button; setting
            // cChildren to 1 through TVM_SETITEM forces one, letting BeforeExpand fire.
            TVITEM tvi;
            foreach (TreeNode tn in trComm.Nodes)
            {
                tvi = new TVITEM();
                tvi.cChildren = 1;
                tvi.hItem = tn.Handle;
                tvi.mask = TVIF_CHILDREN;
                SendMessage(trComm.Handle, TVM_SETITEM, 0, ref tvi);
            }
        }
        #endregion

        #region 递归选中子结点
        /// <summary>
        /// Copies the given state into ImageIndex and SelectedImageIndex of every descendant,
        /// recursing through each level.
        /// </summary>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode temp in node.Nodes)
                {
                    temp.ImageIndex = state;
                    temp.SelectedImageIndex = state;
                    if (temp.Nodes.Count > 0)
                        SelectChildNode(temp, state);
                }
            }
        }
        #endregion

        #region 递归选中父结点
        /// <summary>
        /// Recomputes the parent's state from its children: counting siblings whose
        /// SelectedImageIndex is 2, all gives 2, none gives 0, anything else gives 1. Example:
        /// three children with two at 2 gives the parent 1.
        /// </summary>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                int k = 0;
                foreach (TreeNode temp in node.Parent.Nodes)
                {
                    if (temp.SelectedImageIndex == 2)
                        k++;
                }
                if (k == node.Parent.Nodes.Count)
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (k == 0)
                {
                    node.Parent.StateImageIndex = 0;
                    node.Parent.ImageIndex = 0;
                }
                else
                {
                    node.Parent.StateImageIndex = 1;
                    node.Parent.ImageIndex = 1;
                }

                // Recursion continues only while the parent has its own parent, so in a two-level
                // tree it stops at the top node.
                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }
        #endregion

        
        /// <summary>
        /// Loads a group's children from the database on its first expansion.
        /// </summary>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string value = e.Node.Name;
            // sxList records groups already loaded, so each group queries once and its children
            // are never added twice.
            if (!this.sxList.Contains(value))
            {
                bool ppgl=false; 
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    ppgl = true;
                }
                DataTable tree = Bus_Rule_UsersRule.GetVIPFjsxListByZDandSetId(value, UserInfo["user_id"].ToString(), ppgl);
                TreeNode tempNode;
                foreach (DataRow dr in tree.Rows)
                {
                    tempNode = new TreeNode();

                    // Tag carries the column name from sx_id and Name the value from ID; the
                    // filter builders write these as Tag='Name'.
                    tempNode.Tag = dr["sx_id"].ToString();
                    tempNode.Text = dr["name"].ToString();
                    tempNode.Name = dr["ID"].ToString();
                    tempNode.StateImageIndex = 0;
                    tempNode.SelectedImageIndex = 0;
                    tempNode.ImageIndex = 0;
                    e.Node.Nodes.Add(tempNode);
                }
                this.sxList.Add(value);
            }
        }

        /// <summary>
        /// Names of top-level nodes whose children have been loaded.
        /// </summary>
        List<string> sxList = new List<string>();

     
        /// <summary>
        /// Left click toggles a node: state 0 becomes 2, and any other state, including the partial
        /// 1, becomes 0.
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
                // Children take the new state first, then the parent chain is recounted from the
                // clicked node's siblings.
                SelectChildNode(e.Node, e.Node.SelectedImageIndex);
                SelectParentNode(e.Node);
            }
        }

        /// <summary>
        /// Reruns the list query with the tree filter and keyword and rebinds the result grid; rows
        /// already in AddSpRow stay there.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            StringBuilder sb1;
            int li;
            // Each top-level node that is not unselected contributes one group, and groups are
            // joined with AND while the selected children inside a group are joined with OR.
            // Example: " and ( vp.a='1'  OR vp.a='2' ) and ( vp.b='x' )". A
            // group with no child at state 2 adds nothing.
            foreach (TreeNode node in trComm.Nodes)
            {
                // Only groups at state 1 or 2 are read, and within them only children at state 2
                // supply values.
                if (node.ImageIndex != 0)
                {
                    sb1 = new StringBuilder(" and (");
                    //标记
                    li = 0;

                    foreach (TreeNode n in node.Nodes)
                    {
                        if (n.ImageIndex == 2)
                        {
                            // li counts the terms written so far; the first term has no OR before
                            // it.
                            if (li == 0)
                            {
                                sb1.Append(string.Format(" vp.{0}='{1}' ", n.Tag, EscapeSqlValue(n.Name)));
                          
                                li++;
                            }
                            else
                                sb1.Append(string.Format(" OR vp.{0}='{1}'", n.Tag, EscapeSqlValue(n.Name)));
                        }
                    }
                    if (li != 0)
                    {
                        sb1.Append(" )");
                        sb.Append(sb1);
                    }
                }
          
            }

            bool ppgl = false;
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ppgl = true;
            }
            using (DataTable dt = Bus_Rule_UsersRule.GetVIPListByFilter(sb.ToString(),txtKeyWord.Text, ppgl,UserInfo["user_id"].ToString()))
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// Copies every ticked row of the result grid into AddSpRow, skipping cards already there.
        /// </summary>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            { 

                DataTable dt = dvCommodity.DataSource as DataTable;

                int count = dvCommodity.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    object flag = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    // A null cell means the checkbox was never touched, so the row is treated as
                    // unticked.
                    if (flag == null)
                        continue;
                    if ((bool)flag)
                    {
                        // The vpid value goes unquoted into DataTable.Select, for example vpid 15
                        // gives "vpid =15"; a match means the card is already chosen.
                        DataRow[] drs = AddSpRow.Select("vpid =" + dvCommodity.Rows[i].Cells["vpid"].Value);
                        if (drs != null && drs.Length > 0)
                        {
                            continue;
                        }
                        // ImportRow copies the matching source row with its values into AddSpRow.
                        DataRow[] addrows = dt.Select("vpid =" + dvCommodity.Rows[i].Cells["vpid"].Value);
                        if (addrows != null && addrows.Length > 0)
                            AddSpRow.ImportRow(addrows[0]);
                    }
                }

                // Rebinding refreshes the right-hand grid with the updated table.
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Removes every ticked row of the right-hand grid from AddSpRow.
        /// </summary>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                int delIndex = 0;
                int count = addGrid.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    // Removing a row from AddSpRow also drops its grid row and shifts later rows
                    // up, so subtracting delIndex keeps the index on the next unvisited row.
                    // Example: rows A, B, C with A and B ticked; i=0 removes A, i=1 reads row 0
                    // (now B) and removes it, i=2 reads row 0, now C.
                    object flag = addGrid.Rows[i - delIndex].Cells["mxCancel"].Value;
                    if (flag == null)
                        continue;
                    if ((bool)flag)
                    {
                        DataRow[] drs = AddSpRow.Select("vpid =" + addGrid.Rows[i - delIndex].Cells["vpid"].Value);
                        if (drs != null && drs.Length > 0)
                        {
                            AddSpRow.Rows.Remove(drs[0]);
                            delIndex++;
                        }
                    }
                }

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Replaces AddSpRow with a full copy of the rows currently listed, so earlier picks not in
        /// this list are dropped.
        /// </summary>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {

                DataTable dt = dvCommodity.DataSource as DataTable;
                AddSpRow = dt.Copy();
                addGrid.DataSource = AddSpRow;
            }
        }

        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                // Clearing rows keeps the columns, so later additions still fit.
                AddSpRow.Rows.Clear();

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// The three radio handlers keep one mode checked; cbFX is enabled only in category mode
        /// and is cleared when leaving it for specific or all.
        /// </summary>
        private void rbSelectSp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSelectSp.Checked)
            {
                rbFL.Checked = false;
                rbAll.Checked = false;
                cbFX.Enabled = false;
                cbFX.Checked = false;
            }
        }

        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFL.Checked)
            {
                rbSelectSp.Checked = false;
                rbAll.Checked = false;
                cbFX.Enabled = true;
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                rbSelectSp.Checked = false;
                rbFL.Checked = false;
                cbFX.Enabled = false;
                cbFX.Checked = false;
            }
        }

        /// <summary>
        /// Reruns the list query with the current tree filter and keyword, just as btnSearch_Click
        /// does.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            StringBuilder sb1;
            int li;
            // Same grouping as btnSearch_Click.
            foreach (TreeNode node in trComm.Nodes)
            {
                if (node.ImageIndex != 0)
                {
                    sb1 = new StringBuilder(" and (");
                    //标记
                    li = 0;

                    foreach (TreeNode n in node.Nodes)
                    {
                        if (n.ImageIndex == 2)
                        {
                            if (li == 0)
                            {
                                sb1.Append(string.Format(" vp.{0}='{1}' ", n.Tag, EscapeSqlValue(n.Name)));
                          
                                li++;
                            }
                            else
                                sb1.Append(string.Format(" OR vp.{0}='{1}'", n.Tag, EscapeSqlValue(n.Name)));
                        }
                    }
                    if (li != 0)
                    {
                        sb1.Append(" )");
                        sb.Append(sb1);
                    }
                }
          
            }

            bool ppgl = false;
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ppgl = true;
            }

            using (DataTable dt = Bus_Rule_UsersRule.GetVIPListByFilter(sb.ToString(),txtKeyWord.Text, ppgl,UserInfo["user_id"].ToString()))
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// Writes the results for the chosen mode: specific cards, categories, or everything
        /// otherwise.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbSelectSp.Checked)
            {
                // Example with ConditionWord empty at first and two rows, vpid 3 and 7, cards A1
                // and A2: ConditionWord becomes "3,7" and ViewCode "[A1,A2]".
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    ViewCode = "[";
                    ViewStr = "[";

                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(ConditionWord))
                        {
                            ConditionWord += ",";
                            ViewCode += ",";
                            ViewStr += ",";
                        }
                        ConditionWord += AddSpRow.Rows[i]["vpid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["卡号"].ToString();
                        ViewStr += AddSpRow.Rows[i]["会员名称"].ToString();
                    }

                    ViewCode += "]";
                    ViewStr += "]";
                }
                else
                {
                    ConditionWord = "";

                    ViewCode = "[ALL]";
                    ViewStr = "[ 全部 ]";
                }

                Flag = true;

                Close();
            }
            else if (rbFL.Checked)
            {
                // fx reflects cbFX, the inversion checkbox.
                bool fx = false;
                if (cbFX.Checked)
                    fx = true;

                bool flag = false;

                // A full SELECT of ipos_vip Ids; "where 1 = 1" lets every group start with " and".
                // Unlike the search filter, columns have no vp. prefix.
                StringBuilder sb = new StringBuilder("select Id from ipos_vip where 1 = 1 ");
                StringBuilder sb1;
                int li;
                foreach (TreeNode node in trComm.Nodes)
                {
                    if (node.ImageIndex != 0)
                    {
                        sb1 = new StringBuilder(" and (");
                        //标记
                        li = 0;

                        foreach (TreeNode n in node.Nodes)
                        {
                            if (n.ImageIndex == 2)
                            {
                                // flag records that at least one child at state 2 was found
                                // anywhere in the tree.
                                flag = true;
                                if (li == 0)
                                {
                                    // Closes the previous group's bracket before opening a new
                                    // one. Example with ViewStr empty at first, groups Level
                                    // (Gold, Silver) and Region (North): the text becomes
                                    // "Level[Gold,Silver]Region[North]" after the closing bracket
                                    // below.
                                    if (!string.IsNullOrEmpty(ViewStr))
                                       ViewStr+="]";
                                    ViewStr += node.Text + "[" + n.Text;
                                    // Inverting turns each comparison into <> joined with AND.
                                    if (fx)
                                        sb1.Append(string.Format(" {0}<>'{1}' ", n.Tag, EscapeSqlValue(n.Name)));
                                    else
                                        sb1.Append(string.Format(" {0}='{1}' ", n.Tag, EscapeSqlValue(n.Name)));
                                    li++;
                                }
                                else
                                {
                                    if (fx)
                                        sb1.Append(string.Format(" AND {0}<>'{1}'", n.Tag, EscapeSqlValue(n.Name)));
                                    else
                                        sb1.Append(string.Format(" OR {0}='{1}'", n.Tag, EscapeSqlValue(n.Name)));
                                    ViewStr += "," + n.Text;
                                }
                            }
                        }
                        if (li != 0)
                        {
                            sb1.Append(" )");
                            sb.Append(sb1);
                        }
                    }
          
                }
                if (!string.IsNullOrEmpty(ViewStr))
                    ViewStr += "]";
                // Without any selected child the category choice collapses to the all result.
                if (flag)
                {
                    ViewCode = "[分类]".ToString();
                    ConditionWord = sb.ToString();

                    // With inversion the description gets the prefix 除, matching the <> terms in
                    // the query.
                    if (cbFX.Checked)
                        ViewStr = "除" + ViewStr;
                }
                else
                {
                    ConditionWord = "";
                    ViewCode = "[ALL]".ToString();
                    ViewStr = "[ 全部 ]";
                }
                Flag = true;

                Close();
            }
            else
            {
                // Covers rbAll and the case where no mode is checked.
                ConditionWord = "";
                    ViewCode = "[ALL]".ToString();
                    ViewStr = "[ 全部 ]";
                
                Flag = true;

                Close();
            }
        }

        /// <summary>
        /// Double-clicking a result row ticks it and adds that card to AddSpRow unless it is
        /// already there.
        /// </summary>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {

                DataTable dt = dvCommodity.DataSource as DataTable;
                // Header clicks give a row index of -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;

                DataRow[] drs = AddSpRow.Select("vpid =" + dvCommodity.Rows[e.RowIndex].Cells["vpid"].Value);
                if (drs != null && drs.Length > 0)
                {
                    return;
                }
                DataRow[] addrows = dt.Select("vpid =" + dvCommodity.Rows[e.RowIndex].Cells["vpid"].Value);
                if (addrows != null && addrows.Length > 0)
                    AddSpRow.ImportRow(addrows[0]);
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Double-clicking cell content in the right-hand grid removes that card from AddSpRow.
        /// </summary>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                // The tick is set before the removal; once the row is removed, its grid row
                // disappears after the rebinding.
                addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;
                DataRow[] drs = AddSpRow.Select("vpid =" + addGrid.Rows[e.RowIndex].Cells["vpid"].Value);

                if (drs != null && drs.Length > 0)
                {
                    AddSpRow.Rows.Remove(drs[0]);
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Only the mxCancel checkbox may be edited; any other cell cancels editing, keeping the
        /// data read-only.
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
        /// Only the mxAdd checkbox may be edited; editing any other cell is cancelled.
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


    }
}
