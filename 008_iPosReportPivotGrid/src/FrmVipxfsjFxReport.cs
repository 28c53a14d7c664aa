/*
 * Runs a member-consumption pivot report. The user sets filters (keyword, VIP or ordinary-customer
 * mode, date range, VIP category, card, card status, terminal, customer), and the query button
 * runs DataTb through an asynchronous delegate. DataTb turns those filters and the user's
 * management scope into a WHERE string and fetches a DataTable. LogTableCallBack then marshals
 * BindData onto the UI thread to show the result and clear the busy flag and spinner. Picker
 * dialogs store condition strings in form fields that DataTb reads later. Grid fields are built
 * once on load, a checkbox per field toggles totals, and layouts can be saved to and restored from
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraPivotGrid;
using DevExpress.Data.PivotGrid;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using AlsaRix.BaseDataSourceRule;
using iPosReportPivotGrid.Print;
using IPOS_Common;
using IPOS_Business;

namespace iPosReportPivotGrid
{
    public partial class FrmVipxfsjFxReport : BaseForm
    {
        /// <summary>
        /// Only read by StopThread, which interrupts it and clears it when it is not null.
        /// </summary>
        private Thread reportThread;

        /// <summary>
        /// Last result returned by DataTb. It is written on the background path and read by the
        /// export button, so it stays null until the first query completes.
        /// </summary>
        private DataTable dtTb = null;

        /// <summary>
        /// The designer call creates and wires every control; the grid fields themselves are added
        /// later in the Load handler.
        /// </summary>
        public FrmVipxfsjFxReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters: the grid fields must exist before BuildTotalsCheckBoxes creates
        /// one checkbox per field. Setting Chk_vip here also runs its CheckedChanged handler, which
        /// enables the VIP-only filters.
        /// </summary>
        private void FrmVipxfsjFxReport_Load(object sender, EventArgs e)
        {
            Chk_vip.Checked = true;
            chk_gk.Checked = false;
            // The end date is set while the begin date is still empty, so the date-validation
            // handler sees a null begin value and shows no message; the default range is the last
            // 30 days up to today.
            DateEnd.EditValue = DateTime.Now.Date;
            DateBegin.EditValue = DateTime.Now.Date.AddDays(-30);
            BindGridFird();
            BuildTotalsCheckBoxes();//动态创建选择总计项列表
            // Hiding the totals panel and filling the parent gives the grid the whole lower area
            // until btnHJX toggles it back.
            panHZ.Visible = false;//如果为显示状态,影响布局.
            this.pivotGridControl1.Dock = DockStyle.Fill;
            LoadVipStatusItems();
        }

        #region 会员卡状态加载
        /// <summary>
        /// Each combo item's value is the status code DataTb filters on: -1 all, 0 not activated, 1
        /// normal, 2 disabled, 4 reported lost, 5 dormant. The same pairs are also stored in dic.
        /// </summary>
        public void LoadVipStatusItems()
        {
            this.cmb_vipzt.Properties.Items.Clear();
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1));
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("未启用", 0));
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("正常", 1));
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("停用", 2));
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("挂失", 4));
            cmb_vipzt.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("休眠", 5));
            // Index 0 is the -1 "all" entry, so a fresh form applies no status filter.
            cmb_vipzt.SelectedIndex = 0;
            dic.Clear();
            dic.Add(-1, "全部");
            dic.Add(0, "未启用");
            dic.Add(1, "正常");
            dic.Add(2, "停用");
            dic.Add(4, "挂失");
            dic.Add(5, "休眠");
        }
        #endregion

        /// <summary>
        /// 动态创建选择总计项列表
        /// </summary>
        public void BuildTotalsCheckBoxes()
        {
            // Runs over whatever fields exist at the time of the call, so it includes the fixed
            // fields and the extra ones loaded from the business tables in BindGridFird.
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                CheckBox ch = new CheckBox();
                ch.Height = 20;
                ch.Width = 80;
                ch.Cursor = Cursors.Hand;
                ch.Checked = false;
                ch.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                // MyClick uses this Name to look the field up again, so the checkbox must carry
                // the field's FieldName and not its caption.
                ch.Name = pivotGridControl1.Fields[i].FieldName;
                ch.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(ch, Convert.ToString(pivotGridControl1.Fields[i]));
                ch.Click += new EventHandler(MyClick);
                flowLayoutPanel1.Controls.Add(ch);
            }
            panHZ.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// Maps the checkbox state straight onto the field named by the checkbox: unchecked hides
        /// the field's totals with None, and checked restores AutomaticTotals.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            string cc = Convert.ToString(((CheckBox)sender).Name);
            if (!((CheckBox)sender).Checked)
            {
                pivotGridControl1.Fields[cc].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[cc].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }
        }


        #region 公用方法

        /// <summary>
        /// Condition string from the terminal picker. When it is set, it replaces the scope-based
        /// terminal filter in DataTb entirely.
        /// </summary>
        string sYCKeHu = string.Empty;
        #region 会员消费数据查询
        /// <summary>
        /// 会员消费数据查询
        /// </summary>
        /// <returns>数据</returns>
        private DataTable DataTb()
        {
            #region 拼接SQL语句

            string strSqlWhere = string.Empty;

            string strSqlWhere1 = string.Empty;
            string sLike = string.Empty;
            string sLike2 = string.Empty;
            int iRQBegin = 0;
            int iRQEnd = 0;

            string sRQ = string.Empty;

            string sWhere = string.Empty;

            DevExpress.XtraEditors.Controls.ImageComboBoxItem vipztItem = cmb_vipzt.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
            // Takes the code stored in the selected combo item. If the selection is not an
            // ImageComboBoxItem, it subtracts one from the index, so index 0 maps to -1. Any value
            // other than 0, 1, 2, 4 or 5 adds no status condition below.
            int iVipzt = vipztItem != null ? Convert.ToInt32(vipztItem.Value) : cmb_vipzt.SelectedIndex - 1;

            // In VIP mode, rows must have a card number and a product code, and the keyword
            // matches either the card number or the customer name. In customer mode, rows must
            // have a customer code and the keyword matches the customer name only.
            if (Chk_vip.Checked)
            {
                strSqlWhere = " WHERE vpdm != '' AND spdm != '' ";
                if (!string.IsNullOrEmpty(txt_gjz.Text))
                {
                    // The keyword is escaped before being wrapped in '%...%'. For example, O'Neil
                    // becomes O''Neil and a backslash is doubled.
                    sLike = " AND (vpdm LIKE '%" + EscapeSqlText(txt_gjz.Text) + "%' or gkmc like '%" + EscapeSqlText(txt_gjz.Text) + "%')";
                }
            }
            else
            {

                strSqlWhere = " WHERE gkdm != '' AND spdm != '' ";
                if (!string.IsNullOrEmpty(txt_gjz.Text))
                {
                    sLike = " AND (gkmc like '%" + EscapeSqlText(txt_gjz.Text) + "%')";
                }
                
            }

            // An empty date editor gives 0, and a 0 bound adds no condition, so either side of the
            // range can be left open.
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                iRQBegin = 0;
            }
            else
            {
                iRQBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            }
            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                iRQEnd = 0;
            }
            else
            {
                // 86399 is 24*3600-1. When the converted value counts seconds from the start of
                // the end day, adding it moves the bound to that day's last second, so the whole
                // end day is included.
                iRQEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue)) + 86399;
            }
            if (iRQBegin != 0)
            {
                sRQ = " and xfsj >= " + iRQBegin;
            }
            if (iRQEnd != 0)
            {
                sRQ += " and xfsj <= " + iRQEnd;
            }
            // Category, card and status conditions are appended only in VIP mode and stack with
            // AND. For example, a category selection plus status 4 produces two vpdm IN subqueries
            // that must both match.
            if (Chk_vip.Checked)
            {
             
                if (!string.IsNullOrEmpty(sViplb))
                {
                    strSqlWhere1 = " and vpdm IN (SELECT  vpdm from ipos_vip where 1=1 AND lb_id in (" + sViplb + "))";
                }
                if (!string.IsNullOrEmpty(sVip))
                {
                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where Id in (" + sVip + "))";
                }
                if (iVipzt.Equals(0))
                {
                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where status =0)";
                }
                else if (iVipzt.Equals(1))
                {

                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where status =1)";
                }
                else if (iVipzt.Equals(2))
                {
                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where status =2)";
                }
                else if (iVipzt.Equals(4))
                {
                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where status =4)";
                }
                else if (iVipzt.Equals(5))
                {
                    strSqlWhere1 = strSqlWhere1 + " and vpdm IN (SELECT  vpdm from ipos_vip where status =5)";
                }
            }
            // The customer picker condition applies in both modes, because it is outside the
            // VIP-only block.
            if (!string.IsNullOrEmpty(sGk))
            {
                strSqlWhere1 = strSqlWhere1 + " and gkdm IN (SELECT gkdm from ipos_customer where Id in (" + sGk + "))";
            }
            // Explicitly chosen terminals override the user's management scope. Without them, the
            // scope comes from UserInfo.
            if (!string.IsNullOrEmpty(sYCKeHu))
            {
                sLike2 = sLike2 + " and zd_id in (" + sYCKeHu + ")";
            }
            else
            {
                // Users with glfw 1 and user_type 1 are limited by scope strings from
                // Bus_Rule_UsersRule. With head-office rights only the detail string GetGLFWMX is
                // used; otherwise the GetGLFWMI string is prefixed to it.
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string strWhere = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string strWhereex = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))//总部管理权限
                    {
                        sLike2 = sLike2 + " and  zd_id  in (select Id from com_base_kehu where ( " + strWhereex + "))";
                    }
                    else
                    {
                        sLike2 = sLike2 + " and zd_id  in (select Id from com_base_kehu where (" + strWhere + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    // Other users are limited to terminals whose parent is their own org_id;
                    // org_id "1" adds no terminal limit.
                    if (UserInfo["org_id"].ToString().Equals("1"))//总部时
                    {
                    }
                    else
                    {
                        sLike2 = sLike2 + " and zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }
            #endregion
            string sWhere2 = string.Empty;
            // Order of the pieces: base condition, keyword, dates, card and customer subqueries,
            // terminal scope. Each later piece begins with AND, so the base WHERE must come first.
            sWhere = strSqlWhere + sLike + sRQ + strSqlWhere1 + sLike2;
            if (Chk_vip.Checked)
            {
                // The BaseDataSourceRule instance is not passed to the query; it is only created
                // and disposed around the static call.
                using (BaseDataSourceRule bds = new BaseDataSourceRule())
                {
                    dtTb = Bus_Rule_ReportQuerySource.GetVPSJFXDataSource(sWhere, sWhere2);
                }
            }
            else
            {
                using (BaseDataSourceRule bds = new BaseDataSourceRule())
                {
                    dtTb = Bus_Rule_ReportQuerySource.GetGKSJFXDataSource(sWhere, sWhere2);
                }
            }
            return dtTb;
        }

        /// <summary>
        /// Doubles backslashes first and then single quotes, so the quote pairs added by the second
        /// Replace are not touched by the first.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion

        #region 数据表处理
        /// <summary>
        /// Returns the table it is given unchanged; iHz is not read.
        /// </summary>
        public DataTable PassThroughTable(DataTable dtTb, int iHz)
        {
            return dtTb;
        }
        #endregion

        #region 数据填充
        /// <summary>
        /// 回调函数中填充报表数据
        /// </summary>
        /// <param name="tag"></param>
        private void LogTableCallBack(IAsyncResult tag)
        {
            AsyncResult ar = (AsyncResult)tag;

            GetDataDelegate aDelegate = (GetDataDelegate)ar.AsyncDelegate;
            dtTb = aDelegate.EndInvoke(tag);
            // A null result never reaches BindData, so the busy flag and spinner are cleared here
            // instead. Without this, the query button would stay blocked.
            if (dtTb == null)
            {
                state = false;

                if (_label != null)
                {
                    _label.Dispose();
                }
            }
            else
            {
                // Grid properties must be set on the thread that owns the control, so binding is
                // marshalled with a synchronous Invoke when called from the pool thread.
                if (this.pivotGridControl1.InvokeRequired)
                {
                    MethodInvoker method = delegate { BindData(dtTb); };
                    this.pivotGridControl1.Invoke(method);
                }
                else
                {
                    BindData(dtTb);
                }
            }
        }

        /// <summary>
        /// Makes the table the grid's data source and keeps it in Tag. It then clears the busy flag
        /// so the query button works again, and removes the spinner label.
        /// </summary>
        private void BindData(DataTable dataTable)
        {
            pivotGridControl1.DataSource = dataTable;
            pivotGridControl1.Tag = dataTable;

            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// 结束线程
        /// </summary>
        private void StopThread()
        {
            // Interrupt only affects a thread that is blocked or later blocks; the reference is
            // cleared so a second call does nothing.
            if (reportThread != null)
            {
                reportThread.Interrupt();
                reportThread = null;
            }
        }


        /// <summary>
        /// Code-to-caption map for card status, filled in LoadVipStatusItems alongside the combo
        /// items.
        /// </summary>
        IDictionary<int, string> dic = new Dictionary<int, string>();

        /// <summary>
        /// True from the moment a query starts until BindData or the null-result path in
        /// LogTableCallBack resets it; simpleButton1_Click refuses new queries while it is set.
        /// </summary>
        private bool state = false;

        /// <summary>
        /// Spinner placed over the grid while a query runs; both the callback paths and FormClosing
        /// dispose it.
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// 绑定grid字段
        /// </summary>
        public void BindGridFird()
        {
            DevExpress.XtraPivotGrid.PivotGridField GKDM = new PivotGridField("顾客代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField GKMC = new PivotGridField("顾客名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField VPDM = new PivotGridField("VIP卡号", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField STATUS = new PivotGridField("VIP卡状态", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField VDPM = new PivotGridField("商品代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField SPMC = new PivotGridField("商品名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField YSDM = new PivotGridField("颜色代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField YSMC = new PivotGridField("颜色名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField YSMS = new PivotGridField("颜色描述", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField CMDM = new PivotGridField("尺码代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField CMMC = new PivotGridField("尺码名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField RQ = new PivotGridField("日期", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField DJBH = new PivotGridField("单据编号", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField zkl = new PivotGridField("折扣率", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField zzdm = new PivotGridField("组织代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField zzmc = new PivotGridField("组织名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField DJZD = new PivotGridField("登记终端", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField XFZD = new PivotGridField("消费终端", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField SSZD = new PivotGridField("所属终端", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField QYDM = new PivotGridField("区域代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField QYMC = new PivotGridField("区域名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField PPDM = new PivotGridField("品牌代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField HYGroup = new PivotGridField("会员系列", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField HYLB = new PivotGridField("VIP类别", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            DevExpress.XtraPivotGrid.PivotGridField SJHM = new PivotGridField("手机号码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField JSDYDM = new PivotGridField("经手店员代码", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField JSDYMC = new PivotGridField("经手店员名称", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            DevExpress.XtraPivotGrid.PivotGridField LJXFCS = new PivotGridField("累计消费次数", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField LJXFSL = new PivotGridField("累计消费数量", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField LJXFJE = new PivotGridField("累计消费金额", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField LJJF = new PivotGridField("累计积分", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField JFYE = new PivotGridField("积分余额", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField HGXFCS = new PivotGridField("回购消费次数", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            DevExpress.XtraPivotGrid.PivotGridField ZCXFJE = new PivotGridField("再次消费金额", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            DevExpress.XtraPivotGrid.PivotGridField ADR = new PivotGridField("地址", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField BIRTHDAY = new PivotGridField("生日", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField XB = new PivotGridField("性别", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField age = new PivotGridField("年龄", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField PROVINCE = new PivotGridField("省份", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField ZIP_CODE = new PivotGridField("邮编", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField CITY = new PivotGridField("城市", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField E_MAIL = new PivotGridField("email", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            // This field is bound to a column named email, unlike the others, and gets its Chinese
            // caption separately.
            E_MAIL.Caption = "电子邮箱";

            DevExpress.XtraPivotGrid.PivotGridField JDRQ = new PivotGridField("建档日期", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField FKRQ = new PivotGridField("发卡日期", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            DevExpress.XtraPivotGrid.PivotGridField XFYF = new PivotGridField("消费月份", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField XFND = new PivotGridField("消费年份", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField weekofyear = new PivotGridField("消费周", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField dyy = new PivotGridField("导购员", DevExpress.XtraPivotGrid.PivotArea.FilterArea);
            DevExpress.XtraPivotGrid.PivotGridField remark = new PivotGridField("小票备注", DevExpress.XtraPivotGrid.PivotArea.FilterArea);

            // Only these four fields start in the data area and are summed; all others start in
            // the filter area for the user to drag. "n00" shows whole numbers with group
            // separators, and "n2" shows two decimals.
            DevExpress.XtraPivotGrid.PivotGridField XFSL = new PivotGridField("消费数量", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            XFSL.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            XFSL.CellFormat.FormatString = "n00";
            XFSL.ValueFormat.FormatString = "n00";


            DevExpress.XtraPivotGrid.PivotGridField XFJE = new PivotGridField("消费金额", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            XFJE.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            XFJE.CellFormat.FormatString = "n2";
            XFJE.ValueFormat.FormatString = "n2";

            DevExpress.XtraPivotGrid.PivotGridField xfjebz = new PivotGridField("标准金额", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            DevExpress.XtraPivotGrid.PivotGridField ZRJE = new PivotGridField("折让金额", DevExpress.XtraPivotGrid.PivotArea.DataArea);

            xfjebz.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            xfjebz.CellFormat.FormatString = "n2";
            xfjebz.ValueFormat.FormatString = "n2";
            ZRJE.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            ZRJE.CellFormat.FormatString = "n2";
            ZRJE.ValueFormat.FormatString = "n2";


            DevExpress.XtraPivotGrid.PivotGridFieldCollection columns = this.pivotGridControl1.Fields;
            columns.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
           GKDM,
                GKMC,
                VPDM,
                STATUS,
                VDPM,
                SPMC,
                YSDM,
                YSMC,
                YSMS,
                CMDM,
                CMMC,
                RQ,
                DJBH,
                zkl,
                zzdm,
                zzmc,
                DJZD,
                XFZD,
                SSZD,
                QYDM,
                QYMC,
                PPDM,
                HYGroup,
                HYLB,
                SJHM,
                JSDYDM,
                JSDYMC,
                LJXFCS,
                LJXFSL,
                LJXFJE,
                LJJF,
                JFYE,
                HGXFCS,
                ZCXFJE,
                ADR,
                BIRTHDAY,
                XB,
                age,
                PROVINCE,
                ZIP_CODE,
                CITY,
                E_MAIL,
                JDRQ,
                FKRQ,
                XFYF,
                XFND,
                weekofyear,
                dyy,
                remark,
                XFSL,
                XFJE,
                xfjebz,
                ZRJE 
          });
            DataTable dtVip = new DataTable();
                DataRow drVip;
                PivotGridField pgfVip;
                // Adds one filter field per row of GetFjsxXtmr, then one per row of GetKHsx, each
                // bound to the column named by that row's xsmc value. These fields therefore
                // depend on database content rather than code.
                dtVip = IPOS_Business.Bus_Rule_UsersRule.GetFjsxXtmr();
                foreach (DataRow drr in dtVip.Rows)
                {
                    drVip = (DataRow)drr;
                    pgfVip = new PivotGridField(drVip["xsmc"].ToString(), DevExpress.XtraPivotGrid.PivotArea.FilterArea);
                    this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] { pgfVip });
                }

                DataTable dtCs = new DataTable();
                DataRow drCs;
                PivotGridField pgfCs;
                dtCs = IPOS_Business.Bus_Rule_UsersRule.GetKHsx();
                foreach (DataRow drr in dtCs.Rows)
                {
                    drCs = (DataRow)drr;
                    pgfCs = new PivotGridField(drCs["xsmc"].ToString(), DevExpress.XtraPivotGrid.PivotArea.FilterArea);
                    this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] { pgfCs });
                }

                UserLookAndFeel.Default.UseWindowsXPTheme = false;

                UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                // The skin name comes from the ReportThemeSet section of the ini file. It changes
                // the application-wide default look and feel, not just this grid.
                UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

            //自动格式化
            this.pivotGridControl1.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            // Both handlers only rewrite the English "Total" captions the grid produces into
            // Chinese.
            this.pivotGridControl1.CustomCellDisplayText +=new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);
            this.pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);

        }
        void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }




        private void pivotGridControl1_CustomCellDisplayText(object sender, DevExpress.XtraPivotGrid.PivotCellDisplayTextEventArgs e)
        {
            // Replaces "Total" anywhere in the cell text, so a cell containing "Grand Total" would
            // also have its "Total" part replaced.
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }
        }

        void pivotGridControl1_FieldValueDisplayText(object sender, DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventArgs e)
        {
            // Only the header of the grand total row or column whose text is exactly "Grand Total"
            // is replaced; other total headers are left as they are.
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DisplayText == "Grand Total")
                    e.DisplayText = "总计";
            }
        }

        /// <summary>
        /// Detaches the given grid from the application-wide look and feel and forces the flat
        /// style.
        /// </summary>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;
        }


        #endregion

        #region 汇总查询
        /// <summary>
        /// 汇总查询
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (state)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
            }
            else
            {
                state = true;

                _label = iPosReportPivotGrid.Common.DisplaySpinnerHelper.GetSpinner(pivotGridControl1);

                //开启线程执行回调函数
                GetDataDelegate entd = new GetDataDelegate(DataTb);
                // BeginInvoke on a delegate queues DataTb on the thread pool; the null state
                // argument means the callback relies only on the AsyncResult.
                entd.BeginInvoke(new AsyncCallback(LogTableCallBack), null);

                GetHJ();
                ReleaseGC();
                //清空内存
                Bus_Rule_UsersRule.ClearMemory();

            }
        }
        #endregion
        #region 获取总计表
        /// <summary>
        /// Has an empty body.
        /// </summary>
        public void GetHJ()
        {
        }
        #endregion




        #region 刷新grid控件,保证第二次查询不变
        /// <summary>
        /// Detaches the current table from the grid and its Tag, then forces a full collection and
        /// waits for finalizers so the old table's memory can be reclaimed before the next query.
        /// </summary>
        public void ReleaseGC()
        {
            if (pivotGridControl1.DataSource != null)
            {
                pivotGridControl1.DataSource = null;
                pivotGridControl1.Tag = null;
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        #endregion

        /// <summary>
        /// 窗体关闭，释放GC
        /// </summary>
        private void SpKcSjFX_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReleaseGC();
            if (_label != null)
            {
                _label.Dispose();
            }
            StopThread();
        }





        /// <summary>
        /// Opens the multi-select dialog modally and does not read anything back from it.
        /// </summary>
        private void btnSP_Click(object sender, EventArgs e)
        {
            CommodityTree.FrmSYMoreSelect fsyms = new iPosReportPivotGrid.CommodityTree.FrmSYMoreSelect();
            fsyms.ShowDialog();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Passes the last fetched table as well as the grid, with the report title as the
            // name.
            OpeExcel.ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtTb, "会员消费数据分析");
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }

        private void pivotGridControl1_CustomSummary(object sender, DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName == "spdm")
            {
            }
        }

        /// <summary>
        /// Condition strings from the VIP category and VIP card pickers. DataTb inserts them
        /// verbatim into IN (...) lists, and only in VIP mode.
        /// </summary>
        string sViplb = string.Empty;

        string sVip = string.Empty;

        #region
        /// <summary>
        /// Updates the terminal filter only when the dialog returns a non-empty ViewCode.
        /// Cancelling or choosing nothing keeps the previous selection and its condition string.
        /// </summary>
        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmKHMoreSelect fsyms = new iPosReportPivotGrid.CommodityTree.FrmKHMoreSelect();
            fsyms.ShowDialog();
            if (fsyms.ViewCode != null)
            {
                if (fsyms.ViewCode.Length > 0)
                {
                    btnYCZD.Text = fsyms.ViewCode;
                    TxtYCZD.Text = fsyms.ViewStr;
                    sYCKeHu = fsyms.ConditionWord;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// 验证日期
        /// </summary>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            // A nullable comparison is false when either side is null, so no warning appears while
            // one date is empty. For example, a begin date of the 10th and an end date of the 5th
            // shows the message, but the value is kept.
            DateTime? dtBeginRQ = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dtBeginRQ = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? dtEndRQ = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dtEndRQ = Convert.ToDateTime(DateEnd.EditValue);

            if (dtBeginRQ > dtEndRQ)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// 验证日期
        /// </summary>
        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Same check as DateBegin_EditValueChanged, repeated so the range is validated
            // whichever side changes.
            DateTime? dtBeginRQ = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim())) dtBeginRQ = Convert.ToDateTime(DateBegin.EditValue);
            DateTime? dtEndRQ = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim())) dtEndRQ = Convert.ToDateTime(DateEnd.EditValue);

            if (dtBeginRQ > dtEndRQ)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void dateBeginFC_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dateEndFC_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dateBeginYS_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dateEndYS_EditValueChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Toggles the totals checkbox panel. The grid fills the area only while the panel is
        /// hidden; with it shown, the grid returns to its designer position below the panel.
        /// </summary>
        private void btnHJX_Click(object sender, EventArgs e)
        {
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
        /// Makes sure the ReportFormat and VIPXFSJFXFormat folders exist under the program
        /// directory before using the latter as the dialog's start folder. GetDirectoryName on a
        /// path ending in a backslash returns that folder itself.
        /// </summary>
        private void btnSaveGS_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML 文件(*.xml)|*.xml";
            String folderPath = Application.StartupPath + "\\ReportFormat\\"; //拼接文件完整路径
            if (!Directory.Exists(Path.GetDirectoryName(folderPath))) Directory.CreateDirectory(folderPath); //如果文件路径不存在，则创建文件路径
            string ReportName = string.Format(Application.StartupPath + "\\ReportFormat\\VIPXFSJFXFormat\\");
            if (!Directory.Exists(Path.GetDirectoryName(ReportName))) Directory.CreateDirectory(ReportName);
            sfd.InitialDirectory = ReportName;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                //刷新数据源。
                pivotGridControl1.ForceInitialize();
                //保存布局 
                this.pivotGridControl1.SaveLayoutToXml(path);
            }
        }

        /// <summary>
        /// Restores a saved layout only after checking the file looks like a grid layout. The root
        /// must be XtraSerializer with at least one property child; otherwise nothing happens and
        /// no message is shown.
        /// </summary>
        private void btnXZ_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "XML 文件(*.xml)|*.xml";
            String folderPath = Application.StartupPath + "\\ReportFormat\\"; //拼接文件完整路径
            if (!Directory.Exists(Path.GetDirectoryName(folderPath))) Directory.CreateDirectory(folderPath); //如果文件路径不存在，则创建文件路径
            string ReportName = string.Format(Application.StartupPath + "\\ReportFormat\\VIPXFSJFXFormat\\");
            if (!Directory.Exists(Path.GetDirectoryName(ReportName))) Directory.CreateDirectory(ReportName);
            sfd.InitialDirectory = ReportName;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                bool flag = false;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.Load(path);
                System.Xml.XmlNode root = doc.SelectSingleNode("XtraSerializer"); //已存XML文件的根节点
                if (root == null)
                {
                    return;
                }
                //布局文件节点列表
                System.Xml.XmlNodeList nodeList = root.ChildNodes;
                foreach (System.Xml.XmlNode xn in nodeList)
                {
                    if (xn.Name == "property")
                    {
                        flag = true;
                        break;
                    }

                }
                if (flag)
                {
                    // FullLayout restores field positions, visibility and the other saved layout
                    // options. Fields that exist in the file but not in the grid depend on the
                    // library's restore rules.
                    this.pivotGridControl1.RestoreLayoutFromXml(path, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    this.pivotGridControl1.ResumeLayout();
                }

            }
        }

        /// <summary>
        /// Same pattern as the terminal picker: text, display box and condition string change only
        /// on a non-empty selection, so the previous category filter survives a cancel.
        /// </summary>
        private void btn_viplb_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmVIPLBSelect fsyms = new iPosReportPivotGrid.CommodityTree.FrmVIPLBSelect();
            fsyms.ShowDialog();
            if (fsyms.ViewCode != null)
            {
                if (fsyms.ViewCode.Length > 0)
                {
                    btn_viplb.Text = fsyms.ViewCode;
                    txt_viplb.Text = fsyms.ViewStr;
                    sViplb = fsyms.ConditionWord;
                }
            }
        }

        /// <summary>
        /// Stores the chosen card IDs as a condition string that DataTb places in an Id IN (...)
        /// list against ipos_vip.
        /// </summary>
        private void btn_vip_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmVIPMoreSelect fsyms = new iPosReportPivotGrid.CommodityTree.FrmVIPMoreSelect();
            fsyms.ShowDialog();
            if (fsyms.ViewCode != null)
            {
                if (fsyms.ViewCode.Length > 0)
                {
                    btn_vip.Text = fsyms.ViewCode;
                    txt_vip.Text = fsyms.ViewStr;
                    sVip = fsyms.ConditionWord;
                }
            }
        }

        /// <summary>
        /// Condition string from the customer picker, applied in both VIP and customer mode through
        /// an ipos_customer Id IN (...) list.
        /// </summary>
        string sGk = string.Empty;
        private void btn_gk_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CommodityTree.FrmGKSelect fsyms = new iPosReportPivotGrid.CommodityTree.FrmGKSelect();
            fsyms.ShowDialog();
            if (fsyms.ViewCode != null)
            {
                if (fsyms.ViewCode.Length > 0)
                {
                    btn_gk.Text = fsyms.ViewCode;
                    txt_gk.Text = fsyms.ViewStr;
                    sGk = fsyms.ConditionWord;
                }
            }
        }

        /// <summary>
        /// Makes the two modes exclusive only when one is checked. Unchecking VIP does not check
        /// the customer box, and with both unchecked DataTb runs in customer mode.
        /// </summary>
        private void Chk_vip_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_vip.Checked)
            {
                chk_gk.Checked = false;
                cmb_vipzt.Enabled = true;
                btn_vip.Enabled = true;
                btn_viplb.Enabled = true;
            }
        }

        /// <summary>
        /// Switching to customer mode disables the VIP-only controls, blanks their display text and
        /// resets the status combo to the "all" entry. The stored sVip and sViplb strings are not
        /// changed here.
        /// </summary>
        private void chk_gk_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_gk.Checked)
            {
                Chk_vip.Checked = false;
                cmb_vipzt.Enabled = false;
                btn_vip.Enabled = false;
                btn_viplb.Enabled = false;
                btn_vip.Text = string.Empty;
                txt_vip.Text = string.Empty;
                btn_viplb.Text = string.Empty;
                txt_viplb.Text = string.Empty;
                cmb_vipzt.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Matches DataTb's signature so it can be started with BeginInvoke and completed with
        /// EndInvoke in LogTableCallBack.
        /// </summary>
        private delegate DataTable GetDataDelegate();
    }
}
