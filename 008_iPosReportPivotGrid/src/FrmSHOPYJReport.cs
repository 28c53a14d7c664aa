/*
 * Queries clerk sales performance for a date range, with optional shop and clerk filters, and
 * shows one row per result record in a grid. The query button runs DataTb on a thread-pool thread
 * through a delegate's BeginInvoke. DataTb builds SQL condition fragments and hands the query
 * result to dtShopZd, which fills in names, ticket counts, VIP card counts and ratios row by row.
 * LogTableCallBack then moves the table to the UI thread, where BindData binds it. The state flag
 * and the _label spinner are shared by the click handler and the completion path, and sKehu and
 * sDianyuan carry the picker selections into DataTb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting.Messaging;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using iPosReportPivotGrid;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.CommodityTree;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using iPosReportPivotGrid.OpeExcel;
using IPOS_Business;
using AlsaRix.BaseDataSourceRule;

namespace iPosReportPivotGrid     
{
    public partial class FrmSHOPYJReport :BaseForm
    {
        private Thread reportThread;
        /// <summary>
        /// Column definitions handed to CreateGridHelper; each FldName matches a column that
        /// dtShopZd reads or writes, such as pm, zddm, xpsl or kdj.
        /// </summary>
        List<PrintFld> fields = new List<PrintFld>();     

        #region 第一  
        /// <summary>
        /// Holds the latest query result; it is assigned on the worker thread inside DataTb.
        /// </summary>
        DataTable dtTb = null;
        /// <summary>
        /// True from the moment a query starts until BindData or the null-result path in
        /// LogTableCallBack resets it; while true, btnSel_Click refuses to start another query.
        /// </summary>
        bool state = false;       
        /// <summary>
        /// Spinner shown over the grid during a query; whichever path ends the query disposes it.
        /// </summary>
        Label _label=null;
        string sShangpin = string.Empty;
        /// <summary>
        /// Condition text from the shop picker, pasted verbatim into an "in (...)" clause; when
        /// empty, DataTb falls back to the user's own shop scope.
        /// </summary>
        string sKehu = string.Empty;
        /// <summary>
        /// Condition text from the clerk picker, used the same way for the clerk id filter.
        /// </summary>
        string sDianyuan = string.Empty;

        #endregion

        /// <summary>
        /// Matches DataTb's signature so DataTb can be started with BeginInvoke and finished with
        /// EndInvoke.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        /// <summary>
        /// The columns are built first, then both dates default to today, so a first query with no
        /// changes covers the current day only; the grid skin name is read from the ReportThemeSet
        /// section of the ini file.
        /// </summary>
        public FrmSHOPYJReport()
        {
            InitializeComponent();  
            CreateColumn1();
            this.DateBegin.EditValue = System.DateTime.Now.Date;
            this.DateEnd.EditValue = System.DateTime.Now.Date;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(IPOS_Common.Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
        }
        private void CreateColumn1()
        {

            fields.Add(new PrintFld { Caption = "排名", FldName = "pm", IsTotal = true, Visible = false, IsYJHZ = false, Width =80,Lock = true,FldData = FldDataType.Title });           
            fields.Add(new PrintFld { Caption = "终端代码", FldName = "zddm", IsTotal = true, IsYJHZ = false, Width = 180, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "zdmc", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld { Caption = "工号", FldName = "dydm", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "店员", FldName = "dymc", IsTotal = true, IsYJHZ = false, Width = 160, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "销售数量", FldName = "sl", IsTotal = true, IsYJHZ = true, Width = 185, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "销售金额", FldName = "je", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "标准金额", FldName = "bzj", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "虚销金额", FldName = "xnje", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "平均折扣", FldName = "zk", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "VIP消费额", FldName = "vpxfje", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "小票数量", FldName = "xpsl", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "件单价", FldName = "dj", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "客单价", FldName = "kdj", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "连带率", FldName = "ldl", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "VIP开卡数", FldName = "vpcnt", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });

            CreateGridHelper createGrid=new CreateGridHelper(gridControl1, fields,null);

            // The field is replaced with the grid returned by CreateGrid, so later code uses that
            // instance.
            gridControl1 = createGrid.CreateGrid();
        }

        /// <summary>
        /// Builds WHERE fragments that each begin with " and ", so the caller can append them; an
        /// empty date or filter input leaves its fragment empty and imposes no bound.
        /// </summary>
        private DataTable DataTb()
        {
            int d = 0;
            int e = 0;
            string whereSql = string.Empty;
            string sql_spg1 = string.Empty;
            string sql_spg2 = string.Empty;
            string curTime = string.Empty;
            string curTimeEnd = string.Empty;
            string sql_zd = string.Empty;


            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
            }
            else
            {
                d = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                sql_spg1 = " and m.yyrq>=" + d;
                curTime = " AND czsj >= " + d;
            }
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
            }
            else
            {
                // 86399 is 24×3600−1, so on a seconds scale the upper bound reaches the last
                // second of the chosen end day rather than its midnight.
                e = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86399;
                sql_spg2 = " and m.yyrq<=" + e;
                // The czsj bounds are kept apart from the yyrq bounds because only the VIP card
                // count query uses them.
                curTimeEnd = " AND czsj <=" + e;
            }
            // Shop scope in order of precedence: an explicit picker selection; otherwise, for
            // users with glfw and user_type both 1, their range clauses (mx alone when GetGLJTMX
            // is true, else mi followed by mx); otherwise, for org_id 1, no restriction; otherwise
            // only shops whose pid is the user's org_id.
            if (!string.IsNullOrEmpty(sKehu))
            {
                sql_zd = " and m.zd_id in (" + sKehu + ")";

            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string mi = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string mx = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                  
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {                     
                        sql_zd = " and m.zd_id in (select Id from com_base_kehu where ( " + mx + "))";
                    }
                    else
                    {
                        sql_zd = " and m.zd_id in (select Id from com_base_kehu where (" + mi + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                    }
                    else
                    {
                        sql_zd = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            if (!string.IsNullOrEmpty(sDianyuan))
            {
                // ifnull takes the clerk from the yj row and falls back to the clerk on the m row
                // when that is null.
                whereSql = " and ifnull(yj.dgy_id,m.dgy_id) in (" + sDianyuan + ")";
            }
            else
            {
                // A condition that is always true keeps the fragment non-empty, so the
                // concatenated text still reads as a chain of " and " conditions.
                whereSql = " and 1=1 ";
            }
            string sql = sql_spg1 + sql_spg2 + sql_zd + whereSql;

            using (BaseDataSourceRule ru = new BaseDataSourceRule())
            {
                dtTb = Bus_Rule_ReportQuerySource.GetSHOPYJDataSource(sql);
            }

            // The date and shop fragments are passed on separately so the per-row ticket and VIP
            // queries can reuse them.
            return dtShopZd(dtTb, sql_spg1, sql_spg2, sql_zd, curTime, curTimeEnd);
        }
        /// <summary>
        /// 添加符合条件业绩终端数据
        /// </summary>
        private DataTable dtShopZd(DataTable dtTb, string sQsRq, string sZzRq, string sZd, string sCzsjStart, string sCzsjEnd)
        {
            // Loads the full shop and clerk tables once, then looks each result row up by Id; it
            // writes into dtTb in place and returns that same table.
            DataTable dtKehu = null;
            DataTable dtDy = null;
            DataTable dtPjXp = null;
            DataRow[] drKehu = null;
            DataRow[] drDy = null;
            int iXpsl = 0;
            int iVpcnt = 0;
            decimal deXpsl = 0;
            using (BaseDataSourceRule ru = new BaseDataSourceRule())
            {
                dtKehu = Bus_Rule_ReportQuerySource.GetZdKehu();
            }

            using (BaseDataSourceRule ru = new BaseDataSourceRule())
            {//店员
                dtDy = Bus_Rule_ReportQuerySource.GetDianYuan();
            }

            int j = 0;
            foreach (DataRow dTb in dtTb.Rows)
            {
                // With no matching Id, zddm and zdmc keep the values the query returned.
                drKehu = dtKehu.Select(String.Format("Id = {0}", Convert.ToInt32(dTb["zd_id"])));

                if (drKehu != null && drKehu.Count() > 0)
                {

                    dTb["zddm"] = drKehu[0]["khdm"];
                    dTb["zdmc"] = drKehu[0]["khmc"];
                }

                //店员
                drDy = dtDy.Select(String.Format("Id = {0}", Convert.ToInt32(dTb["dgy_id"])));
                if (drDy != null && drDy.Count() > 0)
                {
                    dTb["dydm"] = drDy[0]["dydm"];
                    dTb["dymc"] = drDy[0]["dymc"];
                }

                // When averaging is on, xpsl is rebuilt from each ticket returned for this clerk
                // and shop, adding 1/n rounded to two places, where n is the count from GetDyYj;
                // four clerks on a ticket add 0.25, three add 0.33, so three such tickets total
                // 0.99 rather than 1.
                if (chkpjxp.Checked)
                {
                    dTb["xpsl"] = 0;
                    deXpsl = 0;
                    using (BaseDataSourceRule ru = new BaseDataSourceRule())
                    {
                        dtPjXp = Bus_Rule_ReportQuerySource.GetSHOPPjXp(dTb["dgy_id"].ToString(), dTb["zd_id"].ToString(), sQsRq, sZzRq, sZd);
                    }

                    foreach (DataRow dTb1 in dtPjXp.Rows)
                    {
                        using (BaseDataSourceRule ru = new BaseDataSourceRule())
                        {
                            iXpsl = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetDyYj(Convert.ToInt32(dTb1["Id"])));
                        }
                        deXpsl += Math.Round(Convert.ToDecimal(1m / iXpsl), 2);
                    }
                    dTb["xpsl"] = deXpsl;
                }

             
                using (BaseDataSourceRule ru = new BaseDataSourceRule())
                {
                    // The VIP card count is filtered by clerk and czsj range only; the shop
                    // fragment is not passed in.
                    iVpcnt = Bus_Rule_ReportQuerySource.GetVplszCount(dTb["dgy_id"].ToString(), sCzsjStart, sCzsjEnd);
                }
                dTb["vpcnt"] = iVpcnt; 
                // bzj is bzje written as a two-decimal string.
                dTb["bzj"] = Convert.ToDouble(dTb["bzje"]).ToString("f2");
                // Discount ratio je / bzje to two places, or 0 when bzje is zero; for example je
                // 850 and bzje 1000 give 0.85.
                dTb["zk"] = (Convert.ToDecimal(dTb["bzje"]).Equals(0) ? 0 : Convert.ToDecimal(Math.Round(Convert.ToDecimal(dTb["je"]) / Convert.ToInt32(dTb["bzje"]), 2)));
                // Unit price is rounded to a whole number before formatting: je 250 and sl 3 give
                // 83.33, then 83, stored as "83.00".
                dTb["dj"] = (Convert.ToInt32(dTb["sl"]).Equals(0) ? 0 : Convert.ToDecimal(Math.Round(Convert.ToDecimal(dTb["je"]) / Convert.ToInt32(dTb["sl"]), 0)));
                dTb["dj"] = Convert.ToDecimal(dTb["dj"]).ToString("f2");
                // Average per ticket, je / xpsl to two places, or 0 when xpsl converts to zero; je
                // 600 over 3 tickets gives 200.
                dTb["kdj"] = (Convert.ToInt32(dTb["xpsl"]).Equals(0) ? 0 : Convert.ToDecimal(Math.Round(Convert.ToDecimal(dTb["je"]) / Convert.ToInt32(dTb["xpsl"]), 2)));
                // Items per ticket, sl / xpsl to two places; 7 items over 3 tickets give 2.33.
                dTb["ldl"] = (Convert.ToInt32(dTb["xpsl"]).Equals(0) ? 0 : Convert.ToDecimal(Math.Round(Convert.ToDecimal(dTb["sl"]) / Convert.ToInt32(dTb["xpsl"]), 2)));
                // Rank is simply the 1-based position in the order the query returned the rows; no
                // sorting happens here.
                dTb["pm"] = (j + 1);
                j++;
            }

            return dtTb;
        }
       
        /// <summary>
        /// Runs on the pool thread when DataTb finishes; EndInvoke returns DataTb's table and
        /// rethrows any exception it raised.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            AsyncResult ar = (AsyncResult)tag;
            GetDataDelegate gdd = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dataTable = gdd.EndInvoke(tag);
            if (dataTable==null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }
            // The grid belongs to the UI thread, so binding is marshalled there with Invoke when
            // called from the pool thread.
            if (gridControl1.InvokeRequired)
            {
                gridControl1.Invoke((MethodInvoker)delegate { BindData(dataTable); });
            }
            else
            {
                BindData(dataTable);
            }


        }
        /// <summary>
        /// 绑定表格
        /// </summary>
        private void BindData(DataTable dataTable)
        {
           
            // Binds the finished table, then clears the busy flag and removes the spinner so a new
            // query can start.
            gridControl1.DataSource = dataTable;
            gridControl1.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }
        /// <summary>
        /// 销毁线程
        /// </summary>
        private void StopThread()
        {
            // Interrupts the thread and drops the reference; with no thread held it does nothing.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }
        private void btnSel_Click(object sender, EventArgs e)
        {
            // state is only read and set here on the UI thread, which blocks overlapping queries.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }
            state = true;
            _label = DisplaySpinnerHelper.GetSpinner(gridControl1);          
            GetDataDelegate gdd = new GetDataDelegate(DataTb);                           
            // Runs DataTb on the thread pool with LogTableCallBack as the completion callback and
            // no state object.
            gdd.BeginInvoke(LogTableCallBack, null);//异步调用,线程池处理
            return;    
        }

        /// <summary>
        /// Opens the shop picker modally; only a non-empty ViewCode replaces the shown code, the
        /// shown names and sKehu, so an empty or null ViewCode keeps the earlier selection.
        /// </summary>
        private void btnYCZD_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect psp = new FrmKHMoreSelect();           
            psp.ShowDialog();
            if (psp.ViewCode != null && psp.ViewCode.Length > 0)
            {
                this.btnYCZD.Text = psp.ViewCode;
                TxtYCZD.Text = psp.ViewStr;
                sKehu = psp.ConditionWord;
            }
        }

        /// <summary>
        /// Same flow as the shop picker, but for a clerk, updating sDianyuan.
        /// </summary>
        private void btnDy_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FrmDYSingleSelect psp = new FrmDYSingleSelect();
            psp.ShowDialog();
            if (psp.ViewCode != null && psp.ViewCode.Length > 0)
            {
                this.btnDy.Text = psp.ViewCode;
                TxtDy.Text = psp.ViewStr;
                sDianyuan = psp.ConditionWord;
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid currently shown, under the title 店员业绩查询.
            ExcelTjHelper.GridControlExcel("店员业绩查询", gridControl1, gridView1);
        }

        /// <summary>
        /// Only warns; the dates are left as entered. If either box is empty, its value is null,
        /// the lifted comparison is false, and no warning appears.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? _beginDate = null; DateTime? _endDate = null;
            _beginDate = string.IsNullOrEmpty(DateBegin.Text.Trim()) ? (DateTime?)null : Convert.ToDateTime(DateBegin.EditValue);
            _endDate = string.IsNullOrEmpty(DateEnd.Text.Trim()) ? (DateTime?)null : Convert.ToDateTime(this.DateEnd.EditValue);

            if (_beginDate > _endDate)
            {
                System.Windows.Forms.MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// Mirrors DateBegin_EditValueChanged, so the check runs whichever date is edited.
        /// </summary>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? _beginDate = null; DateTime? _endDate = null;
            _beginDate = string.IsNullOrEmpty(DateBegin.Text.Trim()) ? (DateTime?)null : Convert.ToDateTime(DateBegin.EditValue);
            _endDate = string.IsNullOrEmpty(DateEnd.Text.Trim()) ? (DateTime?)null : Convert.ToDateTime(this.DateEnd.EditValue);

            if (_beginDate > _endDate)
            {
                System.Windows.Forms.MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

     
       
       
    }
}
