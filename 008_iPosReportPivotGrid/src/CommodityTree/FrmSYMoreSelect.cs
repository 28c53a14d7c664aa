/*
 * Runs a product picker dialog with three panes: a left tree of attribute groups whose values load
 * on first expand, a middle grid of products from Bus_Rule_UsersRule.GetShangPinListByFilter, and
 * a right grid holding the chosen rows in AddSpRow. Ticked tree values become parenthesised OR
 * groups joined by AND, and these refilter the middle grid on search or refresh. Arrow buttons,
 * double clicks and tick boxes move rows between the two grids, using spid as the key. The three
 * radio buttons decide how btnOK_Click turns this state into ConditionWord, ViewCode and ViewStr:
 * a comma list of spid values from the basket, a select statement built from the ticked tree
 * values, or the all-products values. Flag is set before the dialog closes through OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IPOS_Business;
using IPOS_Common;

namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmSYMoreSelect : BaseForm
    {
        private string _keyWord;
        public string KeyWord
        {
            get { return _keyWord; }
            set { _keyWord = value; }
        }

        /// <summary>
        /// Basket of chosen product rows shown in addGrid. It has the listing's column set (cloned
        /// in load or copied in btnAddMore_Click), so rows can be copied in with ImportRow and
        /// found by spid.
        /// </summary>
        private DataTable _SpRow;
        public DataTable AddSpRow
        {
            get { return _SpRow; }
            set { _SpRow = value; }
        }

        /// <summary>
        /// Output filter after OK: a comma list of spid values, a select statement over
        /// com_base_shangpin, or an empty string for all products.
        /// </summary>
        private string _conditionWord;
        public string ConditionWord
        {
            get { return _conditionWord; }
            set { _conditionWord = value; }
        }

        /// <summary>
        /// Output label pair built in btnOK_Click alongside ConditionWord; ViewCode holds codes or
        /// a fixed marker, and ViewStr holds the readable names.
        /// </summary>
        private string _viewCode;
        public string ViewCode
        {
            get { return _viewCode; }
            set { _viewCode = value; }
        }

        private string _viewStr;
        public string ViewStr
        {
            get { return _viewStr; }
            set { _viewStr = value; }
        }

        /// <summary>
        /// Set to true on each path out of btnOK_Click and nowhere else in this class, so it tells
        /// OK apart from any other way the window closes.
        /// </summary>
        private bool _flag = false;
        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// Win32 tree-view message values used by BindTree to give top-level nodes an expand button
        /// before they have any children.
        /// </summary>
        public const int TVIF_CHILDREN = 0x0040;
        public const int TV_FIRST = 0x1100;
        public const int TVM_SETITEM = TV_FIRST + 63;
        /// <summary>
        /// Names (IDs) of top-level nodes whose children trComm_BeforeExpand has already loaded;
        /// checking it keeps a second expansion from adding the same values again.
        /// </summary>
        private List<string> sxList = new List<string>();
        /// <summary>
        /// Managed layout of the native tree-view item record passed by reference with TVM_SETITEM;
        /// only mask, hItem and cChildren are filled here.
        /// </summary>
        public struct TVITEM
        {
            public uint mask;
            public IntPtr hItem;
            public uint state, stateMask;

            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public int cchTextMax, iImage, iSelectedImage, cChildren, lParam;
        }

        /// <summary>
        /// SendMessage overload taking the TVITEM by reference, so the tree control reads the
        /// record directly.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);

        public FrmSYMoreSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds both grids' columns from the schema of a product query with no clause, hides spid
        /// and pp_id in each grid, then binds the listing and fills the tree.
        /// </summary>
        private void FrmSYMoreSelect_Load(object sender, EventArgs e)
        {
            // A user_ppgl value of 1 turns on the ifppgl flag passed to every product query; each
            // handler that queries repeats this same test.
            bool ifppgl = false;
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ifppgl = true;
            }

            DataTable table = Bus_Rule_UsersRule.GetShangPinListByFilter(string.Empty, txtKeyWord.Text, ifppgl, UserInfo["user_id"].ToString());

            // Columns are made by hand with DataPropertyName so binding fills them, and sorting is
            // turned off; the designer's mxAdd tick column stays first.
            foreach (DataColumn dc in table.Columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = dc.ColumnName;
                col.Name = dc.ColumnName;
                col.DataPropertyName = dc.ColumnName;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "spid")
                {
                    col.Visible = false;
                }
                if (dc.ColumnName == "pp_id")
                {
                    col.Visible = false;
                }
                dvCommodity.Columns.Add(col);
            }

            // A basket supplied by the caller is kept. Otherwise an empty table with the listing's
            // schema is made, so ImportRow and the spid Select calls work on it.
            if (AddSpRow == null)
            {
                AddSpRow = table.Clone();
            }


            // addGrid gets the same columns under the same names because it shows rows of
            // AddSpRow, which has that schema.
            foreach (DataColumn dc in table.Columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = dc.ColumnName;
                col.Name = dc.ColumnName;
                col.DataPropertyName = dc.ColumnName;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "spid")
                {
                    col.Visible = false;
                }
                if (dc.ColumnName == "pp_id")
                {
                    col.Visible = false;
                }
                addGrid.Columns.Add(col);
            }

            dvCommodity.DataSource = table;
            BindTree();
            if (!txtKeyWord.Focused) txtKeyWord.Focus();
            // Setting this fires rbSelectSp_CheckedChanged, so the dialog starts in per-product
            // mode with cbFX disabled and cleared.
            rbSelectSp.Checked = true;
        }
        /// <summary>
        /// Adds one top-level node per row of the attribute-set query, with Text from xsmc, Name
        /// from ID, and image state 0.
        /// </summary>
        private void BindTree()
        {
            TreeNode tn;
            using (DataTable dt = Bus_Rule_UsersRule.GetShangPinFjsxListBySet())
            {
                foreach (DataRow dr in dt.Rows)
                {
                    tn = new TreeNode();

                    tn.Text = dr["xsmc"].ToString();
                    tn.Name = dr["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.ImageIndex = 0;
                    trComm.Nodes.Add(tn);
                }
            }
            // Top-level nodes have no children yet, so the native item's child count is set to 1
            // through TVM_SETITEM. This shows an expand button, and expanding fires
            // trComm_BeforeExpand, which loads the real children.
            foreach (TreeNode tn1 in trComm.Nodes)
            {
                TVITEM tvItem = new TVITEM();
                tvItem.cChildren = 1;
                tvItem.hItem = tn1.Handle;
                tvItem.mask = TVIF_CHILDREN;
                SendMessage(trComm.Handle, TVM_SETITEM, 0, ref tvItem);
            }
        }
        /// <summary>
        /// Copies a tick state to every descendant's ImageIndex and SelectedImageIndex, depth
        /// first; a node with no children is left unchanged.
        /// </summary>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode sub in node.Nodes)
                {
                    sub.ImageIndex = state;
                    sub.SelectedImageIndex = state;
                    if (sub.Nodes.Count > 0) SelectChildNode(sub, state);
                }
            }
        }
        /// <summary>
        /// Works out the parent's state from its children's SelectedImageIndex: all at 2 gives 2,
        /// none at 2 gives 0, and a mix gives 1. For example, three children with two ticked give
        /// the parent 1. It recurses upward only while a grandparent exists.
        /// </summary>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                int i = 0;
                foreach (TreeNode sub in node.Parent.Nodes)
                {
                    if (sub.SelectedImageIndex == 2) i++;
                }
                if (i == node.Parent.Nodes.Count)
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (i == 0)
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
        /// Loads a group's values on its first expansion only. Each child keeps sx_id in Tag, which
        /// is later written into the filter as the column, and ID in Name, the value it is compared
        /// against.
        /// </summary>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string nodeId = e.Node.Name;
            if (!sxList.Contains(nodeId))
            {
                bool ifppgl = false;
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    ifppgl = true;
                }

                DataTable dt = Bus_Rule_UsersRule.GetShangPinFjsxListByZDandSetId(nodeId, UserInfo["user_id"].ToString(), ifppgl);        
                TreeNode tn;
                foreach (DataRow dr in dt.Rows)
                {
                    tn = new TreeNode();

                    tn.Tag = dr["sx_id"].ToString();
                    tn.Text = dr["name"].ToString();
                    tn.Name = dr["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.ImageIndex = 0;
                    e.Node.Nodes.Add(tn);
                }
                // Recorded after loading, so later expansions skip the query even if it returned
                // no rows.
                sxList.Add(nodeId);
            }
        }
        /// <summary>
        /// A left click toggles a node. State 0 becomes 2, and any other state, including the mixed
        /// 1, becomes 0. The new state is then pushed down to all descendants and rolled up to the
        /// ancestors.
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
        #region 搜索
        /// <summary>
        /// Refilters the middle grid. For each top-level node not in state 0, its children in state
        /// 2 form one parenthesised OR group, and the groups are joined by AND. For example, ticked
        /// values 5 and 7 under a group whose Tag is c give " and ( com_base_shangpin.c='5'  OR
        /// com_base_shangpin.c='7' )".
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            StringBuilder sbSql = new StringBuilder();

            foreach (TreeNode parentNode in trComm.Nodes)
            {
                if (parentNode.ImageIndex != 0)
                {
                    StringBuilder items = new StringBuilder(" and (");   //细项
                    int j = 0;    //j表示 细项
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.ImageIndex == 2)
                        {
                            if (j == 0)   //首次
                            {
                                items.Append(string.Format(" com_base_shangpin.{0}='{1}' ", childNode.Tag, childNode.Name));
                                j++;
                            }
                            else
                                items.Append(string.Format(" OR com_base_shangpin.{0}='{1}'", childNode.Tag, childNode.Name));
                        }
                    }
                    // j stays 0 when no child is ticked, and then the opened " and (" builder is
                    // dropped instead of appended.
                    if (j != 0)
                    {
                        items.Append(" )");
                        sbSql.Append(items);
                    }
                }
            }

            bool ifppgl = false;
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ifppgl = true;
            }

            // The keyword box is passed separately from the built clause; with nothing ticked the
            // clause is empty, and only the keyword and user flags filter.
            DataTable dt = Bus_Rule_UsersRule.GetShangPinListByFilter(sbSql.ToString(), txtKeyWord.Text, ifppgl, UserInfo["user_id"].ToString());

            try
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Moves every ticked listing row into the basket and skips rows whose spid is already
        /// there, so the basket holds each spid at most once.
        /// </summary>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                int RowCount = dvCommodity.Rows.Count;
//把选中的商品行添加到购物车
                for (int i = 0; i < RowCount; i++)
                {
                    // The tick column is unbound, so an untouched cell holds null, not false.
                    object obj = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (obj == null) continue;
                    if ((bool)obj)
                    {
//如果购物车已有改行，则日过
                        DataRow[] drAdd = AddSpRow.Select("spid =" + dvCommodity.Rows[i].Cells["spid"].Value);
                        if (drAdd != null && drAdd.Length > 0) continue;

                        // The row is copied from the bound source table, found by spid, not
                        // rebuilt from the grid cells.
                        DataRow[] drs = dt.Select("spid =" + dvCommodity.Rows[i].Cells["spid"].Value);
                        if (drs != null && drs.Length > 0) AddSpRow.ImportRow(drs[0]);
                    }
                }

                // Rebinding refreshes the right grid with the updated basket.
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Removes ticked rows from the basket. Removing a row from the bound table also drops it
        /// from addGrid, so the later rows move up; cnt counts removals, and i - cnt reads the
        /// shifted row. With ticked rows A, B and C, i=0 reads row 0 (A) and removes it, i=1 reads
        /// row 0 (B), and i=2 reads row 0 (C).
        /// </summary>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable dt = addGrid.DataSource as DataTable;
                int cnt = 0;                //已经删除的行数
                int rows = addGrid.Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    object obj = addGrid.Rows[i - cnt].Cells["mxCancel"].Value;
                    if (obj == null) continue;
                    if ((bool)obj)
                    {
                        DataRow[] drs1 = AddSpRow.Select("spid =" + addGrid.Rows[i - cnt].Cells["spid"].Value);
                        if (drs1 != null && drs1.Length > 0)
                        {
                            AddSpRow.Rows.Remove(drs1[0]);
                            cnt++;
                        }
                    }
                }

                addGrid.DataSource = AddSpRow;
            }
        }
    
        /// <summary>
        /// Replaces the basket with a full copy of the listing table, schema and rows, and drops
        /// earlier picks; AddSpRow then refers to a new table.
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

        /// <summary>
        /// Empties the basket's rows but keeps its columns, so later imports still fit.
        /// </summary>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                AddSpRow.Rows.Clear();

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// The three mode buttons clear each other and set cbFX. Only the category mode enables it,
        /// and the other two also clear it, so it only affects category mode in btnOK_Click.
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
        /// Same clause building and requery as btnSearch_Click, using the current tree ticks and
        /// keyword.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StringBuilder sbSql = new StringBuilder();

            foreach (TreeNode parentNode in trComm.Nodes)
            {
                if (parentNode.ImageIndex != 0)
                {
                    StringBuilder items = new StringBuilder(" and (");   //细项
                    int j = 0;    //j表示 细项
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.ImageIndex == 2)
                        {
                            if (j == 0)   //首次
                            {
                                items.Append(string.Format(" com_base_shangpin.{0}='{1}' ", childNode.Tag, childNode.Name));
                                j++;
                            }
                            else
                                items.Append(string.Format(" OR com_base_shangpin.{0}='{1}'", childNode.Tag, childNode.Name));

                        }
                    }
                    if (j != 0)
                    {
                        items.Append(" )");
                        sbSql.Append(items);
                    }
                }
            }

            bool ifppgl = false;
            if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
            {
                ifppgl = true;
            }

            DataTable dt = Bus_Rule_UsersRule.GetShangPinListByFilter(sbSql.ToString(), txtKeyWord.Text, ifppgl, UserInfo["user_id"].ToString());

            try
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// Turns the chosen mode into ConditionWord, ViewCode and ViewStr, then sets Flag and
        /// closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbSelectSp.Checked)
            {
                // Per-product mode with a non-empty basket. spid values are joined by commas into
                // ConditionWord, and values from the 商品代码 and 商品名称 columns go into bracketed
                // lists. Starting from an empty ConditionWord, rows with spid 3 and 9 give "3,9",
                // and ViewCode becomes "[", the codes joined by a comma, then "]".
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    ViewCode = "[";
                    ViewStr = "[";
                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        // The separator is decided from ConditionWord alone, so ViewCode and
                        // ViewStr get a comma exactly when ConditionWord does.
                        if (!string.IsNullOrEmpty(ConditionWord)) { 
                            ConditionWord += ","; 
                            ViewCode += ",";
                            ViewStr += ",";
                        }
                        ConditionWord += AddSpRow.Rows[i]["spid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["商品代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["商品名称"].ToString();
                    }
                    ViewCode += "]";
                    ViewStr += "]";
                }
                else
                {
                    // An empty basket falls back to the all-products values.
                    ConditionWord = "";
                    ViewCode = "[ALL]";
                    ViewStr = "[ 全部 ]";
                }
                Flag = true;
                this.Close();
            }
            else if (rbFL.Checked)
            {
                // Category mode. Ticked tree values become a select of Id from com_base_shangpin,
                // with one bracketed group per top-level node as in btnSearch_Click but without
                // the table prefix; "where 1 = 1" lets every group start with " and (".
                bool flagFX = false;
                if (cbFX.Checked) flagFX = true;

                bool hasSelected = false;
                StringBuilder sbSql = new StringBuilder("select Id from com_base_shangpin where 1 = 1 ");

                foreach (TreeNode parentNode in trComm.Nodes)
                {
                    if (parentNode.ImageIndex != 0)
                    {
                        StringBuilder items = new StringBuilder(" and (");   //细项
                        int j = 0;    //j表示 细项
                        foreach (TreeNode childNode in parentNode.Nodes)
                        {
                            if (childNode.ImageIndex == 2)
                            {
                                hasSelected = true;
                                if (j == 0)   //首次
                                {
                                    // ViewStr builds one label per group. Starting empty, groups P
                                    // with a and b, and Q with c, give "P[a", then "P[a,b", then
                                    // "P[a,b]Q[c"; the closing bracket after the loop makes
                                    // "P[a,b]Q[c]".
                                    if (!string.IsNullOrEmpty(ViewStr)) ViewStr += "]";
                                    ViewStr += parentNode.Text + "[" + childNode.Text;

                                    // With cbFX, each ticked value becomes <> and the values are
                                    // joined with AND.
                                    if (flagFX) items.Append(string.Format(" {0}<>'{1}' ", childNode.Tag, childNode.Name));
                                    else items.Append(string.Format(" {0}='{1}' ", childNode.Tag, childNode.Name));
                                    j++;
                                }
                                else
                                {
                                    if (flagFX)
                                        items.Append(string.Format(" AND {0}<>'{1}'", childNode.Tag, childNode.Name));
                                    else
                                        items.Append(string.Format(" OR {0}='{1}'", childNode.Tag, childNode.Name));
                                    ViewStr += "," + childNode.Text;
                                }
                            }
                        }
                        if (j != 0)
                        {
                            items.Append(" )");
                            sbSql.Append(items);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(ViewStr)) ViewStr += "]";
                // hasSelected is set by any ticked child, so a tree with nothing ticked gives the
                // all-products values, not an unfiltered query.
                if (hasSelected)
                {
                    ViewCode = "[分类]";
                    ConditionWord = sbSql.ToString();
                    // With cbFX the label gets the 除 prefix to match the <> and AND conditions
                    // built above.
                    if (cbFX.Checked) ViewStr = "除" + ViewStr;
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
                // Any other mode, including the rbAll button, returns the all-products values.
                ConditionWord = "";
                ViewCode = "[ALL]";
                ViewStr = "[ 全部 ]";
                Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// A double click on a listing row ticks it and adds it to the basket unless its spid is
        /// already there; a header double click has RowIndex -1 and is ignored.
        /// </summary>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                if (e.RowIndex < 0)
                {
                    return;
                }
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;

                DataRow[] drAdd = AddSpRow.Select("spid =" + dvCommodity.Rows[e.RowIndex].Cells["spid"].Value);
                if (drAdd != null && drAdd.Length > 0)
                {
                    return;
                }

                DataRow[] drs = dt.Select("spid =" + dvCommodity.Rows[e.RowIndex].Cells["spid"].Value);
                if (drs != null && drs.Length > 0)
                    AddSpRow.ImportRow(drs[0]);

               
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// A double click on basket cell content removes that row by spid, and the tick set just
        /// before goes with the row. Header cells (RowIndex -1) are ignored.
        /// </summary>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable dt = addGrid.DataSource as DataTable;
                if (e.RowIndex < 0)
                {
                    return;
                }

                Object obj = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;

                DataRow[] drs = AddSpRow.Select("spid =" + addGrid.Rows[e.RowIndex].Cells["spid"].Value);
                if (drs != null && drs.Length > 0)
                {
                    AddSpRow.Rows.Remove(drs[0]);
                }

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Cancels editing in every column except the mxCancel tick, so the copied product data
        /// can't be changed in the grid.
        /// </summary>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {

            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Same rule for the listing: only the mxAdd tick column accepts edits.
        /// </summary>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {

            }
            else
                e.Cancel = true;
        }
    }
}
