namespace iPosReportPivotGrid
{
    partial class FrmVipxfsjFxReport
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lblShp = new System.Windows.Forms.Label();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.lblRq = new System.Windows.Forms.Label();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnYCZD = new DevExpress.XtraEditors.ButtonEdit();
            this.TxtYCZD = new System.Windows.Forms.TextBox();
            this.lblYCZD = new System.Windows.Forms.Label();
            this.btn_gk = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_gk = new System.Windows.Forms.TextBox();
            this.lblYRZD = new System.Windows.Forms.Label();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb_vipzt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txt_vip = new System.Windows.Forms.TextBox();
            this.btn_vip = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_viplb = new System.Windows.Forms.TextBox();
            this.btn_viplb = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_gjz = new DevExpress.XtraEditors.TextEdit();
            this.lbl_gjz = new DevExpress.XtraEditors.LabelControl();
            this.chk_gk = new DevExpress.XtraEditors.CheckEdit();
            this.Chk_vip = new DevExpress.XtraEditors.CheckEdit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_gk.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_vipzt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_vip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_viplb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_gjz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_gk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chk_vip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pivotGridControl1);
            this.panel2.Controls.Add(this.panHZ);
            this.panel2.Location = new System.Drawing.Point(2, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1065, 596);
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
            this.pivotGridControl1.Location = new System.Drawing.Point(2, 114);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(1053, 479);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // panHZ
            // 
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1052, 105);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1042, 95);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(228, 96);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(12, 100);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(78, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "VIP卡状态：";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(330, 96);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 22;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(435, 96);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(11, 59);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(70, 12);
            this.lblRq.TabIndex = 26;
            this.lblRq.Text = "消费日期：";
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(76, 54);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 20);
            this.DateBegin.TabIndex = 27;
            this.DateBegin.EditValueChanged += new System.EventHandler(this.DateBegin_EditValueChanged);
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(205, 54);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 20);
            this.DateEnd.TabIndex = 28;
            this.DateEnd.EditValueChanged += new System.EventHandler(this.DateEnd_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(185, 57);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "~";
            // 
            // btnYCZD
            // 
            this.btnYCZD.Location = new System.Drawing.Point(406, 54);
            this.btnYCZD.Name = "btnYCZD";
            this.btnYCZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYCZD.Size = new System.Drawing.Size(132, 20);
            this.btnYCZD.TabIndex = 38;
            this.btnYCZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYCZD_ButtonClick);
            // 
            // TxtYCZD
            // 
            this.TxtYCZD.Location = new System.Drawing.Point(538, 54);
            this.TxtYCZD.Name = "TxtYCZD";
            this.TxtYCZD.ReadOnly = true;
            this.TxtYCZD.Size = new System.Drawing.Size(119, 21);
            this.TxtYCZD.TabIndex = 39;
            // 
            // lblYCZD
            // 
            this.lblYCZD.AutoSize = true;
            this.lblYCZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYCZD.Location = new System.Drawing.Point(335, 58);
            this.lblYCZD.Name = "lblYCZD";
            this.lblYCZD.Size = new System.Drawing.Size(70, 12);
            this.lblYCZD.TabIndex = 40;
            this.lblYCZD.Text = "消费终端：";
            // 
            // btn_gk
            // 
            this.btn_gk.Location = new System.Drawing.Point(744, 54);
            this.btn_gk.Name = "btn_gk";
            this.btn_gk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_gk.Size = new System.Drawing.Size(132, 20);
            this.btn_gk.TabIndex = 41;
            this.btn_gk.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_gk_ButtonClick);
            // 
            // txt_gk
            // 
            this.txt_gk.Location = new System.Drawing.Point(876, 54);
            this.txt_gk.Name = "txt_gk";
            this.txt_gk.ReadOnly = true;
            this.txt_gk.Size = new System.Drawing.Size(119, 21);
            this.txt_gk.TabIndex = 42;
            // 
            // lblYRZD
            // 
            this.lblYRZD.AutoSize = true;
            this.lblYRZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYRZD.Location = new System.Drawing.Point(696, 58);
            this.lblYRZD.Name = "lblYRZD";
            this.lblYRZD.Size = new System.Drawing.Size(44, 12);
            this.lblYRZD.TabIndex = 43;
            this.lblYRZD.Text = "顾客：";
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(532, 96);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 44;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(646, 94);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 45;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(749, 94);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 46;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmb_vipzt);
            this.panel1.Controls.Add(this.txt_vip);
            this.panel1.Controls.Add(this.btn_vip);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.txt_viplb);
            this.panel1.Controls.Add(this.btn_viplb);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.txt_gjz);
            this.panel1.Controls.Add(this.lbl_gjz);
            this.panel1.Controls.Add(this.chk_gk);
            this.panel1.Controls.Add(this.Chk_vip);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.lblYRZD);
            this.panel1.Controls.Add(this.txt_gk);
            this.panel1.Controls.Add(this.btn_gk);
            this.panel1.Controls.Add(this.lblYCZD);
            this.panel1.Controls.Add(this.TxtYCZD);
            this.panel1.Controls.Add(this.btnYCZD);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1055, 129);
            this.panel1.TabIndex = 2;
            // 
            // cmb_vipzt
            // 
            this.cmb_vipzt.Location = new System.Drawing.Point(95, 95);
            this.cmb_vipzt.Name = "cmb_vipzt";
            this.cmb_vipzt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_vipzt.Size = new System.Drawing.Size(99, 20);
            this.cmb_vipzt.TabIndex = 58;
            // 
            // txt_vip
            // 
            this.txt_vip.Location = new System.Drawing.Point(902, 11);
            this.txt_vip.Name = "txt_vip";
            this.txt_vip.ReadOnly = true;
            this.txt_vip.Size = new System.Drawing.Size(119, 21);
            this.txt_vip.TabIndex = 57;
            // 
            // btn_vip
            // 
            this.btn_vip.Location = new System.Drawing.Point(770, 11);
            this.btn_vip.Name = "btn_vip";
            this.btn_vip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_vip.Size = new System.Drawing.Size(132, 20);
            this.btn_vip.TabIndex = 56;
            this.btn_vip.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_vip_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(715, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(47, 14);
            this.labelControl3.TabIndex = 55;
            this.labelControl3.Text = "VIP卡：";
            // 
            // txt_viplb
            // 
            this.txt_viplb.Location = new System.Drawing.Point(579, 11);
            this.txt_viplb.Name = "txt_viplb";
            this.txt_viplb.ReadOnly = true;
            this.txt_viplb.Size = new System.Drawing.Size(119, 21);
            this.txt_viplb.TabIndex = 54;
            // 
            // btn_viplb
            // 
            this.btn_viplb.Location = new System.Drawing.Point(447, 11);
            this.btn_viplb.Name = "btn_viplb";
            this.btn_viplb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_viplb.Size = new System.Drawing.Size(132, 20);
            this.btn_viplb.TabIndex = 53;
            this.btn_viplb.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_viplb_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(372, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(73, 14);
            this.labelControl2.TabIndex = 52;
            this.labelControl2.Text = "VIP卡类别：";
            // 
            // txt_gjz
            // 
            this.txt_gjz.Location = new System.Drawing.Point(63, 11);
            this.txt_gjz.Name = "txt_gjz";
            this.txt_gjz.Size = new System.Drawing.Size(132, 20);
            this.txt_gjz.TabIndex = 51;
            // 
            // lbl_gjz
            // 
            this.lbl_gjz.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_gjz.Location = new System.Drawing.Point(11, 14);
            this.lbl_gjz.Name = "lbl_gjz";
            this.lbl_gjz.Size = new System.Drawing.Size(52, 14);
            this.lbl_gjz.TabIndex = 50;
            this.lbl_gjz.Text = "关键字：";
            // 
            // chk_gk
            // 
            this.chk_gk.Location = new System.Drawing.Point(283, 12);
            this.chk_gk.Name = "chk_gk";
            this.chk_gk.Properties.Caption = "普通顾客";
            this.chk_gk.Size = new System.Drawing.Size(75, 19);
            this.chk_gk.TabIndex = 49;
            this.chk_gk.CheckedChanged += new System.EventHandler(this.chk_gk_CheckedChanged);
            // 
            // Chk_vip
            // 
            this.Chk_vip.Location = new System.Drawing.Point(205, 12);
            this.Chk_vip.Name = "Chk_vip";
            this.Chk_vip.Properties.Caption = "VIP会员";
            this.Chk_vip.Size = new System.Drawing.Size(75, 19);
            this.Chk_vip.TabIndex = 48;
            this.Chk_vip.CheckedChanged += new System.EventHandler(this.Chk_vip_CheckedChanged);
            // 
            // FrmVipxfsjFxReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1079, 756);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmVipxfsjFxReport";
            this.Text = "会员消费数据分析";
            this.Load += new System.EventHandler(this.FrmVipxfsjFxReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_gk.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_vipzt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_vip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_viplb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_gjz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_gk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chk_vip.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label lblShp;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.Label lblRq;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit btnYCZD;
        private System.Windows.Forms.TextBox TxtYCZD;
        private System.Windows.Forms.Label lblYCZD;
        private DevExpress.XtraEditors.ButtonEdit btn_gk;
        private System.Windows.Forms.TextBox txt_gk;
        private System.Windows.Forms.Label lblYRZD;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txt_gjz;
        private DevExpress.XtraEditors.LabelControl lbl_gjz;
        private DevExpress.XtraEditors.CheckEdit chk_gk;
        private DevExpress.XtraEditors.CheckEdit Chk_vip;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TextBox txt_viplb;
        private DevExpress.XtraEditors.ButtonEdit btn_viplb;
        private System.Windows.Forms.TextBox txt_vip;
        private DevExpress.XtraEditors.ButtonEdit btn_vip;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_vipzt;
    }
}
