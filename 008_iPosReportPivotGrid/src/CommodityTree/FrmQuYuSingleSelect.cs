/*
 * Lets the user pick regions for a report filter. A keyword search fills the left grid from
 * Bus_Rule_UsersRule.GetQyListByFilter, and checkbox moves, double-clicks or the move-all buttons
 * copy rows into AddSpRow, which backs the right grid. Rows are matched between the two tables by
 * their qyid value, and AddSpRow shares the left table's schema because Load clones it when no
 * table was supplied. OK or F5 turns AddSpRow into a comma-separated qyid list in ConditionWord
 * plus bracketed code and name texts, sets Flag and closes, and the caller then reads these
 * properties. A set of tree helpers keeps three-state check images on tree nodes, loading children
 * lazily and spreading a click down to descendants and up to ancestors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IPOS_Business;
using IPOS_Common;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace iPosReportPivotGrid.CommodityTree
{
    /// <summary>
    /// 选择区域子窗体
    /// </summary>
    public class FrmQuYuSingleSelect : BaseForm
    {
        public FrmQuYuSingleSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Field order follows the native Win32 TVITEM structure, so it can be passed by reference
        /// to SendMessage with TVM_SETITEM. With mask set to TVIF_CHILDREN, cChildren tells the
        /// tree view whether to draw an expand button for hItem.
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
        public const int TVIF_CHILDREN = 64;
        public const int TV_FIRST = 4352;
        /// <summary>
        /// Equals TV_FIRST + 63, the tree view message that applies a TVITEM to an existing item.
        /// </summary>
        public const int TVM_SETITEM = 4415;
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, ref FrmQuYuSingleSelect.TVITEM iParam);
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Lays out the keyword bar on top, the left source grid, the column of move buttons and
        /// the right selection grid. The checkbox columns mxAdd and mxCancel are added here, so the
        /// data columns that Load appends come after them. Image list positions 0, 1 and 2 are the
        /// unselected, partly selected and selected images used by the tree helpers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuYuSingleSelect));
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
            this.dvCommodity.Size = new System.Drawing.Size(360, 398);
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
            this.panTop.Controls.Add(this.btnSearch);
            this.panTop.Controls.Add(this.label1);
            this.panTop.Controls.Add(this.txtKeyWord);
            this.panTop.Location = new System.Drawing.Point(-3, -1);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(752, 38);
            this.panTop.TabIndex = 10000;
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
            // FrmQuYuSingleSelect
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
            this.Name = "FrmQuYuSingleSelect";
            this.Text = "选择区域";
            this.Load += new System.EventHandler(this.FrmDYSingleSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmKHSingleSelect_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvCommodity)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addGrid)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 关键字
        /// </summary>
        private string keyWord;
        /// <summary>
        /// 已选择的区域信息
        /// </summary>
        private DataTable addSpRow;
        /// <summary>
        /// 条件SQL语句
        /// </summary>
        private string conditionWord;
        /// <summary>
        /// 查询显示条件代码
        /// </summary>
        private string viewCode;
        /// <summary>
        /// 查询显示条件文本
        /// </summary>
        private string viewStr;
        /// <summary>
        /// 取得是否为导入
        /// </summary>
        private bool flag;
        private IContainer components = null;
        /// <summary>
        /// Names of tree nodes whose children have already been loaded, so trComm_BeforeExpand
        /// queries each node only once.
        /// </summary>
        private List<string> sxList = new List<string>();
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dvCommodity;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView addGrid;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCancelMore;
        private System.Windows.Forms.Button btnAddMore;
        private System.Windows.Forms.Button btnCancelOne;
        private System.Windows.Forms.Button btnAddOne;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mxAdd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mxCancel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnOK;
        private ImageList imageList1;
        #endregion
        #region 属性
        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }
        /// <summary>
        /// 已选择的区域信息
        /// </summary>
        public DataTable AddSpRow
        {
            // A caller may preset this table to carry an earlier selection. If it is still null
            // when the form loads, Load gives it the schema of the region query with no rows.
            get { return addSpRow; }
            set { addSpRow = value; }
        }
        /// <summary>
        /// 条件SQL语句
        /// </summary>
        public string ConditionWord
        {
            // After OK this holds qyid values joined by commas, for example "5,7". An empty string
            // means no region was chosen and the report should take all regions.
            get { return conditionWord; }
            set { conditionWord = value; }
        }
        /// <summary>
        /// 查询显示条件代码
        /// </summary>
        public string ViewCode
        {
            // After OK this holds the bracketed region codes, or "[ALL]" when nothing was chosen.
            get { return viewCode; }
            set { viewCode = value; }
        }
        /// <summary>
        /// 查询显示条件文本
        /// </summary>
        public string ViewStr
        {
            get { return viewStr; }
            set { viewStr = value; }
        }
        /// <summary>
        /// 取得是否为导入
        /// </summary>
        public bool Flag
        {
            // Within this form, only btnOK_Click sets this to true, so a caller can tell a
            // confirmed close from closing the window any other way.
            get { return flag; }
            set { flag = value; }
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDYSingleSelect_Load(object sender, EventArgs e)
        {
            string qyID = string.Empty;
            string sx = string.Empty;
            bool isGlf = false;
            // The scope flag passed to the query is true only when both glfw and user_type equal
            // 1. Any other pair, such as glfw 1 with user_type 2, queries with false.
            if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
            {
                isGlf = true;
            }
            // The keyword box is still empty at load time, so this first query has no keyword
            // filter.
            DataTable dtDetail = Bus_Rule_UsersRule.GetQyListByFilter(true, sx, string.Empty, txtKeyWord.Text, isGlf,
                   BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(),
                     BaseForm.UserInfo["org_id"].ToString());
            // Builds one text column per result column, bound by DataPropertyName so the later
            // DataSource assignment fills these columns. The id column and the listed attribute
            // columns stay in the grid but are hidden, so code can still read cells such as
            // "qyid".
            foreach (DataColumn col in dtDetail.Columns)
            {
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                dataGridViewTextBoxColumn.HeaderText = col.ColumnName;
                dataGridViewTextBoxColumn.Name = col.ColumnName;
                dataGridViewTextBoxColumn.DataPropertyName = col.ColumnName;
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (col.ColumnName == "qyid" 
                    ||  col.ColumnName == "客户属性2"
                    || col.ColumnName == "客户属性3"
                    || col.ColumnName == "客户属性4"
                    || col.ColumnName == "客户属性5"
                    || col.ColumnName == "客户属性6")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                }
                if (col.ColumnName == "终端性质"
                    || col.ColumnName == "组织结构"
                    || col.ColumnName == "客户类别"
                    || col.ColumnName == "周报店铺")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                }
                this.dvCommodity.Columns.Add(dataGridViewTextBoxColumn);
            }
            if (AddSpRow == null)
            {
                // Clone copies only the schema, which lets ImportRow later copy left-grid rows
                // into AddSpRow column for column.
                AddSpRow = dtDetail.Clone();
            }
            // The right grid gets the same column set with the same hidden columns, so a row moved
            // across shows the same visible fields.
            foreach (DataColumn col in dtDetail.Columns)
            {
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                dataGridViewTextBoxColumn.HeaderText = col.ColumnName;
                dataGridViewTextBoxColumn.Name = col.ColumnName;
                dataGridViewTextBoxColumn.DataPropertyName = col.ColumnName;
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (col.ColumnName == "qyid"
                    || col.ColumnName == "客户属性2"
                    || col.ColumnName == "客户属性3"
                    || col.ColumnName == "客户属性4"
                    || col.ColumnName == "客户属性5"
                    || col.ColumnName == "客户属性6")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                }
                if (col.ColumnName == "终端性质"
                    || col.ColumnName == "组织结构"
                    || col.ColumnName == "客户类别"
                    || col.ColumnName == "周报店铺")
                {
                    dataGridViewTextBoxColumn.Visible = false;
                }
                this.addGrid.Columns.Add(dataGridViewTextBoxColumn);
            }
            this.dvCommodity.DataSource = dtDetail;
            if (!this.txtKeyWord.Focused)
                this.txtKeyWord.Focus();
        }
        /// <summary>
        /// 改变选择节点的所有下级节点的选择状态
        /// </summary>
        /// <param name="node">选中的节点</param>
        /// <param name="state">状态值 0未选中 1部分选中 2选中所有</param>
        private void SelectChildNode(TreeNode node, int state)
        {
            // Sets both the normal and the selected image index on every descendant, depth first.
            // The value 0, 1 or 2 chooses the unselected, partly selected or selected image.
            // StateImageIndex of the descendants is not changed.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    child.ImageIndex = state;
                    child.SelectedImageIndex = state;
                    if (child.Nodes.Count > 0)
                        SelectChildNode(child, state);
                }
            }
        }
        /// <summary>
        /// 改变父节点的选择状态
        /// </summary>
        /// <param name="node"></param>
        private void SelectParentNode(TreeNode node)
        {
            if (node.Parent != null)
            {
                // Counts siblings, including the node itself, whose SelectedImageIndex is 2. With
                // 3 siblings, 3 counted makes the parent 2, none makes it 0, and 1 or 2 makes it
                // 1.
                int i = 0;
                foreach (TreeNode child in node.Parent.Nodes)
                {
                    if (child.SelectedImageIndex == 2)
                        i++;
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
                //递归遍历父节点
                if (node.Parent.Parent != null)
                {
                    SelectParentNode(node.Parent);
                }
            }
        }
        /// <summary>
        /// 树节点展开前加载子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trComm_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string highCount = e.Node.Name;
            string highCode = string.Empty;
            //加载子节点
            if (!sxList.Contains(highCount))
            {
                // The node named "-888" is queried with level "0" and code "-888". For every other
                // node, the node name is used as both level arguments and the code stays empty.
                if (highCount == "-888")
                {
                    highCount = "0";
                    highCode = "-888";
                }
                else
                {

                }
                bool isGlf = false;
                DataTable sxTable = Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(highCode, highCount, highCount,
                BaseForm.UserInfo["user_code"].ToString(), isGlf, BaseForm.UserInfo["org_id"].ToString());
                // Each result row becomes a child node: sx_id goes in Tag, name in Text and ID in
                // Name, so the child's ID becomes its key when it is expanded in turn. Children
                // start unselected with image 0.
                foreach (DataRow dr in sxTable.Rows)
                {
                    TreeNode nodeChild = new TreeNode();
                    nodeChild.Tag = dr["sx_id"].ToString();
                    nodeChild.Text = dr["name"].ToString();
                    nodeChild.Name = dr["ID"].ToString();
                    nodeChild.StateImageIndex = 0;
                    nodeChild.SelectedImageIndex = 0;
                    nodeChild.ImageIndex = 0;
                    e.Node.Nodes.Add(nodeChild);
                }
                // Records the original node name, not the remapped "0", so the check above matches
                // on the next expand.
                sxList.Add(e.Node.Name);
            }
        }
        /// <summary>
        /// 树节点单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trComm_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click toggles between 0 and 2. A partly selected node (1) counts as
                // selected and is cleared to 0, and the new state is then pushed to all
                // descendants and rolled up through the ancestors.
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
        /// 搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string qyID = string.Empty;
            System.Text.StringBuilder stbCondition = new System.Text.StringBuilder();
            bool isGlf = false;
            if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
            {
                isGlf = true;
            }
            // Re-queries with the current keyword and an empty id and condition, then rebinds the
            // left grid. Checkbox ticks in the old rows are lost because the grid rows are
            // rebuilt.
            using (DataTable dt = Bus_Rule_UsersRule.GetQyListByFilter(true, qyID,
                    stbCondition.ToString(), this.txtKeyWord.Text, isGlf,
                   BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(),
                     BaseForm.UserInfo["org_id"].ToString()))

            {
                this.dvCommodity.DataSource = dt;
                this.dvCommodity.Focus();
            }
        }

        #region 增加单个数据
        /// <summary>
        /// 添加一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOne_Click(object sender, EventArgs e)
        {
            // Walks every left-grid row and skips those whose checkbox was never touched (null) or
            // is unticked.
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dtCommodity = this.dvCommodity.DataSource as DataTable;
                int iRowcount = this.dvCommodity.Rows.Count;
                for (int i = 0; i < iRowcount; i++)
                {
                    object selectValue = this.dvCommodity.Rows[i].Cells["mxAdd"].Value;
                    if (selectValue == null)
                        continue;
                    if ((bool)selectValue)
                    {
                        // Builds a DataTable.Select expression such as "qyid =15" from the row's
                        // hidden qyid cell. A region already in AddSpRow is skipped, so adding
                        // twice makes no duplicate.
                        DataRow[] drRow = AddSpRow.Select("qyid =" + this.dvCommodity.Rows[i].Cells["qyid"].Value);
                        if (drRow != null && drRow.Length > 0)
                            continue;
                        // Looks the row up in the bound source table and imports that DataRow, so
                        // AddSpRow gets all columns, hidden ones included, not just the grid
                        // cells.
                        DataRow[] findRow = dtCommodity.Select("qyid =" + this.dvCommodity.Rows[i].Cells["qyid"].Value);
                        if (findRow != null && findRow.Length > 0)
                            AddSpRow.ImportRow(findRow[0]);
                    }
                }
                // Rebinds so the right grid shows AddSpRow even on the first add, when it was not
                // yet its source.
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelOne_Click(object sender, EventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                DataTable dtAdd = this.addGrid.DataSource as DataTable;
                // addGrid is bound to AddSpRow, so removing a DataRow also removes its grid row
                // and shifts later rows up. jishu counts the removals so that i - jishu still
                // reaches the next unvisited row. With rows A, B, C where A and B are ticked: i=0
                // removes A, then i=1 reads index 0 (B) and removes it, then i=2 reads index 0
                // (C).
                int jishu = 0;
                int iRowcount = this.addGrid.Rows.Count;
                for (int i = 0; i < iRowcount; i++)
                {
                    object selectValue = this.addGrid.Rows[i - jishu].Cells["mxCancel"].Value;
                    if(selectValue==null)
                        continue;
                    if ((bool)selectValue)
                    {
                        DataRow[] findRow = AddSpRow.Select("qyid =" + this.addGrid.Rows[i - jishu].Cells["qyid"].Value);
                        if (findRow != null && findRow.Length > 0)
                        {
                            AddSpRow.Rows.Remove(findRow[0]);
                            jishu += 1;
                        }
                    }
                }
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        #endregion
        #region 增加所有数据
        /// <summary>
        /// 添加所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dtCommodity = this.dvCommodity.DataSource as DataTable;
                // Replaces, rather than merges, the selection with a copy of every row now in the
                // left grid. Regions picked under an earlier keyword that the current search does
                // not return are dropped.
                AddSpRow = dtCommodity.Copy();
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        /// <summary>
        /// 删除所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMore_Click(object sender, EventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                // Removes the rows but keeps the columns, so later ImportRow calls still match the
                // schema.
                AddSpRow.Rows.Clear();
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        #endregion
        /// <summary>
        /// 查询条件-选择部分商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSelectSp_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 查询条件-选择分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 查询条件-选择所有商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string spID = string.Empty;
            System.Text.StringBuilder stbCondition = new System.Text.StringBuilder();
            bool isGlf = false;
            if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
            {
                isGlf = true;
            }
            // Runs the same query as btnSearch_Click, rebinding the left grid with the current
            // keyword.
            using (DataTable dt = Bus_Rule_UsersRule.GetQyListByFilter(true, spID,
                                            stbCondition.ToString(), this.txtKeyWord.Text, isGlf,
                       BaseForm.UserInfo["sd_id"].ToString(), BaseForm.UserInfo["user_code"].ToString(),
                     BaseForm.UserInfo["org_id"].ToString()))
            {
                this.dvCommodity.DataSource = dt;
                this.dvCommodity.Focus();
            }
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int c = 1;

            if (c == 1)
            {
                // Each region adds its qyid, its 区域代码 and its 区域名称 to the three outputs. A comma
                // goes before an entry only once ConditionWord is non-empty. Starting from an
                // empty ConditionWord, rows (5, A01, North) and (7, A02, South) give "5,7",
                // "[A01,A02]" and "[North,South]".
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
                        ConditionWord += AddSpRow.Rows[i]["qyid"].ToString();
                        ViewCode += AddSpRow.Rows[i]["区域代码"].ToString();
                        ViewStr += AddSpRow.Rows[i]["区域名称"].ToString();
                    }
                    ViewCode += "]";
                    ViewStr += "]";
                }
                else
                {
                    // An empty selection is reported as "all regions" rather than as no regions.
                    this.ConditionWord = "";
                    this.ViewCode = "[ALL]";
                    this.ViewStr = "[ 全部 ]";
                }
                this.Flag = true;
                this.Close();
            }
            else
            {
                this.ConditionWord = "";
                this.ViewCode = "[ALL]";
                this.ViewStr = "[ 全部 ]";
                this.Flag = true;
                this.Close();
            }
        }
        /// <summary>
        /// dvCommodity双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dvCommodity.Rows.Count > 0)
            {
                DataTable dtCommodity = this.dvCommodity.DataSource as DataTable;
                // A negative RowIndex is the header row, which has no data to add.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // The tick is set before the duplicate check, so a row already in AddSpRow still
                // shows as ticked while nothing new is imported.
                this.dvCommodity.Rows[e.RowIndex].Cells["mxAdd"].Value = true;
                DataRow[] drRow = AddSpRow.Select("qyid =" + this.dvCommodity.Rows[e.RowIndex].Cells["qyid"].Value);
                if (drRow != null && drRow.Length > 0)
                    return;
                DataRow[] findRow = dtCommodity.Select("qyid =" + this.dvCommodity.Rows[e.RowIndex].Cells["qyid"].Value);
                if (findRow != null && findRow.Length > 0)
                    AddSpRow.ImportRow(findRow[0]);
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        /// <summary>
        /// addGrid双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.addGrid.Rows.Count > 0)
            {
                // Only a double-click on a data cell's content reaches here. That row's region is
                // removed from AddSpRow at once, without needing its tick.
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataTable dtAdd = this.addGrid.DataSource as DataTable;
                object xx = this.addGrid.Rows[e.RowIndex].Cells["mxCancel"].Value = true;
                DataRow[] findRow = AddSpRow.Select("qyid =" + this.addGrid.Rows[e.RowIndex].Cells["qyid"].Value);
                if (findRow != null && findRow.Length > 0)
                {
                    AddSpRow.Rows.Remove(findRow[0]);
                }
                this.addGrid.DataSource = this.AddSpRow;
            }
        }
        /// <summary>
        /// addGrid开始编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the mxCancel checkbox can be edited, so the bound data cells stay read-only
            // while rows can still be ticked.
            if (this.addGrid.Columns[e.ColumnIndex].Name == "mxCancel")
            {
            }
            else
            {
                e.Cancel = true;//强制设置该单元格不可编辑
            }
        }
        /// <summary>
        /// dvCommodity开始编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dvCommodity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the mxAdd checkbox can be edited. All other cells cancel their edit.
            if (this.dvCommodity.Columns[e.ColumnIndex].Name == "mxAdd")
            {
            }
            else
            {
                e.Cancel = true;//强制设置该单元格不可编辑
            }
        }

        private void trComm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string highCount = "-888";
            bool isGlf = false;
            string spAddID = e.Node.Name;
        }


        private void FrmKHSingleSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 116 is the F5 key, matching the "确定(F5)" caption. It runs the same confirm
            // path as the OK button.
            if (e.KeyValue == 116)
            {
                this.btnOK_Click(sender, e);
            }
        }
    }
}
