/*
 * Runs a receipt-level sales analysis: it queries sales lines for a date range and the chosen
 * filters, enriches each row in memory, and shows the result in a DevExpress pivot grid. The query
 * button sets the busy flag `state`, shows a spinner, and runs `DataTb` on a pool thread through
 * delegate `BeginInvoke`. `DataTb` builds SQL condition fragments from the picker strings and
 * checkboxes, fetches the table into `dtTb`, and hands it to `ApplyReferencePrices`. That method
 * splits sale and return values, can look up stock, and fills tag and reference prices from
 * `dtSPSJ`, which is loaded at form load. `LogTableCallBack` then marshals back to the UI thread
 * to bind the table and clear the busy flag. Pivot fields are built once at load; later checkbox
 * handlers add or remove optional fields, and grid layouts can be saved to and restored from XML.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using GemBox.Spreadsheet;
using AlsaRix.BaseDataSourceRule;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using IPOS_Common;
using IPOS_Business;

namespace iPosReportPivotGrid
{
    public class FrmQTXPSJFXReport : BaseForm
    {
        /// <summary>
        /// Busy flag that blocks overlapping queries: set in the query click, cleared by BindData
        /// or by the callback when the query returns null.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Matches the signature of DataTb so the query can run through BeginInvoke and its result
        /// can be taken back with EndInvoke in the callback.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        /// <summary>
        /// Spinner label returned by DisplaySpinnerHelper for the running query; it is disposed
        /// when data is bound, when the query returns null, or when the form closes.
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// Latest query result. DataTb assigns it on the worker thread, ApplyReferencePrices
        /// enriches it in place, and the callback and the export button read it.
        /// </summary>
        DataTable dtTb = null;
        /// <summary>
        /// Product price table loaded once at load; ApplyReferencePrices searches it by Id for each
        /// result row to get the tag price and the group price column.
        /// </summary>
        DataTable dtSPSJ = null;
        /// <summary>
        /// Condition string from the product picker's ConditionWord, inserted as is into an "in
        /// (...)" clause; empty means no explicit product selection.
        /// </summary>
        private string sShangpin = string.Empty;
        /// <summary>
        /// Terminal condition from the terminal picker; besides filtering the query, GetHJ uses it
        /// to decide which row field moves to the front.
        /// </summary>
        private string sKehu = string.Empty;
        /// <summary>
        /// Sales-guide condition from the single-select picker, used as an "in (...)" list on
        /// m.dgy_id.
        /// </summary>
        private string sDgy = string.Empty;
        /// <summary>
        /// Cashier condition from the single-select picker, used as an "in (...)" list on m.syy_id.
        /// </summary>
        private string sSyy = string.Empty;
        public FrmQTXPSJFXReport()
        {
            InitializeComponent();
        }

        private void FrmQTXPSJFXReport_Load(object sender, EventArgs e)
        {
            // The start date defaults to today, while DateEnd stays null from the designer, so the
            // first query has a lower bound and no upper bound.
            DateBegin.EditValue = DateTime.Now.Date;
            // The current-price checkbox appears only when GetXsj returns a non-empty value; a
            // null result converts to "" and hides it.
            String xsj = Convert.ToString(Bus_Rule_UsersRule.GetXsj());
            if (string.IsNullOrEmpty(xsj))
            {
                chkXXJ.Visible = false;
            }
            else
            {
                chkXXJ.Visible = true;
            }
            // The fields must exist before BuildTotalCheckBoxes runs, because it creates one
            // checkbox per field present at that moment. Fields added later by chkXXJ or chkkc get
            // no totals checkbox.
            BindGridFird();
            // Loaded before any query so that ApplyReferencePrices can select product rows from it
            // on the worker thread.
            dtSPSJ = Bus_Rule_UsersRule.GetSPSJ();
            BuildTotalCheckBoxes();
            // The totals panel starts hidden and the grid fills the container; btnHJX swaps these
            // two states.
            panHZ.Visible = false;
            pivotGridControl1.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Creates one checkbox for each current pivot field. Each checkbox is named with the
        /// field's FieldName so MyClick can find the field again, and its text and tooltip come
        /// from the field's string form. All start unchecked, which matches GetHJ turning every
        /// field's totals off.
        /// </summary>
        public void BuildTotalCheckBoxes()
        { 
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                CheckBox chk = new CheckBox();
                chk.Height = 20;
                chk.Width = 60;
                chk.Cursor = Cursors.Hand;
                chk.Checked = false;
                chk.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                chk.Name = pivotGridControl1.Fields[i].FieldName;
                chk.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(chk, Convert.ToString(pivotGridControl1.Fields[i]));
                chk.Click += new EventHandler(MyClick);
                flowLayoutPanel1.Controls.Add(chk);
            }
            // Puts the populated flow panel into panHZ, the panel that btnHJX shows and hides.
            panHZ.Controls.Add(flowLayoutPanel1);
        }
        /// <summary>
        /// Turns totals on or off for the field named by the clicked checkbox. By the time Click
        /// fires, Checked already holds the new state, so a checked box means AutomaticTotals and
        /// an unchecked box means None.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            string name = Convert.ToString(((CheckBox)sender).Name);
            if (!((CheckBox)sender).Checked)
            {
                pivotGridControl1.Fields[name].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[name].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }
        /// <summary>
        /// 后台查询数据
        /// </summary>
        /// <returns></returns>
        private DataTable DataTb()
        {
            // Each fragment below starts empty and becomes an SQL snippet beginning with " and "
            // only when its condition applies, so an unused filter adds nothing to the
            // concatenated WHERE text.
            string strJion = string.Empty;
            string zdField = string.Empty;
            string zdWhere = string.Empty;
            string spField = string.Empty;
            string spWhere = string.Empty;
            string ppField = string.Empty;
            string yyField = string.Empty;
            string dgyfield=string.Empty;
            string gdwhere=string.Empty;
            string gg1field = string.Empty;
            string gg2field = string.Empty;
            string whereOrderTime = string.Empty;
            string whereZDTYPE = string.Empty;
            int timeBegin=0;int timeEnd=0;
            string whereBegin = string.Empty;
            string whereEnd = string.Empty;

            // These "ft_" variants hold the same color and size columns without the display
            // aliases and are passed to the query alongside the aliased list.
            string ft_zdField = string.Empty;
            string ft_spField = string.Empty;
            string ft_gg2field = string.Empty;
            #region 终端查询
            // An explicit terminal selection always wins. Without one, admin scope decides: a
            // data-scope admin (glfw and user_type both 1) is limited through a com_base_kehu
            // subquery built from the scope strings. Org "1" gets no terminal filter, and any
            // other org is limited to customers whose pid is its org_id.
            if(!string.IsNullOrEmpty(sKehu))
            {
                zdWhere = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)//判断数据范围权限并且是分管理员
                {
                    string orgid = Bus_Rule_UsersRule.GetGLFWMI(BaseForm.UserInfo["user_code"].ToString());
                    string glorgid = Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString());
                    // GetGLJTMX chooses the scope condition: when true, only the GetGLFWMX string
                    // is used; otherwise the GetGLFWMI string and a fresh GetGLFWMX result are
                    // placed side by side inside the parentheses, so together they must form a
                    // valid condition.
                    if (Bus_Rule_UsersRule.GetGLJTMX(BaseForm.UserInfo["user_code"].ToString()))
                    {
                        zdWhere = " and m.zd_id in (select Id from com_base_kehu where ( " + glorgid + "))";
                    }
                    else
                    {
                        zdWhere = " and m.zd_id in (select Id from com_base_kehu where (" + orgid + " " + Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString()) + "))";
                    }                    
                }
                else
                {
                    if (BaseForm.UserInfo["org_id"].ToString().Equals("1"))
                    {
                    }
                    else
                    {
                        zdWhere = " and m.zd_id in (select Id from com_base_kehu where pid =" + BaseForm.UserInfo["org_id"].ToString()+")";
                    }
                }
            }
            #endregion
            #region 商品查询
            // An explicit product list filters on mx.sp_id. Otherwise, when user_ppgl is 1, an
            // inner join keeps only products whose brand appears in admin_user_sppp for this user,
            // so strJion is set only when no product list was picked.
            if (!string.IsNullOrEmpty(sShangpin))
            {
                spWhere = " and mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(BaseForm.UserInfo["user_ppgl"]) == 1)
                { 
                    strJion = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + BaseForm.UserInfo["user_id"].ToString();
                }
            }
            #endregion
            #region 挂单
            // Suspended (held) receipts are included as a filter only when the checkbox is ticked;
            // unticked adds no condition on m.gd at all.
            if (chkgd.Checked)
            {
                gdwhere = " and m.gd=1";
            }
            #endregion
            #region 收银员查询
            if(!string.IsNullOrEmpty(sSyy))
            {
                yyField = " and m.syy_id in (" + sSyy + ")";
            }
            #endregion

            #region 导购员查询
            if(!string.IsNullOrEmpty(sDgy))
            {
                dgyfield = " and m.dgy_id in (" + sDgy + ")";
            }
            #endregion

            // A null date converts to an empty string, so an empty editor adds no lower bound; the
            // same rule applies to the end date below.
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
            }
            else
            {
                timeBegin = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                whereBegin = " and m.yyrq>=" + timeBegin;
            }
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
            }
            else
            {
                // The end date's converted value is raised by 86399 before the <= comparison so
                // rows later on that same end date are not cut off by its start-of-day value.
                timeEnd = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86399;
                whereEnd=" and m.yyrq<="+timeEnd;

            }

            // Order matters only for readability; every fragment begins with " and ", so the query
            // text in GetQtXpSjFx must supply the leading WHERE condition that these extend.
            whereOrderTime = whereBegin + whereEnd + zdWhere + spWhere + gdwhere + yyField + dgyfield;
            
            // Color and size columns are selected only when their checkboxes are ticked. The stock
            // lookup in ApplyReferencePrices reads gg1_id and gg2_id only under the same checkbox
            // states, so the columns it needs are present.
            if (chkColor.Checked)
            {
                spField = ",mx.gg1_id,mx.gg1dm  '颜色代码',mx.gg1mc '颜色名称',mx.gg1nt '颜色描述'";
                ft_spField=",mx.gg1_id,mx.gg1dm,mx.gg1mc,mx.gg1nt";
            }
            if (chkSize.Checked)
            {
                gg2field = ",mx.gg2_id,mx.gg2dm '尺码代码',mx.gg2mc '尺码名称'";
                ft_gg2field = ",mx.gg2_id,mx.gg2dm,mx.gg2mc";
            }

            zdField = spField + gg2field ;
            ft_zdField = ft_spField + ft_gg2field;


            using (BaseDataSourceRule sourceRule = new BaseDataSourceRule())
            {
                // The result is stored in the field dtTb, not just returned, so the export button
                // and the callback can reach the same table later.
                dtTb = Bus_Rule_ReportQuerySource.GetQtXpSjFx(strJion, whereOrderTime, zdField ,ft_zdField);
            }

            // ApplyReferencePrices changes the rows in place and returns the same table object, so
            // dt_tc and dtTb refer to one table.
            DataTable dt_tc = ApplyReferencePrices(dtTb);

            return dt_tc;
        }

        /// <summary>
        /// 拆分销售与退货，计算库存、吊牌价与参考价
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        public DataTable ApplyReferencePrices(DataTable dtTb)
        {
            // When current prices are requested, xxj becomes true as soon as any table in the
            // GetXSJ dataset has a first cell greater than 0. Each table is read at Rows[0], so
            // each must hold at least one row.
            bool xxj = false;
            int XsjId = 0;
            // The checkbox is read once here, on the worker thread, and the same value decides
            // both the xxj probe above and the reference-price branch for every row.
            bool showXXJ = this.chkXXJ.Checked;
            if (showXXJ)
            {
                DataSet ds = Bus_Rule_UsersRule.GetXSJ();
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    XsjId = Convert.ToInt32(ds.Tables[j].Rows[0][0]);
                    if (XsjId > 0)
                    {
                        xxj = true;
                        break;
                    }
                }
            }

            string zdid;
            string tb;
            decimal xxj_dj = 0;
            decimal dtj = 0;
            decimal bzsj = 0;
            int shul = 0;
            int nowTime1 = 0;
            int kcs = 0;
            DataRow[] datatable = null;
            // The current time is converted once per call, so every per-terminal price lookup in
            // this pass uses the same moment.
            nowTime1 = IPOS_Common.ComputerParameter.ConvertDateTimeInt(DateTime.Now);
            string whereKC = string.Empty;
            foreach (DataRow dr in dtTb.Rows)
            {
                // An empty VIP card number is replaced with a walk-in customer label so these rows
                // group together in the pivot.
                dr["VIP卡号"] = Convert.ToString(dr["VIP卡号"]).Equals("") ? "普通顾客" : dr["VIP卡号"];
                if (Convert.ToString(dr["数量"]) != "")
                {
                    shul = Convert.ToInt32(dr["数量"]);
                }
                // A quantity of zero or more counts as sold and a negative one as returned; for
                // example, 数量 = -2 writes -2 to 退货数 and leaves 销售数 untouched.
                if (!(shul < 0))
                {
                    dr["销售数"] = shul;
                }
                else if (shul < 0)
                {
                    dr["退货数"] = shul;
                }

                // Amounts are split the same way: zero counts as a sale, and an amount of -59.00
                // goes to 退货金额 only.
                if (Convert.ToDecimal(dr["金额"]) >= 0)
                {
                    dr["销售金额"] = dr["金额"];
                }
                else if (Convert.ToDecimal(dr["金额"]) < 0)
                {
                    dr["退货金额"] = dr["金额"];
                }
                // The stock figure is looked up per row with one query each time. The key narrows
                // from terminal and product to color and/or size to match the granularity chosen
                // for the result. The four branches cover every combination of the two checkboxes.
                if (chkkc.Checked)
                {
                    if(chkColor.Checked&&chkSize.Checked)
                    {
                        whereKC =" and zd_id='"+Convert.ToInt32(dr["zd_id"])+"' and sp_id='"+dr["sp_id"]+"' and  gg1_id='"+dr["gg1_id"]+"' and gg2_id='"+dr["gg2_id"]+"'";

                    }
                    else if(chkColor.Checked&&!chkSize.Checked)
                    {
                        whereKC = " and zd_id='" + Convert.ToInt32(dr["zd_id"]) + "' and sp_id='" + dr["sp_id"] + "' and  gg1_id='" + dr["gg1_id"] + "'";
                    }
                    else if (!chkColor.Checked && chkSize.Checked)
                    {
                        whereKC = " and zd_id='" + Convert.ToInt32(dr["zd_id"]) + "' and sp_id='" + dr["sp_id"] + "' and gg2_id='" + dr["gg2_id"] + "'";

                    }
                    else if (!chkColor.Checked && !chkSize.Checked)
                    {
                        whereKC = " and zd_id='" + Convert.ToInt32(dr["zd_id"]) + "' and sp_id='" + dr["sp_id"] + "'";
                    }
                    
                    using (BaseDataSourceRule sourceRule = new BaseDataSourceRule())
                    {
                        // An empty or null stock result becomes 0 rather than failing the integer
                        // conversion.
                        String xsj = Convert.ToString(Bus_Rule_ReportQuerySource.GetZDXCTJQMKC2(whereKC));
                        if (string.IsNullOrEmpty(xsj))
                        {
                           kcs=0;
                        }
                        else
                        {
                            kcs = Convert.ToInt32(xsj);
                        }
                    }
                    dr["库存数"] = kcs;
                }
                // Finds this row's product in the preloaded price table by Id; sp_id must be
                // convertible to an integer.
                datatable = dtSPSJ.Select(String.Format("Id = {0}", Convert.ToInt32(dr["sp_id"])));
               
                // GetGroupFx maps the row's jgsd2 value to the name of a price column in dtSPSJ;
                // when it returns nothing, the fixed column "sj88" is used instead.
                string groupfx = Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(dr["jgsd2"]));
                if (string.IsNullOrEmpty(groupfx))
                {
                    groupfx = "sj88";
                }
                // With a product match, dtj takes the group price column and bzsj the tag price,
                // both treated as 0 when empty, and the tag amount is tag price times quantity;
                // for example, 199 × -1 = -199. With no match the row skips all price work,
                // keeping the sale, return and stock values already written.
                if (datatable != null && datatable.Count() > 0)
                {
                    dtj = Convert.ToString(datatable[0][groupfx]).Equals("") ? 0 : Convert.ToDecimal(datatable[0][groupfx]);
                    bzsj = Convert.ToString(datatable[0]["bzsj"]).Equals("") ? 0 : Convert.ToDecimal(datatable[0]["bzsj"]);
                    dr["吊牌价"] = bzsj;
                    dr["吊牌金额"] = bzsj * Convert.ToInt32(shul);
                }
                else
                {
                    continue;
                }

                // The reference price is filled only when current prices are shown. Without any
                // configured price table (xxj false), it falls back to the group price dtj;
                // otherwise a per-terminal table is consulted.
                if (showXXJ)
                {
                    if (!xxj)
                    {
                        dr["参考价"] = dtj;
                        dr["参考金额"] = dtj * Convert.ToInt32(shul);
                    }
                    else //如果该现价数据库中存在  那么就算还是按正常进行
                    {
                        // The table suffix is the terminal id padded or trimmed to two digits:
                        // zd_id 7 gives "07" (ipos_xsj_07), 10 gives "10", and 123 keeps its last
                        // two digits, "23" (ipos_xsj_23).
                        if (Convert.ToInt32(dr["zd_id"]) < 10)
                        {
                            zdid = "0" + Convert.ToInt32(dr["zd_id"]);
                        }
                        else
                        {
                            zdid = Convert.ToString(dr["zd_id"]).Substring(dr["zd_id"].ToString().Length - 2, 2);
                        }
                        tb = "ipos_xsj_" + zdid;
                        // GetTableXXJ looks up the price for this terminal and product at
                        // nowTime1; a result of 0 is treated as "no current price" and the group
                        // price dtj is used instead.
                        xxj_dj = Convert.ToDecimal(Bus_Rule_UsersRule.GetTableXXJ(tb, Convert.ToInt32(dr["zd_id"]), Convert.ToInt32(dr["sp_id"]), nowTime1));
                        if (xxj_dj == 0)
                        {
                            dr["参考价"] = dtj;
                            dr["参考金额"] = dtj * Convert.ToInt32(shul);
                        }
                        else
                        {
                            dr["参考价"] = xxj_dj;
                            dr["参考金额"] = xxj_dj * Convert.ToInt32(shul);
                        }
                    }
                }
            }
            // Returns the same table that was passed in, now carrying the derived columns.
            return dtTb;
        }
        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="tag"></param>
        private void LogTableCallBack(IAsyncResult tag)
        {
            // Runs on the pool thread when DataTb finishes. The AsyncResult carries the original
            // delegate, and EndInvoke on it yields DataTb's table or rethrows any exception DataTb
            // raised.
            AsyncResult reader = (AsyncResult)tag;
            GetDataDelegate dr1 = (GetDataDelegate)reader.AsyncDelegate;
            DataTable dataTable = dr1.EndInvoke(tag);
            // A null result ends the query without binding: the busy flag is cleared and the
            // spinner is disposed directly from this thread.
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else
            {
                // Binding must happen on the grid's UI thread. The marshalled branch binds the
                // field dtTb, which DataTb set to the same table object it returned.
                if (this.pivotGridControl1.InvokeRequired)
                {
                    this.pivotGridControl1.Invoke(new MethodInvoker(delegate
                    {
                        this.BindData(dtTb);
                    }));
                }
                else
                {
                    this.BindData(dataTable);
                }
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataTable"></param>
        private void BindData(DataTable dataTable)
        {
            // DataSource and Tag point at the same table, and clearing state here re-enables the
            // query button only after the grid has its data.
            this.pivotGridControl1.DataSource = dataTable;
            this.pivotGridControl1.Tag = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        /// <summary>
        /// Interrupts reportThread if it is set and clears the reference; it is called from
        /// FormClosing.
        /// </summary>
        private void StopThread()
        {
            if (reportThread != null)
            {
                this.reportThread.Interrupt();
                this.reportThread = null;
            }
        }
        /// <summary>
        /// 绑定列
        /// </summary>
        public void BindGridFird()
        {
            // Defines the fixed pivot fields. Their names must match the column names produced by
            // the query and by ApplyReferencePrices, or they bind to nothing. The row area starts
            // with terminal code, terminal name and product code, and the numeric columns go to
            // the data area.
            PivotGridField field1 = new PivotGridField("单据编号", PivotArea.FilterArea);
            PivotGridField field2 = new PivotGridField("营业日期", PivotArea.FilterArea);
            PivotGridField field3 = new PivotGridField("制单日期", PivotArea.FilterArea);
            PivotGridField field4 = new PivotGridField("单据时间", PivotArea.FilterArea);
            PivotGridField field5 = new PivotGridField("组织代码", PivotArea.FilterArea);
            PivotGridField field6 = new PivotGridField("组织名称", PivotArea.FilterArea);
            PivotGridField field7 = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField field8 = new PivotGridField("终端名称", PivotArea.RowArea) { Width = 120 };
            PivotGridField field9 = new PivotGridField("区域代码", PivotArea.FilterArea);
            PivotGridField field10 = new PivotGridField("区域名称", PivotArea.FilterArea);
            PivotGridField field11 = new PivotGridField("销售类型", PivotArea.FilterArea);
            PivotGridField field12 = new PivotGridField("库位代码", PivotArea.FilterArea);
            PivotGridField field13 = new PivotGridField("库位名称", PivotArea.FilterArea);
            PivotGridField field14 = new PivotGridField("商品代码", PivotArea.RowArea) { Width = 120 };
           
            PivotGridField field15 = new PivotGridField("商品名称", PivotArea.FilterArea) { Width = 120 };
            PivotGridField field16 = new PivotGridField("收银台", PivotArea.FilterArea);
            PivotGridField field17 = new PivotGridField("收银员", PivotArea.FilterArea);
            PivotGridField field18 = new PivotGridField("导购员", PivotArea.FilterArea);
            PivotGridField field19 = new PivotGridField("VIP卡号", PivotArea.FilterArea);
            PivotGridField field20 = new PivotGridField("顾客代码", PivotArea.FilterArea);
            PivotGridField field21 = new PivotGridField("顾客名称", PivotArea.FilterArea);
            PivotGridField field22 = new PivotGridField("类别代码", PivotArea.FilterArea);
            PivotGridField field23 = new PivotGridField("类别名称", PivotArea.FilterArea);
            PivotGridField field24 = new PivotGridField("单价", PivotArea.FilterArea);
            PivotGridField field25 = new PivotGridField("折扣", PivotArea.FilterArea);

            PivotGridField field26 = new PivotGridField("挂单标志", PivotArea.FilterArea);
            PivotGridField field27 = new PivotGridField("吊牌价", PivotArea.FilterArea);
            PivotGridField field28 = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField field29 = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField field30 = new PivotGridField("颜色描述", PivotArea.FilterArea);
            PivotGridField field31 = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField field32 = new PivotGridField("尺码名称", PivotArea.FilterArea);
           
           
            // Count fields share one custom format, while the amount fields below use "n2", which
            // shows two decimals with group separators.
            PivotGridField field33 = new PivotGridField("销售数", PivotArea.DataArea);
            field33.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field33.CellFormat.FormatString = "n00";
            field33.ValueFormat.FormatString = "n00";

            PivotGridField field34 = new PivotGridField("退货数", PivotArea.DataArea);
            field34.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field34.CellFormat.FormatString = "n00";
            field34.ValueFormat.FormatString = "n00";

            PivotGridField field35 = new PivotGridField("数量", PivotArea.DataArea);
            field35.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field35.CellFormat.FormatString = "n00";
            field35.ValueFormat.FormatString = "n00";
            PivotGridField field36 = new PivotGridField("销售金额", PivotArea.DataArea);
            field36.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field36.CellFormat.FormatString = "n2";
            field36.ValueFormat.FormatString = "n2";

            PivotGridField field37 = new PivotGridField("退货金额", PivotArea.DataArea);
            field37.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field37.CellFormat.FormatString = "n2";
            field37.ValueFormat.FormatString = "n2";

            PivotGridField field38 = new PivotGridField("吊牌金额", PivotArea.DataArea);
            field38.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field38.CellFormat.FormatString = "n2";
            field38.ValueFormat.FormatString = "n2";

            PivotGridField field39 = new PivotGridField("金额", PivotArea.DataArea);
            field39.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            field39.CellFormat.FormatString = "n2";
            field39.ValueFormat.FormatString = "n2";

           
                // The order in AddRange sets each field's position within its area; field9 to
                // field11 come before field7 and field8, which affects only the filter area
                // because those three are filter fields.
                pivotGridControl1.Fields.AddRange(new PivotGridField[]{ field1,field2, field3, 
                field4, field5, field6, field9, field10,field11,field7,field8,field12,field13,field14,
                field15,field16,field17,field18,field19, field20,field21,field22,field23,field24,field25,field26,field27,field28,field29,field30,field31,field32,
                    field33,field34,field35,field36,field37,field38,field39
                });

                // Adds one extra filter-area field for each row returned by GetFjsx, named by its
                // xsmc value, so the query result must contain columns with those names for them
                // to show data.
                DataTable dtfjsx = Bus_Rule_UsersRule.GetFjsx();

                foreach (DataRow drfj in dtfjsx.Rows)
                {
                    PivotGridField fieldxsmc = new PivotGridField(drfj["xsmc"].ToString(), PivotArea.FilterArea);
                    pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldxsmc });
                }
              

            // Sets the application-wide default skin to the name stored in the "ReportThemeSet"
            // section of the ini file, so it affects every DevExpress control using default look
            // and feel.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            pivotGridControl1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
           
            pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);
            pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);

        }
        void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Replaces the substring "Total" anywhere in cell text with the Chinese word for total, so
        /// "Total" becomes 总计 and a phrase such as "Count Total" keeps its other words.
        /// </summary>
        void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }

        /// <summary>
        /// Only the exact English header "Grand Total" on grand-total field values is translated;
        /// other header texts pass through unchanged.
        /// </summary>
        void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total") e.DisplayText = "总计";
            }
           
        }

        #region UI操作
        /// <summary>
        /// Gives the passed grid its own flat style, opting it out of the default skin set in
        /// BindGridFird.
        /// </summary>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }


     
        #endregion
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The busy flag rejects a second query until BindData or the null-result path clears
            // it, so two workers never write to dtTb at once.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }
            state = true;
            this._label = iPosReportPivotGrid.Common.DisplaySpinnerHelper.GetSpinner(pivotGridControl1);
            GetDataDelegate dr = new GetDataDelegate(DataTb);
            // DataTb runs on a thread-pool thread and LogTableCallBack receives the result; no
            // state object is passed because the callback recovers the delegate from the
            // AsyncResult.
            dr.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
            // These three calls run right away on the UI thread while the query is still running:
            // totals are reset and row order adjusted, then the old data source is released before
            // the new table arrives.
            GetHJ();
            ReleaseGC();
            IPOS_Business.Bus_Rule_UsersRule.ClearMemory();
        }

        /// <summary>
        /// Turns off totals for every field and then moves one row field to the front. Product code
        /// goes first when a terminal condition is set and GetCharCount reports 0 for it; terminal
        /// code goes first when GetCharCount reports more than 0.
        /// </summary>
        public void GetHJ()
        {
            string fieldname = string.Empty;
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {

               fieldname = pivotGridControl1.Fields[i].FieldName;
              
                pivotGridControl1.Fields[fieldname].TotalsVisibility = PivotTotalsVisibility.None;
               if (fieldname.Equals("商品代码") && ((sKehu).Length > 0 && Bus_Rule_UsersRule.GetCharCount(sKehu) == 0))
                { 
                    pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                }
              
               if (fieldname.Equals("终端代码") && Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    pivotGridControl1.Fields["终端代码"].AreaIndex = 0;
                } 
            }
            
        }
        /// <summary>
        /// Drops the grid's bound table only when one is bound, then forces a full collection and
        /// waits for finalizers. This blocks the calling thread, here the UI thread, until they
        /// finish.
        /// </summary>
        public void ReleaseGC()
        {
            if (this.pivotGridControl1.DataSource != null)
            {
                pivotGridControl1.DataSource = null;
                pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        //窗体关闭之前释放报表设计向导占用的系统资源
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // On close, the bound data is released before the spinner is disposed and the thread
            // field is interrupted.
            ReleaseGC();

            if (_label != null)
            {
                _label.Dispose();
            }
            StopThread();
        }

        private void btnSP_Click(object sender, EventArgs e)
        {
            // Opens the product multi-select dialog; this handler does not read the selection
            // back.
            CommodityTree.FrmSYMoreSelect fr = new CommodityTree.FrmSYMoreSelect();
            fr.ShowDialog();
        }

        /// <summary>
        /// Only a non-empty ViewCode updates the filter: the code shows in the button editor,
        /// ViewStr in the read-only text box, and ConditionWord becomes the product in-list.
        /// Cancelling keeps the previous selection.
        /// </summary>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmSYMoreSelect fr = new CommodityTree.FrmSYMoreSelect();
            fr.ShowDialog();
            if (fr.ViewCode != null && fr.ViewCode.Length > 0)
            {
                btnShp.Text = fr.ViewCode;
                TxtShp.Text = fr.ViewStr;
                sShangpin = fr.ConditionWord;
            }
        }


        /// <summary>
        /// Exports the current grid together with dtTb, the latest enriched table, under the report
        /// title.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            //导出
            iPosReportPivotGrid.OpeExcel.ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1,dtTb, "前台小票数据分析");
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            //打印
            iPosReportPivotGrid.Print.PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }

        /// <summary>
        /// Same picker flow as the product selector. The saved terminal condition also decides,
        /// through GetHJ, whether terminal or product code leads the row area.
        /// </summary>
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmKHMoreSelect fr = new CommodityTree.FrmKHMoreSelect();
            fr.ShowDialog();
            if (fr.ViewCode != null && fr.ViewCode.Length > 0)
            {
                btnZd.Text = fr.ViewCode;
                TxtZd.Text = fr.ViewStr;
                sKehu = fr.ConditionWord;
            }
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {
                
            }
        }
        //显示现价
        private void chkXXJ_CheckedChanged(object sender, EventArgs e)
        {
            // Checking adds standard price and amount fields plus reference price and amount
            // fields, unless a field named "xxje" already has the 参考金额 caption. These added fields
            // get no totals checkbox, and ApplyReferencePrices fills the reference pair only on
            // the next query run while the box is checked.
            if (chkXXJ.Checked == true)
            {
                if (pivotGridControl1.Fields["xxje"] == null || (pivotGridControl1.Fields["xxje"] != null && !pivotGridControl1.Fields["xxje"].Caption.Equals("参考金额")))
                {
                    PivotGridField field1 = new PivotGridField("标准售价", PivotArea.FilterArea);
                    PivotGridField field2 = new PivotGridField("标准金额", PivotArea.DataArea);
                    field2.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    field2.CellFormat.FormatString = "n2";
                    field2.ValueFormat.FormatString = "n2";

                    PivotGridField field3 = new PivotGridField("参考价", PivotArea.FilterArea);
                    PivotGridField field4 = new PivotGridField("参考金额", PivotArea.DataArea);
                    field4.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    field4.CellFormat.FormatString = "n2";
                    field4.ValueFormat.FormatString = "n2";
                    pivotGridControl1.Fields.AddRange(new PivotGridField[] { field1, field2, field3, field4 });
                }

            }
            else
            {
                // The removal checks only 参考金额 before removing both reference fields, relying on
                // the pair having been added together; the standard pair is handled the same way
                // on 标准金额.
                if (pivotGridControl1.Fields["参考金额"] != null)
                {
                    pivotGridControl1.Fields["参考金额"].Visible = false;
                    pivotGridControl1.Fields["参考价"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考金额"]);
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考价"]);
                }

                if (pivotGridControl1.Fields["标准金额"] != null)
                {
                    pivotGridControl1.Fields["标准金额"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["标准金额"]);
                    pivotGridControl1.Fields["标准售价"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["标准售价"]);
                }

            }
        }



        /// <summary>
        /// Toggles the totals panel: when it is visible the grid is undocked so it sits below the
        /// panel, and when it is hidden the grid fills the container again.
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

        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            //保存XML

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "XML 文件(*.xml)|*.xml";
            // Path.GetDirectoryName of a path ending in a backslash returns that folder itself, so
            // these checks create ReportFormat and then its report subfolder when missing.
            string NameProjectFile = Application.StartupPath + "\\ReportFormat\\";
            //判断此路径文件夹是否存在,不存在则创建 
            if (!Directory.Exists(Path.GetDirectoryName(NameProjectFile)))
                Directory.CreateDirectory(NameProjectFile);
            string sDatLogPath = String.Format(Application.StartupPath + "\\ReportFormat\\QTXPSJFXReport\\");
            if (!Directory.Exists(Path.GetDirectoryName(sDatLogPath)))
                Directory.CreateDirectory(sDatLogPath);
            saveFileDialog1.InitialDirectory = sDatLogPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFolder = saveFileDialog1.FileName;
                // ForceInitialize makes the grid finish setting up its fields before
                // SaveLayoutToXml writes the current layout to the chosen file.
                pivotGridControl1.ForceInitialize();
                pivotGridControl1.SaveLayoutToXml(sFolder);
            }


        }

        private void btnXZ_Click(object sender, EventArgs e)
        {
            //XML导入
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XML 文件(*.xml)|*.xml";
            string NameProjectFile = Application.StartupPath + "\\ReportFormat\\";
            //判断此路径文件夹是否存在,不存在则创建 
            if (!Directory.Exists(Path.GetDirectoryName(NameProjectFile)))
                Directory.CreateDirectory(NameProjectFile);
            string sDatLogPath = String.Format(Application.StartupPath + "\\ReportFormat\\QTXPSJFXReport\\");
            if (!Directory.Exists(Path.GetDirectoryName(sDatLogPath)))
                Directory.CreateDirectory(sDatLogPath);
            openFileDialog1.InitialDirectory = sDatLogPath;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFolder = openFileDialog1.FileName;
                bool isexit = false;
                // With no XmlResolver the document loads without fetching external DTDs or
                // entities. The file is accepted only if its XtraSerializer root has at least one
                // child element named "property"; any other file is ignored silently.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sFolder);
                XmlNode person = xmlDoc.SelectSingleNode("XtraSerializer");
                if (person == null)
                {
                    return;
                }
                XmlNodeList childs = person.ChildNodes;
                foreach (XmlNode child in childs)
                {
                    if (child.Name == "property")
                    {
                        isexit = true;
                        break;
                    }
                }
                if (isexit)
                {
                    // Restores the full layout (fields, areas, order and appearance) from the
                    // accepted file into the grid.
                    pivotGridControl1.RestoreLayoutFromXml(sFolder, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }

            }
        }

        /// <summary>
        /// Single-select picker for the cashier filter. As with the other pickers, an empty
        /// ViewCode leaves the previous choice in place.
        /// </summary>
        private void btnsyy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmDYSingleSelect fr = new CommodityTree.FrmDYSingleSelect();
            fr.ShowDialog();
            if (fr.ViewCode != null && fr.ViewCode.Length > 0)
            {
                btnsyy.Text = fr.ViewCode;
                Txtsyy.Text = fr.ViewStr;
                sSyy = fr.ConditionWord;
            }
        }

        /// <summary>
        /// Uses the same single-select dialog as the cashier picker, but stores its condition as
        /// the sales-guide filter.
        /// </summary>
        private void btnDgy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmDYSingleSelect fr = new CommodityTree.FrmDYSingleSelect();
            fr.ShowDialog();
            if (fr.ViewCode != null && fr.ViewCode.Length > 0)
            {
                btnDgy.Text = fr.ViewCode;
                TxtDgy.Text = fr.ViewStr;
                sDgy = fr.ConditionWord;
            }
        }

        /// <summary>
        /// Adds the stock data field when checked, unless a field of that name already has the
        /// matching caption, and removes it when unchecked. ApplyReferencePrices fills 库存数 only if
        /// this box is checked when the query runs.
        /// </summary>
        private void chkkc_CheckedChanged(object sender, EventArgs e)
        {
            if (chkkc.Checked == true)
            {
                if (pivotGridControl1.Fields["库存数"] == null || (pivotGridControl1.Fields["库存数"] != null && !pivotGridControl1.Fields["库存数"].Caption.Equals("库存数")))
                {
                    PivotGridField field1 = new PivotGridField("库存数", PivotArea.DataArea);
                    field1.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    field1.CellFormat.FormatString = "n00";
                    field1.ValueFormat.FormatString = "n00";
                    pivotGridControl1.Fields.AddRange(new PivotGridField[] { field1 });
                }

            }
            else
            {
                if (pivotGridControl1.Fields["库存数"] != null)
                {
                    pivotGridControl1.Fields["库存数"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["库存数"]);
                }
            }
        }

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// StopThread interrupts this thread on close; the query itself runs through the delegate's
        /// BeginInvoke.
        /// </summary>
        private System.Threading.Thread reportThread;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.ButtonEdit btnShp;
        private System.Windows.Forms.TextBox TxtShp;
        private System.Windows.Forms.Label lblShp;
        private DevExpress.XtraEditors.CheckEdit chkColor;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private System.Windows.Forms.Label lblZd;
        private System.Windows.Forms.TextBox TxtZd;
        private DevExpress.XtraEditors.ButtonEdit btnZd;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit chkXXJ;
        private DevExpress.XtraEditors.SimpleButton btnHJX;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraEditors.PanelControl panHZ;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DateEnd;
        private DevExpress.XtraEditors.DateEdit DateBegin;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.Label lblDy;
        private System.Windows.Forms.TextBox TxtDgy;
        private DevExpress.XtraEditors.ButtonEdit btnDgy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txtsyy;
        private DevExpress.XtraEditors.ButtonEdit btnsyy;
        private DevExpress.XtraEditors.CheckEdit chkgd;
        private DevExpress.XtraEditors.CheckEdit chkkc;

        /// <summary>
        /// Disposing the container also disposes toolTip1, which was created with it; the spinner
        /// label is disposed separately in the closing handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and hooks the form events. chkkc starts hidden, and both
        /// date editors start with null values, which Load then partly overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkkc = new DevExpress.XtraEditors.CheckEdit();
            this.chkgd = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.Txtsyy = new System.Windows.Forms.TextBox();
            this.btnsyy = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDy = new System.Windows.Forms.Label();
            this.TxtDgy = new System.Windows.Forms.TextBox();
            this.btnDgy = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DateEnd = new DevExpress.XtraEditors.DateEdit();
            this.DateBegin = new DevExpress.XtraEditors.DateEdit();
            this.lblRq = new System.Windows.Forms.Label();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.btnHJX = new DevExpress.XtraEditors.SimpleButton();
            this.chkXXJ = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblZd = new System.Windows.Forms.Label();
            this.TxtZd = new System.Windows.Forms.TextBox();
            this.btnZd = new DevExpress.XtraEditors.ButtonEdit();
            this.chkColor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.lblShp = new System.Windows.Forms.Label();
            this.TxtShp = new System.Windows.Forms.TextBox();
            this.btnShp = new DevExpress.XtraEditors.ButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.panHZ = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkkc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkgd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsyy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(493, 78);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkkc);
            this.panel1.Controls.Add(this.chkgd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Txtsyy);
            this.panel1.Controls.Add(this.btnsyy);
            this.panel1.Controls.Add(this.lblDy);
            this.panel1.Controls.Add(this.TxtDgy);
            this.panel1.Controls.Add(this.btnDgy);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.DateEnd);
            this.panel1.Controls.Add(this.DateBegin);
            this.panel1.Controls.Add(this.lblRq);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.btnHJX);
            this.panel1.Controls.Add(this.chkXXJ);
            this.panel1.Controls.Add(this.simpleButton3);
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.lblZd);
            this.panel1.Controls.Add(this.TxtZd);
            this.panel1.Controls.Add(this.btnZd);
            this.panel1.Controls.Add(this.chkColor);
            this.panel1.Controls.Add(this.chkSize);
            this.panel1.Controls.Add(this.lblShp);
            this.panel1.Controls.Add(this.TxtShp);
            this.panel1.Controls.Add(this.btnShp);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Location = new System.Drawing.Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1124, 110);
            this.panel1.TabIndex = 2;
            // 
            // chkkc
            // 
            this.chkkc.Location = new System.Drawing.Point(362, 82);
            this.chkkc.Name = "chkkc";
            this.chkkc.Properties.Caption = "显示库存";
            this.chkkc.Size = new System.Drawing.Size(84, 19);
            this.chkkc.TabIndex = 54;
            this.chkkc.Visible = false;
            this.chkkc.CheckedChanged += new System.EventHandler(this.chkkc_CheckedChanged);
            // 
            // chkgd
            // 
            this.chkgd.Location = new System.Drawing.Point(150, 83);
            this.chkgd.Name = "chkgd";
            this.chkgd.Properties.Caption = "显示挂单小票";
            this.chkgd.Size = new System.Drawing.Size(99, 19);
            this.chkgd.TabIndex = 53;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(25, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "收银员";
            // 
            // Txtsyy
            // 
            this.Txtsyy.Location = new System.Drawing.Point(205, 49);
            this.Txtsyy.Name = "Txtsyy";
            this.Txtsyy.ReadOnly = true;
            this.Txtsyy.Size = new System.Drawing.Size(119, 21);
            this.Txtsyy.TabIndex = 51;
            // 
            // btnsyy
            // 
            this.btnsyy.Location = new System.Drawing.Point(73, 49);
            this.btnsyy.Name = "btnsyy";
            this.btnsyy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnsyy.Size = new System.Drawing.Size(132, 21);
            this.btnsyy.TabIndex = 50;
            this.btnsyy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnsyy_ButtonClick);
            // 
            // lblDy
            // 
            this.lblDy.AutoSize = true;
            this.lblDy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDy.Location = new System.Drawing.Point(362, 52);
            this.lblDy.Name = "lblDy";
            this.lblDy.Size = new System.Drawing.Size(44, 12);
            this.lblDy.TabIndex = 49;
            this.lblDy.Text = "导购员";
            // 
            // TxtDgy
            // 
            this.TxtDgy.Location = new System.Drawing.Point(547, 47);
            this.TxtDgy.Name = "TxtDgy";
            this.TxtDgy.ReadOnly = true;
            this.TxtDgy.Size = new System.Drawing.Size(119, 21);
            this.TxtDgy.TabIndex = 48;
            // 
            // btnDgy
            // 
            this.btnDgy.Location = new System.Drawing.Point(415, 47);
            this.btnDgy.Name = "btnDgy";
            this.btnDgy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnDgy.Size = new System.Drawing.Size(132, 21);
            this.btnDgy.TabIndex = 47;
            this.btnDgy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDgy_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(183, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 43;
            this.labelControl1.Text = "~";
            // 
            // DateEnd
            // 
            this.DateEnd.EditValue = null;
            this.DateEnd.Location = new System.Drawing.Point(202, 12);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEnd.Size = new System.Drawing.Size(100, 21);
            this.DateEnd.TabIndex = 42;
            // 
            // DateBegin
            // 
            this.DateBegin.EditValue = null;
            this.DateBegin.Location = new System.Drawing.Point(73, 12);
            this.DateBegin.Name = "DateBegin";
            this.DateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateBegin.Size = new System.Drawing.Size(100, 21);
            this.DateBegin.TabIndex = 41;
            // 
            // lblRq
            // 
            this.lblRq.AutoSize = true;
            this.lblRq.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRq.Location = new System.Drawing.Point(11, 18);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(57, 12);
            this.lblRq.TabIndex = 40;
            this.lblRq.Text = "营业日期";
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(1022, 78);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 39;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(913, 78);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 38;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(805, 79);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 34;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(266, 82);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(84, 19);
            this.chkXXJ.TabIndex = 24;
            this.chkXXJ.CheckedChanged += new System.EventHandler(this.chkXXJ_CheckedChanged);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(698, 78);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(80, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(595, 78);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 22;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // lblZd
            // 
            this.lblZd.AutoSize = true;
            this.lblZd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZd.Location = new System.Drawing.Point(715, 15);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(31, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(883, 10);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(751, 10);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(11, 82);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 9;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(84, 82);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(62, 19);
            this.chkSize.TabIndex = 8;
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(375, 15);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(547, 9);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(415, 9);
            this.btnShp.Name = "btnShp";
            this.btnShp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShp.Size = new System.Drawing.Size(132, 21);
            this.btnShp.TabIndex = 3;
            this.btnShp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnShp_ButtonClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pivotGridControl1);
            this.panel2.Controls.Add(this.panHZ);
            this.panel2.Location = new System.Drawing.Point(12, 126);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1124, 625);
            this.panel2.TabIndex = 4;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.BackColor = System.Drawing.Color.White;
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.ForeColor = System.Drawing.Color.Black;
            pivotGridGroup1.Caption = "111";
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup2.Caption = "22222";
            pivotGridGroup2.Hierarchy = null;
            this.pivotGridControl1.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2});
            this.pivotGridControl1.Location = new System.Drawing.Point(5, 82);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(1119, 539);
            this.pivotGridControl1.TabIndex = 0;
            // 
            // panHZ
            // 
            this.panHZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
            this.panHZ.Location = new System.Drawing.Point(3, 3);
            this.panHZ.Name = "panHZ";
            this.panHZ.Size = new System.Drawing.Size(1121, 73);
            this.panHZ.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1113, 62);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FrmQTXPSJFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1148, 756);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmQTXPSJFXReport";
            this.Text = "前台小票数据分析";
            this.Load += new System.EventHandler(this.FrmQTXPSJFXReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkkc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkgd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsyy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDgy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
