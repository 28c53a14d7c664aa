namespace iPosReportPivotGrid
{
    partial class Main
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
            this.paMenu = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.trMenu = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.pan_top = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lbSysDate = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblUserInfo = new System.Windows.Forms.Label();
            this.lbWelcome = new System.Windows.Forms.Label();
            this.pbox_logo = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.paMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pan_top.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // paMenu
            // 
            this.paMenu.Controls.Add(this.button1);
            this.paMenu.Controls.Add(this.trMenu);
            this.paMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.paMenu.Location = new System.Drawing.Point(0, 78);
            this.paMenu.Name = "paMenu";
            this.paMenu.Size = new System.Drawing.Size(200, 445);
            this.paMenu.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::iPosReportPivotGrid.Properties.Resources.left;
            this.button1.Location = new System.Drawing.Point(185, 144);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(15, 118);
            this.button1.TabIndex = 8;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // trMenu
            // 
            this.trMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trMenu.Location = new System.Drawing.Point(8, 0);
            this.trMenu.Name = "trMenu";
            this.trMenu.Size = new System.Drawing.Size(177, 445);
            this.trMenu.TabIndex = 1;
            this.trMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trMenu_NodeMouseDoubleClick);
            this.trMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trMenu_AfterSelect);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(200, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 445);
            this.panel2.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::iPosReportPivotGrid.Properties.Resources.right;
            this.button2.Location = new System.Drawing.Point(-7, 145);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(19, 117);
            this.button2.TabIndex = 9;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pan_top
            // 
            this.pan_top.BackgroundImage = global::iPosReportPivotGrid.Properties.Resources.IPOS_TOP_BG;
            this.pan_top.Controls.Add(this.panel1);
            this.pan_top.Controls.Add(this.pbox_logo);
            this.pan_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_top.Location = new System.Drawing.Point(0, 0);
            this.pan_top.Name = "pan_top";
            this.pan_top.Size = new System.Drawing.Size(980, 78);
            this.pan_top.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblCurrentTime);
            this.panel1.Controls.Add(this.lbSysDate);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.lblLogOn);
            this.panel1.Controls.Add(this.lblUserInfo);
            this.panel1.Controls.Add(this.lbWelcome);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(568, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 78);
            this.panel1.TabIndex = 2;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.AutoSize = true;
            this.lblCurrentTime.ForeColor = System.Drawing.Color.Yellow;
            this.lblCurrentTime.Location = new System.Drawing.Point(110, 56);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(11, 12);
            this.lblCurrentTime.TabIndex = 12;
            this.lblCurrentTime.Text = ".";
            // 
            // lbSysDate
            // 
            this.lbSysDate.AutoSize = true;
            this.lbSysDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSysDate.ForeColor = System.Drawing.Color.White;
            this.lbSysDate.Location = new System.Drawing.Point(13, 56);
            this.lbSysDate.Name = "lbSysDate";
            this.lbSysDate.Size = new System.Drawing.Size(89, 12);
            this.lbSysDate.TabIndex = 11;
            this.lbSysDate.Text = "当前系统日期：";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(254, 56);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 12);
            this.lblVersion.TabIndex = 8;
            // 
            // lblLogOn
            // 
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.BackColor = System.Drawing.Color.Transparent;
            this.lblLogOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLogOn.ForeColor = System.Drawing.Color.White;
            this.lblLogOn.Location = new System.Drawing.Point(347, 9);
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Size = new System.Drawing.Size(29, 12);
            this.lblLogOn.TabIndex = 5;
            this.lblLogOn.Text = "注销";
            this.lblLogOn.Click += new System.EventHandler(this.lblLogOn_Click);
            // 
            // lblUserInfo
            // 
            this.lblUserInfo.AutoSize = true;
            this.lblUserInfo.ForeColor = System.Drawing.Color.Yellow;
            this.lblUserInfo.Location = new System.Drawing.Point(108, 32);
            this.lblUserInfo.Name = "lblUserInfo";
            this.lblUserInfo.Size = new System.Drawing.Size(11, 12);
            this.lblUserInfo.TabIndex = 3;
            this.lblUserInfo.Text = ".";
            // 
            // lbWelcome
            // 
            this.lbWelcome.AutoSize = true;
            this.lbWelcome.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWelcome.ForeColor = System.Drawing.Color.White;
            this.lbWelcome.Location = new System.Drawing.Point(49, 32);
            this.lbWelcome.Name = "lbWelcome";
            this.lbWelcome.Size = new System.Drawing.Size(53, 12);
            this.lbWelcome.TabIndex = 2;
            this.lbWelcome.Text = "欢迎您：";
            // 
            // pbox_logo
            // 
            this.pbox_logo.BackColor = System.Drawing.Color.Transparent;
            this.pbox_logo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbox_logo.Image = global::iPosReportPivotGrid.Properties.Resources.IPOS_TOP_01g;
            this.pbox_logo.Location = new System.Drawing.Point(0, 0);
            this.pbox_logo.Name = "pbox_logo";
            this.pbox_logo.Size = new System.Drawing.Size(262, 78);
            this.pbox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_logo.TabIndex = 0;
            this.pbox_logo.TabStop = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 523);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.paMenu);
            this.Controls.Add(this.pan_top);
            this.IsMdiContainer = true;
            this.Name = "Main";
            this.RightToLeftLayout = true;
            this.Text = "欢迎";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.paMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pan_top.ResumeLayout(false);
            this.pan_top.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_logo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pan_top;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Label lbSysDate;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLogOn;
        private System.Windows.Forms.Label lblUserInfo;
        private System.Windows.Forms.Label lbWelcome;
        private System.Windows.Forms.PictureBox pbox_logo;
        private System.Windows.Forms.Panel paMenu;
        private System.Windows.Forms.TreeView trMenu;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
    }
}
