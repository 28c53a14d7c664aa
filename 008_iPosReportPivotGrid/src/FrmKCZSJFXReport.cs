/*
 * Builds a stock-ledger analysis report in a DevExpress pivot grid. On load the form defines the
 * pivot fields, builds one totals checkbox per field and loads product price data into dtSPSJ. The
 * query button sets a busy flag, shows a spinner and runs DataTb through an asynchronous delegate.
 * DataTb builds SQL filter fragments from the selected terminals and products, the user's
 * permission scope and the option checkboxes, fetches the table, and passes it to
 * ApplyCurrentPrices to fill the price and amount columns. The completion callback binds the
 * result on the UI thread, and other handlers add optional fields, export, print, or save and
 * restore the layout as XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IPOS_Common;
using IPOS_Business;
using DevExpress.XtraPivotGrid;
using AlsaRix.Data.Interface;
using AlsaRix.BaseDataSourceRule;
using iPosReportPivotGrid.Print;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;
using DevExpress.Utils;
using DevExpress.Data.PivotGrid;

namespace iPosReportPivotGrid
{
    public class FrmKCZSJFXReport : BaseForm
    {
        /// <summary>
        /// Interrupted and cleared by StopThread when the form closes; no handler shown here
        /// assigns it.
        /// </summary>
        private System.Threading.Thread reportThread = null;
        /// <summary>
        /// Busy flag. The query button sets it, and BindData or the callback's empty-result path
        /// clears it, so a second click during a query only shows a message.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Spinner label from DisplaySpinnerHelper covering the grid while a query runs. It is
        /// disposed when the data is bound, when the query returns null, or when the form closes.
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// Holds the table from the most recent query. The background query writes it, and the
        /// export button reads it, so it stays null until the first query finishes.
        /// </summary>
        private DataTable dtTb = null; //声明信息链接表
        /// <summary>
        /// Product lookup table loaded once in the load handler. ApplyCurrentPrices searches it by
        /// Id and reads the price column chosen by the row's price group, plus bzsj.
        /// </summary>
        DataTable dtSPSJ = null; //商品季节信息表
        /// <summary>
        /// Condition text from the product selector. It is placed directly inside "in ( )" SQL
        /// clauses, so an empty value means no explicit product filter.
        /// </summary>
        string sShangpin = string.Empty;
        /// <summary>
        /// Condition text from the terminal selector. When it is not empty, it replaces the
        /// permission-based terminal scope in DataTb.
        /// </summary>
        string sKehu = string.Empty;
        public FrmKCZSJFXReport()
        {
            // Designer setup only. Pivot fields are added later in the Load handler, not here.
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmKCZSJFXReport_Load(object sender, EventArgs e)
        {
            // The current-price option is shown only when GetXsj returns a non-empty procedure
            // name.
            string str = Convert.ToString(Bus_Rule_UsersRule.GetXsj()); //现行价库的过程名称
            if (string.IsNullOrEmpty(str))
            {
                this.chkXXJ.Visible = false;
            }
            else
            {
                this.chkXXJ.Visible = true;
            }
            // BindGridFird must run before BuildTotalsOptions, because BuildTotalsOptions creates
            // checkboxes only for the fields that exist when it runs.
            BindGridFird();
            // Loaded before any query can run, because ApplyCurrentPrices selects from dtSPSJ for
            // every row.
            dtSPSJ = IPOS_Business.Bus_Rule_UsersRule.GetSPSJ(); //获得商品代码、颜色、尺码、单位数据

            // Optional fields added later by the checkbox handlers get no totals checkbox, because
            // this runs only once at load time.
            BuildTotalsOptions();
            // The totals panel starts hidden, and the grid fills panel2 until btnHJX toggles the
            // panel.
            panHZ.Visible = false;
            pivotGridControl1.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// 行列拦设置合计
        /// </summary>
        public void BuildTotalsOptions()
        {
            // One checkbox per pivot field. The checkbox Name holds the field's FieldName so that
            // MyClick can find the field again by name.
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                CheckBox c = new CheckBox();
                c.Height = 20;
                c.Width = 60;
                c.Cursor = Cursors.Hand;
                c.Checked = false;
                c.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                c.Name = pivotGridControl1.Fields[i].FieldName;
                c.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(c, Convert.ToString(pivotGridControl1.Fields[i]));
                // Every checkbox shares MyClick, which finds its field through the sender's Name.
                c.Click += new EventHandler(MyClick);
                flowLayoutPanel1.Controls.Add(c);
            }
            this.panHZ.Controls.Add(flowLayoutPanel1);
        }

        public void MyClick(object sender, EventArgs e)
        {
            // The checkbox Name equals the field's FieldName, so the field indexer finds the
            // matching pivot field.
            string strname = Convert.ToString(((CheckBox)sender).Name);
            if (((CheckBox)sender).Checked == false)
            {
                // Unchecked hides both the subtotals and totals of this field; checked lets the
                // grid compute them automatically.
                pivotGridControl1.Fields[strname].TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[strname].TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.AutomaticTotals;
            }
        }

        /// <summary>
        /// 新增显示现行价，修改sql
        /// </summary>
        /// <returns></returns>
        private DataTable DataTb()
        {
            // Builds the SQL fragments passed to the report data sources. Alias tmp is used for
            // the plain stock query, and aliases m and mx are used for the variant that adds
            // unsold-sales or in-transit figures. The terminal-scope logic is repeated for each
            // alias.
            string zdwhere = string.Empty;
            string spwhere = string.Empty;
            string sptable = string.Empty;
            string spcolumn = string.Empty;
            string zdcolumn = string.Empty;
            string sColor = string.Empty;
            string sSize = string.Empty;
            string swhere = string.Empty;
            string swhere3 = string.Empty;
            string swhere4 = string.Empty;
            string swhere5 = string.Empty;
            string swhere6 = string.Empty;
            string swhere7 = string.Empty;
            string swhere8 = string.Empty;
            string swhere9 = string.Empty;
            string sWhereKC0 = string.Empty; //是否显示库存结果为零的库存账中间表名加sql
            // An explicit terminal selection takes priority over the user's permission scope.
            if (!string.IsNullOrEmpty(sKehu))
            {
                swhere6 = " and tmp.zd_id in (" + sKehu + ")"; //终端权限判断
            }
            else
            {
                // Users with glfw 1 and user_type 1 are limited by their management range.
                // GetGLJTMX decides whether only the group clause s2 is used, or s followed by
                // another GetGLFWMX result.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {   //用户按客户权限
                    string s, s2;
                    s = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString()); //管理范围明细
                    s2 = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()); //管理范围集团明细判断
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        swhere6 = " and tmp.zd_id in (select Id from com_base_kehu where ( " + s2 + "))";
                    }
                    else
                    {
                        swhere6 = " and tmp.zd_id in (select Id from com_base_kehu where (" + s + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {   //用户按组织&终端权限
                    // An org_id of "1" leaves swhere6 empty, so no terminal restriction applies.
                    // Any other organisation is limited to customers whose pid equals that org_id.
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                        //总部可以查看所有的组织用户
                    }
                    else
                    {
                        swhere6 = " and tmp.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }
            if (!string.IsNullOrEmpty(sShangpin))
            {
                swhere9 = " and tmp.sp_id in (" + sShangpin + ")"; // 商品权限判断
            }
            // Terminal and product conditions with the tmp alias, used only by
            // GetKCZSJFXDataSource.
            zdwhere = swhere6 + swhere9;
            // Same terminal scope rules as above, now written against alias m for the variant data
            // source.
            if (!string.IsNullOrEmpty(sKehu))
            {
                swhere7 = " and m.zd_id in (" + sKehu + ")"; //终端权限判断
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {   //用户按客户权限
                    string s, s2;
                    s = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString()); //管理范围明细
                    s2 = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()); //管理范围集团明细判断
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        swhere7 = " and m.zd_id in (select Id from com_base_kehu where ( " + s2 + "))";
                    }
                    else
                    {
                        swhere7 = " and m.zd_id in (select Id from com_base_kehu where (" + s + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {   //用户按组织&终端权限
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                        //总部可以查看所有的组织用户
                    }
                    else
                    {
                        swhere7 = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }
            if (!string.IsNullOrEmpty(sShangpin))
            {
                swhere8 = " and mx.sp_id in (" + sShangpin + ")"; // 商品权限判断
            }
            else
            {
                // The brand join is added only when no products were picked and user_ppgl is 1. It
                // then limits products to the brands linked to this user in admin_user_sppp.
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)//进货存_店_日报
                {
                    sptable = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }
            if (!string.IsNullOrEmpty(sShangpin))
            {
                swhere4 = " and m.sp_id in (" + sShangpin + ")"; // 商品权限判断
            }
            // spwhere filters products through alias mx and swhere5 through alias m. Both carry
            // the same terminal scope in swhere7.
            spwhere = swhere7 + swhere8;
            swhere5 = swhere7 + swhere4;
            // Colour and size each add aliased select columns to swhere and matching plain column
            // names to swhere3. For example, ticking both gives five extra select columns and five
            // extra columns in the list.
            if (chkColor.Checked == true)//输出颜色，尺码
            {
                sColor = ",gg1dm  '颜色代码',gg1mc '颜色名称',gg1nt '颜色描述'";
                spcolumn = ",gg1dm,gg1mc,gg1nt";
            }
            if (chkSize.Checked == true)
            {
                sSize = ",gg2dm '尺码代码',gg2mc '尺码名称'";
                zdcolumn = ",gg2dm,gg2mc";
            }
            swhere = sColor + sSize;
            swhere3 = spcolumn + zdcolumn;
            // When zero stock is shown, the extra condition is a single space. Otherwise rows
            // whose T.sl is 0 are filtered out in SQL.
            if (chkkc0.Checked == true)
            {
                sWhereKC0 = " ";
            }
            else
            {
                sWhereKC0 = " and T.sl <>0";
            }
            // The variant data source is used whenever the unsold-sales or in-transit option is
            // ticked. It takes the m/mx fragments instead of zdwhere.
            if ((chkXSWj.Checked == true) || (chkZks.Checked == true))
            {
                using (BaseDataSourceRule burqs = new BaseDataSourceRule())
                {
                    dtTb = IPOS_Business.Bus_Rule_ReportQuerySource.GetKCZSJFX1DataSource(swhere, swhere3, spwhere, swhere5, sptable, sWhereKC0);
                }
            }
            else
            {
                using (BaseDataSourceRule burqs = new BaseDataSourceRule())
                {
                    dtTb = IPOS_Business.Bus_Rule_ReportQuerySource.GetKCZSJFXDataSource(swhere, swhere3, zdwhere, sptable, sWhereKC0);
                }
            }

            // The table is filled in place. ApplyCurrentPrices returns the same table it receives,
            // so the returned value and dtTb refer to one object.
            DataTable dttable = ApplyCurrentPrices(dtTb);
            return dttable;
        }

        /// <summary>
        /// Fills the tag price, standard price and their amounts for each row from dtSPSJ, and
        /// fills the reference price columns when the current-price option is ticked. The table
        /// must contain every column written here, or the DataRow indexer throws.
        /// </summary>
        public DataTable ApplyCurrentPrices(DataTable dtTb)
        {
            bool bRule = false;
            int iTemp = 0;
            bool bShowXXJ = this.chkXXJ.Checked;
            #region 现行价判断
            // bRule becomes true as soon as the first cell of any table returned by GetXSJ is
            // greater than 0. Otherwise reference prices fall back to the tag price.
            if (bShowXXJ == true)
            {
                DataSet DsTemp = null;
                DsTemp = Bus_Rule_UsersRule.GetXSJ();
                for (int i = 0; i < DsTemp.Tables.Count; i++)
                {
                    iTemp = Convert.ToInt32(DsTemp.Tables[i].Rows[0][0]);
                    if (iTemp > 0)
                    {
                        bRule = true;
                        break;
                    }
                }
            }
            #endregion

            string strzd_id = string.Empty;
            string xxjTablename = string.Empty;
            decimal dbbzje = 0;//吊牌价
            decimal dbXxjTemp = 0;//标准售价
            decimal dthisBzje = 0;//现行价
            int iKcsl = 0;
            int tmpID = 0;
            DataRow[] drTemp = null;
            // Computed once before the loop, so every row's current-price lookup uses the same
            // time value.
            tmpID = IPOS_Common.ComputerParameter.ConvertDateTimeInt(System.DateTime.Now);
            foreach (DataRow dr in dtTb.Rows)
            {
                // Empty stock cells are not converted.
                if (Convert.ToString(dr["实际库存"]) != string.Empty)
                {
                    iKcsl = Convert.ToInt32(dr["实际库存"]);
                }
                if (chkkc0.Checked == true)
                {

                }
                else
                {
                    // Without the show-zero option, zero-stock rows are skipped and keep whatever
                    // price values the query returned.
                    if (iKcsl == 0)
                    {
                        continue;
                    }
                }
                // Exact-match lookup of the row's product Id in the product table. The result may
                // be empty.
                drTemp = dtSPSJ.Select(string.Format("Id = {0}", Convert.ToInt32(dr["sp_id"])));
                #region 结果集包含吊牌售价、标准售价 标准金额求值
                // The row's jgsd2 value picks which price column of dtSPSJ to read. An empty
                // result from GetGroupFx falls back to column sj88.
                string Group = IPOS_Business.Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(dr["jgsd2"]));
                if (string.IsNullOrEmpty(Group))
                {
                    Group = "sj88";
                }
                if (drTemp != null && drTemp.Count() > 0)
                {
                    // Empty price cells count as 0. For example, a tag price of 120 and stock of 3
                    // give a tag amount of 360.
                    dbbzje = Convert.ToString(drTemp[0][Group]).Equals("") ? 0 : Convert.ToDecimal(drTemp[0][Group]);
                    dr["吊牌价"] = dbbzje;
                    dr["吊牌金额"] = dbbzje * iKcsl;
                    dbXxjTemp = Convert.ToString(drTemp[0]["bzsj"]).Equals("") ? 0 : Convert.ToDecimal(drTemp[0]["bzsj"]);
                    dr["标准售价"] = dbXxjTemp;
                    dr["标准金额"] = dbXxjTemp * iKcsl;
                }
                else
                {
                    // Rows whose product is missing from dtSPSJ get no price or reference values.
                    continue;
                }
                #endregion

                #region 结果集包含现行价，现行价金额 
                if (bShowXXJ == true)
                {
                    if (bRule == false)
                    {
                        dr["参考价"] = dbbzje; //没有定义现行价库时：参考价=吊牌价
                        dr["参考金额"] = dbbzje * iKcsl;
                    }
                    else
                    {
                        // The current-price table name uses the last two digits of zd_id. For
                        // example, 7 becomes "07" and gives ipos_xsj_07, while 123 becomes "23"
                        // and gives ipos_xsj_23.
                        if (Convert.ToInt32(dr["zd_id"]) < 10)
                        {
                            strzd_id = "0" + Convert.ToInt32(dr["zd_id"]);
                        }
                        else
                        {
                            strzd_id = Convert.ToString(dr["zd_id"]).Substring(dr["zd_id"].ToString().Length - 2, 2);
                        }
                        xxjTablename = "ipos_xsj_" + strzd_id;
                        dthisBzje = Convert.ToDecimal(Bus_Rule_UsersRule.GetTableXXJ(xxjTablename, Convert.ToInt32(dr["zd_id"]), Convert.ToInt32(dr["sp_id"]), tmpID));
                        // A zero current price is treated as "no current price", so the tag price
                        // is used instead.
                        if (dthisBzje == 0)
                        {
                            dr["参考价"] = dbbzje;  //没有现行价时：参考价=吊牌价
                            dr["参考金额"] = dbbzje * iKcsl;
                        }
                        else
                        {
                            dr["参考价"] = dthisBzje;
                            dr["参考金额"] = dthisBzje * iKcsl;
                        }
                    }
                }
                #endregion
            }
            return dtTb;
        }

        /// <summary>
        /// Runs on the thread-pool thread once DataTb finishes. EndInvoke returns the table or
        /// rethrows any exception raised by DataTb.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            System.Runtime.Remoting.Messaging.AsyncResult ar = (System.Runtime.Remoting.Messaging.AsyncResult)tag;
            GetDataDelegate getData = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dt = getData.EndInvoke(tag);
            // A null result ends the busy state and removes the spinner without touching the grid.
            if (dt == null)
            {
                this.state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }
            if (pivotGridControl1.InvokeRequired)
            {
                // The grid must be updated on its own UI thread, so binding is marshalled through
                // Invoke. The table bound there, dtTb, is the same object as dt.
                pivotGridControl1.Invoke((MethodInvoker)(() => { BindData(dtTb); }));
            }
            else
            {
                BindData(dt);
            }
        }

        /// <summary>
        /// Must run on the UI thread. It binds the table and keeps it in Tag, then releases the
        /// busy flag and the spinner so another query can start.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;
            this.state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        /// <summary>
        /// Interrupts the thread held in reportThread, if any, and clears the reference so a second
        /// call does nothing.
        /// </summary>
        private void StopThread()
        {
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }

        /// <summary>
        /// Defines the fixed pivot fields, whose FieldName values must match the column aliases of
        /// the query result. It also adds permission-gated and dynamic fields, applies the global
        /// skin and wires the display handlers. It is called once from Load, and calling it again
        /// would add duplicate fields and handlers.
        /// </summary>
        public void BindGridFird()
        {
            PivotGridField fieldZjgs = new PivotGridField("组织代码", PivotArea.FilterArea);
            PivotGridField fieldZjmc = new PivotGridField("组织名称", PivotArea.FilterArea) { Width = 120 };
            PivotGridField fieldQyZjgs = new PivotGridField("区域代码", PivotArea.FilterArea);
            //添加 区域名称 和 备注信息
            PivotGridField fieldQyZjmc = new PivotGridField("区域名称", PivotArea.FilterArea);
            PivotGridField fieldQybzZjmc = new PivotGridField("区域备注", PivotArea.FilterArea);
            PivotGridField fieldZdZjgs = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField fieldZdZjmc = new PivotGridField("终端名称", PivotArea.RowArea) { Width = 120 };
            PivotGridField fieldZdZjnt = new PivotGridField("终端性质", PivotArea.FilterArea) { Width = 120 };//增加终端性质
            PivotGridField fieldSpdm = new PivotGridField("商品代码", PivotArea.RowArea) { Width = 120, SummaryType = PivotSummaryType.Average };
            PivotGridField fieldSpmc = new PivotGridField("商品名称", PivotArea.FilterArea);
            //增加商品明细信息
            PivotGridField fieldSpyzdm = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField fieldSpyzmc = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField fieldSpyzjc = new PivotGridField("颜色描述", PivotArea.FilterArea);
            PivotGridField fieldBszsjcSpcmdm = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField fieldBszsjcSpcmmc = new PivotGridField("尺码名称", PivotArea.FilterArea);
            //实际库存
            PivotGridField fieldBsjczsjcSjkcsl = new PivotGridField("实际库存", PivotArea.DataArea) { CellFormat = { FormatType = FormatType.Custom, FormatString = "n00" }, ValueFormat = { FormatString = "n00" } };

            pivotGridControl1.Fields.AddRange(new[] {
                       fieldZjgs,fieldZjmc,fieldQyZjgs,fieldQyZjmc,fieldQybzZjmc,fieldZdZjgs ,
                       fieldZdZjmc ,fieldZdZjnt ,fieldSpdm , fieldSpmc,fieldBsjczsjcSjkcsl ,
                       fieldSpyzdm ,fieldSpyzmc ,fieldSpyzjc , fieldBszsjcSpcmdm , fieldBszsjcSpcmmc  });

            // The tag price fields appear only if ReportRole grants permission 72201 to the
            // current user. ApplyCurrentPrices still writes those columns either way.
            if (Bus_Rule_UsersRule.ReportRole(72201, UserInfo["User_id"].ToString()))
            {
                var field3 = new PivotGridField("吊牌价", PivotArea.FilterArea);
                var field4 = new PivotGridField("吊牌金额", PivotArea.DataArea)
                {
                    CellFormat = { FormatType = FormatType.Custom, FormatString = "n2" },
                    ValueFormat = { FormatString = "n2" }
                };

                pivotGridControl1.Fields.AddRange(new[] { field3, field4 });
            }

            #region 动态分类销售渠道
            // One filter field per row returned by GetKHsx, named and captioned by the row's xsmc
            // value.
            DataTable dtXSQD = Bus_Rule_UsersRule.GetKHsx();
            foreach (DataRow dr in dtXSQD.Rows)
            {
                PivotGridField fieldXsqdZjmc = new PivotGridField(dr["xsmc"].ToString(), PivotArea.FilterArea);
                fieldXsqdZjmc.Caption = dr["xsmc"].ToString();
                pivotGridControl1.Fields.AddRange(new[] { fieldXsqdZjmc });
            }
            #endregion

            #region 动态分类销售分类
            // One filter field per row returned by GetFjsx, also keyed by xsmc but without an
            // explicit caption.
            DataTable dtFjsx = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow dr in dtFjsx.Rows)
            {
                PivotGridField fieldFjsx = new PivotGridField(dr["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(new[] { fieldFjsx });
            }
            #endregion
            //配置皮肤样式
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            // This changes the DevExpress default look and feel for the whole application, not
            // only this grid. The skin name comes from the ReportThemeSet section of the ini file.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            pivotGridControl1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);
            pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);
        }

        void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {//单元格内文字转换
            // Replaces every occurrence of "Total" in cell text, so custom total captions are
            // translated as well.
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }

        private void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {//单元格转换
            // Only the exact grand-total caption "Grand Total" is replaced.
            if (e.ValueType == PivotGridValueType.GrandTotal)
                if (e.DisplayText == "Grand Total") e.DisplayText = "总计";
        }
        /// <summary>
        /// Detaches the given grid from the default look and feel and gives it a flat style, so the
        /// application-wide skin no longer applies to it.
        /// </summary>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The busy flag blocks overlapping queries until BindData or the callback clears it.
            if (this.state == true)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                this.state = true;
                _label = DisplaySpinnerHelper.GetSpinner(pivotGridControl1);
                GetDataDelegate getData = new GetDataDelegate(DataTb);
                // BeginInvoke runs DataTb on a thread-pool thread and calls LogTableCallBack when
                // it ends, so the handler returns at once.
                getData.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
                // Runs on the UI thread right away, while the query is still running, so the
                // totals and field order are reset before the new data arrives.
                GetHJ();
            }
        }
        /// <summary>
        /// 合计及小计数据
        /// </summary>
        public void GetHJ()
        {
            // Hides totals on every field. It also moves the product code or the terminal code to
            // the first position of its area, depending on what GetCharCount reports for the
            // terminal selection.
            string ColFieldName = string.Empty;
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                ColFieldName = pivotGridControl1.Fields[i].FieldName;
                pivotGridControl1.Fields[ColFieldName].TotalsVisibility = PivotTotalsVisibility.None;
                // The product code goes first only when terminals were picked and
                // GetCharCount(sKehu) returns 0.
                if (ColFieldName.Equals("商品代码") && sKehu.Length > 0 && Bus_Rule_UsersRule.GetCharCount(sKehu) == 0)
                {
                    pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                }
                // The terminal code goes first whenever GetCharCount(sKehu) is positive. If both
                // conditions could hold, both fields would be set to index 0 in turn.
                if (ColFieldName.Equals("终端代码") && Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    pivotGridControl1.Fields["终端代码"].AreaIndex = 0;
                }
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public void ReleaseGC()
        {
            // Detaching the data source lets the table be collected. GC.WaitForPendingFinalizers
            // blocks the UI thread until the finalizers have run.
            if (pivotGridControl1.DataSource != null)
            {
                pivotGridControl1.DataSource = null;
                pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 窗口关闭事件，释放内存占用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order on close: drop the grid data, remove any spinner, then interrupt the worker
            // thread if one is held.
            ReleaseGC();
            if (_label != null)
            {
                _label.Dispose();
            }
            StopThread();
        }

        private void btnSP_Click(object sender, EventArgs e)
        {
            FrmSYMoreSelect f = new FrmSYMoreSelect();
            f.ShowDialog();
        }

        /// <summary>
        /// 商品选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmSYMoreSelect f = new FrmSYMoreSelect();
            f.ShowDialog();
            // An empty ViewCode, such as after cancelling, keeps the previous product selection.
            // The code, the display text and the SQL condition are updated together.
            if (f.ViewCode != null && f.ViewCode.Length > 0)
            {
                this.btnShp.Text = f.ViewCode;
                this.TxtShp.Text = f.ViewStr;
                sShangpin = f.ConditionWord;
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Exports using the grid and the last query's table, which is null before the first
            // query.
            ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtTb, "库存账数据分析统计");
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }

        /// <summary>
        /// 终端选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect f = new FrmKHMoreSelect();
            f.ShowDialog();
            // Like the product selector, an empty ViewCode keeps the previous terminal selection
            // and its SQL condition.
            if (f.ViewCode != null && f.ViewCode.Length > 0)
            {
                this.btnZd.Text = f.ViewCode;
                this.TxtZd.Text = f.ViewStr;
                sKehu = f.ConditionWord;
            }
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {
            }
        }

        /// <summary>
        /// 显示现行价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkXXJ_CheckedChanged(object sender, EventArgs e)
        {
            // The current-price columns are filled only by the next query, because
            // ApplyCurrentPrices reads this checkbox while the query runs.
            if (chkXXJ.Checked == true)
            {
                //显示现行价统一结果集名称为“参考金额”
                if (pivotGridControl1.Fields["xxje"] == null || (pivotGridControl1.Fields["xxje"] != null && pivotGridControl1.Fields["xxje"].Caption.Equals("参考金额") == false))
                {
                    PivotGridField fieldBzsj = new PivotGridField("标准售价", PivotArea.FilterArea);
                    PivotGridField fieldBzje = new PivotGridField("标准金额", PivotArea.DataArea)
                    {
                        CellFormat = { FormatType = FormatType.Custom, FormatString = "n2" },
                        ValueFormat = { FormatString = "n2" }
                    };

                    PivotGridField fieldXXJ = new PivotGridField("参考价", PivotArea.FilterArea);
                    PivotGridField fieldXXJje = new PivotGridField("参考金额", PivotArea.DataArea)
                    {
                        CellFormat = { FormatType = FormatType.Custom, FormatString = "n2" },
                        ValueFormat = { FormatString = "n2" }
                    };

                    pivotGridControl1.Fields.AddRange(new PivotGridField[] {
                    fieldBzsj,fieldBzje, fieldXXJ, fieldXXJje
                });
                }
            }
            else
            {
                // The reference fields are hidden and removed as a pair, based on whether 参考金额
                // exists. The standard price fields are likewise removed as a pair, based on 标准金额.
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
        /// Toggles the totals checkbox panel. While the panel is visible the grid stops filling
        /// panel2, so its designer position leaves room below the panel.
        /// </summary>
        private void btnHJX_Click(object sender, EventArgs e)
        {
            if (panHZ.Visible == true)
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
        /// 在途数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkZks_CheckedChanged(object sender, EventArgs e)
        {
            // The field gets values only after the next query, since DataTb switches to
            // GetKCZSJFX1DataSource when this option or chkXSWj is ticked. Each tick adds a new
            // field, and each untick removes one.
            if (chkZks.Checked == true)
            {
                PivotGridField fieldZts = new PivotGridField("在途数", PivotArea.DataArea)
                {
                    CellFormat = { FormatType = FormatType.Custom, FormatString = "n00" },
                    ValueFormat = { FormatString = "n00" }
                };
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldZts });
            }
            else
            {
                if (pivotGridControl1.Fields["在途数"] != null)
                {
                    pivotGridControl1.Fields["在途数"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["在途数"]);
                }
            }
        }

        /// <summary>
        /// 销售未结数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkXSWj_CheckedChanged(object sender, EventArgs e)
        {
            // Like the in-transit option, this field also switches DataTb to the variant data
            // source and is filled by the next query.
            if (chkXSWj.Checked == true)
            {
                PivotGridField fieldXswj = new PivotGridField("销售未结数", PivotArea.DataArea)
                {
                    CellFormat = { FormatType = FormatType.Custom, FormatString = "n00" },
                    ValueFormat = { FormatString = "n00" }
                };
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldXswj });
            }
            else
            {
                if (pivotGridControl1.Fields["销售未结数"] != null)
                {
                    pivotGridControl1.Fields["销售未结数"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["销售未结数"]);
                }
            }
        }
        /// <summary>
        /// 保存格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML 文件(*.xml)|*.xml";
            // Makes sure the ReportFormat folder and its KCZSJFXFormat subfolder exist, so the
            // dialog can open there.
            string path = Application.StartupPath + "\\" + @"ReportFormat\";
            if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);
            string strDir = string.Format(Application.StartupPath + "\\ReportFormat\\KCZSJFXFormat\\");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strDir))) System.IO.Directory.CreateDirectory(strDir);
            saveFileDialog.InitialDirectory = strDir;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string tempfile = saveFileDialog.FileName;
                // ForceInitialize completes the grid's setup, so the saved XML holds the full
                // current layout.
                pivotGridControl1.ForceInitialize();
                pivotGridControl1.SaveLayoutToXml(tempfile);
            }
        }
        /// <summary>
        /// 选择格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXZ_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "XML 文件(*.xml)|*.xml";
            string path = Application.StartupPath + "\\" + @"ReportFormat\";
            if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);
            string strDir = string.Format(Application.StartupPath + "\\ReportFormat\\KCZSJFXFormat\\");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strDir))) System.IO.Directory.CreateDirectory(strDir);
            openDialog.InitialDirectory = strDir;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string tempfile = openDialog.FileName;//路径
                bool bXMLFlag = false;
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // With no resolver, the loader does not fetch external resources referenced by the
                // file.
                xml.XmlResolver = null;
                xml.Load(tempfile);
                // A file whose root is not XtraSerializer, or that has no child "property" node,
                // is ignored without any message.
                System.Xml.XmlNode root = xml.SelectSingleNode("XtraSerializer");
                if (root == null)
                {
                    return;
                }
                System.Xml.XmlNodeList list = root.ChildNodes;
                foreach (System.Xml.XmlNode node in list) //遍历XML文档的属性节点        
                {
                    if (node.Name == "property")
                    {
                        bXMLFlag = true;
                        break;
                    }
                }
                if (bXMLFlag)
                {
                    // Restores the full layout, including fields and their areas, from the chosen
                    // file.
                    pivotGridControl1.RestoreLayoutFromXml(tempfile, OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip component, before the base
            // form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The query controls sit in panel1, and panel2 holds the pivot
        /// grid below the totals panel panHZ. It also wires the load, closing, button and checkbox
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveGS = new DevExpress.XtraEditors.SimpleButton();
            this.chkXSWj = new DevExpress.XtraEditors.CheckEdit();
            this.chkZks = new DevExpress.XtraEditors.CheckEdit();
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
            this.chkkc0 = new DevExpress.XtraEditors.CheckEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXSWj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).BeginInit();
            this.panHZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkkc0.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(436, 60);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkkc0);
            this.panel1.Controls.Add(this.btnXZ);
            this.panel1.Controls.Add(this.btnSaveGS);
            this.panel1.Controls.Add(this.chkXSWj);
            this.panel1.Controls.Add(this.chkZks);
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
            this.panel1.Size = new System.Drawing.Size(1124, 100);
            this.panel1.TabIndex = 2;
            // 
            // btnXZ
            // 
            this.btnXZ.Location = new System.Drawing.Point(977, 60);
            this.btnXZ.Name = "btnXZ";
            this.btnXZ.Size = new System.Drawing.Size(75, 23);
            this.btnXZ.TabIndex = 39;
            this.btnXZ.Text = "选择格式";
            this.btnXZ.Click += new System.EventHandler(this.btnXZ_Click);
            // 
            // btnSaveGS
            // 
            this.btnSaveGS.Location = new System.Drawing.Point(868, 60);
            this.btnSaveGS.Name = "btnSaveGS";
            this.btnSaveGS.Size = new System.Drawing.Size(75, 23);
            this.btnSaveGS.TabIndex = 38;
            this.btnSaveGS.Text = "保存格式";
            this.btnSaveGS.Click += new System.EventHandler(this.btnSaveGS_Click);
            // 
            // chkXSWj
            // 
            this.chkXSWj.Location = new System.Drawing.Point(23, 64);
            this.chkXSWj.Name = "chkXSWj";
            this.chkXSWj.Properties.Caption = "销售未结数";
            this.chkXSWj.Size = new System.Drawing.Size(96, 19);
            this.chkXSWj.TabIndex = 36;
            this.chkXSWj.CheckedChanged += new System.EventHandler(this.chkXSWj_CheckedChanged);
            // 
            // chkZks
            // 
            this.chkZks.Location = new System.Drawing.Point(131, 64);
            this.chkZks.Name = "chkZks";
            this.chkZks.Properties.Caption = "在途数";
            this.chkZks.Size = new System.Drawing.Size(71, 19);
            this.chkZks.TabIndex = 35;
            this.chkZks.CheckedChanged += new System.EventHandler(this.chkZks_CheckedChanged);
            // 
            // btnHJX
            // 
            this.btnHJX.Location = new System.Drawing.Point(750, 60);
            this.btnHJX.Name = "btnHJX";
            this.btnHJX.Size = new System.Drawing.Size(82, 23);
            this.btnHJX.TabIndex = 34;
            this.btnHJX.Text = "选择合计项";
            this.btnHJX.Click += new System.EventHandler(this.btnHJX_Click);
            // 
            // chkXXJ
            // 
            this.chkXXJ.Location = new System.Drawing.Point(214, 64);
            this.chkXXJ.Name = "chkXXJ";
            this.chkXXJ.Properties.Caption = "显示现行价";
            this.chkXXJ.Size = new System.Drawing.Size(84, 19);
            this.chkXXJ.TabIndex = 24;
            this.chkXXJ.CheckedChanged += new System.EventHandler(this.chkXXJ_CheckedChanged);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(637, 60);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(80, 23);
            this.simpleButton3.TabIndex = 23;
            this.simpleButton3.Text = "打印";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(536, 60);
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
            this.lblZd.Location = new System.Drawing.Point(326, 26);
            this.lblZd.Name = "lblZd";
            this.lblZd.Size = new System.Drawing.Size(31, 12);
            this.lblZd.TabIndex = 19;
            this.lblZd.Text = "终端";
            // 
            // TxtZd
            // 
            this.TxtZd.Location = new System.Drawing.Point(494, 21);
            this.TxtZd.Name = "TxtZd";
            this.TxtZd.ReadOnly = true;
            this.TxtZd.Size = new System.Drawing.Size(119, 21);
            this.TxtZd.TabIndex = 18;
            // 
            // btnZd
            // 
            this.btnZd.Location = new System.Drawing.Point(362, 21);
            this.btnZd.Name = "btnZd";
            this.btnZd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnZd.Size = new System.Drawing.Size(132, 21);
            this.btnZd.TabIndex = 17;
            this.btnZd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnZd_ButtonClick);
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(649, 21);
            this.chkColor.Name = "chkColor";
            this.chkColor.Properties.Caption = "颜色";
            this.chkColor.Size = new System.Drawing.Size(57, 19);
            this.chkColor.TabIndex = 9;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(729, 21);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码";
            this.chkSize.Size = new System.Drawing.Size(62, 19);
            this.chkSize.TabIndex = 8;
            // 
            // lblShp
            // 
            this.lblShp.AutoSize = true;
            this.lblShp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShp.Location = new System.Drawing.Point(12, 27);
            this.lblShp.Name = "lblShp";
            this.lblShp.Size = new System.Drawing.Size(31, 12);
            this.lblShp.TabIndex = 5;
            this.lblShp.Text = "商品";
            // 
            // TxtShp
            // 
            this.TxtShp.Location = new System.Drawing.Point(186, 21);
            this.TxtShp.Name = "TxtShp";
            this.TxtShp.ReadOnly = true;
            this.TxtShp.Size = new System.Drawing.Size(119, 21);
            this.TxtShp.TabIndex = 4;
            // 
            // btnShp
            // 
            this.btnShp.Location = new System.Drawing.Point(54, 21);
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
            this.panel2.Location = new System.Drawing.Point(12, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1124, 623);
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
            this.pivotGridControl1.Size = new System.Drawing.Size(1119, 525);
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
            // chkkc0
            // 
            this.chkkc0.Location = new System.Drawing.Point(324, 64);
            this.chkkc0.Name = "chkkc0";
            this.chkkc0.Properties.Caption = "显示库存为零";
            this.chkkc0.Size = new System.Drawing.Size(104, 19);
            this.chkkc0.TabIndex = 40;
            // 
            // FrmKCZSJFXReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1148, 746);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKCZSJFXReport";
            this.Text = "库存账数据分析统计";
            this.Load += new System.EventHandler(this.FrmKCZSJFXReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpKcSjFX_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXSWj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXXJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShp.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panHZ)).EndInit();
            this.panHZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkkc0.Properties)).EndInit();
            this.ResumeLayout(false);
        }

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
        private DevExpress.XtraEditors.CheckEdit chkXSWj;
        private DevExpress.XtraEditors.CheckEdit chkZks;
        private DevExpress.XtraEditors.SimpleButton btnXZ;
        private DevExpress.XtraEditors.SimpleButton btnSaveGS;
        private DevExpress.XtraEditors.CheckEdit chkkc0;

        /// <summary>
        /// Matches DataTb's signature, so the query can be started with BeginInvoke and its result
        /// collected with EndInvoke in LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();
    }
}
