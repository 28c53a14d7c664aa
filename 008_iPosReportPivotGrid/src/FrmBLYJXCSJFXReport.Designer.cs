namespace iPosReportPivotGrid
{
    partial class FrmBLYJXCSJFXReport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.chkXXJ = new DevExpress.XtraEditors.CheckEdit();
            this.chkXSJe = new DevExpress.XtraEditors.CheckEdit();
            this.ChkNoSP = new DevExpress.XtraEditors.CheckEdit();
            this.lblEnd = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblBegin = new System.Windows.Forms.Label();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblZd = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbRkZt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblZt = new System.Windows.Forms.Label();
            this.chkColor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sjje = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXSJe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNoSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRkZt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(701, 49);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.chkXXJ);
            this.panel1.Controls.Add(this.chkXSJe);
            this.panel1.Controls.Add(this.ChkNoSP);
            this.panel1.Controls.Add(this.lblEnd);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblBegin);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblZd);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.cmbRkZt);
            this.panel1.Controls.Add(this.lblZt);
            this.panel1.Controls.Add(this.chkColor);
            this.panel1.Controls.Add(this.chkSize);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1124, 111);
            this.panel1.TabIndex = 2;
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(1045, 49);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 35;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(965, 50);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 34;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(11, 83);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 33;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(605, 54);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(88, 19);
            this.chkXXJ.TabIndex = 32;
            this.chkXXJ.CheckedChanged += new System.EventHandler(this.chkXXJ_CheckedChanged);
            // 
            // chkXSJe
            // 
            this.chkXSJe.Location = new System.Drawing.Point(513, 53);
            this.chkXSJe.Name = "chkXSJe";
            this.chkXSJe.Properties.Caption = "显示金额";
            this.chkXSJe.Size = new System.Drawing.Size(74, 19);
            this.chkXSJe.TabIndex = 31;
            this.chkXSJe.CheckedChanged += new System.EventHandler(this.chkXSJe_CheckedChanged);
            // 
            // ChkNoSP
            // 
            this.ChkNoSP.Location = new System.Drawing.Point(318, 54);
            this.ChkNoSP.Name = "ChkNoSP";
            this.ChkNoSP.Properties.Caption = "不显示没有发生业务的商品";
            this.ChkNoSP.Size = new System.Drawing.Size(177, 19);
            this.ChkNoSP.TabIndex = 30;
            // 
            // lblEnd
            // 
            this.lblEnd.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnd.Appearance.Options.UseFont = true;
            this.lblEnd.Location = new System.Drawing.Point(184, 15);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(52, 14);
            this.lblEnd.TabIndex = 29;
            this.lblEnd.Text = "截止日期";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(246, 11);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 21);
            this.DateEnd.TabIndex = 28;
            this.DateEnd.EditValueChanged += new System.EventHandler(this.DateEnd_EditValueChanged);
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = new System.DateTime(2014, 7, 10, 16, 8, 50, 0);
            this.DateBegin.Location = new System.Drawing.Point(71, 12);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.DateBegin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateBegin.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.DateBegin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateBegin.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 21);
            this.DateBegin.TabIndex = 27;
            this.DateBegin.EditValueChanged += new System.EventHandler(this.DateBegin_EditValueChanged);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBegin.Location = new System.Drawing.Point(9, 17);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(57, 12);
            this.lblBegin.TabIndex = 26;
            this.lblBegin.Text = "起始日期";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(883, 49);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(795, 50);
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
            this.lblZd.Location = new System.Drawing.Point(699, 17);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(31, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(870, 12);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(738, 12);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // cmbRkZt
            // 
            this.cmbRkZt.EditValue = "已确认";
            this.cmbRkZt.Location = new System.Drawing.Point(72, 51);
            this.cmbRkZt.Name = "cmbRkZt";
            this.cmbRkZt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRkZt.Properties.Items.AddRange(new object[] {
            "未确认",
            "已确认",
            "所有"});
            this.cmbRkZt.Size = new System.Drawing.Size(100, 21);
            this.cmbRkZt.TabIndex = 12;
            // 
            // lblZt
            // 
            this.lblZt.AutoSize = true;
            this.lblZt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZt.Location = new System.Drawing.Point(9, 56);
            this.lblZt.Name = "lblZt";
            this.lblZt.Size = new System.Drawing.Size(57, 12);
            this.lblZt.TabIndex = 11;
            this.lblZt.Text = "确认状态";
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(190, 54);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 9;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(253, 54);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(58, 19);
            this.chkSize.TabIndex = 8;
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(382, 16);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(550, 12);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(418, 12);
            this.btnShp.Name = "btnShp";
            this.btnShp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShp.Size = new System.Drawing.Size(132, 21);
            this.btnShp.TabIndex = 3;
            this.btnShp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShp_ButtonClick);
            // 
            // panHZ
            // 
            this.panHZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1134, 72);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1119, 62);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.BackColor = System.Drawing.Color.White;
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.ForeColor = System.Drawing.Color.Black;
            this.pivotGridControl1.Location = new System.Drawing.Point(5, 81);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(1125, 519);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotGridControl1_CustomSummary);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pivotGridControl1);
            this.panel2.Controls.Add(this.panHZ);
            this.panel2.Location = new System.Drawing.Point(12, 130);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1143, 614);
            this.panel2.TabIndex = 3;
            // 
            // sjje
            // 
            this.sjje.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.sjje.AreaIndex = 0;
            this.sjje.Caption = "实际金额";
            this.sjje.Name = "sjje";
            // 
            // FrmBLYJXCSJFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1154, 756);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmBLYJXCSJFXReport";
            this.Text = "佰丽源进销存数据分析统计";
            this.Load += new System.EventHandler(this.FrmBLYJXCSJFXReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXSJe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNoSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRkZt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private System.Windows.Forms.TextBox TxtShp;
        private System.Windows.Forms.Label lblShp;
        private DevExpress.XtraEditors.CheckEdit chkColor;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private System.Windows.Forms.Label lblZt;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRkZt;
        private System.Windows.Forms.Label lblZd;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl lblEnd;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblBegin;
        private DevExpress.XtraEditors.CheckEdit ChkNoSP;
        private DevExpress.XtraEditors.CheckEdit chkXXJ;
        private DevExpress.XtraEditors.CheckEdit chkXSJe;
        private DevExpress.XtraPivotGrid.PivotGridField sjje;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.SimpleButton btnXZ;

    }
}
