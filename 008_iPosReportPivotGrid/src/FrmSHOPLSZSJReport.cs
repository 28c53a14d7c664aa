/*
 * Builds a store ledger report in a DevExpress grid, with the column layout and SQL filter
 * fragments both driven by the same filter controls. The constructor and each query click rebuild
 * the column list with CreateColumn. A query click then runs DataTb on a thread pool thread
 * through a delegate's BeginInvoke, while a spinner is shown and the state flag blocks a second
 * query. DataTb turns the dates, status, picker selections and user permissions into SQL
 * fragments, fetches rows through Bus_Rule_ReportQuerySource, and hands them to BateTb, which adds
 * an opening row and numbers the rows. LogTableCallBack then binds the result on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Data;
using iPosReportPivotGrid.Common;
using IPOS_Common;
using IPOS_Business;
using AlsaRix.BaseDataSourceRule;

namespace iPosReportPivotGrid
{
    public partial class FrmSHOPLSZSJReport : BaseForm
    {
        private Thread reportThread;

        /// <summary>
        /// Column definitions for the grid. CreateColumn clears and refills this list on every
        /// query and passes it to CreateGridHelper.
        /// </summary>
        private List<PrintFld> fields = new List<PrintFld>();
        /// <summary>
        /// Result table of BateTb. It is cloned from the query result's schema, so it has the same
        /// columns but starts with no rows.
        /// </summary>
        private DataTable dtNewTb = null;
        /// <summary>
        /// True while a query is running. btnSel_Click sets it, and BindData or a null result in
        /// LogTableCallBack clears it; while it is true, further query clicks only show a message.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Spinner label returned by DisplaySpinnerHelper.GetSpinner for the running query,
        /// disposed when the query finishes.
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// ConditionWord from the product picker, spliced into an "in (...)" list by DataTb. While
        /// it is empty, DataTb adds no product id filter.
        /// </summary>
        private string sShangpin = string.Empty;
        /// <summary>
        /// ConditionWord from the shop picker. While it is empty, DataTb builds the shop filter
        /// from the user's permissions instead.
        /// </summary>
        private string sKehu = string.Empty;

        /// <summary>
        /// Signature of DataTb, so it can be started with BeginInvoke and its result or exception
        /// collected with EndInvoke.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        /// <summary>
        /// Columns are built before the dates are set. The last three lines change the global
        /// DevExpress default look and feel to the skin named under the ReportThemeSet section of
        /// the ini file.
        /// </summary>
        public FrmSHOPLSZSJReport()
        {
            InitializeComponent();
            CreateColumn();
            GetRq();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
        }

        /// <summary>
        /// Sets both ends of the range to today's date with the time stripped, so the default query
        /// covers a single day.
        /// </summary>
        public void GetRq()
        {
            DateBegin.EditValue = DateTime.Now.Date;
            DateEnd.EditValue = DateTime.Now.Date;
        }
        /// <summary>
        /// 建立GridColumn
        /// </summary>
        private void CreateColumn()
        {
            // The combo items are 未确认, 已确认 and 所有, at indexes 0, 1 and 2. Only index 1 together
            // with chkQrrq changes the layout below.
            int rqzt = cmbRkZt.SelectedIndex;
            //建立GridColumn
            fields.Clear(); 
            fields.Add(new PrintFld { Caption = "序号", FldName = "xh", IsTotal = true, IsYJHZ = false, Visible = false,Width=80, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "日期", FldName = "rq1", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "单据编号", FldName = "djbh", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "终端代码", FldName = "khdm", IsTotal = true, IsYJHZ = false, Width = 180, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "khmc", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            // Only the caption changes here; the field name stays ywrq, so the same data column is
            // labelled 确认日期 or 业务日期.
            if (chkQrrq.Checked && rqzt == 1)
            {
                fields.Add(new PrintFld { Caption = "确认日期", FldName = "ywrq", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title });
            }
            else
            {
                fields.Add(new PrintFld { Caption = "业务日期", FldName = "ywrq", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title });
            }
            fields.Add(new PrintFld { Caption = "单据名称", FldName = "djmc", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "备注", FldName = "bz", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title }); 
            // The color and size columns are always added, but they are visible only when their
            // checkbox is ticked. BateTb fills them under the same condition.
            fields.Add(new PrintFld { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "尺码代码", FldName = "gg2dm", IsTotal = true, IsYJHZ = false, Visible = chkSize.Checked, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "尺码名称", FldName = "gg2mc", IsTotal = true, IsYJHZ = false, Visible = chkSize.Checked, Width = 166, FldData = FldDataType.Title }); 
            // The six quantity and amount columns are the only ones with IsYJHZ true; the three
            // amount columns use the Money data type.
            fields.Add(new PrintFld { Caption = "入库数量", FldName = "rksl", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "入库金额", FldName = "rkje", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Money }); 
            fields.Add(new PrintFld { Caption = "出库数量", FldName = "cksl", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "出库金额", FldName = "ckje", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Money }); 
            fields.Add(new PrintFld { Caption = "库存数量", FldName = "kcsl", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "库存金额", FldName = "kcje", IsTotal = true, IsYJHZ = true, Width = 166, FldData = FldDataType.Money });

            // Old columns and child controls are removed so that the helper below builds the grid
            // from an empty state.
            if (gridView1 != null)
            {
                gridView1.Columns.Clear();
            }
            if (gridControl1 != null)
            {
                gridControl1.Controls.Clear();
            }
            //清除GridControl
            CreateGrid();

            // CreateGridHelper builds the view from fields, and the control it returns replaces
            // the gridControl1 reference that later binding and export use.
            CreateGridHelper chGrid = new CreateGridHelper(gridControl1, fields, null);
            gridControl1 = chGrid.CreateGrid();
        }
        /// <summary>
        /// 清空Grid
        /// </summary>
        private void CreateGrid()
        {
            //解除原有绑定
            if (gridControl1.DataSource != null)
            {
                // Unbinds the previous table and its tag, then forces a full garbage collection
                // and waits for finalizers before new data is bound.
                gridControl1.DataSource = null;
                gridControl1.Tag = null;
                GC.Collect();
                GC.WaitForPendingFinalizers(); //等待垃圾回收完成
            }
        }
        /// <summary>
        /// 取 DataTable 数据
        /// </summary>
        private DataTable DataTb()
        {
            #region 条件

            // Each string below is a SQL fragment passed to GetShoplszSjDataSoure. An empty string
            // adds no condition.
            string strWhere = string.Empty;
            string strYcWhere = string.Empty;
            string strsqlqc = string.Empty;
            string gquery = string.Empty;
            string strwhere2 = string.Empty;
            string spwhere = string.Empty;
            string ppwhere = string.Empty;
            int rqzt = cmbRkZt.SelectedIndex;
            string strBegin = string.Empty;
            string strEnd = string.Empty;
            string strEnd1 = string.Empty;
            int BeginTime = 0;
            int EndTime = 0;
            string strColor = string.Empty;
            string strSize = string.Empty;
            string strSqlColor = string.Empty;
            string strSqlSize = string.Empty;
            string strGroupColor = string.Empty;
            string strGroupSize = string.Empty;
            //开始时间

            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                // If the start date is empty, the end date is used as the start. If both are
                // empty, BeginTime is 0.
                if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
                {
                    BeginTime = 0;
                }
                else
                {
                    BeginTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
                }
            }
            else
            {
                BeginTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            }

            //结束时间
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
               
                EndTime = 0;
            }
            else
            {
                // Extends the end to the last second of the end day: if the end date converts to
                // X, EndTime is X + 86399. An empty end date gives 0.
                EndTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue))+86400-1;
            }
            //日期状态
            if (rqzt == 0)
            {
                strBegin = "rq";
                strEnd = " AND m.rq <" + EndTime;
                strEnd1 = " AND  m.rq <" + EndTime;
                strwhere2 = " AND m.rq <" + EndTime;
            }
            else if (chkQrrq.Checked && rqzt == 1)
            {
                strBegin = "qrrq";
                strEnd = " AND m.qrrq <" + EndTime;
                strEnd1 = " AND m.yyrq <" + EndTime;
                strwhere2 = " AND m.rq <" + EndTime;
            }
            else
            {
                strBegin = "rq";
                strEnd = " AND m.rq <" + EndTime;
                strEnd1 = " AND ifnull(m.yyrq,m.rq) <" + EndTime;
                strwhere2 = " AND m.rq <" + EndTime;
            }
            
            #region 条件组合

            //终端查看权限
            if (!string.IsNullOrEmpty(sKehu))
            {
                // An explicit shop selection replaces all permission-based shop filtering.
                strYcWhere = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                // With glfw 1 and user_type 1, the allowed shops come from Bus_Rule_UsersRule:
                // accounts for which GetGLJTMX is true use only the GetGLFWMX condition, and other
                // accounts prefix it with the GetGLFWMI text. Otherwise, org_id "1" adds no shop
                // filter, and any other org_id limits shops to those whose pid is that org id.
                if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
                {
                    string glfwmi = Bus_Rule_UsersRule.GetGLFWMI(BaseForm.UserInfo["user_code"].ToString());
                    string Glfwmx = Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString());
                    //查询是否为关联体账号
                    bool IsGLJT = Bus_Rule_UsersRule.GetGLJTMX(BaseForm.UserInfo["user_code"].ToString());
                    if (IsGLJT)
                    {
                        //关联体账号 忽略组织范围查询数据
                        strYcWhere = " and m.zd_id in (select Id from com_base_kehu where ( " + Glfwmx + "))";
                    }
                    else
                    {
                        strYcWhere = " and m.zd_id in (select Id from com_base_kehu where (" + glfwmi + " " + Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString()) + "))";
                    }

                }
                else
                {
                    //超级管理员组织id为1
                    if (BaseForm.UserInfo["org_id"].ToString().Equals("1"))
                    {
                    }
                    else
                    {
                        //当前账户的组织机构id
                        strYcWhere = " and m.zd_id in (select Id from com_base_kehu where pid =" + BaseForm.UserInfo["org_id"].ToString() + ")";
                    }
                }
            }


            //商品查看权限
            if (!string.IsNullOrEmpty(sShangpin))
            {
                // An explicit product selection limits detail rows to the chosen sp_id values.
                spwhere = " and mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                //是否启用商品隔离
                if (Convert.ToInt16(BaseForm.UserInfo["user_ppgl"]) == 1)
                {
                    ppwhere = " inner join com_base_shangpin sp on sp.Id=sp_id " +
                        " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id " +
                        " and  admin_user_sppp.pid=" + BaseForm.UserInfo["user_id"].ToString();
                }
            }

            // Index 1 keeps rows with qr = 1, index 0 keeps rows with qr != 1, and index 2 adds no
            // status condition.
            if (rqzt.Equals(1))
            {
                strWhere += " AND m.qr = 1";
            }
            else if (rqzt.Equals(0))
            {
                strWhere += " AND m.qr != 1";
            }

            //单据编号
            if (string.IsNullOrEmpty(TxtDjbh.Text))
            {
               
                // " and 1=1" is a no-op condition, so an empty document number leaves the filter
                // unchanged.
                strYcWhere += " and 1=1";
            }
            else
            {
                // Backslashes and single quotes are doubled before the text goes into LIKE. For
                // example, A'1 becomes '%A''1%'.
                strYcWhere = strYcWhere+ " AND m.djbh LIKE '%" + TxtDjbh.Text.Replace("\\", "\\\\").Replace("'", "''") + "%'";
            }

            // gquery includes the qr status condition, while strsqlqc carries only the shop,
            // document number and product filters.
            gquery = strYcWhere + strWhere + spwhere;
            strsqlqc = strYcWhere + spwhere;
            //颜色
            if (chkColor.Checked)
            {
                // Ticking color adds the color code and name to the select list and group-by and
                // joins com_base_guige1 on T.gg1_id. BateTb reads gg1dm and gg1mc only when this
                // is ticked.
                strColor =",gg1.ggdm gg1dm,gg1.ggmc gg1mc";
                strGroupColor = ",gg1.ggdm,gg1.ggmc";
                strSqlColor = " inner join com_base_guige1 gg1 on gg1.Id=T.gg1_id";
            }
            //尺码
            if (chkSize.Checked)
            {
                // The size fragments mirror the color ones, using com_base_guige2 and T.gg2_id.
                strSize=",gg2.ggdm gg2dm,gg2.ggmc gg2mc";
                strGroupSize = ",gg2.ggdm,gg2.ggmc";
                strSqlSize = " inner join com_base_guige2 gg2 on gg2.Id=T.gg2_id";
            }
            #endregion
            #endregion

            DataTable RetTable = new DataTable();
            BaseDataSourceRule baseDataSource = new BaseDataSourceRule();
            try
            {
               
                // The arguments are positional, so their order must match GetShoplszSjDataSoure.
                // An exception here propagates to EndInvoke in LogTableCallBack.
                RetTable = Bus_Rule_ReportQuerySource.GetShoplszSjDataSoure(BeginTime, gquery
                    ,strsqlqc,strBegin,strEnd,strEnd1,strwhere2, strColor, strSqlColor, strSize, strSqlSize, strGroupColor, strGroupSize);
            }
            finally
            {
                if(baseDataSource !=null)
                baseDataSource.Dispose();
            }           
            
            // BeginTime is passed on so that BateTb can separate rows before the range from rows
            // inside it.
            return BateTb(RetTable, BeginTime);
        }

        /// <summary>
        /// 数据重整
        /// </summary>
        /// <param name="dtTb"></param>
        /// <param name="iBeginTime"></param>
        /// <returns></returns>
        public DataTable BateTb(DataTable dtTb, int iBeginTime)
        {
            // Clone copies only the columns, so dtNewTb is rebuilt from scratch on each call.
            dtNewTb = dtTb.Clone();
            DataRow row = null;
            DataRow xyz = null;
            // The dictionary acts as a once-only flag: the opening row is added on the first loop
            // pass. If the result is empty, the loop never runs and the returned table has no
            // rows.
            IDictionary<string, string> qcData = new Dictionary<string, string>();
            foreach (DataRow rows in dtTb.Rows)
            {
                //期前数据处理

                if (!(qcData.Keys.Contains("期初")))
                {
                    qcData.Add("期初", "期初");
                    // 生成行数据
                    row = dtNewTb.NewRow();
                    row.BeginEdit();
                    // The opening row is dated one day before the start, at iBeginTime minus
                    // 86400.
                    row["rq1"] = ComputerParameter.ConvertIntDateTime(iBeginTime - 86400).ToShortDateString();
                    row["ywrq"] = ComputerParameter.ConvertIntDateTime(iBeginTime - 86400).ToShortDateString();
                    row["xh"] = 0;
                    row["id"] = 0;
                    row["sp_id"] = 0;
                    row["fx"] = 0;
                    // zd_id and djlx come from whichever row happens to be first.
                    row["zd_id"] = rows["zd_id"];
                    row["djlx"] = rows["djlx"];
                    row["djmc"] = "期初";

                    // The opening totals scan every row with qrrq before iBeginTime: fx 1 rows
                    // feed the in columns, fx -1 rows feed the out columns, and all of them feed
                    // the stock columns. For example, an fx 1 row with sl 10 and je 100 plus an fx
                    // -1 row with sl -4 and je -40 give rksl 10, cksl 4, kcsl 6 and kcje 60.
                    decimal sl = (decimal)dtTb.AsEnumerable().Where(row1 => (Convert.ToInt64(row1["fx"])).Equals(1) && Convert.ToInt64(row1["qrrq"]) < iBeginTime).Sum(row1 => Convert.ToInt64(row1["sl"]));
                    decimal je = dtTb.AsEnumerable().Where(row1 => ((Convert.ToInt64(row1["fx"]))).Equals(1) && Convert.ToInt64(row1["qrrq"]) < iBeginTime).Sum(row1 => Convert.ToDecimal(row1["je"]));

                    row["rksl"] = Convert.ToInt32(sl);
                    row["rkje"] = Convert.ToDecimal(je);

                    decimal ck = dtTb.AsEnumerable().Where(row1 => Convert.ToInt64(row1["fx"]).Equals(-1) && Convert.ToInt64(row1["qrrq"]) < iBeginTime).Sum(row1 => Convert.ToInt64(row1["sl"]));

                    decimal je2 = dtTb.AsEnumerable().Where(row1 => Convert.ToInt64(row1["fx"]).Equals(-1) && Convert.ToInt64(row1["qrrq"]) < iBeginTime).Sum(row1 => Convert.ToDecimal(row1["je"]));

                    row["cksl"] = Math.Abs(Convert.ToInt32(ck));
                    row["ckje"] = Math.Abs(Convert.ToDecimal(je2));

                    decimal kc = dtTb.AsEnumerable().Where(row1 => (Convert.ToInt64(row1["qrrq"]) < iBeginTime)).Sum(row1 => Convert.ToInt64(row1["sl"]));

                    decimal je3 = dtTb.AsEnumerable().Where(row1 => (Convert.ToInt64(row1["qrrq"]) < iBeginTime)).Sum(row1 => Convert.ToDecimal(row1["je"]));
                    row["kcsl"] = Math.Abs(Convert.ToInt32(kc));
                    row["kcje"] = Math.Abs(Convert.ToDecimal(je3));
                    row.EndEdit();

                    dtNewTb.Rows.Add(row);
                }


                //范围内数据
                if (Convert.ToInt32(rows["qrrq"]) < iBeginTime)
                {
                    continue;
                }
                else
                {
                    // Inside the else branch this test always holds, so every remaining row gets
                    // one output row.
                    if (Convert.ToInt32(rows["qrrq"]) >= iBeginTime)
                    {
                        xyz = dtNewTb.NewRow();
                        xyz.BeginEdit();
                        xyz["rq1"] = rows["rq1"];
                        xyz["ywrq"] = rows["ywrq"];
                        // id, xh, sp_id and fx are set to 0 here; xh is renumbered after the loop.
                        xyz["id"] = 0;
                        xyz["xh"] = 0;
                        xyz["sp_id"] = 0;
                        xyz["fx"] = 0;
                        xyz["zd_id"] = rows["zd_id"];
                        xyz["djlx"] = rows["djlx"];

                        xyz["djmc"] =  rows["djmc"] ;

                        xyz["bz"] =  rows["bz"];
                        xyz["djbh"] = rows["djbh"];
                        xyz["khdm"] = rows["khdm"];
                        xyz["khmc"] = rows["khmc"];
                        xyz["spdm"] = rows["spdm"];
                        xyz["spmc"] = rows["spmc"];
                        // The color and size fields are copied only when their checkbox is ticked,
                        // matching the columns DataTb adds to the query.
                        if (chkColor.Checked)
                        {
                            xyz["gg1dm"] = rows["gg1dm"];
                            xyz["gg1mc"] = rows["gg1mc"];
                        }
                        if (chkSize.Checked)
                        {
                            xyz["gg2dm"] = rows["gg2dm"];
                            xyz["gg2mc"] = rows["gg2mc"];
                        }


                        // An fx 1 row goes to the in columns, an fx -1 row goes to the out columns
                        // as absolute values, and a row with any other fx gets zeros in both.
                        if ((Convert.ToInt32((rows["fx"]))).Equals(1))
                        {
                            xyz["rksl"] = rows["sl"];
                            xyz["rkje"] = rows["je"];
                        }
                        else
                        {
                            xyz["rksl"] = 0;
                            xyz["rkje"] = 0.0;
                        }
                        if (Convert.ToInt32(rows["fx"]).Equals(-1))
                        {
                            xyz["cksl"] = Math.Abs(Convert.ToInt32(rows["sl"]));
                            xyz["ckje"] = Math.Abs(Convert.ToDecimal(rows["je"]));
                        }
                        else
                        {
                            xyz["cksl"] = 0;
                            xyz["ckje"] = 0.0;
                        }

                        // kcsl and kcje hold the absolute values of this row's own sl and je, not
                        // a running balance.
                        xyz["kcsl"] = Math.Abs(Convert.ToInt32(rows["sl"]));
                        xyz["kcje"] = Math.Abs(Convert.ToDecimal(rows["je"]));
                        xyz.EndEdit();

                        dtNewTb.Rows.Add(xyz);
                    }

                }

            }

            
            // Numbering starts at 1 and includes the opening row, so the opening row gets xh 1.
            int xueHao = 1;
            foreach (DataRow rows2 in dtNewTb.Rows)
            {
                rows2["xh"] = xueHao;
                xueHao++;
            }
           
            return dtNewTb;
        }
         

        #region 多线程数据绑定

        /// <summary>
        /// 多线程得到数据的回调
        /// </summary>
        /// <param name="tag">异步对象</param>
        private void LogTableCallBack(IAsyncResult tag)
        {
            //得到异步对象
            AsyncResult result = (AsyncResult)tag;
            //取得委托对象
            GetDataDelegate gd = (GetDataDelegate)result.AsyncDelegate;
            //由于是线程调用方法有异常回抛，使用EndInvoke捕获异常
            DataTable dataTable = gd.EndInvoke(tag);
            //并捕获从线程中发生的异常
            if (dataTable == null)
            {
                // A null table only clears the busy flag and disposes the spinner, without
                // binding. EndInvoke above rethrows any exception raised inside DataTb.
                state = false;
                //清除
                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else
            {
                // The callback runs on a thread pool thread, so binding is marshalled to the
                // grid's UI thread with Invoke when required.
                if (gridControl1.InvokeRequired)
                {
                    gridControl1.Invoke((MethodInvoker)delegate()
                    {
                        this.BindData(dataTable);
                    });
                }
                else
                {
                    BindData(dataTable);
                }
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataTable">数据表</param>
        private void BindData(DataTable dataTable)
        {
            //绑定数据表
            gridControl1.DataSource = dataTable;
            //修改为空闲
            state = false;
            //清除
            if (_label != null)
            {
                // Clearing state before this step lets the next query click start a new query.
                _label.Dispose();
            }
        }
        /// <summary>
        /// 释放线程
        /// </summary>
        private void StopThread()
        {
            // Interrupts the thread held in reportThread, if there is one, and drops the
            // reference.
            if (reportThread != null)
            {
                //终止线程 
                reportThread.Interrupt();
                //将线程设置为null
                reportThread = null;

            }
        }
        #endregion
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSel_Click(object sender, EventArgs e)
        {
            //建立GridColumn
            CreateColumn();
            // CreateColumn runs before the busy check, so the columns are rebuilt even when the
            // query is refused. Otherwise the flag is set, a spinner is placed over the grid, and
            // DataTb runs asynchronously with LogTableCallBack as its completion callback.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                //修改状态为正在工作
                state = true;
                //显示等待提示
                _label = DisplaySpinnerHelper.GetSpinner(gridControl1);
                //创建委托对象
                GetDataDelegate getData = new GetDataDelegate(DataTb);
                //异步调用取数据方法
                getData.BeginInvoke(LogTableCallBack, null);
            }
        }
        /// <summary>
        /// 导出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the bound grid and view to Excel under the report title.
            iPosReportPivotGrid.OpeExcel.ExcelTjHelper.GridControlExcel("店铺流水账数据统计", this.gridControl1, this.gridView1);
        }
        #region 选择商品
        /// <summary>
        /// Opens the product picker modally. Only a non-empty ViewCode replaces the shown code, the
        /// text and sShangpin, so closing the picker without a choice keeps the previous selection.
        /// </summary>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmSYMoreSelect frm = new CommodityTree.FrmSYMoreSelect();
            frm.ShowDialog();
            if (frm.ViewCode != null && frm.ViewCode.Length > 0)
            {
                this.btnShp.Text = frm.ViewCode;
                this.TxtShp.Text = frm.ViewStr;
                sShangpin = frm.ConditionWord;
            }
        }
        #endregion
        #region 选择终端店铺
        /// <summary>
        /// Same flow as the product picker, but the result fills sKehu, which DataTb uses as the
        /// shop id list.
        /// </summary>
        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmKHMoreSelect frm = new CommodityTree.FrmKHMoreSelect();
            frm.ShowDialog();
            if (frm.ViewCode != null && frm.ViewCode.Length > 0)
            {
                this.btnYCZD.Text = frm.ViewCode;
                this.TxtYCZD.Text = frm.ViewStr;
                sKehu = frm.ConditionWord;
            }
        }

        #endregion
        #region 时间验证
        /// <summary>
        /// 起始时间验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            // An empty editor gives null, and comparing with a null DateTime? is false, so the
            // warning appears only when both dates are set and the start is after the end. The
            // value is not reverted.
            DateTime? sdate = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) sdate = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? edate = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) edate = Convert.ToDateTime(DateEnd.EditValue);

            if (sdate > edate)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }
        /// <summary>
        /// 截止时间验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Same check as the start-date handler, run when the end date changes.
            DateTime? sdate = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) sdate = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? edate = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) edate = Convert.ToDateTime(DateEnd.EditValue);

            if (sdate > edate)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }
        #endregion
        #region 以确认时间为准
        private void chkQrrq_CheckedChanged(object sender, EventArgs e)
        {
            // Checking forces the status combo to index 1 and locks it, which is the only case
            // where the 确认日期 caption and qrrq filtering apply. Unchecking unlocks the combo but
            // keeps its current index. The column caption changes on the next CreateColumn call.
            if (chkQrrq.Checked)
            {
                this.cmbRkZt.Enabled = false;
                this.cmbRkZt.SelectedIndex =1;
            }
            else
            {
                this.cmbRkZt.Enabled = true;
            }
        }
        #endregion

      
       
    }
}
