/*
 * Lets a user pick customers from a keyword-filtered list, collect them in a second grid, and hand
 * the choice back through properties. On load, the table from Bus_Rule_UsersRule.GetGKListByFilter
 * fills the left grid. Both grids get one text column per table column. The right grid shows
 * Add_spRow, a table with the same schema that every add and remove handler edits, matching rows
 * by their gkid value. Confirming with the button or F5 folds Add_spRow into ConditionWord,
 * ViewCode and ViewStr, sets Flag and closes the form. Tree-node handlers keep tri-state images in
 * step between a node, its children and its parents, and load child nodes on first expand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IPOS_Common;
using IPOS_Business;

namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmGKSelect : BaseForm
    {
        #region 关于树
        /// <summary>
        /// Mirrors the Win32 TVITEM layout field by field so it can be passed by reference to
        /// SendMessage; field order and types must stay as they are for the native side to read it
        /// correctly.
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
        }

        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);

        /// <summary>
        /// Win32 tree-view message base; TVM_SETITEM works out to 0x1100 + 63 = 0x113F, and
        /// TVIF_CHILDREN is the mask bit that marks cChildren as the field being set.
        /// </summary>
        public const int TV_FIRST = 0x1100;
        public const int TVIF_CHILDREN = 0x40;
        public const int TVM_SETITEM = (TV_FIRST + 63);
        #endregion

        public FrmGKSelect()
        {
            InitializeComponent();
        }

        #region 信息

        private string keyWord;
        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }
        
        /// <summary>
        /// Rows the user has picked. On load this becomes an empty clone of the list's schema
        /// unless the caller supplied a table, so ImportRow and the gkid filters work against
        /// matching columns.
        /// </summary>
        private DataTable Add_spRow;
        /// <summary>
        /// 选中顾客的信息集合
        /// </summary>
        public DataTable AddSpRow
        {
            get { return Add_spRow; }
            set { Add_spRow = value; }
        }


        /// <summary>
        /// After confirmation, holds the chosen gkid values joined by commas, or an empty string
        /// when nothing was picked.
        /// </summary>
        private string conditionWord;
        /// <summary>
        /// 条件
        /// </summary>
        public string ConditionWord
        {
            get { return conditionWord; }
            set { conditionWord = value; }
        }

        private string viewCode;
        /// <summary>
        /// 显示的代码
        /// </summary>
        public string ViewCode
        {
            get { return viewCode; }
            set { viewCode = value; }
        }
        private string viewStr;
        /// <summary>
        /// 显示的名称
        /// </summary>
        public string ViewStr
        {
            get { return viewStr; }
            set { viewStr = value; }
        }

        /// <summary>
        /// Set to true only in btnOK_Click, so a caller can tell a confirmed choice from a plain
        /// close.
        /// </summary>
        private bool flag;
        /// <summary>
        /// 是否已确定
        /// </summary>
        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        #endregion

        #region 逻辑程序代码
        private void FrmGKSelect_Load(object sender, EventArgs e)
        {
            string kindCode = string.Empty;
            string DimTreeType = string.Empty;
            DataColumn column;
            DataGridViewTextBoxColumn textColumn;

            //加载顾客列表
            DataTable table = Bus_Rule_UsersRule.GetGKListByFilter(true, DimTreeType, string.Empty, txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString());

            // Each source column becomes a text column bound through DataPropertyName. The gkid
            // column and several attribute columns stay loaded but hidden, so handlers can still
            // read Cells["gkid"].
            foreach (DataColumn dataColumn in table.Columns)
            {
                column = (DataColumn)dataColumn;
                textColumn = new DataGridViewTextBoxColumn();
                textColumn.HeaderText = column.ColumnName;
                textColumn.Name = column.ColumnName;
                textColumn.DataPropertyName = column.ColumnName;
                textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (column.ColumnName == "gkid" || column.ColumnName == "客户属性2" || column.ColumnName == "客户属性3" || column.ColumnName == "客户属性4" || column.ColumnName == "客户属性5" || column.ColumnName == "客户属性6")
                {
                    textColumn.Visible = false;
                }
                if (column.ColumnName == "终端性质" || column.ColumnName == "组织结构" || column.ColumnName == "客户类别" ||column.ColumnName=="周报店铺")
                {
                    textColumn.Visible = false;
                }
                this.dvCommodity.Columns.Add(textColumn);
            }
            
            // Skipping the clone when a caller passed in a table keeps those earlier selections.
            if (AddSpRow == null)
            {
                AddSpRow = table.Clone();
            }
            // The right grid gets the same columns and hiding rules, so rows imported from the
            // list display alike once Add_spRow is bound to it.
            foreach (DataColumn dataColumn in table.Columns)
            {
                column = (DataColumn)dataColumn;
                textColumn = new DataGridViewTextBoxColumn();
                textColumn.HeaderText = column.ColumnName;
                textColumn.Name = column.ColumnName;
                textColumn.DataPropertyName = column.ColumnName;
                textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (column.ColumnName == "gkid" || column.ColumnName == "客户属性2" || column.ColumnName == "客户属性3" || column.ColumnName == "客户属性4" || column.ColumnName == "客户属性5" || column.ColumnName == "客户属性6")
                {
                    textColumn.Visible = false;
                }
                if (column.ColumnName == "终端性质" || column.ColumnName == "组织结构" || column.ColumnName == "客户类别" || column.ColumnName=="周报店铺")
                {
                    textColumn.Visible = false;
                }
                this.addGrid.Columns.Add(textColumn);
            }

            // Binding happens after the columns exist so they pick up data through their
            // DataPropertyName; addGrid gets no data source until an add or remove action runs.
            dvCommodity.DataSource = table;
            if (!this.txtKeyWord.Focused) this.txtKeyWord.Focus();
        }

        

        /// <summary>
        /// Recursively gives every descendant of node the same image index; 0, 1 and 2 line up with
        /// the unselected, half-selected and selected keys set on imageList1.
        /// </summary>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode t in node.Nodes)
                {
                    t.ImageIndex = state;
                    t.SelectedImageIndex = state;
                    if (t.Nodes.Count > 0) SelectChildNode(t, state);
                }
            }
        }
        /// <summary>
        /// Derives the parent's image from how many siblings have SelectedImageIndex 2: all of them
        /// gives 2, none gives 0, otherwise 1. It then repeats one level up while a grandparent
        /// exists. Example: three siblings with two selected gives i = 2, so the parent gets 1.
        /// </summary>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                int i = 0;
                foreach (TreeNode t in node.Parent.Nodes)
                {
                    if (t.SelectedImageIndex == 2) i++;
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
        /// Names of tree nodes whose children were already loaded, so each node queries the backend
        /// only on its first expand.
        /// </summary>
        List<string> sxList = new List<string>();
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string setId = e.Node.Name;
            string dimTree = string.Empty;
            if (!sxList.Contains(setId))
            {
                // Node name "-888" is sent as set id "0" with dimension tree "-888"; any other
                // name is passed as the set id with an empty dimension tree.
                if (setId == "-888")
                {
                    setId = "0";
                    dimTree = "-888";
                }
                else
                {
                }
                bool _KindType = false;

                DataTable tableSX = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(dimTree, setId, setId, UserInfo["user_code"].ToString(), _KindType, UserInfo["org_id"].ToString());
                foreach (DataRow rowSX in tableSX.Rows)
                {
                    // Each child keeps sx_id in Tag, the display name in Text and the row ID in
                    // Name; that ID becomes its set id when the child is expanded in turn.
                    TreeNode nodeSX = new TreeNode();
                    nodeSX.Tag = rowSX["sx_id"].ToString();
                    nodeSX.Text = rowSX["name"].ToString();
                    nodeSX.Name = rowSX["ID"].ToString();
                    nodeSX.StateImageIndex = 0;
                    nodeSX.SelectedImageIndex = 0;
                    nodeSX.ImageIndex = 0;
                    e.Node.Nodes.Add(nodeSX);
                }
                // Recorded under the node's own name, not the remapped set id, so the Contains
                // check above matches on the next expand.
                sxList.Add(e.Node.Name);
            }
        }


        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click flips between unselected (0) and selected (2); any other value,
                // including half-selected 1, goes back to 0.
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
                SelectChildNode(e.Node, e.Node.SelectedImageIndex);//向下联动
                SelectParentNode(e.Node);//向上联动
            }
        }

        /// <summary>
        /// Reloads the list with the current keyword and an empty kind filter; rows already in
        /// Add_spRow are left as they are.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string DimTreeType = string.Empty;
            StringBuilder kindID = new StringBuilder();
            //加载顾客列表
            using (DataTable table = Bus_Rule_UsersRule.GetGKListByFilter(true, DimTreeType, kindID.ToString(), txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = table;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// Walks every list row whose mxAdd box is ticked and imports the matching source row into
        /// Add_spRow, unless a row with the same gkid is already there, so repeated clicks add no
        /// duplicates. The filter is an unquoted expression: gkid 15 gives "gkid =15". Ticked boxes
        /// stay ticked afterwards.
        /// </summary>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable tr = dvCommodity.DataSource as DataTable;
                int countR = dvCommodity.Rows.Count;
                for (int i = 0; i < countR; i++)
                {
                    object chead = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    // An unbound checkbox cell holds null until the user first touches it, so null
                    // counts as unticked.
                    if (chead == null)
                    {
                        continue;
                    }
                    else if ((bool)chead)
                    {
                        DataRow[] dataRow = Add_spRow.Select("gkid =" + dvCommodity.Rows[i].Cells["gkid"].Value);
                        if (dataRow != null && dataRow.Length > 0)
                        {
                            continue;
                        }
                        else
                        {
                            DataRow[] dataRow1 = tr.Select("gkid =" + dvCommodity.Rows[i].Cells["gkid"].Value);
                            if (dataRow1 != null && dataRow1.Length > 0)
                                Add_spRow.ImportRow(dataRow1[0]);
                        }
                    }

                }
                addGrid.DataSource = Add_spRow;
            }
        }
        /// <summary>
        /// Removes each ticked row from Add_spRow. Because addGrid is bound to that table, each
        /// removal drops a grid row and shifts the rest up, so deleteNum offsets the index.
        /// Example: with four rows and rows 1 and 2 ticked, i = 1 removes row 1. Then i = 2 reads
        /// row 1 (the old row 2) and removes it, and i = 3 reads row 1 (the old row 3).
        /// </summary>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                DataTable tr = this.addGrid.DataSource as DataTable;
                int deleteNum = 0;
                int countR = addGrid.Rows.Count;
                for (int i = 0; i < countR; i++)
                {
                    object chead = addGrid.Rows[i - deleteNum].Cells["mxCancel"].Value;
                    if (chead == null)
                    {
                        continue;
                    }
                    else if ((bool)chead)
                    {
                        DataRow[] dataRow = Add_spRow.Select("gkid =" + addGrid.Rows[i - deleteNum].Cells["gkid"].Value);
                        if (dataRow != null && dataRow.Length > 0)
                        {
                            Add_spRow.Rows.Remove(dataRow[0]);
                            deleteNum++;
                        }
                    }

                }
                addGrid.DataSource = Add_spRow;
            }
        }
        /// <summary>
        /// Replaces Add_spRow with a full copy of the rows now listed, dropping earlier picks that
        /// the current keyword does not list.
        /// </summary>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable table = this.dvCommodity.DataSource as DataTable;
                Add_spRow = table.Copy();
                this.addGrid.DataSource = Add_spRow;
            }
        }
        /// <summary>
        /// Empties Add_spRow but keeps its columns, so later adds still have a matching schema.
        /// </summary>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                Add_spRow.Rows.Clear();
                this.addGrid.DataSource = Add_spRow;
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
        /// Same reload as btnSearch_Click: current keyword, empty kind filter.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string DimTreeType = string.Empty;
            StringBuilder kindID = new StringBuilder();
            //加载顾客列表
            using (DataTable table = Bus_Rule_UsersRule.GetGKListByFilter(true, DimTreeType, kindID.ToString(), txtKeyWord.Text, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = table;
                dvCommodity.Focus();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int dimSign = 1;
            if (dimSign == 1)
            {
                // With rows picked, builds ConditionWord from the gkid values, and the bracketed
                // ViewCode and ViewStr from the 顾客代码 and 顾客名称 columns. Example: from an empty
                // ConditionWord, gkids 3 and 7 with codes A01 and A02 give "3,7" and "[A01,A02]".
                // A comma is added whenever ConditionWord is already non-empty, so its value
                // before the loop decides whether the first item gets one.
                if (this.Add_spRow != null && this.Add_spRow.Rows.Count > 0)
                {
                    viewCode = "[";
                    viewStr = "[";
                    for (int i = 0; i < Add_spRow.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(conditionWord))
                        {
                            conditionWord += ",";
                            viewCode += ",";
                            viewStr += ",";
                        }
                        conditionWord += Add_spRow.Rows[i]["gkid"].ToString();
                        viewCode += Add_spRow.Rows[i]["顾客代码"].ToString();
                        viewStr += Add_spRow.Rows[i]["顾客名称"].ToString();
                    }
                    viewCode += "]";
                    viewStr += "]";
                }
                else
                {
                    // No picks means no filter: ConditionWord is emptied and the display strings
                    // read all.
                    conditionWord = "";
                    viewCode = "[ALL]";
                    viewStr = "[ 全部 ]";
                }
                flag = true;
                this.Close();
            }
            else
            {
                conditionWord = "";
                viewCode = "[ALL]";
                viewStr = "[ 全部 ]";
                flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// Double-clicking a list row ticks its box and adds it to Add_spRow at once, with the same
        /// gkid duplicate check as the single-add button. A RowIndex below zero is the header row
        /// and is ignored.
        /// </summary>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable tr = this.dvCommodity.DataSource as DataTable;
                if (e.RowIndex < 0)
                    return;
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;

                DataRow[] dataRow = Add_spRow.Select("gkid =" + dvCommodity.Rows[e.RowIndex].Cells["gkid"].Value);
                if (dataRow != null && dataRow.Length > 0)
                {
                    return;
                }
                DataRow[] dataRow1 = tr.Select("gkid =" + dvCommodity.Rows[e.RowIndex].Cells["gkid"].Value);
                if (dataRow1 != null && dataRow1.Length > 0)
                    Add_spRow.ImportRow(dataRow1[0]);

                addGrid.DataSource = Add_spRow;
            }
        }
        /// <summary>
        /// Fires only on a cell's content; it ticks the row's cancel box and removes the Add_spRow
        /// row with that gkid.
        /// </summary>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                DataTable tr = this.addGrid.DataSource as DataTable;
                object chead = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;
                DataRow[] dataRow = Add_spRow.Select("gkid =" + addGrid.Rows[e.RowIndex].Cells["gkid"].Value);
                if (dataRow != null && dataRow.Length > 0)
                {
                    Add_spRow.Rows.Remove(dataRow[0]);
                }
                addGrid.DataSource = Add_spRow;
            }
        }
        /// <summary>
        /// Only the mxCancel checkbox may enter edit mode; cancelling the edit for every other
        /// column keeps the bound text read-only.
        /// </summary>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// The same rule for the list grid: only the mxAdd box can be edited.
        /// </summary>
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

        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string QxLevel = "-888";
            bool KindType = false;
            string Name = e.Node.Name;

        }

        /// <summary>
        /// Key value 116 is F5, matching the shortcut shown on the OK button; it runs the same
        /// confirmation path.
        /// </summary>
        private void FrmGKSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 116)
            {
                btnOK_Click(sender, e);
            }
        }






    }
}
