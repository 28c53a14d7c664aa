/*
 * Shows two grids for picking customer organisations: the query result from Bus_Rule_UsersRule on
 * the left, and the chosen rows held in AddSpRow on the right. Load builds matching columns on
 * both grids and binds the result. Search and refresh rebind the left grid with the same stop
 * filter and user scope. The add and cancel buttons and the double-clicks move rows between the
 * source table and AddSpRow, matching them by khid. OK joins the chosen rows into ConditionWord,
 * ViewCode and ViewStr, sets Flag and closes the form. Tree handlers keep tri-state image indexes
 * on nodes and load child nodes when a node is expanded.
 */
using DevExpress.XtraEditors.Controls;
using IPOS_Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace iPosReportPivotGrid.CommodityTree
{
    public partial class FrmKHSingleSelect : BaseForm
    {
        public FrmKHSingleSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 货号字串
        /// </summary>
        public string KeyWord { set; get; }

        /// <summary>
        /// 添加的单据数据行
        /// </summary>
        public DataTable AddSpRow { get; set; }

        /// <summary>
        /// 查询条件字串
        /// </summary>
        public string ConditionWord { set; get; }
        /// <summary>
        /// 显示的查询条件代码
        /// </summary>
        public string ViewCode { set; get; }
        /// <summary>
        /// 显示的查询条件
        /// </summary>
        public string ViewStr { set; get; }

        /// <summary>
        /// 是否继续选择对照分类
        /// </summary>
        public bool Flag { set; get; }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmKHSingleSelect_Load(object sender, EventArgs e)
        {        
            //表头判断权限       
            string filter = string.Empty;            
            string filter1 = string.Empty;
            bool specprov = false;
            // The scope flag passed to the query is true only when both UserInfo["glfw"] and
            // UserInfo["user_type"] equal 1; Convert.ToInt16 throws if either value is not
            // numeric.
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                specprov = true;
            }

            //停用过滤
            int index = cmbTY.SelectedIndex;
            // cmbTY lists 全部, 是, 否 in that order, so index 1 keeps rows with ty=1 and index 2
            // keeps rows with ty=0; index 0, or -1 with nothing selected, adds no clause.
            if (index == 1)
            {
                filter1 = " and com_base_kehu.ty=1 ";
            }
            else if (index == 2)
            {
                filter1 = " and com_base_kehu.ty=0 ";
            }
           

            //3.取得数据源
            DataTable dt = Bus_Rule_UsersRule.GetKeKuListByFilter(true,filter1, string.Empty, txtKeyWord.Text, specprov, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString());


            //设置列
            foreach (DataColumn column in dt.Columns)
            {
                // Each result column gets a text column whose Name and DataPropertyName equal the
                // column name, which is what lets later code read Cells["khid"]; hidden columns
                // stay bound, so khid can still be read while invisible.
                DataGridViewTextBoxColumn cmn = new DataGridViewTextBoxColumn();
                cmn.HeaderText = column.ColumnName;
                cmn.Name = column.ColumnName;
                cmn.DataPropertyName = column.ColumnName;
                cmn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (column.ColumnName == "khid" ||
                    column.ColumnName == "客户属性2" ||
                    column.ColumnName == "客户属性3" ||
                            column.ColumnName == "客户属性4" ||
                           column.ColumnName == "客户属性5" ||
                         column.ColumnName == "客户属性6")
                {
                    cmn.Visible = false;
                }

                if (column.ColumnName == "终端性质" ||
                    column.ColumnName == "组织结构" ||
                            column.ColumnName == "客户类别" ||
                           column.ColumnName == "周报店铺")
                {
                    cmn.Visible = false;
                }
                dvCommodity.Columns.Add(cmn);
            }

            // AddSpRow is created only when the caller has not supplied one; Clone copies the
            // schema without rows, so ImportRow can later copy query rows into it.
            if (AddSpRow == null)
            {
                AddSpRow = dt.Clone();
            }

            //设置列
            foreach (DataColumn column in dt.Columns)
            {
                // The chosen grid gets the same columns and the same hiding rules as the source
                // grid, built before any DataSource is set on it.
                DataGridViewTextBoxColumn cmn = new DataGridViewTextBoxColumn();
                cmn.HeaderText = column.ColumnName;
                cmn.Name = column.ColumnName;
                cmn.DataPropertyName = column.ColumnName;
                cmn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (column.ColumnName == "khid" ||
                    column.ColumnName == "客户属性2" ||
                    column.ColumnName == "客户属性3" ||
                            column.ColumnName == "客户属性4" ||
                           column.ColumnName == "客户属性5" ||
                         column.ColumnName == "客户属性6")
                {
                    cmn.Visible = false;
                }
                if (column.ColumnName == "终端性质" ||
                    column.ColumnName == "组织结构" ||
                            column.ColumnName == "客户类别" ||
                           column.ColumnName == "周报店铺")
                {
                    cmn.Visible = false;
                }
                addGrid.Columns.Add(cmn);
            }

            // The grid is bound only after its columns exist, so data is mapped into them by
            // DataPropertyName.
            dvCommodity.DataSource = dt;
            if (!txtKeyWord.Focused) txtKeyWord.Focus();
        }

        /// <summary>
        /// 判断前导节点状态
        /// </summary>
        /// <param name="node"></param>
        private void SelectChildNode(TreeNode node, int state)
        {
            // Gives every descendant the same image index, depth first; the indexes follow
            // imageList1: 0 unselected, 1 partial, 2 selected.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode tr in node.Nodes)
                {
                    tr.ImageIndex = state;
                    tr.SelectedImageIndex = state;
                    if (tr.Nodes.Count > 0) SelectChildNode(tr, state);
                }
            }
        }

        /// <summary>
        /// 前导节点状态
        /// </summary>
        /// <param name="node"></param>
        private void SelectParentNode(TreeNode node)
        {
            // Recomputes the parent from its children by counting those whose SelectedImageIndex
            // is 2: all gives 2, none gives 0, otherwise 1. For example, 3 children with 2
            // selected give 1. It then repeats one level up while a grandparent exists.
            if (node.Parent != null)
            {
                //显示前导的状态
                int selectNodeCount = 0;

                foreach (TreeNode nd in node.Parent.Nodes)
                {
                    if (nd.SelectedImageIndex == 2) selectNodeCount++;
                }

                if (selectNodeCount == node.Parent.Nodes.Count)
                {
                    node.Parent.ImageIndex = 2;
                    node.Parent.StateImageIndex = 2;
                }
                else
                    if (selectNodeCount == 0)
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
        /// 展开节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Children are loaded on the first expand only; sxList records names already loaded,
            // so later expands skip the query and add no duplicate children.
            string setId = e.Node.Name;
            string sd_id = string.Empty;

            if (!sxList.Contains(setId))
            {

                // The name "-888" is sent as set id "0" with sd_id "-888"; any other name is used
                // as the set id with an empty sd_id.
                if (setId == "-888")
                {
                    setId = "0";
                    sd_id = "-888";
                }
                else
                {
                }

                //2.组织职能
                bool specprov = false;

                DataTable dt = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId
                                          (sd_id, setId, setId, UserInfo["user_code"].ToString(),  specprov, UserInfo["org_id"].ToString());
                foreach (DataRow row in dt.Rows)
                {
                    // Each child keeps sx_id in Tag and the row ID as Name, which becomes its set
                    // id when it is expanded; it starts unselected with all image indexes at 0.
                    TreeNode tn = new TreeNode();
                    tn.Tag = row["sx_id"].ToString();
                    tn.Text = row["name"].ToString();
                    tn.Name = row["ID"].ToString();
                    tn.StateImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.ImageIndex = 0;

                    e.Node.Nodes.Add(tn);
                }
                // Records e.Node.Name rather than the remapped setId, so "-888" is stored as
                // itself.
                sxList.Add(e.Node.Name);
            }
        }

        /// <summary>
        /// 选中节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //鼠标左键
            if (e.Button == MouseButtons.Left)
            {

                //选择或撤销
                if (e.Node.SelectedImageIndex == 0)
                {

                    // Only a node in state 0 becomes selected; a node in state 1 or 2 goes to 0,
                    // so clicking a partly selected node clears it.
                    e.Node.SelectedImageIndex = 2;
                    e.Node.ImageIndex = 2;
                }
                else
                {
                    e.Node.ImageIndex = 0;
                    e.Node.SelectedImageIndex = 0;
                }
                // The node's own state is final before SelectParentNode counts it among its
                // siblings; its descendants take the same state.
                SelectChildNode(e.Node, e.Node.SelectedImageIndex);

                SelectParentNode(e.Node);
            }
        }

        /// <summary>
        /// 搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string filter1 = string.Empty;

            // keySb stays empty, so this argument gets the same empty string Load passes.
            StringBuilder keySb = new StringBuilder();

            //筛选条件           
            bool specprov = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                specprov = true;
            }

            //停用过滤
            int index = cmbTY.SelectedIndex;
            if (index == 1)
            {
                filter1 = " and com_base_kehu.ty=1 ";
            }
            else if (index == 2)
            {
                filter1 = " and com_base_kehu.ty=0 ";
            }
           

            // The search reuses Load's stop filter and user scope and only rebinds the source
            // grid; the columns from Load stay, and AddSpRow is untouched, so chosen rows persist
            // across searches.
            using (DataTable dt = Bus_Rule_UsersRule.GetKeKuListByFilter(true, filter1, keySb.ToString(),  txtKeyWord.Text, specprov, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
            {
                dvCommodity.DataSource = dt;
                dvCommodity.Focus();
            }
        }

        /// <summary>
        /// 单个增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            // Only rows whose mxAdd cell was ticked are copied; a checkbox cell never touched
            // holds null and is skipped.
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dtgenner = dvCommodity.DataSource as DataTable;

                int rownumb = dvCommodity.Rows.Count;
                for (int i = 0; i < rownumb; i++)
                {
                    object chkmx = dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (chkmx == null) continue;
                    if ((bool)chkmx)
                    {

                        // A khid already in AddSpRow is skipped, so repeated clicks never
                        // duplicate a row. The filter puts khid in unquoted, for example "khid
                        // =42", so its value must read as a literal that DataTable.Select accepts.
                        DataRow[] dr = AddSpRow.Select("khid =" + dvCommodity.Rows[i].Cells["khid"].Value);
                        if (dr != null && dr.Length > 0) continue;
                        DataRow[] dr1 = dtgenner.Select("khid =" + dvCommodity.Rows[i].Cells["khid"].Value);
                        // The row is found again in the bound source table, and ImportRow copies
                        // it with its values into AddSpRow.
                        if (dr1 != null && dr1.Length > 0) AddSpRow.ImportRow(dr1[0]);
                    }
                }

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 单个撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {

                DataTable dtgen1 = addGrid.DataSource as DataTable;

                // iNum counts removed rows. Removing a row from AddSpRow drops it from the bound
                // grid at once, so i - iNum points at the next unvisited row. For example, with
                // rows A, B, C and A and B ticked: i=0 reads A and removes it, i=1 reads index 0
                // (now B), and i=2 reads index 0 (now C).
                int iNum = 0;
                int rowNum = addGrid.Rows.Count;
                for (int i = 0; i < rowNum; i++)
                {
                    object chkmx = addGrid.Rows[i - iNum].Cells["mxCancel"].Value;
                    if (chkmx == null) continue;
                    if ((bool)chkmx)
                    { 
                        DataRow[] dr = AddSpRow.Select("khid =" + addGrid.Rows[i - iNum].Cells["khid"].Value);
                        if (dr != null && dr.Length > 0)
                        {
                            AddSpRow.Rows.Remove(dr[0]);
                            iNum++;
                        }
                    }
                }
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dtgenner = dvCommodity.DataSource as DataTable;
                // Copy replaces the chosen set with every row in the current source table; rows
                // chosen earlier that are not in the current search result are dropped. The copy
                // is separate from the source table.
                AddSpRow = dtgenner.Copy();
                addGrid.DataSource = AddSpRow;

            }
        }

        /// <summary>
        /// 批量撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                // Clears the rows but keeps the schema, so later single adds can still import into
                // AddSpRow.
                AddSpRow.Rows.Clear();
                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSelectSp_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 状态改变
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
            // Runs the same query as Search, with an empty string in the third argument.
            string filter = string.Empty;
            string filter1 = string.Empty;
            bool specprov = false;
            if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
            {
                specprov = true;
            }

            //停用过滤
            int index = cmbTY.SelectedIndex;
            if (index == 1)
            {
                filter1 = " and com_base_kehu.ty=1 ";
            }
            else if (index == 2)
            {
                filter1 = " and com_base_kehu.ty=0 ";
            }
            

            using (DataTable dt = Bus_Rule_UsersRule.GetKeKuListByFilter(true, filter1, filter, txtKeyWord.Text, specprov, UserInfo["sd_id"].ToString(), UserInfo["user_code"].ToString(), UserInfo["org_id"].ToString()))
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
            int index = 1;
            if (index == 1)
            {
                if (AddSpRow != null && AddSpRow.Rows.Count > 0)
                {
                    // ConditionWord collects khid values, ViewCode collects 组织代码 and ViewStr
                    // collects 组织名称, each comma separated. For example, khid 5 and 9 with codes
                    // A01 and A02, starting from an empty ConditionWord, give "5,9" and
                    // "[A01,A02]".
                    ViewCode = "[";
                    ViewStr = "[";
                    for (int i = 0; i < AddSpRow.Rows.Count; i++)
                    {
                        // The separator test reads ConditionWord, not the loop index.
                        // ConditionWord is appended to and not reset, so any value it held on
                        // entry stays in front of the new ids.
                        if (!string.IsNullOrEmpty(ConditionWord))
                        {
                            ConditionWord += ",";
                            ViewCode += ",";
                            ViewStr += ",";
                        }
                        ConditionWord += AddSpRow.Rows[i]["khid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["组织代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["组织名称"].ToString();
                    }
                    ViewCode += "]";
                    ViewStr += "]";
                }
                else
                {
                    // With nothing chosen, the results stand for all organisations: an empty
                    // condition, code "[ALL]" and display text "[ 全部 ]".
                    ConditionWord = "";
                    ViewCode = "[ALL]";
                    ViewStr = "[ 全部 ]";
                }
                // Flag is set to true before Close on every path through OK.
                Flag = true;
                this.Close();
            }
            else
            {
                this.ConditionWord = "";
                this.ViewCode = "[ALL]";
                this.ViewStr = "[ 全部 ]";
                Flag = true;
                this.Close();
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dvCommodity.Rows.Count > 0)
            {
                DataTable dtgenner = dvCommodity.DataSource as DataTable;

                // A double-click on the header arrives with RowIndex -1 and is ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // The checkbox is ticked even when the row is already chosen; the add then follows
                // the same khid duplicate rule as the single add button.
                dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;

                DataRow[] dr = AddSpRow.Select("khid =" + dvCommodity.Rows[e.RowIndex].Cells["khid"].Value);
                if (dr != null && dr.Length > 0) return;
                DataRow[] dr1 = dtgenner.Select("khid =" + dvCommodity.Rows[e.RowIndex].Cells["khid"].Value);
                if (dr1 != null && dr1.Length > 0) AddSpRow.ImportRow(dr1[0]);

                addGrid.DataSource = AddSpRow;

            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (addGrid.Rows.Count > 0)
            {
                DataTable dtgen1 = addGrid.DataSource as DataTable;

                if (e.RowIndex < 0)
                {
                    return;
                }

                // This handler runs only on a double-click on cell content. Removing the row with
                // the matching khid from AddSpRow also removes it from the bound grid.
                object chkset = addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;

                DataRow[] dr = AddSpRow.Select("khid =" + addGrid.Rows[e.RowIndex].Cells["khid"].Value);
                if (dr != null && dr.Length > 0)
                {
                    AddSpRow.Rows.Remove(dr[0]);
                }

                addGrid.DataSource = AddSpRow;
            }
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the checkbox column may enter edit mode; edits in every other cell are
            // cancelled, so the data columns are read-only.
            if (addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // As in the chosen grid, only the mxAdd checkbox can be edited here; all data cells
            // reject edits.
            if (dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 选中节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string filter = "-888";
            bool specprov = false;
            string filter1 = e.Node.Name;
        }

        /// <summary>
        /// 回车键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmKHSingleSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 116 is F5, matching the OK button's "确定(F5)" label, so F5 runs the same
            // code as clicking OK.
            if (e.KeyValue == 116)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
