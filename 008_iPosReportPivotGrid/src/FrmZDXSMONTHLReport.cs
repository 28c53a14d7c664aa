/*
 * Shows a monthly sales report per terminal store in a grid. The constructor builds a column list
 * and hands it to CreateGridHelper. That list holds fixed sales metrics plus one column for each
 * attribute row returned by GetKHsx. The query button runs DataTb on a thread-pool delegate via
 * BeginInvoke. DataTb builds a filter from the selected terminals (or the user's management scope)
 * and the month range, fetches rows, and lets dtYB fill in the derived metrics. LogTableCallBack
 * then marshals back to the UI thread and binds the table. The state flag and the _label spinner
 * are shared between the button handler and the callback; the export button and two date handlers
 * work independently of that flow.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DevExpress.Utils;
using GemBox.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;

using IPOS_Common;
using AlsaRix.Data.Interface;
using DataAccessFactory = AlsaRix.Data.DataAccessFactory;
using AlsaRix.BaseDataSourceRule;
using IPOS_Business;
using DevExpress.XtraGrid.Views.Base;

using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;

namespace iPosReportPivotGrid
{
    public partial class FrmZDXSMONTHLReport : BaseForm
    {
        #region 属性

        //报表委托
        delegate DataTable GetDataDelegate();

        //报表独立线程
        Thread reportThread;

        //要导出的字段列
        private List<PrintFld> fields = new List<PrintFld>();

        //表示读取资料
        private bool state = false;

        private bool isSKU = false;

        //加载提示
        private System.Windows.Forms.Label _label = null;

        //商品编码
        private string sShangpin = string.Empty;

        //终端条件
        private string sKehu = string.Empty;

        //数据表
        private DataTable dtTb = null;

        #endregion

        #region 初始
        /// <summary>
        /// InitializeComponent must run before CreateColumn, because CreateColumn hands
        /// gridControl1 to the grid helper. The skin is set on UserLookAndFeel.Default, so it
        /// applies to every control that uses the default look and feel, not just this form. The
        /// skin name is read from the ReportThemeSet section of the ini file.
        /// </summary>
        public FrmZDXSMONTHLReport()
        {
            InitializeComponent();
            CreateColumn();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
        }

        #region 初始化

        /// <summary>
        /// Clearing first keeps a repeated call from appending the fixed columns twice. Every fixed
        /// column has IsTotal set. IsYJHZ is true only for the quantity and amount columns from
        /// lssl through zbje; the ratio and VIP columns leave it false.
        /// </summary>
        private void CreateColumn()
        {
            #region 报表字段
            fields.Clear();
            // The rank column is filled by dtYB but created with Visible false, so it does not
            // show in the grid at first.
            fields.Add(new PrintFld()
            {
                Caption = "排名",
                FldName = "pm",
                IsTotal = true,
                IsYJHZ = false,
                Visible = false,
                Width = 80,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "终端代码",
                FldName = "khdm",
                IsTotal = true,
                IsYJHZ = false,
                Width = 180,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "终端名称",
                FldName = "khmc",
                IsTotal = true,
                IsYJHZ = false,
                Width = 210,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "区域代码",
                FldName = "qydm",
                IsTotal = true,
                IsYJHZ = false,
                Width = 150,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "区域名称",
                FldName = "qymc",
                IsTotal = true,
                IsYJHZ = false,
                Width = 200,
                FldData = FldDataType.Title
            });
            // yd has no source column of its own; dtYB composes it from nd and mn.
            fields.Add(new PrintFld()
            {
                Caption = "月度",
                FldName = "yd",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "销售数量",
                FldName = "lssl",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "销售金额",
                FldName = "lsje",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "退货数量",
                FldName = "ltsl",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "退货金额",
                FldName = "ltje",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            // dtYB computes jxssl as lssl + ltsl.
            fields.Add(new PrintFld()
            {
                Caption = "净销售数",
                FldName = "jxssl",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            // dtYB copies jxsje straight from the query's xsje column.
            fields.Add(new PrintFld()
            {
                Caption = "净销售额",
                FldName = "jxsje",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "指标金额",
                FldName = "zbje",
                IsTotal = true,
                IsYJHZ = true,
                Width = 166,
                FldData = FldDataType.Title
            });
            // dcl, cjl1 and xsezb_vp are stored as strings with a trailing percent sign, not as
            // numbers.
            fields.Add(new PrintFld()
            {
                Caption = "达成率",
                FldName = "dcl",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "件单价",
                FldName = "jdj",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "人效",
                FldName = "rx",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "坪效",
                FldName = "px",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "成交笔数",
                FldName = "xpsl",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "来客数",
                FldName = "gksl",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "成交率",
                FldName = "cjl1",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "平均折扣",
                FldName = "pjzk",
                IsTotal = true,
                IsYJHZ = false,
                Width = 166,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "客单价",
                FldName = "kdj",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "连带率",
                FldName = "ldl",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP成交笔数",
                FldName = "xpsl_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP净销售数",
                FldName = "jxss_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP净销售额",
                FldName = "jxse_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP销售额占比",
                FldName = "xsezb_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP客单价",
                FldName = "kdj_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP连带率",
                FldName = "ldl_vp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            fields.Add(new PrintFld()
            {
                Caption = "VIP开卡数",
                FldName = "xzvp",
                IsTotal = true,
                IsYJHZ = false,
                Width = 185,
                FldData = FldDataType.Title
            });
            #endregion

            #region 项目属性
            // Each attribute row adds a column whose caption and field name are both the xsmc
            // value. The bound table must therefore carry a column of exactly that name for the
            // cells to show data. These columns have IsTotal false.
            DataTable dtXS = Bus_Rule_UsersRule.GetKHsx();

            foreach (DataRow row in dtXS.Rows)
            {
                fields.Add(new PrintFld()
                {
                    Caption = row["xsmc"].ToString(),
                    FldName = row["xsmc"].ToString(),
                    IsTotal = false,
                    Width = 120,
                    FldData = FldDataType.Title
                });
            }
            #endregion

            // The helper builds the grid columns from the list, and its return value replaces the
            // gridControl1 reference.
            CreateGridHelper gridHelper = new CreateGridHelper(gridControl1, fields, null);
            gridControl1 = gridHelper.CreateGrid();
        }
        #endregion
        #endregion

        #region 业务

        /// <summary>
        /// Runs on a thread-pool thread through the delegate started in btnSel_Click. It joins a
        /// terminal-scope fragment with a month-range fragment and passes the result to
        /// GetZDXSYBDataSouse. The fetched table is then run through dtYB before it is returned.
        /// </summary>
        private DataTable DataTb()
        {
            string strWheres = string.Empty;
            string strWhere = string.Empty;
            string strTime = string.Empty;

            // sKehu comes from the terminal picker dialog and is placed verbatim inside the IN
            // list, so it must already be a comma-separated id list.
            if (!string.IsNullOrEmpty(sKehu))
            {
                strWheres = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                // Users with glfw 1 and user_type 1 are limited to their management range. If
                // GetGLJTMX is true, only the detail condition from GetGLFWMX is used. Otherwise
                // the condition from GetGLFWMI is followed by the detail condition, fetched a
                // second time.
                if ((Convert.ToInt16(UserInfo["glfw"]) == 1) && (Convert.ToInt16(UserInfo["user_type"]) == 1))
                {
                    string sGLFW = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string sMX = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        strWheres = " and m.zd_id in (select Id from com_base_kehu where ( " + sMX + "))";
                    }
                    else
                    {
                        strWheres = " and m.zd_id in (select Id from com_base_kehu where (" + sGLFW + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // For org_id "1", strWheres stays empty and no terminal filter is applied. Any
                    // other org sees only terminals whose pid equals its org id.
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {

                    }
                    else
                    {
                        strWheres = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            // A month filter is added only when both months are chosen; if either is empty, all
            // months are returned.
            if (!string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)) && !string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                DateTime dtbeg = DateTime.Parse(DateBegin.EditValue.ToString().Trim());
                DateTime dtend = DateTime.Parse(DateEnd.EditValue.ToString().Trim());

                // Year and month are taken by formatting the date and parsing the text back to an
                // integer.
                int yearBeg = Convert.ToInt32(dtbeg.ToString("yyyy"));
                int monthBeg = Convert.ToInt32(dtbeg.ToString("MM"));

                int yearEnd = Convert.ToInt32(dtend.ToString("yyyy"));
                int monthEnd = Convert.ToInt32(dtend.ToString("MM"));

                // Example: months 3 and 6 of year Y give "nd = Y AND mn >= 3 AND mn <= 6". If the
                // begin month is later than the end month in the same year, no row matches. If the
                // begin year is after the end year, strTime stays empty and no month filter
                // applies.
                if (yearBeg == yearEnd)
                {
                    strTime = " and  nd = " + yearBeg + " AND mn >= " + monthBeg + " AND mn <= " + monthEnd;
                }
                else if (yearBeg < yearEnd)
                {
                    // Example: begin Y month 11 and end Y+2 month 2 select nd Y with mn >= 11, nd
                    // Y+2 with mn <= 2, and every month of Y+1 through the nd range clause.
                    strTime = " and  ((nd = " + yearBeg + " AND mn >= " + monthBeg + ") OR (nd = " + yearEnd + " AND mn <= " + monthEnd + ") OR (nd > " + yearBeg + " AND nd < " + yearEnd + "))";
                }
                else
                {
                }
            }
            else
            {
            }

            // Both fragments start with " and ", so either one may be empty and the result is
            // still a chain of and-clauses.
            strWhere = strWheres + strTime;

            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                // The fetched table is kept in the dtTb field. dtYB then writes into its rows in
                // place and returns the same table.
                dtTb = Bus_Rule_ReportQuerySource.GetZDXSYBDataSouse(strWhere);
            }

            return dtYB(dtTb);
        }

        /// <summary>
        /// 计算月报指标
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        private DataTable dtYB(DataTable dtTb)
        {
            // The rank is only a running counter, so it follows whatever row order the query
            // returns.
            int pm = 0;

            foreach (DataRow row in dtTb.Rows)
            {
                // Net quantity and net amount are the sums of the sale and return columns, both
                // converted to Int32.
                row["jxssl"] = Convert.ToInt32(row["lssl"]) + Convert.ToInt32(row["ltsl"]);
                row["jxlsje"] = Convert.ToInt32(row["lsje"]) + Convert.ToInt32(row["ltje"]);
                // The month is zero-padded. Example: nd Y with mn 7 gives "Y-07", and mn 11 gives
                // "Y-11".
                row["yd"] = row["nd"] +"-"+ (Convert.ToInt32(row["mn"]) < 10 ? "0" + row["mn"] : row["mn"]);
                row["jxsje"] = row["xsje"];
                // A zero target gives "0.00%" instead of dividing by zero. Example: xsje 1234 and
                // zbje 5000 give 0.2468 * 100 = 24.68, stored as "24.68%".
                row["dcl"] = Convert.ToDecimal(row["zbje"]).Equals(0) ? "0.00%" : Math.Round(Convert.ToDecimal(row["xsje"]) / Convert.ToDecimal(row["zbje"]) * 100, 2) + "%";
                // The unit price is set only when net quantity is above zero; a zero or negative
                // net quantity gives 0.
                row["jdj"] = Convert.ToInt32(row["jxssl"]) > 0 ? Math.Round(Convert.ToDecimal(row["jxsje"]) / Convert.ToDecimal(row["jxssl"]), 2) : 0;
                // px and rx are rounded to whole numbers (Math.Round with no digits uses banker's
                // rounding). A zero dpmj or ygrs gives 0 instead of dividing by zero.
                row["px"] = Convert.ToInt32(row["dpmj"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(row["xsje"])/ Convert.ToDecimal(row["dpmj"]));
                row["rx"] = Convert.ToInt32(row["ygrs"]).Equals(0) ? 0 : Math.Round(Convert.ToDecimal(row["xsje"])/ Convert.ToDecimal(row["ygrs"]));
                // IsNUllSL treats null or empty gksl as 0, which gives "0.00%". Example: xpsl 30
                // and gksl 120 give 0.25 * 100, stored as "25.00%".
                row["cjl1"] = IsNUllSL(row["gksl"]).Equals(0) ? "0.00%" : Math.Round(Convert.ToDecimal(row["xpsl"]) / Convert.ToDecimal(row["gksl"]) * 100, 2) + "%";
                // pjzk, kdj and ldl are guarded through IsNUllSL on their divisor, so a null,
                // empty or zero divisor yields decimal 0.
                row["pjzk"] = IsNUllSL(row["bzje"]).Equals(0) ? Convert.ToDecimal(0) : Math.Round(Convert.ToDecimal(row["xsje"]) / Convert.ToDecimal(row["bzje"]), 2);
                row["kdj"] = IsNUllSL(row["xpsl"]).Equals(0) ? Convert.ToDecimal(0) : Math.Round(Convert.ToDecimal(row["xsje"]) / Convert.ToDecimal(row["xpsl"]), 2);
                row["ldl"] = IsNUllSL(row["xpsl"]).Equals(0) ? Convert.ToDecimal(0) : Math.Round(Convert.ToDecimal(row["jxssl"]) / Convert.ToDecimal(row["xpsl"]), 2);
                // VIP net quantity and amount mirror the overall net figures; the amount keeps
                // decimal precision here.
                row["jxss_vp"] = Convert.ToInt32(row["lssl_vp"]) + Convert.ToInt32(row["ltsl_vp"]);
                row["jxse_vp"] = Convert.ToDecimal(row["lsje_vp"]) + Convert.ToDecimal(row["ltje_vp"]);
                // A zero VIP net quantity forces the share to "0.00%" before the amount ratio is
                // looked at. Otherwise the VIP net amount is divided by jxlsje, guarding a zero
                // jxlsje.
                if (Convert.ToDecimal(row["jxss_vp"]).Equals(0))
                {
                    row["xsezb_vp"] = "0.00%";
                }
                else
                {
                    row["xsezb_vp"] = Convert.ToDecimal(row["jxlsje"]).Equals(0) ? "0.00%" : Math.Round(Convert.ToDecimal(row["jxse_vp"]) / Convert.ToDecimal(row["jxlsje"]) * 100, 2) + "%";
                }
                // VIP average ticket and items per ticket both divide by xpsl_vp, and a zero count
                // yields 0.
                row["kdj_vp"] = Convert.ToInt32(row["xpsl_vp"]).Equals(0) ? Convert.ToDecimal(0) : Math.Round(Convert.ToDecimal(row["jxse_vp"]) / Convert.ToDecimal(row["xpsl_vp"]), 2);
                row["ldl_vp"] = Convert.ToInt32(row["xpsl_vp"]).Equals(0) ? Convert.ToDecimal(0) : Math.Round(Convert.ToDecimal(row["jxss_vp"]) / Convert.ToDecimal(row["xpsl_vp"]), 2);
                // Ranks are 1-based: the first row gets 1.
                row["pm"] = pm + 1;
                pm = pm + 1;
            }

            return dtTb;
        }

        /// <summary>
        /// Convert.ToString gives an empty string for null and DBNull, so both return 0. Any other
        /// value goes through Convert.ToInt32, so non-numeric text throws.
        /// </summary>
        public int IsNUllSL(object sSL)
        {
            int value = 0;

            if (String.IsNullOrEmpty(Convert.ToString(sSL)))
            {
                return value;
            }

            return Convert.ToInt32(sSL);
        }

        #endregion

        #region 委托回调函数
        /// <summary>
        /// 调用返回
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            // Called on a thread-pool thread when DataTb finishes. The AsyncResult gives back the
            // delegate so EndInvoke can collect the table. EndInvoke rethrows any exception raised
            // inside DataTb.
            System.Runtime.Remoting.Messaging.AsyncResult ar = (System.Runtime.Remoting.Messaging.AsyncResult)tag;
            GetDataDelegate ud = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dataTable = ud.EndInvoke(tag);

            // When no table comes back, the busy flag is cleared and the spinner disposed here, on
            // the callback thread, without binding.
            if (dataTable == null)
            {
                this.state = false;

                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else
            {
                // Controls may only be touched on the thread that created them, so binding is
                // marshalled to the UI thread with Invoke when needed.
                if (gridControl1.InvokeRequired)
                {
                    gridControl1.Invoke(new MethodInvoker(delegate()
                        {
                            this.BindData(dataTable);
                        }));
                }
                else
                {
                    this.BindData(dataTable);
                }
            }
        }
        #endregion

        #region Binding Data
        /// <summary>
        /// Setting DataSource lets the columns built in CreateColumn pick up matching fields by
        /// name. Clearing state lets the next query start, and the spinner from btnSel_Click is
        /// disposed.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            this.gridControl1.DataSource = dataTable;
            gridControl1.DataSource = dataTable;

            this.state = false;

            if (_label != null)
            {
                _label.Dispose();
            }
        }
        #endregion

        #region 结束报表的线程
        /// <summary>
        /// 结束报表的线程
        /// </summary>
        private void StopThread()
        {
            // Interrupts the thread held in reportThread, if there is one, then clears the field
            // so a second call does nothing.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 查询数据
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            // state stays true from the start of a query until BindData or the null-result branch
            // clears it, so a second click only shows a wait message.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }

            this.state = true;
            // The spinner is placed over the grid and kept in _label so that the completion path
            // can dispose it.
            _label = DisplaySpinnerHelper.GetSpinner(gridControl1);
            GetDataDelegate getData = new GetDataDelegate(this.DataTb);
            // BeginInvoke runs DataTb on the thread pool and calls LogTableCallBack when it ends.
            // ReleaseGC runs right away, not after the query completes.
            getData.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
            ReleaseGC();
        }

        //马上释放相关的资源
        public void ReleaseGC()
        {
            // Forces a full collection and blocks the calling thread, the UI thread when called
            // from btnSel_Click, until pending finalizers have run.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog is modal. The button text, the display text and sKehu are all updated
            // only when ViewCode is non-empty, so an empty selection keeps the previous choice.
            FrmKHMoreSelect fsf = new FrmKHMoreSelect();
            fsf.ShowDialog();

            if (fsf.ViewCode != null && fsf.ViewCode.Length > 0)
            {
                btnYCZD.Text = fsf.ViewCode;
                TxtYCZD.Text = fsf.ViewStr;
                sKehu = fsf.ConditionWord;
            }
        }
        #endregion

        #region 导出
        /// <summary>
        /// 导出
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the current grid content under the sheet title passed as the first argument.
            ExcelTjHelper.GridControlExcel("终端销售月报", gridControl1, gridView1);
        }
        #endregion

        #region  日期检测
        /// <summary>
        /// 起始日期选择后进行判断
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            // Both months are cut to the first day of their month by formatting as yyyy-MM and
            // parsing again. If either field is empty, the nullable comparison is false and no
            // warning appears. The handler only warns and leaves the chosen value in place.
            DateTime? antime = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim()))
                antime = DateTime.Parse(DateTime.Parse(DateBegin.EditValue.ToString()).ToString("yyyy-MM"));
            DateTime? entime = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim()))
                entime = DateTime.Parse(DateTime.Parse(DateEnd.EditValue.ToString()).ToString("yyyy-MM"));
            if (antime > entime)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// 结束日期选择后进行判断
        /// </summary>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Uses the same check as DateBegin_EditValueChanged, so the warning appears whichever
            // of the two months is changed.
            DateTime? antime = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim()))
                antime = DateTime.Parse(DateTime.Parse(DateBegin.EditValue.ToString()).ToString("yyyy-MM"));
            DateTime? entime = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim()))
                entime = DateTime.Parse(DateTime.Parse(DateEnd.EditValue.ToString()).ToString("yyyy-MM"));
            if (antime > entime)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }
        #endregion
    }
}
