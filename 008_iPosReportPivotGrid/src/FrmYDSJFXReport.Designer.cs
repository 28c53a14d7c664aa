namespace iPosReportPivotGrid
{
    partial class FrmYDSJFXReport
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
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.lblYRZD = new System.Windows.Forms.Label();
            this.TxtYRZD = new System.Windows.Forms.TextBox();
            this.btnYRZD = new DevExpress.XtraEditors.ButtonEdit();
            this.lblYCZD = new System.Windows.Forms.Label();
            this.TxtYCZD = new System.Windows.Forms.TextBox();
            this.btnYCZD = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateEndYS = new DevExpress.XtraEditors.DateEdit();
            this.dateBeginYS = new DevExpress.XtraEditors.DateEdit();
            this.lblYSRQ = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEndFC = new DevExpress.XtraEditors.DateEdit();
            this.dateBeginFC = new DevExpress.XtraEditors.DateEdit();
            this.lblFCRQ = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblSJZZ = new System.Windows.Forms.Label();
            this.TxtSJZZ = new System.Windows.Forms.TextBox();
            this.btnSJZZ = new DevExpress.XtraEditors.ButtonEdit();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnYRZD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndYS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndYS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginYS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginYS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndFC.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndFC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginFC.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginFC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSJZZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(340, 96);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.lblYRZD);
            this.panel1.Controls.Add(this.TxtYRZD);
            this.panel1.Controls.Add(this.btnYRZD);
            this.panel1.Controls.Add(this.lblYCZD);
            this.panel1.Controls.Add(this.TxtYCZD);
            this.panel1.Controls.Add(this.btnYCZD);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.dateEndYS);
            this.panel1.Controls.Add(this.dateBeginYS);
            this.panel1.Controls.Add(this.lblYSRQ);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.dateEndFC);
            this.panel1.Controls.Add(this.dateBeginFC);
            this.panel1.Controls.Add(this.lblFCRQ);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblSJZZ);
            this.panel1.Controls.Add(this.TxtSJZZ);
            this.panel1.Controls.Add(this.btnSJZZ);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1017, 129);
            this.panel1.TabIndex = 2;
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(861, 94);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 46;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(758, 94);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 45;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(644, 96);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 44;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // lblYRZD
            // 
            this.lblYRZD.AutoSize = true;
            this.lblYRZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYRZD.Location = new System.Drawing.Point(683, 62);
            this.lblYRZD.Name = "lblYRZD";
            this.lblYRZD.Size = new System.Drawing.Size(57, 12);
            this.lblYRZD.TabIndex = 43;
            this.lblYRZD.Text = "移入终端";
            // 
            // TxtYRZD
            // 
            this.TxtYRZD.Location = new System.Drawing.Point(876, 58);
            this.TxtYRZD.Name = "TxtYRZD";
            this.TxtYRZD.ReadOnly = true;
            this.TxtYRZD.Size = new System.Drawing.Size(119, 21);
            this.TxtYRZD.TabIndex = 42;
            // 
            // btnYRZD
            // 
            this.btnYRZD.Location = new System.Drawing.Point(744, 58);
            this.btnYRZD.Name = "btnYRZD";
            this.btnYRZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYRZD.Size = new System.Drawing.Size(132, 21);
            this.btnYRZD.TabIndex = 41;
            this.btnYRZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYRZD_ButtonClick);
            // 
            // lblYCZD
            // 
            this.lblYCZD.AutoSize = true;
            this.lblYCZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYCZD.Location = new System.Drawing.Point(338, 63);
            this.lblYCZD.Name = "lblYCZD";
            this.lblYCZD.Size = new System.Drawing.Size(57, 12);
            this.lblYCZD.TabIndex = 40;
            this.lblYCZD.Text = "移出终端";
            // 
            // TxtYCZD
            // 
            this.TxtYCZD.Location = new System.Drawing.Point(531, 59);
            this.TxtYCZD.Name = "TxtYCZD";
            this.TxtYCZD.ReadOnly = true;
            this.TxtYCZD.Size = new System.Drawing.Size(119, 21);
            this.TxtYCZD.TabIndex = 39;
            // 
            // btnYCZD
            // 
            this.btnYCZD.Location = new System.Drawing.Point(399, 59);
            this.btnYCZD.Name = "btnYCZD";
            this.btnYCZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYCZD.Size = new System.Drawing.Size(132, 21);
            this.btnYCZD.TabIndex = 38;
            this.btnYCZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYCZD_ButtonClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(794, 19);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(9, 14);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "~";
            // 
            // dateEndYS
            // 
            this.dateEndYS.EditValue = null;
            this.dateEndYS.Location = new System.Drawing.Point(814, 16);
            this.dateEndYS.Name = "dateEndYS";
            this.dateEndYS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEndYS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEndYS.Size = new System.Drawing.Size(100, 21);
            this.dateEndYS.TabIndex = 36;
            this.dateEndYS.EditValueChanged += new System.EventHandler(this.dateEndYS_EditValueChanged);
            // 
            // dateBeginYS
            // 
            this.dateBeginYS.EditValue = null;
            this.dateBeginYS.Location = new System.Drawing.Point(685, 16);
            this.dateBeginYS.Name = "dateBeginYS";
            this.dateBeginYS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBeginYS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBeginYS.Size = new System.Drawing.Size(100, 21);
            this.dateBeginYS.TabIndex = 35;
            this.dateBeginYS.EditValueChanged += new System.EventHandler(this.dateBeginYS_EditValueChanged);
            // 
            // lblYSRQ
            // 
            this.lblYSRQ.AutoSize = true;
            this.lblYSRQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYSRQ.Location = new System.Drawing.Point(622, 21);
            this.lblYSRQ.Name = "lblYSRQ";
            this.lblYSRQ.Size = new System.Drawing.Size(57, 12);
            this.lblYSRQ.TabIndex = 34;
            this.lblYSRQ.Text = "验收日期";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(480, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(9, 14);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "~";
            // 
            // dateEndFC
            // 
            this.dateEndFC.EditValue = null;
            this.dateEndFC.Location = new System.Drawing.Point(500, 14);
            this.dateEndFC.Name = "dateEndFC";
            this.dateEndFC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEndFC.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEndFC.Size = new System.Drawing.Size(100, 21);
            this.dateEndFC.TabIndex = 32;
            this.dateEndFC.EditValueChanged += new System.EventHandler(this.dateEndFC_EditValueChanged);
            // 
            // dateBeginFC
            // 
            this.dateBeginFC.EditValue = null;
            this.dateBeginFC.Location = new System.Drawing.Point(371, 14);
            this.dateBeginFC.Name = "dateBeginFC";
            this.dateBeginFC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBeginFC.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBeginFC.Size = new System.Drawing.Size(100, 21);
            this.dateBeginFC.TabIndex = 31;
            this.dateBeginFC.EditValueChanged += new System.EventHandler(this.dateBeginFC_EditValueChanged);
            // 
            // lblFCRQ
            // 
            this.lblFCRQ.AutoSize = true;
            this.lblFCRQ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFCRQ.Location = new System.Drawing.Point(308, 19);
            this.lblFCRQ.Name = "lblFCRQ";
            this.lblFCRQ.Size = new System.Drawing.Size(57, 12);
            this.lblFCRQ.TabIndex = 30;
            this.lblFCRQ.Text = "发出日期";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(159, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(179, 16);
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
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(50, 16);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 21);
            this.DateBegin.TabIndex = 27;
            this.DateBegin.EditValueChanged += new System.EventHandler(this.DateBegin_EditValueChanged);
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(9, 21);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(31, 12);
            this.lblRq.TabIndex = 26;
            this.lblRq.Text = "日期";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(547, 96);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(442, 96);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 22;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // lblSJZZ
            // 
            this.lblSJZZ.AutoSize = true;
            this.lblSJZZ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSJZZ.Location = new System.Drawing.Point(9, 63);
            this.lblSJZZ.Name = "lblSJZZ";
            this.lblSJZZ.Size = new System.Drawing.Size(57, 12);
            this.lblSJZZ.TabIndex = 19;
            this.lblSJZZ.Text = "上级组织";
            // 
            // TxtSJZZ
            // 
            this.TxtSJZZ.Location = new System.Drawing.Point(202, 59);
            this.TxtSJZZ.Name = "TxtSJZZ";
            this.TxtSJZZ.ReadOnly = true;
            this.TxtSJZZ.Size = new System.Drawing.Size(119, 21);
            this.TxtSJZZ.TabIndex = 18;
            // 
            // btnSJZZ
            // 
            this.btnSJZZ.Location = new System.Drawing.Point(70, 59);
            this.btnSJZZ.Name = "btnSJZZ";
            this.btnSJZZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnSJZZ.Size = new System.Drawing.Size(132, 21);
            this.btnSJZZ.TabIndex = 17;
            this.btnSJZZ.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSJZZ_ButtonClick);
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(9, 101);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(186, 96);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(54, 96);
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
            this.panel2.Location = new System.Drawing.Point(2, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1016, 596);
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
            this.pivotGridControl1.Size = new System.Drawing.Size(1004, 479);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // panHZ
            // 
            this.panHZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1013, 105);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(998, 95);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FrmYDSJFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1030, 756);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmYDSJFXReport";
            this.Text = "移店数据分析";
            this.Load += new System.EventHandler(this.FrmYDSJFXReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnYRZD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndYS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndYS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginYS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginYS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndFC.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEndFC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginFC.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBeginFC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSJZZ.Properties)).EndInit();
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
        private System.Windows.Forms.Label lblSJZZ;
        private System.Windows.Forms.TextBox TxtSJZZ;
        private DevExpress.XtraEditors.ButtonEdit btnSJZZ;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dateEndYS;
        private DevExpress.XtraEditors.DateEdit dateBeginYS;
        private System.Windows.Forms.Label lblYSRQ;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEndFC;
        private DevExpress.XtraEditors.DateEdit dateBeginFC;
        private System.Windows.Forms.Label lblFCRQ;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblYRZD;
        private System.Windows.Forms.TextBox TxtYRZD;
        private DevExpress.XtraEditors.ButtonEdit btnYRZD;
        private System.Windows.Forms.Label lblYCZD;
        private System.Windows.Forms.TextBox TxtYCZD;
        private DevExpress.XtraEditors.ButtonEdit btnYCZD;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
    }
}
