namespace iPosReportPivotGrid
{
    partial class FrmZDXSMONTHLReport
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.lblZD = new System.Windows.Forms.Label();
            this.TxtYCZD = new System.Windows.Forms.TextBox();
            this.btnYCZD = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.btnSel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).BeginInit();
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
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.lblZD);
            this.panel1.Controls.Add(this.TxtYCZD);
            this.panel1.Controls.Add(this.btnYCZD);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.btnSel);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1139, 62);
            this.panel1.TabIndex = 2;
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(188, 17);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.DisplayFormat.FormatString = "yyyy-MM";
            this.DateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEnd.Properties.EditFormat.FormatString = "yyyy-MM";
            this.DateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateEnd.Properties.Mask.EditMask = "yyyy-MM";
            this.DateEnd.Properties.ShowToday = false;
            this.DateEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.DateEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.DateEnd.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 21);
            this.DateEnd.TabIndex = 54;
            this.DateEnd.EditValueChanged += new System.EventHandler(this.DateEnd_EditValueChanged);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(856, 17);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 53;
            this.btnExcel.Text = "导出";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // lblZD
            // 
            this.lblZD.AutoSize = true;
            this.lblZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZD.Location = new System.Drawing.Point(331, 21);
            this.lblZD.Name = "lblZD";
            this.lblZD.Size = new System.Drawing.Size(57, 12);
            this.lblZD.TabIndex = 43;
            this.lblZD.Text = "终端店铺";
            // 
            // TxtYCZD
            // 
            this.TxtYCZD.Location = new System.Drawing.Point(524, 17);
            this.TxtYCZD.Name = "TxtYCZD";
            this.TxtYCZD.ReadOnly = true;
            this.TxtYCZD.Size = new System.Drawing.Size(118, 21);
            this.TxtYCZD.TabIndex = 42;
            // 
            // btnYCZD
            // 
            this.btnYCZD.Location = new System.Drawing.Point(392, 17);
            this.btnYCZD.Name = "btnYCZD";
            this.btnYCZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYCZD.Size = new System.Drawing.Size(131, 21);
            this.btnYCZD.TabIndex = 41;
            this.btnYCZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYCZD_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(161, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "~";
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(51, 17);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.DisplayFormat.FormatString = "yyyy-MM";
            this.DateBegin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateBegin.Properties.EditFormat.FormatString = "yyyy-MM";
            this.DateBegin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateBegin.Properties.Mask.EditMask = "yyyy-MM";
            this.DateBegin.Properties.ShowToday = false;
            this.DateBegin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.DateBegin.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.DateBegin.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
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
            this.lblRq.Size = new System.Drawing.Size(31, 12);
            this.lblRq.TabIndex = 30;
            this.lblRq.Text = "月份";
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(718, 17);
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
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(15, 75);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1136, 669);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.RowAutoHeight = true;
            // 
            // FrmZDXSMONTHLReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1154, 756);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZDXSMONTHLReport";
            this.Text = "终端销售月报";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.Label lblZD;
        private System.Windows.Forms.TextBox TxtYCZD;
        private DevExpress.XtraEditors.ButtonEdit btnYCZD;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
    }
}
