namespace iPosReportPivotGrid
{
    partial class FrmSpKcSjFXReport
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
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.chkXXJ = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblZd = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.chhkFKC = new DevExpress.XtraEditors.CheckEdit();
            this.chkCkQr = new DevExpress.XtraEditors.CheckEdit();
            this.chkCk = new DevExpress.XtraEditors.CheckEdit();
            this.chkRk = new DevExpress.XtraEditors.CheckEdit();
            this.cmbRkZt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblZt = new System.Windows.Forms.Label();
            this.chkQr = new DevExpress.XtraEditors.CheckEdit();
            this.chkColor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.icbField = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chhkFKC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCkQr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRkZt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(634, 56);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.icbField);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.chkXXJ);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblZd);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.chhkFKC);
            this.panel1.Controls.Add(this.chkCkQr);
            this.panel1.Controls.Add(this.chkCk);
            this.panel1.Controls.Add(this.chkRk);
            this.panel1.Controls.Add(this.cmbRkZt);
            this.panel1.Controls.Add(this.lblZt);
            this.panel1.Controls.Add(this.chkQr);
            this.panel1.Controls.Add(this.chkColor);
            this.panel1.Controls.Add(this.chkSize);
            this.panel1.Controls.Add(this.dateEdit1);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1168, 100);
            this.panel1.TabIndex = 2;
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(1083, 56);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 48;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(999, 56);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 47;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(905, 56);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 35;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(1074, 12);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(83, 19);
            this.chkXXJ.TabIndex = 24;
            this.chkXXJ.CheckedChanged += new System.EventHandler(this.chkXXJ_CheckedChanged);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(818, 56);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(726, 56);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 22;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // lblZd
            // 
            this.lblZd.AutoSize = true;
            this.lblZd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZd.Location = new System.Drawing.Point(9, 63);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(31, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(176, 58);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(44, 58);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // chhkFKC
            // 
            this.chhkFKC.Location = new System.Drawing.Point(974, 11);
            this.chhkFKC.Name = "chhkFKC";
            this.chhkFKC.Properties.Caption = "只查询负库存";
            this.chhkFKC.Size = new System.Drawing.Size(93, 19);
            this.chhkFKC.TabIndex = 16;
            // 
            // chkCkQr
            // 
            this.chkCkQr.Location = new System.Drawing.Point(881, 11);
            this.chkCkQr.Name = "chkCkQr";
            this.chkCkQr.Properties.Caption = "出库未确认";
            this.chkCkQr.Size = new System.Drawing.Size(89, 19);
            this.chkCkQr.TabIndex = 15;
            this.chkCkQr.CheckedChanged += new System.EventHandler(this.chkCkQr_CheckedChanged);
            // 
            // chkCk
            // 
            this.chkCk.Location = new System.Drawing.Point(804, 12);
            this.chkCk.Name = "chkCk";
            this.chkCk.Properties.Caption = "等待出库";
            this.chkCk.Size = new System.Drawing.Size(74, 19);
            this.chkCk.TabIndex = 14;
            this.chkCk.CheckedChanged += new System.EventHandler(this.chkCk_CheckedChanged);
            // 
            // chkRk
            // 
            this.chkRk.Location = new System.Drawing.Point(729, 11);
            this.chkRk.Name = "chkRk";
            this.chkRk.Properties.Caption = "等待入库";
            this.chkRk.Size = new System.Drawing.Size(71, 19);
            this.chkRk.TabIndex = 13;
            this.chkRk.CheckedChanged += new System.EventHandler(this.chkRk_CheckedChanged);
            // 
            // cmbRkZt
            // 
            this.cmbRkZt.EditValue = "已确认";
            this.cmbRkZt.Location = new System.Drawing.Point(490, 10);
            this.cmbRkZt.Name = "cmbRkZt";
            this.cmbRkZt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRkZt.Properties.Items.AddRange(new object[] {
            "未确认",
            "已确认",
            "所有"});
            this.cmbRkZt.Size = new System.Drawing.Size(100, 21);
            this.cmbRkZt.TabIndex = 12;
            this.cmbRkZt.SelectedIndexChanged += new System.EventHandler(this.cmbRkZt_SelectedIndexChanged);
            // 
            // lblZt
            // 
            this.lblZt.AutoSize = true;
            this.lblZt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZt.Location = new System.Drawing.Point(427, 16);
            this.lblZt.Name = "lblZt";
            this.lblZt.Size = new System.Drawing.Size(57, 12);
            this.lblZt.TabIndex = 11;
            this.lblZt.Text = "入库状态";
            // 
            // chkQr
            // 
            this.chkQr.Location = new System.Drawing.Point(305, 11);
            this.chkQr.Name = "chkQr";
            this.chkQr.Properties.Caption = "以确认日期为准";
            this.chkQr.Size = new System.Drawing.Size(116, 19);
            this.chkQr.TabIndex = 10;
            this.chkQr.CheckedChanged += new System.EventHandler(this.chkQr_CheckedChanged);
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(179, 11);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 9;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(242, 11);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(58, 19);
            this.chkSize.TabIndex = 8;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(72, 11);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 21);
            this.dateEdit1.TabIndex = 7;
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(9, 16);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(57, 12);
            this.lblRq.TabIndex = 6;
            this.lblRq.Text = "截止日期";
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(309, 62);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(475, 56);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(343, 56);
            this.btnShp.Name = "btnShp";
            this.btnShp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShp.Size = new System.Drawing.Size(132, 21);
            this.btnShp.TabIndex = 3;
            this.btnShp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShp_ButtonClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pivotGridControl1);
            this.panel2.Controls.Add(this.panHZ);
            this.panel2.Location = new System.Drawing.Point(12, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1171, 621);
            this.panel2.TabIndex = 5;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.BackColor = System.Drawing.Color.White;
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.ForeColor = System.Drawing.Color.Black;
            pivotGridGroup1.Caption = "111";
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup2.Caption = "22222";
            pivotGridGroup2.Hierarchy = null;
            this.pivotGridControl1.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2});
            this.pivotGridControl1.Location = new System.Drawing.Point(5, 82);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(1163, 523);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // panHZ
            // 
            this.panHZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1165, 73);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1155, 62);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(598, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "排序";
            // 
            // icbField
            // 
            this.icbField.Location = new System.Drawing.Point(632, 9);
            this.icbField.Name = "icbField";
            this.icbField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbField.Size = new System.Drawing.Size(87, 21);
            this.icbField.TabIndex = 49;
            this.icbField.SelectedIndexChanged += new System.EventHandler(this.icbField_SelectedIndexChanged);
            // 
            // FrmSpKcSjFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1195, 752);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSpKcSjFXReport";
            this.Text = "库存数据分析统计";
            this.Load += new System.EventHandler(this.SpKcSjFX_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chhkFKC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCkQr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRkZt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbField.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private System.Windows.Forms.TextBox TxtShp;
        private System.Windows.Forms.Label lblShp;
        private System.Windows.Forms.Label lblRq;
        private DevExpress.XtraEditors.CheckEdit chkQr;
        private DevExpress.XtraEditors.CheckEdit chkColor;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private System.Windows.Forms.Label lblZt;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRkZt;
        private DevExpress.XtraEditors.CheckEdit chkCkQr;
        private DevExpress.XtraEditors.CheckEdit chkCk;
        private DevExpress.XtraEditors.CheckEdit chkRk;
        private DevExpress.XtraEditors.CheckEdit chhkFKC;
        private System.Windows.Forms.Label lblZd;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit chkXXJ;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbField;
    }
}
