namespace iPosReportPivotGrid.CommodityTree
{
    partial class FrmVIPMoreSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVIPMoreSelect));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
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
            this.cbFX = new System.Windows.Forms.CheckBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbFL = new System.Windows.Forms.RadioButton();
            this.rbSelectSp = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trComm = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();

            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvCommodity)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addGrid)).BeginInit();
            this.panTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unselected.png");
            this.imageList1.Images.SetKeyName(1, "banxuan.jpg");
            this.imageList1.Images.SetKeyName(2, "selected.png");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(549, 441);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10006;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnCancelMore);
            this.panel5.Controls.Add(this.btnAddMore);
            this.panel5.Controls.Add(this.btnCancelOne);
            this.panel5.Controls.Add(this.btnAddOne);
            this.panel5.Location = new System.Drawing.Point(567, 38);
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
            this.panel4.Location = new System.Drawing.Point(200, 37);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(369, 398);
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvCommodity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dvCommodity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvCommodity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mxAdd});
            this.dvCommodity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvCommodity.Location = new System.Drawing.Point(0, 0);
            this.dvCommodity.MultiSelect = false;
            this.dvCommodity.Name = "dvCommodity";
            this.dvCommodity.RowHeadersVisible = false;
            this.dvCommodity.RowTemplate.Height = 23;
            this.dvCommodity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvCommodity.Size = new System.Drawing.Size(369, 398);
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
            this.panel3.Location = new System.Drawing.Point(609, 38);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(323, 397);
            this.panel3.TabIndex = 10003;
            // 
            // addGrid
            // 
            this.addGrid.AllowUserToAddRows = false;
            this.addGrid.AllowUserToDeleteRows = false;
            this.addGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.addGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.addGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.addGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mxCancel});
            this.addGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addGrid.Location = new System.Drawing.Point(0, 0);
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
            this.panTop.Controls.Add(this.cbFX);
            this.panTop.Controls.Add(this.rbAll);
            this.panTop.Controls.Add(this.rbFL);
            this.panTop.Controls.Add(this.rbSelectSp);
            this.panTop.Controls.Add(this.btnSearch);
            this.panTop.Controls.Add(this.label1);
            this.panTop.Controls.Add(this.txtKeyWord);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(200, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(735, 38);
            this.panTop.TabIndex = 10000;
            // 
            // cbFX
            // 
            this.cbFX.AutoSize = true;
            this.cbFX.Location = new System.Drawing.Point(458, 13);
            this.cbFX.Name = "cbFX";
            this.cbFX.Size = new System.Drawing.Size(48, 16);
            this.cbFX.TabIndex = 6;
            this.cbFX.Text = "反选";
            this.cbFX.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(387, 12);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(47, 16);
            this.rbAll.TabIndex = 5;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全部";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbFL
            // 
            this.rbFL.AutoSize = true;
            this.rbFL.Location = new System.Drawing.Point(334, 12);
            this.rbFL.Name = "rbFL";
            this.rbFL.Size = new System.Drawing.Size(47, 16);
            this.rbFL.TabIndex = 4;
            this.rbFL.TabStop = true;
            this.rbFL.Text = "分类";
            this.rbFL.UseVisualStyleBackColor = true;
            this.rbFL.CheckedChanged += new System.EventHandler(this.rbFL_CheckedChanged);
            // 
            // rbSelectSp
            // 
            this.rbSelectSp.AutoSize = true;
            this.rbSelectSp.Location = new System.Drawing.Point(281, 12);
            this.rbSelectSp.Name = "rbSelectSp";
            this.rbSelectSp.Size = new System.Drawing.Size(47, 16);
            this.rbSelectSp.TabIndex = 3;
            this.rbSelectSp.TabStop = true;
            this.rbSelectSp.Text = "具体";
            this.rbSelectSp.UseVisualStyleBackColor = true;
            this.rbSelectSp.CheckedChanged += new System.EventHandler(this.rbSelectSp_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(192, 9);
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
            this.label1.Location = new System.Drawing.Point(23, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "关键字";
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(70, 10);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(112, 21);
            this.txtKeyWord.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trComm);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 475);
            this.panel1.TabIndex = 10001;
            // 
            // trComm
            // 
            this.trComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trComm.ImageIndex = 0;
            this.trComm.ImageList = this.imageList1;
            this.trComm.ItemHeight = 18;
            this.trComm.Location = new System.Drawing.Point(0, 0);
            this.trComm.Name = "trComm";
            this.trComm.SelectedImageIndex = 0;
            this.trComm.Size = new System.Drawing.Size(200, 435);
            this.trComm.TabIndex = 999999;
            this.trComm.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trComm_BeforeExpand);
            this.trComm.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trComm_NodeMouseClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 435);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 40);
            this.panel2.TabIndex = 4888;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(65, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 99;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmVIPMoreSelect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 475);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVIPMoreSelect";
            this.Text = "VIP卡资料";
            this.Load += new System.EventHandler(this.FrmVIPMoreSelect_Load);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvCommodity)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addGrid)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dvCommodity;
        private System.Windows.Forms.TreeView trComm;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbFX;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbFL;
        private System.Windows.Forms.RadioButton rbSelectSp;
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
    }
}
