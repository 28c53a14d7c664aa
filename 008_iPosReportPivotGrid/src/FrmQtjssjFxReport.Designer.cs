namespace iPosReportPivotGrid
{
    partial class FrmQtjssjFxReport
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSJZZ = new System.Windows.Forms.Label();
            this.TxtSJZZ = new System.Windows.Forms.TextBox();
            this.btnSJZZ = new DevExpress.XtraEditors.ButtonEdit();
            this.lbl_syt = new System.Windows.Forms.Label();
            this.txtsyt = new System.Windows.Forms.TextBox();
            this.btn_syt = new DevExpress.XtraEditors.ButtonEdit();
            this.chkVIP = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.Txtsyy = new System.Windows.Forms.TextBox();
            this.btnsyy = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDy = new System.Windows.Forms.Label();
            this.TxtDgy = new System.Windows.Forms.TextBox();
            this.btnDgy = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblZd = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSJZZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_syt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsyy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(372, 78);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblSJZZ);
            this.panel1.Controls.Add(this.TxtSJZZ);
            this.panel1.Controls.Add(this.btnSJZZ);
            this.panel1.Controls.Add(this.lbl_syt);
            this.panel1.Controls.Add(this.txtsyt);
            this.panel1.Controls.Add(this.btn_syt);
            this.panel1.Controls.Add(this.chkVIP);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Txtsyy);
            this.panel1.Controls.Add(this.btnsyy);
            this.panel1.Controls.Add(this.lblDy);
            this.panel1.Controls.Add(this.TxtDgy);
            this.panel1.Controls.Add(this.btnDgy);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblZd);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1124, 110);
            this.panel1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(677, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 61;
            this.label3.Text = "(仅适用小票主表导购信息)";
            // 
            // lblSJZZ
            // 
            this.lblSJZZ.AutoSize = true;
            this.lblSJZZ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSJZZ.Location = new System.Drawing.Point(366, 16);
            this.lblSJZZ.Name = "lblSJZZ";
            this.lblSJZZ.Size = new System.Drawing.Size(70, 12);
            this.lblSJZZ.TabIndex = 60;
            this.lblSJZZ.Text = "上级组织：";
            // 
            // TxtSJZZ
            // 
            this.TxtSJZZ.Location = new System.Drawing.Point(570, 12);
            this.TxtSJZZ.Name = "TxtSJZZ";
            this.TxtSJZZ.ReadOnly = true;
            this.TxtSJZZ.Size = new System.Drawing.Size(119, 21);
            this.TxtSJZZ.TabIndex = 59;
            // 
            // btnSJZZ
            // 
            this.btnSJZZ.Location = new System.Drawing.Point(438, 12);
            this.btnSJZZ.Name = "btnSJZZ";
            this.btnSJZZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnSJZZ.Size = new System.Drawing.Size(132, 20);
            this.btnSJZZ.TabIndex = 58;
            this.btnSJZZ.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSJZZ_ButtonClick);
            // 
            // lbl_syt
            // 
            this.lbl_syt.AutoSize = true;
            this.lbl_syt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_syt.Location = new System.Drawing.Point(15, 87);
            this.lbl_syt.Name = "lbl_syt";
            this.lbl_syt.Size = new System.Drawing.Size(57, 12);
            this.lbl_syt.TabIndex = 57;
            this.lbl_syt.Text = "收银台：";
            // 
            // txtsyt
            // 
            this.txtsyt.Location = new System.Drawing.Point(207, 82);
            this.txtsyt.Name = "txtsyt";
            this.txtsyt.ReadOnly = true;
            this.txtsyt.Size = new System.Drawing.Size(119, 21);
            this.txtsyt.TabIndex = 56;
            // 
            // btn_syt
            // 
            this.btn_syt.Location = new System.Drawing.Point(75, 82);
            this.btn_syt.Name = "btn_syt";
            this.btn_syt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_syt.Size = new System.Drawing.Size(132, 20);
            this.btn_syt.TabIndex = 55;
            this.btn_syt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_syt_ButtonClick);
            // 
            // chkVIP
            // 
            this.chkVIP.Location = new System.Drawing.Point(849, 49);
            this.chkVIP.Name = "chkVIP";
            this.chkVIP.Properties.Caption = "只统计VIP会员";
            this.chkVIP.Size = new System.Drawing.Size(120, 19);
            this.chkVIP.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "推荐人：";
            // 
            // Txtsyy
            // 
            this.Txtsyy.Location = new System.Drawing.Point(207, 49);
            this.Txtsyy.Name = "Txtsyy";
            this.Txtsyy.ReadOnly = true;
            this.Txtsyy.Size = new System.Drawing.Size(119, 21);
            this.Txtsyy.TabIndex = 51;
            // 
            // btnsyy
            // 
            this.btnsyy.Location = new System.Drawing.Point(76, 49);
            this.btnsyy.Name = "btnsyy";
            this.btnsyy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnsyy.Size = new System.Drawing.Size(132, 20);
            this.btnsyy.TabIndex = 50;
            this.btnsyy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnsyy_ButtonClick);
            // 
            // lblDy
            // 
            this.lblDy.AutoSize = true;
            this.lblDy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDy.Location = new System.Drawing.Point(364, 52);
            this.lblDy.Name = "lblDy";
            this.lblDy.Size = new System.Drawing.Size(57, 12);
            this.lblDy.TabIndex = 49;
            this.lblDy.Text = "导购员：";
            // 
            // TxtDgy
            // 
            this.TxtDgy.Location = new System.Drawing.Point(554, 47);
            this.TxtDgy.Name = "TxtDgy";
            this.TxtDgy.ReadOnly = true;
            this.TxtDgy.Size = new System.Drawing.Size(119, 21);
            this.TxtDgy.TabIndex = 48;
            // 
            // btnDgy
            // 
            this.btnDgy.Location = new System.Drawing.Point(422, 47);
            this.btnDgy.Name = "btnDgy";
            this.btnDgy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnDgy.Size = new System.Drawing.Size(132, 20);
            this.btnDgy.TabIndex = 47;
            this.btnDgy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDgy_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(186, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 43;
            this.labelControl1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(206, 13);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 20);
            this.DateEnd.TabIndex = 42;
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(77, 13);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 20);
            this.DateBegin.TabIndex = 41;
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(5, 18);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(70, 12);
            this.lblRq.TabIndex = 40;
            this.lblRq.Text = "营业日期：";
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(901, 78);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 39;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(792, 78);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 38;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(684, 79);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 34;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(577, 78);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(80, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(474, 78);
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
            this.lblZd.Location = new System.Drawing.Point(719, 15);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(44, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端：";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(896, 10);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(764, 10);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 20);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pivotGridControl1);
            this.panel2.Controls.Add(this.panHZ);
            this.panel2.Location = new System.Drawing.Point(12, 126);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1124, 625);
            this.panel2.TabIndex = 4;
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
            this.pivotGridControl1.Size = new System.Drawing.Size(1119, 539);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // panHZ
            // 
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1121, 73);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1113, 62);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FrmQtjssjFxReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1148, 756);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmQtjssjFxReport";
            this.Text = "前台结算数据分析";
            this.Load += new System.EventHandler(this.FrmQtjssjFxReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSJZZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_syt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsyy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblZd;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.Label lblDy;
        private System.Windows.Forms.TextBox TxtDgy;
        private DevExpress.XtraEditors.ButtonEdit btnDgy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txtsyy;
        private DevExpress.XtraEditors.ButtonEdit btnsyy;
        private DevExpress.XtraEditors.CheckEdit chkVIP;
        private System.Windows.Forms.Label lbl_syt;
        private System.Windows.Forms.TextBox txtsyt;
        private DevExpress.XtraEditors.ButtonEdit btn_syt;
        private System.Windows.Forms.Label lblSJZZ;
        private System.Windows.Forms.TextBox TxtSJZZ;
        private DevExpress.XtraEditors.ButtonEdit btnSJZZ;
        private System.Windows.Forms.Label label3;
    }
}
