/*
 * Lets the user pick rows keyed by khid, either one by one or by ticking attribute categories in a
 * tree. Load queries a source list into dvCommodity, builds the same columns in addGrid, and fills
 * trComm with top-level groups whose children are loaded on expand or select. The arrow buttons
 * and double-clicks copy rows into, or remove them from, the shared AddSpRow table by khid. Tree
 * clicks spread tick images up and down the tree, and the search and refresh buttons turn ticked
 * nodes into SQL fragments. btnOK_Click then writes ConditionWord, ViewCode and ViewStr for the
 * mode chosen by the radio buttons, sets Flag and closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IPOS_Business;
using System.Runtime.InteropServices;
using System.Data;
using AlsaRix.BaseDataSourceRule;
using DevExpress.XtraEditors;


namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmKHMoreSelect : BaseForm
    {
        public FrmKHMoreSelect()
        {
            InitializeComponent();
        }

        private string fKeyWord;
        public string KeyWord
        {
            get { return fKeyWord; }
            set { fKeyWord = value; }
        }


        private DataTable fAddSpRow = null;
        /// <summary>
        /// Rows chosen so far; addGrid is bound to it, and every move between grids finds rows by
        /// comparing khid. A caller may set it before showing the form; otherwise Load creates it
        /// as an empty clone of the first query's schema.
        /// </summary>
        public DataTable AddSpRow
        {
            get { return fAddSpRow; }
            set { fAddSpRow = value; }
        }

        /// <summary>
        /// Result read after closing: a comma list of khid values in 具体 mode, a full select
        /// statement in 分类 mode, or an empty string for all.
        /// </summary>
        private string fConditionWord;
        /// <summary>
        /// 商品条件
        /// </summary>
        public string ConditionWord
        {
            get { return fConditionWord; }
            set { fConditionWord = value; }
        }

        /// <summary>
        /// Passed as the second argument to GetKeKuListByFilter by Load and btnSearch_Click;
        /// cmbTY_SelectedIndexChanged replaces it with a ty filter fragment.
        /// </summary>
        private string fSty;
        /// <summary>
        /// 终端性质
        /// </summary>
        public string strSty
        {
            get { return fSty; }
            set { fSty = value; }
        }

        /// <summary>
        /// Result text: a bracketed comma list of 客户代码 values, "[分类]" or "[ALL]", depending on the
        /// mode used in btnOK_Click.
        /// </summary>
        private string fViewCode;
        /// <summary>
        /// 视图条件
        /// </summary>
        public string ViewCode
        {
            get { return fViewCode; }
            set { fViewCode = value; }
        }

        /// <summary>
        /// Result text: a bracketed list of 客户名称 values, group-and-child text in 分类 mode, or "[ 全部
        /// ]".
        /// </summary>
        private string fViewStr;
        /// <summary>
        /// 视图显示的商品
        /// </summary>
        public string ViewStr
        {
            get { return fViewStr; }
            set { fViewStr = value; }
        }

        /// <summary>
        /// Only btnOK_Click sets this, to true on each of its three paths right before Close.
        /// </summary>
        private bool fFlag;
        /// <summary>
        /// 选择后弹出框
        /// </summary>
        public bool Flag
        {
            get { return fFlag; }
            set { fFlag = value; }
        }

        /// <summary>
        /// Runs once on load: it sets the 停用 filter, queries the source list, builds identical
        /// columns in both grids, binds the source grid, fills the tree and selects 具体 mode.
        /// </summary>
        private void FrmKHMoreSelect_Load(object sender, EventArgs e)
        {
            string strAddCon = string.Empty;
            //查找商品
            bool glfw = false;
            //初始化商品dataGridView列
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                glfw = true;
            }
            // Index 2 is the third combo item, and the change is meant to run
            // cmbTY_SelectedIndexChanged so that strSty becomes " and com_base_kehu.ty=0 " before
            // the query below reads it.
            cmbTY.SelectedIndex = 2;

            // The first query runs with no category condition and with whatever is in txtKeyWord
            // at load time.
            DataTable dt = Bus_Rule_UsersRule.GetKeKuListByFilter(false, strSty, string.Empty, txtKeyWord.Text, glfw, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString());
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn dvTexBoxColumn = new DataGridViewTextBoxColumn();
                dvTexBoxColumn.HeaderText = dc.ColumnName;
                dvTexBoxColumn.Name = dc.ColumnName;
                dvTexBoxColumn.DataPropertyName = dc.ColumnName;
                dvTexBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // These columns stay in the grid, hidden, because later code reads cells by name;
                // for example, khid is read from Cells["khid"] in every add and remove handler.
                if (dc.ColumnName == "khid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dvTexBoxColumn.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dvTexBoxColumn.Visible = false;
                }
                this.dvCommodity.Columns.Add(dvTexBoxColumn);
            }

            // Cloning copies only the schema, so AddSpRow gets the same column names that
            // addGrid's columns bind to.
            if (AddSpRow == null)
            {
                AddSpRow = dt.Clone();
            }

            //初始化已选则货品DataGridView列
            foreach (DataColumn dc in dt.Columns)
            {
                // Builds addGrid's columns from the same table and hides the same columns, so both
                // grids look alike and AddSpRow rows can be shown in addGrid.
                DataGridViewTextBoxColumn dvTexBoxColumn = new DataGridViewTextBoxColumn();
                dvTexBoxColumn.HeaderText = dc.ColumnName;
                dvTexBoxColumn.Name = dc.ColumnName;
                dvTexBoxColumn.DataPropertyName = dc.ColumnName;
                dvTexBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dc.ColumnName == "khid" || dc.ColumnName == "客户属性2" || dc.ColumnName == "客户属性3" || dc.ColumnName == "客户属性4" || dc.ColumnName == "客户属性5" || dc.ColumnName == "客户属性6")
                {
                    dvTexBoxColumn.Visible = false;
                }
                if (dc.ColumnName == "终端性质" || dc.ColumnName == "组织结构" || dc.ColumnName == "客户类别" || dc.ColumnName == "周报店铺")
                {
                    dvTexBoxColumn.Visible = false;
                }
                this.addGrid.Columns.Add(dvTexBoxColumn);
            }

            // The text columns above already carry DataPropertyName, so binding here fills them
            // rather than adding new ones.
            this.dvCommodity.DataSource = dt;

            BindTree();

            if (!txtKeyWord.Focused)
                txtKeyWord.Focus();

            // Checking this runs rbSelectSp_CheckedChanged, which clears the other radios and
            // disables cbFX.
            this.rbSelectSp.Checked = true;

            // lblZCount shows the number of source rows; the search, refresh and add handlers keep
            // it and lblYCount current.
            lblZCount.Text = Convert.ToString(dt.Rows.Count);

        }



        /// <summary>
        /// Adds one top-level node for each row from GetKeHuFjsxListBySet, with Text from xsmc and
        /// Name from ID, then gives each one an expand button before any children exist.
        /// </summary>
        private void BindTree()
        {

            // The using statement covers only the foreach that follows, so the table is disposed
            // once the nodes have been added.
            using (DataTable dt = Bus_Rule_UsersRule.GetKeHuFjsxListBySet())

                foreach (DataRow dr in dt.Rows)
                {

                    //创建一个节点
                    TreeNode tn = new TreeNode();

                    tn.Text = dr["xsmc"].ToString();
                    tn.Name = dr["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.ImageIndex = 0;


                    trComm.Nodes.Add(tn);
                }

            // This runs after all nodes are added because tn.Handle needs the node to be in the
            // tree. Setting cChildren to 1 through TVM_SETITEM makes the native tree draw a plus
            // sign, so the user can expand the node and trComm_BeforeExpand can load its children.
            foreach (TreeNode tn in trComm.Nodes)
            {
                //添加节点提示，用于判断是否有子节点

                TVITEM tvitem = new TVITEM();
                tvitem.cChildren = 1;
                tvitem.hItem = tn.Handle;
                tvitem.mask = TVIF_CHILDREN;
                SendMessage(trComm.Handle, TVM_SETITEM, 0, ref tvitem);
            }

        }

        /// <summary>
        /// Keys of nodes whose children have already been loaded; trComm_BeforeExpand and
        /// trComm_AfterSelect check it so the same children are not added twice.
        /// </summary>
        private List<string> sxList = new List<string>();

        /// <summary>
        /// 选择节点下的子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="state"></param>
        private void SelectChildNode(TreeNode node, int state)
        {
            // Recursively gives every descendant the image index state and copies the parent's
            // Checked value onto it. Image index 0 is keyed "unselected.png", 1 is "banxuan.jpg"
            // and 2 is "selected.png" in imageList1.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    tn.ImageIndex = state;//渐变
                    if (node.Checked)//根据父节点选择状态决定子节点选择状态
                    {
                        tn.Checked = true;
                    }
                    else
                    {
                        tn.Checked = false;
                    }

                    tn.SelectedImageIndex = state;//选择
                    if (tn.Nodes.Count > 0)
                        SelectChildNode(tn, state);

                }
            }
        }

        /// <summary>
        ///  选择节点的父节点
        /// </summary>
        /// <param name="node"></param>
        private void SelectParentNode(TreeNode node)
        {

            // Recomputes the parent's image from its children's SelectedImageIndex and repeats
            // upward while a grandparent exists. For example, with 3 children of which 2 have
            // SelectedImageIndex 2, the parent gets 1; with 3 it gets 2; with 0 it gets 0.
            if (node.Parent != null)
            {

                //当前父节点下节点选择状态为选择的子节点的数量
                int SelectCount = 0;
                foreach (TreeNode tn in node.Parent.Nodes)
                {
                    //子节点选择状态为勾选时，SelectCount+1
                    if (tn.SelectedImageIndex == 2)
                        SelectCount++;
                }

                //等于0，为全部取消，但如果为半选状态，则保持半选状态
                if (SelectCount == node.Parent.Nodes.Count)
                {
                    //子节点全选，父节点对应全选
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else if (SelectCount == 0)
                {
                    node.Parent.StateImageIndex = 0;
                    node.Parent.ImageIndex = 0;
                }
                else
                {
                    //只要有子节点被选择渐变状态也会变成半选状态
                    node.Parent.StateImageIndex = 1;
                    node.Parent.ImageIndex = 1;
                }
                // Only ImageIndex and StateImageIndex are set on the parent, so when the
                // grandparent is recomputed it counts the SelectedImageIndex values its children
                // already had.
                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }

        /// <summary>
        /// Loads the expanding node's children on first expand. The node named "-888" is queried
        /// with set code "0" and zd code "-888"; other nodes use their own name for both, unless
        /// the selected node is under "组织结构", in which case the zd code is "-888".
        /// </summary>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string setCode = e.Node.Name;
            string strZdCode = string.Empty;
            // Once "-888" has been recorded, expanding the "-888" node does nothing more.
            if (sxList.Contains("-888") && setCode.Equals("-888"))
            { }
            else if (!sxList.Contains(setCode))
            {
                if (setCode == "-888")
                {
                    setCode = "0";
                    strZdCode = "-888";
                }
                else
                {
                    // This test reads trComm.SelectedNode, which can differ from e.Node when a
                    // node is expanded without being selected. FullPath joins the node texts, so
                    // any ancestor text containing "组织结构" matches.
                    if ((trComm.SelectedNode != null && trComm.SelectedNode.Parent != null && trComm.SelectedNode.Parent.Text.Equals("组织结构")) || (trComm.SelectedNode != null && trComm.SelectedNode.FullPath.Contains("组织结构")))
                    {
                        strZdCode = "-888";
                    }
                }
                if (strZdCode == "")
                {
                    strZdCode = setCode;
                }

                bool glfw = false;
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    glfw = true;
                }
                // Each returned row becomes a child node: Tag holds sx_id, which later becomes a
                // column name in the SQL conditions, and Name holds ID, which becomes the compared
                // value.
                DataTable dt = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(strZdCode, setCode, setCode, BaseForm.UserInfo["user_code"].ToString(), glfw, BaseForm.UserInfo["org_id"].ToString());//查找所有该设置下的所有属性
                foreach (DataRow dr in dt.Rows)
                {

                    //创建一个节点
                    TreeNode tn = new TreeNode();
                    tn.Tag = dr["sx_id"].ToString();
                    tn.Text = dr["name"].ToString();
                    tn.Name = dr["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.ImageIndex = 0;

                    e.Node.Nodes.Add(tn);
                }
                // The key recorded is strZdCode, which is "-888" for nodes under "组织结构" rather
                // than the node's own name.
                sxList.Add(strZdCode);
            }
        }

        /// <summary>
        /// Mirrors the Win32 TVITEM layout field by field so it can be passed by reference to
        /// SendMessage; only mask, hItem and cChildren are filled here.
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
        /// <summary>
        /// TVIF_CHILDREN tells the tree control that only cChildren is valid in the TVITEM passed.
        /// </summary>
        public const int TVIF_CHILDREN = 0x0040; //刷新节点项目
        public const int TV_FIRST = 0x1100;
        /// <summary>
        /// TV_FIRST + 63 is 0x113F, the tree view set-item message that takes a Unicode TVITEM.
        /// </summary>
        public const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// P/Invoke to user32 SendMessage, with the last argument marshalled as a reference to
        /// TVITEM.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref TVITEM iParam);

        /// <summary>
        /// A left click toggles a node between fully ticked (2) and unticked (0), then spreads the
        /// new state to descendants and recomputes the ancestors.
        /// </summary>
        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any SelectedImageIndex other than 0 counts as ticked, so a click on it unticks
                // the node.
                if (e.Node.SelectedImageIndex == 0)
                {
                    e.Node.SelectedImageIndex = 2;
                    e.Node.ImageIndex = 2;
                    e.Node.Checked = true;
                }
                else
                {
                    e.Node.ImageIndex = 0;
                    e.Node.SelectedImageIndex = 0;
                    e.Node.Checked = false;
                }

                SelectChildNode(e.Node, e.Node.SelectedImageIndex);//选中子节点
                SelectParentNode(e.Node);//选中父节点

            }
        }

        /// <summary>
        /// Filters the source list by the ticked tree nodes and the keyword. Each top-level group
        /// that is not fully unticked adds an AND group of OR terms built from its ticked direct
        /// children, so conditions from different groups must all hold.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //查询条件
            StringBuilder sbCondition = new StringBuilder();
            //大类
            foreach (TreeNode tn in trComm.Nodes)
            {
                if (tn.ImageIndex != 0)
                {
                    StringBuilder tsbCondition = new StringBuilder(" and (");
                    int j = 0;

                    foreach (TreeNode tnc in tn.Nodes)
                    {
                        if (tnc.ImageIndex == 2)//勾选
                        {
                            if (j == 0)
                            {
                                // Tag is the column and Name is the value, with single quotes
                                // doubled. For example, Tag "a" with children named "x" and "y"
                                // gives " and ( com_base_kehu.a='x'  OR com_base_kehu.a='y' )".
                                tsbCondition.Append(string.Format(" com_base_kehu.{0}='{1}' ", tnc.Tag, tnc.Name.Replace("'", "''")));
                                j++;
                            }
                            else
                                tsbCondition.Append(string.Format(" OR com_base_kehu.{0}='{1}'", tnc.Tag, tnc.Name.Replace("'", "''")));
                        }
                    }

                    // A partly ticked group with no fully ticked direct child adds nothing,
                    // because j stays 0.
                    if (j != 0)
                    {
                        tsbCondition.Append(" )");
                        sbCondition.Append(tsbCondition);
                    }
                }
            }
            bool glfw = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                glfw = true;
            }
            // The grid is rebound to the new table; addGrid and AddSpRow are left unchanged, so
            // earlier picks survive a search.
            using (DataTable dtGoodsMarte = Bus_Rule_UsersRule.GetKeKuListByFilter(false, strSty, sbCondition.ToString(), txtKeyWord.Text, glfw, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dtGoodsMarte;
                this.dvCommodity.Focus();
            }
            lblZCount.Text = Convert.ToString(dvCommodity.RowCount);
        }
        //单笔增加
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            // Copies each row whose mxAdd box is ticked from the bound source table into AddSpRow,
            // skipping any khid already there.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;

                int i = dvCommodity.Rows.Count;
                for (int j = 0; j < i; j++)
                {
                    // A check-box cell the user never touched holds null, and the cast below would
                    // fail on it.
                    if (dvCommodity.Rows[j].Cells["mxAdd"].Value == null)
                        continue;

                    //增加
                    if ((bool)dvCommodity.Rows[j].Cells["mxAdd"].Value == true)
                    {
                        // The Select filter is built as "khid =" followed by the raw cell value,
                        // so the value is compared as written; for example, khid 42 gives the
                        // filter "khid =42".
                        DataRow[] dr = AddSpRow.Select("khid =" + dvCommodity.Rows[j].Cells["khid"].Value);
                        if (dr != null && dr.Length > 0)
                            continue;

                        DataRow[] drOrg = dt.Select("khid =" + dvCommodity.Rows[j].Cells["khid"].Value);

                        // ImportRow copies the source row into AddSpRow with the same column
                        // values.
                        if (drOrg != null && drOrg.Length > 0)
                            AddSpRow.ImportRow(drOrg[0]);
                    }
                }
                // Rebinding refreshes addGrid, and lblYCount then reads its new row count.
                addGrid.DataSource = AddSpRow;
            }
            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }
        //单笔取消
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            // Removes every addGrid row whose mxCancel box is ticked. Because addGrid is bound to
            // AddSpRow, each removal shifts the later grid rows up by one, and j counts the
            // removals so that n - j still points at the next unvisited row.
            if (addGrid.Rows.Count > 0)
            {
                DataTable dt = addGrid.DataSource as DataTable;

                int j = 0;
                int i = addGrid.Rows.Count;

                for (int n = 0; n < i; n++)
                {
                    // For example, if rows 0 and 1 are both ticked, at n=0 row 0 is removed and j
                    // becomes 1; at n=1 the code reads row 0, which is the former row 1.
                    if (addGrid.Rows[n - j].Cells["mxCancel"].Value == null)
                        continue;
                    if ((bool)addGrid.Rows[n - j].Cells["mxCancel"].Value == true)
                    {
                        DataRow[] dr = AddSpRow.Select("khid =" + addGrid.Rows[n - j].Cells["khid"].Value);

                        if (dr != null && dr.Length > 0)
                        {
                            AddSpRow.Rows.Remove(dr[0]);
                            j++;
                        }
                    }
                }
                addGrid.DataSource = AddSpRow;
            }

            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }
        //全部增加
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            // Replaces AddSpRow with a full copy of the current source list, so picks that are not
            // in the current list are dropped.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;
                AddSpRow = dt.Copy();
                addGrid.DataSource = AddSpRow;
            }
            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }
        //全部取消
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            // Clearing the rows keeps AddSpRow's columns, so later adds still fit the grid.
            if (addGrid.Rows.Count > 0)
            {
                AddSpRow.Rows.Clear();
                addGrid.DataSource = AddSpRow;
            }
            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }

        /// <summary>
        /// Each radio handler clears the other two. cbFX is enabled only in 分类 mode and is cleared
        /// when leaving it, so the inverted condition in btnOK_Click only applies there.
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
        /// Treats a null cell value as Unchecked and otherwise casts the value to CheckState.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null)
                return (CheckState)obj;
            else
                return CheckState.Unchecked;
        }

        /// <summary>
        /// 获取选择的节点
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="i"></param>
        /// <param name="nodeStr"></param>
        /// <returns></returns>
        public string GetNode(TreeNode tc, ref int i, StringBuilder nodeStr)
        {
            // 如果 TreeNode中还有子节点的话， 继续判断. 直到找到所有的节点。
            foreach (TreeNode tm in tc.Nodes)
            {
                // 如果当前 TreeNode 已经被选中
                if (tm.Parent != null)
                {
                    if (tm.Checked)
                    {
                        // The caller's counter i and builder nodeStr are shared through all levels
                        // of the recursion, so only the first ticked node in the whole walk is
                        // written without a leading OR.
                        if (i == 0 || nodeStr.Length <= 0)
                        {
                            nodeStr.Append(string.Format(" com_base_kehu.Id='{0}' ", tm.Name.Replace("'", "''")));
                            i++;
                        }
                        else
                            nodeStr.Append(string.Format(" OR com_base_kehu.Id='{0}'", tm.Name.Replace("'", "''")));
                    }
                }
                // 就是递归调用本方法
                GetNode(tm, ref i, nodeStr);
            }
            // The builder is appended to directly, so the caller sees every term through its own
            // reference; the returned string is a copy with " )" added, and it is rebuilt at each
            // level of the recursion.
            string strSavenode = string.Empty;
            strSavenode = nodeStr.ToString();
            if (i != 0 && strSavenode != "")
            {
                strSavenode += " )";
            }
            return strSavenode;
        }

        /// <summary>
        /// Like btnSearch_Click, but it scans every top-level group whether ticked or not, uses the
        /// 停用 combo instead of strSty, and walks the descendants of a child whose text is "总部"
        /// through GetNode.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string strAddCon = string.Empty;
            string sqlStr = string.Empty;
            //查询条件
            StringBuilder sbCondition = new StringBuilder();
            //大类
            foreach (TreeNode tnGc in trComm.Nodes)
            {
                //组织结构的筛选
                if (Convert.ToString(tnGc.Text).Equals("组织结构"))
                {
                    // Groups named "组织结构" and all other groups build their conditions by the same
                    // rules; each group becomes one AND clause.
                    StringBuilder tsbCondition = new StringBuilder(" and (");
                    int j = 0;

                    foreach (TreeNode tnc in tnGc.Nodes)
                    {
                        if (tnc.ImageIndex == 2)//勾选
                        {
                            if (j == 0)
                            {
                                tsbCondition.Append(string.Format(" com_base_kehu.{0}='{1}' ", tnc.Tag, tnc.Name.Replace("'", "''")));
                                j++;
                            }
                            else
                                tsbCondition.Append(string.Format(" OR com_base_kehu.{0}='{1}'", tnc.Tag, tnc.Name.Replace("'", "''")));
                        }
                        // TreeNode.ToString returns "TreeNode: " followed by the node text, so
                        // this matches a child whose Text is "总部". GetNode then appends Id terms
                        // for its ticked descendants into the same group, sharing j.
                        if (Convert.ToString(tnc).Equals("TreeNode: 总部"))
                            strAddCon = GetNode(tnc, ref j, tsbCondition);
                    }

                    if (j != 0)
                    {
                        tsbCondition.Append(" )");
                        sbCondition.Append(tsbCondition);
                    }
                }
                else//属性设置
                {

                    // For other groups, ticked direct children give column-equals-value terms from
                    // Tag and Name, in the same way as btnSearch_Click.
                    StringBuilder tsbCondition = new StringBuilder(" and (");
                    int j = 0;

                    foreach (TreeNode tnc in tnGc.Nodes)
                    {
                        if (tnc.ImageIndex == 2)//勾选 
                        {
                            if (j == 0)
                            {
                                tsbCondition.Append(string.Format(" com_base_kehu.{0}='{1}' ", tnc.Tag, tnc.Name.Replace("'", "''")));
                                j++;
                            }
                            else
                                tsbCondition.Append(string.Format(" OR com_base_kehu.{0}='{1}'", tnc.Tag, tnc.Name.Replace("'", "''")));
                        }
                        if (Convert.ToString(tnc).Equals("TreeNode: 总部"))
                            strAddCon = GetNode(tnc, ref j, tsbCondition);
                    }

                    if (j != 0)
                    {
                        tsbCondition.Append(" )");
                        sbCondition.Append(tsbCondition);
                    }
                }
            }
            bool glfw = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                glfw = true;
            }
            // Combo index 1 adds ty=1 and index 2 adds ty=0; index 0 leaves sqlStr empty, so the
            // list is not filtered on ty.
            int ty = cmbTY.SelectedIndex;
            if (ty == 1)
            {
                sqlStr = " and com_base_kehu.ty=1 ";
            }
            else if (ty == 2)
            {
                sqlStr = " and com_base_kehu.ty=0 ";
            }
            // sqlStr takes the slot that strSty fills in Load and btnSearch_Click.
            using (DataTable dtGoodsMarte = Bus_Rule_UsersRule.GetKeKuListByFilter(false, sqlStr, sbCondition.ToString(), txtKeyWord.Text, glfw, BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(), BaseForm.UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dtGoodsMarte;
                this.dvCommodity.Focus();

            }

            lblZCount.Text = Convert.ToString(dvCommodity.RowCount);
        }

        /// <summary>
        /// Called by the OK button and by F5. The checked radio picks how the results are built;
        /// each branch sets Flag and closes the form.
        /// </summary>
        public void btnOK_Click(object sender, EventArgs e)
        {
            if (rbSelectSp.Checked)
            {
                // An empty selection in 具体 mode gives the same "all" results as the final else
                // branch.
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    ViewCode = "[";
                    ViewStr = "[";

                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        // ConditionWord is appended to rather than reset, and whether it is empty
                        // decides the separator for all three strings. Starting empty, rows with
                        // khid 5 and 9 and codes A and B give "5,9" and "[A,B]".
                        if (!string.IsNullOrEmpty(ConditionWord))
                        {
                            ConditionWord += ",";
                            ViewCode += ",";
                            ViewStr += ",";
                        }
                        ConditionWord += AddSpRow.Rows[i]["khid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["客户代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["客户名称"].ToString();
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
                // When cbFX is ticked, each group becomes column<>value terms joined by AND,
                // meaning none of the ticked values, instead of column=value terms joined by OR.
                bool flag = false;
                if (cbFX.Checked)
                    flag = true;
                bool isFind = false;
                // Unlike the search handlers, this builds a complete select of Id values for the
                // caller, with unqualified column names taken from the child Tags.
                System.Text.StringBuilder sbCondition = new StringBuilder("select Id from com_base_kehu where 1 = 1 ");

                foreach (TreeNode tn in trComm.Nodes)
                {
                    if (tn.ImageIndex != 0)
                    {
                        StringBuilder tsbCondition = new StringBuilder(" and (");
                        int j = 0;

                        foreach (TreeNode tnc in tn.Nodes)
                        {
                            if (tnc.ImageIndex == 2)//勾选
                            {
                                isFind = true;
                                if (j == 0)
                                {
                                    // ViewStr is not reset first. Each group with ticked children
                                    // closes the previous bracket and opens "group[child"; for
                                    // example, groups G with x and y and H with z give
                                    // "G[x,y]H[z]" after the closing bracket below.
                                    if (!string.IsNullOrEmpty(ViewStr))
                                        ViewStr += "]";
                                    ViewStr = ViewStr + tn.Text + "[" + tnc.Text;
                                    if (flag)
                                        tsbCondition.Append(string.Format(" {0}<>'{1}' ", tnc.Tag, tnc.Name.Replace("'", "''")));
                                    else
                                        tsbCondition.Append(string.Format(" {0}='{1}' ", tnc.Tag, tnc.Name.Replace("'", "''")));
                                    j++;
                                }
                                else
                                {
                                    if (flag)
                                        tsbCondition.Append(string.Format(" AND {0}<>'{1}'", tnc.Tag, tnc.Name.Replace("'", "''")));
                                    else
                                        tsbCondition.Append(string.Format(" OR {0}='{1}'", tnc.Tag, tnc.Name.Replace("'", "''")));
                                    ViewStr = ViewStr + "," + tnc.Text;
                                }
                            }
                        }

                        if (j != 0)
                        {
                            tsbCondition.Append(" )");
                            sbCondition.Append(tsbCondition);
                        }
                    }
                }
                
                // This closes the last open bracket, but it also runs when nothing was ticked;
                // ViewStr is then replaced in the else branch.
                if (!string.IsNullOrEmpty(ViewStr))
                    ViewStr += "]";
                if (isFind)
                {
                    ViewCode = "[分类]";

                    // When the glfw test holds, extra terms from the Bus_Rule_UsersRule GLFW
                    // lookups are added after the category groups; GetGLJTMX decides which of the
                    // two forms is used.
                    if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                    {

                        string filterString = string.Empty;
                        string depValue = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                        string strAddCon = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                        if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                        {
                            sbCondition.Append(string.Format(" and com_base_kehu.xzdm in (4,5)  and " + strAddCon + ""));
                        }
                        else
                        {

                            sbCondition.Append(string.Format(" and com_base_kehu.xzdm in (4,5) and (" + depValue + " " +
                                Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + ")"));
                        }


                    }
                    else
                    {
                        // When the glfw test fails and org_id is "1", no extra restriction is
                        // added.
                        if (BaseForm.UserInfo["org_id"].ToString().Equals("1"))
                        {
                        }
                        else
                        {
                            // Otherwise only rows whose pid points to a com_base_kehu row with id
                            // equal to org_id are kept.
                            sbCondition.Append(string.Format("and  exists (select 1  from com_base_kehu kh where kh.id = com_base_kehu.pid and  id=" + BaseForm.UserInfo["org_id"].ToString() + " LIMIT 1)"));
                        }
                    }

                    // cbFX is read again here, so an inverted selection shows in ViewStr with "除"
                    // in front.
                    ConditionWord = sbCondition.ToString();
                    if (cbFX.Checked)
                        ViewStr = "除" + ViewStr;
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
            else
            {
                // Reached when 全部 is checked or no radio is checked; both give empty ConditionWord
                // and the "all" display strings.
                ConditionWord = "";
                ViewCode = "[ALL]";
                ViewStr = "[ 全部 ]";
                Flag = true;
                Close();
            }
        }

        /// <summary>
        /// A double-click on a data row ticks its mxAdd box and adds that single row to AddSpRow
        /// unless its khid is already there.
        /// </summary>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dt = dvCommodity.DataSource as DataTable;

                // RowIndex is -1 for the column header, which has no row to add.
                if (e.RowIndex < 0)
                {
                    return;
                }

                //增加
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;

                // When the row is already selected, the method returns before lblYCount is
                // updated, which leaves the count unchanged.
                DataRow[] dr = AddSpRow.Select("khid =" + dvCommodity.Rows[e.RowIndex].Cells["khid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    return;
                }

                DataRow[] drOrg = dt.Select("khid =" + dvCommodity.Rows[e.RowIndex].Cells["khid"].Value);
                if (drOrg != null && drOrg.Length > 0)
                    AddSpRow.ImportRow(drOrg[0]);
                addGrid.DataSource = AddSpRow;
            }
            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }

        /// <summary>
        /// Double-clicking the content of a selected row ticks mxCancel and removes the matching
        /// khid row from AddSpRow at once.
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

                // The value stored in assemb is just the true that was assigned to the cell.
                object assemb = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;

                DataRow[] dr = AddSpRow.Select("khid =" + addGrid.Rows[e.RowIndex].Cells["khid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    AddSpRow.Rows.Remove(dr[0]);
                }
                addGrid.DataSource = AddSpRow;
            }
            lblYCount.Text = Convert.ToString(addGrid.RowCount);
        }

        /// <summary>
        /// Only the mxCancel check-box column can be edited; editing any other addGrid cell is
        /// cancelled.
        /// </summary>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            { }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Only the mxAdd check-box column can be edited; editing any other dvCommodity cell is
        /// cancelled.
        /// </summary>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            { }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Selecting a node under "组织结构" that has not been loaded yet loads its children with zd
        /// code "-888" and the node's name as set code, then records the node's name in sxList.
        /// </summary>
        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {

            string strZdCode = "-888";
            if (!sxList.Contains(e.Node.Name))
            {
                bool glfw = false;
                string setCode = e.Node.Name;
                {

                    if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                    {
                        glfw = true;
                    }
                    // This uses trComm.SelectedNode, which in AfterSelect is the node just
                    // selected. FullPath matches the node itself or any ancestor whose text
                    // contains "组织结构".
                    if ((trComm.SelectedNode.Parent != null && trComm.SelectedNode.Parent.Text.Equals("组织结构")) || (trComm.SelectedNode.FullPath.Contains("组织结构")))
                    {
                        DataTable dt = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(strZdCode, setCode, setCode, BaseForm.UserInfo["user_code"].ToString(), glfw, BaseForm.UserInfo["org_id"].ToString());//查找所有该设置下的所有属性
                        // A null table returns early, before the node is recorded, so the next
                        // selection tries the query again.
                        if (dt == null)
                        {
                            return;
                        }
                        foreach (DataRow dr in dt.Rows)
                        {

                            //创建一个节点
                            TreeNode tn = new TreeNode();
                            tn.Tag = dr["sx_id"].ToString();
                            tn.Text = dr["name"].ToString();
                            tn.Name = dr["ID"].ToString();
                            tn.StateImageIndex = 0;
                            tn.SelectedImageIndex = 0;
                            tn.ImageIndex = 0;

                            e.Node.Nodes.Add(tn);
                        }
                        sxList.Add(e.Node.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Key value 13 is Enter; it only moves focus to btnSearch, so a further Enter or a click
        /// then runs the search.
        /// </summary>
        private void txtKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                btnSearch.Select();
            }
        }

        private void FrmKHMoreSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 116 is F5, matching the "确定(F5)" button text; it runs the same OK handler.
            if (e.KeyValue == 116)
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Maps the 停用 combo index to strSty: 1 gives ty=1, 2 gives ty=0, and any other index gives
        /// the always-true " and 1=1 ".
        /// </summary>
        private void cmbTY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTY.SelectedIndex == 1)
            {
                strSty = " and com_base_kehu.ty=1 ";
            }
            else if (cmbTY.SelectedIndex == 2)
            {
                strSty = " and com_base_kehu.ty=0 ";
            }
            else
            {
                strSty = " and 1=1 ";
            }
        }
    }
}
