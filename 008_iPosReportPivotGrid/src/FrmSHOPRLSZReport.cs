/*
 * Daily ledger report per shop: on Query, DataTb runs on a worker thread through an async
 * delegate, builds a shop filter from the picked shops or the user's access scope, fetches opening
 * rows, period rows and shop master data, and RlszTb folds them into one row per shop per day with
 * opening, per-type totals and closing. LogTableCallBack marshals the table onto the grid and
 * clears the busy flag and spinner. The column list in fields drives both the grid layout and the
 * result table's columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Data;
using iPosReportPivotGrid.Common;
using IPOS_Common;
using IPOS_Business;
using AlsaRix.BaseDataSourceRule;

namespace iPosReportPivotGrid
{
    /// <summary>
    /// 店铺日流水账统计：每个店铺每天一行，期初、各类单据发生数、期末
    /// </summary>
    public partial class FrmSHOPRLSZReport : BaseForm
    {
        /// <summary>
        /// 单据类型（GetShopRlszQZMDataSoure 的 djlx），对应列名前缀
        /// </summary>
        private static readonly string[] djlxs = { "phrk", "phck", "hdrk", "hdck", "lsxh", "lsth", "tzd" };
        /// <summary>
        /// Inbound document types whose opening amounts are counted with the opposite sign in
        /// RlszTb.
        /// </summary>
        private static readonly string[] qcInbound = { "phrk", "hdrk", "lsth" };
        /// <summary>
        /// Column order for both the grid and RlszTb, which skips the first three entries (code,
        /// name, date) and makes every later one a decimal column, so those three must stay first.
        /// </summary>
        private List<PrintFld> fields = new List<PrintFld>();
        /// <summary>
        /// Busy flag: set on the UI thread when a query starts and cleared inside the callback's
        /// Invoke, so a second click while loading only shows a message.
        /// </summary>
        private bool state = false;
        private Label _label = null;
        /// <summary>
        /// Id list from the shop picker, placed directly inside "zd_id in (...)"; empty means fall
        /// back to the user's scope.
        /// </summary>
        private string sKehu = string.Empty;

        /// <summary>
        /// The delegate's BeginInvoke/EndInvoke carry DataTb to a worker thread and its result or
        /// exception back to LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        public FrmSHOPRLSZReport()
        {
            InitializeComponent();
            CreateColumn();
            DateBegin.EditValue = DateTime.Now.Date;
            DateEnd.EditValue = DateTime.Now.Date;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // Applies the skin saved by the theme form; Convert.ToString turns a null read into an
            // empty string.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
        }

        /// <summary>
        /// 建立GridColumn
        /// </summary>
        private void CreateColumn()
        {
            // Captions are matched to djlxs by index, so both arrays must keep the same length and
            // order.
            string[] captions = { "配货入库", "配货出库", "换店入库", "换店出库", "零售销货", "零售退货", "调整单" };
            fields.Clear();
            fields.Add(new PrintFld { Caption = "终端代码", FldName = "zddm", IsTotal = true, IsYJHZ = false, Width = 120, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "终端名称", FldName = "zdmc", IsTotal = true, IsYJHZ = false, Width = 160, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "日期", FldName = "rq", IsTotal = true, IsYJHZ = false, Width = 100, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "期初数量", FldName = "qcsl", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "期初金额", FldName = "qcje", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Money });
            // Adds a quantity and an amount column per document type, giving 3 title + 2 opening +
            // 14 + 2 closing = 21 fields.
            for (int i = 0; i < djlxs.Length; i++)
            {
                fields.Add(new PrintFld { Caption = captions[i] + "数量", FldName = djlxs[i] + "sl", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Title });
                fields.Add(new PrintFld { Caption = captions[i] + "金额", FldName = djlxs[i] + "je", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Money });
            }
            fields.Add(new PrintFld { Caption = "期末数量", FldName = "qmsl", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Title });
            fields.Add(new PrintFld { Caption = "期末金额", FldName = "qmje", IsTotal = true, IsYJHZ = true, Width = 90, FldData = FldDataType.Money });
            CreateGridHelper chGrid = new CreateGridHelper(gridControl1, fields, null);
            // CreateGrid's return value replaces gridControl1.
            gridControl1 = chGrid.CreateGrid();
        }

        /// <summary>
        /// 取 DataTable 数据
        /// </summary>
        private DataTable DataTb()
        {
            // Adding 86400 (a day in seconds) to the end date makes "qrrq < EndTime" include the
            // whole end date; with both dates today, the range is today's midnight up to
            // tomorrow's.
            int BeginTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            int EndTime = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86400;
            string strYcWhere = string.Empty;
            // Filter priority: picked shops first, then a scoped user (glfw and user_type both 1),
            // then any organisation other than "1" limited to its child shops; otherwise no
            // filter.
            if (!string.IsNullOrEmpty(sKehu))
            {
                strYcWhere = " and zd_id in (" + sKehu + ")";
            }
            else if (Convert.ToInt16(BaseForm.UserInfo["glfw"]) == 1 && Convert.ToInt16(BaseForm.UserInfo["user_type"]) == 1)
            {
                string glfwmi = Bus_Rule_UsersRule.GetGLFWMI(BaseForm.UserInfo["user_code"].ToString());
                string Glfwmx = Bus_Rule_UsersRule.GetGLFWMX(BaseForm.UserInfo["user_code"].ToString());
                // When GetGLJTMX is true only the detail condition is used; otherwise both
                // condition strings are joined with a space.
                if (Bus_Rule_UsersRule.GetGLJTMX(BaseForm.UserInfo["user_code"].ToString()))
                {
                    strYcWhere = " and zd_id in (select Id from com_base_kehu where ( " + Glfwmx + "))";
                }
                else
                {
                    strYcWhere = " and zd_id in (select Id from com_base_kehu where (" + glfwmi + " " + Glfwmx + "))";
                }
            }
            else if (!BaseForm.UserInfo["org_id"].ToString().Equals("1"))
            {
                strYcWhere = " and zd_id in (select Id from com_base_kehu where pid =" + BaseForm.UserInfo["org_id"].ToString() + ")";
            }

            DataTable dtQc, dtQzm, dtKehu;
            using (BaseDataSourceRule rule = new BaseDataSourceRule())
            {
                // Opening rows are everything before the start date; period rows fall inside
                // [BeginTime, EndTime).
                dtQc = Bus_Rule_ReportQuerySource.GetShopRlszQCDataSoure(strYcWhere + " and qrrq < " + BeginTime);
                dtQzm = Bus_Rule_ReportQuerySource.GetShopRlszQZMDataSoure(strYcWhere + " and qrrq >= " + BeginTime + " and qrrq < " + EndTime, "");
                dtKehu = Bus_Rule_ReportQuerySource.GetZdKehu();
            }
            return RlszTb(dtQc, dtQzm, dtKehu);
        }

        /// <summary>
        /// 按店铺、日期汇总：期初 = 上一天期末（第一天为开始日期前的合计），期末 = 期初 + 当天发生
        /// </summary>
        public DataTable RlszTb(DataTable dtQc, DataTable dtQzm, DataTable dtKehu)
        {
            DataTable dtNewTb = new DataTable();
            dtNewTb.Columns.Add("zd_id", typeof(int));
            dtNewTb.Columns.Add("zddm");
            dtNewTb.Columns.Add("zdmc");
            dtNewTb.Columns.Add("rq");
            foreach (PrintFld fld in fields.Skip(3))
            {
                dtNewTb.Columns.Add(fld.FldName, typeof(decimal));
            }
            // Shops and days come only from period rows, so a shop with an opening balance but no
            // movement in the range gets no row, nor does a day with no rows; days sort by their
            // string value.
            foreach (var zd in dtQzm.AsEnumerable().GroupBy(r => Convert.ToInt32(r["zd_id"])).OrderBy(g => g.Key))
            {
                //期初数据中入库类（phrk、hdrk、lsth）与当期数据符号相反
                var qc = dtQc.AsEnumerable().Where(r => Convert.ToInt32(r["zd_id"]) == zd.Key)
                    .Select(r => new { fx = qcInbound.Contains(Convert.ToString(r["djlx"])) ? -1 : 1, sl = Convert.ToDecimal(r["sl"]), je = Convert.ToDecimal(r["je"]) });
                // Worked example: opening phrk sl 10 and lsxh sl 4 give -10 + 4 = -6; a first day
                // whose rows sum to 7 shows opening -6 and closing 1, and the next day opens at 1.
                decimal qmsl = qc.Sum(r => r.fx * r.sl);
                decimal qmje = qc.Sum(r => r.fx * r.je);
                // A shop id missing from dtKehu yields empty code and name instead of failing.
                DataRow[] drKehu = dtKehu.Select("Id = " + zd.Key);
                foreach (var day in zd.GroupBy(r => Convert.ToString(r["rq"])).OrderBy(g => g.Key))
                {
                    DataRow row = dtNewTb.NewRow();
                    row["zd_id"] = zd.Key;
                    row["zddm"] = drKehu.Length > 0 ? drKehu[0]["khdm"] : "";
                    row["zdmc"] = drKehu.Length > 0 ? drKehu[0]["khmc"] : "";
                    row["rq"] = day.Key;
                    row["qcsl"] = qmsl;
                    row["qcje"] = qmje;
                    foreach (string djlx in djlxs)
                    {
                        row[djlx + "sl"] = day.Where(r => Convert.ToString(r["djlx"]) == djlx).Sum(r => Convert.ToDecimal(r["sl"]));
                        row[djlx + "je"] = day.Where(r => Convert.ToString(r["djlx"]) == djlx).Sum(r => Convert.ToDecimal(r["je"]));
                    }
                    // Closing adds every row of the day, including any djlx not in djlxs, which
                    // has no column of its own.
                    qmsl += day.Sum(r => Convert.ToDecimal(r["sl"]));
                    qmje += day.Sum(r => Convert.ToDecimal(r["je"]));
                    row["qmsl"] = qmsl;
                    row["qmje"] = qmje;
                    dtNewTb.Rows.Add(row);
                }
            }
            return dtNewTb;
        }

        #region 多线程数据绑定
        /// <summary>
        /// Runs on a worker thread, so every grid access goes through Invoke.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate gd = (GetDataDelegate)result.AsyncDelegate;
            DataTable dataTable = null;
            try
            {
                // EndInvoke rethrows any exception raised in DataTb; dataTable then stays null and
                // the grid keeps its previous data.
                dataTable = gd.EndInvoke(tag);
            }
            catch (Exception ex)
            {
                gridControl1.Invoke((MethodInvoker)delegate() { MessageBox.Show(ex.Message, "提示"); });
            }
            // Runs even after an error, so the busy flag and spinner are always reset.
            gridControl1.Invoke((MethodInvoker)delegate()
            {
                if (dataTable != null)
                    gridControl1.DataSource = dataTable;
                state = false;
                if (_label != null)
                    _label.Dispose();
            });
        }
        #endregion

        private void btnSel_Click(object sender, EventArgs e)
        {
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                // The flag is set before the worker starts, so a click that arrives during the
                // query sees it.
                state = true;
                _label = DisplaySpinnerHelper.GetSpinner(gridControl1);
                GetDataDelegate getData = new GetDataDelegate(DataTb);
                getData.BeginInvoke(LogTableCallBack, null);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            iPosReportPivotGrid.OpeExcel.ExcelTjHelper.GridControlExcel("店铺日流水账统计", this.gridControl1, this.gridView1);
        }

        #region 选择终端店铺
        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmKHMoreSelect frm = new CommodityTree.FrmKHMoreSelect();
            frm.ShowDialog();
            // A cancelled or empty pick keeps the previous selection and filter.
            if (frm.ViewCode != null && frm.ViewCode.Length > 0)
            {
                this.btnYCZD.Text = frm.ViewCode;
                this.TxtYCZD.Text = frm.ViewStr;
                sKehu = frm.ConditionWord;
            }
        }
        #endregion
    }
}
