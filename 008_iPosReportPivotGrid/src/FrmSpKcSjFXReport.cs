/*
 * Builds and shows a stock analysis pivot report. When the form loads, it defines the pivot
 * fields, loads product data, creates one totals checkbox per field and fills the sort combo from
 * the data-area fields. The query button runs DataTb on a thread-pool thread through a delegate's
 * BeginInvoke. DataTb turns the filter controls, the picker selections (sKehu, sShangpin) and the
 * user's scope in UserInfo into SQL fragments, fetches the table, and passes it to DtXXJ to fill
 * price and amount columns row by row. LogTableCallBack then binds the result on the grid's
 * thread. The state flag and the _label spinner are shared between the click handler and the
 * binding code. Other handlers add or remove data fields, and save or restore the grid layout as
 * XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Xml;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid;
using IPOS_Business;
using IPOS_Common;
using iPosReportPivotGrid.Common;
using DevExpress.Data.PivotGrid;
using AlsaRix.BaseDataSourceRule;
using DevExpress.XtraEditors;

namespace iPosReportPivotGrid
{
    /// <summary>
    /// 库存数据分析统计
    /// </summary>
    public partial class FrmSpKcSjFXReport : BaseForm
    {
        /// <summary>
        /// Only creates the designer controls; the pivot fields are added later by BindGridFird
        /// during SpKcSjFX_Load.
        /// </summary>
        public FrmSpKcSjFXReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Spinner shown over the pivot grid while a query runs. It is disposed when data is bound,
        /// when the query returns null, and when the form closes.
        /// </summary>
        Label _label = null;

        /// <summary>
        /// Set to true by simpleButton1_Click and back to false by BindData or a null result, so a
        /// second click during a query only shows a message.
        /// </summary>
        bool state = false;

        /// <summary>
        /// Has the same signature as DataTb so the query can run through BeginInvoke and finish
        /// with EndInvoke in LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();

        /// <summary>
        /// Last query result. DataTb writes it, DtXXJ fills it in place, and the Excel export reads
        /// it; it stays null until the first query.
        /// </summary>
        DataTable dtTb = null;

        /// <summary>
        /// Product rows loaded once in SpKcSjFX_Load. DtXXJ looks each report row up in it by Id =
        /// sp_id to read prices.
        /// </summary>
        DataTable dtSPSJ = null;

        /// <summary>
        /// ConditionWord from the product picker, placed inside "sp_id in (...)". When empty, the
        /// brand join for the user may apply instead.
        /// </summary>
        string sShangpin = string.Empty;

        /// <summary>
        /// ConditionWord from the terminal picker, placed inside "zd_id in (...)". GetHJ also reads
        /// it to choose which row field goes first.
        /// </summary>
        string sKehu = string.Empty;

        /// <summary>
        /// StopThread interrupts and clears this thread when the form closes.
        /// </summary>
        private Thread reportThread;

        /// <summary>
        /// The order matters: BindGridFird must create the fields before PanXZHJX and
        /// InitComboBoxes iterate them.
        /// </summary>
        private void SpKcSjFX_Load(object sender, EventArgs e)
        {
            // Convert.ToString turns a null result into an empty string, so the current-price
            // checkbox is shown only when GetXsj returns a non-empty value.
            string sId = Convert.ToString(Bus_Rule_UsersRule.GetXsj());
            if (string.IsNullOrEmpty(sId))
            {
                this.chkXXJ.Visible = false;                
            }
            else
            {
                this.chkXXJ.Visible = true;
            }

            // Checking this fires chkQr_CheckedChanged, which selects the second status item and
            // disables cmbRkZt.
            chkQr.Checked = true;
            // Today becomes the default upper bound; DataTb turns it into the integer rq used in
            // every BETWEEN 0 and rq range.
            dateEdit1.EditValue = DateTime.Now.Date;
            BindGridFird();

            // 商品数据
            dtSPSJ = Bus_Rule_UsersRule.GetSPSJ();

            // Checkboxes are built only for the fields that exist now. Fields added later by
            // chkXXJ, chkRk, chkCk or chkCkQr get no totals checkbox.
            PanXZHJX();
            // The totals panel starts hidden and the grid fills panel2; btnHJX_Click switches
            // between the two states.
            panHZ.Visible = false;
            this.pivotGridControl1.Dock = DockStyle.Fill;

            // Must run after BindGridFird, because only fields that already exist in the data area
            // become sort choices.
            InitComboBoxes();
        }

        /// <summary>
        /// 加载可排序的字段
        /// </summary>
        void InitComboBoxes()
        {
            // With the fields from BindGridFird, the choices are 实际库存 and 吊牌金额. Each item's value
            // is the field object itself, which icbField_SelectedIndexChanged casts back.
            foreach (PivotGridField field in pivotGridControl1.Fields)
            {
                if (field.Area == PivotArea.DataArea)
                    this.icbField.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(field.FieldName.ToString(), field, -1));
            }
            // Selecting the first item fires icbField_SelectedIndexChanged, so the row fields are
            // sorted by the first data field from the start.
            this.icbField.SelectedIndex = 0;
        }

        // 添加一级合计复选项
        public void PanXZHJX()
        {
            // Creates one unchecked checkbox per field, in the order of the Fields collection.
            // Name holds the FieldName so MyClick can find the field again; Text, Tag and the
            // tooltip use the field's string form.
            for (int j = 0; j < pivotGridControl1.Fields.Count; j++)
            {
                System.Windows.Forms.CheckBox ckbox = new CheckBox();
                ckbox.Height = 20;
                ckbox.Width = 60;
                ckbox.Cursor = Cursors.Hand; //光标在控件上的外观
                ckbox.Checked = false;
                ckbox.Text = Convert.ToString(pivotGridControl1.Fields[j]);
                ckbox.Name = ((PivotGridField)pivotGridControl1.Fields[j]).FieldName;
                ckbox.Tag = Convert.ToString(pivotGridControl1.Fields[j]);
                toolTip1.SetToolTip(ckbox, Convert.ToString(pivotGridControl1.Fields[j]));
                ckbox.Click += new System.EventHandler(MyClick);
                flowLayoutPanel1.Controls.Add(ckbox);
            }
            this.panHZ.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// 合计选项事件
        /// </summary>
        public void MyClick(Object sender, EventArgs e)
        {
            // Finds the field by the checkbox Name. Checked gives AutomaticTotals and unchecked
            // gives None. GetHJ sets every field back to None on each query.
            string sField = Convert.ToString(((CheckBox)sender).Name);
            if (!((CheckBox)sender).Checked)
            {
                pivotGridControl1.Fields[sField].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[sField].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }

        /// <summary>
        /// Builds the WHERE fragments from the form state and hands them to GetKcSjFxDataSource; it
        /// runs on the thread started by BeginInvoke.
        /// </summary>
        private DataTable DataTb()
        {
            string sqlWhere = string.Empty;
            string sqlWhere_Rk = string.Empty;
            string sqlWhere_Ck = string.Empty;
            string sqlWhere_Ckwqr = string.Empty;

            string sql_Color = string.Empty;
            string sql_Size = string.Empty;
            string groupby_Color = string.Empty;
            string groupby_Size = string.Empty;
            string sqlFKC = string.Empty;

            // Every date range below is BETWEEN 0 and rq, so it covers all records up to and
            // including the chosen day.
            int rq = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(dateEdit1.EditValue));
            bool bQr = chkQr.Checked;
            int xzQr = cmbRkZt.SelectedIndex;
            string sqlWhere_Det = string.Empty;
            string sqlWhere_ZD = string.Empty;
            string sqlWhere_Qr = string.Empty;
            string sqlWhere_Sp = string.Empty;
            string sql_Pp = string.Empty;

            // The general condition filters on the confirmation date qrrq when chkQr is checked,
            // and on rq otherwise. The Rk, Ck and Ckwqr fragments always use qrrq.
            if (bQr)
            {
                sqlWhere_Det = " and qrrq BETWEEN 0 and " + rq + " ";
            }
            else
            {
                sqlWhere_Det = " and rq BETWEEN 0 and " + rq + " ";
            }
            // 终端明细条件
            if (!string.IsNullOrEmpty(sKehu))
            {
                sqlWhere_ZD = " and zd_id in (" + sKehu + ")";
            }
            else
            {
                // When both glfw and user_type are 1, the scope comes from the user's rules:
                // GetGLJTMX true uses only the GetGLFWMX fragment; otherwise the GetGLFWMI text is
                // placed in front of it.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string str = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string sWhere = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        sqlWhere_ZD = " and zd_id in (select Id from com_base_kehu where ( " + sWhere + "))";
                    }
                    else
                    {
                        sqlWhere_ZD = " and zd_id in (select Id from com_base_kehu where (" + str + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // When org_id is "1", no terminal condition is added. Any other org limits the
                    // report to com_base_kehu rows whose pid equals that org_id.
                    if (UserInfo["org_id"].ToString().Equals("1"))
                    {
                    }
                    else
                    {
                        sqlWhere_ZD = " and zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            // Products chosen in the picker take precedence. Otherwise, a user with user_ppgl = 1
            // gets an inner join to admin_user_sppp on the sp alias, which limits products to that
            // user's brands.
            if (!string.IsNullOrEmpty(sShangpin))
            {
                sqlWhere_Sp = " and sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    sql_Pp = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }

            // Status combo index mapping: 0 (未确认) gives qr=0, 1 (已确认) gives qr=1, and 2 (所有) or no
            // selection adds no status condition.
            if (xzQr == 1)
            {
                sqlWhere_Qr = " and  qr=1 ";
            }
            else if (xzQr == 0)
            {
                sqlWhere_Qr = " and  qr=0";
            }
            else
            {
                // 所有
            }

            // All four fragments share the terminal and product conditions. sqlWhere adds the
            // chosen date column and the status; Rk adds qrrq and the status; Ck fixes qr=1, ys=0
            // and djlx=0; Ckwqr fixes qr=0 and djlx=0.
            sqlWhere = sqlWhere_Det + sqlWhere_Qr + sqlWhere_ZD + sqlWhere_Sp;
            sqlWhere_Rk = " and qrrq BETWEEN 0 and " + rq + "  " + sqlWhere_Qr + sqlWhere_ZD + sqlWhere_Sp;
            sqlWhere_Ck = " and qrrq BETWEEN 0 and " + rq + "  and qr = 1  and ys = 0 and djlx = 0  " + sqlWhere_ZD + sqlWhere_Sp;
            sqlWhere_Ckwqr = " and qrrq BETWEEN 0 and " + rq + "  and qr = 0  and djlx = 0   " + sqlWhere_ZD + sqlWhere_Sp;

            // Each option gives both a plain column list and an aliased list. The aliases 颜色代码,
            // 尺码名称 and so on match filter fields from BindGridFird, so those fields only get data
            // when the box is checked.
            if (chkColor.Checked)
            {
                sql_Color = ",gg1.ggdm,gg1.ggmc,tmp.gg1nt";
                groupby_Color = ",gg1.ggdm 颜色代码,gg1.ggmc 颜色名称,tmp.gg1nt 颜色描述";
            }
            if (chkSize.Checked)
            {
                sql_Size = ",gg2.ggdm,gg2.ggmc";
                groupby_Size = ",gg2.ggdm 尺码代码,gg2.ggmc 尺码名称";
            }
            // The negative-stock option adds an outer condition on tmp.sl, so only rows with stock
            // below zero come back.
            if (chhkFKC.Checked)
            {
                sqlFKC = " where tmp.sl < 0";
            }

            string groupby_Det = groupby_Color + groupby_Size;
            string sql_Det = sql_Color + sql_Size;



            BaseDataSourceRule bdsr = new BaseDataSourceRule();
            try
            {
                // The result is stored in the dtTb field as well as returned, which is why the
                // export and LogTableCallBack can use dtTb.
                dtTb = Bus_Rule_ReportQuerySource.GetKcSjFxDataSource(sqlWhere_Rk, sqlWhere_Ck, sqlWhere_Ckwqr, sqlWhere, groupby_Det, sql_Det, sqlFKC, sql_Pp);
            }
            finally
            {
                if (bdsr != null)
                    bdsr.Dispose();
            }

            // DtXXJ changes the table in place and returns the same instance.
            return DtXXJ(dtTb);
        }

        /// <summary>
        /// 添加现行价字段
        /// </summary>
        /// <param name="dtTb"></param>
        /// <returns></returns>
        public DataTable DtXXJ(DataTable dtTb)
        {
            // bXXJ becomes true when chkXXJ is checked and any table from GetXSJ has a first cell
            // greater than 0. Each table is read at Rows[0][0], so each one needs at least one
            // row.
            bool bXXJ = false;
            int i = 0;
            bool XXJ = chkXXJ.Checked;
            if (XXJ)
            {
                DataSet ds = Bus_Rule_UsersRule.GetXSJ();
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    i = Convert.ToInt32(ds.Tables[j].Rows[0][0]);
                    if (i > 0)
                    {
                        bXXJ = true;
                        break;
                    }
                }
            }

            // Terminal rows searched by Id = zd_id; their jgsd2 value chooses which product price
            // column to read.
            DataTable dtKeHuXZ = Bus_Rule_UsersRule.GetKeHuXZ();
            string sQueryExpression = string.Empty;
            string sTableNM = string.Empty;
            string sTbName = string.Empty;

            DataRow[] foundRows = null;
            DataRow[] rows = null;

            decimal dXXJ = 0;
            decimal dSPXJ = 0;
            decimal dBZSJ = 0;
            // iKc is updated only when 实际库存 is non-empty, so a row with an empty stock value uses
            // the previous row's stock (0 for the first row).
            int iKc = 0;
            int iRQ = 0;
            // The current-price lookup uses today's date, not the date picked in dateEdit1.
            iRQ = ComputerParameter.ConvertDateTimeInt(DateTime.Now);
            foreach (DataRow dr in dtTb.Rows)
            {
                if (Convert.ToString(dr["实际库存"]) != "")
                {
                    iKc = Convert.ToInt32(dr["实际库存"]);
                }

                foundRows = dtSPSJ.Select(string.Format("Id = {0}", Convert.ToInt32(dr["sp_id"])));
                rows = dtKeHuXZ.Select(string.Format("Id = {0}", Convert.ToInt32(dr["zd_id"])));
                // sQueryExpression is not reset for each row. When a row's terminal is not found,
                // the column chosen for an earlier row is reused; "sj88" is used only while the
                // value is still empty.
                if (rows != null && rows.Count() > 0)
                {
                    sQueryExpression = Bus_Rule_UsersRule.GetGroupFx(Convert.ToInt32(rows[0]["jgsd2"]));
                }
                if (string.IsNullOrEmpty(sQueryExpression))
                {
                    sQueryExpression = "sj88";
                }
                // Example: a price column value of 59.00 with stock 3 gives 吊牌价 59.00 and 吊牌金额
                // 177.00. An empty price counts as 0. Rows whose sp_id is missing from dtSPSJ are
                // skipped and keep their original values.
                if (foundRows != null && foundRows.Count() > 0)
                {
                    dXXJ = Convert.ToString(foundRows[0][sQueryExpression]).Equals("") ? 0 : Convert.ToDecimal(foundRows[0][sQueryExpression]);
                    dr["吊牌价"] = dXXJ;
                    dr["吊牌金额"] = dXXJ * iKc;

                    dBZSJ = Convert.ToString(foundRows[0]["bzsj"]).Equals("") ? 0 : Convert.ToDecimal(foundRows[0]["bzsj"]);
                    dr["标准售价"] = dBZSJ;
                    dr["标准金额"] = dBZSJ * iKc;
                }
                else
                {
                    continue;
                }
                // The table from GetKcSjFxDataSource must already contain 参考价 and 参考金额; they are
                // only written when chkXXJ was checked at query time.
                if (XXJ)
                {
                    if (!bXXJ)
                    {
                        dr["参考价"] = dXXJ;
                        dr["参考金额"] = dXXJ * iKc;
                    }
                    else
                    {
                        // The table suffix is the last two digits of zd_id: 7 gives "07"
                        // (ipos_xsj_07), 45 gives "45", and 123 gives "23".
                        if (Convert.ToInt32(dr["zd_id"]) < 10)
                            sTableNM = "0" + Convert.ToInt32(dr["zd_id"]);
                        else
                            sTableNM = Convert.ToString(dr["zd_id"]).Substring(dr["zd_id"].ToString().Length - 2, 2);
                        sTbName = "ipos_xsj_" + sTableNM;
                        dSPXJ = Convert.ToDecimal(Bus_Rule_UsersRule.GetTableXXJ(sTbName, Convert.ToInt32(dr["zd_id"]), Convert.ToInt32(dr["sp_id"]), iRQ));
                        // A price of 0 from GetTableXXJ counts as "no current price", so the list
                        // price dXXJ is used instead.
                        if (dSPXJ == 0)
                        {
                            dr["参考价"] = dXXJ;
                            dr["参考金额"] = dXXJ * iKc;
                        }
                        else
                        {
                            dr["参考价"] = dSPXJ;
                            dr["参考金额"] = dSPXJ * iKc;
                        }
                    }
                }
            }

            return dtTb;
        }

        /// <summary>
        /// Runs on a thread-pool thread after DataTb finishes. EndInvoke returns DataTb's table,
        /// and it rethrows here any exception DataTb raised.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            AsyncResult ar = (AsyncResult)tag;
            GetDataDelegate del = (GetDataDelegate)ar.AsyncDelegate;
            DataTable dt = del.EndInvoke(tag);
            // With no data, the busy flag is cleared and the spinner removed, so a new query can
            // start; nothing is bound.
            if (dt == null)
            {
                this.state = false;
                if (this._label != null)
                {
                    this._label.Dispose();
                }
                return;
            }
            if (pivotGridControl1.InvokeRequired)
            {
                // Binding must happen on the grid's thread, so the call is marshalled with Invoke.
                // dtTb and dt are the same instance here, because DataTb returns the table it
                // stored in dtTb.
                pivotGridControl1.Invoke(new MethodInvoker(delegate()
               {
                   BindData(dtTb);
               }));
            }
            else
            {
                BindData(dt);
            }

        }
        /// <summary>
        /// Tag holds the table as well as DataSource. Clearing state here is what allows the next
        /// query.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;

            this.state = false;
            if (this._label != null)
            {
                this._label.Dispose();
            }
        }

        #region 附属方法

        private void StopThread()
        {
            // Interrupt only wakes the thread if it is blocked or waiting; setting the field to
            // null afterwards means a second call does nothing.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }

        // 绑定PivotGridControl字段
        public void BindGridFird()
        {
            // Field names must match the column names or aliases of the query result. Row fields
            // start as 终端代码, 终端名称, 商品代码; filter fields stay hidden until dragged; 实际库存 and 吊牌金额
            // are the data fields.
            PivotGridField pgf1 = new PivotGridField("终端代码", PivotArea.RowArea);
            PivotGridField pgf2 = new PivotGridField("终端名称", PivotArea.RowArea);
            pgf2.Width = 120;
            PivotGridField pgf3 = new PivotGridField("商品代码", PivotArea.RowArea);
            pgf3.Width = 120;
            // Average only applies if the user moves this field into the data area.
            pgf3.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            PivotGridField pgf4 = new PivotGridField("商品名称", PivotArea.FilterArea);
            PivotGridField pgf5 = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField pgf6 = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField pgf7 = new PivotGridField("颜色描述", PivotArea.FilterArea);
            PivotGridField pgf8 = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField pgf9 = new PivotGridField("尺码名称", PivotArea.FilterArea);
            PivotGridField pgf10 = new PivotGridField("吊牌价", PivotArea.FilterArea);
            PivotGridField pgf11 = new PivotGridField("实际库存", PivotArea.DataArea);
            pgf11.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;//为单元格中的数据指定格式类型
            pgf11.CellFormat.FormatString = "n00";
            pgf11.ValueFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pgf11.ValueFormat.FormatString = "n00";
            PivotGridField pgf12 = new PivotGridField("吊牌金额", PivotArea.DataArea);
            pgf12.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pgf12.CellFormat.FormatString = "n2";
            pgf12.ValueFormat.FormatString = "n2";

            // The AddRange order sets the order of the Fields collection, which PanXZHJX,
            // InitComboBoxes, GetHJ and the sort handler all iterate.
            this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgf1, pgf2, pgf3, pgf4, pgf11, pgf12, pgf5, pgf6, pgf7, pgf8, pgf9, pgf10 });

            // Adds one extra filter field per GetFjsx row, named by its xsmc value, so the query
            // result is expected to contain columns with those names.
            DataTable dtFjsx = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow item in dtFjsx.Rows)
            {
                PivotGridField pgf = new PivotGridField(item["xsmc"].ToString(), PivotArea.FilterArea);
                this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgf });
            }

            // UserLookAndFeel.Default is global, so these settings change every DevExpress control
            // that uses the default look. The skin name comes from the ini key
            // ReportThemeSet/UserLookAndFeelSkinName.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            // These handlers are attached in code, not in the designer, so they exist only after
            // BindGridFird has run.
            this.pivotGridControl1.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            this.pivotGridControl1.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);
            this.pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);
        }

        void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            // Any cell text containing "Total" gets that word replaced with 总计.
            if (e.DisplayText.Contains(@"Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
            // The branches below act only when the grid has fields named ss, JEPERCENT, KSPERCENT
            // or SKUPERCENT. The ss branch shows the sl value with the p format, so 0.5 becomes
            // about 50.00 %.
            PivotGridField dataField = pivotGridControl1.Fields["ss"];
            if (e.DataField == dataField)
            {
                object cellValue = e.GetCellValue(pivotGridControl1.Fields["sl"]);
                e.DisplayText = string.Format("{0:p}", cellValue);
            }

            dataField = pivotGridControl1.Fields["JEPERCENT"];
            // Share of the row grand total: JE 250 with a row grand total of 1000 gives 0.25,
            // shown as 25.00 % (spacing depends on culture). A zero total shows 0 %, and a null JE
            // leaves the text unchanged.
            if (e.DataField == dataField)
            {
                object cellValue = e.GetCellValue(pivotGridControl1.Fields["JE"]);
                if (cellValue == null)
                    return;
                decimal allTotal = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["JE"]);
                decimal allPercent = allTotal != 0 ? (decimal)cellValue / allTotal : 0;
                e.DisplayText = string.Format("{0:p}", allPercent);
            }

            // Same calculation as the JEPERCENT branch, applied to KS.
            dataField = pivotGridControl1.Fields["KSPERCENT"];
            if (e.DataField == dataField)
            {
                object cellValue = e.GetCellValue(pivotGridControl1.Fields["KS"]);
                if (cellValue == null)
                    return;
                decimal allTotal = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["KS"]);
                decimal allPercent = allTotal != 0 ? (decimal)cellValue / allTotal : 0;
                e.DisplayText = string.Format("{0:p}", allPercent);
            }

            // Same calculation as the JEPERCENT branch, applied to SKU.
            dataField = pivotGridControl1.Fields["SKUPERCENT"];
            if (e.DataField == dataField)
            {
                object cellValue = e.GetCellValue(pivotGridControl1.Fields["SKU"]);
                if (cellValue == null)
                    return;
                decimal allTotal = (decimal)e.GetRowGrandTotal(pivotGridControl1.Fields["SKU"]);
                decimal allPercent = allTotal != 0 ? (decimal)cellValue / allTotal : 0;
                e.DisplayText = string.Format("{0:p}", allPercent);
            }
        }

        private void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            // Check if the current value is the grand total. 
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                // Only the exact text "Grand Total" on grand-total headers is replaced.
                if (e.DisplayText == "Grand Total")
                    e.DisplayText = "总计";
            }
        }
        /// <summary>
        /// Takes a single pivot out of the global default look set in BindGridFird and gives it the
        /// flat style.
        /// </summary>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // While a query is running, a second click only shows the wait message.
            if (this.state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }
            else
            {
                this.state = true;
                this._label = DisplaySpinnerHelper.GetSpinner(this.pivotGridControl1);
                GetDataDelegate dg = new GetDataDelegate(DataTb);
                // BeginInvoke returns at once; DataTb runs on a pool thread and LogTableCallBack
                // is called when it ends. GetHJ therefore runs on the UI thread before the data
                // arrives.
                dg.BeginInvoke(new AsyncCallback(LogTableCallBack), null);
                GetHJ();
            }
        }

        // 合计字段
        public void GetHJ()
        {
            // Turns off totals for every field, then moves a row field to the first position
            // depending on the terminal selection.
            string sField = string.Empty;
            for (int j = 0; j < pivotGridControl1.Fields.Count; j++)
            {
                sField = ((PivotGridField)pivotGridControl1.Fields[j]).FieldName;
                ((PivotGridField)pivotGridControl1.Fields[sField]).TotalsVisibility = PivotTotalsVisibility.None;
                // With terminals chosen and GetCharCount(sKehu) equal to 0, 商品代码 moves to the
                // front of its area. With GetCharCount greater than 0, 终端代码 moves to the front
                // instead.
                if (sField.Equals("商品代码") && sKehu.Length > 0 && Bus_Rule_UsersRule.GetCharCount(sKehu) == 0)
                {
                    ((PivotGridField)pivotGridControl1.Fields["商品代码"]).AreaIndex = 0;
                }
                if (sField.Equals("终端代码") && Bus_Rule_UsersRule.GetCharCount(sKehu) > 0)
                {
                    ((PivotGridField)pivotGridControl1.Fields["终端代码"]).AreaIndex = 0;
                }
            }
        }

        public void ReleaseGC()
        {
            // Clearing DataSource and Tag drops the grid's references to the table, so the forced
            // collection can free it. WaitForPendingFinalizers blocks the UI thread until
            // finalizers finish.
            if (pivotGridControl1.DataSource != null)
            {
                this.pivotGridControl1.DataSource = null;
                this.pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion

        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid is unbound first, then the spinner is disposed, then the thread field is
            // stopped.
            ReleaseGC();
            if (this._label != null)
            {
                this._label.Dispose();
            }
            StopThread();
        }

        private void btnSP_Click(object sender, EventArgs e)
        {
            // Opens the product picker but does not read its selection.
            iPosReportPivotGrid.CommodityTree.FrmSYMoreSelect frmSym = new CommodityTree.FrmSYMoreSelect();
            frmSym.ShowDialog();
        }

        // 商品选择
        private void btnShp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            iPosReportPivotGrid.CommodityTree.FrmSYMoreSelect frmSym = new CommodityTree.FrmSYMoreSelect();
            frmSym.ShowDialog();
            // The selection is taken only when ViewCode is non-empty; otherwise the earlier
            // product choice stays. ViewCode is shown on the button, ViewStr in the read-only box,
            // and ConditionWord becomes the sp_id list.
            if (frmSym.ViewCode != null && frmSym.ViewCode.Length > 0)
            {
                this.btnShp.Text = frmSym.ViewCode;
                this.TxtShp.Text = frmSym.ViewStr;
                sShangpin = frmSym.ConditionWord;
            }
        }

        // 导出Excel
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Exports the grid and dtTb, the last queried table, which is null before the first
            // query.
            OpeExcel.ExcelDataToHelper.ExceltHelperGrid(this.pivotGridControl1, dtTb, "商品库存数据分析统计");
        }
        // 打印
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Print.PrintDataToHelper.PrintHelperGrid(this.pivotGridControl1);
        }

        // 终端
        private void btnZd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            iPosReportPivotGrid.CommodityTree.FrmKHMoreSelect frmTer = new CommodityTree.FrmKHMoreSelect();
            frmTer.ShowDialog();
            // Same rules as the product picker: an empty ViewCode keeps the previous choice, and
            // ConditionWord becomes the zd_id list used by DataTb and GetHJ.
            if (frmTer.ViewCode != null && frmTer.ViewCode.Length > 0)
            {
                this.btnZd.Text = frmTer.ViewCode;
                this.TxtZd.Text = frmTer.ViewStr;
                sKehu = frmTer.ConditionWord;
            }
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {
            }

        }

        private void cmbRkZt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any status other than 已确认 hides and unchecks the three pending-quantity boxes.
            // Unchecking fires their handlers, which remove the matching data fields.
            if (cmbRkZt.SelectedIndex != 1)
            {
                chkRk.Visible = false;
                chkCk.Visible = false;
                chkCkQr.Visible = false;
                chkRk.Checked = false;
                chkCk.Checked = false;
                chkCkQr.Checked = false;
                // 删除
                if (pivotGridControl1.Fields["ddrk"] != null)
                {
                    pivotGridControl1.Fields["ddrk"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["ddrk"]);
                }
                if (pivotGridControl1.Fields["ddck"] != null)
                {
                    pivotGridControl1.Fields["ddck"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["ddck"]);
                }
                if (pivotGridControl1.Fields["ckwqr"] != null)
                {
                    pivotGridControl1.Fields["ckwqr"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["ckwqr"]);
                }
            }
            else
            {
                chkRk.Visible = true;
                chkCk.Visible = true;
                chkCkQr.Visible = true;
            }
        }

        // 确认
        private void chkQr_CheckedChanged(object sender, EventArgs e)
        {
            // Dating by confirmation date forces the 已确认 status and disables the combo, so DataTb
            // adds qr=1 in this mode.
            if (chkQr.Checked)
            {
                cmbRkZt.SelectedIndex = 1;
                cmbRkZt.Enabled = false;
            }
            else
            {
                cmbRkZt.Enabled = true;
            }
        }

        // 显示现行价差额字段
        private void chkXXJ_CheckedChanged(object sender, EventArgs e)
        {
            // Fields are added only if ReportRole grants the checked report right to the current
            // user.
            if (chkXXJ.Checked)
            {
                if (Bus_Rule_UsersRule.ReportRole(77101, UserInfo["User_id"].ToString()))
                {
                    // The four fields are added when no xxje field exists, or when one exists with
                    // a caption other than 参考金额. The values appear only after the next query,
                    // because DtXXJ reads chkXXJ at query time.
                    if (pivotGridControl1.Fields["xxje"] == null || (pivotGridControl1.Fields["xxje"] != null && !((PivotGridField)pivotGridControl1.Fields["xxje"]).Caption.Equals("参考金额")))
                    {
                        PivotGridField pgfBZJ = new PivotGridField("标准售价", PivotArea.FilterArea);
                        PivotGridField pgfJE = new PivotGridField("标准金额", PivotArea.DataArea);
                        pgfJE.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        pgfJE.CellFormat.FormatString = "n2";
                        pgfJE.ValueFormat.FormatString = "n2";
                        PivotGridField pgfXXJ = new PivotGridField("参考价", PivotArea.FilterArea);
                        PivotGridField pgfXXJE = new PivotGridField("参考金额", PivotArea.DataArea);
                        pgfXXJE.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        pgfXXJE.CellFormat.FormatString = "n2";
                        pgfXXJE.ValueFormat.FormatString = "n2";
                        this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgfBZJ, pgfXXJ, pgfJE, pgfXXJE });
                    }
                }
            }
            else
            {
                // 删除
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

        private void btnHJX_Click(object sender, EventArgs e)
        {
            // When the panel is hidden, the grid fills panel2. When it is shown, the grid is
            // undocked so panHZ and its totals checkboxes can take space above it.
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

        // 等待入库
        private void chkRk_CheckedChanged(object sender, EventArgs e)
        {
            // Each check adds a new 等待入库 data field; the query result must contain a column with
            // that name for values to appear. Unchecking removes the first field found by that
            // name.
            if (chkRk.Checked)
            {
                PivotGridField pgf = new PivotGridField("等待入库", PivotArea.DataArea);
                pgf.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;//为单元格中的数据指定格式类型
                pgf.CellFormat.FormatString = "n00";
                pgf.ValueFormat.FormatString = "n00";
                this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgf });
            }
            else
            {
                // 删除
                if (pivotGridControl1.Fields["等待入库"] != null)
                {
                    pivotGridControl1.Fields["等待入库"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["等待入库"]);
                }
            }
        }

        // 等待出库
        private void chkCk_CheckedChanged(object sender, EventArgs e)
        {
            // Same as 等待入库, for a 等待出库 data field.
            if (chkCk.Checked)
            {
                PivotGridField pgf = new PivotGridField("等待出库", PivotArea.DataArea);
                pgf.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;//为单元格中的数据指定格式类型
                pgf.CellFormat.FormatString = "n00";
                pgf.ValueFormat.FormatString = "n00";
                this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgf });
            }
            else
            {
                // 删除
                if (pivotGridControl1.Fields["等待出库"] != null)
                {
                    pivotGridControl1.Fields["等待出库"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["等待出库"]);
                }
            }
        }

        // 出库未确认
        private void chkCkQr_CheckedChanged(object sender, EventArgs e)
        {
            // Same as 等待入库, for a 出库未确认 data field.
            if (chkCkQr.Checked)
            {
                PivotGridField pgf = new PivotGridField("出库未确认", PivotArea.DataArea);
                pgf.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;//为单元格中的数据指定格式类型
                pgf.CellFormat.FormatString = "n00";
                pgf.ValueFormat.FormatString = "n00";
                this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { pgf });
            }
            else
            {
                // 删除
                if (pivotGridControl1.Fields["出库未确认"] != null)
                {
                    pivotGridControl1.Fields["出库未确认"].Visible = false;
                    pivotGridControl1.Fields.Remove(pivotGridControl1.Fields["出库未确认"]);
                }
            }
        }

        // 保存格式
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML 文件(*.xml)|*.xml";

            // Path.GetDirectoryName on a path ending in a separator returns the folder itself, so
            // these checks create ReportFormat and then its SpKcSjFXFoamat subfolder when missing.
            string SourcefilePath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(SourcefilePath)))
                Directory.CreateDirectory(SourcefilePath);

            // string.Format with no arguments returns the path unchanged, since it contains no
            // braces.
            string filePath = string.Format(Application.StartupPath + "\\ReportFormat\\SpKcSjFXFoamat\\", new object[0]);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                Directory.CreateDirectory(filePath);
            sfd.InitialDirectory = filePath;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName = sfd.FileName;
                //保存对网格列的布局更改。
                pivotGridControl1.ForceInitialize();
                // ForceInitialize runs first so the saved XML reflects the grid's current fields
                // and layout.
                pivotGridControl1.SaveLayoutToXml(fileName);
            }
        }

        // 选择格式
        private void btnXZ_Click(object sender, EventArgs e)
        {
            // Uses the same folder rules as btnSaveGS_Click, so the dialog opens where layouts are
            // saved.
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "XML 文件(*.xml)|*.xml";
            string SourcefilePath = Application.StartupPath + "\\ReportFormat\\";
            if (!Directory.Exists(Path.GetDirectoryName(SourcefilePath)))
                Directory.CreateDirectory(SourcefilePath);

            string filePath = string.Format(Application.StartupPath + "\\ReportFormat\\SpKcSjFXFoamat\\", new object[0]);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                Directory.CreateDirectory(filePath);
            sfd.InitialDirectory = filePath;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName1 = sfd.FileName;

                bool bFlag = false;

                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the loader does not fetch external DTDs or
                // entities.
                doc.XmlResolver = null;
                doc.Load(fileName1);

                // A file is restored only if its root is XtraSerializer with at least one property
                // child; otherwise the method returns and the layout stays as it is.
                XmlNode root = doc.SelectSingleNode("XtraSerializer");
                if (root == null )
                {
                    return;
                }
                XmlNodeList nodes = root.ChildNodes;
                //遍历所有子节点  
                foreach (XmlNode xn in nodes)
                {
                    if (xn.Name == "property")
                    {
                        bFlag = true;
                        break;
                    }
                }
                if (bFlag)
                {
                    //从文件还原对网格列的布局更改。
                    pivotGridControl1.RestoreLayoutFromXml(fileName1, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }
            }
        }

        // 排序
        private void icbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each row-area field is sorted by the summary of the data field chosen in icbField,
            // in Fields order.
            foreach (PivotGridField field in pivotGridControl1.Fields)
            {
                if (field.Area == PivotArea.RowArea)
                {
                    if (field.FieldName.ToString().Equals("终端名称"))
                    {
                        pivotGridControl1.Fields["终端名称"].SortBySummaryInfo.Field = ((PivotGridField)this.icbField.EditValue);
                        pivotGridControl1.Fields["终端名称"].SortOrder = PivotSortOrder.Descending;
                    }
                    if (field.FieldName.ToString().Equals("终端代码"))
                    {
                        pivotGridControl1.Fields["终端代码"].SortBySummaryInfo.Field = ((PivotGridField)this.icbField.EditValue);
                        pivotGridControl1.Fields["终端代码"].SortOrder = PivotSortOrder.Ascending;
                    }
                    if (field.FieldName.ToString().Equals("商品名称"))
                    {
                        pivotGridControl1.Fields["商品名称"].SortBySummaryInfo.Field = ((PivotGridField)this.icbField.EditValue);
                        pivotGridControl1.Fields["商品名称"].SortOrder = PivotSortOrder.Descending;
                        // break stops the loop, so row fields after 商品名称 or 商品代码 in Fields order
                        // are not changed. With the fields from BindGridFird, 商品代码 is the last row
                        // field.
                        break;
                    }
                    if (field.FieldName.ToString().Equals("商品代码"))
                    {
                        pivotGridControl1.Fields["商品代码"].SortBySummaryInfo.Field = ((PivotGridField)this.icbField.EditValue);
                        pivotGridControl1.Fields["商品代码"].SortOrder = PivotSortOrder.Descending;
                        break;
                    }
                    // Every row field other than 商品名称 and 商品代码 reaches this line, including 终端名称
                    // and 终端代码, and ends up sorted descending by the chosen summary.
                    pivotGridControl1.Fields[field.FieldName].SortBySummaryInfo.Field = ((PivotGridField)this.icbField.EditValue);
                    pivotGridControl1.Fields[field.FieldName].SortOrder = PivotSortOrder.Descending;
                }
            }
        }
    }
}
