/*
 * Builds a pivot-grid report of stock movements (quantities and amounts per terminal and product,
 * split into an opening part and an in-period part) from filter controls and the signed-in user's
 * permissions. A query click runs DataTb on a thread-pool thread through a delegate; DataTb turns
 * the controls and BaseForm.UserInfo into SQL fragments, fetches rows, and DtXXJ reprices them and
 * splits them by date. LogTableCallBack takes the result back to the UI thread and BindData binds
 * it. The state flag and the _label spinner are shared by the click and the callback, and they
 * keep queries from overlapping. Pivot fields are laid out once at load, and the amount check
 * boxes add or remove price and amount fields; layouts can be saved to XML files and restored from
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using IPOS_Business;
using IPOS_Common;
using System.Threading;
using System.Data;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.Print;
using iPosReportPivotGrid.OpeExcel;
using System.IO;

namespace iPosReportPivotGrid
{
    /// <summary>
    /// 佰丽源进销存数据分析统计
    /// </summary>
    public partial class FrmBLYJXCSJFXReport : BaseForm
    {
        #region 默认构造函数

        /// <summary>
        /// Same signature as DataTb, so the query can run through BeginInvoke and be finished with
        /// EndInvoke in LogTableCallBack.
        /// </summary>
        delegate DataTable GetDataDelegate();
        /// <summary>
        /// Set to true by the query click and back to false by BindData or by a null result in the
        /// callback; while it is true, further query clicks only show a message.
        /// </summary>
        Boolean state = false;
        /// <summary>
        /// Spinner shown over the pivot grid during a query; the callback path and form closing
        /// dispose it.
        /// </summary>
        Label _label = null;
        /// <summary>
        /// Table produced by DtXXJ; it is what the grid shows and what export writes, and it stays
        /// null until the first query finishes.
        /// </summary>
        DataTable dtNewTb = null;
        /// <summary>
        /// Product price table loaded once at form load; DtXXJ looks up each row's product in it by
        /// Id.
        /// </summary>
        private DataTable dtSPSJ = null;
        /// <summary>
        /// Both strings stay empty until a multi-select dialog returns a selection; while empty,
        /// DataTb falls back to the user's permission filters.
        /// </summary>
        String sShangpin = string.Empty;//商品连接字符串
        string sKehu = string.Empty;//客户连接字符串
        private Thread reportThread;

        public FrmBLYJXCSJFXReport()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体加载

        private void FrmBLYJXCSJFXReport_Load(object sender, EventArgs e)
        {
            // Defaults the range to the last month. The begin date is set before the end date, so
            // the begin-date change handler sees an empty end date and shows no warning.
            this.DateBegin.EditValue = DateTime.Now.Date.AddMonths(-1);
            this.DateEnd.EditValue = DateTime.Now.Date;
            // Runs while chkXSJe is still unchecked, so the amount fields are not added here.
            // Setting Checked on the next lines raises chkXSJe_CheckedChanged, which adds the 单价
            // and 实际金额 fields.
            BindGridFird();
            dtSPSJ = Bus_Rule_UsersRule.GetSPSJ();
            chkXSJe.Checked = true;
            // Convert.ToString turns a null result into "", so the reference-price box is hidden
            // both when the lookup gives nothing and when it gives an empty string.
            string strXsj = Convert.ToString(Bus_Rule_UsersRule.GetXsj());
            if (string.IsNullOrEmpty(strXsj))
            {
                chkXXJ.Visible = false;
            }
            else
            {
                chkXXJ.Visible = true;
            }
            // Called after the amount fields exist, so the totals panel also gets check boxes for
            // them; fields added later get none.
            PanXZHJX();
            panHZ.Visible = false;
            pivotGridControl1.Dock = DockStyle.Fill;
        }

        #endregion

        #region 绑定数据

        /// <summary>
        /// Builds one check box per pivot field in the hidden totals panel. Each box's Name is the
        /// field's FieldName, and MyClick uses that name to find the field whose totals it
        /// switches. Boxes start unchecked.
        /// </summary>
        public void PanXZHJX()
        {
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                CheckBox ck = new CheckBox();
                ck.Height = 20;
                ck.Width = 60;
                ck.Cursor = Cursors.Hand;
                ck.Checked = false;
                ck.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                ck.Name = pivotGridControl1.Fields[i].FieldName;
                ck.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(ck, Convert.ToString(pivotGridControl1.Fields[i]));
                ck.Click += new EventHandler(MyClick);
                flowLayoutPanel1.Controls.Add(ck);
            }
            panHZ.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// 取得数据源
        /// </summary>
        private DataTable DataTb()
        {
            // Each filter fragment below either stays empty or starts with " and", so any
            // combination of them can be joined into one condition string.
            string strpp = string.Empty;    //品牌权限关联
            string strsl = string.Empty;    //不显示没有发生业务的商品
            string strconn = string.Empty;  //最终的where条件
            string str6 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            string strqs = Convert.ToDateTime(this.DateBegin.EditValue).ToString("yyyy-MM-dd");
            string strjz = Convert.ToDateTime(this.DateEnd.EditValue).ToString("yyyy-MM-dd");

            // Combo items are 未确认 (0), 已确认 (1) and 所有 (2). Index 2, or no selection (-1), adds no
            // qr condition.
            int zt = cmbRkZt.SelectedIndex;  //0 为未确认 1 为 已确认
            string strOrg = string.Empty;
            string strZt = string.Empty;
            string strSp = string.Empty;
            string strOrgMi, strOrgMx;

            // An explicit terminal selection overrides the permission rules. Without one, users
            // with glfw = 1 and user_type = 1 are limited to the customers matched by the
            // expressions from GetGLFWMI/GetGLFWMX, and GetGLJTMX decides whether the MX
            // expression is used alone. Any other user whose org_id is not "1" is limited to
            // customers whose pid is that org. org 1 gets no terminal filter.
            if (!string.IsNullOrEmpty(sKehu))
            {
                strOrg = " and zd_id in (" + sKehu + ")";
            }
            else
            {
                if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
                {
                    strOrgMi = Bus_Rule_UsersRule.GetGLFWMI(BaseForm.UserInfo["user_code"].ToString());
                    strOrgMx = Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(BaseForm.UserInfo["user_code"].ToString()))
                    {
                        strOrg = " and zd_id in (select Id from com_base_kehu where ( " + strOrgMx + "))";
                    }
                    else
                    {
                        strOrg = " and zd_id in (select Id from com_base_kehu where (" + strOrgMi + " " + Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else if (!BaseForm.UserInfo["org_id"].ToString().Equals("1"))
                {
                    strOrg = " and zd_id in (select Id from com_base_kehu where pid =" + BaseForm.UserInfo["org_id"].ToString() + ")";
                }
            }

            // The brand-permission join is added only when no products were picked explicitly; an
            // explicit product list replaces it.
            if (!string.IsNullOrEmpty(sShangpin))
            {
                strSp = " and sp_id in (" + sShangpin + ")";
            }
            else if (Convert.ToInt16(BaseForm.UserInfo["user_ppgl"]) == 1)
            {
                strpp = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + BaseForm.UserInfo["user_id"].ToString();
            }

            if (zt == 1)
            {
                strZt = " and  qr=1 ";
            }
            else if (zt == 0)
            {
                strZt = " and  qr=0";
            }

            if (ChkNoSP.Checked)
            {
                strsl = " and sl<>0";
            }

            strconn = strZt + strOrg + strSp + strsl;

            // The extra select columns have the same names as the colour and size filter fields
            // laid out in BindGridFird, so those fields get data only when the matching box is
            // checked.
            if (chkColor.Checked)
            {
                str4 = ",gg1.ggdm '颜色代码',gg1.ggmc '颜色名称',tmp.gg1nt as '颜色描述'";
            }

            if (chkSize.Checked)
            {
                str5 = ",gg2.ggdm '尺码代码',gg2.ggmc '尺码名称'";
            }
            str6 = str4 + str5;

            #region

            DataTable dtCLTb = null;
            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule rule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
            {
                // The date range goes as yyyy-MM-dd strings, together with the joined where
                // fragments, the extra colour/size columns and the optional brand join.
                dtCLTb = Bus_Rule_ReportQuerySource.GetBLYJXCSJFXDataSource(strqs, strjz, strconn, str6, strpp);
            }
            #endregion

            #region

            DataTable newdt = DtXXJ(dtCLTb);
            #endregion

            return newdt;

        }

        #region 现行价计算
        /// <summary>
        /// Copies the fetched rows into a new table with the same schema and fills in price and
        /// amount columns. Unit price comes from the product table column chosen by the terminal's
        /// price group. With 显示现行价 checked, a reference price is also filled in. The result is also
        /// stored in dtNewTb.
        /// </summary>
        public DataTable DtXXJ(DataTable dtCLTb)
        {
            bool tzServer = false;
            int intTzServer = 0;
            bool isSelected = chkXXJ.Checked;
            // Multi-server mode is used when the reference-price box is checked and any table from
            // GetXSJ has a first cell greater than 0; the loop stops at the first such table. The
            // first row of each table is read.
            if (isSelected == true)
            {
                DataSet result = Bus_Rule_UsersRule.GetXSJ();
                for (int i = 0; i < result.Tables.Count; i++)
                {
                    intTzServer = Convert.ToInt32(result.Tables[i].Rows[0][0]);
                    if (intTzServer > 0)
                    {
                        tzServer = true;
                        break;
                    }
                }
            }
            // Customer table; its jgsd2 column picks, through GetGroupFx, which price column of
            // the product table to use for a terminal.
            DataTable dttmpz = Bus_Rule_UsersRule.GetKeHuXZ();
            string fileds = string.Empty;
            string selname = string.Empty;
            string strtable = string.Empty;
            DataRow[] sumRows = null;
            DataRow[] drz = null;
            decimal decDj = 0, decJe = 0;
            int intSl = 0;

            #region 现行价算法

            int iDatetime = 0;
            int iJS = 0;
            // Today's date as an int; it is only used as the date for the per-terminal
            // reference-price lookup.
            iDatetime = ComputerParameter.ConvertDateTimeInt(DateTime.Now);//当天日期

            // The end date converted by the same helper, and compared with 日期确认, which must be a
            // non-null int column because Field<int> is used on it.
            iJS = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(this.DateEnd.EditValue));
            IEnumerable<DataRow> query =
                    from row in dtCLTb.AsEnumerable()
                    where row.Field<int>("日期确认") <= iJS
                    select row;

            // The "未确认" option (index 0) uses the same cut-off on 日期确认, the only date the
            // query returns.
            if (cmbRkZt.SelectedIndex == 0)
            {
                query =
                    from row in dtCLTb.AsEnumerable()
                    where row.Field<int>("日期确认") <= iJS
                    select row;
            }

            #endregion
            DataRow dr2 = null;
            // Clone copies the schema but no rows, so only the rows the loop adds end up in the
            // result.
            dtNewTb = dtCLTb.Clone();

            foreach (DataRow row in query)
            {
                dr2 = dtNewTb.NewRow();
                dr2.BeginEdit();
                dr2.ItemArray = row.ItemArray;
                // Empty quantities, including DBNull (which Convert.ToString turns into ""), leave
                // intSl unchanged.
                if (Convert.ToString(row["sl"]) != "")
                {
                    intSl = Convert.ToInt32(row["sl"]);
                }
                sumRows = dtSPSJ.Select(string.Format("Id = {0}", Convert.ToInt32(row["sp_id"])));
                drz = dttmpz.Select(string.Format("Id = {0}", Convert.ToInt32(row["zd_id"])));
                if (drz != null && drz.Count() > 0)
                {
                    fileds = Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(drz[0]["jgsd2"]));
                }
                // sj88 is the price column used when no group column name was found.
                if (string.IsNullOrEmpty(fileds))
                {
                    fileds = "sj88";
                }
                // A row whose product is not in the price table is skipped and never added.
                // Example: unit price 12.50 and sl = 4 give 单价 12.50 and 实际金额 50.00 at this point.
                // That amount stays only for rows whose 日期 is after the end date, because the date
                // blocks below overwrite it for the other rows.
                if (sumRows != null && sumRows.Count() > 0)
                {
                    decDj = Convert.ToString(sumRows[0][fileds]).Equals("") ? 0 : Convert.ToDecimal(sumRows[0][fileds]);
                    dr2["单价"] = decDj;
                    dr2["实际金额"] = decDj * intSl;

                    decimal decStPrice = 0;
                    decStPrice = Convert.ToString(sumRows[0]["bzsj"]).Equals("") ? 0 : Convert.ToDecimal(sumRows[0]["bzsj"]);
                    dr2["标准售价"] = decStPrice;
                    dr2["标准金额"] = decStPrice * intSl;
                }
                else { continue; }
                if (isSelected)
                {
                    // Single-server mode uses the group price as the reference price. Opening rows
                    // take their quantity from slc and in-period rows from slz, but the reference
                    // amount is always price times intSl, which comes from sl.
                    if (!tzServer)//单个服务器
                    {
                        //单据日期
                        if (Convert.ToDateTime(row["日期"]) < Convert.ToDateTime(this.DateBegin.EditValue))
                        {
                            dr2["单据类型"] = row["QCLX"];

                            dr2["数量"] = row["slc"];
                            dr2["参考价"] = decDj;
                            dr2["参考金额"] = decDj * intSl;
                        }
                        //单据日期+库存本期发生
                        if (Convert.ToDateTime(this.DateBegin.EditValue) <= Convert.ToDateTime(row["日期"])
                            && Convert.ToDateTime(row["日期"]) <= Convert.ToDateTime(this.DateEnd.EditValue))
                        {
                            dr2["数量"] = row["slz"];
                            dr2["参考价"] = decDj;
                            dr2["参考金额"] = decDj * intSl;
                        }
                    }
                    else //多个服务器
                    {
                        // Builds a two-digit table suffix from the terminal id: 7 gives "07", 45
                        // gives "45", 123 gives "23" (last two digits).
                        if (Convert.ToInt32(row["zd_id"]) < 10)
                        {
                            selname = "0" + Convert.ToInt32(row["zd_id"]);
                        }
                        else
                        {
                            selname = Convert.ToString(row["zd_id"]).Substring(row["zd_id"].ToString().Length - 2, 2);
                        }
                        strtable = "ipos_xsj_" + selname;
                        // A returned price of 0 means no current price was found for that terminal
                        // and product; the branches below then fall back to the group price decDj.
                        decJe = Convert.ToDecimal(Bus_Rule_UsersRule.GetTableXXJ(strtable, Convert.ToInt32(row["zd_id"]), Convert.ToInt32(row["sp_id"]), iDatetime));

                        //单据日期
                        if (Convert.ToDateTime(row["日期"]) < Convert.ToDateTime(this.DateBegin.EditValue))
                        {
                            if (decJe == new decimal(0))
                            {
                                dr2["单据类型"] = row["QCLX"];

                                dr2["数量"] = row["slc"];
                                dr2["参考价"] = decDj;
                                dr2["参考金额"] = decDj * intSl;

                            }
                            else
                            {
                                // No 单据类型 is set in this branch, but the final block sets it for
                                // opening rows in every case.
                                dr2["数量"] = row["slc"];
                                dr2["参考价"] = decJe;
                                dr2["参考金额"] = decJe * intSl;
                            }
                        }
                        //单据日期+库存本期发生
                        if (Convert.ToDateTime(this.DateBegin.EditValue) <= Convert.ToDateTime(row["日期"])
                            && Convert.ToDateTime(row["日期"]) <= Convert.ToDateTime(this.DateEnd.EditValue))
                        {
                            if (decJe == new decimal(0))
                            {
                                dr2["数量"] = row["slz"];
                                dr2["参考价"] = decDj;
                                dr2["参考金额"] = decDj * intSl;
                            }
                            else
                            {
                                dr2["数量"] = row["slz"];
                                dr2["参考价"] = decJe;
                                dr2["参考金额"] = decJe * intSl;
                            }
                        }
                    }

                }
                // With "未确认" selected, empty quantities and amounts are replaced with 0. Otherwise
                // the values are copied as they are. Both split the period on 日期.
                // In both cases this block runs after the reference-price block, so its 数量 and
                // 实际金额 are the final values.
                if (cmbRkZt.SelectedIndex == 0)
                {
                    //单据日期
                    if (Convert.ToDateTime(row["日期"]) < Convert.ToDateTime(this.DateBegin.EditValue))
                    {
                        dr2["单据类型"] = row["QCLX"];
                        // Empty values, including DBNull, become 0 so the grid sums numbers. Rows
                        // on the begin date itself count as in-period, because the second test
                        // uses <=.
                        dr2["数量"] = Convert.ToString(row["slc"]).Equals("") ? 0 : row["slc"];
                        dr2["实际金额"] = Convert.ToString(row["jec"]).Equals("") ? 0 : row["jec"];
                    }
                    //单据日期+库存本期发生
                    if (Convert.ToDateTime(this.DateBegin.EditValue) <= Convert.ToDateTime(row["日期"])
                        && Convert.ToDateTime(row["日期"]) <= Convert.ToDateTime(this.DateEnd.EditValue))
                    {
                        dr2["数量"] = Convert.ToString(row["slz"]).Equals("") ? 0 : row["slz"];
                        dr2["实际金额"] = Convert.ToString(row["jez"]).Equals("") ? 0 : row["jez"];
                    }
                }
                else
                {
                    //单据日期
                    if (Convert.ToDateTime(row["日期"]) < Convert.ToDateTime(this.DateBegin.EditValue))
                    {
                        dr2["单据类型"] = row["QCLX"];
                        dr2["数量"] = row["slc"];
                        dr2["实际金额"] = row["jec"];
                    }
                    //单据日期+库存本期发生
                    if (Convert.ToDateTime(this.DateBegin.EditValue) <= Convert.ToDateTime(row["日期"])
                        && Convert.ToDateTime(row["日期"]) <= Convert.ToDateTime(this.DateEnd.EditValue))
                    {
                        dr2["数量"] = row["slz"];
                        dr2["实际金额"] = row["jez"];
                    }
                }
                dr2.EndEdit();
                dtNewTb.Rows.Add(dr2);
            }
            return dtNewTb;
        }
        #endregion

        private void LogTableCallBack(IAsyncResult tag)
        {
            // Runs on the thread-pool thread that ran DataTb. EndInvoke returns the table and
            // rethrows any exception DataTb raised.
            System.Runtime.Remoting.Messaging.AsyncResult _AsyncResult = (System.Runtime.Remoting.Messaging.AsyncResult)tag;
            GetDataDelegate gdd = (GetDataDelegate)_AsyncResult.AsyncDelegate;
            DataTable dt = gdd.EndInvoke(tag);
            // A null result releases the query lock and removes the spinner without touching the
            // grid.
            if (null == dt)
            {
                this.state = false;
                if (null != _label)
                    _label.Dispose();
                return;
            }
            // Grid properties must be set on the UI thread, so binding goes through Invoke. DtXXJ
            // returns dtNewTb itself, so the field and dt refer to the same table here.
            if (pivotGridControl1.InvokeRequired)
            {
                MethodInvoker method = delegate
                                           {
                                               BindData(dtNewTb);
                                           };
                this.pivotGridControl1.Invoke(method);
            }
            else
                BindData(dt);
        }

        /// <summary>
        /// Binds the table, keeps it in Tag as well, then releases the query lock and removes the
        /// spinner. It must run on the UI thread.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            this.pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;
            this.state = false;

            if (null != _label)
                _label.Dispose();
        }

        private void StopThread()
        {
            if (reportThread != null) // 线程反复开启后原线程残留之处理
            {
                reportThread.Interrupt();//中断当前线程
                reportThread = null;
            }
        }

        /// <summary>
        /// 绑定Grid
        /// </summary>
        public void BindGridFird()
        {

            // The local variable names do not match the columns they bind to; go by the field-name
            // strings. FilterArea fields start hidden in the filter header, row fields group the
            // rows, 单据类型 forms the columns, and 数量 is summed with format n00.
            PivotGridField fieldqydm = new PivotGridField();
            fieldqydm.FieldName = "区域代码";
            fieldqydm.Area = PivotArea.FilterArea;
            PivotGridField fieldqymc = new PivotGridField("区域名称", PivotArea.FilterArea);
            PivotGridField fieldzdmc = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField fieldxslx = new PivotGridField("终端名称", PivotArea.RowArea);
            fieldxslx.Width = 120;
            PivotGridField fieldspdm = new PivotGridField("商品代码", PivotArea.RowArea);
            fieldspdm.Width = 120;
            PivotGridField fieldspmc = new PivotGridField("商品名称", PivotArea.FilterArea);
            PivotGridField fieldrq = new PivotGridField("终端性质", PivotArea.FilterArea);
            PivotGridField fieldhycl = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField fieldzdwd = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField fieldcldm = new PivotGridField("颜色描述", PivotArea.FilterArea);
            PivotGridField fieldclmc = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField fieldclzl = new PivotGridField("尺码名称", PivotArea.FilterArea);
            PivotGridField fieldqrrq = new PivotGridField("确认日期", PivotArea.FilterArea);
            PivotGridField fieldjhrq = new PivotGridField("单据类型", PivotArea.ColumnArea);
            PivotGridField fieldcbj = new PivotGridField("数量", PivotArea.DataArea);
            fieldcbj.CellFormat.FormatType = FormatType.Custom;
            fieldcbj.CellFormat.FormatString = "n00";
            fieldcbj.ValueFormat.FormatType = FormatType.Custom;
            fieldcbj.ValueFormat.FormatString = "n00";


            pivotGridControl1.Fields.AddRange(new[] { 
                                                              fieldqydm,fieldqymc,
                                                              fieldzdmc,fieldxslx, fieldspdm,
                                                              fieldspmc,fieldrq,
                                                              fieldcbj,
                                                              fieldhycl,
                                                              fieldzdwd,
                                                              fieldcldm,fieldclmc,fieldclzl,
                                                              fieldqrrq,
                                                              fieldjhrq
                                                          });
            #region 判断试算开关是否打开

            // Unchecked during form load, so this branch adds the amount fields only if
            // BindGridFird is called again later.
            if (chkXSJe.Checked)
            {
                PivotGridField xsje = new PivotGridField("实际金额", PivotArea.DataArea);
                xsje.CellFormat.FormatType = FormatType.Custom;
                xsje.CellFormat.FormatString = "n2";
                xsje.ValueFormat.FormatString = "n2";
                pivotGridControl1.Fields.AddRange(new[] { xsje });
                if (chkXXJ.Checked)
                {
                    PivotGridField xxj = new PivotGridField("参考价", PivotArea.FilterArea);
                    PivotGridField xxje = new PivotGridField("参考金额", PivotArea.DataArea);
                    xxje.CellFormat.FormatType = FormatType.Custom;
                    xxje.CellFormat.FormatString = "n2";
                    xxje.ValueFormat.FormatString = "n2";
                    pivotGridControl1.Fields.AddRange(new[] { xxj, xxje });
                }
            }

            #endregion

            #region 附加属性

            // Adds one filter field for each extra attribute row, named by its xsmc column; its
            // data comes only if the fetched table has a column with that name.
            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow dr in dt.Rows)
            {
                PivotGridField _field = new PivotGridField(dr["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(new[] { _field });
            }

            #endregion

            // Sets the application-wide default skin, read from the ReportThemeSet /
            // UserLookAndFeelSkinName entry of the ini file, so other DevExpress controls that use
            // the default look and feel change too.
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

            pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);

            this.pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);
        }

        private void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the English word Total in data cell texts with 总计.
        /// </summary>
        void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
                
        }

        /// <summary>
        /// Subscribed at every query click. The column grand total header becomes 8-期末 and the row
        /// grand total becomes 总计. Other totals keep their prefix, for example "Shop A Total"
        /// becomes "Shop A 总计".
        /// </summary>
        void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total" && e.IsColumn) e.DisplayText = "8-期末";
                if (e.DisplayText == "Grand Total" && !e.IsColumn) e.DisplayText = "总计";
            }

            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }

        /// <summary>
        /// 移除皮肤
        /// </summary>
        /// <param name="pivot"></param>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }
        #endregion

        #region 查询事件

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Stops a second query while one is running; the flag is cleared in BindData or in the
            // callback when the result is null.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }
            state = true;
            _label = DisplaySpinnerHelper.GetSpinner(this.pivotGridControl1);

            GetDataDelegate gdd = new GetDataDelegate(DataTb);
            // DataTb runs on a thread-pool thread, and this method returns at once;
            // LogTableCallBack finishes the work.
            gdd.BeginInvoke(new AsyncCallback(LogTableCallBack), null);

            pivotGridControl1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            // Runs right away on the UI thread, before the new data arrives, so it changes the
            // current fields only.
            GetHJ();

        }

        /// <summary>
        /// 留着合计
        /// </summary>
        public void GetHJ()
        {
            string strFieldName = string.Empty;
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                strFieldName = pivotGridControl1.Fields[i].FieldName;
                pivotGridControl1.Fields[strFieldName].TotalsVisibility = PivotTotalsVisibility.None;

                if (strFieldName.Equals("商品代码") && (sKehu.Length > 0 && Bus_Rule_UsersRule.GetCharCount(sKehu) == 0))
                {
                    pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                }
                if (strFieldName.Equals("终端代码") && Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    pivotGridControl1.Fields["终端代码"].AreaIndex = 0;
                }
            }
        }

        #endregion

        /// <summary>
        /// Handler for the check boxes made in PanXZHJX. The box's Name is a FieldName: checked
        /// shows automatic totals for that field, unchecked hides them.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            string selname = Convert.ToString(((CheckBox)sender).Name);
            if (((CheckBox)sender).Checked == false)
            {

                pivotGridControl1.Fields[selname].TotalsVisibility = PivotTotalsVisibility.None;

            }
            else
            {
                pivotGridControl1.Fields[selname].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }

        /// <summary>
        /// 释放GC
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

        #region 窗体关闭

        /// <summary>
        /// Releases the grid data and the spinner before the form closes.
        /// </summary>
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReleaseGC();

            if (null != this._label)
                this._label.Dispose();

            StopThread();
        }
        #endregion

        private void btnSP_Click(object sender, EventArgs e)
        {
            FrmSYMoreSelect f = new FrmSYMoreSelect();
            f.ShowDialog();

        }

        #region 商品多选事件
        /// <summary>
        /// The dialog is modal. Only a non-empty ViewCode replaces the current product choice, so
        /// closing the dialog with nothing picked keeps the previous selection. ConditionWord
        /// becomes the sp_id in-list in DataTb.
        /// </summary>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmSYMoreSelect f = new FrmSYMoreSelect();
            f.ShowDialog();
            if (null != f.ViewCode && f.ViewCode.Length > 0)
            {
                this.btnShp.Text = f.ViewCode;
                TxtShp.Text = f.ViewStr;
                sShangpin = f.ConditionWord;
            }
        }
        #endregion

        #region 客户多选事件
        /// <summary>
        /// Same pattern for terminals; ConditionWord becomes the zd_id in-list in DataTb and also
        /// steers the row order in GetHJ.
        /// </summary>
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect f = new FrmKHMoreSelect();
            f.ShowDialog();
            if (null != f.ViewCode && f.ViewCode.Length > 0)
            {
                this.btnZd.Text = f.ViewCode;
                TxtZd.Text = f.ViewStr;
                sKehu = f.ConditionWord;
            }
        }
        #endregion

        #region 导出
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Exports with dtNewTb, the table from the last finished query, which is null before
            // any query.
            ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtNewTb,"佰丽源终端进销存数据分析统计");
        }
        #endregion

        #region 打印
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }
        #endregion

        #region 自定义合计项

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            { 
            }
        }
        #endregion

        #region 日期
        /// <summary>
        /// An empty editor gives null, and a lifted comparison with null is false, so the warning
        /// only shows when both dates are set, for example begin 2 March and end 1 March. The wrong
        /// value is kept; only a message is shown.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? start = null;
            if (!string.IsNullOrEmpty(this.DateBegin.Text.Trim()))
                start = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? end = null;
            if (!string.IsNullOrEmpty(this.DateEnd.Text.Trim()))
                end = Convert.ToDateTime(this.DateEnd.EditValue);
            if (start > end)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");

            }
        }

        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? start = null;
            if (!string.IsNullOrEmpty(this.DateBegin.Text.Trim()))
                start = Convert.ToDateTime(this.DateBegin.EditValue);
            DateTime? end = null;
            if (!string.IsNullOrEmpty(this.DateEnd.Text.Trim()))
                end = Convert.ToDateTime(this.DateEnd.EditValue);
            if (start > end)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");

            }
        }

        #endregion

        #region 判断现行价是是否有空数据

        /// <summary>
        /// Checking adds 单价 (filter) and 实际金额 (data, n2) and enables the reference-price box. When
        /// that box is also checked, the standard and reference price and amount pairs are added.
        /// Unchecking clears and disables the reference-price box, which raises
        /// chkXXJ_CheckedChanged, and that handler does nothing while this box is unchecked. It
        /// then removes every price and amount field and keeps 数量 visible.
        /// </summary>
        private void chkXSJe_CheckedChanged(object sender, EventArgs e)
        {
            if (chkXSJe.Checked == true)
            {
                chkXXJ.Enabled = true;
                if (pivotGridControl1.Fields["实际金额"] == null
                    || (pivotGridControl1.Fields["实际金额"] != null && !pivotGridControl1.Fields["实际金额"].Caption.Equals("实际金额")))
                {
                    PivotGridField xsdj = new PivotGridField("单价", PivotArea.FilterArea);
                    PivotGridField xsje = new PivotGridField("实际金额", PivotArea.DataArea);
                    xsje.CellFormat.FormatType = FormatType.Custom;
                    xsje.CellFormat.FormatString = "n2";
                    xsje.ValueFormat.FormatString = "n2";
                    pivotGridControl1.Fields.AddRange(new[] { xsdj, xsje });
                }
                else
                {
                    if (pivotGridControl1.Fields["实际金额"] != null)
                    {
                        pivotGridControl1.Fields["实际金额"].Visible = false;
                        pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["实际金额"]);
                        pivotGridControl1.Fields["实际金额"].Visible = false;
                        pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["实际金额"]);
                    }
                }


                // The standard pair (标准售价, 标准金额) and the reference pair (参考价, 参考金额) are always
                // added together, and the removal branches take out each pair as a unit.
                if (chkXXJ.Checked)
                {
                    if (pivotGridControl1.Fields["参考金额"] == null || (pivotGridControl1.Fields["参考金额"] != null && !pivotGridControl1.Fields["参考金额"].Caption.Equals("参考金额")))
                    {
                        PivotGridField xxsj = new PivotGridField("标准售价", PivotArea.FilterArea);
                        PivotGridField xxje = new PivotGridField("标准金额", PivotArea.DataArea);

                        xxje.CellFormat.FormatType = FormatType.Custom;
                        xxje.CellFormat.FormatString = "n2";
                        xxje.ValueFormat.FormatString = "n2";
                        PivotGridField xxj = new PivotGridField("参考价", PivotArea.FilterArea);
                        PivotGridField xxje1 = new PivotGridField("参考金额", PivotArea.DataArea);
                        xxje1.CellFormat.FormatType = FormatType.Custom;
                        xxje1.CellFormat.FormatString = "n2";
                        xxje1.ValueFormat.FormatString = "n2";
                        pivotGridControl1.Fields.AddRange(new[] { xxsj, xxje, xxj, xxje1 });
                    }
                    else
                    {
                        if (pivotGridControl1.Fields["参考金额"] != null)
                        {
                            pivotGridControl1.Fields["参考金额"].Visible = false;
                            pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考金额"]);
                            pivotGridControl1.Fields["参考价"].Visible = false;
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
            }
            else
            {
                chkXXJ.Checked = false;
                chkXXJ.Enabled = false;
                if (pivotGridControl1.Fields["实际金额"] != null)
                {
                    pivotGridControl1.Fields["实际金额"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["实际金额"]);
                    pivotGridControl1.Fields["单价"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["单价"]);
                    pivotGridControl1.Fields["数量"].Visible = true;
                }
                if (pivotGridControl1.Fields["参考金额"] != null)
                {
                    pivotGridControl1.Fields["参考金额"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考金额"]);
                    pivotGridControl1.Fields["参考价"].Visible = false;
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
        /// Only acts while 显示金额 is checked. Checking adds the standard and reference price and
        /// amount fields, and unchecking removes both pairs. Each field is hidden before it is
        /// removed.
        /// </summary>
        private void chkXXJ_CheckedChanged(object sender, EventArgs e)
        {
            if (chkXSJe.Checked == true)
            {
                if (chkXXJ.Checked)
                {
                    if (pivotGridControl1.Fields["xxje"] == null || (pivotGridControl1.Fields["xxje"] != null && !pivotGridControl1.Fields["xxje"].Caption.Equals("参考金额")))
                    {
                        PivotGridField xxsj = new PivotGridField("标准售价", PivotArea.FilterArea);
                        PivotGridField xxje = new PivotGridField("标准金额", PivotArea.DataArea);

                        xxje.CellFormat.FormatType = FormatType.Custom;
                        xxje.CellFormat.FormatString = "n2";
                        xxje.ValueFormat.FormatString = "n2";
                        PivotGridField xxj = new PivotGridField("参考价", PivotArea.FilterArea);
                        PivotGridField xxje1 = new PivotGridField("参考金额", PivotArea.DataArea);
                        xxje1.CellFormat.FormatType = FormatType.Custom;
                        xxje1.CellFormat.FormatString = "n2";
                        xxje1.ValueFormat.FormatString = "n2";
                        pivotGridControl1.Fields.AddRange(new[] { xxsj, xxje, xxj, xxje1 });
                    }
                }
                else
                {
                    if (pivotGridControl1.Fields["参考金额"] != null)
                    {
                        pivotGridControl1.Fields["参考金额"].Visible = false;
                        pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考金额"]);
                        pivotGridControl1.Fields["参考价"].Visible = false;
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
        }

        #endregion

        #region 选择合计项及格式

        /// <summary>
        /// Shows or hides the totals panel. While the panel is visible, the grid is undocked and
        /// goes back to its layout position below the panel; while it is hidden, the grid fills the
        /// area.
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
            SaveLayout();
        }
        /// <summary>
        /// Path.GetDirectoryName on a path ending in a separator returns the folder itself, so
        /// these checks create ReportFormat and its subfolder if needed. ForceInitialize makes sure
        /// the grid's fields exist before the layout is written.
        /// </summary>
        private void SaveLayout()
        {
            SaveFileDialog openfile = new SaveFileDialog();
            openfile.Filter = "XML 文件(*.xml)|*.xml";
            string startPath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(startPath))) Directory.CreateDirectory(startPath);
            string baseFolder = string.Format(Application.StartupPath + "\\ReportFormat\\BLYJXCSJFXFormat\\", "");
            if (!Directory.Exists(Path.GetDirectoryName(baseFolder))) Directory.CreateDirectory(baseFolder);
            openfile.InitialDirectory = baseFolder;
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string path = openfile.FileName;
                this.pivotGridControl1.ForceInitialize();
                this.pivotGridControl1.SaveLayoutToXml(path);
            }

        }
        #endregion

        /// <summary>
        /// A file is applied only if its XtraSerializer root has at least one child named property;
        /// any other XML is silently ignored. The local state variable hides the query-lock field
        /// and does not change it.
        /// </summary>
        private void btnXZ_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "XML 文件(*.xml)|*.xml";
            string startPath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(startPath))) Directory.CreateDirectory(startPath);
            string baseFolder = string.Format(Application.StartupPath + "\\ReportFormat\\BLYJXCSJFXFormat\\", "");
            if (!Directory.Exists(Path.GetDirectoryName(baseFolder))) Directory.CreateDirectory(baseFolder);
            openfile.InitialDirectory = baseFolder;
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string path = openfile.FileName;
                bool state = false;
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched while the XML is loaded.
                xml.XmlResolver = null;
                xml.Load(path);
                System.Xml.XmlNode xns = xml.SelectSingleNode("XtraSerializer");
                if (xns == null) { return; }
                System.Xml.XmlNodeList selnode = xns.ChildNodes;
                foreach (System.Xml.XmlNode node in selnode)
                {

                    if (node.Name == "property")
                    {

                        state = true;
                        break;
                    }
                }
                if (state)
                {
                    // Restores the full layout, including fields, areas and formats, over the
                    // current grid; the field check boxes in the totals panel are not rebuilt.
                    this.pivotGridControl1.RestoreLayoutFromXml(path, OptionsLayoutBase.FullLayout);
                    this.pivotGridControl1.ResumeLayout();
                }


            }
        }


    }
}
