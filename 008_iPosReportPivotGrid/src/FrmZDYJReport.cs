/*
 * Builds a per-terminal sales performance report on a DevExpress grid. The constructor defines the
 * grid columns. The query button then runs DataTb on a background thread through a delegate.
 * DataTb assembles SQL filter fragments from the date range, the terminal and product selections
 * and the logged-in user's scope, fetches the aggregated rows, and passes them to dtZDQU. dtZDQU
 * fills in terminal details and derived ratios row by row. LogTableCallBack ends the asynchronous
 * call and binds the result on the UI thread. The state flag blocks a second query while one is
 * running, and the selection dialogs fill sKehu and sShangpin for the next query to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;

using iPosReportPivotGrid.Common;
using IPOS_Common;
using IPOS_Business;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;
using DevExpress.XtraGrid.Columns;
using AlsaRix.BaseDataSourceRule;

namespace iPosReportPivotGrid
{
    public partial class FrmZDYJReport : BaseForm
    {
        /// <summary>
        /// Column definitions for the report grid. CreateColumn1 fills this list once and hands it
        /// to CreateGridHelper, so the order of entries is the order of the columns. The FldName
        /// values are the column names that DataTb's result supplies or that dtZDQU writes.
        /// </summary>
        private List<PrintFld> fields = new List<PrintFld>();

        /// <summary>
        /// Busy flag. btnSel_Click sets it before the background query starts, and LogTableCallBack
        /// or BindData clears it, so a click while it is true only shows a message.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Spinner placed over the grid by DisplaySpinnerHelper.GetSpinner when a query starts. It
        /// is disposed when the query finishes, whether the query returned rows or null.
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// Condition text from the product selection dialog, inserted into "mx.sp_id in (...)".
        /// When it is empty, DataTb limits products through the user's brand join instead.
        /// </summary>
        private string sShangpin = string.Empty;
        /// <summary>
        /// Condition text from the terminal selection dialog, inserted into three "in (...)"
        /// filters. When it is empty, the user's access scope decides which terminals are included.
        /// </summary>
        private string sKehu = string.Empty;
        /// <summary>
        /// Holds the raw result of GetZDYJDataSource from the latest query. dtZDQU receives the
        /// same table object through a parameter of the same name.
        /// </summary>
        DataTable dtTb = new DataTable();
        private Thread reportThread;

        /// <summary>
        /// Matches the signature of DataTb, so DataTb can be started with BeginInvoke and finished
        /// with EndInvoke in LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        public FrmZDYJReport()
        {
            // Column setup must come after InitializeComponent, because CreateColumn1 clears and
            // rebuilds gridControl1 and gridView1. It also queries payment-method names, so
            // opening the form already reads from the database.
            InitializeComponent();
            CreateColumn1();
            // Both dates default to today, which gives a one-day range and a day count of 1 in
            // dtZDQU.
            this.DateBegin.EditValue = DateTime.Now.Date;
            this.DateEnd.EditValue = DateTime.Now.Date;

            // These lines set UserLookAndFeel.Default, which every DevExpress control in the
            // application shares when it uses the default look and feel, not just this form. The
            // skin name is read from the ReportThemeSet section of the ini file.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
        }

        /// <summary>
        /// Builds the fixed column list and adds up to five optional payment columns. It then
        /// clears the grid and replaces it with the one CreateGridHelper builds from the list.
        /// </summary>
        private void CreateColumn1()
        {
            // pm holds the row number that dtZDQU assigns. The column is created but hidden.
            fields.Add(new PrintFld {
                Caption = "排名",
                FldName = "pm",
                IsTotal = true,
                IsYJHZ = false,
                Visible = false,
                Width = 80,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "区域代码",
                FldName = "qydm",
                IsTotal = true,
                IsYJHZ = false,
                Width = 200,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "区域名称",
                FldName = "qymc",
                IsTotal = true,
                IsYJHZ = false,
                Width = 200,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld
            {
                Caption = "区域备注",
                FldName = "qybz",
                IsTotal = true,
                IsYJHZ = false,
                Width = 200,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "终端代码",
                FldName = "zddm",
                IsTotal = true,
                IsYJHZ = false,
                Width = 180,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "终端名称",
                FldName = "zdmc",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "终端性质",
                FldName = "zdxz",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            // From here on, IsYJHZ is true on the raw quantities, amounts and receipt count, and
            // false on the averages and ratios derived from them (pjzk, dj, kdj, ldl, xse, rx,
            // px).
            fields.Add(new PrintFld {
                Caption = "销售数量",
                FldName = "sl",
                IsTotal = true,
                IsYJHZ = true,
                Width = 160,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "吊牌金额",
                FldName = "ckj",
                IsTotal = true,
                IsYJHZ = true,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "平均折扣",
                FldName = "pjzk",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "平均单价",
                FldName = "dj",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "销售金额",
                FldName = "je",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "虚拟金额",
                FldName = "xnje",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld
            {
                Caption = "现金",
                FldName = "je_cash",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld
            {
                Caption = "POS金额",
                FldName = "je_bankcard",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            // lqje and the five optional columns after it are the only entries with IsTotal set to
            // false.
            fields.Add(new PrintFld {
                Caption = "礼券",
                FldName = "lqje",
                IsTotal = false,
                IsYJHZ = true,
                Width = 150,
                FldData = FldDataType.Title
            });
            // Each optional column is added only when dtJsFs returns at least one row for its
            // code, and its caption is the jsmc value of the first row. A column that is not added
            // is absent from the grid, but dtZDQU still writes zfbje, wxje, by1je, by2je and by3je
            // into every row.
            DataTable dtzfb = Bus_Rule_ReportQuerySource.dtJsFs("007");
            if (dtzfb != null && dtzfb.Rows.Count > 0)
            {
                fields.Add(new PrintFld
                {
                    Caption = Convert.ToString(dtzfb.Rows[0]["jsmc"]),
                    FldName = "zfbje",
                    IsTotal = false,
                    IsYJHZ = true,
                    Width = 150,
                    FldData = FldDataType.Title
                });
            }
            DataTable dtwx = Bus_Rule_ReportQuerySource.dtJsFs("008");
            if (dtwx != null && dtwx.Rows.Count > 0)
            {
                fields.Add(new PrintFld
                {
                    Caption = Convert.ToString(dtwx.Rows[0]["jsmc"]),
                    FldName = "wxje",
                    IsTotal = false,
                    IsYJHZ = true,
                    Width = 150,
                    FldData = FldDataType.Title
                });
            }
            DataTable dtby1 = Bus_Rule_ReportQuerySource.dtJsFs("009");
            if (dtby1 != null && dtby1.Rows.Count > 0)
            {
                fields.Add(new PrintFld
                {
                    Caption = Convert.ToString(dtby1.Rows[0]["jsmc"]),
                    FldName = "by1je",
                    IsTotal = false,
                    IsYJHZ = true,
                    Width = 150,
                    FldData = FldDataType.Title
                });
            }
            DataTable dtby2 = Bus_Rule_ReportQuerySource.dtJsFs("010");
            if (dtby2 != null && dtby2.Rows.Count > 0)
            {
                fields.Add(new PrintFld
                {
                    Caption = Convert.ToString(dtby2.Rows[0]["jsmc"]),
                    FldName = "by2je",
                    IsTotal = false,
                    IsYJHZ = true,
                    Width = 150,
                    FldData = FldDataType.Title
                });
            }
            DataTable dtby3 = Bus_Rule_ReportQuerySource.dtJsFs("011");
            if (dtby3 != null && dtby3.Rows.Count > 0)
            {
                fields.Add(new PrintFld
                {
                    Caption = Convert.ToString(dtby3.Rows[0]["jsmc"]),
                    FldName = "by3je",
                    IsTotal = false,
                    IsYJHZ = true,
                    Width = 150,
                    FldData = FldDataType.Title
                });
            }
            fields.Add(new PrintFld
            {
                Caption = "其他收款金额",
                FldName = "je_other",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "小票数",
                FldName = "xpsl",
                IsTotal = true,
                IsYJHZ = true,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "客单价",
                FldName = "kdj",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "连带率",
                FldName = "ldl",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "日均销售额",
                FldName = "xse",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld
            {
                Caption = "人效",
                FldName = "rx",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld {
                Caption = "坪效",
                FldName = "px",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            //清空列标题
            if (gridView1 != null)
                gridView1.Columns.Clear();
            //移除界面上的所有表格数据
            if (this.gridControl1 != null)
                gridControl1.Controls.Clear();

            //创建表格
            CreateGrid();

            //根据列标题,初始化表格
            var createGrid = new CreateGridHelper(gridControl1, fields, null);
            // The helper's return value replaces gridControl1, so later binding, the spinner and
            // the Excel export all use the control it returns.
            gridControl1 = createGrid.CreateGrid();
        }

        /// <summary>
        /// When a data source is bound, this drops it and the Tag and forces a full garbage
        /// collection that waits for finalizers. When nothing is bound, it does nothing.
        /// </summary>
        private void CreateGrid()
        {

            if (gridControl1.DataSource != null)
            {
                gridControl1.DataSource = null;
                gridControl1.Tag = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke and reads the date editors and chkLRJZD
        /// when it runs. It builds SQL condition fragments as strings, runs the main aggregation,
        /// and returns the table that dtZDQU enriches.
        /// </summary>
        private DataTable DataTb()
        {
            int iBeginTime = 0, iEndTime = 0;
            string sSp = string.Empty, sZdTj = string.Empty, sTiaojian = string.Empty, sJlTj = string.Empty, sYxRQ = string.Empty, sQbSp = string.Empty, sZzRq = string.Empty, sgxys = string.Empty, sgxys1 = string.Empty;
            bool checkLRJ = false;
            string whLhfixFit = string.Empty;

            // An empty begin date leaves iBeginTime at 0 and adds no lower bound. A set date
            // produces the same cutoff in four fragments, because each query uses a different
            // alias and date column (jl.rq, rq, m.yyrq, m.qrrq).
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {}
            else {
                iBeginTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                sTiaojian = " and jl.rq>=" + iBeginTime;
                sYxRQ = " and rq >=" + iBeginTime;
                sZzRq = " and m.yyrq>=" + iBeginTime;
                sQbSp = " and m.qrrq >=" + iBeginTime;
            }
            // An empty end date still gives iEndTime a value from the current time, but adds no
            // upper bound. iEndTime is therefore never 0, and whether the day count in dtZDQU
            // spans more than one day depends only on whether a begin date was set.
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
               iEndTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(System.DateTime.Now.ToString()));
            }
            else
            {
                iEndTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
                sTiaojian = sTiaojian + " and jl.rq<=" + iEndTime;
                sYxRQ = sYxRQ + " and rq <=" + iEndTime;
                sZzRq = sZzRq + " and m.yyrq<=" + iEndTime;
                sQbSp = sQbSp + " and m.qrrq <=" + iEndTime;
            }

            // Terminal scope is expressed three times, for the m, jl and kh aliases. An explicit
            // selection in the dialog takes priority over the user's own scope.
            if (!string.IsNullOrEmpty(sKehu))
            {
                sZdTj = " and m.zd_id in (" + sKehu + ")";
                sgxys = " and jl.zd_id in (" + sKehu + ")";
                sgxys1 = " and kh.Id in (" + sKehu + ")";
            }
            else 
            {
                // Users with glfw 1 and user_type 1 are limited by the scope conditions from
                // GetGLFWMI and GetGLFWMX. When GetGLJTMX is true, only the MX condition is used.
                // Otherwise the MI condition is placed before MX inside the same parentheses.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    // 根据登陆用户Id判断关联用户的关联范围
                    string _yhFwMI = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string _yhFwMX = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());

                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        sZdTj = " and m.zd_id in (select Id from com_base_kehu where ( " + _yhFwMX + "))";
                        sgxys = " and jl.zd_id in (select Id from com_base_kehu where ( " + _yhFwMX + "))";
                        sgxys1 = " and kh.Id in (select Id from com_base_kehu where ( " + _yhFwMX + "))";
                    }
                    else
                    {
                        sZdTj = " and m.zd_id in (select Id from com_base_kehu where (" + _yhFwMI + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                        sgxys = " and jl.zd_id in (select Id from com_base_kehu where (" + _yhFwMI + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                        sgxys1 = " and kh.Id in (select Id from com_base_kehu where (" + _yhFwMI + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // For all other users, org_id "1" adds no terminal filter at all. Any other
                    // org_id limits terminals to com_base_kehu rows whose pid equals that org id.
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {

                    }
                    else
                    {
                        sZdTj = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                        sgxys = " and jl.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                        sgxys1 = " and kh.Id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }
            // A product selection filters detail rows by sp_id. Without one, the join keeps only
            // products whose brand is linked to the user in admin_user_sppp, and the same join
            // text is later forwarded to dtZDQU.
            if (!string.IsNullOrEmpty(sShangpin))
            {
                sSp = " and mx.sp_id in (" + sShangpin + ")";
            }
            else 
            {
                whLhfixFit = " inner join com_base_shangpin sp on sp.Id=mx.sp_id " +
                    " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
            }

            // Only chkLRJZD goes into the main SQL query. chkSYZD is read later, in dtZDQU.
            checkLRJ = this.chkLRJZD.Checked;
            // sJlTj combines the jl date range with the jl terminal filter.
            sJlTj = sTiaojian + sgxys;
            BaseDataSourceRule baseDataSourceRule = new BaseDataSourceRule();
            try
            {
                // The result is stored in the dtTb field before enrichment. The call receives the
                // m date fragments, the m terminal filter, the brand join, the product filter, the
                // chkLRJZD flag and the jl filter.
                this.dtTb = Bus_Rule_ReportQuerySource.GetZDYJDataSource(sZzRq, sQbSp, sZdTj, whLhfixFit, sSp, checkLRJ, sJlTj);
            }
            finally
            {
                if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
            }
            // By argument order, whLhfixFit arrives in dtZDQU's sQbSp parameter and sgxys1 arrives
            // in skhZd. sQbSp is then forwarded to GetQtlsdXPS as its last argument.
            return dtZDQU(dtTb, iBeginTime, iEndTime, sYxRQ, whLhfixFit, sZzRq, sSp, sgxys1);
        }

        /// <summary>
        /// Computes the day count for the range and loads three lookup tables once. For each row it
        /// then queries the receipt count, the opening date and the franchise flag, and derives
        /// per-day, per-area, per-staff and per-receipt figures. The chkSYZD checkbox decides
        /// whether the terminal list or the query result supplies the rows.
        /// </summary>
        private DataTable dtZDQU(DataTable dtTb, int iBeginTime, int iEndTime, string sYxRQ, string sQbSp, string sZzRq, string sSp,string skhZd)
        {
            int iBF = 0;
            int byqr = 0;
            int isJmd = 0;
            if (iBeginTime > 0 && iEndTime > 0)
            {
                // Example: converted begin and end values 172800 apart give 172800 / 86400 + 1 = 3
                // days, and the same day gives 1. The integer division drops any partial day.
                iBF = (iEndTime - iBeginTime) / (24 * 60 * 60) + 1;
            }
            else {
                iBF = 1;
            }
            // iQjBF keeps the range's day count, and each row restores iBF from it, so one
            // terminal's opening-date adjustment does not carry over to the next row.
            int iQjBF = iBF;
            DataTable dtzdqKehu = null, dtBKZD = null, dtbjb = null,dtQtlsd=null,dtkhTy=null;
            DataRow[] drsJBZD = null;DataRow[] drskhty=null;
            BaseDataSourceRule baseDataSourceRule = new BaseDataSourceRule();
            try
            {
                // dtzdqKehu lists terminals with their area fields, limited by the kh filter.
                // dtkhTy and dtbjb are loaded without filters and searched by Id for each row.
                dtzdqKehu = Bus_Rule_ReportQuerySource.GetKeHuQuYu(skhZd);
            }
            finally
            {
                if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
            }
            baseDataSourceRule = new BaseDataSourceRule();
            try
            {
                dtkhTy = Bus_Rule_ReportQuerySource.GetZdKehuTy();
            }
            finally
            {
                if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
            }
            baseDataSourceRule = new BaseDataSourceRule();
            try
            {
                dtbjb = Bus_Rule_ReportQuerySource.GetZdKehu();
            }
            finally
            {
                if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
            }
            
            // ipaim numbers the rows from 1 in the order the loop visits them.
            int ipaim = 0;
            // With chkSYZD checked, the terminal list becomes the result. Terminals with no row in
            // dtTb appear with whatever values GetKeHuQuYu gave their sales columns. Without it,
            // only terminals returned by the main query appear.
            if (chkSYZD.Checked)
            {
                //GetKeHuQuYu 不返回以下金额列
                foreach (string col in new[] { "xnje", "lqje", "zfbje", "wxje", "by1je", "by2je", "by3je" })
                    dtzdqKehu.Columns.Add(col, typeof(decimal));
                foreach (DataRow dr in dtzdqKehu.Rows)
                {
                    iBF = iQjBF;
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        dtBKZD = Bus_Rule_ReportQuerySource.GetZdKehu(dr["zd_id"].ToString(), sYxRQ);
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        dtQtlsd = Bus_Rule_ReportQuerySource.GetQtlsdXPS(dr["zd_id"].ToString(), sZzRq, sSp, sQbSp);
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    // xpsl is read from the first row of GetQtlsdXPS, so that query must return at
                    // least one row. Both arms of the conditional yield the same integer.
                    dr["xpsl"] = Convert.ToInt32(dtQtlsd.Rows[0]["xpsl"]).Equals(0) ? 0 : Convert.ToInt32(dtQtlsd.Rows[0]["xpsl"]);

                    // dpmj and ygrs are copied from the matching dtbjb row, and empty text becomes
                    // 0. With no match, the row keeps its existing values.
                    drsJBZD = dtbjb.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zd_id"])));
                    if (drsJBZD != null && drsJBZD.Count() > 0)
                    {
                        dr["dpmj"] = Convert.ToString(drsJBZD[0]["dpmj"]).Equals("") ? 0 : Convert.ToDecimal(drsJBZD[0]["dpmj"]);
                        dr["ygrs"] = Convert.ToString(drsJBZD[0]["ygrs"]).Equals("") ? 0 : Convert.ToDecimal(drsJBZD[0]["ygrs"]);
                    }
                    //根据终端Id重新开始日期计算“开业：N日”、“平效”、“人效”

                    drskhty = dtkhTy.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zd_id"])));
                    // Only terminals present in dtkhTy get the opening-date check, using the value
                    // GetZdJbb returns.
                    if (drskhty != null && drskhty.Count() > 0)
                    {
                        baseDataSourceRule = new BaseDataSourceRule();
                        try
                        {
                            byqr = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZdJbb(Convert.ToInt32(dr["zd_id"])));
                        }
                        finally
                        {
                            if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                        }
                        // When the range spans more than one day and byqr exceeds 1000000, the
                        // divisor becomes the number of days from iBeginTime to byqr. For example,
                        // byqr 86400 after iBeginTime gives 86400 / 86400 + 1 = 2. An empty begin
                        // date makes iBF 1, so this step is skipped.
                        if (iBF > 1 && byqr > 1000000)
                        {
                            iBF = (byqr - iBeginTime) / (24 * 60 * 60) + 1;
                        }
                    }
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        isJmd = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZdJbbJmd(Convert.ToInt32(dr["zd_id"])));
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    // A GetZdJbbJmd result of 1 sets zdxz to one fixed text, and any other value
                    // sets the other.
                    if (isJmd == 1)
                    {
                        dr["zdxz"] = "加盟";
                    }
                    else
                    {
                        dr["zdxz"] = "直营";
                    }
                 
                    // Figures are copied from the first dtTb row with the same zd_id. In this
                    // branch px and rx are not rounded, and je_cash is rounded to whole units.
                    DataRow[] drHeJe = dtTb.Select(string.Format("zd_id = {0}", Convert.ToInt32(dr["zd_id"])));
                    if (drHeJe != null && drHeJe.Count() > 0)
                    {
                        dr["sl"] = drHeJe[0]["sl"];
                        dr["je"] = Math.Round(Convert.ToDecimal(drHeJe[0]["je"]), 2);
                        dr["xnje"] = drHeJe[0]["xnje"];
                        dr["ckj"] = drHeJe[0]["ckj"];
                        // Example: je 3000, dpmj 50, ygrs 2 and iBF 3 give px 20, rx 500 and xse
                        // 1000. Each divisor is checked after Convert.ToInt32, which rounds, so a
                        // dpmj of 0.4 counts as 0 and gives px 0.
                        dr["px"] = Convert.ToInt32(dr["dpmj"]).Equals(0) ? 0 : Convert.ToDecimal(drHeJe[0]["je"]) / Convert.ToDecimal(dr["dpmj"]) / iBF;
                        dr["rx"] = Convert.ToInt32(dr["ygrs"]).Equals(0) ? 0 : Convert.ToDecimal(drHeJe[0]["je"]) / Convert.ToDecimal(dr["ygrs"]) / iBF;
                        dr["xse"] = Math.Round(Convert.ToDecimal(drHeJe[0]["je"]) / (decimal)iBF, 2);
                        // Example: sl 25, je 3000 and xpsl 10 give ldl 2.5 and kdj 300. With ckj
                        // 5000, pjzk is 0.6, and dj = 3000 / 25 = 120.
                        dr["ldl"] = Convert.ToInt32(dr["xpsl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["sl"]) / Convert.ToInt32(dr["xpsl"]), 2);
                        dr["kdj"] = Convert.ToInt32(dr["xpsl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je"]) / Convert.ToInt32(dr["xpsl"]), 2);
                        // Here ckj is converted to Int32 before it divides, so a fractional amount
                        // is rounded to whole units first.
                        dr["pjzk"] = Convert.ToDecimal(drHeJe[0]["ckj"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je"]) / Convert.ToInt32(drHeJe[0]["ckj"]), 2);
                        dr["dj"] = Convert.ToInt32(drHeJe[0]["sl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je"]) / Convert.ToInt32(drHeJe[0]["sl"]), 2);

                        // Convert.ToString turns null and DBNull into "", so a missing payment
                        // amount is stored as 0.
                        dr["je_cash"] = Convert.ToString(drHeJe[0]["je_cash"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je_cash"]), 0);
                        dr["je_bankcard"] = Convert.ToString(drHeJe[0]["je_bankcard"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je_bankcard"]), 2);
                        dr["je_other"] = Convert.ToString(drHeJe[0]["je_other"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["je_other"]), 2);
                        dr["lqje"] = Convert.ToString(drHeJe[0]["lqje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["lqje"]), 2);
                        dr["zfbje"] = Convert.ToString(drHeJe[0]["zfbje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["zfbje"]), 2);
                        dr["wxje"] = Convert.ToString(drHeJe[0]["wxje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["wxje"]), 2);
                        dr["by1je"] = Convert.ToString(drHeJe[0]["by1je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["by1je"]), 2);
                        dr["by2je"] = Convert.ToString(drHeJe[0]["by2je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["by2je"]), 2);
                        dr["by3je"] = Convert.ToString(drHeJe[0]["by3je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(drHeJe[0]["by3je"]), 2);
                    }
                    dr["pm"] = ipaim + 1; ipaim = ipaim + 1;
                }
                // Only DefaultView is sorted, by sl descending. The Rows order and the pm numbers
                // stay in loop order, while a grid bound to the table shows the sorted view.
                dtzdqKehu.DefaultView.Sort = " sl desc";
                // This assigns the parameter, not the field, so the dtTb field still holds the
                // unenriched query result.
                dtTb = dtzdqKehu;
                return dtTb;
            }
            else 
            {
                // The query rows are enriched in place. The parameter and the field refer to the
                // same table, so the changes are visible through both.
                foreach (DataRow dr in dtTb.Rows)
                {
                    iBF = iQjBF;
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        dtBKZD = Bus_Rule_ReportQuerySource.GetZdKehu(dr["zd_id"].ToString(), sYxRQ);
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        dtQtlsd = Bus_Rule_ReportQuerySource.GetQtlsdXPS(dr["zd_id"].ToString(), sZzRq, sSp, sQbSp);
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    dr["xpsl"] = Convert.ToInt32(dtQtlsd.Rows[0]["xpsl"]).Equals(0) ? 0 : Convert.ToInt32(dtQtlsd.Rows[0]["xpsl"]);

                    drsJBZD = dtbjb.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zd_id"])));
                    if (drsJBZD != null && drsJBZD.Count() > 0)
                    {
                        dr["dpmj"] = Convert.ToString(drsJBZD[0]["dpmj"]).Equals("") ? 0 : Convert.ToDecimal(drsJBZD[0]["dpmj"]);
                        dr["ygrs"] = Convert.ToString(drsJBZD[0]["ygrs"]).Equals("") ? 0 : Convert.ToDecimal(drsJBZD[0]["ygrs"]);
                    }
                     
                    drskhty = dtkhTy.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zd_id"])));
                    if (drskhty != null && drskhty.Count() > 0)
                    {
                        baseDataSourceRule = new BaseDataSourceRule();
                        try
                        {
                            byqr = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZdJbb(Convert.ToInt32(dr["zd_id"])));
                        }
                        finally
                        {
                            if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                        }
                        if (iBF > 1 && byqr > 1000000)
                        {
                            iBF = (byqr - iBeginTime) / (24 * 60 * 60) + 1;
                        }
                    }
                    // The ratios are computed from the unrounded je, which is rounded to two
                    // places only afterwards. In this branch px and rx are also rounded to two
                    // places.
                    dr["px"] = Convert.ToInt32(dr["dpmj"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["je"]) / Convert.ToDecimal(dr["dpmj"]) / iBF, 2);
                    dr["rx"] = Convert.ToInt32(dr["ygrs"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["je"]) / Convert.ToDecimal(dr["ygrs"]) / iBF, 2);
                    dr["xse"] = Math.Round(Convert.ToDecimal(dr["je"]) / (decimal)iBF, 2);
                    dr["ldl"] = Convert.ToInt32(dr["xpsl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["sl"]) / Convert.ToInt32(dr["xpsl"]), 2);
                    dr["kdj"] = Convert.ToInt32(dr["xpsl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["je"]) / Convert.ToInt32(dr["xpsl"]), 2);
                    // In this branch ckj is converted to Int64 before it divides.
                    dr["pjzk"] = Convert.ToDecimal(dr["ckj"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["je"]) / Convert.ToInt64(dr["ckj"]), 2);
                    dr["dj"] = Convert.ToInt32(dr["sl"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(dr["je"]) / Convert.ToInt32(dr["sl"]), 2);

                    
                    dr["je"] = Math.Round(Convert.ToDecimal(dr["je"]), 2);
                    baseDataSourceRule = new BaseDataSourceRule();
                    try
                    {
                        isJmd = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZdJbbJmd(Convert.ToInt32(dr["zd_id"])));
                    }
                    finally
                    {
                        if (baseDataSourceRule != null) ((IDisposable)baseDataSourceRule).Dispose();
                    }
                    if (isJmd == 1)
                    {
                        dr["zdxz"] = "加盟";
                    }
                    else
                    {
                        dr["zdxz"] = "直营";
                    }
                    // Area and terminal code and name come from dtzdqKehu by zd_id. A terminal
                    // that is not in that list keeps the values the query returned. qybz is
                    // converted to string, so DBNull becomes empty text.
                    DataRow[] drJb = dtzdqKehu.Select(string.Format("zd_id = {0}", Convert.ToInt32(dr["zd_id"])));

                    if (drJb != null && drJb.Count() > 0)
                    {
                        dr["qydm"] = drJb[0]["qydm"];
                        dr["qymc"] = drJb[0]["qymc"];
                        dr["qybz"] = Convert.ToString(drJb[0]["qybz"]);
                        dr["zddm"] = drJb[0]["zddm"];
                        dr["zdmc"] = drJb[0]["zdmc"];
                    }

                    // In this branch je_cash is rounded to two places, and empty values become 0
                    // as in the other branch.
                    dr["je_cash"] = Convert.ToString(dr["je_cash"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["je_cash"]), 2);
                    dr["je_bankcard"] = Convert.ToString(dr["je_bankcard"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["je_bankcard"]), 2);
                    dr["je_other"] = Convert.ToString(dr["je_other"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["je_other"]), 2);
                    dr["lqje"] = Convert.ToString(dr["lqje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["lqje"]), 2);
                    dr["zfbje"] = Convert.ToString(dr["zfbje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["zfbje"]), 2);
                    dr["wxje"] = Convert.ToString(dr["wxje"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["wxje"]), 2);
                    dr["by1je"] = Convert.ToString(dr["by1je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["by1je"]), 2);
                    dr["by2je"] = Convert.ToString(dr["by2je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["by2je"]), 2);
                    dr["by3je"] = Convert.ToString(dr["by3je"]).Equals("") ? 0 : Math.Round(Convert.ToDecimal(dr["by3je"]), 2);
                    dr["pm"] = ipaim + 1; ipaim = ipaim + 1;
                }
                return dtTb;
            }
        }

        /// <summary>
        /// Runs on the worker thread when DataTb ends. EndInvoke returns the table, or rethrows an
        /// exception raised inside DataTb. A null result clears the busy state without touching the
        /// grid. Otherwise BindData is marshalled to the UI thread with Invoke.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            var result = (AsyncResult)tag;
            var caller = (GetDataDelegate)result.AsyncDelegate;
            var dataTable = caller.EndInvoke(tag);
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }
            if (gridControl1.InvokeRequired)
            {
                gridControl1.Invoke((MethodInvoker)(() =>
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
        /// Runs on the UI thread. It replaces the grid's data source with the new table, then
        /// clears the busy flag and disposes the spinner so another query can be started.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            gridControl1.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        private void StopThread()
        {
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }

        #region 事件
        //查询
        private void btnSel_Click(object sender, EventArgs e)
        {
            // Rejects a second click while a query is running, so only one background query runs
            // at a time.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return; ;
            }
            state = true;
            // The spinner is shown before the work starts, and the callback disposes it.
            _label = DisplaySpinnerHelper.GetSpinner(gridControl1);

            GetDataDelegate tagDataMethod = new GetDataDelegate(DataTb);
            // BeginInvoke runs DataTb on a thread-pool thread and calls LogTableCallBack when it
            // ends, so this handler returns at once.
            tagDataMethod.BeginInvoke(LogTableCallBack, null);

            // ClearMemory runs right after the query starts, not after it finishes.
            Bus_Rule_UsersRule.ClearMemory();
        }

        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens a modal terminal selection dialog. Only a non-empty ViewCode updates the
            // button text, the read-only box and sKehu, so cancelling keeps the previous selection
            // for the next query.
            FrmKHMoreSelect fms = new FrmKHMoreSelect();
            fms.ShowDialog();
            if (fms.ViewCode != null && fms.ViewCode.Length > 0)
            {
                this.btnYCZD.Text = fms.ViewCode;
                this.TxtYCZD.Text = fms.ViewStr;
                sKehu = fms.ConditionWord;
            }
        }
        //选择商品
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same flow for products. ConditionWord becomes sShangpin, which DataTb places inside
            // the sp_id "in (...)" filter.
            FrmSYMoreSelect ftm = new FrmSYMoreSelect();
            ftm.ShowDialog();
            if (ftm.ViewCode != null && ftm.ViewCode.Length > 0)
            {
                this.btnShp.Text = ftm.ViewCode;
                this.TxtShp.Text = ftm.ViewStr;
                sShangpin = ftm.ConditionWord;
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently holds under a fixed title.
            ExcelTjHelper.GridControlExcel("终端业绩查询", gridControl1, gridView1);
        }

        private void chkSYZD_CheckedChanged(object sender, EventArgs e)
        {
            // Checking either box disables the other, so through these two handlers only one of
            // them can be newly checked at a time.
            if (chkSYZD.Checked)
            {
                chkLRJZD.Enabled = false;
            }
            else
            {
                chkLRJZD.Enabled = true;
            }

        }

        private void chkLRJZD_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLRJZD.Checked)
            {
                chkSYZD.Enabled = false;
            }
            else
            {
                chkSYZD.Enabled = true;
            }
        }

       
        /// <summary>
        /// Only warns: the dates stay as entered, and a query can still run with them. If either
        /// box is empty, its value stays null and the lifted &gt; comparison is false, so no
        /// warning appears.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dtBeginDate = null;
            DateTime? dtEndDate = null;

            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dtBeginDate = Convert.ToDateTime(DateBegin.EditValue);
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dtEndDate = Convert.ToDateTime(DateEnd.EditValue);

            if (dtBeginDate > dtEndDate)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// Repeats the same check when the end date changes, so the warning appears whichever date
        /// is edited.
        /// </summary>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dtBeginDate = null;
            DateTime? dtEndDate = null;

            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dtBeginDate = Convert.ToDateTime(DateBegin.EditValue);
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dtEndDate = Convert.ToDateTime(DateEnd.EditValue);

            if (dtBeginDate > dtEndDate)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        #endregion
    }
}
