namespace iPosReportPivotGrid
{
    partial class FrmKCZTJReport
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkXXJ = new DevExpress.XtraEditors.CheckEdit();
            this.chkColor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.lblZD = new System.Windows.Forms.Label();
            this.TxtYCZD = new System.Windows.Forms.TextBox();
            this.btnYCZD = new DevExpress.XtraEditors.ButtonEdit();
            this.btnSel = new DevExpress.XtraEditors.SimpleButton();
            this.Tb1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridTb1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridTb2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tb1)).BeginInit();
            this.Tb1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkXXJ);
            this.panel1.Controls.Add(this.chkColor);
            this.panel1.Controls.Add(this.chkSize);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.lblZD);
            this.panel1.Controls.Add(this.TxtYCZD);
            this.panel1.Controls.Add(this.btnYCZD);
            this.panel1.Controls.Add(this.btnSel);
            this.panel1.Location = new System.Drawing.Point(12, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1138, 111);
            this.panel1.TabIndex = 2;
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(877, 19);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(133, 19);
            this.chkXXJ.TabIndex = 65;
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(711, 19);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 64;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(799, 19);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(58, 19);
            this.chkSize.TabIndex = 63;
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(19, 20);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 59;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(190, 15);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 58;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(58, 15);
            this.btnShp.Name = "btnShp";
            this.btnShp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShp.Size = new System.Drawing.Size(132, 21);
            this.btnShp.TabIndex = 57;
            this.btnShp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShp_ButtonClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(162, 71);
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
            this.lblZD.Location = new System.Drawing.Point(350, 21);
            this.lblZD.Name = "lblZD";
            this.lblZD.Size = new System.Drawing.Size(57, 12);
            this.lblZD.TabIndex = 43;
            this.lblZD.Text = "终端店铺";
            // 
            // TxtYCZD
            // 
            this.TxtYCZD.Location = new System.Drawing.Point(543, 17);
            this.TxtYCZD.Name = "TxtYCZD";
            this.TxtYCZD.ReadOnly = true;
            this.TxtYCZD.Size = new System.Drawing.Size(118, 21);
            this.TxtYCZD.TabIndex = 42;
            // 
            // btnYCZD
            // 
            this.btnYCZD.Location = new System.Drawing.Point(411, 17);
            this.btnYCZD.Name = "btnYCZD";
            this.btnYCZD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnYCZD.Size = new System.Drawing.Size(131, 21);
            this.btnYCZD.TabIndex = 41;
            this.btnYCZD.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnYCZD_ButtonClick);
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(21, 71);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 23);
            this.btnSel.TabIndex = 2;
            this.btnSel.Text = "查询";
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // Tb1
            // 
            this.Tb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tb1.Location = new System.Drawing.Point(10, 129);
            this.Tb1.Name = "Tb1";
            this.Tb1.SelectedTabPage = this.xtraTabPage1;
            this.Tb1.Size = new System.Drawing.Size(1140, 614);
            this.Tb1.TabIndex = 4;
            this.Tb1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.Tb1.Text = "汇总统计";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridTb1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1131, 582);
            this.xtraTabPage1.Text = "汇总统计";
            // 
            // gridTb1
            // 
            this.gridTb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTb1.EmbeddedNavigator.Name = "";
            this.gridTb1.FormsUseDefaultLookAndFeel = false;
            this.gridTb1.Location = new System.Drawing.Point(3, 0);
            this.gridTb1.MainView = this.gridView1;
            this.gridTb1.Name = "gridTb1";
            this.gridTb1.Size = new System.Drawing.Size(1125, 582);
            this.gridTb1.TabIndex = 0;
            this.gridTb1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridTb1;
            this.gridView1.Name = "gridView1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridTb2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1131, 582);
            this.xtraTabPage2.Text = "扩展统计";
            // 
            // gridTb2
            // 
            this.gridTb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTb2.EmbeddedNavigator.Name = "";
            this.gridTb2.FormsUseDefaultLookAndFeel = false;
            this.gridTb2.Location = new System.Drawing.Point(0, 0);
            this.gridTb2.MainView = this.gridView2;
            this.gridTb2.Name = "gridTb2";
            this.gridTb2.Size = new System.Drawing.Size(1131, 582);
            this.gridTb2.TabIndex = 1;
            this.gridTb2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridTb2;
            this.gridView2.Name = "gridView2";
            // 
            // FrmKCZTJReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1154, 756);
            this.Controls.Add(this.Tb1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKCZTJReport";
            this.Text = "库存账统计";
            this.Load += new System.EventHandler(this.FrmKCZTJReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnYCZD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tb1)).EndInit();
            this.Tb1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnSel;
        private System.Windows.Forms.Label lblZD;
        private System.Windows.Forms.TextBox TxtYCZD;
        private DevExpress.XtraEditors.ButtonEdit btnYCZD;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        private System.Windows.Forms.Label lblShp;
        private System.Windows.Forms.TextBox TxtShp;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private DevExpress.XtraEditors.CheckEdit chkXXJ;
        private DevExpress.XtraEditors.CheckEdit chkColor;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private DevExpress.XtraTab.XtraTabControl Tb1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridTb1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridTb2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    }
}
