/*
 * Drives a pivot-grid report of front-desk settlement data. On load the form builds the fixed and
 * customer-attribute pivot fields, one totals checkbox per field, and the currency lookup table.
 * Picker dialogs store IN-list strings in form fields. The query button combines those with the
 * date range and the VIP option into three WHERE clauses in DataTb, which runs on a background
 * thread through a delegate. LogTableCallBack then moves the result to the UI thread, where
 * BindData sets the grid source, clears the busy flag and removes the spinner. Layouts are saved
 * to and restored from XML files under the startup folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using AlsaRix.BaseDataSourceRule;
using AlsaRix.Data.DataAccessFactory;
using AlsaRix.Data.Interface;
using DevExpress.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using IPOS_Business;
using IPOS_Common;
using iPosReportPivotGrid.Common;
using Config = IPOS_Common.Common_IniHelper;
using System.Reflection;
using System.Threading;
using System.Xml;
using DevExpress.LookAndFeel;
using iPosReportPivotGrid.OpeExcel;
namespace iPosReportPivotGrid
{
    public partial class FrmQtjssjFxReport : BaseForm
    {
        /// <summary>
        /// Set while a query is running. simpleButton1_Click refuses a new query while it is true,
        /// and BindData or the null-result branch of LogTableCallBack clears it again.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Spinner label shown over the grid during a query. It is disposed when data is bound,
        /// when the query returns null, or when the form closes.
        /// </summary>
        private System.Windows.Forms.Label _label = null;
        /// <summary>
        /// Latest query result. DataTb assigns it on the worker thread, and the export button and
        /// the marshalled branch of LogTableCallBack read it.
        /// </summary>
        private DataTable dtTb = null;
        /// <summary>
        /// Currency lookup loaded at form load. DtNew matches its Id column against each row's
        /// bz_id and wb_id and reads the bzmc name.
        /// </summary>
        DataTable dtBiZhong = null;
        string sShangpin = string.Empty;
        /// <summary>
        /// These filter values come from each picker dialog's ConditionWord, and DataTb pastes them
        /// as they are into SQL IN lists; an empty string means no filter. sKehu filters m.zd_id,
        /// sSjKeHu m.org_id, sSyt m.syt_id, sTjr T.tjr and sDgy T.dgy_id.
        /// </summary>
        string sKehu = string.Empty;
        string sSjKeHu = string.Empty;
        string sSyt = string.Empty;
        string sTjr = string.Empty;
        string sDgy = string.Empty;
        public FrmQtjssjFxReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmQtjssjFxReport_Load(object sender, EventArgs e)
        {
            // Only the begin date gets a default, today's date. The end date stays empty, so
            // DataTb applies no upper bound unless the user picks one.
            DateBegin.EditValue = DateTime.Now.Date;
            string xsj = Convert.ToString(IPOS_Business.Bus_Rule_UsersRule.GetXsj());
            // BindGridFird must run before PanXZHJX, because PanXZHJX creates one checkbox for
            // each field already in the grid.
            BindGridFird();
            dtBiZhong = IPOS_Business.Bus_Rule_UsersRule.GetBiZhong();
            PanXZHJX();
            // The totals panel starts hidden and the grid fills panel2; btnHJX_Click switches
            // between the two states.
            panHZ.Visible = false;
            pivotGridControl1.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Builds one checkbox per pivot field in flowLayoutPanel1. Each checkbox's Name is the
        /// field's FieldName, which MyClick uses to find the field again, while Text, Tag and
        /// tooltip hold the field's display string. A field added after this runs gets no checkbox.
        /// </summary>
        public void PanXZHJX()
        {
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                CheckBox CH = new CheckBox();
                CH.Height = 20;
                CH.Width = 60;
                CH.Cursor = System.Windows.Forms.Cursors.Hand;
                CH.Checked = false;
                CH.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                CH.Name = pivotGridControl1.Fields[i].FieldName;
                CH.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                this.toolTip1.SetToolTip(CH, Convert.ToString(pivotGridControl1.Fields[i]));
                CH.Click += new EventHandler(MyClick);
                this.flowLayoutPanel1.Controls.Add(CH);
            }
            panHZ.Controls.Add(this.flowLayoutPanel1);
        }
        /// <summary>
        /// Turns a field's automatic totals on or off to match the clicked checkbox. The field is
        /// only changed on a click, so until the first click it keeps its own totals setting,
        /// whatever the checkbox shows.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            string Str = Convert.ToString(((CheckBox)sender).Name);
            if (!((CheckBox)sender).Checked)
            {
                pivotGridControl1.Fields[Str].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[Str].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }
        /// <summary>
        /// Signature used to run DataTb asynchronously through BeginInvoke and EndInvoke.
        /// </summary>
        delegate DataTable GetDataDelegate();
        /// <summary>
        /// 取得数据
        /// </summary>
        /// <returns></returns>
        private DataTable DataTb()
        {
            // Builds three WHERE fragments and fetches the report table. strParam filters m by zf
            // = 0, yyrq, terminal, organisation and cash desk. strParam2 filters by zdfx = 0,
            // qrrq, terminal and organisation only. strParam3 filters T by VIP, guide and
            // referrer. The method runs on a worker thread and reads the form's controls and
            // filter fields directly.
            string strParam = string.Empty;
            string strParam2 = string.Empty;
            string strParam4 = string.Empty;
            string strParam3 = string.Empty;
            string strParam5 = string.Empty;
            string strParam6 = string.Empty;
            string strParam7 = string.Empty;
            string strParam8 = string.Empty;
            string strParam9 = string.Empty;
            int beginrq = 0; int endrq = 0;
            string beginrqbm = string.Empty;
            string endrqbm = string.Empty;
            string beginrqbm2 = string.Empty;
            string endrqbm2 = string.Empty;
            string str = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            // Example: with VIP checked, sKehu "1,2" and only a begin date B, strParam becomes "
            // where m.zf = 0  and ifnull(m.vpdm,'') != '' and m.yyrq>=B and m.zd_id in (1,2)" and
            // strParam2 becomes " where m.zdfx=0  and m.qrrq>=B and m.zd_id in (1,2)".
            str = " where m.zf = 0 ";
            str2 = " where m.zdfx=0 ";
            str3 = " where 1=1 ";
            // The VIP option adds a non-empty vpdm test to the main clause and to the T clause,
            // but not to strParam2.
            if (chkVIP.Checked)
            {
                str += " and ifnull(m.vpdm,'') != ''";
                str3 += " and  ifnull(T.vpdm,'') != ''";
            }
            if (!string.IsNullOrEmpty(sKehu))
            {
                strParam4 = " and m.zd_id in (" + sKehu + ")";
            }
            if (!string.IsNullOrEmpty(sSjKeHu))
            {
                strParam5 = " and m.org_id in (" + sSjKeHu + ")";
            }
            // Guide and referrer filters go only into strParam3, which tests columns of T.
            if (!string.IsNullOrEmpty(sDgy))
            {
                strParam6 = " and T.dgy_id in (" + sDgy + ")";
            }
            if (!string.IsNullOrEmpty(sSyt))
            {
                strParam7 = " and m.syt_id in (" + sSyt + ")";
            }
            if (!string.IsNullOrEmpty(sTjr))
            {
                strParam9 = " and T.tjr in (" + sTjr + ")";
            }
            // A date bound applies only when its editor holds a value; an empty editor converts to
            // an empty string and leaves that bound out.
            if (!string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                beginrq = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
                beginrqbm = " and m.yyrq>=" + beginrq;
                beginrqbm2 = " and m.qrrq>=" + beginrq;
            }
            if (!string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                // Adds 86399, which is 24*3600-1, to the end date's converted value. If that value
                // counts seconds, the upper bound then takes in the whole end day up to its last
                // second.
                endrq = IPOS_Common.ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86399;
                endrqbm = " and m.yyrq<=" + endrq;
                endrqbm2 = " and m.qrrq<=" + endrq;
            }
            strParam += str + beginrqbm + endrqbm + strParam4 + strParam5 + strParam7;
            strParam2 += str2 + beginrqbm2 + endrqbm2 + strParam4 + strParam5;
            strParam3 = str3 + strParam6 + strParam9;
            BaseDataSourceRule DataServer = new BaseDataSourceRule();
            try
            {
                // The result is kept in the dtTb field as well as returned, so the export button
                // and LogTableCallBack can read it later.
                dtTb = Bus_Rule_ReportQuerySource.GetQtJsSjFx(strParam, strParam2, strParam3);
            }
            finally
            {
                DataServer.Dispose();
                DataServer = null;
            }
            // DtNew fills the display columns of dtTb in place and returns the same table, so the
            // returned dtTb already carries them.
            DataTable tabnew = DtNew(dtTb);
            return dtTb;
        }
        /// <summary>
        /// 币种转换
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        public DataTable DtNew(DataTable dtTb)
        {
            // Copies the raw amounts into the named display columns and fills in currency names
            // for each row. The target columns must already exist in the table, because the code
            // only assigns to them.
            decimal zhHz = new decimal(0);
            decimal SjYs = new decimal(0);
            decimal fxqxe = new decimal(0);
            string BzDm = string.Empty;
            string BzDm1 = string.Empty;
            string strBiZhong = string.Empty;
            string strWaiBiZhong = string.Empty;
            string year = string.Empty;
            int now = 0;
            DataRow[] drsBzs = null;
            DataRow[] drsBzs1 = null;
            now = IPOS_Common.ComputerParameter.ConvertDateTimeInt(DateTime.Now);
            // A blank sjje, wb_je, zl_je or hc_je becomes 0. For example, a row with sjje "" and
            // wb_je 12.5 gets 实收金额 0 and 外币金额 12.5.
            foreach (DataRow item in dtTb.Rows)
            {
                //实收金额
                item["实收金额"] = (Convert.ToString(item["sjje"]) == "" ? new decimal(0) : Convert.ToDecimal(item["sjje"]));
                //外币金额
                item["外币金额"] = (Convert.ToString(item["wb_je"]) == "" ? new decimal(0) : Convert.ToDecimal(item["wb_je"]));
                //找零金额
                item["找零金额"] = (Convert.ToString(item["zl_je"]) == "" ? new decimal(0) : Convert.ToDecimal(item["zl_je"]));
                //汇差金额
                item["汇差金额"] = (Convert.ToString(item["hc_je"]) == "" ? new decimal(0) : Convert.ToDecimal(item["hc_je"]));
                //币种
                drsBzs = dtBiZhong.Select(string.Format("Id = {0}", Convert.ToInt32(item["bz_id"])));
                //外币
                drsBzs1 = dtBiZhong.Select(string.Format("Id = {0}", Convert.ToInt32(item["wb_id"])));
                // Both names are written only when bz_id and wb_id each match a row in dtBiZhong;
                // otherwise both columns keep what the query returned. bz_id and wb_id must not be
                // null, because Convert.ToInt32 is applied to them directly.
                if (drsBzs.Count() > 0 && drsBzs1 != null && drsBzs1.Count() > 0)
                {
                    //取出本币名称
                    strBiZhong = Convert.ToString(drsBzs[0]["bzmc"]).Equals("") ? "" : Convert.ToString(drsBzs[0]["bzmc"]);
                    //取出外币名称
                    strWaiBiZhong = Convert.ToString(drsBzs1[0]["bzmc"]).Equals("") ? "" : Convert.ToString(drsBzs1[0]["bzmc"]);
                    // When several currency rows share an Id, the first match is used.
                    item["默认币种"] = strBiZhong;
                    item["结算币种"] = strWaiBiZhong;
                }
            }
            return dtTb;
        }

        /// <summary>
        /// GetDataDelegate回调函数
        /// </summary>
        /// <param name="tag"></param>
        void LogTableCallBack(IAsyncResult tag)
        {
            // Runs on the worker thread once DataTb finishes. EndInvoke returns DataTb's result
            // and rethrows any exception DataTb raised.
            AsyncResult aysncResult = (AsyncResult)tag;
            GetDataDelegate del = (GetDataDelegate)aysncResult.AsyncDelegate;
            DataTable dataTable = del.EndInvoke(tag);
            // A null result clears the busy flag and removes the spinner without touching the
            // grid.
            if (dataTable == null)
            {
                state = false;
                if (_label != null)
                {
                    _label.Dispose();
                }
                return;
            }
            // The grid may only be updated on the UI thread, so the call goes through Invoke when
            // needed. That branch binds the dtTb field, which DataTb set to the same table it
            // returned.
            if (this.pivotGridControl1.InvokeRequired)
            {
                this.pivotGridControl1.Invoke(new MethodInvoker(delegate()
                {
                    BindData(dtTb);
                }));
            }
            else
            {
                BindData(dataTable);
            }
        }
        private void BindData(DataTable dataTable)
        {
            // Sets the grid source and keeps the table in Tag. It then clears the busy flag so a
            // new query is accepted, and disposes the spinner.
            this.pivotGridControl1.DataSource = dataTable;
            this.pivotGridControl1.Tag = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }
        private void StopThread()
        {
            // Interrupts the report thread if one is set and drops the reference.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }
        //线程对象
        System.Threading.Thread reportThread;
        public void BindGridFird()
        {
            // Defines the pivot layout; each field name must match a column name in the query
            // result. It creates 37 fixed fields: terminal code and name start in the row area,
            // settlement code and name in the column area, five amounts in the data area, and all
            // the others in the filter area.
            PivotGridField fieldNian = new PivotGridField("年", PivotArea.FilterArea);
            PivotGridField fieldJi = new PivotGridField("季", PivotArea.FilterArea);
            PivotGridField fieldYue = new PivotGridField("月", PivotArea.FilterArea);
            PivotGridField fieldZhou = new PivotGridField("周", PivotArea.FilterArea);
            PivotGridField fieldZzno = new PivotGridField("组织代码", PivotArea.FilterArea);
            PivotGridField fieldZzmc = new PivotGridField("组织名称", PivotArea.FilterArea);
            PivotGridField fieldZdno = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField fieldZdmc = new PivotGridField("终端名称", PivotArea.RowArea);
            fieldZdmc.Width = 120;
            PivotGridField fieldSyt = new PivotGridField("收银台", PivotArea.FilterArea);
            PivotGridField fieldSyy = new PivotGridField("收银员", PivotArea.FilterArea);
            PivotGridField fieldDgyDm = new PivotGridField("导购员代码", PivotArea.FilterArea);
            PivotGridField fieldDgy = new PivotGridField("导购员", PivotArea.FilterArea);
            PivotGridField fieldQyno = new PivotGridField("区域代码", PivotArea.FilterArea);
            PivotGridField fieldQymc = new PivotGridField("区域名称", PivotArea.FilterArea);
            PivotGridField fieldDjbh = new PivotGridField("单据编号", PivotArea.FilterArea);
            PivotGridField fieldDjsj = new PivotGridField("单据时间", PivotArea.FilterArea);
            PivotGridField fieldYyrq = new PivotGridField("营业日期", PivotArea.FilterArea);
            PivotGridField fieldLqh = new PivotGridField("礼券号", PivotArea.FilterArea);
            PivotGridField fieldVip = new PivotGridField("VIP卡号", PivotArea.FilterArea);
            PivotGridField fieldMobile = new PivotGridField("手机号", PivotArea.FilterArea);
            PivotGridField fieldKhno = new PivotGridField("顾客代码", PivotArea.FilterArea);
            PivotGridField fieldKhmc = new PivotGridField("顾客名称", PivotArea.FilterArea);
            PivotGridField fieldKhlb = new PivotGridField("客户类别", PivotArea.FilterArea);
            PivotGridField fieldKhlbno = new PivotGridField("客户类别代码", PivotArea.FilterArea);
            PivotGridField fieldBzDm = new PivotGridField("默认币种", PivotArea.FilterArea);
            PivotGridField fieldJsBzDm = new PivotGridField("结算币种", PivotArea.FilterArea);
            PivotGridField fieldBzhl = new PivotGridField("汇率", PivotArea.FilterArea);
            PivotGridField fieldTjrCard = new PivotGridField("推荐人卡号", PivotArea.FilterArea);
            PivotGridField fieldTjrName = new PivotGridField("推荐人姓名", PivotArea.FilterArea);
            PivotGridField fieldHfsj = new PivotGridField("返现金额", PivotArea.FilterArea);
            PivotGridField fieldJsno = new PivotGridField("结算代码", PivotArea.ColumnArea);
            PivotGridField fieldJsmc = new PivotGridField("结算名称", PivotArea.ColumnArea);
            PivotGridField fieldWblx = new PivotGridField("结算金额", PivotArea.DataArea);
            // Amounts use the n2 format, two decimals with group separators, so 1234.5 shows as
            // 1,234.50 under an en-US culture.
            fieldWblx.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            fieldWblx.CellFormat.FormatString = "n2";
            fieldWblx.ValueFormat.FormatString = "n2";
            PivotGridField fieldsjys = new PivotGridField("实收金额", PivotArea.DataArea);
            fieldsjys.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            fieldsjys.CellFormat.FormatString = "n2";
            fieldsjys.ValueFormat.FormatString = "n2";
            PivotGridField fieldWbje = new PivotGridField("外币金额", PivotArea.DataArea);
            fieldWbje.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            fieldWbje.CellFormat.FormatString = "n2";
            fieldWbje.ValueFormat.FormatString = "n2";
            PivotGridField fieldHcje = new PivotGridField("汇差金额", PivotArea.DataArea);
            fieldHcje.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            fieldHcje.CellFormat.FormatString = "n2";
            fieldHcje.ValueFormat.FormatString = "n2";
            PivotGridField fieldZlje = new PivotGridField("找零金额", PivotArea.DataArea);
            fieldZlje.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            fieldZlje.CellFormat.FormatString = "n2";
            fieldZlje.ValueFormat.FormatString = "n2";
            pivotGridControl1.Fields.AddRange(new PivotGridField[]{
                fieldNian,fieldJi, fieldYue,fieldZhou,fieldZzno,fieldZzmc,
                fieldZdno,fieldZdmc ,fieldSyt,fieldSyy,
                fieldDgyDm,fieldDgy,fieldQyno,fieldQymc,fieldDjbh,
                fieldDjsj,fieldYyrq,fieldLqh,fieldVip,fieldMobile,
                fieldKhno,fieldKhmc,fieldKhlb,fieldKhlbno,fieldBzDm,
                fieldJsBzDm,fieldBzhl,fieldTjrCard,fieldTjrName,
                fieldHfsj,fieldJsno,fieldJsmc,fieldWblx,fieldsjys,fieldWbje,fieldHcje,fieldZlje});
            // Adds one extra filter field for each row returned by GetKHsx, named by its xsmc
            // value; the query result needs a column of the same name for the field to show data.
            DataTable tab = IPOS_Business.Bus_Rule_UsersRule.GetKHsx();
            foreach (DataRow r in tab.Rows)
            {
                PivotGridField fieldname = new PivotGridField(r["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(new PivotGridField[] { fieldname });
            }
            // Sets the application-wide default skin from the
            // ReportThemeSet/UserLookAndFeelSkinName entry of the ini file. This applies to every
            // DevExpress control that uses the default look and feel.
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SkinName = Convert.ToString(IPOS_Common.Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            // The handlers are attached here and not in the designer, so BindGridFird is meant to
            // run once. A second call would add duplicate fields and subscribe each handler twice.
            this.pivotGridControl1.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(this.pivotGridControl1_FieldValueDisplayText);
            this.pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(this.pivotGridControl1_CustomCellDisplayText);
            this.pivotGridControl1.MouseUp += new MouseEventHandler(this.pivotGridControl1_MouseUp);
        }
        private void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 行显示汇总方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            // Replaces every occurrence of the substring Total in cell text, so a label such as
            // "Sales Total" becomes "Sales 总计".
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }
        void pivotGridControl1_FieldValueDisplayText(object sender, DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventArgs e)
        {
            // Only grand-total headers whose text is exactly "Grand Total" are translated; any
            // other header text is left as it is.
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total") e.DisplayText = "总计";
            }
        }
        protected virtual void SetSkin(DevExpress.XtraPivotGrid.PivotGridControl pivot)
        {
            // Gives the passed pivot grid its own flat look in place of the default skin set in
            // BindGridFird.
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The busy flag blocks a second query until BindData or the null-result path clears
            // it.
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }
            state = true;
            // The spinner is placed over the grid before the query starts; the callback removes
            // it.
            _label = DisplaySpinnerHelper.GetSpinner(pivotGridControl1);
            GetDataDelegate gd = new GetDataDelegate(this.DataTb);
            // BeginInvoke runs DataTb on a thread-pool thread and hands its result to
            // LogTableCallBack. Control returns here at once, so the calls below run while the
            // query is still in progress.
            gd.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
            GetHJ();
            // Empties the grid while the query runs; the callback binds the new table later.
            ReleaseGC();
            Bus_Rule_UsersRule.ClearMemory();
        }

        public void GetHJ()
        {
        }

        public void ReleaseGC()
        {
            // Detaches the data and Tag from the grid before forcing a collection, so the grid no
            // longer holds a reference to the old table.
            if (this.pivotGridControl1.DataSource != null)
            {
                this.pivotGridControl1.DataSource = null;
                this.pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On close the grid is emptied, the spinner disposed and the report thread
            // interrupted.
            ReleaseGC();
            
            if (_label != null)
            {
                _label.Dispose();
            }
            StopThread();
        }
        private void btnSP_Click(object sender, EventArgs e)
        {
            // Opens a multi-select dialog modally; its selection is not read back here.
            CommodityTree.FrmSYMoreSelect frmsMor = new iPosReportPivotGrid.CommodityTree.FrmSYMoreSelect();
            frmsMor.ShowDialog();
        }
        private void btnShp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }
        //导出
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Exports the grid together with the last query result under the report title. dtTb is
            // null until the first query has run.
            ExcelDataToHelper.ExceltHelperGrid(this.pivotGridControl1, dtTb, "前台结算数据分析");
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Prints the pivot grid as it is currently laid out.
            Print.PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }
        private void btnZd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Terminal picker. When the dialog returns a non-empty ViewCode, the codes go to the
            // button text, the names to TxtZd and ConditionWord to sKehu. Cancelling or choosing
            // nothing keeps the previous filter.
            CommodityTree.FrmKHMoreSelect frmsMor = new CommodityTree.FrmKHMoreSelect();
            frmsMor.ShowDialog();
            if (frmsMor.ViewCode != null && frmsMor.ViewCode.Length > 0)
            {
                btnZd.Text = frmsMor.ViewCode;
                this.TxtZd.Text = frmsMor.ViewStr;
                sKehu = frmsMor.ConditionWord;
            }
        }
        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {
                    
            }
        }
        /// <summary>
        /// 选择汇总项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHJX_Click(object sender, EventArgs e)
        {
            // Shows or hides the totals-checkbox panel. While the panel shows, the grid is
            // undocked and goes back to its designer position below the panel; when it is hidden,
            // the grid fills panel2 again.
            if (panHZ.Visible == true)
            {
                panHZ.Visible = false;
                pivotGridControl1.Dock = DockStyle.Fill;
                return;
            }
            panHZ.Visible = true;
            pivotGridControl1.Dock = DockStyle.None;
        }
        /// <summary>
        /// 保存格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            // Saves the grid layout to an XML file the user chooses. The dialog opens in
            // ReportFormat\QTJSSJFXReport under the startup folder, which is created if it does
            // not exist.
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "XML 文件(*.xml)|*.xml";
            string path = Application.StartupPath + "\\ReportFormat\\";
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                System.IO.Directory.CreateDirectory(path);
            // The format string has no placeholders, so the result is the path itself.
            // GetDirectoryName on a path ending in a backslash returns that folder.
            string pathtag = String.Format(Application.StartupPath + "\\ReportFormat\\QTJSSJFXReport\\", DateTime.Now);
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(pathtag))) System.IO.Directory.CreateDirectory(pathtag);
            d.InitialDirectory = pathtag;
            if (d.ShowDialog() == DialogResult.OK)
            {
                string str = d.FileName;
                // ForceInitialize makes sure the grid has built its fields before the layout is
                // written.
                pivotGridControl1.ForceInitialize();
                pivotGridControl1.SaveLayoutToXml(str);
            }
        }
        /// <summary>
        /// 选择格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXZ_Click(object sender, EventArgs e)
        {
            // Restores a layout saved by btnSaveGS_Click, starting the dialog in the same folder.
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "XML 文件(*.xml)|*.xml";
            string path = Application.StartupPath + "\\ReportFormat\\";
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                System.IO.Directory.CreateDirectory(path);
            string pathtag = String.Format(Application.StartupPath + "\\ReportFormat\\QTJSSJFXReport\\", DateTime.Now);
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(pathtag))) System.IO.Directory.CreateDirectory(pathtag);
            d.InitialDirectory = pathtag;
            if (d.ShowDialog() == DialogResult.OK)
            {
                string str = d.FileName;
                bool havec = false;
                XmlDocument doc = new XmlDocument();
                doc.Load(str);
                // The file must have a root XtraSerializer element with at least one property
                // child; otherwise it is ignored without a message. XmlDocument.Load throws on
                // malformed XML.
                XmlNode node = doc.SelectSingleNode("XtraSerializer");
                if (node == null)
                {
                    return;
                }
                XmlNodeList f = node.ChildNodes;
                foreach (XmlNode i in f)
                {
                    if (i.Name == "property")
                    {
                        havec = true;
                        break;
                    }
                }
                if (havec)
                {
                    // Restores the full saved layout, including field areas and order, onto the
                    // existing fields.
                    pivotGridControl1.RestoreLayoutFromXml(str, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    this.pivotGridControl1.ResumeLayout();
                }
            }
        }
        /// <summary>
        /// 选择推荐人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsyy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Referrer picker. It follows the terminal picker's pattern and stores ConditionWord
            // in sTjr, which becomes the T.tjr filter in strParam3.
            CommodityTree.FrmTJRSelect frmsMor = new CommodityTree.FrmTJRSelect();
            frmsMor.ShowDialog();
            if (frmsMor.ViewCode != null && frmsMor.ViewCode.Length > 0)
            {
                btnsyy.Text = frmsMor.ViewCode;
                this.Txtsyy.Text = frmsMor.ViewStr;
                sTjr = frmsMor.ConditionWord;
            }
        }
        /// <summary>
        /// 选择导购员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDgy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Guide picker. ConditionWord goes to sDgy, which becomes the T.dgy_id filter in
            // strParam3.
            CommodityTree.FrmDYSingleSelect frmsMor = new CommodityTree.FrmDYSingleSelect();
            frmsMor.ShowDialog();
            if (frmsMor.ViewCode != null && frmsMor.ViewCode.Length > 0)
            {
                btnDgy.Text = frmsMor.ViewCode;
                this.TxtDgy.Text = frmsMor.ViewStr;
                sDgy = frmsMor.ConditionWord;
            }
        }
        private void btnSJZZ_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Organisation picker. ConditionWord goes to sSjKeHu, which filters m.org_id in both
            // strParam and strParam2.
            CommodityTree.FrmKHSingleSelect frmsMor = new CommodityTree.FrmKHSingleSelect();
            frmsMor.ShowDialog();
            if (frmsMor.ViewCode != null && frmsMor.ViewCode.Length > 0)
            {
                btnSJZZ.Text = frmsMor.ViewCode;
                this.TxtSJZZ.Text = frmsMor.ViewStr;
                sSjKeHu = frmsMor.ConditionWord;
            }
        }
        private void btn_syt_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cash-desk picker. ConditionWord goes to sSyt, which filters m.syt_id in strParam
            // only.
            CommodityTree.FrmSYTSelect frmsMor = new CommodityTree.FrmSYTSelect();
            frmsMor.ShowDialog();
            if (frmsMor.ViewCode != null && frmsMor.ViewCode.Length > 0)
            {
                btn_syt.Text = frmsMor.ViewCode;
                this.txtsyt.Text = frmsMor.ViewStr;
                sSyt = frmsMor.ConditionWord;
            }
        }
    }
}
