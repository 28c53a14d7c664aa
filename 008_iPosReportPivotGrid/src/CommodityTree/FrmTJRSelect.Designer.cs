namespace iPosReportPivotGrid.CommodityTree
{
    partial class FrmTJRSelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTJRSelect));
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
            // FrmTJRSelect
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
            this.Name = "FrmTJRSelect";
            this.Text = "选择推荐人";
            this.Load += new System.EventHandler(this.FrmTJRSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTJRSelect_KeyDown);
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
        private System.Windows.Forms.ImageList imageList1;
    }
}
