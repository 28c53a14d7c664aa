namespace iPosReportPivotGrid
{
    partial class FrmPdSjFXReport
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkXXJ = new DevExpress.XtraEditors.CheckEdit();
            this.TxtQuWei = new DevExpress.XtraEditors.TextEdit();
            this.cmbQrZt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblQrZt = new System.Windows.Forms.Label();
            this.lblqw = new System.Windows.Forms.Label();
            this.chkQw = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblZd = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbZFZt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblZFZt = new System.Windows.Forms.Label();
            this.chkColor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtQuWei.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQrZt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZFZt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(334, 86);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkXXJ);
            this.panel1.Controls.Add(this.TxtQuWei);
            this.panel1.Controls.Add(this.cmbQrZt);
            this.panel1.Controls.Add(this.lblQrZt);
            this.panel1.Controls.Add(this.lblqw);
            this.panel1.Controls.Add(this.chkQw);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblZd);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.cmbZFZt);
            this.panel1.Controls.Add(this.lblZFZt);
            this.panel1.Controls.Add(this.chkColor);
            this.panel1.Controls.Add(this.chkSize);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1168, 116);
            this.panel1.TabIndex = 2;
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(186, 87);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(83, 19);
            this.chkXXJ.TabIndex = 58;
            this.chkXXJ.CheckedChanged += new System.EventHandler(this.chkXXJ_CheckedChanged);
            // 
            // TxtQuWei
            // 
            this.TxtQuWei.Location = new System.Drawing.Point(389, 47);
            this.TxtQuWei.Name = "TxtQuWei";
            this.TxtQuWei.Size = new System.Drawing.Size(115, 21);
            this.TxtQuWei.TabIndex = 57;
            // 
            // cmbQrZt
            // 
            this.cmbQrZt.EditValue = "所有";
            this.cmbQrZt.Location = new System.Drawing.Point(79, 48);
            this.cmbQrZt.Name = "cmbQrZt";
            this.cmbQrZt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbQrZt.Properties.Items.AddRange(new object[] {
            "未确认",
            "已确认",
            "所有"});
            this.cmbQrZt.Size = new System.Drawing.Size(81, 21);
            this.cmbQrZt.TabIndex = 56;
            // 
            // lblQrZt
            // 
            this.lblQrZt.AutoSize = true;
            this.lblQrZt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQrZt.Location = new System.Drawing.Point(11, 53);
            this.lblQrZt.Name = "lblQrZt";
            this.lblQrZt.Size = new System.Drawing.Size(64, 12);
            this.lblQrZt.TabIndex = 55;
            this.lblQrZt.Text = "确认状态:";
            // 
            // lblqw
            // 
            this.lblqw.AutoSize = true;
            this.lblqw.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblqw.ForeColor = System.Drawing.Color.Red;
            this.lblqw.Location = new System.Drawing.Point(508, 51);
            this.lblqw.Name = "lblqw";
            this.lblqw.Size = new System.Drawing.Size(541, 12);
            this.lblqw.TabIndex = 52;
            this.lblqw.Text = "区位条件为空代表不区分区位全盘查询，区位可指定多个，中间用(,或，)分隔(勾选有效)。 ";
            // 
            // chkQw
            // 
            this.chkQw.Location = new System.Drawing.Point(332, 48);
            this.chkQw.Name = "chkQw";
            this.chkQw.Properties.Caption = "区位:";
            this.chkQw.Size = new System.Drawing.Size(52, 19);
            this.chkQw.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(164, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(188, 11);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(120, 21);
            this.DateEnd.TabIndex = 49;
            this.DateEnd.EditValueChanged += new System.EventHandler(this.DateEnd_EditValueChanged);
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(793, 83);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 48;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(706, 83);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 47;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(607, 84);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 35;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(514, 84);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(423, 85);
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
            this.lblZd.Location = new System.Drawing.Point(640, 18);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(38, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端:";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(810, 14);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(678, 14);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // cmbZFZt
            // 
            this.cmbZFZt.EditValue = "未作废";
            this.cmbZFZt.Location = new System.Drawing.Point(241, 50);
            this.cmbZFZt.Name = "cmbZFZt";
            this.cmbZFZt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbZFZt.Properties.Items.AddRange(new object[] {
            "未作废",
            "已作废",
            "所有"});
            this.cmbZFZt.Size = new System.Drawing.Size(69, 21);
            this.cmbZFZt.TabIndex = 12;
            // 
            // lblZFZt
            // 
            this.lblZFZt.AutoSize = true;
            this.lblZFZt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZFZt.Location = new System.Drawing.Point(177, 53);
            this.lblZFZt.Name = "lblZFZt";
            this.lblZFZt.Size = new System.Drawing.Size(64, 12);
            this.lblZFZt.TabIndex = 11;
            this.lblZFZt.Text = "作废状态:";
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(18, 87);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 9;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(102, 87);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(58, 19);
            this.chkSize.TabIndex = 8;
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(46, 11);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(112, 21);
            this.DateBegin.TabIndex = 7;
            this.DateBegin.EditValueChanged += new System.EventHandler(this.DateBegin_EditValueChanged);
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(9, 16);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(38, 12);
            this.lblRq.TabIndex = 6;
            this.lblRq.Text = "日期:";
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(332, 17);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(38, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品:";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(504, 12);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(372, 12);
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
            this.panel2.Location = new System.Drawing.Point(12, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1171, 605);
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
            this.pivotGridControl1.Size = new System.Drawing.Size(1163, 507);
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
            // FrmPdSjFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1195, 752);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmPdSjFXReport";
            this.Text = "盘点数据分析";
            this.Load += new System.EventHandler(this.SpKcSjFX_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtQuWei.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQrZt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZFZt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private System.Windows.Forms.TextBox TxtShp;
        private System.Windows.Forms.Label lblShp;
        private System.Windows.Forms.Label lblRq;
        private DevExpress.XtraEditors.CheckEdit chkColor;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblZFZt;
        private DevExpress.XtraEditors.ComboBoxEdit cmbZFZt;
        private System.Windows.Forms.Label lblZd;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblqw;
        private DevExpress.XtraEditors.CheckEdit chkQw;
        private DevExpress.XtraEditors.ComboBoxEdit cmbQrZt;
        private System.Windows.Forms.Label lblQrZt;
        private DevExpress.XtraEditors.TextEdit TxtQuWei;
        private DevExpress.XtraEditors.CheckEdit chkXXJ;
    }
}
