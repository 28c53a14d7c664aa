/*
 * Builds the stocktake analysis pivot report. On load the form sets up the pivot fields, a strip
 * of per-field totals checkboxes and a cached product price table. The query button runs DataTb on
 * a thread-pool thread through a delegate's BeginInvoke. DataTb turns the on-screen filters and
 * the user's access settings into an SQL condition string, fetches rows through the business layer
 * and passes them through DtXXJ, which can overwrite each row's reference price and amount.
 * LogTableCallBack collects the result and marshals BindData onto the UI thread; the state flag
 * and the spinner label stay set from the click until that binding or a null result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using IPOS_Business;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.OpeExcel;
using iPosReportPivotGrid.Print;
using System.IO;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using iPosReportPivotGrid.CommodityTree;
using System.Threading;
using System.Linq;
using IPOS_Common;
using DevExpress.XtraEditors.Controls;



namespace iPosReportPivotGrid
{
    public partial class FrmPdSjFXReport : BaseForm
    {
        /// <summary>
        /// Thread handle that StopThread interrupts and clears on form closing; the query itself
        /// runs through GetDataDelegate.BeginInvoke, not through this field.
        /// </summary>
        private Thread reportThread = null;

        /// <summary>
        /// Busy flag for the query. simpleButton1_Click sets it, and BindData or the null-result
        /// path in LogTableCallBack clears it; while it is true, a second click only shows a wait
        /// message.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Spinner overlay placed on the pivot grid while a query runs; it is disposed when the
        /// data is bound, when the result is null, or when the form closes.
        /// </summary>
        private Label _label = null;//确定是否显示等待图层
        /// <summary>
        /// Last query result. DataTb assigns it, DtXXJ edits its rows in place, and export reads
        /// it, so it is the same table object that gets bound to the grid.
        /// </summary>
        DataTable dtTb = null;
        /// <summary>
        /// Product price rows loaded once in SpKcSjFX_Load; DtXXJ looks up each row's sp_id here
        /// and reads the price column chosen for the terminal's group.
        /// </summary>
        DataTable dtSPSJ = null;

        /// <summary>
        /// Signature used to run DataTb asynchronously; the callback casts
        /// AsyncResult.AsyncDelegate back to this type to call EndInvoke.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        /// <summary>
        /// 商品代码
        /// </summary>
        string sShangpin = string.Empty;
        /// <summary>
        /// 客户代码
        /// </summary>
        string sKehu = string.Empty; 

        public FrmPdSjFXReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpKcSjFX_Load(object sender, EventArgs e)
        {

            // The current-price checkbox is offered only when GetXsj returns a non-empty value; a
            // null result converts to an empty string and hides it.
            string xsj = Convert.ToString(IPOS_Business.Bus_Rule_UsersRule.GetXsj());//是否显示现行价
            if (string.IsNullOrEmpty(xsj))
            {
                chkXXJ.Visible = false;
            }
            else
            {
                chkXXJ.Visible = true;
            }
            DateBegin.EditValue = DateTime.Now.Date;
            DateEnd.EditValue = DateTime.Now.Date;

            // Order matters: BindGridFird must add the pivot fields before PanXZHJX builds one
            // checkbox per field, and dtSPSJ must be loaded before any query reaches DtXXJ.
            this.BindGridFird();
            dtSPSJ = IPOS_Business.Bus_Rule_UsersRule.GetSPSJ();
            PanXZHJX();
            // The totals strip starts hidden and the grid fills the lower panel; btnHJX_Click
            // toggles the two states.
            panHZ.Visible = false;
            this.pivotGridControl1.Dock = DockStyle.Fill;

            InitComboBoxes();

        }

        private void InitComboBoxes()
        {
        }

        /// <summary>
        /// 增加合计行checkbox
        /// </summary>
        public void PanXZHJX()
        {
            // Creates one checkbox for each field that exists at this moment. Fields added later,
            // such as the reference price fields from chkXXJ_CheckedChanged, get no checkbox.
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                System.Windows.Forms.CheckBox hj = new System.Windows.Forms.CheckBox();
                hj.Height = 20;
                hj.Width = 60;
                hj.Cursor = Cursors.Hand;
                hj.Checked = false;
                hj.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                // MyClick finds the pivot field through this Name, so it must stay equal to the
                // field's FieldName; Text and Tag only carry the display caption.
                hj.Name = pivotGridControl1.Fields[i].FieldName;
                hj.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(hj, Convert.ToString(pivotGridControl1.Fields[i]));
                hj.Click += new EventHandler(MyClick);
                this.flowLayoutPanel1.Controls.Add(hj);
            }

            // The flow panel was already placed in panHZ by InitializeComponent; adding it again
            // keeps it as panHZ's child.
            this.panHZ.Controls.Add(this.flowLayoutPanel1);
        }

        /// <summary>
        /// 合计行处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyClick(object sender, EventArgs e)
        {
            // Reads the field name that PanXZHJX stored in the checkbox Name. Checked switches
            // that field to automatic totals, and unchecked hides its totals.
            string sText = Convert.ToString(((CheckBox)sender).Name);
            if (!((CheckBox)sender).Checked)
            {
                pivotGridControl1.Fields[sText].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[sText].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, so a null region value becomes '' in the IN list.
            if (value == null)
            {
                return string.Empty;
            }
            // Doubles backslashes first and then single quotes, for example O'B becomes O''B, so
            // that the value can sit inside the single-quoted literals DataTb builds.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        private DataTable DataTb()
        {
            string Strjoin = string.Empty;
            string Strcondition = string.Empty;
            string condition = string.Empty;
            string s = string.Empty;

            string conShp = string.Empty;
            string conKh = string.Empty;

            //颜色和尺码(group需要)
            string gg1 = string.Empty; string gg1s = string.Empty;
            string gg2 = string.Empty; string gg2s = string.Empty;
            if (chkColor.Checked)
            {
                gg1s = ",t_mx.gg1dm,t_mx.gg1mc,t_mx.gg1nt";  //颜色
                gg1 = ",t_mx.gg1dm 颜色代码,t_mx.gg1mc 颜色名称,t_mx.gg1nt 颜色描述";
            }
            if (chkSize.Checked)
            {
                gg2s = ",t_mx.gg2dm,t_mx.gg2mc";//尺码
                gg2 = ",t_mx.gg2dm 尺码代码,t_mx.gg2mc 尺码名称";
            }

            int iDateBegin = 0; //开始日期
            int iDateEnd = 0; //结束日期


            // An empty date editor adds no bound, so leaving both empty queries every date. Each
            // bound goes through ConvertDateTimeInt and is compared with t_pd.rq as a number.
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
            }
            else
            {
                iDateBegin = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                condition = " and t_pd.rq>=" + iDateBegin;
            }
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
            }
            else
            {
                iDateEnd = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
                condition = condition + " and t_pd.rq<=" + iDateEnd;
            }

            

            //客户条件过滤
            if (!string.IsNullOrEmpty(sKehu))
            {
                conKh = " and t_m.zd_id in (" + sKehu + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string sKehuMI = IPOS_Business.Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string sKehuMX = IPOS_Business.Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());

                    // When GetGLJTMX is true, only the MX fragment forms the WHERE clause;
                    // otherwise the MI fragment is followed by the MX fragment inside the same
                    // parentheses.
                    if (IPOS_Business.Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        conKh = " and t_m.zd_id in (select Id from com_base_kehu where ( " + sKehuMX + "))";
                    }
                    else
                    {
                        conKh = " and t_m.zd_id in (select Id from com_base_kehu where (" + sKehuMI + " " + IPOS_Business.Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }

                }
                else
                {
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                    }
                    else
                    {
                        conKh = " and t_m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            //商品品牌条件过滤
            if (!string.IsNullOrEmpty(sShangpin))
            {
                 conShp = " and t_mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    Strjoin = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }
            int index = cmbZFZt.SelectedIndex; //作废状态
            int iQr = cmbQrZt.SelectedIndex; //确认状态
            string zftj = string.Empty;
            string qrtj = string.Empty;
            // Indexes follow the order of the designer's item list: 0 and 1 add a filter on zf (or
            // qr below), while 2 ("所有") or -1 (no selection) adds none.
            if (index == 0)
            {
                zftj = " and  t_m.zf =0 ";//未作废
            }
            else if (index == 1)
            {
                zftj = " and  t_m.zf=1";//已作废
            }
            else
            {
            }

            if (iQr == 0)
            {
                qrtj = " and  t_m.qr=0";//未确认
            }
            else if (iQr == 1)
            {
                qrtj = " and  t_m.qr=1";//已确认
            }
            else
            {
            }

            // The region filter applies only when the checkbox is ticked and the text is
            // non-empty. It is split on ',' only, and each part is escaped and quoted.
            if (chkQw.Checked)
            {
                if (!string.IsNullOrEmpty(TxtQuWei.Text))
                {
                    string qw = TxtQuWei.Text;
                    if (qw.Contains(","))
                    {
                        string[] hu = qw.Split(',');
                        foreach (string st in hu)
                        {
                            s += ",'" + EscapeSqlValue(st.ToString()) + "'";
                        }
                        // Drops the leading comma left by the loop: input "A,B" yields s =
                        // ",'A','B'" and then "'A','B'".
                        s = s.Substring(1, s.Length - 1);
                        Strcondition = " and t_m.quwei in (" + s + ")";
                    }
                    else
                    {
                        Strcondition = " and t_m.quwei ='" + EscapeSqlValue(qw) + "'";
                    }
                }
            }
            // Final condition order: dates, customer, product, void status, confirm status,
            // region; Strjoin and the colour/size fragments go to the query builder as separate
            // arguments.
            condition = condition + conKh + conShp + zftj + qrtj + Strcondition;

            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule bds = new BaseDataSourceRule())
            {
                // Runs on the worker thread started by simpleButton1_Click; the result is stored
                // in dtTb before DtXXJ edits it.
                dtTb = IPOS_Business.Bus_Rule_ReportQuerySource.GetPdSjFxDataSource(condition, Strjoin, gg1s, gg1, gg2s, gg2);//获取自定盘点数据分析统计  数据源
            }
            return DtXXJ(dtTb);

        }

        /// <summary>
        /// 用现行价代替标准价
        /// </summary>
        /// <param name="dtTb">数据集</param>
        /// <returns>用现行价代替标准价后的数据集</returns>
        public DataTable DtXXJ(DataTable dtTb)
        {
            #region
            bool bXsj = false;
            int iNum = 0;
            // When checked, DtXXJ rewrites 参考价 and 参考金额 in each row. When unchecked, the loop
            // below still runs but writes nothing.
            bool checkBox = chkXXJ.Checked;//是否显示现行价列（若显示现行价列，当有当日销售单时则优先显示当天现行价，否则找最后一次销售的价格）
            if (checkBox)
            {
                #region 先取终端今日的现行价

                // bXsj becomes true as soon as any table in the returned set has a first cell
                // greater than zero; that cell is read from Rows[0], so each table is expected to
                // have at least one row.
                DataSet ds = IPOS_Business.Bus_Rule_UsersRule.GetXSJ();//取今日的这个终端是否有销售单
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    iNum = Convert.ToInt32(ds.Tables[i].Rows[0][0]);
                    if (iNum > 0)
                    {
                        bXsj = true;
                        break;
                    }
                }

                #endregion
            }
            #endregion

            //先获取员工所有终端信息
            DataTable KeHuTable = IPOS_Business.Bus_Rule_UsersRule.GetKeHuXZ();
            string groupFx = string.Empty;
            DataRow[] drSPSJ = null;
            DataRow[] drKH = null;
            decimal bzj = 0;
            decimal xjj = 0;
            int iKCSL = 0; //实盘数量
            int today = 0;//获取今日日期
            today = IPOS_Common.ComputerParameter.ConvertDateTimeInt(DateTime.Now);

            // groupFx and iKCSL are not reset inside the loop. A row with an empty 实际库存 reuses the
            // previous row's count, and a row whose zd_id has no match reuses the previous price
            // column; sj88 applies only while groupFx is still empty.
            foreach (DataRow r in dtTb.Rows)
            {
                if (Convert.ToString(r["实际库存"]) != "")
                {
                    iKCSL = Convert.ToInt32(r["实际库存"]);
                }
                drSPSJ = dtSPSJ.Select(string.Format("Id = {0}", Convert.ToInt32(r["sp_id"])));
                drKH = KeHuTable.Select(string.Format("Id = {0}", Convert.ToInt32(r["zd_id"])));
                if (drKH != null && drKH.Count() > 0)
                {
                    // The terminal's jgsd2 value selects the name of a price column in dtSPSJ
                    // through GetGroupFx.
                    groupFx = IPOS_Business.Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(drKH[0]["jgsd2"]));
                }
                if (string.IsNullOrEmpty(groupFx))
                {
                    groupFx = "sj88";
                }
                if (drSPSJ != null && drSPSJ.Count() > 0)
                {
                    //价格分组
                    bzj = Convert.ToString(drSPSJ[0][groupFx]).Equals("") ? 0 : Convert.ToDecimal(drSPSJ[0][groupFx]);
                }
                else { continue; }
                if (checkBox)
                {
                    // Without any sale today, the group price is used: a price of 12.50 with 4
                    // counted gives 参考价 12.50 and 参考金额 50.00.
                    if (!bXsj)
                    {
                        r["参考价"] = bzj;
                        r["参考金额"] = bzj * iKCSL;
                    }
                    else
                    {
                        string zd = "";
                        //终端为10之前 比如05 
                        if (Convert.ToInt32(r["zd_id"]) < 10)
                        {
                            zd = "0" + Convert.ToInt32(r["zd_id"]);

                        }
                        else
                        {
                            zd = Convert.ToString(r["zd_id"]).Substring(r["zd_id"].ToString().Length - 2, 2);
                        }
                        string xsjb = "ipos_xsj_" + zd;
                        xjj = Convert.ToDecimal(IPOS_Business.Bus_Rule_UsersRule.GetTableXXJ(xsjb, Convert.ToInt32(r["zd_id"]), Convert.ToInt32(r["sp_id"]), today));
                        // A current price of 0 from GetTableXXJ means none was found, so the group
                        // price bzj is used instead.
                        if (xjj == 0)
                        {
                            r["参考价"] = bzj;
                            r["参考金额"] = bzj * iKCSL;
                        }
                        else
                        {
                            r["参考价"] = xjj;
                            r["参考金额"] = xjj * iKCSL;
                        }
                    }
                }
            }
            return dtTb;
        }

        /// <summary>
        /// 异步回调方法
        /// </summary>
        /// <param name="tag"></param>
        private void LogTableCallBack(IAsyncResult tag)
        {
            System.Runtime.Remoting.Messaging.AsyncResult result = (System.Runtime.Remoting.Messaging.AsyncResult)tag;
            GetDataDelegate getData = (GetDataDelegate)result.AsyncDelegate;
            // EndInvoke returns DataTb's result on the thread-pool thread that ran it, or rethrows
            // an exception raised there.
            DataTable dtTite = getData.EndInvoke(tag);

            // A null result ends the busy state without binding, so the grid keeps whatever it
            // showed before.
            if (dtTite == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }


            // The callback normally runs off the UI thread, so binding is marshalled through
            // Invoke; dtTb is the same table DataTb returned.
            if (pivotGridControl1.InvokeRequired)
            {
                pivotGridControl1.Invoke(
                    new MethodInvoker(
                        delegate
                        {
                            BindData(dtTb);
                        }
                    )
                );
            }
            else
            {
                BindData(dtTite);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataTable"></param>
        private void BindData(DataTable dataTable)
        {
            // The table is also kept in Tag. Clearing state here, after binding, is what
            // re-enables the query button.
            pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;
            state = false;

            if (_label != null)
            {
                _label.Dispose();
            }
        }

        /// <summary>
        /// 终止线程
        /// </summary>
        private void StopThread()
        {
            if (reportThread != null)
            {
                // Interrupt only wakes the thread if it is blocked in a wait, sleep or join; the
                // reference is cleared either way.
                reportThread.Interrupt();
                reportThread = null;
            }
        }

        /// <summary>
        /// 绑定payGrid
        /// </summary>
        public void BindGridFird()
        {
            //行区域
            PivotGridField zd1fld = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField zd2fld = new PivotGridField("终端名称", PivotArea.RowArea);
            zd2fld.Width = 120;
            PivotGridField groupfld = new PivotGridField("任务单号", PivotArea.RowArea);
            groupfld.Width = 120;
            PivotGridField pdhfld = new PivotGridField("盘点单号", PivotArea.RowArea);
            pdhfld.Width = 120;
            PivotGridField spdmfld = new PivotGridField("商品代码", PivotArea.RowArea);
            spdmfld.Width = 120;
            PivotGridField spfld = new PivotGridField("商品名称", PivotArea.RowArea);
            PivotGridField gg1fld = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField gg2fld = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField gg3fld = new PivotGridField("颜色描述", PivotArea.FilterArea);
            PivotGridField gg4fld = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField gg5fld = new PivotGridField("尺码名称", PivotArea.FilterArea);
            PivotGridField gg6fld = new PivotGridField("库位代码", PivotArea.FilterArea);
            PivotGridField gg7fld = new PivotGridField("库位名称", PivotArea.FilterArea);
            PivotGridField gg8fld = new PivotGridField("客户类别代码", PivotArea.FilterArea);
            PivotGridField gg9fld = new PivotGridField("客户类别", PivotArea.FilterArea);

            //数值区域
            PivotGridField sjkcfld = new PivotGridField("实际库存", PivotArea.DataArea);
            sjkcfld.CellFormat.FormatType = FormatType.Custom;
            sjkcfld.CellFormat.FormatString = "n00";
            sjkcfld.ValueFormat.FormatType = FormatType.Custom;
            sjkcfld.ValueFormat.FormatString = "n00";
            PivotGridField zmkcfld = new PivotGridField("账面库存", PivotArea.DataArea);
            zmkcfld.CellFormat.FormatType = FormatType.Custom;
            zmkcfld.CellFormat.FormatString = "n00";
            zmkcfld.ValueFormat.FormatType = FormatType.Custom;
            zmkcfld.ValueFormat.FormatString = "n00";
            PivotGridField syfld = new PivotGridField("盈亏数", PivotArea.DataArea);
            syfld.CellFormat.FormatType = FormatType.Custom;
            syfld.CellFormat.FormatString = "n00";
            syfld.ValueFormat.FormatType = FormatType.Custom;
            syfld.ValueFormat.FormatString = "n00";
            PivotGridField jefld = new PivotGridField("标准金额", PivotArea.DataArea);
            jefld.CellFormat.FormatType = FormatType.Custom;
            jefld.CellFormat.FormatString = "n2";
            jefld.ValueFormat.FormatString = "n2";
            PivotGridField kskcje = new PivotGridField("实际金额", PivotArea.DataArea);
            kskcje.CellFormat.FormatType = FormatType.Custom;
            kskcje.CellFormat.FormatString = "n2";
            kskcje.ValueFormat.FormatString = "n2";

            // This order sets the order of the checkboxes that PanXZHJX creates.
            pivotGridControl1.Fields.AddRange(new PivotGridField[] { zd1fld, zd2fld, groupfld, pdhfld, spdmfld, spfld, sjkcfld, jefld, kskcje, zmkcfld, syfld, gg1fld,gg2fld, gg3fld, gg4fld, gg5fld, gg6fld, gg7fld,gg8fld,gg9fld});
            DataTable dt = IPOS_Business.Bus_Rule_UsersRule.GetFjsx();
            // Adds one extra filter field for each row from GetFjsx, named from its xsmc column.
            // Each name must match a result column to show data.
            foreach (DataRow dr in dt.Rows)
            {
                PivotGridField fldFJSX = new PivotGridField(dr["xsmc"].ToString(), PivotArea.FilterArea);
                this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { fldFJSX });
            }

            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            // The skin name comes from the ReportThemeSet section of the ini file and is applied
            // to the default look-and-feel used by all DevExpress controls.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

            pivotGridControl1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);

            this.pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);

            this.pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);
        }

        private void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        void pivotGridControl1_CustomCellDisplayText(object sender, DevExpress.XtraPivotGrid.PivotCellDisplayTextEventArgs e)
        {
            // Replaces the library's English "Total" text in cell display text with 总计.
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }

            // The percentage handlers below look up fields by name (ss, JEPERCENT, KSPERCENT,
            // SKUPERCENT) and change a cell's text only when that cell belongs to the named data
            // field.
            PivotGridField field = pivotGridControl1.Fields["ss"];

            object spcodeValue;
            if (e.DataField == field)
            {
                spcodeValue = e.GetCellValue(pivotGridControl1.Fields["sl"]);
                e.DisplayText = string.Format("{0:p}", spcodeValue);
            }

            field = pivotGridControl1.Fields["JEPERCENT"];
            if (e.DataField == field)
            {
                spcodeValue = e.GetCellValue(pivotGridControl1.Fields["JE"]);
                if (spcodeValue == null) return;
                // A share of the row grand total: JE 25 out of a row total of 200 gives 0.125,
                // shown by {0:p} as 12.50% in the current culture; a zero total shows 0.
                decimal val = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["JE"]);
                decimal sval = val == 0 ? 0 : (decimal)spcodeValue / val;
                e.DisplayText = string.Format("{0:p}", sval);
            }

            field = pivotGridControl1.Fields["KSPERCENT"];
            if (e.DataField == field)
            {
                spcodeValue = e.GetCellValue(pivotGridControl1.Fields["KS"]);
                if (spcodeValue == null) return;
                decimal val = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["KS"]);
                decimal sval = val == 0 ? 0 : (decimal)spcodeValue / val;
                e.DisplayText = string.Format("{0:p}", sval);
            }

            field = pivotGridControl1.Fields["SKUPERCENT"];
            if (e.DataField == field)
            {
                spcodeValue = e.GetCellValue(pivotGridControl1.Fields["SKU"]);
                if (spcodeValue == null) return;
                decimal val = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["SKU"]);
                decimal sval = val == 0 ? 0 : (decimal)spcodeValue / val;
                e.DisplayText = string.Format("{0:p}", sval);
            }
        }

        void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            // Only grand-total headers with the exact text "Grand Total" are renamed; other header
            // text is left unchanged.
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total")
                    e.DisplayText = "总计";
            }
        }

        /// <summary>
        /// 设置皮肤颜色
        /// </summary>
        /// <param name="pivot"></param>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            // Takes this grid off the shared default look-and-feel and gives it a flat, non-XP
            // style.
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }

        #region 事件
        /// <summary>
        /// 统计按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Rejects a new query while the previous one is still running, so that two queries
            // never write dtTb at the same time.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }

            state = true;
            _label = DisplaySpinnerHelper.GetSpinner(pivotGridControl1); ;

            // DataTb runs on a thread-pool thread, and LogTableCallBack runs there once it
            // finishes.
            GetDataDelegate dispatcher = new GetDataDelegate(DataTb);
            dispatcher.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
            // Runs right after the query is dispatched, before the data arrives, and rearranges
            // the current fields on the UI thread.
            this.GetHJ();
        }

        public void GetHJ()
        {
            string sField = string.Empty;
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                sField = pivotGridControl1.Fields[i].FieldName;
                // Hides totals on every field for each query; the checkboxes in the totals strip
                // keep their checked state.
                pivotGridControl1.Fields[sField].TotalsVisibility = PivotTotalsVisibility.None;
                // With a non-empty terminal selection for which GetCharCount returns 0, product
                // code moves to the first row position; when GetCharCount is above 0, terminal
                // code moves to the front instead.
                if (sField.Equals("商品代码") && sKehu.Length > 0 && IPOS_Business.Bus_Rule_UsersRule.GetCharCount(sKehu) == 0)
                {
                    this.pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                }

                if (sField.Equals("终端代码") && IPOS_Business.Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    this.pivotGridControl1.Fields["终端代码"].AreaIndex = 0;
                }
            }
        }


        /// <summary>
        /// 释放本事件所有已经自动清理的内存占用
        /// </summary>
        public void ReleaseGC()
        {
            if (this.pivotGridControl1.DataSource != null)
            {
                // Detaching the grid and clearing Tag drops the grid's references to the table
                // before the forced collection.
                this.pivotGridControl1.DataSource = null;
                this.pivotGridControl1.Tag = null;
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 当关闭事件时终止线程 并且释放本事件所有已经自动清理的内存占用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order on close: detach data and collect, dispose the spinner, then interrupt any
            // stored thread.
            ReleaseGC();
            if (_label != null)
            {
                _label.Dispose();
            }
            StopThread();
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSP_Click(object sender, EventArgs e)
        {
            FrmSYMoreSelect frm = new FrmSYMoreSelect();
            frm.ShowDialog();
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FrmSYMoreSelect frm = new FrmSYMoreSelect();
            frm.ShowDialog();

            // A dialog closed with an empty ViewCode leaves the previous product selection,
            // display text and filter in place.
            if (frm.ViewCode != null && frm.ViewCode.Length > 0)
            {
                btnShp.Text = frm.ViewCode;
                TxtShp.Text = frm.ViewStr;
                // ConditionWord becomes the text inside DataTb's "t_mx.sp_id in (...)" clause.
                sShangpin = frm.ConditionWord;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Exports the grid together with dtTb, the same table object that is bound to it.
            ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtTb, "盘点数据分析统计");
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }

        /// <summary>
        /// 选择终端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect frm = new FrmKHMoreSelect();
            frm.ShowDialog();
            if (frm.ViewCode != null && frm.ViewCode.Length > 0)
            {
                btnZd.Text = frm.ViewCode;
                TxtZd.Text = frm.ViewStr;
                // ConditionWord becomes the text inside DataTb's "t_m.zd_id in (...)" clause, and
                // GetHJ also reads it to decide field order.
                sKehu = frm.ConditionWord;
            }
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {

            }
        }

        /// <summary>
        /// 汇总行控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHJX_Click(object sender, EventArgs e)
        {
            // Showing the totals strip undocks the grid so that it returns to its designer
            // position below the strip; hiding the strip fills the panel again.
            if (panHZ.Visible)
            {
                panHZ.Visible = false;
                this.pivotGridControl1.Dock = DockStyle.Fill;
            }
            else
            {
                panHZ.Visible = true;
                this.pivotGridControl1.Dock = DockStyle.None;


            }
        }

        /// <summary>
        /// 保存格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "XML 文件(*.xml)|*.xml";

            // Creates ReportFormat and its PdSjFXFoamat subfolder if needed. GetDirectoryName on a
            // path with a trailing backslash returns the folder itself.
            string appPath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(appPath))) Directory.CreateDirectory(appPath);

            string fileNamePath = string.Format(Application.StartupPath + "\\ReportFormat\\PdSjFXFoamat\\");
            if (!Directory.Exists(Path.GetDirectoryName(fileNamePath))) Directory.CreateDirectory(fileNamePath);
            saveFileDialog1.InitialDirectory = fileNamePath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sl = saveFileDialog1.FileName;
                // ForceInitialize makes sure the grid's field data is fully set up before the
                // layout is written to XML.
                pivotGridControl1.ForceInitialize();
                pivotGridControl1.SaveLayoutToXml(sl);
            }
        }
        private void btnXZ_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML 文件(*.xml)|*.xml";

            string appPath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(appPath))) Directory.CreateDirectory(appPath);

            string fileNamePath = string.Format(Application.StartupPath + "\\ReportFormat\\PdSjFXFoamat\\");
            if (!Directory.Exists(Path.GetDirectoryName(fileNamePath))) Directory.CreateDirectory(fileNamePath);

            ofd.InitialDirectory = fileNamePath;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filePath = ofd.FileName;
                bool IsTrue = false;

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With a null XmlResolver, external references in the XML are not loaded.
                doc.XmlResolver = null;
                doc.Load(filePath);

                // A layout is restored only when the root element is XtraSerializer and has a
                // child element named property; any other file is ignored without a message.
                System.Xml.XmlNode node = doc.SelectSingleNode("XtraSerializer"); ;

                if (node == null)
                {
                    return;
                }
                System.Xml.XmlNodeList nodelist = node.ChildNodes;
                foreach (System.Xml.XmlNode tn in nodelist)
                {
                    if (tn.Name == "property")
                    {
                        IsTrue = true;
                        break;
                    }
                }

                if (IsTrue)
                {
                    // FullLayout restores every layout option stored in the file, including
                    // fields, areas and appearance.
                    pivotGridControl1.RestoreLayoutFromXml(filePath, OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// 是否显示现行价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkXXJ_CheckedChanged(object sender, EventArgs e)
        {
            if (chkXXJ.Checked)
            {

                // The add branch runs unless a field found under "xxje" exists with caption 参考金额.
                // It adds 参考价 as a filter field and 参考金额 as a data field with two decimals, and
                // DtXXJ fills both of these columns.
                if (pivotGridControl1.Fields["xxje"] == null || (pivotGridControl1.Fields["xxje"] != null && !pivotGridControl1.Fields["xxje"].Caption.Equals("参考金额")))
                {
                    PivotGridField xxjfld = new PivotGridField("参考价", PivotArea.FilterArea);
                    PivotGridField xxjefld = new PivotGridField("参考金额", PivotArea.DataArea);
                    xxjefld.CellFormat.FormatType = FormatType.Custom;
                    xxjefld.CellFormat.FormatString = "n2";
                    xxjefld.ValueFormat.FormatString = "n2";
                    pivotGridControl1.Fields.AddRange(new PivotGridField[] { xxjfld, xxjefld });

                }
            }
            else
            {
                // Removal is keyed on 参考金额; once that field exists, 参考价 is hidden and removed
                // along with it.
                if (pivotGridControl1.Fields["参考金额"] != null)
                {
                    pivotGridControl1.Fields["参考金额"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考金额"]);
                    pivotGridControl1.Fields["参考价"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["参考价"]);

                }
            }

        }

        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? BeginDay = null;
            // Both editors are read only when their text is non-empty. A begin date after the end
            // date only triggers a warning, and the value stays as entered.
            if (DateBegin.Text.Trim() != string.Empty)
            {
                BeginDay = Convert.ToDateTime(DateBegin.EditValue);
            }

            DateTime? EndDay = null;
            if (DateEnd.Text.Trim() != string.Empty)
            {
                EndDay = Convert.ToDateTime(DateEnd.EditValue);
            }

            if (BeginDay != null && EndDay != null && (BeginDay > EndDay))
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Same check as DateBegin_EditValueChanged, so the warning appears whichever date is
            // edited.
            DateTime? BeginDay = null;
            if (DateBegin.Text.Trim() != string.Empty)
            {
                BeginDay = Convert.ToDateTime(DateBegin.EditValue);
            }

            DateTime? EndDay = null;
            if (DateEnd.Text.Trim() != string.Empty)
            {
                EndDay = Convert.ToDateTime(DateEnd.EditValue);
            }

            if (BeginDay != null && EndDay != null && (BeginDay > EndDay))
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        #endregion

    }
}
