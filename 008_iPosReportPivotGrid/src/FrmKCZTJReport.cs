/*
 * Builds a stock-ledger report with two grids: a flat summary grid on the first tab and a banded
 * extended grid on the second, whose per-size quantity columns depend on the largest size position
 * stored in com_base_guige2. The query button rebuilds the columns for the selected tab, sets the
 * shared state flag and runs DataTb on a thread-pool thread through a delegate's BeginInvoke.
 * DataTb turns the chosen stores, the chosen products and the user's management scope into SQL
 * filter fragments, fetches rows through Bus_Rule_ReportQuerySource, and dtBind rewrites prices
 * and amounts from dtSPSJ. A callback marshals the finished table to the UI thread, binds it,
 * clears state and disposes the spinner label. The two selection dialogs fill sKehu and sShangpin,
 * which DataTb reads on the next query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using IPOS_Common;
using iPosReportPivotGrid.Common;
using GemBox.Spreadsheet;
using AlsaRix.Data.Interface;
using System.Threading;
using System.Drawing;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using DevExtension;
using AlsaRix.BaseDataSourceRule;
using System.Linq;
using IPOS_Business;
using iPosReportPivotGrid.OpeExcel;
using iPosReportPivotGrid.CommodityTree;

namespace iPosReportPivotGrid
{
    /// <summary>
    ///库存账统计
    /// </summary>
    public partial class FrmKCZTJReport : BaseForm
    {
        /// <summary>
        /// Columns are built here with the check boxes at their designer state, which sets none of
        /// them checked, so the first layout has no color or size columns and hides the
        /// current-price columns.
        /// </summary>
        public FrmKCZTJReport()
        {
            InitializeComponent();
            // CreateColumn2 runs a database query for size positions, so opening the form needs a
            // working connection.
            CreateColumn();
            CreateColumn2();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            //设置报表皮肤
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            // Convert.ToString turns null into an empty string, so both a null and an empty result
            // from GetXsj hide the current-price check box.
            string Xsj = Convert.ToString(Bus_Rule_UsersRule.GetXsj());
            if (string.IsNullOrEmpty(Xsj))
            {
                chkXXJ.Visible = false;
            }
            else
            {
                chkXXJ.Visible = true;
            }

            // Loaded once per form instance; dtBind looks up every row's price in this table, so
            // price changes made after the form opens are not seen until it is reopened.
            dtSPSJ = Bus_Rule_UsersRule.GetSPSJ();
        }

        private System.Threading.Thread reportThread;

        /// <summary>
        /// Column definitions for the summary grid; CreateColumn clears and refills this list
        /// before each summary query.
        /// </summary>
        List<PrintFld> fields = new List<PrintFld>();
        /// <summary>
        /// Column definitions for the banded extended grid; CreateColumn2 clears and refills this
        /// list.
        /// </summary>
        List<PrintFld> fieldkzs = new List<PrintFld>();
        /// <summary>
        /// One-row result holding the maximum GGWZ1 and GGWZ2; DataTb reads column 1 as the number
        /// of size positions.
        /// </summary>
        DataTable dtSize = null;
        /// <summary>
        /// True while a query is running; set in KCZGridTb1 and KCZGridTb2, and cleared by the
        /// callbacks or the BindData methods.
        /// </summary>
        bool state = false;
        bool isSKU = false;  //是否SKU标准是

        /// <summary>
        /// Spinner label placed over the grid while a query runs; disposed when the result arrives
        /// or when the result is null.
        /// </summary>
        private Label _label = null;
        // 商品编码                        
        string sShangpin = string.Empty;
        // 库存地编码                        
        string sKehu = string.Empty;

        /// <summary>
        /// Written by DataTb on the worker thread and handed to dtBind.
        /// </summary>
        DataTable dtTb = null;
        /// <summary>
        /// Product price table searched by Id in dtBind; the column read from it is chosen per row
        /// by GetGroupFx.
        /// </summary>
        DataTable dtSPSJ = null;

        private void FrmKCZTJReport_Load(object sender, EventArgs e)
        {

        }

        #region 生成DataGrid

        /// <summary>
        ///生成列
        /// </summary>
        private void CreateColumn()
        {
            // Clearing first keeps repeated queries from piling up duplicate column definitions.
            fields.Clear();
            fields.Add(new PrintFld() { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 200, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 250, FldData = FldDataType.Title });
            // Color columns appear only when the box is checked, matching DataTb, which adds
            // kc.gg1dm and kc.gg1mc to the select list under the same condition.
            if (chkColor.Checked)
            {
                fields.Add(new PrintFld() { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
                fields.Add(new PrintFld() { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            }
            if (chkSize.Checked)
            {
                fields.Add(new PrintFld() { Caption = "尺码代码", FldName = "gg2dm", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
                fields.Add(new PrintFld() { Caption = "尺码名称", FldName = "gg2mc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            }
            fields.Add(new PrintFld() { Caption = "库存数", FldName = "sl", IsTotal = true, IsYJHZ=true, Width = 185, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "价格", FldName = "dj", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Money });
            fields.Add(new PrintFld() { Caption = "金额", FldName = "je", IsTotal =true, IsYJHZ = true, Width = 210, FldData = FldDataType.Money });
            // The current-price columns are always defined but shown only when chkXXJ is checked;
            // dtBind fills xxj and xxje only in that case.
            fields.Add(new PrintFld() { Caption = "现行价", FldName = "xxj", IsTotal = true, IsYJHZ = false, Visible = chkXXJ.Checked, Width = 210, FldData = FldDataType.Money });
            fields.Add(new PrintFld() { Caption = "现行金额", FldName = "xxje", IsTotal = true, IsYJHZ = true, Visible = chkXXJ.Checked, Width = 210, FldData = FldDataType.Money });

            // Old columns and child controls are removed before CreateGridHelper builds a grid
            // from fields, and the grid it returns replaces the gridTb1 reference.
            if (gridView1 != null)
            {
                this.gridView1.Columns.Clear();
            }
            if (gridTb1 != null)
            {
                gridTb1.Controls.Clear();
            }
            // Detaches the previous data source before the new column layout is applied.
            this.CreateGrid();
            CreateGridHelper create = new CreateGridHelper(gridTb1, fields, null);
            gridTb1 = create.CreateGrid();
        }

        /// <summary>
        ///生成列
        /// </summary>
        private void CreateColumn2()
        {
            // Unlike CreateColumn, the color columns are always added here and hidden through
            // Visible, so the band layout keeps the same number of columns.
            fieldkzs.Clear();
            fieldkzs.Add(new PrintFld() { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 170, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 190, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 80, FldData = FldDataType.Title });

            //尺码
            PrintFld fld = new PrintFld() { Caption = "尺码规格", FldName = "gg2", IsTotal = true, IsYJHZ = false, Visible = chkSize.Checked, Width = 80, FldData = FldDataType.Title };
            // ChildNodes is made non-null before fld is passed to BuildBandHelper with the other
            // fields.
            if (fld.ChildNodes == null)
            {
                fld.ChildNodes = new List<PrintFld>();
            }
            //主码的宽度与位置
            string sqlWidth = "select max(GGWZ1) wz1,max(GGWZ2)  from com_base_guige2 ";
            // The connection is disposed right after the query; this query runs again on every
            // extended query because KCZGridTb2 calls CreateColumn2.
            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule _db = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
            {
                dtSize = _db.ConnectionObj.GetDataByTable(sqlWidth);
            }

            fieldkzs.Add(fld);
            fieldkzs.Add(new PrintFld() { Caption = "数量", FldName = "sl", IsTotal = true, IsYJHZ = true, Width = 185, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "单价", FldName = "dj", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Money });
            fieldkzs.Add(new PrintFld() { Caption = "金额", FldName = "je", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Money });
            fieldkzs.Add(new PrintFld() { Caption = "现行价", FldName = "xxj", IsTotal = true, IsYJHZ = false, Visible = chkXXJ.Checked, Width = 210, FldData = FldDataType.Money });
            fieldkzs.Add(new PrintFld() { Caption = "现行金额", FldName = "xxje", IsTotal = true, IsYJHZ = true, Visible = chkXXJ.Checked, Width = 210, FldData = FldDataType.Money });
            // A new banded view is built from fieldkzs each time and set as gridTb2's MainView in
            // place of the view previously shown.
            ExBandedGridView gv1 = new ExBandedGridView();
            BuildBandHelper buildHelper = new BuildBandHelper();
            buildHelper.BuildGridViewColumn(gv1, fieldkzs);
            gridTb2.MainView = gv1;
            gridView2.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.AllowCellMerge = true;
            gridView2.OptionsView.ShowFooter = true;
            gridView2.OptionsMenu.EnableColumnMenu = true;
            gridView2.OptionsBehavior.Editable = true;
            gridView2.OptionsPrint.PrintHeader = false;
            // Column headers and header printing are turned off on the new banded view.
            gv1.OptionsView.ShowColumnHeaders = false;
            gv1.OptionsPrint.PrintHeader = false;
            gv1.Bands[0].ImageAlignment = System.Drawing.StringAlignment.Center;
            gridView2.OptionsMenu.EnableColumnMenu = true;
            // The context menu is attached to gv1 and kept in its Tag, so it stays reachable
            // through the view.
            BSGridViewContextMenu bsGridViewContMenu = new BSGridViewContextMenu();
            bsGridViewContMenu.AssignTo(gv1);
            gv1.Tag = bsGridViewContMenu;
        }

        //销毁数据
        private void CreateGrid()
        {
            // Acts only when data is bound: it unbinds the table, clears Tag, then forces a full
            // collection and waits for finalizers, which blocks the UI thread until they finish.
            if (this.gridTb1.DataSource != null)
            {
                this.gridTb1.DataSource = null;
                this.gridTb1.Tag = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        #endregion

        #region 查询处理

       /// <summary>
       /// 获取数据
       /// </summary>
       /// <returns></returns>
        private DataTable DataTb()
        {
            // Runs on a thread-pool thread through GetDataDelegate.BeginInvoke; it also reads the
            // check boxes and the selected tab from that thread.
            string sql = string.Empty;
            string sKeHu = string.Empty;
            string sShuxing = string.Empty;
            string sShangPhin = string.Empty;
            string sPinPP = string.Empty;
            string sChima = string.Empty;
            string pl1 = string.Empty;
            string pl2 = string.Empty;
            string sHesuanType = string.Empty;

            //判断是否有权限的角色
            string sleftjoin1 = string.Empty;

            //  库存组织
            if (!string.IsNullOrEmpty(sKehu))
            {
                // sKehu is the ConditionWord from the store dialog, pasted into an IN list; if it
                // held 3,7 the fragment would be " and kc.zd_id in (3,7)".
                sKeHu += " and kc.zd_id in (" + sKehu + ")";
            }
            else
            {
                #region

                // With glfw and user_type both 1, GetGLJTMX picks the scope: the child-node list
                // from GetGLFWMX alone, or the GetGLFWMI condition followed by that list.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string where = IPOS_Business.Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string childlist = IPOS_Business.Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (IPOS_Business.Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        //按子级节点设置根据某个下级部门设置管理范围
                        sKeHu = " and kc.zd_id in (select Id from com_base_kehu where ( " + childlist + "))";
                    }
                    else
                    {
                        //根据权限列表设置用户的管理范围
                        sKeHu = " and kc.zd_id in (select Id from com_base_kehu where (" + where + " " + IPOS_Business.Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // 如果是顶级查询且不是用户组
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    { }
                    else//加上pid为当前用户库存id的店铺
                        sKeHu = " and kc.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                } 

                #endregion
            }
            //  商品
            if (!string.IsNullOrEmpty(sShangpin))
            {
                // sShangpin is the ConditionWord from the product dialog, used the same way as the
                // store list.
                sShangPhin = " and kc.sp_id in (" + sShangpin + ")";
            }
            else
            {
                //判断是否权限
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    sleftjoin1 = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }

            //类型判断 

            if (chkColor.Checked)
            {
                // sPinPP and sChima add code and name columns to the select list, while pl1 and
                // pl2 carry the matching id columns for both queries.
                sPinPP += ",kc.gg1dm,kc.gg1mc";
                pl1 += ",kc.gg1_id";
            }
            if (chkSize.Checked)
            {
                sChima += ",kc.gg2dm,kc.gg2mc";
                pl2 += ",kc.gg2_id";
            }

            // The summary query gets color and size columns together; the extended query gets only
            // sPinPP because sizes become wz columns there.
            sHesuanType = sPinPP + sChima;

            // sql holds only filter fragments, each starting with " and ", in the order store then
            // product.
            sql = sShuxing + sKeHu + sShangPhin;

            #region  尺寸显示
            string zcs = string.Empty;
            string str = string.Empty;
            int count, i;
            count = 0;
            if (this.chkSize.Checked)
            {
                // With count 3, zcs becomes ",sum(case gg2.ggwz2 when 1 then kc.sl end) as wz1"
                // plus the same for 2 and 3, so each size position gets its own summed quantity
                // column.
                count = Convert.ToInt32(dtSize.Rows[0][1]);
                for (i = 1; i <= count; i++)
                {
                    zcs += string.Format(",sum(case gg2.ggwz2 when {0} then kc.sl end) as wz{0}", i);
                }
                // This join supplies the gg2 alias that the wz expressions use.
                str = " inner join com_base_guige2 gg2 on gg2.Id=kc.gg2_id";
            }


            // The choice rests on the tab caption text; renaming the first tab page also changes
            // which branch btnSel_Click and btnExcel_Click take.
            if (((XtraTabPage)Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule _db = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
                {
                    this.dtTb = Bus_Rule_ReportQuerySource.GetKCZTJDataSouse(sql, sHesuanType, pl1, pl2, zcs);
                }

            }
            else
            {
                using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule _db = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
                {
                    this.dtTb = Bus_Rule_ReportQuerySource.GetKCZTJDataSouse1(sql, sPinPP, pl1, pl2, zcs, str + sleftjoin1);
                }
                
            }
            #endregion
            // Prices are rewritten before the table leaves the worker thread, so the grid never
            // shows the unadjusted values.
            return dtBind(dtTb);
        }

        /// <summary>
        ///  返回数据集
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        private DataTable dtBind(DataTable dtTb)
        {
            // 设置现行价或售价
            bool flag = false;
            // flag becomes true when any table returned by GetXSJ has a first cell above zero; the
            // scan stops at the first such table.
            int count = 0;
            bool isxsj = chkXXJ.Checked;
            if (isxsj)
            {
                DataSet dsTables = Bus_Rule_UsersRule.GetXSJ();
                for (int i = 0; i < dsTables.Tables.Count; i++)
                {
                    count = Convert.ToInt32(dsTables.Tables[i].Rows[0][0]);
                    if (count > 0)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            DataRow[] drs = null;
            string sYWDM = string.Empty;
            string sSql = string.Empty;
            string fxzd = string.Empty;
            decimal xxjsj = 0;
            decimal xsjsj = 0;
            int shuliang = 0;
            int j = 0;

            // Computed once, so every row's current-price lookup uses the same timestamp.
            j = ComputerParameter.ConvertDateTimeInt(System.DateTime.Now);
            // Example: sl 5 and a price of 12.5 in the chosen column give dj 12.5 and je 62.5; an
            // empty sl counts as 0.
            foreach (DataRow dr in dtTb.Rows)
            {
                shuliang = 0;
                if (Convert.ToString(dr["sl"]) != "")
                {
                    shuliang = Convert.ToInt32(dr["sl"]);
                }
                // Builds a filter such as "Id = 42" to find the product's price row.
                drs = dtSPSJ.Select(string.Format("Id = {0}", Convert.ToInt32(dr["sp_id"])));

                fxzd = Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(dr["jgsd2"]));
                if (string.IsNullOrEmpty(fxzd))
                {
                    // When GetGroupFx returns nothing, the price is read from the sj88 column of
                    // dtSPSJ.
                    fxzd = "sj88";
                }

                if (drs != null && drs.Count() > 0)
                {
                    // An empty price cell counts as 0, so both dj and je become 0.
                    xsjsj = Convert.ToString(drs[0][fxzd]).Equals("") ? 0 : Convert.ToDecimal(drs[0][fxzd]);
                    dr["dj"] = xsjsj;
                    dr["je"] = xsjsj * shuliang;
                }
                else
                {
                    // Rows whose product is not in dtSPSJ keep the prices returned by the query
                    // and skip the current-price step.
                    continue;
                }

                // 获取现行价

                if (isxsj)
                {
                    if (!flag)
                    {
                        // When no price table reports rows, the current price equals the sale
                        // price just set.
                        dr["xxj"] = xsjsj;
                        dr["xxje"] = xsjsj * shuliang;
                    }
                    else
                    {
                        #region 从数据表中获取

                        // Table suffix from zd_id: 7 gives "07", 45 gives "45", and 123 gives
                        // "23", so ids sharing their last two digits read the same ipos_xsj_
                        // table.
                        if (Convert.ToInt32(dr["zd_id"]) < 10)
                        {
                            sYWDM = "0" + Convert.ToInt32(dr["zd_id"]);
                        }
                        else
                        {
                            sYWDM = Convert.ToString(dr["zd_id"]).Substring(dr["zd_id"].ToString().Length - 2, 2);
                        }

                        #region  先查询
                        sSql = "ipos_xsj_" + sYWDM;
                        xxjsj = Convert.ToDecimal(Bus_Rule_UsersRule.GetTableXXJ(sSql, Convert.ToInt32(dr["zd_id"]), Convert.ToInt32(dr["sp_id"]), j));
                        // A zero from GetTableXXJ falls back to the sale price, so xxj is never
                        // left at zero when a sale price exists.
                        if (xxjsj == 0)
                        {
                            dr["xxj"] = xsjsj;
                            dr["xxje"] = xsjsj * shuliang;
                        }
                        
                        else
                        {
                            dr["xxj"] = xxjsj;
                            dr["xxje"] = xxjsj * shuliang;
                        }
                        #endregion
                        #endregion
                    }
                    
                }
            }
            return dtTb;
        }

        #endregion

        #region 多线程回调

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="tag"></param>
        private void LogTableCallBack1(IAsyncResult tag)
        {
            // Runs on the thread-pool thread after DataTb finishes; EndInvoke returns DataTb's
            // table or rethrows what DataTb threw.
            AsyncResult ar;
            GetDataDelegate gdd;
            ar = (AsyncResult)tag;
            gdd = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dataTable = gdd.EndInvoke(tag);
            if (dataTable == null)
            {
                // On a null result the flag is cleared and the spinner disposed here, without
                // switching to the UI thread.
                state = false;
                if (_label != null)
                    _label.Dispose();
            }
            else
            {
                //线程调用dataGridView时需要防止跨线程串用
                if (this.gridTb1.InvokeRequired)
                    this.gridTb1.Invoke((MethodInvoker)delegate
                    {
                        BindData1(dataTable);
                    });
                else
                {
                    BindData1(dataTable);
                }
            }
        }

        /// <summary>
        /// 回调2
        /// </summary>
        /// <param name="tag"></param>
        private void LogTableCallBack2(IAsyncResult tag)
        {
            // Same flow as LogTableCallBack1, but for the extended grid and BindData2.
            AsyncResult ar;
            GetDataDelegate gdd;
            ar = (AsyncResult)tag;
            gdd = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dataTable = gdd.EndInvoke(tag);
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                    _label.Dispose();
            }
            else
            {
                //线程调用dataGridView时需要防止跨线程串用
                if (this.gridTb2.InvokeRequired)
                    this.gridTb2.Invoke((MethodInvoker)delegate
                    {
                        BindData2(dataTable);
                    });
                else
                {
                    BindData2(dataTable);
                }
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataTable"></param>
        private void BindData1(DataTable dataTable)
        {
            // Binding happens before state is cleared, so a new query cannot start while this grid
            // is still being filled.
            gridTb1.DataSource = dataTable;
            state = false;
            if (_label != null)
                _label.Dispose();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataTable"></param>
        private void BindData2(DataTable dataTable)
        {
            // Binds the extended result to gridTb2, whose main view is the banded view built by
            // CreateColumn2.
            gridTb2.DataSource = dataTable;
            state = false;
            if (_label != null)
                _label.Dispose();
        }

        #endregion

        #region 结束线程
        /// <summary>
        /// Interrupts the stored thread, if any, and drops the reference.
        /// </summary>
        private void StopThread()
        {
            if (this.reportThread != null)
            {
                this.reportThread.Interrupt();
                this.reportThread = null;
            }
        }
        #endregion

        #region 委托GetDataDelegate
        /// <summary>
        /// Matches DataTb's signature; BeginInvoke on it runs DataTb on the thread pool and calls
        /// the given callback when it ends.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        #endregion

        #region 线程

        /// <summary>
        /// 库存帐查询
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            // Each tab has its own column builder, callback and grid, chosen by the tab caption.
            if (((XtraTabPage)Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                KCZGridTb1();
            }
            else
            {
                KCZGridTb2();
            }
        }

        /// <summary>
        /// 选择店铺
        /// </summary>
        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Fields change only when the dialog returns a non-empty ViewCode, so closing it
            // without a choice keeps the previous store filter.
            FrmKHMoreSelect moresel = new FrmKHMoreSelect();
            moresel.ShowDialog();
            if (moresel.ViewCode != null && moresel.ViewCode.Length > 0)
            {
                btnYCZD.Text = moresel.ViewCode;
                TxtYCZD.Text = moresel.ViewStr;
                sKehu = moresel.ConditionWord;
            }
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same pattern as the store dialog; sShangpin is read by DataTb on the next query.
            FrmSYMoreSelect frmSYMoreSelect = new FrmSYMoreSelect();
            frmSYMoreSelect.ShowDialog();
            if (frmSYMoreSelect.ViewCode != null && frmSYMoreSelect.ViewCode.Length > 0)
            {
                btnShp.Text = frmSYMoreSelect.ViewCode;
                TxtShp.Text = frmSYMoreSelect.ViewStr;
                sShangpin = frmSYMoreSelect.ConditionWord;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid of the tab being shown, under a file title that names that tab.
            if (((XtraTabPage)Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                ExcelTjHelper.GridControlExcel("库存帐汇总统计", this.gridTb1, this.gridView1);
            }
            else
            {
                ExcelTjHelper.GridControlExcel("库存帐扩展统计", this.gridTb2, this.gridView2);
            }
        }

        private void KCZGridTb2()
        {
            // The layout is rebuilt before the state check, so it changes even when the
            // running-query message is shown and no new query starts.
            CreateColumn2();
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                this._label = DisplaySpinnerHelper.GetSpinner(this.gridTb2);
                //实例化线程
                GetDataDelegate gdd = new GetDataDelegate(DataTb);
                // No state object is passed; the callback recovers the delegate from
                // AsyncResult.AsyncDelegate to call EndInvoke.
                gdd.BeginInvoke(LogTableCallBack2, null);
            }
        }

        private void KCZGridTb1()
        {
            // Like KCZGridTb2, but it rebuilds the summary columns and binds through
            // LogTableCallBack1.
            CreateColumn();
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                this._label = DisplaySpinnerHelper.GetSpinner(this.gridTb1);
                //实例化线程
                GetDataDelegate gdd = new GetDataDelegate(DataTb);
                gdd.BeginInvoke(LogTableCallBack1, null);
            }
        }

        #endregion

        private void Tb1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
           
        }
    }
}
