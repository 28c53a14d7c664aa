/*
 * Hosts the main MDI window of the reporting client. On load it fills the header labels and builds
 * a menu tree with two roots, adding each report node only when a permission check for the current
 * user passes. Double-clicking a node matches its text against a fixed list and opens the matching
 * report form as an MDI child, or brings an already open one to the front through
 * checkchildFrmExist. Two side buttons collapse and restore the menu panel. A confirmed logoff
 * sets the dialog result to OK, and a close with any other result ends the whole process.
 */
using System;
using System.Windows.Forms;
using IPOS_Business;
using AlsaRix.Data.Interface;
using AlsaRix.Data.DataAccessFactory;

namespace iPosReportPivotGrid
{
    public partial class Main : BaseForm
    {
        /// <summary>
        /// WindowState is set after InitializeComponent, so the maximized state overrides the
        /// designer's client size of 980 by 523.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Dispatches only on the node's display text, so each case label must stay identical to
        /// the text created in Main_Load. A node whose text matches no case, such as either root
        /// node, does nothing. Every case follows the same pattern: look for an open child by name,
        /// and only if none is found create, configure and show a new one.
        /// </summary>
        private void trMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            switch (e.Node.Text)
            {
                case "终端销售明细数据分析统计":
                    // The string passed is the form's class name, so the duplicate check works
                    // only if each report form's Name equals that string; otherwise every
                    // double-click would open another copy.
                    if (!this.checkchildFrmExist("TerminalSalesDetailForm"))
                    {
                        TerminalSalesDetailForm frmpxtjReport = new TerminalSalesDetailForm();
                        frmpxtjReport.WindowState = FormWindowState.Maximized;
                        // MdiParent is assigned before Show so the form opens inside this
                        // container instead of as a separate top-level window.
                        frmpxtjReport.MdiParent = this;
                        frmpxtjReport.Show();
                    }
                    break;
                case "佰丽源终端进销存数据分析统计":
                    if (!this.checkchildFrmExist("FrmBLYJXCSJFXReport"))
                    {
                        FrmBLYJXCSJFXReport frmblyReport = new FrmBLYJXCSJFXReport();
                        frmblyReport.WindowState = FormWindowState.Maximized;
                        frmblyReport.MdiParent = this;
                        frmblyReport.Show();
                    }
                    break;
                case "主题设置":

                    if (!this.checkchildFrmExist("FrmReportTheme"))
                    {
                        // Unlike the other entries, the theme form comes from the CommodityTree
                        // namespace and opens at normal size with a fixed single border, so the
                        // user cannot resize it by dragging its edges.
                        iPosReportPivotGrid.CommodityTree.FrmReportTheme frmRt = new iPosReportPivotGrid.CommodityTree.FrmReportTheme();
                        frmRt.WindowState = FormWindowState.Normal;
                        frmRt.FormBorderStyle = FormBorderStyle.FixedSingle;
                        frmRt.MdiParent = this;
                        frmRt.Show();
                    }
                    break;
                case "库存账数据分析统计":
                    if (!this.checkchildFrmExist("FrmKCZSJFXReport"))
                    {
                        FrmKCZSJFXReport frmKCZSJFXReport = new FrmKCZSJFXReport();
                        frmKCZSJFXReport.WindowState = FormWindowState.Maximized;
                        frmKCZSJFXReport.MdiParent = this;
                        frmKCZSJFXReport.Show();
                    }
                    break;
                case "移店数据分析":
                    if (!this.checkchildFrmExist("FrmYDSJFXReport"))
                    {
                        FrmYDSJFXReport frmYDSJFXReport = new FrmYDSJFXReport();
                        frmYDSJFXReport.WindowState = FormWindowState.Maximized;
                        frmYDSJFXReport.MdiParent = this;
                        frmYDSJFXReport.Show();
                    }
                    break;
                case "库存数据分析统计":
                    if (!this.checkchildFrmExist("FrmSpKcSjFXReport"))
                    {
                        FrmSpKcSjFXReport frmspkc = new FrmSpKcSjFXReport();
                        frmspkc.WindowState = FormWindowState.Maximized;
                        frmspkc.MdiParent = this;
                        frmspkc.Show();
                    }

                    break;
                case "佰丽源商品销售明细查询":
                    if (!this.checkchildFrmExist("FrmBLYSPSXMXReport"))
                    {
                        FrmBLYSPSXMXReport frmspkc = new FrmBLYSPSXMXReport();
                        frmspkc.WindowState = FormWindowState.Maximized;
                        frmspkc.MdiParent = this;
                        frmspkc.Show();
                    }
                    break;
                case "终端店铺日销售统计":
                    if (!this.checkchildFrmExist("FrmZDShopRXSReport"))
                    {
                        FrmZDShopRXSReport sreport = new FrmZDShopRXSReport();
                        sreport.WindowState = FormWindowState.Maximized;
                        sreport.MdiParent = this;
                        sreport.Show();
                    }
                    break;
                case "终端业绩查询":
                    if (!this.checkchildFrmExist("FrmZDYJReport"))
                    {
                        FrmZDYJReport reZDYJReport = new FrmZDYJReport();
                        reZDYJReport.WindowState = FormWindowState.Maximized;
                        reZDYJReport.MdiParent = this;
                        reZDYJReport.Show();
                    }
                    break;
                case "店员业绩查询":
                    if (!this.checkchildFrmExist("FrmSHOPYJReport"))
                    {
                        FrmSHOPYJReport reSHOPYJReport = new FrmSHOPYJReport();
                        reSHOPYJReport.WindowState = FormWindowState.Maximized;
                        reSHOPYJReport.MdiParent = this;
                        reSHOPYJReport.Show();
                    }
                    break;
                case "店铺日流水账统计":
                    if (!this.checkchildFrmExist("FrmSHOPRLSZReport"))
                    {
                        var frm=new FrmSHOPRLSZReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "店铺流水账数据统计":
                    if (!this.checkchildFrmExist("FrmSHOPLSZSJReport"))
                    {
                        FrmSHOPLSZSJReport frm = new FrmSHOPLSZSJReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "终端销存统计":
                    if (!this.checkchildFrmExist("FrmZDXCReport"))
                    {
                        FrmZDXCReport frm = new FrmZDXCReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "终端销售月报":
                    if (!this.checkchildFrmExist("FrmZDXSMONTHLReport"))
                    {
                        FrmZDXSMONTHLReport frm = new FrmZDXSMONTHLReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "盘点数据分析":
                    if (!this.checkchildFrmExist("FrmPdSjFXReport"))
                    {
                        FrmPdSjFXReport frm = new FrmPdSjFXReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "库存帐统计":
                    if (!this.checkchildFrmExist("FrmKCZTJReport"))
                    {
                        FrmKCZTJReport frm = new FrmKCZTJReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "前台小票数据分析统计":
                    if (!this.checkchildFrmExist("FrmQTXPSJFXReport"))
                    {
                        FrmQTXPSJFXReport frm = new FrmQTXPSJFXReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "会员消费数据分析":
                    if (!this.checkchildFrmExist("FrmVipxfsjFxReport"))
                    {
                        FrmVipxfsjFxReport frm = new FrmVipxfsjFxReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
                case "前台结算数据分析":
                    if (!this.checkchildFrmExist("FrmQtjssjFxReport"))
                    {
                        FrmQtjssjFxReport frm = new FrmQtjssjFxReport();
                        frm.WindowState = FormWindowState.Maximized;
                        frm.MdiParent = this;
                        frm.Show();
                    }
                    break;
            }
           
        }
        /// <summary>
        /// 判断子窗体是否已经存在
        /// </summary>
        /// <param name="childFrmName">子窗体的名称</param>
        /// <returns>存在返回true,否则返回false</returns>
        public bool checkchildFrmExist(string childFrmName)
        {
            // Walks the open MDI children in order and stops at the first whose Name matches
            // exactly, using case-sensitive ordinal string equality. With no children open the
            // loop body never runs and false is returned.
            foreach (Form frm in this.MdiChildren)
            {
                if (frm.Name.ToString() == childFrmName)
                {
                    // A minimized child is first restored to Normal so that the user can see it
                    // once it is activated.
                    if (frm.WindowState == FormWindowState.Minimized)
                    {
                        frm.WindowState = FormWindowState.Normal;
                    }
                    frm.Activate();
                    // Returning true tells the caller not to create a new instance, because the
                    // existing form has already been brought to the front here.
                    return true;
                }
            }
            return false;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The narrow strip that holds the restore button starts hidden and disabled;
            // button1_Click shows it once the menu has been collapsed.
            panel2.Enabled = false;
            panel2.Visible = false;
           // UserInfo is an inherited keyed member; a null value under this key would raise
           // NullReferenceException at the ToString call.
           lblUserInfo.Text = UserInfo["User_name2"].ToString();
           // Shows only the date part: a four-digit year, a two-digit month and a two-digit day
           // joined by hyphens.
           lblCurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd");
             // The window title comes from the company information returned by GetCoinfo,
             // converted to a string.
             this.Text=System.Convert.ToString( Bus_Rule_UsersRule.GetCoinfo());
            // The settings root always holds the theme node, so every user can reach the theme
            // form whatever their report permissions.
            TreeNode reportRoot = new TreeNode("IPOS报表设置");
            this.trMenu.Nodes.Add(reportRoot);
            TreeNode themeSet = new TreeNode("主题设置");
            reportRoot.Nodes.Add(themeSet);
            TreeNode root = new TreeNode("IPOS报表中心");
            this.trMenu.Nodes.Add(root);
                // All report nodes are created up front, but only those later added under root are
                // displayed; a node that is never added is simply discarded.
                TreeNode pp_report = new TreeNode("佰丽源商品销售明细查询");
                TreeNode SjReport = new TreeNode("终端销售明细数据分析统计");
                TreeNode YjReport = new TreeNode("终端业绩查询");
                TreeNode ReRXSSj = new TreeNode("终端店铺日销售统计");
                TreeNode ReReXSYB = new TreeNode("终端销售月报");
                TreeNode ReYjReport = new TreeNode("店员业绩查询");
                TreeNode ReKCZSJ = new TreeNode("库存账数据分析统计");
                TreeNode ReKCZTJ = new TreeNode("库存帐统计");
                TreeNode ReSPKCSJ = new TreeNode("库存数据分析统计");
                TreeNode ReJXC = new TreeNode("佰丽源终端进销存数据分析统计");
                TreeNode ReZDXC = new TreeNode("终端销存统计");
                TreeNode ReShopLSZSJ = new TreeNode("店铺流水账数据统计");
                TreeNode ReShopRiLSZ = new TreeNode("店铺日流水账统计");
                TreeNode ReYdSjFx = new TreeNode("移店数据分析");
                TreeNode ReDdSjFx = new TreeNode("盘点数据分析");
                TreeNode ReQtXpFx = new TreeNode("前台小票数据分析统计");
                TreeNode ReVipxf = new TreeNode("会员消费数据分析");
                TreeNode ReQtJs=new TreeNode("前台结算数据分析");

                // Each check passes a permission identifier and the current user's id to
                // ReportRole, and a true result adds the node. The order of these checks fixes the
                // order of nodes under root, so inserting a new report here also decides where it
                // appears in the menu.
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.ppYjHz, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(pp_report);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.zdywcx, UserInfo["User_id"].ToString()))
                {
 
                    root.Nodes.Add(YjReport);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.zdrxssj, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReRXSSj);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.zdxsyb, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReReXSYB);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.zdygcx, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReYjReport);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.kczsjfx, UserInfo["User_id"].ToString()))//库存账数据分析
                {
                    root.Nodes.Add(ReKCZSJ);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.kczreport, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReKCZTJ);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.spkczreport, UserInfo["User_id"].ToString()))//库存数据分析
                {
                    root.Nodes.Add(ReSPKCSJ);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.jxcreport, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReJXC);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.zdxcreport, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReZDXC);
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.shopLSZsjreport, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReShopLSZSJ);//店铺流水账数据分析
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.shopReport, UserInfo["User_id"].ToString())) 
                {
                    root.Nodes.Add(ReShopRiLSZ); //店铺日流水账
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.ydSjFx, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReYdSjFx); //移店数据分析
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.dcxmxreport, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReDdSjFx);//盘点数据分析
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.vipxfsjfx, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReVipxf); //会员消费数据分析
                }
                if (Bus_Rule_UsersRule.ReportRole(OperateProID.QtJs, UserInfo["User_id"].ToString()))
                {
                    root.Nodes.Add(ReQtJs);//前台结算数据分析
                }
                // These two nodes are added without any permission check, so every user sees them,
                // and they always come after the permission-gated ones.
                root.Nodes.Add(SjReport);
                root.Nodes.Add(ReQtXpFx); 
            // Expanding once all nodes are in place shows every available report without the user
            // having to open the roots.
            trMenu.ExpandAll();
            
        }

        /// <summary>
        /// 注销
        /// </summary>
        private void lblLogOn_Click(object sender, EventArgs e)
        {
            // Only an OK answer changes anything; Cancel leaves the form open and the session as
            // it was.
            if (MessageBox.Show("您确定注销登录吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DialogResult is the logoff signal read by Main_FormClosed. When this form was
                // shown with ShowDialog, assigning it also closes the form and returns OK to the
                // code that showed it.
                DialogResult = DialogResult.OK;
                
            }
        }



        /// <summary>
        /// Runs after the form has closed, whatever the reason, and uses DialogResult to tell a
        /// confirmed logoff apart from any other close.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close that did not come from a confirmed logoff, such as the window's close
            // button, ends the process; an OK result lets execution return to whatever showed this
            // form.
            if (DialogResult != DialogResult.OK)
            {
                // Looking up the process by the current id yields a Process object for this same
                // process, and Kill ends it at once without the normal shutdown of the remaining
                // forms.
                System.Diagnostics.Process current = System.Diagnostics.Process.GetProcessById(System.Diagnostics.Process.GetCurrentProcess().Id);
                current.Kill();

            }

            Close();
        }            

        /// <summary>
        /// Hiding the menu panel frees its 200-pixel width for the MDI client area, and the
        /// 12-pixel strip carrying button2 takes its place so the menu can be brought back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            paMenu.Hide();
            trMenu.Hide();
            panel2.Visible = true;
            panel2.Enabled = true;
        }

        /// <summary>
        /// Reverses button1_Click by showing the menu and its tree again and hiding the restore
        /// strip; the strip is not disabled again, but while it is hidden its button cannot be
        /// clicked.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            paMenu.Show();
            trMenu.Show();
            //按钮1显示
            panel2.Visible = false;                
        }

        private void trMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }      

    }
}
