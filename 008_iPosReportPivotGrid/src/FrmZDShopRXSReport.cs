/*
 * Builds a per-terminal daily sales report in a banded grid. A query click checks the dates, turns
 * the inclusive date range into a list of "yyyy-MM-dd" strings, rebuilds the grid with one band
 * per day, shows a spinner and runs DataTb through a delegate's BeginInvoke. DataTb assembles SQL
 * filter fragments from the dates, the picker selections and the user's scope, fetches the base
 * rows, and FillShopDailySales adds area, name, terminal type and per-day quantity and amount to
 * each row. The callback then binds the table on the UI thread. The state flag and the alList
 * field are shared across this path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExtension;
using IPOS_Business;
using IPOS_Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.OpeExcel;
namespace iPosReportPivotGrid
{
    public partial class FrmZDShopRXSReport : BaseForm
    {
        private IContainer components = null;
        /// <summary>
        /// Column definitions that both CreateColumn methods clear and refill before building a
        /// grid view from them.
        /// </summary>
        List<PrintFld> fields = new List<PrintFld>();
        /// <summary>
        /// Day strings from the last query; FillShopDailySales reads them on the background thread,
        /// so they must be set before DataTb is started.
        /// </summary>
        ArrayList alList = null;
        /// <summary>
        /// True while a query is running; the query button refuses to start another until BindData
        /// or the null-result path clears it.
        /// </summary>
        bool state = false;
        private Label _label = null;
        /// <summary>
        /// The four filter strings below come from the picker dialogs' ConditionWord and are
        /// inserted directly into SQL IN (...) lists; an empty string means no filter of that kind.
        /// </summary>
        private string sKehu = string.Empty;
        private string sShangpin = string.Empty;
        private string sDianyuan = string.Empty;
        private string sQuYu = string.Empty;
        private System.Threading.Thread reportThread;
        public FrmZDShopRXSReport()
        {
          
            InitializeComponent();    
            // Builds the fixed six-column layout so the grid has headers before any query.
            this.CreateColumn1();
            DateBegin.EditValue = System.DateTime.Now.Date;
            DateEnd.EditValue = System.DateTime.Now.Date; 
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            // UserLookAndFeel.Default is process-wide, so the skin read from the ini file applies
            // to every DevExpress control in the application, not just this form.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue
                                ("ReportThemeSet", "UserLookAndFeelSkinName"));
        }
        /// <summary>
        /// Builds the fixed columns with no day bands, replacing the grid's main view with a new
        /// ExBandedGridView.
        /// </summary>
        private void CreateColumn1()
        {
            fields.Clear();
            fields.Add(new PrintFld { Caption = "区域名称", FldName = "qymc", IsTotal = true, IsYJHZ = false, Width = 150, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端代码", FldName = "zddm", IsTotal = true, IsYJHZ = false, Width = 130, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "zdmc", IsTotal = true, IsYJHZ = false, Width = 150, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端性质", FldName = "zdxz", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            // IsYJHZ is set only on the quantity and amount columns.
            fields.Add(new PrintFld { Caption = "总数量", FldName = "zsl",IsTotal = true, IsYJHZ = true, Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "总金额", FldName = "zje", IsTotal = true, IsYJHZ = true, Width = 115, FldData = FldDataType.Title });

            ExBandedGridView gridView = new ExBandedGridView(); 
            BuildBandHelper bHelp = new BuildBandHelper();
            bHelp.BuildGridViewColumn(gridView, fields);
            gridControl1.MainView = gridView;
            gridView.OptionsView.ShowColumnHeaders = false;
            // The gridView1 field is repointed to the new view so BindData and the export act on
            // the view actually shown.
            this.gridView1 = gridView;
            gridView.OptionsPrint.PrintHeader = false;
            BSGridViewContextMenu _gridMenu = new BSGridViewContextMenu();
            _gridMenu.AssignTo(gridView);
            // The context menu is kept in Tag so it stays reachable from the view.
            gridView.Tag = _gridMenu;
        }
        /// <summary>
        /// Rebuilds the grid for a query: the same fixed columns, then one band per entry of
        /// alList, each holding two child columns. For a day string D the children are named
        /// "Dxssl" and "Dxsje", and these names must match the columns FillShopDailySales adds to
        /// the table.
        /// </summary>
        private void CreateColumn2(ArrayList alList)
        {
            fields.Clear();
            fields.Add(new PrintFld { Caption = "区域名称", FldName = "qymc", IsTotal = true, IsYJHZ = false, Width = 150, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端代码", FldName = "zddm", IsTotal = true, IsYJHZ = false, Width = 130, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "zdmc", IsTotal = true, IsYJHZ = false, Width = 150, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端性质", FldName = "zdxz", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "总数量", FldName = "zsl",IsTotal = true, IsYJHZ = true,  Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "总金额", FldName = "zje", IsTotal = true, IsYJHZ = true, Width = 110, FldData = FldDataType.Money });            
            for (int i = 0; i < alList.Count; i++)
            {
                PrintFld rketitle = new PrintFld
                {
                    Caption = alList[i].ToString(),
                    FldName = alList[i].ToString(),
                    IsTotal = true,
                    Width = 180,
                    FldData = FldDataType.Title
                };
                if (rketitle.ChildNodes == null)
                {
                    rketitle.ChildNodes = new List<PrintFld>();
                }
                rketitle.ChildNodes.Add(new PrintFld
                {
                    FldName = alList[i].ToString() + "xssl",
                    Caption = "销售数量",
                    Width = 100,
                    IsTotal = true,
                    FldData = FldDataType.Title
                });
                rketitle.ChildNodes.Add(
                    new PrintFld
                    {
                        FldName = alList[i].ToString() + "xsje",
                        Caption = "销售金额",
                        Width = 100,
                        IsTotal = true,
                        FldData = FldDataType.Money
                    });
                fields.Add(rketitle);
            }
        
            ExBandedGridView gridView = new ExBandedGridView(); 
            BuildBandHelper bHelp = new BuildBandHelper();
            bHelp.BuildGridViewColumn(gridView, fields); 
            gridControl1.MainView = gridView;
            gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView1 = gridView;
            gridView.OptionsPrint.PrintHeader = false;
            BSGridViewContextMenu _gridMenu = new BSGridViewContextMenu();
            _gridMenu.AssignTo(gridView);
            gridView.Tag = _gridMenu;
        }
        /// <summary>
        /// Runs on a thread-pool thread. Turns the form's filters into two WHERE fragments that
        /// differ only in the date column (m.rq or m.yyrq), plus an optional join and a customer
        /// fragment for the area lookup, then fetches and fills the table.
        /// </summary>
        private DataTable DataTb()
        {
            int iStartRq = 0;
            int iEndRq = 0;
            string strRq = string.Empty;
            string strRq1 = string.Empty;
            string strZD = string.Empty;
            string strShp = string.Empty;
            string strQy = string.Empty;
            string strdgy = string.Empty;
            string skhZd = string.Empty;
            string sWhere = string.Empty;
            string sWhere1 = string.Empty;
            string sFilter = string.Empty;
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                iStartRq = 0;
            }
            else
            {
                iStartRq = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            }
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                iEndRq = 0;
            }
            else
            {
                iEndRq = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
            }
            // A date of 0 means that bound is left out, so either end can be open.
            if (iStartRq != 0)
            {
                strRq = " and m.rq >= " + iStartRq;
                strRq1 = " and m.yyrq >= " + iStartRq;
            }
            if (iEndRq != 0)
            {
                strRq = strRq + " and m.rq <= " + iEndRq;
                strRq1 = strRq1 + " and m.yyrq <= " + iEndRq;
            }
            // An explicit terminal selection wins; otherwise the terminal scope comes from the
            // user's rights.
            if (!string.IsNullOrEmpty(sKehu))
            {
                strZD = " and zd_id in (" + sKehu + ")";
                skhZd = " and kh.Id in (" + sKehu + ")";              
            }
            else
            {
                // Users with glfw 1 and user_type 1 get a managed-scope condition from the user
                // rules: the detail condition alone when GetGLJTMX is true, otherwise the GLFWMI
                // part followed by the detail condition.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string strGLBM = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string strGLMX = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()) == true)
                    {
                        strZD = " and zd_id in (select Id from com_base_kehu where ( " + strGLMX + "))";
                        skhZd = " and kh.Id in (select Id from com_base_kehu where ( " + strGLMX + "))";                    
                    }
                    else
                    {
                        strZD = " and zd_id in (select Id from com_base_kehu where (" + strGLBM + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                        skhZd = " and kh.Id in (select Id from com_base_kehu where (" + strGLBM + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";                    
                    }
                }
                else
                {
                    // org_id "1" adds no terminal restriction; any other org sees only customers
                    // whose pid is that org id.
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    { 
                    }
                    else
                    {
                       
                        strZD = " and zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                        skhZd = " and kh.Id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }
            if (!string.IsNullOrEmpty(sShangpin))
            {
                strShp = " and sp_id in (" + sShangpin + ")";
            }
            else
            {
                // Without a product selection, users with user_ppgl 1 are limited by a join to
                // products whose brand is assigned to their user id.
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    sFilter = " inner join com_base_shangpin sp on sp.Id=mx.sp_id " +
                              " inner join admin_user_sppp on " +
                              " sp.pp_id = admin_user_sppp.pp_id and " +
                              " admin_user_sppp.pid=" + (UserInfo["user_id"].ToString());
                }
            }
            if (!string.IsNullOrEmpty(sQuYu))
            {
                strQy = " and zd_id in (select Id from com_base_kehu WHERE qy_id in (" + sQuYu + "))";
            }
            if (!string.IsNullOrEmpty(sDianyuan))
            {
                strdgy = " and mx.dgy_list_id  in (" + sDianyuan + ")";
            }
            // sWhere1 carries the m.rq dates and sWhere the m.yyrq dates; the terminal, product,
            // area and salesperson parts are identical.
            sWhere1 = strRq + strZD + strShp + strQy + strdgy;
            sWhere = strRq1 + strZD + strShp + strQy + strdgy;
            DataTable dtTb = new DataTable();
            using (var sourceRule = new BaseDataSourceRule())
            {
                dtTb = Bus_Rule_ReportQuerySource.GetZdShopRxsZdDataSource(sWhere1, sWhere, sFilter); 
            }
            // The m.rq fragment is passed first, so inside FillShopDailySales the parameter named
            // sWhere holds the m.rq version and sWhere1 the m.yyrq version, and they reach
            // GetZdShopRxsZdRqDataSoure in that order.
            return this.FillShopDailySales(dtTb, sWhere1, sWhere, skhZd);
          
        }
        /// <summary>
        /// Fills in each base row in place. It does one area lookup for all terminals, then two
        /// queries per row: one for the terminal type and one for that terminal's per-day sales.
        /// The run time therefore grows with the number of terminals.
        /// </summary>
        public DataTable FillShopDailySales(DataTable dtTb, string sWhere, string sWhere1, string skhZd)
        { 
            int izdxz = 0;
            DataTable dtZdQy = null;
            DataTable dtSource = null;
            DataRow[] dr = null;
            DataRow[] datars = null;
            using (var sourceRule = new BaseDataSourceRule())
            {
                dtZdQy = Bus_Rule_ReportQuerySource.GetKeHuQuY(skhZd);
            }
            foreach (DataRow dar in dtTb.Rows)
            {
                // Only the first matching area row is used; a terminal missing from the lookup
                // keeps whatever qymc, zddm and zdmc the base query returned.
                dr = dtZdQy.Select(string.Format("zd_id = {0}", Convert.ToInt32(dar["zd_id"])));
                if (dr != null && dr.Count() > 0)
                {
                    dar["qymc"] = dr[0]["qymc"];
                    dar["zddm"] = dr[0]["khdm"];
                    dar["zdmc"] = dr[0]["khmc"];
                }
                using (var sourceRule = new BaseDataSourceRule())
                {
                    izdxz = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZdJbbJmd(Convert.ToInt32(dar["zd_id"])));
                }
                // A lookup result of 1 gets the first label; any other value, including 0, gets
                // the second.
                if (izdxz == 1)
                {
                    dar["zdxz"] = "加盟";
                }
                else
                {
                    dar["zdxz"] = "直营";
                }
        
                using (var sourceRule = new BaseDataSourceRule())
                {
                    dtSource = Bus_Rule_ReportQuerySource.GetZdShopRxsZdRqDataSoure(sWhere,sWhere1, Convert.ToInt32(dar["zd_id"]));  
                }
                // For each day in alList, the day's sales row is matched by its "yyyy-MM-dd"
                // string in the rq column, and only the first match is copied.
                for (int a = 0; a < alList.Count; a++)
                {
                    datars = dtSource.Select(string.Format("rq='{0}'", alList[a].ToString()));
                    if (datars != null && datars.Count() > 0)
                    {
                        
                        // A day's two columns are added the first time any terminal has data for
                        // it. Rows with no data that day stay DBNull, and a day with no data at
                        // all never gets a table column even though its grid band exists.
                        if (!dtTb.Columns.Contains(alList[a].ToString() + "xssl"))
                        {
                            dtTb.Columns.Add(alList[a].ToString() + "xssl",typeof(Int32));
                        }
                        if (!dtTb.Columns.Contains(alList[a].ToString() + "xsje"))
                        {
                            dtTb.Columns.Add(alList[a].ToString() + "xsje", typeof(Decimal));
                        }

                        dar[alList[a].ToString() + "xssl"] = datars[0]["xssl"];
                        dar[alList[a].ToString() + "xsje"] = datars[0]["xsje"]; 
                         
                    }
                }
               
            }
            return dtTb;
           
        }
       

        /// <summary>
        /// Lists each day from StartTime to ENdTime inclusive as "yyyy-MM-dd". For a start and end
        /// three days apart, ts.Days is 3 and the loop yields four strings. If the end is earlier,
        /// Days is negative and the list is empty. Days counts whole days only, so a time-of-day
        /// difference of less than a day is dropped.
        /// </summary>
        public ArrayList ToFilter(DateTime StartTime, DateTime ENdTime)
        {
            ArrayList alList = new ArrayList();
            TimeSpan ts = ENdTime.Subtract(StartTime);
            int cnt = ts.Days;
            for (int i = 0; i <= cnt; i++)
            {
                DateTime datetime = StartTime.AddDays(i);
                alList.Add(datetime.ToString("yyyy-MM-dd"));
            }
            return alList;
        }

        /// <summary>
        /// Lets DataTb run asynchronously through BeginInvoke/EndInvoke.
        /// </summary>
        private delegate DataTable GetDataDelegate();
        /// <summary>
        /// Completion callback, run on the pool thread. EndInvoke returns DataTb's table and
        /// rethrows any exception DataTb raised.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
    
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate d = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = d.EndInvoke(tag);
            // On a null table the grid keeps its previous contents; only the busy flag and the
            // spinner are reset.
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }
            // Grid controls may only be touched on the thread that created them, so binding is
            // marshalled there with Invoke.
            if (gridControl1.InvokeRequired)
            {
                gridControl1.Invoke(new MethodInvoker(() =>
                {
                    BindData(dataTable);
                }));
            }
            else
            {
                BindData(dataTable);
            }
        }
        /// <summary>
        /// Binds the result, sizes every column to its content, and ends the busy state started by
        /// the query button.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            
            this.gridControl1.DataSource = dataTable;
            
            this.gridControl1.DataSource = dataTable;
            // Auto width is switched off first, so BestFitColumns can give each column its own
            // width and the grid scrolls sideways instead of squeezing the day bands.
            gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.BestFitColumns();
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        private void StopThread()
        {
            if (this.reportThread != null)
            {
                this.reportThread.Interrupt();
                reportThread = null;
            }
        }
        /// <summary>
        /// Query button. The date list and the grid layout are built here on the UI thread before
        /// the background fetch starts, because FillShopDailySales reads alList.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(this.DateBegin.EditValue)))
            {
                MessageBox.Show("开始日期不能为空！", "提示");
                return;
            }
            if (string.IsNullOrEmpty(Convert.ToString(this.DateEnd.EditValue)))
            {
                MessageBox.Show("结束日期不能为空！", "提示");
                return;
            }
            // A second click while a query runs only shows a message; the running query is not
            // affected.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }            
            state = true;
            // If the end date is before the start, this list is empty and the report shows only
            // the fixed columns.
            alList = ToFilter(Convert.ToDateTime(DateBegin.EditValue), Convert.ToDateTime(DateEnd.EditValue));
            CreateColumn2(alList);
            // The spinner is disposed by BindData or the null-result path in the callback.
            _label = DisplaySpinnerHelper.GetSpinner(gridControl1);
            GetDataDelegate getData = new GetDataDelegate(DataTb);
            // The callback is passed with no state object; LogTableCallBack recovers the delegate
            // from the AsyncResult.
            getData.BeginInvoke(LogTableCallBack, null); 
        }

        /// <summary>
        /// Terminal picker. A dialog closed with no ViewCode leaves the previous selection and its
        /// filter as they were.
        /// </summary>
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect frmKHSelect = new FrmKHMoreSelect();
            frmKHSelect.ShowDialog();
            if (frmKHSelect.ViewCode != null && frmKHSelect.ViewCode.Length > 0)
            {
                this.btnZd.Text = frmKHSelect.ViewCode;
                this.TxtZd.Text = frmKHSelect.ViewStr;
                this.sKehu = frmKHSelect.ConditionWord;
            }
        }
        /// <summary>
        /// Product picker; its ConditionWord fills the sp_id IN list in DataTb.
        /// </summary>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmSYMoreSelect frmKHSelect = new FrmSYMoreSelect();
            frmKHSelect.ShowDialog();
            if (frmKHSelect.ViewCode != null && frmKHSelect.ViewCode.Length > 0)
            {
                this.btnShp.Text = frmKHSelect.ViewCode;
                this.TxtShp.Text = frmKHSelect.ViewStr;                
                this.sShangpin = frmKHSelect.ConditionWord;
            }
        }

        /// <summary>
        /// Area picker; its ConditionWord restricts terminals through their qy_id.
        /// </summary>
        private void btnqy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmQuYuSingleSelect frmKHSelect = new FrmQuYuSingleSelect();
            frmKHSelect.ShowDialog();
            if (frmKHSelect.ViewCode != null && frmKHSelect.ViewCode.Length > 0)
            {
                this.btnqy.Text = frmKHSelect.ViewCode;
                this.Txtqy.Text = frmKHSelect.ViewStr;
                this.sQuYu = frmKHSelect.ConditionWord;
            }
        }

        /// <summary>
        /// Salesperson picker; its ConditionWord fills the dgy_list_id IN list.
        /// </summary>
        private void btnDgy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmDYSingleSelect frmDYSingleSelect = new FrmDYSingleSelect();
            frmDYSingleSelect.ShowDialog();
            if (frmDYSingleSelect.ViewCode != null && frmDYSingleSelect.ViewCode.Length > 0)
            {
                this.btnDgy.Text = frmDYSingleSelect.ViewCode;
                this.TxtDgy.Text = frmDYSingleSelect.ViewStr;
                this.sDianyuan = frmDYSingleSelect.ConditionWord;
            }
        }

        /// <summary>
        /// Exports the current grid under the form's title. The column menu is switched off before
        /// the export and is not switched back on here.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
           this.gridView1.OptionsMenu.EnableColumnMenu=false;
            OpeExcel.ExcelTjHelper.GridControlExcel("终端店铺日销售统计", gridControl1, gridView1);
        }

        #region 正正验证
        //不能超出结束日期
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // An empty editor leaves its side null, and a lifted comparison with null is false, so
            // no warning appears until both dates are set.
            DateTime? dateBegin = null;
            if (!String.IsNullOrEmpty(DateBegin.Text.Trim()))
                dateBegin = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? dateEnd = null;
            if (!String.IsNullOrEmpty(DateEnd.Text.Trim()))
                dateEnd = Convert.ToDateTime(DateEnd.EditValue);
            if (dateBegin > dateEnd)
            {
                // The warning only informs; the value is kept, and a later query then runs over an
                // empty day list.
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// Same check as the end-date handler, raised when the start date changes.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim()))
                dateBegin = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim()))
                dateEnd = Convert.ToDateTime(DateEnd.EditValue);
            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }
        #endregion
    }
}
