/*
 * A two-grid picker dialog for choosing a set of records from a filtered list. Load and the search
 * and refresh buttons build extra filter clauses from the two combo boxes and the keyword box,
 * then bind the result of Bus_Rule_UsersRule.GetDyListByFilter to dvCommodity. The arrow buttons,
 * double-clicks and checkbox columns move rows between that list and AddSpRow, which backs addGrid
 * and uses the same schema, with dyid as the key that prevents duplicates. btnOK (or F5) turns
 * AddSpRow into ConditionWord, ViewCode and ViewStr, sets Flag and closes the form, so callers
 * read these properties after the dialog returns. A separate lazy-loaded tree shows tri-state
 * checks through image indexes 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IPOS_Business;
using iPosReportPivotGrid;

namespace iPosReportPivotGrid.CommodityTree
{
    public class FrmDYSingleSelect : BaseForm
    {
        /// <summary>
        /// Win32 tree-view mask flag: when set in TVITEM.mask, the cChildren field is the one
        /// applied by TVM_SETITEM.
        /// </summary>
        public const int TVIF_CHILDREN = 64;
        public const int TV_FIRST = 0x1100;
        /// <summary>
        /// Works out to 0x1100 + 63 = 0x113F, the tree-view set-item message sent through
        /// SendMessage with a TVITEM.
        /// </summary>
        public const int TVM_SETITEM = TV_FIRST + 63;
        /// <summary>
        /// Managed layout of the Win32 TVITEM structure, passed by reference to SendMessage; field
        /// order and marshalling must match the native structure, with pszText marshalled as an
        /// ANSI string.
        /// </summary>
        public struct TVITEM
        {
            public uint mask;
            public IntPtr hItem;
            public uint state;
            public uint stateMask;

            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string pszText;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            public int cchTextMax;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            public int iImage;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            public int iSelectedImage;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            public int cChildren;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
            public int lParam;
        } 
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);
        /// <summary>
        /// Names of tree nodes whose children have already been fetched, so that
        /// trComm_BeforeExpand queries each node only once.
        /// </summary>
        List<string> sxList = new List<string>();

        public FrmDYSingleSelect()
        {
            InitializeComponent();

        }
        string keyWord;

        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }

        /// <summary>
        /// 已经选中的记录
        /// </summary>
        public System.Data.DataTable AddSpRow
        { 
            // A caller may preset this to carry over an earlier selection; Load replaces null with
            // an empty clone of the query's schema, so ImportRow and Select("dyid = ...") in the
            // handlers below always find matching columns.
            set;
            get;
        }

        /// <summary>
        /// 条件字符串
        /// </summary>
        public string ConditionWord
        {
            // Output comma-separated list of dyid values built by btnOK; it is appended to rather
            // than reset, so a value left from before is extended.
            set;
            get;
        }

        /// <summary>
        /// 查看代码
        /// </summary>
        public string ViewCode
        {
            set;
            get;
        }

        /// <summary>
        /// 查看字符
        /// </summary>
        public string ViewStr
        {
            set;
            get;
        }

        /// <summary>
        /// 判断是确认还是叉掉
        /// </summary>
        public bool Flag
        {
            // Set to true only in btnOK_Click; if the form is closed any other way it keeps its
            // prior value, which is false for a new form.
            set;
            get;
        }

        private void FrmDYSingleSelect_Load(object sender, EventArgs e)
        {
            // Both filter fragments start empty, so index 0 ("全部") or an unset combo (-1) adds no
            // condition.
            string tyStr = string.Empty;
            string dylxStr = string.Empty;
            bool flag = false;
            // Computed from UserInfo "glfw" and "user_type" both equal to 1 and passed through to
            // the query unchanged; Convert.ToInt16 throws if either value is not numeric.
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                flag = true;
            }


            int ty = cmbTY.SelectedIndex;
            // Combo index maps to a stored value one lower: index 1 gives au.ty=0 and index 2
            // gives au.ty=1.
            if (ty == 1)
            {
                tyStr = " and au.ty=0 ";
            }
            else if (ty == 2)
            {
                tyStr = " and au.ty=1 ";
            }
            else
            {
            }
            

            int dylx = cmbDylx.SelectedIndex;
            // Same shift for the type filter: indexes 1, 2 and 3 become au.dylx=0, 1 and 2.
            if (dylx == 1)
            {
                dylxStr = " and au.dylx=0 ";
            }
            else if (dylx == 2)
            {
                dylxStr = " and au.dylx=1 ";
            }
            else if (dylx == 3)
            {
                dylxStr = "and au.dylx=2 ";
            }
            else
            {
            }
           
            // The empty third argument is the id list that the search buttons pass as an empty
            // StringBuilder; the keyword comes straight from txtKeyWord.
            DataTable dt = Bus_Rule_UsersRule.GetDyListByFilter(true, tyStr + dylxStr, string.Empty, txtKeyWord.Text, flag, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString());

            // Builds one text column per result column, bound by DataPropertyName, so columns
            // added here appear after the designer's mxAdd checkbox column; sorting is disabled on
            // each.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn txtComm = new DataGridViewTextBoxColumn();
                txtComm.HeaderText = dc.ColumnName;
                txtComm.Name = dc.ColumnName;
                txtComm.DataPropertyName = dc.ColumnName;
                txtComm.SortMode = DataGridViewColumnSortMode.NotSortable;

                // dyid stays in the grid, hidden, because the add, remove and double-click
                // handlers read it from the row cells to match rows.
                if (dc.ColumnName == "dyid")
                {
                    txtComm.Visible = false;
                }

                if (dc.ColumnName == "客户属性2") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性3") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性4") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性5") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性6") txtComm.Visible = false;
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    txtComm.Visible = false;
                }

                dvCommodity.Columns.Add(txtComm);
            }

            
            // Only filled when the caller did not pass a table, so an earlier selection survives
            // reopening; Clone copies the schema but no rows.
            if (AddSpRow == null)
            {
                AddSpRow = dt.Clone();
            }

            // addGrid receives the same column set as dvCommodity so rows imported into AddSpRow
            // bind to matching columns beside the mxCancel checkbox.
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn txtComm = new DataGridViewTextBoxColumn();
                txtComm.HeaderText = dc.ColumnName;
                txtComm.Name = dc.ColumnName;
                txtComm.DataPropertyName = dc.ColumnName;
                txtComm.SortMode = DataGridViewColumnSortMode.NotSortable;

                if (dc.ColumnName == "dyid")
                {
                    txtComm.Visible = false;
                }

                if (dc.ColumnName == "客户属性2") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性3") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性4") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性5") txtComm.Visible = false;
                if (dc.ColumnName == "客户属性6") txtComm.Visible = false;
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    txtComm.Visible = false;
                }

                addGrid.Columns.Add(txtComm);
            }

            // Bound after both column sets exist so the explicit columns are used for the data.
            dvCommodity.DataSource = dt;
            if(!txtKeyWord.Focused)txtKeyWord.Focus();
        }

        /// <summary>
        /// Copies the given image index onto every descendant by recursion, so checking or
        /// unchecking a node cascades down the whole subtree.
        /// </summary>
        private void SelectChildNode(TreeNode node, int state)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    tn.ImageIndex = state;
                    tn.SelectedImageIndex = state;
                    if (tn.Nodes.Count > 0) SelectChildNode(tn, state);
                }
            }
        }

        /// <summary>
        /// Recomputes each ancestor's tri-state image from its children: all at 2 gives 2, none
        /// gives 0, and a mix gives 1. For example, 2 of 3 children at 2 leaves i = 2, so the
        /// parent gets 1. The count reads SelectedImageIndex, while the parent update writes
        /// ImageIndex and StateImageIndex. It then repeats one level up until a node whose parent
        /// is the root level.
        /// </summary>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                int i = 0;
                foreach (TreeNode tn in node.Parent.Nodes)
                {
                    if (tn.SelectedImageIndex == 2) i++;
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
        /// Fetches a node's children only on its first expansion; sxList holds the names already
        /// fetched.
        /// </summary>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string ID = e.Node.Name;
            string parentStr = string.Empty;
            if (!sxList.Contains(ID))
            {
                // The node named "-888" is queried with ID "0" and parent "-888"; any other node
                // uses its own name as the ID with an empty parent string.
                if (ID == "-888")
                {
                    ID = "0";
                    parentStr = "-888"; 
                }
                else
                {
                    
                }
                bool flag = false;
                DataTable dt = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId( parentStr, ID, ID, UserInfo["user_code"].ToString(), flag, UserInfo["org_id"].ToString()); 
                TreeNode node;

                foreach (DataRow dr in dt.Rows)
                {
                    node = new TreeNode();
                    // Each child keeps sx_id in Tag, the display text in Text and the ID in Name;
                    // Name is what the next expansion passes back as the ID.
                    node.Tag = dr["sx_id"].ToString();
                    node.Text = dr["name"].ToString();
                    node.Name = dr["ID"].ToString();

                    // New children start at image 0 ("unselected.png" in imageList1), whatever
                    // their parent's state is.
                    node.StateImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    node.ImageIndex = 0;

                    e.Node.Nodes.Add(node);
                }
                // Records the original node name (for example "-888", not the remapped "0") so the
                // Contains check above matches it next time.
                sxList.Add(e.Node.Name);
            }
        }

        /// <summary>
        /// A left click toggles between 0 and 2; a partial node at 1 goes to 0 because only 0 flips
        /// to checked. The new state is pushed down to all descendants first, then the ancestors
        /// are recomputed.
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
        /// Rebuilds the same filters as Load and rebinds dvCommodity; idList is never appended to,
        /// so it always passes an empty string.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string tyStr = string.Empty;
            StringBuilder idList = new StringBuilder();
            bool flag = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                flag = true;
            }
            int ty = cmbTY.SelectedIndex;
            if (ty == 1)
            {
                tyStr = " and au.ty=0 ";
            }
            else if (ty == 2)
            {
                tyStr = " and au.ty=1 ";
            }
            else
            {
            }  
            
            
            string dylxstr = string.Empty;
            int dylx = cmbDylx.SelectedIndex;
            if (dylx == 1)
            {
                dylxstr = " and au.dylx=0 ";
            }
            else if (dylx == 2)
            {
                dylxstr = " and au.dylx=1 ";
            }
            else if (dylx == 3)
            {
                dylxstr = " and au.dylx=2 ";
            }
            else
            {
            }
            using (DataTable dtComm = Bus_Rule_UsersRule.GetDyListByFilter(true, tyStr + dylxstr, idList.ToString(), txtKeyWord.Text, flag, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                // Rebinding replaces the rows but not the columns built in Load, and the selected
                // list in AddSpRow is left untouched.
                dvCommodity.DataSource = dtComm;
                dvCommodity.Focus();
            }
        }
         
        /// <summary>
        /// Moves every checked row of the left grid into AddSpRow, skipping rows whose dyid is
        /// already there, so repeated clicks never duplicate entries.
        /// </summary>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable tb = dvCommodity.DataSource as DataTable;
                int count = dvCommodity.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    // An untouched checkbox cell holds null rather than false, so it must be
                    // skipped before the cast.
                    object cellFlag = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (cellFlag == null)
                        continue;
                    if ((bool)cellFlag)
                    {
                        DataRow[] ydRow = AddSpRow.Select("dyid =" + dvCommodity.Rows[i].Cells["dyid"].Value);
                        if (ydRow != null && ydRow.Length > 0)
                        {
                            continue;
                        }

                        // Looks up the source DataRow by dyid because ImportRow needs a DataRow,
                        // not a grid row; ImportRow copies it into AddSpRow's schema.
                        DataRow[] drs = tb.Select("dyid =" + dvCommodity.Rows[i].Cells["dyid"].Value);
                        if (drs != null && drs.Length > 0)
                            AddSpRow.ImportRow(drs[0]);
                    }
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Removes every checked row of addGrid from AddSpRow.
        /// </summary>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable tb = addGrid.DataSource as DataTable;
                int removeCount = 0;

                int count = addGrid.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    // AddSpRow backs addGrid, so each removal shifts later rows up by one;
                    // subtracting removeCount keeps reading the next unvisited row. With rows A, B
                    // and C and A checked: i=0 removes A, then i=1 reads index 0, which is now B.
                    object cellFlag = addGrid.Rows[i - removeCount].Cells["mxCancel"].Value;
                    if (cellFlag == null)
                        continue;
                    if ((bool)cellFlag)
                    {
                        DataRow[] ydRow = AddSpRow.Select("dyid =" + addGrid.Rows[i - removeCount].Cells["dyid"].Value);
                        if (ydRow != null && ydRow.Length > 0)
                        {
                            AddSpRow.Rows.Remove(ydRow[0]);
                            removeCount++;
                        }
                    }
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Replaces the whole selection with a copy of the current result list, so rows chosen
        /// earlier that are not in the current list are dropped.
        /// </summary>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable tb = dvCommodity.DataSource as DataTable;
                AddSpRow = tb.Copy();
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Clears the rows but keeps the same table object and its schema, so later imports still
        /// work.
        /// </summary>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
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
        /// Identical to btnSearch_Click: same filters, same empty id list and same rebinding.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string tyStr = string.Empty;
            StringBuilder idList = new StringBuilder();
            bool flag = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                flag = true; 
            }
            
            int ty = cmbTY.SelectedIndex;
            if (ty == 1)
            {
                tyStr = " and au.ty=0 ";
            }
            else if (ty == 2)
            {
                tyStr = " and au.ty=1 ";
            }
            else
            {
            }

            string dylxstr = string.Empty;
            int dylx = cmbDylx.SelectedIndex;
            if (dylx == 1)
            {
                dylxstr = " and au.dylx=0 ";
            }
            else if (dylx == 2)
            {
                dylxstr = " and au.dylx=1 ";
            }
            else if (dylx == 3)
            {
                dylxstr = " and au.dylx=2 ";
            }
            else
            {
            }
            using (DataTable dtComm = Bus_Rule_UsersRule.GetDyListByFilter(true, tyStr + dylxstr, idList.ToString(), txtKeyWord.Text, flag, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dtComm;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// type is fixed at 1, so the first branch builds the outputs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int type = 1;
            if (type == 1)
            {
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    // ViewCode and ViewStr restart at "[" each time, but ConditionWord is
                    // extended. A separator is added only when ConditionWord is already non-empty.
                    // With two rows (dyid 5, code A01) and (dyid 9, code A02) and ConditionWord
                    // empty at the start, the result is "5,9" and "[A01,A02]".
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
                        ConditionWord += AddSpRow.Rows[i]["dyid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["用户代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["用户名称"].ToString();
                    }
                    ViewCode +="]";
                    ViewStr += "]";
                }
                else
                {
                    // An empty selection is reported as the "[ALL]" marker with an empty condition
                    // list.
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
        /// <summary>
        /// Double-clicking a row ticks its mxAdd box and adds that single row to AddSpRow, unless
        /// its dyid is already present; header clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable tb = dvCommodity.DataSource as DataTable;

                if (e.RowIndex < 0)
                {
                    return;
                }
                // The tick is set before the duplicate check, so a row already in AddSpRow still
                // shows as ticked.
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;      
                 
                DataRow[] ydRow = AddSpRow.Select("dyid =" + dvCommodity.Rows[e.RowIndex].Cells["dyid"].Value);
                if (ydRow != null && ydRow.Length > 0)
                {
                    return;
                }

                
                DataRow[] drs = tb.Select("dyid =" + dvCommodity.Rows[e.RowIndex].Cells["dyid"].Value);
                if (drs != null && drs.Length > 0)
                    AddSpRow.ImportRow(drs[0]);
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Double-clicking a cell's content in addGrid ticks mxCancel and removes the matching row
        /// from AddSpRow at once.
        /// </summary>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable tb = addGrid.DataSource as DataTable;

                object val = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value=true;
                DataRow[] ydRow = AddSpRow.Select("dyid =" + addGrid.Rows[e.RowIndex].Cells["dyid"].Value);
                if (ydRow != null && ydRow.Length > 0)
                {
                    AddSpRow.Rows.Remove(ydRow[0]);
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// Cancels editing in every column except the mxCancel checkbox, so the data columns stay
        /// read-only.
        /// </summary>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            { }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule for the left grid: only the mxAdd checkbox column can be edited.
        /// </summary>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            { }
            else
            {
               e.Cancel = true;
            }
        }

        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string sx = "-888";
            bool flag = false;
            string id = e.Node.Name;


        }

        /// <summary>
        /// F5 runs the same path as the OK button.
        /// </summary>
        private void FrmKHSingleSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)System.Windows.Forms.Keys.F5)
            {
                btnOK_Click(sender, e);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns imageList1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDYSingleSelect));
            this.btnOK = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCancelMore = new System.Windows.Forms.Button();
            this.btnAddMore = new System.Windows.Forms.Button();
            this.btnCancelOne = new System.Windows.Forms.Button();
            this.btnAddOne = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dvCommodity = new System.Windows.Forms.DataGridView();
            this.mxAdd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.addGrid = new System.Windows.Forms.DataGridView();
            this.mxCancel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panTop = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDylx = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbTY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvCommodity)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addGrid)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDylx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(350, 447);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10006;
            this.btnOK.Text = "确定(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnCancelMore);
            this.panel5.Controls.Add(this.btnAddMore);
            this.panel5.Controls.Add(this.btnCancelOne);
            this.panel5.Controls.Add(this.btnAddOne);
            this.panel5.Location = new System.Drawing.Point(363, 39);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(43, 397);
            this.panel5.TabIndex = 10005;
            // 
            // btnCancelMore
            // 
            this.btnCancelMore.Location = new System.Drawing.Point(6, 236);
            this.btnCancelMore.Name = "btnCancelMore";
            this.btnCancelMore.Size = new System.Drawing.Size(30, 23);
            this.btnCancelMore.TabIndex = 3;
            this.btnCancelMore.Text = "<<";
            this.btnCancelMore.UseVisualStyleBackColor = true;
            this.btnCancelMore.Click += new System.EventHandler(this.btnCancelMore_Click);
            // 
            // btnAddMore
            // 
            this.btnAddMore.Location = new System.Drawing.Point(6, 207);
            this.btnAddMore.Name = "btnAddMore";
            this.btnAddMore.Size = new System.Drawing.Size(30, 23);
            this.btnAddMore.TabIndex = 2;
            this.btnAddMore.Text = ">>";
            this.btnAddMore.UseVisualStyleBackColor = true;
            this.btnAddMore.Click += new System.EventHandler(this.btnAddMore_Click);
            // 
            // btnCancelOne
            // 
            this.btnCancelOne.Location = new System.Drawing.Point(6, 124);
            this.btnCancelOne.Name = "btnCancelOne";
            this.btnCancelOne.Size = new System.Drawing.Size(30, 23);
            this.btnCancelOne.TabIndex = 1;
            this.btnCancelOne.Text = "<";
            this.btnCancelOne.UseVisualStyleBackColor = true;
            this.btnCancelOne.Click += new System.EventHandler(this.btnCancelOne_Click);
            // 
            // btnAddOne
            // 
            this.btnAddOne.Location = new System.Drawing.Point(6, 95);
            this.btnAddOne.Name = "btnAddOne";
            this.btnAddOne.Size = new System.Drawing.Size(30, 23);
            this.btnAddOne.TabIndex = 0;
            this.btnAddOne.Text = ">";
            this.btnAddOne.UseVisualStyleBackColor = true;
            this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.dvCommodity);
            this.panel4.Location = new System.Drawing.Point(-3, 38);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 398);
            this.panel4.TabIndex = 10004;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(0, 398);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(735, 40);
            this.panel6.TabIndex = 10006;
            // 
            // dvCommodity
            // 
            this.dvCommodity.AllowUserToAddRows = false;
            this.dvCommodity.AllowUserToDeleteRows = false;
            this.dvCommodity.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvCommodity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dvCommodity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvCommodity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mxAdd});
            this.dvCommodity.Location = new System.Drawing.Point(0, 0);
            this.dvCommodity.MultiSelect = false;
            this.dvCommodity.Name = "dvCommodity";
            this.dvCommodity.RowHeadersVisible = false;
            this.dvCommodity.RowTemplate.Height = 23;
            this.dvCommodity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvCommodity.Size = new System.Drawing.Size(357, 398);
            this.dvCommodity.TabIndex = 10002;
            this.dvCommodity.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dvCommodity_CellBeginEdit);
            this.dvCommodity.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvCommodity_CellDoubleClick);
            // 
            // mxAdd
            // 
            this.mxAdd.HeaderText = "";
            this.mxAdd.Name = "mxAdd";
            this.mxAdd.Width = 25;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.addGrid);
            this.panel3.Location = new System.Drawing.Point(423, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(323, 397);
            this.panel3.TabIndex = 10003;
            // 
            // addGrid
            // 
            this.addGrid.AllowUserToAddRows = false;
            this.addGrid.AllowUserToDeleteRows = false;
            this.addGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.addGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.addGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.addGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mxCancel});
            this.addGrid.Location = new System.Drawing.Point(3, 0);
            this.addGrid.MultiSelect = false;
            this.addGrid.Name = "addGrid";
            this.addGrid.RowHeadersVisible = false;
            this.addGrid.RowTemplate.Height = 23;
            this.addGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.addGrid.Size = new System.Drawing.Size(323, 397);
            this.addGrid.TabIndex = 10003;
            this.addGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.addGrid_CellBeginEdit);
            this.addGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.addGrid_CellContentDoubleClick);
            // 
            // mxCancel
            // 
            this.mxCancel.HeaderText = "";
            this.mxCancel.Name = "mxCancel";
            this.mxCancel.Width = 25;
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.label2);
            this.panTop.Controls.Add(this.cmbDylx);
            this.panTop.Controls.Add(this.label5);
            this.panTop.Controls.Add(this.cmbTY);
            this.panTop.Controls.Add(this.btnSearch);
            this.panTop.Controls.Add(this.label1);
            this.panTop.Controls.Add(this.txtKeyWord);
            this.panTop.Location = new System.Drawing.Point(-3, -1);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(752, 38);
            this.panTop.TabIndex = 10000;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(462, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "店员类型";
            // 
            // cmbDylx
            // 
            this.cmbDylx.EditValue = "全部";
            this.cmbDylx.Location = new System.Drawing.Point(521, 6);
            this.cmbDylx.Name = "cmbDylx";
            this.cmbDylx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDylx.Properties.Items.AddRange(new object[] {
            "全部",
            "店长",
            "收银员",
            "导购员"});
            this.cmbDylx.Size = new System.Drawing.Size(81, 21);
            this.cmbDylx.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(294, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "店员状态";
            // 
            // cmbTY
            // 
            this.cmbTY.EditValue = "全部";
            this.cmbTY.Location = new System.Drawing.Point(353, 8);
            this.cmbTY.Name = "cmbTY";
            this.cmbTY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTY.Properties.Items.AddRange(new object[] {
            "全部",
            "正常",
            "停用"});
            this.cmbTY.Size = new System.Drawing.Size(81, 21);
            this.cmbTY.TabIndex = 15;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(202, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(61, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "关键字";
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(80, 10);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(112, 21);
            this.txtKeyWord.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unselected.png");
            this.imageList1.Images.SetKeyName(1, "banxuan.jpg");
            this.imageList1.Images.SetKeyName(2, "selected.png");
            // 
            // FrmDYSingleSelect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 475);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDYSingleSelect";
            this.Text = "选择店员";
            this.Load += new System.EventHandler(this.FrmDYSingleSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmKHSingleSelect_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvCommodity)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addGrid)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDylx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTY.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Left grid: the current query result, with the mxAdd checkbox column first.
        /// </summary>
        private System.Windows.Forms.DataGridView dvCommodity;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Right grid: shows AddSpRow, with the mxCancel checkbox column first.
        /// </summary>
        private System.Windows.Forms.DataGridView addGrid;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCancelMore;
        private System.Windows.Forms.Button btnAddMore;
        private System.Windows.Forms.Button btnCancelOne;
        private System.Windows.Forms.Button btnAddOne;
        /// <summary>
        /// Checkbox column marking rows for btnAddOne; its cells stay null until first ticked.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn mxAdd;
        /// <summary>
        /// Checkbox column marking rows for btnCancelOne; also null until ticked.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn mxCancel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Holds the three tree-state images at indexes 0, 1 and 2, which SelectChildNode,
        /// SelectParentNode and the click handler assign.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Status filter whose SelectedIndex 0 to 2 is mapped to the au.ty clause.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbTY;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Type filter whose SelectedIndex 0 to 3 is mapped to the au.dylx clause.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbDylx;

    }
}
