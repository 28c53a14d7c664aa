/*
 * Runs a sales-detail query form with two result tabs: a flat summary grid and a banded extension
 * grid that can add color columns and one summed quantity column per size position. Each tab's
 * column list is rebuilt from fixed definitions plus attribute and payment-method rows fetched at
 * build time. A query click builds SQL filter fragments from the dates, status combo, picked
 * terminals and products and the logged-in user's scope, runs DataTb on a background delegate,
 * lets DtNewSP fill derived columns row by row, and marshals the table back to the UI thread for
 * binding. The state flag and spinner label are shared between the starter methods and the
 * callbacks, so only one query runs at a time.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using IPOS_Common;
using IPOS_Business;
using System.Collections.Generic;
using System.Threading;
using DevExtension;
using DevExpress.XtraGrid.Views.Grid;
using iPosReportPivotGrid.Common;
using System.Windows.Forms;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;
using DevExpress.XtraEditors;
namespace iPosReportPivotGrid
{
    /// <summary>
    /// 佰丽源商品销售明细
    /// </summary>
    public partial class FrmBLYSPSXMXReport : BaseForm
    {
        //报表线程
        Thread reportThread = null;
        //汇总统计字段集
        List<PrintFld> fields = new List<PrintFld>();
        //扩展统计字段集
        List<iPosReportPivotGrid.Common.PrintFld> fieldkzs = new List<PrintFld>();
        /// <summary>
        /// One-row result of CreateColumn2's max query; DataTb reads its second column (the
        /// unaliased max of GGWZ2) as the number of size positions, so CreateColumn2 must run
        /// before any query, which the constructor ensures.
        /// </summary>
        DataTable dtSize = null;
        /// <summary>
        /// Holds the raw table of the latest query; DtNewSP edits its rows in place and returns the
        /// same instance, so the bound DataSource and this field refer to one table.
        /// </summary>
        DataTable dtTb = null;
        /// <summary>
        /// Busy flag: set true by SPMXGridTb1 or SPMXGridTb2 before the async query starts, and
        /// reset only by BindData1, BindData2 or a callback that receives a null table; while it is
        /// true, a further query click only shows a message.
        /// </summary>
        bool state = false;
        /// <summary>
        /// Spinner label placed over the grid being filled; it is disposed when binding finishes or
        /// when the result is null.
        /// </summary>
        Label _label = null;
        /// <summary>
        /// Product IN-list text from the product picker; empty means no explicit pick, in which
        /// case DataTb may restrict by brand for users with user_ppgl = 1.
        /// </summary>
        string sShangpin = string.Empty;
        /// <summary>
        /// Terminal IN-list text from the terminal picker; empty means DataTb derives the terminal
        /// scope from BaseForm.UserInfo instead.
        /// </summary>
        string sKehu = string.Empty;
        /// <summary>
        /// Maps sp_status codes to captions for the statusmc column; GetSPZT fills it with the same
        /// codes the status combo offers, without the -1 entry for 全部.
        /// </summary>
        IDictionary<int, string> dic = new Dictionary<int, string>();

        /// <summary>
        /// Signature used to call DataTb through BeginInvoke, so the query runs on a thread-pool
        /// thread and the callbacks get its DataTable back through EndInvoke.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        public FrmBLYSPSXMXReport()
        {
            InitializeComponent();
            // Both boxes are checked before CreateColumn2 runs, because that method copies
            // chkColor.Checked and chkSize.Checked into the Visible flag of the color and size
            // columns; the CheckedChanged handlers are empty, so these assignments trigger nothing
            // else.
            chkColor.Checked = true;
            chkSize.Checked = true;
            //添加字段
            CreateColumn1();
            CreateColumn2();
            //商品状态
            GetSPZT();
            //默认营业日期
            DateBegin.EditValue = System.DateTime.Now.Date;
            // Both editors start at today's date with no time part, so an untouched form queries
            // one business day.
            DateEnd.EditValue = System.DateTime.Now.Date;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // The skin name is read from the ReportThemeSet section through Common_IniHelper;
            // these settings change UserLookAndFeel.Default, which every DevExpress control using
            // the default look and feel follows.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            // Auto width is off so the widths from the field lists are kept and the grids scroll
            // sideways instead of squeezing columns.
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.ColumnAutoWidth = false;
            //自动调整大小
            gridView1.BestFitColumns();
            gridView2.BestFitColumns();
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public void GetSPZT()
        {
            // Clear drops the three string items set in the designer; the replacement items carry
            // numeric values, and DataTb reads the filter from the selected item's Value.
            cmbRkZt.Properties.Items.Clear();
            // 全部 holds -1, the value DataTb treats as no status filter; there is no item for code
            // 10.
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -(Convert.ToInt32(1))));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("正常", 0));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("促销", 1));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("换购", 2));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠品", 3));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("让利", 4));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("补差优惠", 5));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("VIP叠加优惠", 6));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("生日优惠", 7));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("整单叠加优惠", 8));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("积分换购", 9));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("换货", 11));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已换货", 12));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("打折券", 13));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("定制取货", 14));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("外卡叠加优惠", 15));
            cmbRkZt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("满购品", 16));
            // With SelectedIndex -1 nothing is selected, so DataTb gets a null SelectedItem and
            // falls back to -1, the same result as choosing 全部.
            cmbRkZt.SelectedIndex = -1;
            // Clearing first lets a repeat call succeed, since Dictionary.Add throws on a key that
            // is already present.
            dic.Clear();
            dic.Add(0, "正常");
            dic.Add(1, "促销");
            dic.Add(2, "换购");
            dic.Add(3, "赠品");
            dic.Add(4, "让利");
            dic.Add(5, "补差优惠");
            dic.Add(6, "VIP叠加优惠");
            dic.Add(7, "生日优惠");
            dic.Add(8, "整单叠加优惠");
            dic.Add(9, "积分换购");
            dic.Add(11, "换货");
            dic.Add(12, "已换货");
            dic.Add(13, "打折券");
            dic.Add(14, "定制取货");
            dic.Add(15, "外卡叠加优惠");
            dic.Add(16, "满购品");
        }
        /// <summary>
        /// 添加字段
        /// </summary>
        private void CreateColumn1()
        {
            // Clearing first lets this run before every summary query without duplicating columns;
            // each PrintFld pairs a caption with the DataTable column name that the data source
            // and DtNewSP must supply.
            fields.Clear();
            // The 36 fixed columns below come first, in display order; IsTotal, IsYJHZ and Width
            // are passed through to CreateGridHelper as given.
            fields.Add(new PrintFld() { Caption = "区域代码", FldName = "qydm", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "区域名称", FldName = "qymc", IsTotal = true, IsYJHZ = false, Width = 120, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "终端代码", FldName = "khdm", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "终端名称", FldName = "khmc", IsTotal = true, IsYJHZ = false, Width = 115, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "业务日期", FldName = "ywrq", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "制单日期", FldName = "rq", IsTotal = true, IsYJHZ = false, Width = 140, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "销售单据", FldName = "djbh", IsTotal = true, IsYJHZ = false, Width = 115, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "原单据号", FldName = "ydjh", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 115, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "数量", FldName = "t_sl", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "参考价", FldName = "ckj", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "折扣", FldName = "zk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "单价", FldName = "dj", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "参考金额", FldName = "ckje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "金额", FldName = "t_je", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
             fields.Add(new PrintFld() { Caption = "差异额", FldName = "cyje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "虚销金额", FldName = "xnje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "扣率", FldName = "kl", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title }); 
            fields.Add(new PrintFld() { Caption = "结算额", FldName = "jsje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "成本价", FldName = "cbj", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "毛利", FldName = "ml", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商品状态", FldName = "statusmc", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "卡类别", FldName = "klb", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "被退单号", FldName = "btdh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "促销方案", FldName = "cxbh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "VIP卡号", FldName = "vpdm", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商场卡号", FldName = "sckh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "商场卡折扣", FldName = "sczk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "外卡卡号", FldName = "wkkh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "外卡折扣", FldName = "wkzk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "折扣券号", FldName = "dzbh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "折扣券折扣", FldName = "dzzk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "导购员代码", FldName = "dydm", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "导购员名称", FldName = "dymc", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "销售类型", FldName = "xslxmc", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            //产品附加属性
            DataTable dtFj = Bus_Rule_UsersRule.GetFjsx();
            // Each row from GetFjsx adds one column whose caption and field name are both its xsmc
            // text, so the query result must contain a column with exactly that name; these
            // entries set IsTotal false and leave IsYJHZ at its default.
            foreach (DataRow row in dtFj.Rows)
            {
                fields.Add(new PrintFld() { Caption = row["xsmc"].ToString(), FldName = row["xsmc"].ToString(), IsTotal = false, Width = 80, FldData = FldDataType.Title });
            }
            fields.Add(new PrintFld() { Caption = "POS金额", FldName = "posje", IsTotal = true, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "现金", FldName = "xianjin", IsTotal = true, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            fields.Add(new PrintFld() { Caption = "礼券", FldName = "lqje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            // Codes "007" to "011" each add a payment column only when dtJsFs returns at least one
            // row; the caption is that first row's jsmc, and the field names zfbje, wxje, by1je,
            // by2je and by3je are the columns DtNewSP fills from the payment query.
            DataTable dtJsfs001 = Bus_Rule_ReportQuerySource.dtJsFs("007");
            if (dtJsfs001 != null && dtJsfs001.Rows.Count > 0)
            {
                fields.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs001.Rows[0]["jsmc"]), FldName = "zfbje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs002 = Bus_Rule_ReportQuerySource.dtJsFs("008");
            if (dtJsfs002 != null && dtJsfs002.Rows.Count > 0)
            {
                fields.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs002.Rows[0]["jsmc"]), FldName = "wxje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs003 = Bus_Rule_ReportQuerySource.dtJsFs("009");
            if (dtJsfs003 != null && dtJsfs003.Rows.Count > 0)
            {
                fields.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs003.Rows[0]["jsmc"]), FldName = "by1je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs004 = Bus_Rule_ReportQuerySource.dtJsFs("010");
            if (dtJsfs004 != null && dtJsfs004.Rows.Count > 0)
            {
                fields.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs004.Rows[0]["jsmc"]), FldName = "by2je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs005 = Bus_Rule_ReportQuerySource.dtJsFs("011");
            if (dtJsfs005 != null && dtJsfs005.Rows.Count > 0)
            {
                fields.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs005.Rows[0]["jsmc"]), FldName = "by3je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            fields.Add(new PrintFld() { Caption = "其他金额", FldName = "otherje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            // The old columns and child controls are removed and CreateGrid unbinds the previous
            // result before the helper builds the grid again from the new list.
            if (gridView1 != null)
            {
                gridView1.Columns.Clear();
            }
            if (gridTb1 != null)
            {
                gridTb1.Controls.Clear();
            }
            gridView1.OptionsView.ColumnAutoWidth = false;
            CreateGrid();
            // The helper returns the grid it built and the field is reassigned to it, so
            // BindData1, the export and the spinner all work on the returned instance.
            CreateGridHelper helper = new CreateGridHelper(gridTb1, fields, null);
            gridTb1 = helper.CreateGrid();
        }

          /// <summary>
         /// 清除网格结果集
         /// </summary>
        private void CreateGrid()
        {
                // Acts only when data is bound; dropping DataSource and Tag, then forcing a
                // collection and waiting for finalizers, releases the previous result table before
                // a new one is loaded.
                if (gridTb1.DataSource != null)
                {
                    gridTb1.DataSource = null;//清除结果集
                    gridTb1.Tag = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
        }

        /// <summary>
        ///添加第二个tb所有列
        /// </summary>
        private void CreateColumn2()
        {
            // Builds the extension tab's column list; compared with CreateColumn1 it leaves out
            // 制单日期, 差异额, 扣率, 结算额, 成本价, 毛利, 商品状态, 卡类别, 被退单号 and 促销方案, and the derived ones among
            // them are exactly those DtNewSP computes only when iHz is 1.
            fieldkzs.Clear();
            fieldkzs.Add(new PrintFld() { Caption = "区域代码", FldName = "qydm", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "区域名称", FldName = "qymc", IsTotal = true, IsYJHZ = false, Width = 125, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "终端代码", FldName = "khdm", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "终端名称", FldName = "khmc", IsTotal = true, IsYJHZ = false, Width = 120, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "业务日期", FldName = "ywrq", IsTotal = true, IsYJHZ = false, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "销售单据", FldName = "djbh", IsTotal = true, IsYJHZ = false, Width = 110, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "原单据号", FldName = "ydjh", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "商品代码", FldName = "spdm", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "商品名称", FldName = "spmc", IsTotal = true, IsYJHZ = false, Width = 120, FldData = FldDataType.Title });
            // Visibility of the two color columns is fixed at build time from chkColor, so
            // toggling the box shows its effect on the next query, which rebuilds this list.
            fieldkzs.Add(new PrintFld() { Caption = "颜色代码", FldName = "gg1dm", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 80, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "颜色名称", FldName = "gg1mc", IsTotal = true, IsYJHZ = false, Visible = chkColor.Checked, Width = 80, FldData = FldDataType.Title });
            // The size column reads chkSize at build time in the same way; its ChildNodes list is
            // created empty when null, and no children are added to it here.
            PrintFld zijituan = new PrintFld()
            {
                Caption = "尺码规格",
                FldName = "gg2",
                IsTotal = true,
                IsYJHZ = false,
                Visible = chkSize.Checked,
                Width = 80,
                FldData = FldDataType.Title
            };
            if (zijituan.ChildNodes == null)
            {
                zijituan.ChildNodes = new List<PrintFld>();
            }

            // Returns one row holding the largest GGWZ1 and GGWZ2; only the second, unaliased
            // column is read later, by index 1, to decide how many wzN columns DataTb generates.
            // With no rows in com_base_guige2 both maxima are NULL, and DataTb's Convert.ToInt32
            // on that value throws when chkSize is checked.
            string strSql = "select max(GGWZ1) wz1,max(GGWZ2)  from com_base_guige2 ";
            // The rule object is disposed as soon as the query returns.
            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
            {
                dtSize = cyrule.ConnectionObj.GetDataByTable(strSql);
            }
            // The size column is added after the query so it sits between the color columns and
            // 数量.
            fieldkzs.Add(zijituan);
            fieldkzs.Add(new PrintFld() { Caption = "数量", FldName = "t_sl", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "参考价", FldName = "ckj", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "折扣", FldName = "zk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "单价", FldName = "dj", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "参考金额", FldName = "ckje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "金额", FldName = "t_je", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "虚销金额", FldName = "xnje", IsTotal = true, IsYJHZ = true, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "VIP卡号", FldName = "vpdm", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "商场卡号", FldName = "sckh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "商场卡折扣", FldName = "sczk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "外卡卡号", FldName = "wkkh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "外卡折扣", FldName = "wkzk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "折扣券号", FldName = "dzbh", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "折扣券折扣", FldName = "dzzk", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "导购员代码", FldName = "dydm", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "导购员名称", FldName = "dymc", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "销售类型", FldName = "xslxmc", IsTotal = true, IsYJHZ = false, Width = 60, FldData = FldDataType.Title });
            //产品附加属性
            DataTable dtFj = Bus_Rule_UsersRule.GetFjsx();
            // Same attribute columns as the summary list, at width 100.
            foreach (DataRow row in dtFj.Rows)
            {
                fieldkzs.Add(new PrintFld() { Caption = row["xsmc"].ToString(), FldName = row["xsmc"].ToString(), IsTotal = false, Width = 100, FldData = FldDataType.Title });
            }
            fieldkzs.Add(new PrintFld() { Caption = "POS金额", FldName = "posje", IsTotal = true, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "现金", FldName = "xianjin", IsTotal = true, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            fieldkzs.Add(new PrintFld() { Caption = "礼券", FldName = "lqje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            DataTable dtJsfs001 = Bus_Rule_ReportQuerySource.dtJsFs("007");
            if (dtJsfs001 != null && dtJsfs001.Rows.Count > 0)
            {
                fieldkzs.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs001.Rows[0]["jsmc"]), FldName = "zfbje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs002 = Bus_Rule_ReportQuerySource.dtJsFs("008");
            if (dtJsfs002 != null && dtJsfs002.Rows.Count > 0)
            {
                fieldkzs.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs002.Rows[0]["jsmc"]), FldName = "wxje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs003 = Bus_Rule_ReportQuerySource.dtJsFs("009");
            if (dtJsfs003 != null && dtJsfs003.Rows.Count > 0)
            {
                fieldkzs.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs003.Rows[0]["jsmc"]), FldName = "by1je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs004 = Bus_Rule_ReportQuerySource.dtJsFs("010");
            if (dtJsfs004 != null && dtJsfs004.Rows.Count > 0)
            {
                fieldkzs.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs004.Rows[0]["jsmc"]), FldName = "by2je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            DataTable dtJsfs005 = Bus_Rule_ReportQuerySource.dtJsFs("011");
            if (dtJsfs005 != null && dtJsfs005.Rows.Count > 0)
            {
                fieldkzs.Add(new PrintFld() { Caption = Convert.ToString(dtJsfs005.Rows[0]["jsmc"]), FldName = "by3je", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });
            }
            fieldkzs.Add(new PrintFld() { Caption = "其他金额", FldName = "otherje", IsTotal = false, IsYJHZ = true, Width = 75, FldData = FldDataType.Title });

            // BuildBandHelper turns fieldkzs into bands and columns of a fresh ExBandedGridView,
            // which replaces the grid's main view on every call.
            ExBandedGridView view = new ExBandedGridView();
            BuildBandHelper helper = new BuildBandHelper();
            helper.BuildGridViewColumn(view, fieldkzs);
            gridTb2.MainView = view;
            // These options are applied to gridView2, the view created in the designer; the
            // options set on view below apply to the new main view.
            gridView2.OptionsView.ColumnAutoWidth = true;
            gridView2.OptionsView.AllowCellMerge = true;
            gridView2.OptionsView.ShowFooter = true;
            gridView2.OptionsMenu.EnableColumnMenu = true;
            gridView2.OptionsBehavior.Editable = true;
            gridView2.OptionsPrint.PrintHeader = false;
            // Column headers are hidden on the banded view, so the band captions act as the header
            // row.
            view.OptionsView.ShowColumnHeaders = false;
            view.BestFitColumns();
            view.OptionsPrint.PrintHeader = false;
            // Bands[0] requires the helper to have created at least one band; otherwise this line
            // throws.
            view.Bands[0].ImageAlignment = System.Drawing.StringAlignment.Center;
            gridView2.OptionsMenu.EnableColumnMenu = true; //显示菜单
            // A new context menu is created on each rebuild; AssignTo attaches it to the new view
            // and Tag keeps a reference to it on that view.
            BSGridViewContextMenu myMenu2 = new BSGridViewContextMenu();//初始化菜单

            myMenu2.AssignTo(view);//设置菜单
            view.Tag = myMenu2;//把菜单赋值给GridView的Tag
        }

        /// <summary>
        /// Runs on a thread-pool thread through GetDataDelegate; it reads the filter controls,
        /// concatenates SQL fragments that each start with " and " or a join keyword, fetches from
        /// the source chosen by the selected tab, and passes the result through DtNewSP.
        /// </summary>
        private DataTable DataTb()
        {
            // sWhere collects WHERE fragments; sWhere2 holds a join clause and is passed to the
            // data source separately from them.
            string sWhere = string.Empty;//条件表达式
            string sWhere1 = string.Empty;
            string sWhere2 = string.Empty;
            string wInCondition = string.Empty;
            string stCondition = string.Empty;//搜索条件
            string sgger1 = string.Empty;//颜色

            int iBegin = 0;
            int iEnd = 0;
            int iStatus = cmbRkZt.SelectedIndex;
            iStatus = iStatus - 1;
            string sOrgId = string.Empty;

            //判断开始日期是否为空
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                iBegin = 0;
            }
            else
            {
                // ComputerParameter.ConvertDateTimeInt turns the date into the integer compared
                // against m.yyrq; an empty editor gives 0, which means no bound on that side.
                iBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            }
            //判断结束日期是否为空
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                iEnd = 0;
            }
            else
            {
                iEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
            }
            if (iBegin != 0)
            {
                wInCondition = " and m.yyrq >= " + iBegin;
            }
            if (iEnd != 0)
            {
                // The upper bound adds 86400 - 1 to the end value, so for iEnd = 1000 the fragment
                // is " and m.yyrq <= 87399"; begin and end are set independently, so either may be
                // left empty.
                wInCondition = wInCondition + " and m.yyrq <= " + (iEnd + 86400 - 1);
            }

            // Explicit terminal picks take priority over all of the user-scope rules below.
            if (!string.IsNullOrEmpty(sKehu))//判断是否设置了类型
            {
                sOrgId = " and m.zd_id in (" + sKehu + ")";
            }
            else
            {
                //选择的是上级
                if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
                {
                    // For users with glfw = 1 and user_type = 1, the scope comes from GetGLFWMI
                    // and GetGLFWMX; when GetGLJTMX returns true only the GetGLFWMX expression is
                    // used, otherwise the GetGLFWMI text is placed in front of it inside the same
                    // parentheses.
                    string sDengji = Bus_Rule_UsersRule.GetGLFWMI(BaseForm.UserInfo["user_code"].ToString());
                    string sKehuTemp = Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(BaseForm.UserInfo["user_code"].ToString()))//判断是不是授权集团
                    {
                        sOrgId = " and m.zd_id in (select Id from com_base_kehu where ( " + sKehuTemp + "))";
                    }
                    else
                    {
                        sOrgId = " and m.zd_id in (select Id from com_base_kehu where (" + sDengji + " " + Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // Any other user whose org_id is not "1" sees only terminals whose pid equals
                    // that org_id; org_id "1" adds no terminal restriction at all.
                    if (!BaseForm.UserInfo["org_id"].ToString().Equals("1"))//判断是否是admin
                    {
                        sOrgId = " and m.zd_id in (select Id from com_base_kehu where pid =" + BaseForm.UserInfo["org_id"] + ")";
                    }
                }
            }
            // Picked products filter mx.sp_id directly; without picks, a user with user_ppgl = 1
            // is limited by an inner join to the brands listed for their user_id in
            // admin_user_sppp.
            if (!string.IsNullOrEmpty(sShangpin))
            {
                stCondition = " and mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(BaseForm.UserInfo["user_ppgl"]) == 1)
                {
                    sWhere2 = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + BaseForm.UserInfo["user_id"];
                }
            }
            // The color columns reach the select list only through sgger1, which is passed only to
            // the extension-tab source.
            if (chkColor.Checked)
            {
                sgger1 = ",mx.gg1_id,mx.gg1dm,mx.gg1mc";

            }

            DevExpress.XtraEditors.Controls.ImageComboBoxItem statusItem = cmbRkZt.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
            // The filter comes from the item's Value, not its position: 全部 gives -1 and adds the
            // always-true " and 1=1 ", and no selection also gives -1.
            iStatus = statusItem != null ? Convert.ToInt32(statusItem.Value) : -1;
            if (iStatus == -1)
            {
                sWhere1 = " and 1=1 ";
            }
            else if (iStatus == 0)
            {
                // Status 0 (正常) also requires a positive quantity that is not fully returned, so
                // rows where sl equals th_sl are excluded.
                sWhere1 = " and mx.sp_status = 0 and mx.sl > 0 and mx.sl!=mx.th_sl ";
            }
            else if (iStatus == 99)
            {
                // Value 99 selects negative-quantity rows other than status 12; value 98 below
                // selects rows whose sl equals th_sl, also excluding status 12.
                sWhere1 = " and mx.sl<0 and mx.sp_status!=12";
            }
            //已退状态
            else if (iStatus == 98)
            {
                sWhere1 = " and mx.sl=mx.th_sl and mx.sp_status!=12";
            }
            else
            {
                // Any other value filters on the exact code; for example 促销 adds " and
                // mx.sp_status =1".
                sWhere1 = " and mx.sp_status =" + iStatus;
            }

            string wz = string.Empty;
            string sZz = string.Empty;
            if (chkSize.Checked)
            {
                // With sizes on, one summed column is generated per size position: a maximum of 3
                // yields ",sum(case gg2.ggwz2 when 1 then mx.sl end) as wz1" and the same for 2
                // and 3. The case has no else, so a position with no rows sums to NULL. The join
                // to com_base_guige2 supplies ggwz2 for each detail row.
                int tempMax = Convert.ToInt32(dtSize.Rows[0][1]);
                for (int i = 1; i <= tempMax; i++)
                {
                    wz += string.Format(",sum(case gg2.ggwz2 when {0} then mx.sl end) as wz{0}", i);
                }
                sZz = " inner join com_base_guige2 gg2 on gg2.Id=mx.gg2_id";

            }
            // The fragments are joined in the order date, status, terminal scope, product; each
            // starts with " and ", so an empty fragment simply adds nothing.
            sWhere = wInCondition + sWhere1 + sOrgId + stCondition;
            // The tab is identified by its caption text, so changing xtraTabPage1's caption in the
            // designer also changes which source is queried here, in simpleButton1_Click and in
            // btnExcel_Click.
            if (Tb1.TabPages.TabControl.SelectedTabPage.Text.Equals("汇总统计"))
            {
                using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
                {
                    // The summary source gets only the filter and the join, and DtNewSP is called
                    // with 1 so it also computes the summary-only columns.
                    dtTb = Bus_Rule_ReportQuerySource.GetBLYSPSXMXDataSource(sWhere, sWhere2);
                }
                return DtNewSP(dtTb, 1);
            }
            else
            {
                using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
                {
                    // The extension source also gets the size sum columns, color columns and size
                    // join; mode 2 skips the summary-only derivations.
                    dtTb = Bus_Rule_ReportQuerySource.GetBLYSPSXMXDataSource1(sWhere, sWhere2, wz, sgger1, sZz);
                }
                return DtNewSP(dtTb, 2);
            }
        }

        /// <summary>
        /// 处理商品明细
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        public DataTable DtNewSP(DataTable dtTb, int iHz)
        {
            // Fills derived columns of every row in place and returns the same table; it runs one
            // payment query per row through GetSPSXMXJSFX, so its cost grows with the row count.
            DataTable dtDjFsZk = null;//单据方式折扣表
            DataTable dtZD = null;
            DataTable dtKB = null;
            DataRow[] rowsZD;
            DataRow[] rowsKB;
            // The two promotion lookup tables are loaded once per call and then searched with
            // DataTable.Select for each row.
            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
            {
                dtZD = Bus_Rule_ReportQuerySource.GetZDCXD();
            }
            using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
            {
                dtKB = Bus_Rule_ReportQuerySource.GetKBCXD();
            }
            // Records the Id values that have already received payment amounts.
            IDictionary<int, int> dicId = new Dictionary<int, int>();
            foreach (DataRow dr in dtTb.Rows)
            {
                // A source number of "0" is shown as empty.
                dr["ydjh"] = dr["ydjh"].Equals("0") ? "" : dr["ydjh"];
                using (AlsaRix.BaseDataSourceRule.BaseDataSourceRule cyrule = new AlsaRix.BaseDataSourceRule.BaseDataSourceRule())
                {
                    dtDjFsZk = Bus_Rule_ReportQuerySource.GetSPSXMXJSFX(Convert.ToInt32(dr["Id"]));
                }
                // Only the first row with a given Id receives the payment amounts; later rows with
                // the same Id get empty strings, so the amounts appear once per Id rather than on
                // every row.
                if (dtDjFsZk != null && dtDjFsZk.Rows.Count > 0)
                {
                    if (dicId.Keys.Contains(Convert.ToInt32(dr["Id"])))
                    {
                        dr["xianjin"] = "";
                        dr["posje"] = "";
                        dr["lqje"] = "";
                        dr["zfbje"] = "";
                        dr["wxje"] = "";
                        dr["by1je"] = "";
                        dr["by2je"] = "";
                        dr["by3je"] = "";
                        dr["otherje"] = "";
                    }
                    else
                    {
                        // Each amount is copied from the first payment row, with an empty string
                        // (which is what Convert.ToString gives for DBNull) replaced by 0; the
                        // qtje column feeds otherje.
                        dr["posje"] = Convert.ToString(dtDjFsZk.Rows[0]["yhk"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["yhk"];
                        dr["xianjin"] = Convert.ToString(dtDjFsZk.Rows[0]["xj"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["xj"];
                        dr["lqje"] = Convert.ToString(dtDjFsZk.Rows[0]["lqje"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["lqje"];
                        dr["zfbje"] = Convert.ToString(dtDjFsZk.Rows[0]["zfbje"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["zfbje"];
                        dr["wxje"] = Convert.ToString(dtDjFsZk.Rows[0]["wxje"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["wxje"];
                        dr["by1je"] = Convert.ToString(dtDjFsZk.Rows[0]["by1je"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["by1je"];
                        dr["by2je"] = Convert.ToString(dtDjFsZk.Rows[0]["by2je"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["by2je"];
                        dr["by3je"] = Convert.ToString(dtDjFsZk.Rows[0]["by3je"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["by3je"];
                        dr["otherje"] = Convert.ToString(dtDjFsZk.Rows[0]["qtje"]).Equals("") ? 0 : dtDjFsZk.Rows[0]["qtje"];
                        dicId.Add(Convert.ToInt32(dr["Id"]), 1);
                    }
                }
                else
                {
                    // Without payment rows only posje, xianjin, lqje and otherje are set to 0;
                    // zfbje, wxje and the by columns keep what the query returned.
                    dr["posje"] = 0;
                    dr["xianjin"] = 0;
                    dr["lqje"] = 0;
                    dr["otherje"] = 0;
                }
                // Unit price is amount over quantity, or reference price times discount when the
                // quantity is 0: t_je 199.80 and t_sl 2 give 99.90, and t_sl 0 with ckj 100 and zk
                // 0.8 gives 80.00. t_sl is converted to an int before use.
                dr["dj"] = Convert.ToInt32(dr["t_sl"]).Equals(0) ? Math.Round(Convert.ToDecimal(dr["ckj"]) * Convert.ToDecimal(dr["zk"]), 2) : Math.Round(Convert.ToDecimal(dr["t_je"]) / Convert.ToInt32(dr["t_sl"]), 2);
                // ckje is ckj times t_sl rounded to 2 places; for example ckj 100 and t_sl -1 give
                // -100.
                dr["ckje"] = Math.Round(Convert.ToDecimal(dr["ckj"]) * Convert.ToInt32(dr["t_sl"]), 2);

                // An empty card or voucher number forces the matching discount column to 0.
                if (string.IsNullOrEmpty(Convert.ToString(dr["sckh"])))
                {
                    dr["sczk"] = 0;
                }
                if (string.IsNullOrEmpty(Convert.ToString(dr["wkkh"])))
                {
                    dr["wkzk"] = 0;
                }
                if (string.IsNullOrEmpty(Convert.ToString(dr["dzbh"])))
                {
                    dr["dzzk"] = 0;
                }
                // The remaining columns exist only in the summary field list, so they are computed
                // only for iHz 1.
                if (iHz.Equals(1))
                {
                    // t_je is converted to an int (rounded to nearest) before the test, so 0.4
                    // takes the first branch and 0.6 the second. First branch: ckj 100, t_sl -1,
                    // t_je -80 gives -100 - 80 = -180; second branch: ckj 100, t_sl 2, t_je 160
                    // gives 200 - 160 = 40.
                    if (Convert.ToInt32(dr["t_je"]) < 1)
                    {
                        dr["cyje"] = Convert.ToDecimal(dr["ckj"]) * Convert.ToInt32(dr["t_sl"]) - Convert.ToDecimal(dr["t_je"]) * (-1);
                    }
                    else
                    {
                        dr["cyje"] = Convert.ToDecimal(dr["ckj"]) * Convert.ToInt32(dr["t_sl"]) - Convert.ToDecimal(dr["t_je"]);
                    }
                    // jsje is (1 - kl) times t_je: kl 0.3 and t_je 160 give 112.00, and with cbj
                    // 70 the margin ml is 42.00; ml subtracts cbj before rounding.
                    dr["jsje"] = Math.Round((1 - Convert.ToDecimal(dr["kl"])) * Convert.ToDecimal(dr["t_je"]), 2);
                    dr["ml"] = Math.Round((1 - Convert.ToDecimal(dr["kl"])) * Convert.ToDecimal(dr["t_je"]) - Convert.ToDecimal(dr["cbj"]), 2);
                    // cxbh joins the two promotion numbers: with both ids positive it becomes e.g.
                    // "A1,B2"; with only one positive, that table's djbh; in every other case "".
                    // A positive id with no match leaves cxbh as it came, and in the both-positive
                    // case the kb number is still appended after that value.
                    if (Convert.ToInt32(dr["zdcx_id"]) > 0 && Convert.ToInt32(dr["kb_id"]) > 0)
                    {
                        rowsZD = dtZD.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zdcx_id"])));
                        if (rowsZD != null && rowsZD.Count() > 0)
                        {
                            dr["cxbh"] = Convert.ToString(rowsZD[0]["djbh"]);
                        }
                        rowsKB = dtKB.Select(string.Format("Id = {0}", Convert.ToInt32(dr["kb_id"])));
                        if (rowsKB != null && rowsKB.Count() > 0)
                        {
                            dr["cxbh"] = dr["cxbh"]+ "," + Convert.ToString(rowsKB[0]["djbh"]);
                        }
                    }
                    else if (Convert.ToInt32(dr["zdcx_id"]) > 0 && Convert.ToInt32(dr["kb_id"]).Equals(0))
                    {
                        rowsZD = dtZD.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zdcx_id"])));
                        if (rowsZD != null && rowsZD.Count() > 0)
                        {
                            dr["cxbh"] = Convert.ToString(rowsZD[0]["djbh"]);
                        }
                    }
                    else if (Convert.ToInt32(dr["zdcx_id"]).Equals(0) && Convert.ToInt32(dr["kb_id"]) > 0)
                    {
                        rowsKB = dtKB.Select(string.Format("Id = {0}", Convert.ToInt32(dr["kb_id"])));
                        if (rowsKB != null && rowsKB.Count() > 0)
                        {
                            dr["cxbh"] = Convert.ToString(rowsKB[0]["djbh"]);
                        }
                    }
                    else
                    {
                        dr["cxbh"] = "";
                    }
                    //已退状态
                    if (Convert.ToInt32(dr["th_sl"]).Equals(Convert.ToInt32(dr["t_sl"])))
                    {
                        // Equal returned and sold quantities mark the row 已退货, including a row
                        // where both are 0; this test runs before the negative-quantity 退货 test.
                        dr["statusmc"] = "已退货";
                    }
                    else
                    {
                        //数量为负且不是已换货，则为退货
                        if (Convert.ToInt32(dr["t_sl"]) < 0 && !Convert.ToInt32(dr["sp_status"]).Equals(12))
                        {
                            dr["statusmc"] = "退货";
                        }
                        else
                        {
                            // Every sp_status reaching here must be a key of dic (0 to 9 or 11 to
                            // 16); for any other code the indexer throws KeyNotFoundException.
                            dr["statusmc"] = dic[Convert.ToInt32(dr["sp_status"])];
                        }
                    }
                }
            }
            return dtTb;
        }

        private void LogTableCallBack1(IAsyncResult tag)
        {
            // Runs on the worker thread when DataTb finishes; the IAsyncResult is cast to
            // AsyncResult to recover the delegate, so EndInvoke can return the table.
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate ncbde = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = ncbde.EndInvoke(tag);
            // A null table clears the busy flag and spinner without binding anything.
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
                //如果当前控件上下文，不是在当前线程上创建的，则返回YES
                //（在跨线程调用控件时，会遇到这种情况，此时不能直接调用控件的方法）
                if (gridTb1.InvokeRequired)
                {
                    //使用控件的上下文同步调用BindData1
                    this.gridTb1.Invoke(new MethodInvoker(delegate
                    {
                        // Invoke blocks this worker thread until BindData1 has run on the thread
                        // that owns gridTb1.
                        BindData1(dataTable);
                    }));
                }
                else
                {
                    BindData1(dataTable);
                }
            }
        }
        /// <summary>
        /// Same flow as LogTableCallBack1, for the extension grid, marshalling through gridTb2.
        /// </summary>
        private void LogTableCallBack2(IAsyncResult tag)
        {
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate ncbde = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = ncbde.EndInvoke(tag);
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
                //如果当前控件上下文，不是在当前线程上创建的，则返回YES
                //（在跨线程调用控件时，会遇到这种情况，此时不能直接调用控件的方法）
                if (gridTb2.InvokeRequired)
                {
                    //使用控件的上下文同步调用BindData2
                    this.gridTb2.Invoke(new MethodInvoker(delegate
                    {
                        BindData2(dataTable);
                    }));
                }
                else
                {
                    BindData2(dataTable);
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread; binding and clearing the busy flag happen together, so the next
        /// query click is accepted only once the result is shown.
        /// </summary>
        private void BindData1(DataTable dataTable)
        {
            gridTb1.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }
        /// <summary>
        /// Binds to gridTb2, whose main view is the banded view built by CreateColumn2.
        /// </summary>
        private void BindData2(DataTable dataTable)
        {
            gridTb2.DataSource = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        /// <summary>
        /// 结束线程
        /// </summary>
        private void StopThread()
        {
            // Interrupt takes effect only when the thread blocks in a wait, sleep or join; the
            // reference is dropped right away in either case.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }

        /// <summary>
        /// Routes by the selected tab's caption; each route rebuilds that tab's columns and then
        /// starts the async query.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (Tb1.TabPages.TabControl.SelectedTabPage.Text.Equals("汇总统计"))
            {
                SPMXGridTb1();
            }
            else
            {
                SPMXGridTb2();
            }
            // Attaches the expansion handler that shows or hides gridView2's color and size
            // columns.
            gridView2.MasterRowExpanded+=new CustomMasterRowEventHandler(gridView2_MasterRowExpanded);
        }
        /// <summary>
        /// 扩展统计
        /// </summary>
        private void SPMXGridTb2()
        {
            //添加字段
            CreateColumn2();

            // The column rebuild above happens before this busy check, so it runs even when the
            // click is rejected; state is set before BeginInvoke so the next click, handled on the
            // same UI thread, sees it.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(gridTb2);
                GetDataDelegate gd = new GetDataDelegate(DataTb);
                // BeginInvoke returns at once; DataTb runs on a thread-pool thread and
                // LogTableCallBack2 is called on that thread when it ends.
                gd.BeginInvoke(new AsyncCallback(LogTableCallBack2), null);
            }
        }

        /// <summary>
        /// 汇总统计
        /// </summary>
        private void SPMXGridTb1()
        {
            //添加字段
            CreateColumn1();

            // Same busy check and async start as SPMXGridTb2, with the spinner over gridTb1 and
            // LogTableCallBack1 as the callback.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(gridTb1);
                GetDataDelegate gd = new GetDataDelegate(DataTb);
                gd.BeginInvoke(new AsyncCallback(LogTableCallBack1), null);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the current tab's grid and view under a title that names that tab; the tab
            // is again chosen by caption.
            if (Tb1.TabPages.TabControl.SelectedTabPage.Text.Equals("汇总统计"))
            {
                ExcelTjHelper.GridControlExcel("佰丽源商品销售明细汇总", gridTb1, gridView1);
            }
            else
            {
                ExcelTjHelper.GridControlExcel("佰丽源商品销售明细扩展", gridTb2, gridView2);
            }
        }

        /// <summary>
        /// 商品选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The picker is modal; its results are copied only when ViewCode is non-empty, so
            // closing it without a pick keeps the earlier selection and sShangpin.
            FrmSYMoreSelect shangPinSelectFrm = new FrmSYMoreSelect();
            shangPinSelectFrm.ShowDialog();
            if (shangPinSelectFrm.ViewCode != null && shangPinSelectFrm.ViewCode.Length > 0)
            {
                btnShp.Text = shangPinSelectFrm.ViewCode;
                TxtShp.Text = shangPinSelectFrm.ViewStr;
                // ConditionWord is placed as-is inside DataTb's IN list for mx.sp_id.
                sShangpin = shangPinSelectFrm.ConditionWord;
            }
        }
        /// <summary>
        /// 终端选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same modal pattern as the product picker; ConditionWord becomes the IN list for
            // m.zd_id.
            FrmKHMoreSelect frmkh = new FrmKHMoreSelect();
            frmkh.ShowDialog();
            if (frmkh.ViewCode != null && frmkh.ViewCode.Length > 0)
            {
                btnZd.Text = frmkh.ViewCode;
                TxtZd.Text = frmkh.ViewStr;
                sKehu = frmkh.ConditionWord;
            }
        }
        /// <summary>
        /// Warns when the begin date is after the end date but keeps both values; DataTb does not
        /// check their order.
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dateBegin = null;
            DateTime? dateEnd = null;
            // Empty editor text means no comparison, matching DataTb, which treats an empty date
            // as no bound.
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dateBegin = Convert.ToDateTime(DateBegin.EditValue);
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dateEnd = Convert.ToDateTime(DateEnd.EditValue);

            if (dateBegin.HasValue && dateEnd.HasValue && dateBegin.GetValueOrDefault() > dateEnd.GetValueOrDefault()) { MessageBox.Show("结束日期不能小于开始日期!", "提示!"); }
        }
        /// <summary>
        /// Same check, run when the end date changes.
        /// </summary>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime? dateBegin = null;
            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dateBegin = Convert.ToDateTime(DateBegin.EditValue);
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dateEnd = Convert.ToDateTime(DateEnd.EditValue);

            if (dateBegin.HasValue && dateEnd.HasValue && dateBegin.GetValueOrDefault() > dateEnd.GetValueOrDefault()) { MessageBox.Show("结束日期不能小于开始日期!", "提示!"); }
        }

        /// <summary>
        /// Toggling has no immediate effect; the checkbox is read when the next query rebuilds the
        /// columns and builds the SQL.
        /// </summary>
        private void chkColor_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void chkSize_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when a master row of gridView2 is expanded; it fits the columns of the detail view
        /// for relation 0 and, depending on whether that detail has an XMID column, hides
        /// (VisibleIndex -1) or shows the color and size columns of gridView2.
        /// </summary>
        private void gridView2_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            GridView grid = (GridView)gridView2.GetDetailView(e.RowHandle, 0);
            if(grid!=null)
            {
                grid.BestFitColumns();
                if (grid.Columns.ColumnByFieldName("XMID") != null)
                {
                    if (!chkColor.Checked)
                    {
                        gridView2.Columns["gg1dm"].VisibleIndex = -1;
                        gridView2.Columns["gg1mc"].VisibleIndex = -1;
                        
                    }
                    if (!chkSize.Checked)
                    {
                        gridView2.Columns["gg2"].VisibleIndex = -1;
                    }
                }
                else
                {
                    // Without an XMID column, checked boxes bring the columns back at visible
                    // position 1.
                    if (chkColor.Checked)
                    {
                        gridView2.Columns["gg1dm"].VisibleIndex = 1;
                        gridView2.Columns["gg1mc"].VisibleIndex = 1;
                    }
                    if (chkSize.Checked)
                    {
                        gridView2.Columns["gg2"].VisibleIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Switching tabs starts no query; the selected caption is read only when the query or
        /// export button is clicked.
        /// </summary>
        private void Tb1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }



        private void gridView2_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts only on a right-click with no modifier key; the hit test uses the event
            // location, the menu opens at the screen cursor position, and only a hit on a cell
            // focuses that node and shows popupMenu1.
            DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
            if (e.Button == MouseButtons.Right && ModifierKeys == System.Windows.Forms.Keys.None)
            {
                System.Drawing.Point pt = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
                DevExpress.XtraTreeList.TreeListHitInfo info = tl.CalcHitInfo(e.Location);
                if (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)//如果点击的是单元格，那么会弹出菜单
                {
                    tl.SetFocusedNode(info.Node);//使可以得到当前行
                    popupMenu1.ShowPopup(pt);//显示菜单
                }
            }
        }

        private void gridTb1_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens popupMenu1 at the screen mouse position whenever any mouse button is released
            // over gridTb1.
            popupMenu1.ShowPopup(Control.MousePosition);
        }
    }
}
