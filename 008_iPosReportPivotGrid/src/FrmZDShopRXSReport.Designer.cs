namespace iPosReportPivotGrid
{
    partial class FrmZDShopRXSReport
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtDgy = new System.Windows.Forms.TextBox();
            this.btnDgy = new DevExpress.XtraEditors.ButtonEdit();
            this.lblqy = new System.Windows.Forms.Label();
            this.Txtqy = new System.Windows.Forms.TextBox();
            this.btnqy = new DevExpress.XtraEditors.ButtonEdit();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.lblZD = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnqy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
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
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TxtDgy);
            this.panel1.Controls.Add(this.btnDgy);
            this.panel1.Controls.Add(this.lblqy);
            this.panel1.Controls.Add(this.Txtqy);
            this.panel1.Controls.Add(this.btnqy);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.lblZD);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1140, 111);
            this.panel1.TabIndex = 2;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(846, 69);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 53;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(367, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "导购员";
            // 
            // TxtDgy
            // 
            this.TxtDgy.Location = new System.Drawing.Point(553, 66);
            this.TxtDgy.Name = "TxtDgy";
            this.TxtDgy.ReadOnly = true;
            this.TxtDgy.Size = new System.Drawing.Size(119, 21);
            this.TxtDgy.TabIndex = 51;
            // 
            // btnDgy
            // 
            this.btnDgy.Location = new System.Drawing.Point(421, 66);
            this.btnDgy.Name = "btnDgy";
            this.btnDgy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnDgy.Size = new System.Drawing.Size(132, 21);
            this.btnDgy.TabIndex = 50;
            this.btnDgy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDgy_ButtonClick);
            // 
            // lblqy
            // 
            this.lblqy.AutoSize = true;
            this.lblqy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblqy.Location = new System.Drawing.Point(31, 69);
            this.lblqy.Name = "lblqy";
            this.lblqy.Size = new System.Drawing.Size(52, 12);
            this.lblqy.TabIndex = 49;
            this.lblqy.Text = "区   域";
            // 
            // Txtqy
            // 
            this.Txtqy.Location = new System.Drawing.Point(222, 65);
            this.Txtqy.Name = "Txtqy";
            this.Txtqy.ReadOnly = true;
            this.Txtqy.Size = new System.Drawing.Size(119, 21);
            this.Txtqy.TabIndex = 48;
            // 
            // btnqy
            // 
            this.btnqy.Location = new System.Drawing.Point(90, 65);
            this.btnqy.Name = "btnqy";
            this.btnqy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnqy.Size = new System.Drawing.Size(132, 21);
            this.btnqy.TabIndex = 47;
            this.btnqy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnqy_ButtonClick);
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(728, 22);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 46;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(904, 17);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 45;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(772, 17);
            this.btnShp.Name = "btnShp";
            this.btnShp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShp.Size = new System.Drawing.Size(132, 21);
            this.btnShp.TabIndex = 44;
            this.btnShp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShp_ButtonClick);
            // 
            // lblZD
            // 
            this.lblZD.AutoSize = true;
            this.lblZD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZD.Location = new System.Drawing.Point(359, 21);
            this.lblZD.Name = "lblZD";
            this.lblZD.Size = new System.Drawing.Size(57, 12);
            this.lblZD.TabIndex = 43;
            this.lblZD.Text = "终端店铺";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(553, 17);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 42;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(421, 17);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 41;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(199, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(219, 16);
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
            this.DateBegin.Location = new System.Drawing.Point(90, 16);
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
            this.lblRq.Location = new System.Drawing.Point(30, 21);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(52, 12);
            this.lblRq.TabIndex = 30;
            this.lblRq.Text = "日   期";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(730, 69);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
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
            this.gridControl1.Size = new System.Drawing.Size(1140, 614);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // FrmZDShopRXSReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1154, 756);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZDShopRXSReport";
            this.Text = "终端店铺日销售统计";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnqy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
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
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.Label lblShp;
        private System.Windows.Forms.TextBox TxtShp;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private System.Windows.Forms.Label lblZD;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private System.Windows.Forms.Label lblqy;
        private System.Windows.Forms.TextBox Txtqy;
        private DevExpress.XtraEditors.ButtonEdit btnqy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtDgy;
        private DevExpress.XtraEditors.ButtonEdit btnDgy;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
