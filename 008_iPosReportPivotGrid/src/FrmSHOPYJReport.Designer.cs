namespace iPosReportPivotGrid
{
    partial class FrmSHOPYJReport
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkpjxp = new DevExpress.XtraEditors.CheckEdit();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.lblDy = new System.Windows.Forms.Label();
            this.TxtDy = new System.Windows.Forms.TextBox();
            this.btnDy = new DevExpress.XtraEditors.ButtonEdit();
            this.lblZD = new System.Windows.Forms.Label();
            this.TxtYCZD = new System.Windows.Forms.TextBox();
            this.btnYCZD = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.btnSel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkpjxp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chkpjxp);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.lblDy);
            this.panel1.Controls.Add(this.TxtDy);
            this.panel1.Controls.Add(this.btnDy);
            this.panel1.Controls.Add(this.lblZD);
            this.panel1.Controls.Add(this.TxtYCZD);
            this.panel1.Controls.Add(this.btnYCZD);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.btnSel);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1138, 111);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(581, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 12);
            this.label1.TabIndex = 55;
            this.label1.Text = "(即如果一张小票里面有4个导购员,则每个导购员的小票数量都是0.25)";
            // 
            // chkpjxp
            // 
            this.chkpjxp.Location = new System.Drawing.Point(358, 19);
            this.chkpjxp.Name = "chkpjxp";
            this.chkpjxp.Properties.Caption = "单笔小票多个导购员参与时均分小票数";
            this.chkpjxp.Size = new System.Drawing.Size(225, 19);
            this.chkpjxp.TabIndex = 54;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(836, 65);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 53;
            this.btnExcel.Text = "导出";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // lblDy
            // 
            this.lblDy.AutoSize = true;
            this.lblDy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDy.Location = new System.Drawing.Point(358, 70);
            this.lblDy.Name = "lblDy";
            this.lblDy.Size = new System.Drawing.Size(57, 12);
            this.lblDy.TabIndex = 46;
            this.lblDy.Text = "店员信息";
            // 
            // TxtDy
            // 
            this.TxtDy.Location = new System.Drawing.Point(550, 65);
            this.TxtDy.Name = "TxtDy";
            this.TxtDy.ReadOnly = true;
            this.TxtDy.Size = new System.Drawing.Size(119, 21);
            this.TxtDy.TabIndex = 45;
            // 
            // btnDy
            // 
            this.btnDy.Location = new System.Drawing.Point(418, 65);
            this.btnDy.Name = "btnDy";
            this.btnDy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnDy.Size = new System.Drawing.Size(132, 21);
            this.btnDy.TabIndex = 44;
            this.btnDy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDy_ButtonClick);
            // 
            // lblZD
            // 
            this.lblZD.AutoSize = true;
            this.lblZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZD.Location = new System.Drawing.Point(14, 69);
            this.lblZD.Name = "lblZD";
            this.lblZD.Size = new System.Drawing.Size(57, 12);
            this.lblZD.TabIndex = 43;
            this.lblZD.Text = "终端店铺";
            // 
            // TxtYCZD
            // 
            this.TxtYCZD.Location = new System.Drawing.Point(207, 65);
            this.TxtYCZD.Name = "TxtYCZD";
            this.TxtYCZD.ReadOnly = true;
            this.TxtYCZD.Size = new System.Drawing.Size(118, 21);
            this.TxtYCZD.TabIndex = 42;
            // 
            // btnYCZD
            // 
            this.btnYCZD.Location = new System.Drawing.Point(75, 65);
            this.btnYCZD.Name = "btnYCZD";
            this.btnYCZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYCZD.Size = new System.Drawing.Size(131, 21);
            this.btnYCZD.TabIndex = 41;
            this.btnYCZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYCZD_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(192, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(212, 17);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 21);
            this.DateEnd.TabIndex = 32;
            this.DateEnd.EditValueChanged += new System.EventHandler(this.DateEnd_EditValueChanged);
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(83, 17);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 21);
            this.DateBegin.TabIndex = 31;
            this.DateBegin.EditValueChanged += new System.EventHandler(this.DateBegin_EditValueChanged);
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(14, 23);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(57, 12);
            this.lblRq.TabIndex = 30;
            this.lblRq.Text = "营业日期";
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(711, 65);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 23);
            this.btnSel.TabIndex = 2;
            this.btnSel.Text = "查询";
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.FormsUseDefaultLookAndFeel = false;
            this.gridControl1.Location = new System.Drawing.Point(12, 130);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1138, 607);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // FrmSHOPYJReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1154, 756);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSHOPYJReport";
            this.Text = "店员业绩查询";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkpjxp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1; 
        private DevExpress.XtraEditors.SimpleButton btnSel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.Label lblDy;
        private System.Windows.Forms.TextBox TxtDy;
        private DevExpress.XtraEditors.ButtonEdit btnDy;
        private System.Windows.Forms.Label lblZD;
        private System.Windows.Forms.TextBox TxtYCZD;
        private DevExpress.XtraEditors.ButtonEdit btnYCZD;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        private DevExpress.XtraEditors.CheckEdit chkpjxp;
        private System.Windows.Forms.Label label1;     
    }
}
