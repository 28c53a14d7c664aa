/*
 * Builds and runs a pivot-grid sales report for terminals over a date range. On load the form adds
 * fixed pivot fields plus extra filter fields read from two lookup tables, then builds one totals
 * check box per field and fills the sort box from the data-area fields; this order matters because
 * the later steps walk the Fields collection. The query button runs DataTb through a delegate's
 * BeginInvoke so the SQL runs off the UI thread, and LogTableCallBack marshals the result back to
 * bind it. The fields state, _label, dtTb, sKehu and sShangpin are shared by the selection
 * dialogs, the query, its callback and export. Grid layouts can be saved to and restored from XML
 * files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using IPOS_Business;
using IPOS_Common;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;
using iPosReportPivotGrid.Print;
using System.Xml;
using DevExpress.XtraEditors.Controls;

namespace iPosReportPivotGrid
{
    public partial class TerminalSalesDetailForm : BaseForm
    {
        /// <summary>
        /// Thread handle that StopThread interrupts and then sets to null when it is non-null.
        /// </summary>
        private Thread reportThread;

        public TerminalSalesDetailForm()
        {
            // The designer creates only the controls, so the pivot grid has no fields until the
            // Load handler calls BindGridFird.
            InitializeComponent();
        }

        #region 窗体加载
        /// <summary>
        /// Defaults the range to one month back through today. For example, if today is the 15th,
        /// the begin date is the 15th of the previous month. AddMonths clamps to the shorter month,
        /// so from the 31st of a month it yields the 30th of a 30-day month.
        /// </summary>
        private void FrmZDXSMXSJFXReport_Load(object sender, EventArgs e)
        {
            DateBegin.EditValue = System.DateTime.Now.Date.AddMonths(-1);
            DateEnd.EditValue = System.DateTime.Now.Date;
            // BindGridFird must run first, because BuildFieldCheckBoxes and InitComboBoxes both
            // enumerate pivotGridControl1.Fields and would find none without it.
            BindGridFird();
            BuildFieldCheckBoxes();
            // The totals panel starts hidden with the grid filling panel2. btnHJX_Click toggles
            // this pair of settings back and forth.
            panHZ.Visible = false;
            pivotGridControl1.Dock = DockStyle.Fill;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;
            pivotGridControl1.OptionsView.ShowColumnGrandTotals = true;

            pivotGridControl1.MouseUp += new MouseEventHandler(pivotGrid_MouseUp);
            //允许操作菜单
            pivotGridControl1.OptionsMenu.EnableHeaderAreaMenu = true;
            pivotGridControl1.OptionsMenu.EnableFieldValueMenu = true;
            pivotGridControl1.OptionsMenu.EnableHeaderMenu = true;
            //显示列标题
            pivotGridControl1.OptionsView.ShowColumnHeaders = true;
            //显示行标题
            pivotGridControl1.OptionsView.ShowRowHeaders = true;

            // Runs last because it sets SelectedIndex, which raises icbField_SelectedIndexChanged
            // and applies summary sorting to fields that must already exist.
            InitComboBoxes();
        }

        #region 合计行
        /// <summary>
        /// Creates one check box per field present when it is called, including the filter fields
        /// added from GetFjsx and GetKHsx. Every box starts unchecked, which matches the None
        /// totals that GetHJ sets on each query.
        /// </summary>
        public void BuildFieldCheckBoxes()
        {
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                //动态生成复选框
                CheckBox cb = new CheckBox();
                
                cb.Height = 20;
                cb.Width = 60;
                cb.Cursor = System.Windows.Forms.Cursors.Hand;
                cb.Checked = false;
                // Text and Tag use the field's string form, while Name below holds FieldName, so
                // the caption shown and the lookup key can differ.
                cb.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                // MyClick looks the field up by this Name, so it must stay equal to the field's
                // FieldName.
                cb.Name = pivotGridControl1.Fields[i].FieldName;
                cb.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                //设置鼠标停留字段文本提示
                toolTip1.SetToolTip(cb, Convert.ToString(pivotGridControl1.Fields[i]));

                //为选择合计项目添加点击事件
                cb.Click += new EventHandler(MyClick);
                // flowLayoutPanel1 wraps the 60-pixel boxes into rows inside panHZ, which is
                // visible only after btnHJX is clicked.
                flowLayoutPanel1.Controls.Add(cb);
            }
            panHZ.Controls.Add(flowLayoutPanel1);
        }
        #endregion

        #region 对选择合计项点击的事件处理
        /// <summary>
        /// Maps the box state onto the field it is named after: unchecked gives
        /// TotalsVisibility.None, and checked gives AutomaticTotals. AllowFilter is set to True in
        /// both branches. GetHJ sets every field back to None on each query without changing the
        /// check boxes.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            //获取该复选框对应的字段名
            string colName = Convert.ToString(((CheckBox)sender).Name);

            //判断是否被选择
            if (!((CheckBox)sender).Checked)//如果没有被选择
            {
                pivotGridControl1.Fields[colName].TotalsVisibility = PivotTotalsVisibility.None;
                pivotGridControl1.Fields[colName].Options.AllowFilter = DefaultBoolean.True;

            }
            else//有被选择的复选框
            {
                pivotGridControl1.Fields[colName].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
                pivotGridControl1.Fields[colName].Options.AllowFilter = DefaultBoolean.True;
            }
        }
        #endregion

        #region 向数据源中动态绑定列
        /// <summary>
        /// Builds three SQL fragments and passes them to the report query. strWhere1 filters on
        /// m.yyrq, strWhere2 filters the same range on m.rq, and strWhere3 is an optional brand
        /// join. The resulting table is kept in dtTb and also returned, so export can use it later.
        /// This method runs on a thread-pool thread through the delegate started in
        /// simpleButton1_Click.
        /// </summary>
        private DataTable DataTb()
        {
            string strWhere1 = string.Empty;
            string strWhere2 = string.Empty;
            string strWhere3 = string.Empty;

            int iBegin = 0; ;
            int iEnd = 0;

            string strSql1 = string.Empty;
            string strSql2 = string.Empty;

            string shp = string.Empty;
            string kh = string.Empty;

            #region 条件
            // An empty begin date adds no lower bound. Otherwise both date fragments get ">=
            // iBegin", using the integer form produced by ComputerParameter.ConvertDateTimeInt.
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                iBegin = 0;
            }
            else
            {
                iBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                strSql1 = " and m.yyrq >= " + iBegin;
                strSql2 = " and m.rq >= " + iBegin;
            }

            // An empty end date adds no upper bound. With both dates set, strSql1 becomes " and
            // m.yyrq >= B and   m.yyrq <=E ", with B and E as the converted integers.
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
            }
            else
            {
                iEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));

                strSql1 = strSql1 + " and   m.yyrq <=" + iEnd + " ";
                strSql2 = strSql2 + " and   m.rq <=" + iEnd + " ";
            }

            #region 处理关联到业务单据上的权限控制
            // An explicit terminal selection from btnZd replaces all permission filtering. Its
            // ConditionWord text is placed directly inside "m.zd_id in (...)".
            if (!(string.IsNullOrEmpty(sKehu)))
            {
                kh = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                //加上对 “管理范围”和“管理范围明细”的控制权限
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string str = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string strMx = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        kh = " and m.zd_id in (select Id from com_base_kehu where ( " + strMx + "))";
                    }
                    else//正常计算权限
                    {
                        kh = " and m.zd_id in (select Id from com_base_kehu where (" + str + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    //判断如果是系统管理员则显示全部往来单位
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                        kh = "";
                    }
                    else
                    {
                        kh = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            // A product selection filters sp_id directly. The brand join in strWhere3 is added
            // only when no product is selected and user_ppgl equals 1.
            if (!(string.IsNullOrEmpty(sShangpin)))
            {
                shp = " and sp_id in (" + sShangpin + ")";
            }
            else
            {
                //加上对品牌信息的控制权限
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    strWhere3 = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString() + "";
                }
            }
            #endregion

            // Both WHERE fragments concatenate as date range, then terminal filter, then product
            // filter, and share the same kh and shp text.
            strWhere1 = strSql1 + kh + shp;
            strWhere2 = strSql2 + kh + shp;
            #endregion
            BaseDataSourceRule vc = new BaseDataSourceRule();
            try
            {
                // The finally block disposes vc even when the query throws, and an exception here
                // surfaces later through EndInvoke in LogTableCallBack.
                dtTb = Bus_Rule_ReportQuerySource.GetZDXSMXSJFXDataSource(strWhere1, strWhere2, strWhere3);
            }
            finally
            {
                if (vc != null)
                    vc.Dispose();
            }
            // On a null result the previous grid data source is cleared and the thread handle
            // released. The callback then resets state and removes the spinner.
            if (dtTb == null)//状态栏使用
            {
                StopThread();
                ReleaseGC();
            }
               
            
            return dtTb;
        }
        #endregion

        #region 获得显示内容
        /// <summary>
        /// Delegate signature matching DataTb so it can be started with BeginInvoke and finished
        /// with EndInvoke in LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();
        /// <summary>
        /// Completion callback, which runs on the thread-pool thread that executed DataTb. It
        /// recovers the delegate from AsyncResult to call EndInvoke. A null table only resets the
        /// busy flag and spinner; otherwise binding is moved onto the grid's UI thread.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            System.Runtime.Remoting.Messaging.AsyncResult result = (System.Runtime.Remoting.Messaging.AsyncResult)tag;
            GetDataDelegate del = (GetDataDelegate)result.AsyncDelegate;

            // EndInvoke returns DataTb's table and rethrows any exception DataTb raised.
            DataTable dataTable = del.EndInvoke(tag);

            if (dataTable == null)//状态栏重置
            {
                state = false;
                if (_label != null)
                    _label.Dispose();
            }
            else
            {
                if (pivotGridControl1.InvokeRequired)
                {
                    // Invoke blocks this pool thread until BindData finishes on the UI thread.
                    // dtTb holds the same table DataTb just returned.
                    pivotGridControl1.Invoke(new MethodInvoker(delegate
                    {
                        BindData(dtTb);
                    }
                    ));
                }
                else
                {
                    BindData(dataTable);
                }
            }
        }

        /// <summary>
        /// Binds the table and keeps a reference in Tag. Clearing state is what lets the query
        /// button start another run, and disposing _label removes the spinner that GetSpinner put
        /// over the grid.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;

            //状态栏重置
            state = false;
            if (_label != null)
                _label.Dispose();
        }

        /// <summary>
        /// Interrupts the thread only if one is held, then drops the reference so a second call
        /// does nothing.
        /// </summary>
        private void StopThread()//方法之一
        {
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }



        #endregion

        #region 绑定PivotGridControl列和数据源
        /// <summary>
        /// 统计列与数据列
        /// </summary>
        public void BindGridFird()
        {
            // Declares every fixed pivot field. Each name string must match a column of the table
            // from GetZDXSMXSJFXDataSource. Most fields start in the filter area. 区域代码, 区域名称,
            // 终端代码, 终端名称 and 终端性质 start as rows, and 数量, 实际金额 and 参考金额 are the three data-area
            // measures.
            PivotGridField FieldRQ = new PivotGridField("制单日期", PivotArea.FilterArea);
            PivotGridField FieldDJBH = new PivotGridField("单据编号", PivotArea.FilterArea);
            FieldDJBH.Width = 120;
            PivotGridField FieldYSDM = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField FieldYSMC = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField FieldCMDM = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField FieldCMMC = new PivotGridField("尺码名称", PivotArea.FilterArea);
            PivotGridField FieldDGYMC = new PivotGridField("导购员名称", PivotArea.FilterArea);
            PivotGridField FieldBEIZHU = new PivotGridField("备注", PivotArea.FilterArea);
            PivotGridField FieldDJ = new PivotGridField("单价", PivotArea.FilterArea);
            // "n2" shows two decimals with group separators, so 1234.5 displays as "1,234.50"
            // under a culture that uses commas.
            FieldDJ.CellFormat.FormatString = "n2";
            FieldDJ.ValueFormat.FormatString = "n2";
            PivotGridField FieldCKJ = new PivotGridField("参考价", PivotArea.FilterArea);
            FieldCKJ.CellFormat.FormatString = "n2";
            FieldCKJ.ValueFormat.FormatString = "n2";
            PivotGridField FieldZHEKOU = new PivotGridField("折扣", PivotArea.FilterArea);
            PivotGridField FieldYYNF = new PivotGridField("销售年份", PivotArea.FilterArea);
            PivotGridField FieldYYYF = new PivotGridField("销售月份", PivotArea.FilterArea);
            PivotGridField FieldYYJF = new PivotGridField("销售季份", PivotArea.FilterArea);
            PivotGridField FieldYYRF = new PivotGridField("销售日份", PivotArea.FilterArea);
            PivotGridField FieldYYZF = new PivotGridField("销售周份", PivotArea.FilterArea);

            PivotGridField FieldQYDM = new PivotGridField("区域代码", PivotArea.RowArea);
            PivotGridField FieldQYMC = new PivotGridField("区域名称", PivotArea.RowArea);
            PivotGridField FieldQYBZ = new PivotGridField("区域备注", PivotArea.FilterArea);

            PivotGridField yyrq = new PivotGridField("业务日期", PivotArea.FilterArea);
            yyrq.Caption = "业务日期";

            PivotGridField FieldkhDM = new PivotGridField("终端代码", PivotArea.RowArea);
            FieldkhDM.Caption = "终端代码";
            FieldkhDM.Options.AllowFilter = DefaultBoolean.True;
            PivotGridField FieldkhMC = new PivotGridField("终端名称", PivotArea.RowArea);
            FieldkhMC.Width = 120;
            PivotGridField FieldshpDM = new PivotGridField("商品代码", PivotArea.FilterArea);
            PivotGridField FieldshpMC = new PivotGridField("商品名称", PivotArea.FilterArea);
            PivotGridField FieldvipKH = new PivotGridField("VIP卡号", PivotArea.FilterArea);
            PivotGridField FieldKHBZ = new PivotGridField("终端性质", PivotArea.RowArea);
            PivotGridField FieldXSTYPE = new PivotGridField("销售类型", PivotArea.FilterArea);

            PivotGridField FieldSL = new PivotGridField("数量", PivotArea.DataArea);//数据区
            FieldSL.CellFormat.FormatType = FormatType.Custom;
            // "n00" is the N format with zero decimals, so 1234.6 displays as "1,235".
            FieldSL.CellFormat.FormatString = "n00";
            FieldSL.ValueFormat.FormatType = FormatType.Custom;
            FieldSL.ValueFormat.FormatString = "n00";


            PivotGridField FieldJE = new PivotGridField("实际金额", PivotArea.DataArea);//数据区
            FieldJE.CellFormat.FormatType = FormatType.Custom;
            FieldJE.CellFormat.FormatString = "n2";
            FieldJE.ValueFormat.FormatString = "n2";
            PivotGridField FieldCKJE = new PivotGridField("参考金额", PivotArea.DataArea);//数据区
            FieldCKJE.CellFormat.FormatType = FormatType.Custom;
            FieldCKJE.CellFormat.FormatString = "n2";
            FieldCKJE.ValueFormat.FormatString = "n2";
            // This order fixes the Fields index order, which the check boxes, the sort box and
            // icbField_SelectedIndexChanged follow. 数量 is the first data-area field here, so it
            // becomes sort item 0. 商品名称 sits at index 2, ahead of the row fields.
            pivotGridControl1.Fields.AddRange(new PivotGridField[] { FieldRQ, FieldDJBH, FieldshpMC,FieldYSDM, FieldYSMC, FieldCMDM, FieldCMMC, FieldDGYMC, FieldBEIZHU, FieldCKJ, FieldDJ, FieldZHEKOU, FieldYYNF, FieldYYYF, FieldYYJF, FieldYYRF, FieldYYZF, FieldQYDM, FieldQYMC, FieldQYBZ, yyrq, FieldkhDM, FieldkhMC, FieldshpDM, FieldvipKH, FieldXSTYPE, FieldKHBZ, FieldSL, FieldJE, FieldCKJE });

            //加载销售分类
            DataTable dtfjsx = Bus_Rule_UsersRule.GetFjsx();
            // Each row of GetFjsx adds one filter field whose name comes from its xsmc column. The
            // query result needs a column of that name for the field to show values.
            foreach (DataRow r in dtfjsx.Rows)
            {
                PivotGridField fields = new PivotGridField(r["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fields });
            }

            //加载自定义客户分类
            DataTable dtkhsx = Bus_Rule_UsersRule.GetKHsx();
            // The same step for GetKHsx rows, again named from xsmc and placed in the filter area.
            foreach (DataRow r in dtkhsx.Rows)
            {
                PivotGridField fields = new PivotGridField(r["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fields });
            }

            // These settings change the global default look and feel, so they affect every
            // DevExpress control that uses the default, not just this grid. The skin name is read
            // from the ReportThemeSet section's UserLookAndFeelSkinName entry through
            // Common_IniHelper.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

            //中文翻译
            pivotGridControl1.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(this.pivotGridControl1_FieldValueDisplayText);
            // Cell texts containing "Total" are rewritten by the handler below.
            pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);


            // The attached handler has an empty body, as does pivotGrid_MouseUp attached in Load.
            pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);

        }

        private void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces every "Total" substring in a cell's display text, so "Grand Total" becomes
        /// "Grand 总计".
        /// </summary>
        private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }
        /// <summary>
        /// An exact "Grand Total" on a grand-total header becomes "总计". Any other header text
        /// containing "Total" has that substring replaced, so "A Total" becomes "A 总计".
        /// </summary>
        void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total")
                    e.DisplayText = "总计";
            }

            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }
        #endregion

        //主题色
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            // Sets this one grid's look and feel apart from the global default configured in
            // BindGridFird, switching it to the flat style without the XP theme.
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }

        #endregion

        #region 查询
        /// <summary>
        /// The state flag blocks a second query while one is running; it is reset only in BindData
        /// or in the null branch of LogTableCallBack.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(pivotGridControl1);

                // BeginInvoke returns at once, so the lines after it run on the UI thread while
                // DataTb is still querying.
                GetDataDelegate del = new GetDataDelegate(DataTb);
                del.BeginInvoke(new AsyncCallback(LogTableCallBack), null);


                // Each query adds this handler again, so it runs once more per click. Because the
                // first pass leaves no "Total" text, the repeated runs produce the same output.
                pivotGridControl1.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(this.pivotGridControl1_FieldValueDisplayText);
                GetHJ();
                Bus_Rule_UsersRule.ClearMemory();
                // Clears the previous data source, so the grid stays empty until the callback
                // binds the new table.
                ReleaseGC();
            }
        }
        #endregion

        //合计
        public void GetHJ()
        {
            // Hides totals on every field, then may move one field to area index 0 depending on
            // sKehu. 商品代码 moves when a terminal selection exists and GetCharCount(sKehu) returns
            // 0. 终端代码 moves when GetCharCount(sKehu) is positive.
            string strww = string.Empty;

            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                strww = pivotGridControl1.Fields[i].FieldName;
                pivotGridControl1.Fields[strww].TotalsVisibility = PivotTotalsVisibility.None;

                if (strww.Equals("商品代码") && sKehu.Length > 0 && Bus_Rule_UsersRule.GetCharCount(sKehu) == 0)
                {
                    pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                }
                if (strww.Equals("终端代码") && Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    pivotGridControl1.Fields["终端代码"].AreaIndex = 0;
                }
            }
        }

        #region 得到数据后的一些处理
        /// <summary>
        /// Detaches the grid's data and Tag, then forces a full collection and waits for
        /// finalizers, which blocks the calling thread until both finish.
        /// </summary>
        public void ReleaseGC()
        {
            if (pivotGridControl1.DataSource != null)
            {
                pivotGridControl1.DataSource = null;
                pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region 窗体关闭事件
        /// <summary>
        /// Releases grid data, removes any spinner, and interrupts the report thread handle before
        /// the form closes.
        /// </summary>
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReleaseGC();

            //状态栏重置
            if (_label != null)
                _label.Dispose();
            StopThread();//关闭线程
        }
        #endregion

        #region 商品的获得
        private void btnSP_Click(object sender, EventArgs e)
        {
            FrmSYMoreSelect fSymo = new FrmSYMoreSelect();
            fSymo.ShowDialog();
        }
        #endregion

        //选择商品
        private void btnShp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The modal dialog's result is applied only when ViewCode is non-empty. Cancelling
            // leaves the previous product selection and the sShangpin filter in place.
            FrmSYMoreSelect fSymo = new FrmSYMoreSelect();
            fSymo.ShowDialog();
            if (fSymo.ViewCode != null && fSymo.ViewCode.Length > 0)
            {
                btnShp.Text = fSymo.ViewCode;
                TxtShp.Text = fSymo.ViewStr;
                sShangpin = fSymo.ConditionWord;
            }
        }

        #region 导出
        /// <summary>
        /// Turns off merged field values before export so each row and column value is written out.
        /// dtTb is the table from the most recent query, or null before the first one.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            pivotGridControl1.OptionsPrint.MergeColumnFieldValues = false;
            pivotGridControl1.OptionsPrint.MergeRowFieldValues = false;

            ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtTb, "终端销售明细数据分析统计");
        }
        #endregion

        #region 打印
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The same unmerging as export, then the grid is handed to the print helper.
            pivotGridControl1.OptionsPrint.MergeColumnFieldValues = false;
            pivotGridControl1.OptionsPrint.MergeRowFieldValues = false;

            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }
        #endregion

        #region 终端
        private void btnZd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Works like product selection, but stores ConditionWord in sKehu, which DataTb puts
            // inside "m.zd_id in (...)" and GetHJ examines.
            FrmKHMoreSelect fSymo = new FrmKHMoreSelect();
            fSymo.ShowDialog();
            if (fSymo.ViewCode != null && fSymo.ViewCode.Length > 0)
            {
                btnZd.Text = fSymo.ViewCode;
                TxtZd.Text = fSymo.ViewStr;
                sKehu = fSymo.ConditionWord;
            }
        }
        #endregion

        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // The variable ending in Max holds the begin date and the one ending in Min holds the
            // end date. A blank editor leaves its value null.
            DateTime? ConsignmentTimeDateTimePickerMax = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) ConsignmentTimeDateTimePickerMax = Convert.ToDateTime(DateBegin.EditValue);

            DateTime? ConsignmentTimeDateTimePickerMin = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) ConsignmentTimeDateTimePickerMin = Convert.ToDateTime(DateEnd.EditValue);
            // A comparison with a null DateTime? is false, so the warning appears only when both
            // dates are set and begin is later than end. The edited value is kept either way.
            if (ConsignmentTimeDateTimePickerMax > ConsignmentTimeDateTimePickerMin)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// Same check as DateEnd_EditValueChanged, so editing either date triggers the warning.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? ConsignmentTimeDateTimePickerMax = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) ConsignmentTimeDateTimePickerMax = Convert.ToDateTime(DateBegin.EditValue);

            DateTime? ConsignmentTimeDateTimePickerMin = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) ConsignmentTimeDateTimePickerMin = Convert.ToDateTime(DateEnd.EditValue);

            if (ConsignmentTimeDateTimePickerMax > ConsignmentTimeDateTimePickerMin)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// Toggles the totals panel. When it is shown the grid is undocked so the panel at the top
        /// of panel2 is not covered; when it is hidden the grid fills panel2 again.
        /// </summary>
        private void btnHJX_Click(object sender, EventArgs e)
        {
            if (panHZ.Visible)
            {
                panHZ.Visible = false;
                pivotGridControl1.Dock = DockStyle.Fill;
            }
            else
            {
                panHZ.Visible = true;
                pivotGridControl1.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Restores a grid layout from an XML file chosen by the user, starting in the report's own
        /// format folder.
        /// </summary>
        private void btnXZ_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XML 文件(*.xml)|*.xml";

            #region 1.指定报表格式位置
            //指定客户端报表格式所在位置
            string serializer = Application.StartupPath + @"\ReportFormat\";
            // GetDirectoryName on a path ending in a backslash returns the folder itself, so this
            // checks and creates ReportFormat before its subfolder.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(serializer))) System.IO.Directory.CreateDirectory(serializer);
            string formatFolder = string.Format(Application.StartupPath + @"\ReportFormat\ZDXSMXSJFXFormat\");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(formatFolder))) System.IO.Directory.CreateDirectory(formatFolder);
            fd.InitialDirectory = formatFolder; 
            #endregion

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string FilePath = fd.FileName;
                bool isUserData = false;
                XmlDocument xmldoc1 = new XmlDocument();
                // With no resolver set, loading does not fetch external DTDs or entities that the
                // file references.
                xmldoc1.XmlResolver = null;
                xmldoc1.Load(FilePath);
                // Only files whose root element is XtraSerializer and that have at least one child
                // named property are applied. Any other file returns without a message.
                XmlNode xmlNode = xmldoc1.SelectSingleNode("XtraSerializer");
                if (xmlNode == null)
                {
                    return;
                }
                XmlNodeList xmlNodelist = xmlNode.ChildNodes;
                foreach (XmlNode n in xmlNodelist)
                {
                    if (n.Name == "property")
                    {
                        isUserData = true;
                        break;
                    }
                }
                if (isUserData)
                {
                    // FullLayout restores all layout categories stored in the file, not just the
                    // field arrangement.
                    pivotGridControl1.RestoreLayoutFromXml(FilePath, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Saves the grid layout to a user-chosen XML file in the same format folder that
        /// btnXZ_Click opens.
        /// </summary>
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "XML 文件(*.xml)|*.xml";

            #region 1.指定报表格式位置
            //指定客户端报表格式所在位置
            string serializer = Application.StartupPath + @"\ReportFormat\";
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(serializer))) System.IO.Directory.CreateDirectory(serializer);
            string formatFolder = string.Format(Application.StartupPath + @"\ReportFormat\ZDXSMXSJFXFormat\");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(formatFolder))) System.IO.Directory.CreateDirectory(formatFolder);
            fd.InitialDirectory = formatFolder; 
            #endregion

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string FilePath = fd.FileName;
                // Ensures the grid's fields are initialized before serializing, so the saved
                // layout includes them even if no data has been bound yet.
                pivotGridControl1.ForceInitialize();
                pivotGridControl1.SaveLayoutToXml(FilePath);
            }
        }

        #region 排序
        /// <summary>
        /// Lists only fields whose starting area is DataArea, which are the three fixed measures,
        /// since every field from the lookup tables starts in the filter area. Each item carries
        /// the field object itself.
        /// </summary>
        private void InitComboBoxes()
        {
            foreach (PivotGridField field in pivotGridControl1.Fields)
            {
                //排序字典取度量字段
                if (field.Area == (PivotArea.DataArea))
                {
                    icbField.Properties.Items.Add(new ImageComboBoxItem(field.FieldName.ToString(), field, -1));
                }
            }
            //默认根据数量排序
            icbField.SelectedIndex = 0;
        }

        /// <summary>
        /// Sorts each row-area field by the summary of the chosen measure, visiting fields in
        /// collection order. 终端代码 sorts ascending; every other row field sorts descending.
        /// </summary>
        private void icbField_SelectedIndexChanged(object sender, EventArgs e)
        {

            foreach (PivotGridField field in this.pivotGridControl1.Fields)
            {
                if (field.Area == PivotArea.RowArea)
                //遍历横向列
                {
                    //两个定义为排序
                    if (field.FieldName.ToString().Equals("终端名称"))
                    {
                        this.pivotGridControl1.Fields["终端名称"].SortBySummaryInfo.Field = (PivotGridField)icbField.EditValue;
                        this.pivotGridControl1.Fields["终端名称"].SortOrder = PivotSortOrder.Descending;
                    }

                    else if (field.FieldName.ToString().Equals("终端代码"))
                    {
                        this.pivotGridControl1.Fields["终端代码"].SortBySummaryInfo.Field = (PivotGridField)icbField.EditValue;
                        this.pivotGridControl1.Fields["终端代码"].SortOrder = PivotSortOrder.Ascending;
                    }

                    else if (field.FieldName.ToString().Equals("商品名称"))
                    {
                        this.pivotGridControl1.Fields["商品名称"].SortBySummaryInfo.Field = (PivotGridField)icbField.EditValue;
                        this.pivotGridControl1.Fields["商品名称"].SortOrder = PivotSortOrder.Descending;
                        // This break stops the loop, so row fields later in the collection keep
                        // their old sort. Because 商品名称 is at index 2, moving it into the row area
                        // leaves every region and terminal row field unsorted by this handler.
                        break;
                    }

                    else if (field.FieldName.ToString().Equals("商品代码"))
                    {
                        this.pivotGridControl1.Fields["商品代码"].SortBySummaryInfo.Field = (PivotGridField)icbField.EditValue;
                        this.pivotGridControl1.Fields["商品代码"].SortOrder = PivotSortOrder.Descending;
                        // Breaks for the same reason. 商品代码 comes after the region and terminal
                        // fields in the collection, so those are handled first.
                        break;
                    }
                    else
                    {
                        this.pivotGridControl1.Fields[field.FieldName].SortBySummaryInfo.Field = (PivotGridField)icbField.EditValue;
                        this.pivotGridControl1.Fields[field.FieldName].SortOrder = PivotSortOrder.Descending;
                    }
                }
            }
        }
        #endregion

        private void pivotGrid_MouseUp(object sender, MouseEventArgs e)
        {
        }

    }
}
