/*
 * Runs a report screen with two tabs: a flat grid on the "汇总统计" tab and a banded grid on the other
 * tab, whose columns are rebuilt from the color, size and ssrq checkboxes before each query. A
 * query click picks the tab's builder, shows a spinner and runs DataTb on a thread-pool thread
 * through a delegate's BeginInvoke. DataTb turns the dates, the dialog selections in sKehu and
 * sShangpin, and the user's scope in UserInfo into SQL fragments and runs the query for the
 * selected tab. dtBind then fills the stock and ratio columns row by row. A callback marshals the
 * table back to the UI thread to bind it, and the shared state flag blocks a second query until
 * binding finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using IPOS_Business;
using IPOS_Common;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.Common;
using iPosReportPivotGrid.OpeExcel;

namespace iPosReportPivotGrid
{
    public partial class FrmZDXCReport : BaseForm
    {
        #region 初始化列
        /// <summary>
        /// 分析字段
        /// </summary>
        List<PrintFld> fields = new List<PrintFld>();
        /// <summary>
        /// Column definitions for the banded grid on the second tab, refilled by CreateColumn2
        /// before each query on that tab.
        /// </summary>
        List<PrintFld> fieldkzs = new List<PrintFld>();
        private DataTable tmpSizeDT = null;
        /// <summary>
        /// Filled by the max query in CreateColumn2; DataTb reads its column 1 as the number of
        /// size position columns to generate, so CreateColumn2 must have run before DataTb.
        /// </summary>
        private DataTable dtSize = null;
        /// <summary>
        /// Condition text from the product dialog, placed as-is inside "in (...)"; while empty,
        /// DataTb falls back to the user's brand rule instead.
        /// </summary>
        private string sShangpin = string.Empty;
        /// <summary>
        /// Condition text from the terminal dialog, placed as-is inside "in (...)"; while empty,
        /// DataTb builds the terminal filter from UserInfo.
        /// </summary>
        private string sKehu = string.Empty;
        /// <summary>
        /// Holds the last query result; it is written on the worker thread inside DataTb.
        /// </summary>
        private DataTable dtTb = null;

        public FrmZDXCReport()
        {
            // IsCHK must follow InitializeComponent because it moves designer controls. Both
            // column builders read the checkboxes, which are still unchecked here, so the first
            // layouts have no color, size or ssrq columns.
            InitializeComponent();
            IsCHK();
            CreateColumn();
            CreateColumn2();

            this.DateBegin.EditValue = DateTime.Now.Date;
            this.DateEnd.EditValue = DateTime.Now.Date;
            //系统皮肤初始化
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

        }

        /// <summary>
        /// Layout for the state where chkSKU is hidden: chkSHRQ, btnSel and btnExcel each move one
        /// slot left (x 157, 298, 412) into the gap. The checkbox handlers move them back to 298,
        /// 412, 521 when chkSKU is shown.
        /// </summary>
        private void IsCHK()
        {
            chkSKU.Visible = false;

            this.chkSHRQ.Location = new Point(157, 69);
            this.btnSel.Location = new Point(298, 69);
            this.btnExcel.Location = new Point(412, 69);
        }

        /// <summary>
        /// Builds the flat column list for gridTb1. Four fixed key columns come first, then the
        /// color and size pairs only when checked, one column per row of GetFjsx, the five measure
        /// columns, and ssrq when chkSHRQ is set. The old columns and data source are cleared, and
        /// gridTb1 is replaced by the control CreateGridHelper returns.
        /// </summary>
        private void CreateColumn()
        {
            fields.Clear();

            fields.Add(new PrintFld { Caption = "终端代码", FldName = "khdm", IsTotal = true, IsYJHZ = false, Width = 180, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "khmc", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });

            // The gg1 and gg2 pairs appear only when DataTb also adds the matching fields to the
            // query's select and group fragments, so these conditions must stay in step with
            // DataTb.
            if (chkColor.Checked)
            {
                fields.Add(new PrintFld { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
                fields.Add(new PrintFld { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            }

            if (chkSize.Checked)
            {
                fields.Add(new PrintFld { Caption = "尺码代码", FldName = "gg2dm", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
                fields.Add(new PrintFld { Caption = "尺码名称", FldName = "gg2mc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            }

            // Each extra attribute uses its xsmc value as both caption and field name, so the
            // query must return a column with exactly that name.
            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow dr in dt.Rows)
            {
                fields.Add(new PrintFld { Caption = dr["xsmc"].ToString(), FldName = dr["xsmc"].ToString(),  IsTotal = false, Width = 100, FldData = FldDataType.Title });
            }

            // xssl comes from the query; qmkc, pjkc, xcb1 and xcb2 are overwritten for every row
            // by dtBind.
            fields.Add(new PrintFld { Caption = "销售数量", FldName = "xssl", IsTotal = true, IsYJHZ = true, Width = 185, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "期末库存数", FldName = "qmkc", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "平均库存数", FldName = "pjkc", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "销存比1", FldName = "xcb1", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "销存比2", FldName = "xcb2", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });

            if (chkSHRQ.Checked)
            {
                fields.Add(new PrintFld { Caption = "上市日期", FldName = "ssrq", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            }
            //调用生成列头程序
            if (this.gridView1 != null)
            {
                this.gridView1.Columns.Clear();
            }
            if (this.gridTb1 != null)
            {
                this.gridTb1.Controls.Clear();
            }
            // The data source is released before the new column set is built, so the old table
            // never meets the new columns.
            CreateGrid();
            CreateGridHelper createGrid = new CreateGridHelper(this.gridTb1, fields, null);
            this.gridTb1 = createGrid.CreateGrid();

        }

        /// <summary>
        /// Builds the banded layout for gridTb2. Unlike CreateColumn, the color pair is always
        /// added and only hidden through Visible. Size is a single parent field "gg2" with an empty
        /// ChildNodes list, shown when chkSize is checked.
        /// </summary>
        private void CreateColumn2()
        {
            fieldkzs.Clear();
            fieldkzs.Add(new PrintFld { Caption = "终端代码", FldName = "khdm", IsTotal = true, IsYJHZ = false, Width = 180, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "终端名称", FldName = "khmc", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 166, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });

            fieldkzs.Add(new PrintFld { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Visible =  chkColor.Checked, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 80, FldData = FldDataType.Title });

            //尺码规格
            PrintFld parentField = new PrintFld { Caption = "尺码规格", FldName = "gg2", IsTotal = true, IsYJHZ = false, Visible = chkSize.Checked, Width = 80, FldData = FldDataType.Title };
            if (parentField.ChildNodes == null)
            {
                parentField.ChildNodes = new List<PrintFld>();
            }
            //取得所有的码列
            const string sql1 = "select max(GGWZ1) wz1,max(GGWZ2)  from com_base_guige2 ";
            using (var baseDataSourceRule = new BaseDataSourceRule())
                dtSize = baseDataSourceRule.ConnectionObj.GetDataByTable(sql1);

            fieldkzs.Add(parentField);

            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow dr in dt.Rows)
            {
                fieldkzs.Add(new PrintFld { Caption = dr["xsmc"].ToString(), FldName = dr["xsmc"].ToString(), IsTotal = false, Width = 100, FldData = FldDataType.Title });
            }

            fieldkzs.Add(new PrintFld { Caption = "销售数量", FldName = "xssl", IsTotal = true, IsYJHZ = true, Width = 185, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "期末库存数", FldName = "qmkc", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "平均库存数", FldName = "pjkc", IsTotal = true, IsYJHZ = true, Width = 210, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "销存比1", FldName = "xcb1", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld { Caption = "销存比2", FldName = "xcb2", IsTotal = true, IsYJHZ = false, Width = 185, FldData = FldDataType.Title });

            if (chkSHRQ.Checked)
            {
                fieldkzs.Add(new PrintFld { Caption = "上市日期", FldName = "ssrq", IsTotal = true, IsYJHZ = false, Width = 210, FldData = FldDataType.Title });
            }

            // A new banded view is built from fieldkzs and becomes gridTb2's main view on every
            // call. The gridView2 options set below apply to the designer-created view, not to
            // this one.
            DevExtension.ExBandedGridView colbandgridview = new DevExtension.ExBandedGridView();
            BuildBandHelper buildband = new BuildBandHelper();
            buildband.BuildGridViewColumn(colbandgridview, fieldkzs);   //创建带表束格列
            this.gridTb2.MainView = colbandgridview;
            colbandgridview.OptionsPrint.PrintHeader = false;

            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.AllowCellMerge = true;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsPrint.AutoWidth = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = true;
            this.gridView2.OptionsBehavior.Editable = true;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsPrint.PrintHeader = false;
            colbandgridview.OptionsView.ShowColumnHeaders = false;
            colbandgridview.OptionsPrint.PrintHeader = false;
            // Bands[0] exists because fieldkzs always starts with the four fixed fields.
            colbandgridview.Bands[0].ImageAlignment = StringAlignment.Center;

            //默认带出表头右键功能
            BSGridViewContextMenu gridViewMenuManager = new BSGridViewContextMenu();
            gridViewMenuManager.AssignTo(colbandgridview);
            colbandgridview.Tag = gridViewMenuManager;
        }

        /// <summary>
        /// Only acts when a table is bound. It unbinds the table, clears the Tag, then forces a
        /// full collection and waits for finalizers so the previous result's memory is reclaimed
        /// before a new query.
        /// </summary>
        private void CreateGrid()
        {
            if (this.gridTb1.DataSource != null)
            {
                this.gridTb1.DataSource = null;
                this.gridTb1.Tag = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <returns></returns>
        DataTable DataTb()
        {
            // Runs on a thread-pool thread, so it only reads control values and fills dtTb. Each
            // filter is kept as a separate " and ..." fragment so the business query methods can
            // combine them. Empty strings mean no condition.
            string where = String.Empty;
            string where1 = string.Empty;
            string Date = string.Empty;
            string Date1 = string.Empty;
            string zd = string.Empty;
            string sp = string.Empty;
            string sql = string.Empty;
            string sql1 = string.Empty;
            string colDan = string.Empty;
            string colAll = string.Empty;
            string line1 = string.Empty;
            string line2 = string.Empty;
            string group = string.Empty;
            string group1 = string.Empty;
            string sortt = string.Empty;
            string sku = string.Empty;

            string order1 = string.Empty;
            //默认查询所有
            //begin time
            int BeginTib = 0;
            int EndTib = 0;
            string wherequr = string.Empty;
            string wherequr1 = string.Empty;

            if (String.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)) == true)
                BeginTib = 0;
            else
            {
                BeginTib = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                Date = " and m.rq>=" + BeginTib;

                wherequr = " and m.yyrq >=" + BeginTib;
            }


            //end time
            if (String.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)) == true)
                EndTib = 0;
            else
            {
                // Adds 86399 (one second short of 24 hours), so on a seconds scale the inclusive
                // <= bound reaches the last second of the chosen end day.
                EndTib = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86399;
                Date1 = " and m.rq<=" + EndTib;

                wherequr1 = " and m.yyrq<=" + EndTib;
            }

            //终端条件
            if (!string.IsNullOrEmpty(sKehu))
            {
                zd = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string t1 = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string t2 = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());

                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        zd = " and m.zd_id in (select Id from com_base_kehu where ( " + t2 + "))";
                    }
                    else
                    {
                        zd = " and m.zd_id in (select Id from com_base_kehu where (" + t1 + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {

                    }
                    else
                    {
                        zd = " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }

                }
            }

            //商品条件
            if (!string.IsNullOrEmpty(sShangpin))
            {
                sp = " and mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    where = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }

            //颜色和尺码
            if (chkColor.Checked)
            {
                colDan = ",mx.gg1dm,mx.gg1mc,mx.gg1_id";
                line2 = ",tmp.gg1dm,tmp.gg1mc";
                sortt = ",tmp.gg1_id";
                sku = ",concat(concat(mx.sp_id,'_'),concat(mx.gg1_id,'_')) as sku";
            }

            if (chkSize.Checked)
            {
                colAll = ",mx.gg2dm,mx.gg2mc,mx.gg2_id";
                line1 = ",tmp.gg2dm,tmp.gg2mc";
                group = ",tmp.gg2_id";
                sku = ",concat(concat(mx.sp_id,'_'),concat(mx.gg2_id,'_')) as sku";
            }

            if (chkColor.Checked && chkSize.Checked)
            {
                sku = ",concat(concat(concat(mx.sp_id,'_'),mx.gg1_id),concat('_',mx.gg2_id)) as sku";
            }
            group1 = colDan + colAll;
            order1 = line2 + line1;

            // Two fragment sets share the terminal and product filters. sql bounds m.rq and sql1
            // bounds m.yyrq, and both are passed to the same query method.
            sql = Date + Date1 + zd + sp;
            sql1 = wherequr + wherequr1 + zd + sp;

            if (chkSHRQ.Checked)
            {
                where1 = ",sp.ssrq";
            }

            //最终生成尺码列 1-N
            string tmpWz1 = string.Empty;
            string tmpWz2 = string.Empty;
            // For a size count of 3 this yields wz1 to wz3, each summing xssl for rows whose ggwz2
            // equals that position. The join supplies ggwz2 from com_base_guige2. Only the second
            // tab's query receives these fragments.
            if (chkSize.Checked)
            {
                int ccCount = Convert.ToInt32(dtSize.Rows[0][1]);
                for (int i = 1; i <= ccCount; i++)
                {
                    tmpWz1 += string.Format(",sum(case gg2.ggwz2 when {0} then xssl end) as wz{0}", i);
                }
                tmpWz2 = " inner join com_base_guige2 gg2 on gg2.Id=tmp.gg2_id";
            }

            // The query is chosen by the selected page's caption text, so changing "汇总统计" in the
            // designer changes which query runs. The second query gets line2 alone for ordering,
            // plus the size column fragments.
            if (((XtraTabPage)this.Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                using (var baseDataSourceRule = new BaseDataSourceRule())
                    dtTb = Bus_Rule_ReportQuerySource.GetZDXCTJDataSouse(sql1, sql, group1, order1, sku,sortt, group, where1);

            }
            else
            {
                using (var baseDataSourceRule = new BaseDataSourceRule())
                    dtTb = Bus_Rule_ReportQuerySource.GetZDXCTJDataSouse1(sql1, sql, group1, line2, sku, sortt, group, where1,tmpWz1,tmpWz2);
            }

            // The raw result only carries xssl and the keys; dtBind adds the stock and ratio
            // values before the table is bound.
            return dtBind(dtTb, EndTib);
        }

        /// <summary>
        /// For every row it makes three round trips: stock, color count and size count. The filter
        /// always has zd_id and sp_id, plus gg1_id and gg2_id according to the checkboxes, so the
        /// result rows must contain exactly those id columns. A nonzero iEndTime calls
        /// GetZDXCTJQMKC1 with qr=1 and qrrq up to the end bound; 0 calls GetZDXCTJQMKC2 with no
        /// date limit.
        /// </summary>
        DataTable dtBind(DataTable dtTb, int iEndTime)
        {
            string sql_qr1 = string.Empty;
            string sql_qmkc = string.Empty;
            int qmkc = 0;
            int gg1 = 0;
            int gg2 = 0;
            int pjkc = 1;
            foreach (DataRow Dtrt in dtTb.Rows)
            {
                if (!iEndTime.Equals(0))//期末库存  终端交易库存
                {
                    if (chkColor.Checked && chkSize.Checked)
                    {
                        sql_qr1 = " and qr=1 and qrrq between 0 and " + iEndTime + " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and  gg1_id='" + Dtrt["gg1_id"] + "' and gg2_id='" + Dtrt["gg2_id"] + "'";
                    }
                    else if (chkColor.Checked && !chkSize.Checked)
                    {
                        sql_qr1 = " and qr=1 and qrrq between 0 and " + iEndTime + " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and  gg1_id='" + Dtrt["gg1_id"] + "'";
                    }
                    else if (!chkColor.Checked && chkSize.Checked)
                    {
                        sql_qr1 = " and qr=1 and qrrq between 0 and " + iEndTime + " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and gg2_id='" + Dtrt["gg2_id"] + "'";
                    }
                    else if (!chkColor.Checked && !chkSize.Checked)
                    {
                        sql_qr1 = " and qr=1 and qrrq between 0 and " + iEndTime + " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "'";
                    }

                    using (var baseDataSourceRule = new BaseDataSourceRule())
                    {
                        sql_qmkc = Convert.ToString(Bus_Rule_ReportQuerySource.GetZDXCTJQMKC1(sql_qr1));

                        // A null or empty scalar result counts as zero stock.
                        if (string.IsNullOrEmpty(sql_qmkc))
                        {
                            qmkc = 0;
                        }
                        else
                        {
                            qmkc = Convert.ToInt32(sql_qmkc);
                        }
                    }
                }
                else
                {
                    if (chkColor.Checked && chkSize.Checked)
                    {
                        sql_qr1 = " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and  gg1_id='" + Dtrt["gg1_id"] + "' and gg2_id='" + Dtrt["gg2_id"] + "'";
                    }
                    else if (chkColor.Checked && !chkSize.Checked)
                    {
                        sql_qr1 = " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and  gg1_id='" + Dtrt["gg1_id"] + "'";
                    }
                    else if (!chkColor.Checked && chkSize.Checked)
                    {
                        sql_qr1 = " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "' and gg2_id='" + Dtrt["gg2_id"] + "'";
                    }
                    else if (!chkColor.Checked && !chkSize.Checked)
                    {
                        sql_qr1 = " and zd_id='" + Convert.ToInt32(Dtrt["zd_id"]) + "' and sp_id='" + Dtrt["sp_id"] + "'";
                    }

                    using (var baseDataSourceRule = new BaseDataSourceRule())
                    {
                        sql_qmkc = Convert.ToString(Bus_Rule_ReportQuerySource.GetZDXCTJQMKC2(sql_qr1));

                        if (string.IsNullOrEmpty(sql_qmkc))
                        {
                            qmkc = 0;
                        }
                        else
                        {
                            qmkc = Convert.ToInt32(sql_qmkc);
                        }
                    }
                }
                Dtrt["qmkc"] = qmkc;
                //商品颜色总个数，尺码总个数

                using (var baseDataSourceRule = new BaseDataSourceRule())
                {
                    gg1 = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZDXCTJSPGG1(Convert.ToString(Dtrt["sp_id"])));
                }
                using (var baseDataSourceRule = new BaseDataSourceRule())
                {
                    gg2 = Convert.ToInt32(Bus_Rule_ReportQuerySource.GetZDXCTJSPGG2(Convert.ToString(Dtrt["sp_id"])));
                }

                // pjkc is stock divided by colors times sizes, rounded to 2 places with midpoints
                // away from zero: qmkc 30 with 3 colors and 4 sizes gives 2.50. xcb1 is
                // xssl/qmkc*100 and xcb2 is xssl/pjkc*100, both as text with "%" appended and
                // rounded with Math.Round's default midpoint rule. For example, xssl 6 against
                // qmkc 30 gives 20, and against pjkc 2.50 gives 240. A zero divisor gives "0.00%".
                pjkc = gg1 * gg2;
                Dtrt["pjkc"] = Math.Round(Convert.ToDecimal(Dtrt["qmkc"]) / pjkc, 2, MidpointRounding.AwayFromZero);
                Dtrt["xcb1"] = Convert.ToInt32(Dtrt["qmkc"]).Equals(0) ? "0.00%" : (Math.Round(Convert.ToDecimal(Dtrt["xssl"]) / Convert.ToDecimal(Dtrt["qmkc"]) * 100, 2)) + "%";
                Dtrt["xcb2"] = Convert.ToDecimal(Dtrt["pjkc"]).Equals(0m) ? "0.00%" : (Math.Round(Convert.ToDecimal(Dtrt["xssl"]) / Convert.ToDecimal(Dtrt["pjkc"]) * 100, 2)) + "%";
            }
            return dtTb;
        }

        #region 数据读取
        Thread reportThread;
        /// <summary>
        /// Set before a query starts and cleared only in the callbacks or the bind methods; while
        /// true, a new query is refused with a message.
        /// </summary>
        bool state = false;//数据是否读取完成
        bool isSKU = false;
        /// <summary>
        /// The spinner label from DisplaySpinnerHelper, disposed once the result is bound or comes
        /// back null.
        /// </summary>
        private Label _label = null;//定义一个标签，方便关闭

        #region 回调出来数据
        /// <summary>
        /// Signature of DataTb, so BeginInvoke can run it on a thread-pool thread and report back
        /// through an AsyncCallback.
        /// </summary>
        delegate DataTable GetDataDelegate();

        /// <summary>
        /// Called on the worker thread when DataTb finishes. EndInvoke returns the table, or
        /// rethrows any exception DataTb raised. A null table resets state directly; otherwise
        /// binding is marshalled to the UI thread through Invoke when required.
        /// </summary>
        void LogTableCallBack1(IAsyncResult tag)
        {

            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate gd = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = gd.EndInvoke(tag);

            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else if (gridTb1.InvokeRequired)
            {
                gridTb1.Invoke((MethodInvoker)delegate()
                {
                    BindData1(dataTable);
                });
            }
            else
            {
                BindData1(dataTable);
            }
        }

        /// <summary>
        /// Same flow as LogTableCallBack1, but it binds to gridTb2 through BindData2.
        /// </summary>
        void LogTableCallBack2(IAsyncResult tag)
        {
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate gd = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = gd.EndInvoke(tag);
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else if (gridTb2.InvokeRequired)
            {
                gridTb2.Invoke((MethodInvoker)delegate()
                {
                    BindData2(dataTable);
                });
            }
            else
            {
                BindData2(dataTable);
            }
        }

        /// <summary>
        /// 如果线程正在执行，则关闭
        /// </summary>
        private void StopThread()
        {
            // Interrupts the thread if one is held and drops the reference.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }
        #endregion

        #region 查询
        private void btnSel_Click(object sender, EventArgs e)
        {
            // The same caption test as DataTb, so the column builder run here matches the query
            // DataTb will choose.
            if (((XtraTabPage)this.Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                ZDXCGridTb1();
            }
            else
            {
                ZDXCGridTb2();
            }
        }

        /// <summary>
        /// Runs on the UI thread. Clearing state here is what lets the next query start.
        /// </summary>
        void BindData1(DataTable dataTable)
        {
            gridTb1.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        void BindData2(DataTable dataTable)
        {
            gridTb2.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }
        #endregion
        #endregion

        #region 选择颜色或者尺码
        /// <summary>
        /// The controls move right and chkSKU appears only when both color and size are checked.
        /// Checking one box alone changes nothing, and unchecking either box returns to the IsCHK
        /// layout.
        /// </summary>
        private void chkColor_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkColor.Checked)
            {
                if (this.chkSize.Checked)
                {
                    this.chkSKU.Visible = true;
                    this.chkSHRQ.Location = new Point(298, 69);
                    this.btnSel.Location = new Point(412, 69);
                    this.btnExcel.Location = new Point(521, 69);
                    isSKU = true;
                }
            }
            else
            {
                IsCHK();
            }
        }

        private void chkSize_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSize.Checked)
            {
                if (this.chkColor.Checked)
                {
                    this.chkSKU.Visible = true;
                    this.chkSHRQ.Location = new Point(298, 69);
                    this.btnSel.Location = new Point(412, 69);
                    this.btnExcel.Location = new Point(521, 69);
                    isSKU = true;
                }
            }
            else
            {
                IsCHK();
            }
        }
        #endregion

        #region 公共库选择
        /// <summary>
        /// A cancelled dialog, or one with an empty ViewCode, leaves the previous text and sKehu
        /// unchanged, so a selection stays in force until a new one is made.
        /// </summary>
        private void btnYCZD_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FrmKHMoreSelect frmKHMoreSelect = new FrmKHMoreSelect();
            frmKHMoreSelect.ShowDialog();
            if (frmKHMoreSelect.ViewCode != null && frmKHMoreSelect.ViewCode.Length > 0)
            {
                this.btnYCZD.Text = frmKHMoreSelect.ViewCode;
                TxtYCZD.Text = frmKHMoreSelect.ViewStr;
                sKehu = frmKHMoreSelect.ConditionWord;
            }
        }
        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same pattern as the terminal dialog; the returned ConditionWord becomes the product
            // "in (...)" list.
            FrmSYMoreSelect frmSYMoreSelect = new FrmSYMoreSelect();
            frmSYMoreSelect.ShowDialog();
            if (frmSYMoreSelect.ViewCode != null && frmSYMoreSelect.ViewCode.Length > 0)
            {
                this.btnShp.Text = frmSYMoreSelect.ViewCode;
                TxtShp.Text = frmSYMoreSelect.ViewStr;
                sShangpin = frmSYMoreSelect.ConditionWord;
            }
        }
        #endregion

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid of the tab chosen by caption, under a file title that differs per
            // tab.
            if (((XtraTabPage)this.Tb1.TabPages.TabControl.SelectedTabPage).Text.Equals("汇总统计"))
            {
                ExcelTjHelper.GridControlExcel("终端销存统计汇总", gridTb1, gridView1);
            }
            else
            {
                ExcelTjHelper.GridControlExcel("终端销存统计扩展", gridTb2, gridView2);
            }
        }

        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            // An empty editor leaves its side null, and comparing with a null nullable is false,
            // so no warning appears until both dates are set. The warning does not undo the
            // change.
            DateTime? dtbegin = null;
            DateTime? dtend = null;
            if (!String.IsNullOrEmpty(this.DateBegin.Text.Trim()))
                dtbegin = Convert.ToDateTime(this.DateBegin.EditValue);
            if (!String.IsNullOrEmpty(this.DateEnd.Text.Trim()))
                dtend = Convert.ToDateTime(this.DateEnd.EditValue);
            if (dtbegin > dtend)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dtbegin = null;
            DateTime? dtend = null;
            if (!String.IsNullOrEmpty(this.DateBegin.Text.Trim()))
                dtbegin = Convert.ToDateTime(this.DateBegin.EditValue);
            if (!String.IsNullOrEmpty(this.DateEnd.Text.Trim()))
                dtend = Convert.ToDateTime(this.DateEnd.EditValue);
            if (dtbegin > dtend)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void Tb1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }

        private void ZDXCGridTb1()
        {
            // Columns are rebuilt, and any bound table is released, before the busy check, so
            // clicking during a running query still clears the visible grid.
            CreateColumn();
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(this.gridTb1);
                GetDataDelegate gd = new GetDataDelegate(DataTb);
                gd.BeginInvoke(new AsyncCallback(LogTableCallBack1), null);
            }
        }

        private void ZDXCGridTb2()
        {
            // CreateColumn2 also re-reads dtSize here, which DataTb then uses for the size
            // position columns.
            CreateColumn2();
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(this.gridTb2);
                GetDataDelegate gd = new GetDataDelegate(DataTb);
                gd.BeginInvoke(new AsyncCallback(LogTableCallBack2), null);
            }
        }
    }
}
