/*
 * Lets the user pick rows (keyed by sytid) from a search grid into a second grid, then reports the
 * choice through properties. Load queries Bus_Rule_UsersRule.GetSYTListByFilter with the keyword
 * and the user's sd_id, user_code and org_id, builds identical text columns in both grids and
 * gives AddSpRow the result's schema. The transfer buttons and double-clicks copy or remove
 * DataRows in AddSpRow, matched by sytid, and rebind addGrid to it. btnOK_Click turns AddSpRow
 * into a comma-joined id list and bracketed code/name strings, sets Flag and closes. Tree helpers
 * keep tri-state node marks through image indices and load child nodes lazily, once per node name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IPOS_Business;
namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmSYTSelect : BaseForm

    {
        /// <summary>
        /// 发送message的方法
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(
            IntPtr hWnd,        // handle to destination window
            uint Msg,       // message
            int wParam,// first message parameter
            ref TVITEM iParam  // second message parameter
            );
        /// <summary>
        /// Win32 tree-view values: TVIF_CHILDREN is the mask bit 64 (0x40) marking cChildren as
        /// valid, and TVM_SETITEM works out to 0x1100 + 63 = 0x113F.
        /// </summary>
        public const int TVIF_CHILDREN = 64;
        public const int TV_FIRST = 0x1100; //TreeView messages
        public const int TVM_SETITEM = (TV_FIRST + 63);

        /// <summary>
        /// 树形节点第三状态
        /// </summary>
        /// <remarks></remarks>
        public struct TVITEM
        {
            /// <summary>
            /// Fields are declared in the Win32 TVITEM order, because SendMessage marshals the
            /// struct by field position.
            /// </summary>
            public uint mask;
            public IntPtr hItem;
            public uint state;
            public uint stateMask;
            public string  pszText;
            public int    cchTextMax;
            public int    iImage;
            public int    iSelectedImage;
            public int    cChildren;
            public int    lParam;
        }

        /// <summary>
        /// Names of tree nodes whose children are already loaded; trComm_BeforeExpand checks it so
        /// that each node queries the database only once.
        /// </summary>
        private List<string> sxList = new List<string>();

        public FrmSYTSelect()
        {
            InitializeComponent();

        }

        private string _KeyWord;

        public string KeyWord
        {
            get { return _KeyWord; }
            set { _KeyWord = value; }
        }

        /// <summary>
        /// Rows chosen so far. Its columns match the search table, so ImportRow copies values by
        /// column name and Select("sytid = …") can find duplicates.
        /// </summary>
        private System.Data.DataTable addSpRowValue;

        /// <summary>
        /// Comma-joined sytid values built by btnOK_Click; an empty string means nothing was
        /// chosen.
        /// </summary>
        private string strWheremask;
        /// <summary>
        /// 输出 代码
        /// </summary>
        private string viewCode;

        /// <summary>
        /// 输出 名称
        /// </summary>
        private string viewStr;

        /// <summary>
        /// 标示是否已选择数据
        /// </summary>
        private bool flag;


        /// <summary>
        /// 已选择商品
        /// </summary>
        public DataTable AddSpRow
        {
            get { return addSpRowValue; }
            set { addSpRowValue = value; }
        }
        /// <summary>
        /// 编码统一返回
        /// </summary>
        public string ConditionWord
        {
            get { return strWheremask; }
            set { strWheremask = value; }
        }
        /// <summary>
        /// 输出 代码
        /// </summary>
        public string ViewCode
        {
            get { return viewCode; }
            set { viewCode = value; }
        }
        /// <summary>
        /// 输出 名称
        /// </summary>
        public string ViewStr
        {
            get { return viewStr; }
            set { viewStr = value; }
        }
        /// <summary>
        /// 标示是否已选择数据
        /// </summary>
        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSYTSelect_Load(object sender, EventArgs e)
        {
            string sytxz = string.Empty;
            string ztxz = string.Empty;
            // Both filter strings are empty and the keyword box is usually still blank at this
            // point. The columns of this result set the layout of both grids.
            DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetSYTListByFilter(true, sytxz, string.Empty, txtKeyWord.Text, UserInfo["sd_id"].ToString(),UserInfo["user_code"].ToString(),UserInfo["org_id"].ToString());
            // Each column is bound through DataPropertyName and sorting is turned off. sytid and
            // the attribute columns stay in the grid but are hidden, because the transfer handlers
            // read Cells["sytid"] from grid rows.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dgc = new DataGridViewTextBoxColumn();
                dgc.HeaderText = dc.ColumnName;
                dgc.Name = dc.ColumnName;
                dgc.DataPropertyName = dc.ColumnName;
                dgc.SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dc.ColumnName == "sytid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dgc.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dgc.Visible = false;
                }
                this.dvCommodity.Columns.Add(dgc);
            }

            // A table the caller set before Load is kept. Otherwise an empty clone supplies the
            // same columns, so later ImportRow calls and sytid filters work.
            if (AddSpRow == null)
            {
                AddSpRow = dt.Clone();
            }

            // addGrid gets the same bound columns, so its rows look like the search rows and also
            // expose a sytid cell.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dgc = new DataGridViewTextBoxColumn();
                dgc.HeaderText = dc.ColumnName;
                dgc.Name = dc.ColumnName;
                dgc.DataPropertyName = dc.ColumnName;
                dgc.SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dc.ColumnName == "sytid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dgc.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dgc.Visible = false;
                }
                this.addGrid.Columns.Add(dgc);
            }

            // The grid is bound only after its columns exist; their DataPropertyName values match
            // the table's column names, so the bound data fills them.
            this.dvCommodity.DataSource = dt;
            //搜索key
            if (!txtKeyWord.Focused) txtKeyWord.Focus();
        }

        #region ..Events
        /// <summary>
        /// 子节点选择状态与父节点一致
        /// </summary>
        /// <param name="node"></param>
        /// <param name="state"></param>
        /// <remarks></remarks>
        private void SelectChildNode(TreeNode node, int state)
        {
            // Gives every descendant, at any depth, the parent's ImageIndex and
            // SelectedImageIndex. With imageList1, 0 is the unselected image and 2 is the selected
            // one. StateImageIndex is left unchanged.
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
        /// 若父节点下的子节点全为已选择状态，则父节点也选中，若父节点下的子节点全未未修改状态，则父节点为未选择状态，其他为半选状态
        /// </summary>
        /// <param name="node"></param>
        /// <remarks></remarks>
        private void SelectParentNode(TreeNode node)
        {
            // Counts the siblings whose SelectedImageIndex is 2. If all of them are, the parent
            // gets 2; if none are, it gets 0; otherwise it gets the half image 1. Example:
            // siblings at 2, 0, 0 give y=1, so the parent becomes 1. Siblings at 1, 0 give y=0, so
            // the parent becomes 0, because a half-marked child does not count as chosen.
            if (node.Parent != null)
            {
                int y = 0;
                foreach (TreeNode n in node.Parent.Nodes)
                {
                    if (n.SelectedImageIndex == 2)
                        y = y + 1;
                }
                if (y == node.Parent.Nodes.Count)
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (y == 0)
                {
                    node.Parent.StateImageIndex = 0;
                    node.Parent.ImageIndex = 0;
                }
                else
                {
                    node.Parent.StateImageIndex = 1;
                    node.Parent.ImageIndex = 1;
                }

                // Walks upward one level per call; the last call, made with a child of the root,
                // also updates the root itself.
                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }

        /// <summary>
        /// 加载子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Loads a node's children the first time it expands. Children get sx_id as Tag, name
            // as Text and ID as Name, and start unselected (0).
            string strNodeName = e.Node.Name;
            string strSetId = string.Empty;
            if (!this.sxList.Contains(strNodeName))
            {
                // The node named "-888" is queried with node name "0" and set id "-888"; every
                // other node passes an empty set id and its own name twice.
                if (strNodeName == "-888")//虚拟伙伴关系
                {
                    strNodeName = "0";
                    strSetId = "-888";

                }
                else
                {
                }
                bool isSy = false;
                DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(strSetId, strNodeName, strNodeName, UserInfo["user_code"].ToString(),isSy,UserInfo["org_id"].ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode ChildNode = new TreeNode();
                    ChildNode.Tag = dr["sx_id"].ToString();
                    ChildNode.Text = dr["name"].ToString();
                    ChildNode.Name = dr["ID"].ToString();
                    ChildNode.StateImageIndex = 0;
                    ChildNode.SelectedImageIndex = 0;
                    ChildNode.ImageIndex = 0;
                    e.Node.Nodes.Add(ChildNode);
                }
                // Records the original e.Node.Name (still "-888" for that node, not "0"), because
                // the check at the top of the method tests that name.
                sxList.Add(e.Node.Name);
            }
        }


        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A left click on an unselected node (0) marks it as selected (2). Any other value,
            // including half (1), clears it to 0. The new mark then spreads down to the
            // descendants and up to the ancestors.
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
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // yxList stays empty, so this query matches the one in Load except for the keyword now
            // typed in txtKeyWord.
            StringBuilder yxList = new StringBuilder();
            string sytxz = string.Empty;

            using (DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetSYTListByFilter(true, sytxz, yxList.ToString(), txtKeyWord.Text, UserInfo["sd_id"].ToString(),UserInfo["user_code"].ToString(),UserInfo["org_id"].ToString()))
            {
                this.dvCommodity.DataSource = dt;
                this.dvCommodity.Focus();
            }
        }

        /// <summary>
        /// 左移增加一个商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            // Goes through every left row. A null mxAdd value means the box was never ticked.
            // Ticked rows are imported unless AddSpRow already has that sytid, so pressing the
            // button twice adds nothing new. The filter concatenates the raw cell value, for
            // example "sytid =15".
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dt = this.dvCommodity.DataSource as DataTable;
                int rowC = this.dvCommodity.Rows.Count;

                for (int i = 0; i < rowC; i++)
                {
                    object ochecked = this.dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (ochecked == null)
                        continue;
                    else if ((bool)ochecked)
                    {
                       DataRow[] pddr=  AddSpRow.Select("sytid =" + dvCommodity.Rows[i].Cells["sytid"].Value);
                       if (pddr != null && pddr.Length > 0)
                       {
                           continue;
                       }
                       // The source DataRow is found in the bound table by sytid instead of by
                       // grid index. ImportRow then copies its values into AddSpRow.
                       DataRow[] ddr =   dt.Select("sytid =" + dvCommodity.Rows[i].Cells["sytid"].Value);
                       if (ddr != null && ddr.Length > 0) AddSpRow.ImportRow(ddr[0]);
                    }
                }
                this.addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 右移单商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            // index counts the rows removed so far. Removing a DataRow from the bound table drops
            // its grid row at once, so later rows move up. Example: with rows 0 and 1 ticked, i=0
            // removes Rows[0] and sets index=1; at i=1 the code reads Rows[0] again, which is the
            // former row 1. rowC is taken before the loop.
            if (this.addGrid.Rows.Count > 0)
            {
                DataTable dt = this.addGrid.DataSource as DataTable;
                int index = 0;
                int rowC = this.addGrid.Rows.Count;
                for (int i = 0; i < rowC; i++)
                {
                    object ochecked = this.addGrid.Rows[i - index].Cells["mxCancel"].Value;
                    if (ochecked == null)
                        continue;
                    else if ((bool)ochecked)
                    {
                       DataRow[] ddr =  AddSpRow.Select("sytid =" + addGrid.Rows[i - index].Cells["sytid"].Value);
                       if (ddr != null && ddr.Length > 0)
                       {
                           AddSpRow.Rows.Remove(ddr[0]);
                           index = index + 1;
                       }
                    }
                }
                this.addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 左移增加全部商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            // Replaces the whole selection with a copy of the current search result. Earlier picks
            // that are not in the current result are dropped. Because it is a copy, later removals
            // do not touch the left grid's table.
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dt = this.dvCommodity.DataSource as DataTable;
               AddSpRow = dt.Copy();
                this.addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 右移全部商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            // Only the rows are cleared; the table and its columns stay, so later ImportRow calls
            // still have a matching schema.
            if (this.addGrid.Rows.Count > 0)
            {
                AddSpRow.Rows.Clear();
                this.addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 选择单个商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSelectSp_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选择商品分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 全部商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StringBuilder yxList = new StringBuilder();
            string sytxz = string.Empty;
            using (DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetSYTListByFilter(true, sytxz, yxList.ToString(), txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                this.dvCommodity.DataSource = dt;
                this.dvCommodity.Focus();
            }
        }


        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //是否已选择数据
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    // Example with ConditionWord starting empty and rows (sytid 3, code A) and
                    // (sytid 7, code B): the first pass adds no comma and gives "3" and "[A"; the
                    // second pass sees ConditionWord is non-empty and gives "3,7" and "[A,B". The
                    // closing brackets are added after the loop. Separators depend only on whether
                    // ConditionWord is empty.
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
                        ConditionWord += AddSpRow.Rows[i]["sytid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["收银台代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["收银台名称"].ToString();
                    }
                    ViewCode += "]";
                    ViewStr += "]";
                }
                else
                {
                    // With no rows chosen, the caller gets an empty condition and the all-items
                    // display strings.
                    ConditionWord = "";
                    ViewCode = "[ALL]";
                    ViewStr = "[ 全部 ]";
 
                }
                // Flag is set after both branches, so a caller can tell the dialog was confirmed
                // even when nothing was chosen.
                Flag = true;
                Close();
        }

        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dt = this.dvCommodity.DataSource as DataTable;
                // RowIndex is -1 for a column-header double-click, which has no row to add.
                if (e.RowIndex < 0)
                {
                    return;
                }
             // Ticks the row's box and then adds that one row the same way btnAddOne_Click does.
             // It returns early, without rebinding addGrid, when the sytid is already selected.
             this.dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;
             DataRow[] pddr = AddSpRow.Select("sytid =" + dvCommodity.Rows[e.RowIndex].Cells["sytid"].Value);
                       if (pddr != null && pddr.Length > 0)
                       {
                           return;
                       }
                       DataRow[] ddr = dt.Select("sytid =" + dvCommodity.Rows[e.RowIndex].Cells["sytid"].Value);
                       if (ddr != null && ddr.Length > 0) AddSpRow.ImportRow(ddr[0]);
                this.addGrid.DataSource = AddSpRow;
            }
        }

        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // CellContentDoubleClick fires only on a cell's content, not on empty space in the
            // cell. The matching row is removed from AddSpRow by sytid.
            if (this.addGrid.Rows.Count > 0)
            {
                DataTable dt = this.addGrid.DataSource as DataTable;
                if (e.RowIndex < 0)
                {
                    return;
                }
                 this.addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;
                DataRow[] ddr = AddSpRow.Select("sytid =" + addGrid.Rows[e.RowIndex].Cells["sytid"].Value);
                if (ddr != null && ddr.Length > 0)
                {
                    AddSpRow.Rows.Remove(ddr[0]);
                }
                this.addGrid.DataSource = AddSpRow;
            }
        }

        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels editing for every column except the checkbox, so the bound data cannot be
            // changed while the tick can still be toggled.
            if (this.addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string strSetId = "-888";
            bool isSy = false;
            string sName = e.Node.Name;
        }

        private void FrmSYTSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 runs the same path as the OK button, whose caption shows that shortcut.
            if(e.KeyValue == (int) Keys.F5)
            {
                btnOK_Click(sender, e);
            }
        }

    }
}
