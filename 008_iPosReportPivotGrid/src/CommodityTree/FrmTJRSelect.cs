/*
 * Lets the user pick 推荐人 rows from a searchable list and returns the picks as strings.
 * FrmTJRSelect_Load fetches a table through GetTJRListByFilter and builds the same columns in the
 * left grid (dvCommodity, the candidates) and the right grid (addGrid, bound to AddSpRow). The
 * arrow buttons and double-clicks move rows between the two grids, matching them by the hidden
 * vpid column. AddSpRow is the shared state, and a caller may set it before the form loads.
 * btnOK_Click (or F5) turns AddSpRow into ConditionWord, ViewCode and ViewStr, sets Flag and
 * closes the form; the tree handlers keep three-state image indices on TreeNodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using AlsaRix.Data.DataAccessFactory;
using IPOSBus = IPOS_Business.Bus_Rule_UsersRule;
using IPOSCommon = IPOS_Common;
using System.Runtime.InteropServices;
using IPOSBusinessInfo = IPOS_Business.Bus_Rule_UsersRule;
namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmTJRSelect : BaseForm
    {
        public FrmTJRSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sequential value layout for the Win32 TVITEM structure, so it can be passed by reference
        /// to SendMessage with TVM_SETITEM.
        /// </summary>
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
        };
        public const int TVIF_CHILDREN = 0x0040;
        public const int TV_FIRST = 0x1100; //TreeView's messages  
        /// <summary>
        /// TV_FIRST plus 63, which is 0x113F, the tree-view set-item message.
        /// </summary>
        public const int TVM_SETITEM = (TV_FIRST + 63);
        /// <summary>
        /// P/Invoke into User32; the TVITEM is marshalled by reference so the control can read the
        /// mask and fields set by the caller.
        /// </summary>
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);

        #region --属性
        private string _KeyWord;
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string KeyWord
        {
            get { return _KeyWord; }
            set { _KeyWord = value; }
        }
        #endregion

        /// <summary>
        /// Holds the chosen rows and is the DataSource of addGrid. Load creates it from the list's
        /// schema only when it is null, so a table set by the caller before showing the form is
        /// kept as the starting selection.
        /// </summary>
        private DataTable _AddSpRow;
        /// <summary>
        /// 已选择要添加的推荐人行
        /// </summary>
        public DataTable AddSpRow
        {
            get { return _AddSpRow; }
            set { _AddSpRow = value; }
        }
        /// <summary>
        /// Built by btnOK_Click as comma-separated vpid values. It is appended to and not reset
        /// when rows are chosen, so any text already in it stays in front.
        /// </summary>
        private string _ConditionWord;
        /// <summary>
        /// 已选择推荐人vpid条件字符串
        /// </summary>
        public string ConditionWord
        {
            get { return _ConditionWord; }
            set { _ConditionWord = value; }
        }

        private string _ViewCode;
        /// <summary>
        /// 选择的推荐人代码集合
        /// </summary>
        public string ViewCode
        {
            get { return _ViewCode; }
            set { _ViewCode = value; }
        }

        private string _ViewStr;
        /// <summary>
        /// 选择的推荐人名称集合
        /// </summary>
        public string ViewStr
        {
            get { return _ViewStr; }
            set { _ViewStr = value; }
        }

        /// <summary>
        /// Only the OK path sets this to true, so a caller that reads it after the form closes can
        /// tell a confirmed choice from a plain close.
        /// </summary>
        private bool _Flag;
        /// <summary>
        /// 加载标志
        /// </summary>
        public bool Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }
        #region --方法
        private void FrmTJRSelect_Load(object sender, EventArgs e)
        {
            string str_sdid = string.Empty;
            string state = string.Empty;
            // Loads with the current keyword and the logged-in user's sd_id, user_code and org_id
            // from BaseForm.UserInfo; the column names of this table become the grid columns.
            DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetTJRListByFilter(true, state, string.Empty, txtKeyWord.Text, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString());
            foreach (DataColumn dc in dt.Columns)
            {
                // DataPropertyName equals the column name, so binding the DataTable fills these
                // columns instead of adding new ones; the checkbox column mxAdd has no data
                // property and keeps its value only in the grid.
                DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
                dgvColumn.HeaderCell.Value = dc.ColumnName;
                dgvColumn.Name = dc.ColumnName;
                dgvColumn.DataPropertyName = dc.ColumnName;
                dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // vpid is hidden but still present, because every move between the grids finds
                // rows with a "vpid =" filter on this cell.
                if (dc.ColumnName == "vpid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dgvColumn.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dgvColumn.Visible = false;
                }
                dvCommodity.Columns.Add(dgvColumn);
            }
            // Cloning copies the schema without rows, so AddSpRow has the same columns as the list
            // and ImportRow can copy list rows into it.
            if (AddSpRow == null)
            {
                AddSpRow = dt.Clone();
            }
            // The same column set is built again for addGrid, so both grids show the same visible
            // fields.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
                dgvColumn.HeaderCell.Value = dc.ColumnName;
                dgvColumn.Name = dc.ColumnName;
                dgvColumn.DataPropertyName = dc.ColumnName;
                dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "vpid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dgvColumn.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dgvColumn.Visible = false;
                }
                addGrid.Columns.Add(dgvColumn);
            }
            dvCommodity.DataSource = dt;
            // Puts the cursor in the keyword box so the user can type a search at once.
            if (!txtKeyWord.Focused) txtKeyWord.Focus();
        }
        /// <summary>
        /// 同步选择下级
        /// </summary>
        /// <param name="node"></param>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    tn.ImageIndex = state;
                    tn.SelectedImageIndex = state;
                    if (tn.Nodes.Count > 0)
                        SelectChildNode(tn, state);
                }
            }
        }
        /// <summary>
        /// 同步选择父级
        /// </summary>
        /// <param name="node"></param>
        private void SelectParentNode(TreeNode node)
        {
            // Counts siblings whose SelectedImageIndex is 2. If all of them are 2 the parent gets
            // 2, if none are 2 it gets 0, otherwise 1. With 3 children and 1 marked, the parent
            // gets 1.
            if (node.Parent != null)
            {
                int count = 0;
                foreach (TreeNode tn in node.Parent.Nodes)
                {
                    // Indices 0, 1 and 2 follow the key order set on imageList1: unselected.png,
                    // banxuan.jpg, selected.png.
                    if (tn.SelectedImageIndex == 2)
                        count++;
                }
                if (count == node.Parent.Nodes.Count)
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (count == 0)
                {
                    node.Parent.StateImageIndex = 0;
                    node.Parent.ImageIndex = 0;
                }
                else
                {
                    node.Parent.StateImageIndex = 1;
                    node.Parent.ImageIndex = 1;
                }

                // Walks up one level at a time, so a change to a leaf updates every ancestor up to
                // the root.
                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }

        /// <summary>
        /// Names of nodes whose children were already loaded, so expanding a node a second time
        /// does not add them again.
        /// </summary>
        List<string> sxList = new List<string>();
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string sp_id = e.Node.Name;
            string str_sdid = string.Empty;
            if (!sxList.Contains(sp_id))
            {
                // A node named "-888" is queried with sp_id "0" and str_sdid "-888"; any other
                // node passes its own name as sp_id and an empty str_sdid.
                if (sp_id == "-888")
                {
                    sp_id = "0";
                    str_sdid = "-888";
                }
                else
                {

                }
                bool IsStoreInvest = false;
                DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(str_sdid, sp_id, sp_id, BaseForm.UserInfo["user_code"].ToString(), IsStoreInvest, BaseForm.UserInfo["org_id"].ToString());

                // Each child carries sx_id in Tag, the display name in Text and ID in Name; the
                // Name is what the next expansion of this child passes as sp_id.
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tn = new TreeNode();
                    tn.Tag = dr["sx_id"].ToString();
                    tn.Text = dr["name"].ToString();
                    tn.Name = dr["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.ImageIndex = 0;
                    e.Node.Nodes.Add(tn);
                }
                // Records the node only after its children are added, so a query that throws
                // leaves it unmarked and it is tried again on the next expand.
                sxList.Add(e.Node.Name);
            }
        }
        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Toggles between 0 and 2 only; a node showing the partial index 1 has
                // SelectedImageIndex 1, which is not 0, so a click clears it to 0.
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
                // Pushes the new state down to all descendants first, then recomputes the
                // ancestors from their children.
                SelectChildNode(e.Node, e.Node.SelectedImageIndex);
                SelectParentNode(e.Node);
            }
        }
        /// <summary>
        /// 推荐人搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string str_spth = string.Empty;
            StringBuilder sb = new StringBuilder();
            // Runs the same query as Load with the keyword typed now, and replaces the left grid's
            // rows; AddSpRow is not touched, so earlier choices stay.
            using (DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetTJRListByFilter(true, str_spth, sb.ToString(), txtKeyWord.Text, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// 单选--添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                int Rows = dvCommodity.Rows.Count;
                for (int i = 0; i < Rows; i++)
                {
                    // The mxAdd cell is null until the user has touched it, and a null cell counts
                    // as not checked.
                    object obj = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (obj == null)
                        continue;
                    if ((bool)obj == true)
                    {
                        // Skips rows whose vpid is already in AddSpRow, so pressing > twice does
                        // not add duplicates.
                        DataRow[] dr = AddSpRow.Select("vpid =" + dvCommodity.Rows[i].Cells["vpid"].Value);
                        if (dr != null && dr.Length > 0)
                        {
                            continue;
                        }
                        // Reads the row from the bound DataTable, not from the grid, and ImportRow
                        // copies it into AddSpRow with all its columns, hidden ones included.
                        DataRow[] drow = dt.Select("vpid =" + dvCommodity.Rows[i].Cells["vpid"].Value);
                        if (drow != null && drow.Length > 0)
                            AddSpRow.ImportRow(drow[0]);
                    }
                }
                // Setting the DataSource again makes addGrid show the rows just imported.
                addGrid.DataSource = AddSpRow;
            }

        }
        /// <summary>
        /// 单选--取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable dt = addGrid.DataSource as DataTable;
                int k = 0;
                int Rows = addGrid.Rows.Count;
                // addGrid is bound to AddSpRow, so removing a row shifts every later grid row up
                // by one; k counts the removals and i - k points back at the row that was
                // originally i. With rows 0 to 2 checked, the loop reads index 0 three times.
                for (int i = 0; i < Rows; i++)
                {
                    object obj = addGrid.Rows[i - k].Cells["mxCancel"].Value;
                    if (obj == null)
                        continue;
                    if ((bool)obj == true)
                    {
                        DataRow[] drow = AddSpRow.Select("vpid =" + addGrid.Rows[i - k].Cells["vpid"].Value);
                        if (drow != null && drow.Length > 0)
                        {
                            // A row that is unchecked, or has no match by vpid, is not removed, so
                            // k stays the same and the next grid row is read in order.
                            AddSpRow.Rows.Remove(drow[0]);
                            k++;
                        }
                    }
                }
                addGrid.DataSource = AddSpRow;
            }

        }
        /// <summary>
        /// 全部右移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                // Replaces the selection with a copy of every row now in the left grid, so earlier
                // choices that the current search does not show are dropped.
                AddSpRow = dt.Copy();
                addGrid.DataSource = AddSpRow;
            }

        }
        /// <summary>
        /// 全部左移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                // Clearing the rows keeps the columns, so later adds can still import into the
                // same table.
                AddSpRow.Rows.Clear();
                addGrid.DataSource = AddSpRow;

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
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string str_spth = string.Empty;
            StringBuilder sb = new StringBuilder();
            // Same query and binding as btnSearch_Click.
            using (DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetTJRListByFilter(true, str_spth, sb.ToString(), txtKeyWord.Text, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelCountType is fixed to 1 here, so the first branch is the one that runs.
            int SelCountType = 1;

            if (SelCountType == 1)
            {
                // Example with ConditionWord empty and two rows (vpid 5, code A, name X; vpid 7,
                // code B, name Y): the first pass adds no comma, after which ConditionWord is not
                // empty, so later passes do. The result is "5,7", "[A,B]" and "[X,Y]".
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    ViewCode = "[";
                    ViewStr = "[";
                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        // Whether a comma is added for all three strings depends only on
                        // ConditionWord; ViewCode and ViewStr start as "[" on each call.
                        if (!string.IsNullOrEmpty(ConditionWord))
                        {
                            ConditionWord += ",";
                            ViewCode += ",";
                            ViewStr += ",";
                        }
                        ConditionWord += AddSpRow.Rows[i]["vpid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["推荐人代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["推荐人名称"].ToString();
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
                // Flag is set before Close, so it can be read in any handler that runs when the
                // form closes.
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
        /// <summary>
        /// 推荐人列表双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                // A double-click on the column header gives a negative RowIndex and is ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // The row's checkbox is ticked even when the row is already chosen, so the left
                // grid shows it as picked either way.
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;
                DataRow[] dr = AddSpRow.Select("vpid =" + dvCommodity.Rows[e.RowIndex].Cells["vpid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    return;
                }
                DataRow[] drow = dt.Select("vpid =" + dvCommodity.Rows[e.RowIndex].Cells["vpid"].Value);
                if (drow != null && drow.Length > 0)
                    AddSpRow.ImportRow(drow[0]);
                addGrid.DataSource = AddSpRow;
            }

        }
        /// <summary>
        ///已添加推荐人已选择双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable dt = addGrid.DataSource as DataTable;
                if (e.RowIndex < 0)
                {
                    return;
                }
                // The tick is written before the row is removed; once removed, the re-bound grid
                // no longer shows that row.
                object obj = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;
                DataRow[] drow = AddSpRow.Select("vpid =" + addGrid.Rows[e.RowIndex].Cells["vpid"].Value);
                if (drow != null && drow.Length > 0)
                {
                    // Removal is by vpid in AddSpRow, which is addGrid's own source, so the grid
                    // row and table row are the same record.
                    AddSpRow.Rows.Remove(drow[0]);
                }
                addGrid.DataSource = AddSpRow;
            }
        }
        /// <summary>
        /// 已添加推荐人已选择编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Every cell except the mxCancel checkbox refuses to go into edit mode, so in effect
            // only the checkbox column can be changed.
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 推荐人列表编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same rule for the left grid: only mxAdd can be edited, and the bound data columns
            // stay read-only.
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion

        /// <summary>
        /// Reads the node name and builds local values but changes no state and makes no call.
        /// </summary>
        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string str_sdid = "-888";

            bool IsStoreInvest = false;

            string sp_id = e.Node.Name;

        }

        private void FrmTJRSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 runs the same code as the OK button, matching its 确定(F5) caption.
            if (e.KeyValue == (int)Keys.F5)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
