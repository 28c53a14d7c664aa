/*
 * Builds a pivot-grid report over transfer records between an outgoing terminal and an incoming
 * terminal, with quantities moved out, received and their difference, plus standard and actual
 * amounts. On load the grid gets its fixed fields plus extra attribute fields, and one checkbox
 * per field is created so the user can switch that field's totals on or off. The query button
 * marks the form busy, shows a spinner and runs DataTb on a background delegate; DataTb turns
 * three date ranges, the conditions picked in the selection dialogs and the current user's scope
 * into SQL fragments, and LogTableCallBack binds the result on the UI thread. The condition
 * strings, the last result in dtTb, the busy flag and the spinner label are shared between the
 * handlers. Layouts can be saved to and restored from XML files in a fixed folder under the
 * program's startup path.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList.Nodes;
using iPosReportPivotGrid.CommodityTree;
using iPosReportPivotGrid.OpeExcel;
using iPosReportPivotGrid.Print;
using iPosReportPivotGrid.Common;
using IPOS_Common;
using IPOS_Business;
using AlsaRix.BaseDataSourceRule;

namespace iPosReportPivotGrid
{
    /// <summary>
    /// 移店数据分析
    /// </summary>
    public partial class FrmYDSJFXReport : BaseForm
    {

        /// <summary>
        /// Only StopThread reads this field; it interrupts the thread and clears the reference when
        /// the form closes.
        /// </summary>
        private System.Threading.Thread reportThread;             //线程报表
        /// <summary>
        /// 存放异步调用线程
        /// </summary>
        private delegate DataTable GetDataDelegate();
        /// <summary>
        /// 显示正在加载
        /// </summary>
        private bool state = false;                                //是否显示正在加载
        /// <summary>
        /// Label控件
        /// </summary>
        private Label _label = null;
        /// <summary>
        /// 临时表
        /// </summary>
        private DataTable dtTb = null;
        /// <summary>
        /// 商品条件
        /// </summary>
        private String sShangpin = string.Empty;
        /// <summary>
        /// 上级组织条件
        /// </summary>
        private String sSjKeHu = string.Empty;
        /// <summary>
        /// 移出终端条件
        /// </summary>
        private String sYCKeHu = string.Empty;
        /// <summary>
        /// 移入终端条件
        /// </summary>
        private String sYRKeHu = string.Empty;

        /// <summary>
        /// Only the designer controls exist after construction; the pivot fields and the total
        /// checkboxes are added later by the Load handler.
        /// </summary>
        public FrmYDSJFXReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmYDSJFXReport_Load(object sender, EventArgs e)
        {
            // The business date range defaults to today, with the time stripped, back to seven
            // days earlier, so a first query filters m.rq; the send and acceptance ranges start
            // empty and add no condition.
            DateEnd.EditValue = System.DateTime.Now.Date;
            DateBegin.EditValue = System.DateTime.Now.Date.AddDays(-7);
            // BindGridFird must run before PanXZHJX, because PanXZHJX creates one checkbox for
            // each field already in the grid; in the other order no checkboxes would be made.
            BindGridFird();                             //初始化Grid
            PanXZHJX();
            //隐藏汇总选项面板
            panHZ.Visible = false;
            // With the totals panel hidden the grid fills panel2; btnHJX_Click undocks it again
            // when the panel is shown.
            pivotGridControl1.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// 选择合计项
        /// </summary>
        public void PanXZHJX()
        {
            //根据字段个数动态设置
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                // Each checkbox's Name is the field's FieldName, which MyClick later uses as the
                // key to find the field again; Text, Tag and the tooltip use the field's string
                // form.
                CheckBox l = new CheckBox();
                l.Height = 20;
                l.Width = 80;
                l.Cursor = Cursors.Hand;
                l.Checked = false;
                l.Text = Convert.ToString(pivotGridControl1.Fields[i]);
                l.Name = pivotGridControl1.Fields[i].FieldName;
                l.Tag = Convert.ToString(pivotGridControl1.Fields[i]);
                toolTip1.SetToolTip(l, Convert.ToString(pivotGridControl1.Fields[i]));
                l.Click += new EventHandler(MyClick);

                flowLayoutPanel1.Controls.Add(l);

            }

            panHZ.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// For a CheckBox the Checked state is already toggled when Click is raised, so Checked
        /// here is the new state: checked turns on automatic totals for the field, unchecked turns
        /// them off. GetHJ sets every field back to no totals on each query without changing the
        /// checkboxes.
        /// </summary>
        public void MyClick(object sender, EventArgs e)
        {
            String key = Convert.ToString(((CheckBox)sender).Name);

            if (!((CheckBox)sender).Checked)
            {
                // The Fields indexer looks the field up by the FieldName stored in the checkbox's
                // Name.
                pivotGridControl1.Fields[key].TotalsVisibility = PivotTotalsVisibility.None;
            }
            else
            {
                pivotGridControl1.Fields[key].TotalsVisibility = PivotTotalsVisibility.AutomaticTotals;
            }

        }


        /// <summary>
        /// 按查询条件从数据库中获得记录
        /// </summary>
        /// <returns>从数据库中获得记录</returns>
        private DataTable DataTb()
        {

            // Every fragment built below begins with " and ", so the pieces can be joined in a row
            // into one condition string; empty pieces add nothing.
            string nstrWhere = string.Empty;
            string nstrWhere2 = string.Empty;
            string nstrWhere3 = string.Empty;
            string sheke = string.Empty;
            string sShp = string.Empty;
            string sjoin = string.Empty;


            nstrWhere = string.Empty;


            //业务日期
            int bBegin = 0;
            int bEnd = 0;


            //发出日期
            int fcBegin = 0;
            int fcEnd = 0;


            //验收
            int ysBegin = 0;
            int ysEnd = 0;





            // Convert.ToString on a null EditValue yields an empty string, so a cleared date
            // editor leaves the bound at zero; otherwise ComputerParameter.ConvertDateTimeInt
            // turns the date into the integer compared with the date columns.
            if (string.IsNullOrEmpty(Convert.ToString(DateBegin.EditValue)))
            {
                bBegin = 0;
            }
            else
            {
                //业务日期
                bBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateBegin.EditValue));
            }

            if (string.IsNullOrEmpty(Convert.ToString(DateEnd.EditValue)))
            {
                bEnd = 0;
            }
            else
            {
                //业务日期
                bEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(DateEnd.EditValue));
            }

            if (string.IsNullOrEmpty(Convert.ToString(dateBeginFC.EditValue)))
            {
                fcBegin = 0;
            }
            else
            {
                //发出日期
                fcBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(dateBeginFC.EditValue));
            }

            if (string.IsNullOrEmpty(Convert.ToString(dateEndFC.EditValue)))
            {
                fcEnd = 0;
            }
            else
            {
                //发出日期
                fcEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(dateEndFC.EditValue));
            }

            if (string.IsNullOrEmpty(Convert.ToString(dateBeginYS.EditValue)))
            {
                ysBegin = 0;
            }
            else
            {
                //验收日期
                ysBegin = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(dateBeginYS.EditValue));
            }

            if (string.IsNullOrEmpty(Convert.ToString(dateEndYS.EditValue)))
            {
                ysEnd = 0;
            }
            else
            {
                //验收日期
                ysEnd = ComputerParameter.ConvertDateTimeInt(Convert.ToDateTime(dateEndYS.EditValue));
            }

            //业务日期
            if (bBegin != 0)
            {
                // With begin value B and end value E this gives " and m.rq >= B and m.rq <= E"; if
                // only one editor is filled only that one comparison appears.
                nstrWhere = nstrWhere + " and m.rq >= " + bBegin;
            }

            if (bEnd != 0)
            {
                nstrWhere = nstrWhere + " and m.rq <= " + bEnd;
            }

            //发出日期
            if (fcBegin != 0)
            {
                // The begin clause is assigned and the end clause appended, so with only the end
                // date set the fragment is just " and m.qrrq <= E".
                nstrWhere2 = " and m.qrrq >= " + fcBegin;
            }

            if (fcEnd != 0)
            {
                nstrWhere2 = nstrWhere2 + " and m.qrrq <= " + fcEnd;
            }

            //验收
            if (ysBegin != 0)
            {
                // Same pattern for the m.ysrq column; the three date fragments filter independent
                // columns and all of them apply together.
                nstrWhere3 = " and m.ysrq >= " + ysBegin;
            }

            if (ysEnd != 0)
            {
                nstrWhere3 = nstrWhere3 + " and m.ysrq <= " + ysEnd;
            }



            //重置SQL条件
            if (!string.IsNullOrEmpty(sSjKeHu))
            {
                // An organization picked in the dialog wins and is inserted as is into the in
                // list. Without one, a user with glfw and user_type both 1 is limited to the rows
                // returned by a subquery over com_base_kehu whose condition comes from
                // GetGLFWSJMI; a user whose org_id is "1" gets no organization filter; any other
                // user is limited to their own org_id.
                sheke = " and m.org_id in (" + sSjKeHu + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    sheke = " and  m.org_id in  (select Id from com_base_kehu where (" + Bus_Rule_UsersRule.GetGLFWSJMI(UserInfo["user_code"].ToString()) + "))";
                }
                else
                {
                    // The empty branch is deliberate in effect: org_id "1" adds no organization
                    // restriction at all.
                    if ((UserInfo["org_id"].ToString().Equals("1")))
                    {
                    }
                    else
                    {
                        sheke = " and m.org_id in (" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }


            //移出终端条件
            if (!string.IsNullOrEmpty(sYCKeHu))
            {
                // The outgoing terminal selection filters m.zd_id; without one the same three-way
                // scope as the organization applies, but through com_base_kehu subqueries.
                sheke = sheke + " and m.zd_id in (" + sYCKeHu + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string id = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string Mx = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    // When GetGLJTMX is true the subquery condition is the text from GetGLFWMX
                    // alone; otherwise the text from GetGLFWMI is placed before it, separated by a
                    // space.
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        sheke = sheke + " and  m.zd_id  in (select Id from com_base_kehu where ( " + Mx + "))";
                    }
                    else
                    {
                        sheke = sheke + " and m.zd_id  in (select Id from com_base_kehu where (" + id + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    if ((UserInfo["org_id"].ToString().Equals("1")))
                    {
                    }
                    else
                    {
                        // Other users see outgoing terminals whose pid in com_base_kehu equals
                        // their own org_id.
                        sheke = sheke + " and m.zd_id in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }

            //移入终端条件
            if (!string.IsNullOrEmpty(sYRKeHu))
            {
                // The incoming terminal filter repeats the outgoing logic on m.yhzd_id, so both
                // ends of a transfer are limited to the user's scope unless picked explicitly.
                sheke = sheke + " and  m.yhzd_id in (" + sYRKeHu + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["glfw"]) == 1 && Convert.ToInt16(UserInfo["user_type"]) == 1)
                {
                    string id = Bus_Rule_UsersRule.GetGLFWMI(UserInfo["user_code"].ToString());
                    string Mx = Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString());
                    if (Bus_Rule_UsersRule.GetGLJTMX(UserInfo["user_code"].ToString()))
                    {
                        sheke = sheke + " and  m.yhzd_id  in (select Id from com_base_kehu where ( " + Mx + "))";
                    }
                    else
                    {
                        sheke = sheke + " and m.yhzd_id  in (select Id from com_base_kehu where (" + id + " " + Bus_Rule_UsersRule.GetGLFWMX(UserInfo["user_code"].ToString()) + "))";
                    }
                }
                else
                {
                    if ((UserInfo["org_id"].ToString().Equals("1")))
                    {
                    }
                    else
                    {
                        sheke = sheke + " and m.yhzd_id  in (select Id from com_base_kehu where pid =" + UserInfo["org_id"].ToString() + ")";
                    }
                }
            }


            //商品条件
            if (!string.IsNullOrEmpty(sShangpin))
            {
                // Picked goods filter mx.sp_id. Only when no goods are picked and user_ppgl is 1
                // does the query get an inner join on admin_user_sppp, keeping goods whose pp_id
                // is linked to the user's user_id; it is returned separately in sjoin because it
                // is a join, not a where condition.
                sShp = " and mx.sp_id in (" + sShangpin + ")";
            }
            else
            {
                if (Convert.ToInt16(UserInfo["user_ppgl"]) == 1)
                {
                    sjoin = " inner join admin_user_sppp on  sp.pp_id = admin_user_sppp.pp_id and  admin_user_sppp.pid=" + UserInfo["user_id"].ToString();
                }
            }



            //数据查询
            string nstrWhereSum = nstrWhere + nstrWhere2 + nstrWhere3 + sheke + sShp;
            using (BaseDataSourceRule Bus_Rule_InvInit = new BaseDataSourceRule())
            {
                // The result is kept in dtTb, which the export button reads later, and is also
                // returned so LogTableCallBack can get it through EndInvoke.
                dtTb = Bus_Rule_ReportQuerySource.GetYDSJFXDataSource(nstrWhereSum, sjoin);
            }
            return dtTb;

        }

        /// <summary>
        /// Runs on a pool thread when DataTb finishes. EndInvoke returns DataTb's table, and
        /// rethrows any exception DataTb raised. A null table just clears the busy flag and removes
        /// the spinner, leaving the grid unchanged.
        /// </summary>
        private void LogTableCallBack(IAsyncResult tag)
        {
            AsyncResult result = (AsyncResult)tag;
            GetDataDelegate dlgt = (GetDataDelegate)result.AsyncDelegate;
            DataTable table = dlgt.EndInvoke(tag);
            if ((table == null))
            {
                state = false;
                if (_label != null)
                    _label.Dispose();
                return;
            }
            //判断是否需要切换到界面线程
            if (this.pivotGridControl1.InvokeRequired)
            {
                // Controls may only be touched on the thread that created them, so binding is
                // marshalled to the UI thread; dtTb holds the same table that was returned.
                this.pivotGridControl1.Invoke((MethodInvoker)delegate
                {
                    this.BindData(this.dtTb);
                });
            }
            else
            {
                BindData(table);
            }
        }

        /// <summary>
        /// BindData 绑定到网格
        /// </summary>
        /// <param name="dataTable"></param>
        private void BindData(DataTable dataTable)
        {
            // Setting DataSource rebuilds the grid from the new table; the table is also kept in
            // Tag, and clearing state lets the query button start another query.
            pivotGridControl1.DataSource = dataTable;
            //用tag属性保存现有的信息在一次查询中有导出
            this.pivotGridControl1.Tag = dataTable;
            state = false;
            if (_label != null)
            {
                _label.Dispose();
            }
        }


        /// <summary>
        /// Called from FormClosing; the null check makes a second call harmless.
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
        /// Each caption passed to PivotGridField is also its FieldName and must match a column name
        /// in the table DataTb returns for the field to show data. Filter-area fields stay hidden
        /// until the user drags them out; the row area starts with 移出店, 移入店 and 商品代码, and the data
        /// area holds three quantities and two amounts. Every call appends another full set of
        /// fields, so it runs once from Load.
        /// </summary>
        public void BindGridFird()
        {
            #region 字段绑定
            PivotGridField fieldDjbm = new PivotGridField("单据编号", PivotArea.FilterArea);
            PivotGridField fieldRq = new PivotGridField("业务日期", PivotArea.FilterArea);
            PivotGridField fieldFCRQ = new PivotGridField("发出日期", PivotArea.FilterArea);
            PivotGridField fieldYSRQ = new PivotGridField("验收日期", PivotArea.FilterArea);
            PivotGridField fieldsjzz_dm = new PivotGridField("组织代码", PivotArea.FilterArea);
            PivotGridField fieldsjzz_name = new PivotGridField("组织名称", PivotArea.FilterArea);
            fieldsjzz_name.Width = 120;
            PivotGridField fieldycdm = new PivotGridField("移出终端代码", PivotArea.FilterArea);
            PivotGridField fieldycd = new PivotGridField("移出店", PivotArea.RowArea);
            PivotGridField fieldyrdm = new PivotGridField("移入终端代码", PivotArea.FilterArea);
            PivotGridField fieldyrd = new PivotGridField("移入店", PivotArea.RowArea);
            PivotGridField fieldspdm = new PivotGridField("商品代码", PivotArea.RowArea);
            fieldspdm.Width = 120;
            PivotGridField fieldsp_name = new PivotGridField("商品名称", PivotArea.FilterArea);
            PivotGridField fieldYanSDM = new PivotGridField("颜色代码", PivotArea.FilterArea);
            PivotGridField fieldYanS = new PivotGridField("颜色名称", PivotArea.FilterArea);
            PivotGridField fieldChiM_dm = new PivotGridField("尺码代码", PivotArea.FilterArea);
            PivotGridField fieldChiM = new PivotGridField("尺码名称", PivotArea.FilterArea);
            PivotGridField fieldbm = new PivotGridField("助记符", PivotArea.FilterArea);

            PivotGridField fieldckj = new PivotGridField("参考价", PivotArea.FilterArea);
            PivotGridField fieldzk = new PivotGridField("折扣", PivotArea.FilterArea);
            PivotGridField fieldzhidr = new PivotGridField("制单人", PivotArea.FilterArea);

            PivotGridField fieldcysl = new PivotGridField("移出数量", PivotArea.DataArea);
            fieldcysl.CellFormat.FormatType = FormatType.Custom;
            // The "n00" format shows grouped whole numbers, for example 1234 as "1,234"; the
            // amount fields below use "n2", so 1234.5 shows as "1,234.50".
            fieldcysl.CellFormat.FormatString = "n00";
            fieldcysl.ValueFormat.FormatString = "n00";

            PivotGridField fieldrksl = new PivotGridField("入库数量", PivotArea.DataArea);
            fieldrksl.CellFormat.FormatType = FormatType.Custom;
            fieldrksl.CellFormat.FormatString = "n00";
            fieldrksl.ValueFormat.FormatString = "n00";
            PivotGridField fieldchayi = new PivotGridField("差异数量", PivotArea.DataArea);
            fieldchayi.CellFormat.FormatType = FormatType.Custom;
            fieldchayi.CellFormat.FormatString = "n00";
            fieldchayi.ValueFormat.FormatString = "n00";

            PivotGridField fieldbz = new PivotGridField("标准金额", PivotArea.DataArea);
            fieldbz.CellFormat.FormatType = FormatType.Custom;
            fieldbz.CellFormat.FormatString = "n2";
            fieldbz.ValueFormat.FormatString = "n2";
            PivotGridField fieldsj = new PivotGridField("实际金额", PivotArea.DataArea);
            fieldsj.CellFormat.FormatType = FormatType.Custom;
            fieldsj.CellFormat.FormatString = "n2";
            fieldsj.ValueFormat.FormatString = "n2";
            pivotGridControl1.Fields.AddRange(
                                     new PivotGridField[] 
                                    {
                                        fieldDjbm,
                                        fieldRq,
                                        fieldFCRQ,
                                        fieldYSRQ,
                                        fieldsjzz_dm,
                                        fieldsjzz_name,
                                        fieldycdm,
                                        fieldycd,
                                        fieldyrdm,
                                        fieldyrd,
                                        fieldspdm,
                                        fieldsp_name,
                                        fieldYanSDM,
                                        fieldYanS,
                                        fieldChiM_dm,
                                        fieldChiM,
                                        fieldbm,
                                        fieldckj,
                                        fieldzk,
                                        fieldcysl,
                                        fieldrksl,
                                        fieldchayi,
                                        fieldbz,
                                        fieldsj,
                                        fieldzhidr,
                                    });
            #endregion

            #region 附加属性
            // One extra filter-area field is added per row from GetFjsx, captioned by that row's
            // xsmc value, so the table from the query must also carry a column of that name.
            DataTable fjsx = Bus_Rule_UsersRule.GetFjsx();
            foreach (DataRow w in fjsx.Rows)
            {
                PivotGridField fieldfjx = new PivotGridField(w["xsmc"].ToString(), PivotArea.FilterArea);
                pivotGridControl1.Fields.AddRange(
                                        new PivotGridField[] { fieldfjx });


            }
            #endregion

            ///样式
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            // This changes the default look and feel for the whole application, not only this
            // grid; the skin name is read from the ReportThemeSet section, key
            // UserLookAndFeelSkinName, of the ini file.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Convert.ToString(Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));

            //自定义汇总修改汇总值空
            pivotGridControl1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            //自定义单元格空值修改空和Total
            pivotGridControl1.CustomCellDisplayText += new PivotCellDisplayTextEventHandler(pivotGridControl1_CustomCellDisplayText);

            pivotGridControl1.MouseUp += new MouseEventHandler(pivotGridControl1_MouseUp);



        }

        void pivotGridControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }


        private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            // Any occurrence of "Total" inside a cell's text is replaced, for example "Grand
            // Total" becomes "Grand 总计".
            if (e.DisplayText.Contains("Total"))
            {
                e.DisplayText = e.DisplayText.Replace("Total", "总计");
            }

        }

        void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            // Only grand total headers whose text is exactly "Grand Total" are replaced; other
            // header texts stay as they are.
            if (e.ValueType == PivotGridValueType.GrandTotal)
            {

                if (e.DisplayText == "Grand Total") e.DisplayText = "总计";
            }
        }

        /// <summary>
        /// Gives one grid its own flat look, detached from the application-wide default skin set in
        /// BindGridFird.
        /// </summary>
        protected virtual void SetSkin(PivotGridControl pivot)
        {
            pivot.LookAndFeel.UseDefaultLookAndFeel = false;
            pivot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pivot.LookAndFeel.UseWindowsXPTheme = false;//去掉XP的盖子
        }


        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The busy flag stays true until BindData or the null-result path in LogTableCallBack
            // clears it, so a second click during a running query only shows a message.
            if (state == true)
            {
                MessageBox.Show("正在统计数据,请您耐心等待!");
                return;
            }

            state = true;
            _label = DisplaySpinnerHelper.GetSpinner(pivotGridControl1);

            GetDataDelegate gm = new GetDataDelegate(this.DataTb);
            // BeginInvoke runs DataTb on a pool thread and calls LogTableCallBack when it ends; no
            // state object is passed, because the callback gets the delegate from the AsyncResult.
            gm.BeginInvoke(new AsyncCallback(this.LogTableCallBack), null);

            //统计方式'商品代码','移出店'
            GetHJ();
        }


        /// <summary>
        /// 统计方式
        /// </summary>
        public void GetHJ()
        {
            //统计方式
            string hjx = string.Empty;
            // Every field's totals are switched off first. When outgoing terminals are picked and
            // GetCharCount of that selection is zero, 商品代码 moves to the first position of its
            // area; when GetCharCount is above zero, 移出店 moves there instead.
            for (int i = 0; i < pivotGridControl1.Fields.Count; i++)
            {
                hjx = pivotGridControl1.Fields[i].FieldName;
                pivotGridControl1.Fields[hjx].TotalsVisibility = PivotTotalsVisibility.None;
                if (hjx.Equals("商品代码") && sYCKeHu.Length > 0)
                {
                    if (Bus_Rule_UsersRule.GetCharCount(sYCKeHu) == 0)
                    {
                        pivotGridControl1.Fields["商品代码"].AreaIndex = 0;
                    }
                }

                if (hjx.Equals("移出店") && Bus_Rule_UsersRule.GetCharCount(sYCKeHu) > 0)
                {
                    pivotGridControl1.Fields["移出店"].AreaIndex = 0;
                }

            }
        }



        /// <summary>
        /// 释放DataTable和Fields
        /// </summary>
        public void ReleaseGC()
        {
            // The data source and Tag are cleared only if a result was bound; a forced collection
            // and finalizer wait follow in every case.
            if ((pivotGridControl1.DataSource != null))
            {
                pivotGridControl1.DataSource = null;
                this.pivotGridControl1.Tag = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Releases the bound table first, then the spinner label, then interrupts the thread, so
        /// nothing is left holding the last result after the form closes.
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
        private void btnSP_Click(object sender, EventArgs e)
        {
            // The dialog's result is not read, so no condition changes here.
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
            // The modal goods dialog only changes anything when it returns a non-empty ViewCode;
            // cancelling keeps the previous selection. ConditionWord goes verbatim into the "in (
            // )" list built in DataTb, while ViewCode and ViewStr are only shown to the user.
            FrmSYMoreSelect f = new FrmSYMoreSelect();
            f.ShowDialog();
            if ((f.ViewCode != null && f.ViewCode.Length > 0))
            {
                btnShp.Text = f.ViewCode;
                TxtShp.Text = f.ViewStr;
                //存ID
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
            // Exports the grid together with dtTb, the table from the last query; before any query
            // dtTb is null.
            ExcelDataToHelper.ExceltHelperGrid(pivotGridControl1, dtTb, "移店数据分析");
        }

        /// <summary>
        /// Prints the grid as it is currently laid out.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            //打印
            PrintDataToHelper.PrintHelperGrid(pivotGridControl1);
        }


        /// <summary>
        /// 上级组织
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSJZZ_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The organization uses a single-select dialog, unlike the terminal and goods pickers;
            // its ConditionWord becomes the m.org_id in list.
            FrmKHSingleSelect f = new FrmKHSingleSelect();
            f.ShowDialog();
            if ((f.ViewCode != null && f.ViewCode.Length > 0))
            {
                btnSJZZ.Text = f.ViewCode;
                TxtSJZZ.Text = f.ViewStr;
                //存ID
                sSjKeHu = f.ConditionWord;
            }
        }




        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if ((e.FieldName == "spdm"))
            {
            }
        }
        /// <summary>
        /// 移出终端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYCZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Multi-select for outgoing terminals; the picked condition feeds m.zd_id in DataTb
            // and also decides in GetHJ which row field moves first.
            FrmKHMoreSelect f = new FrmKHMoreSelect();
            f.ShowDialog();
            if ((f.ViewCode != null && f.ViewCode.Length > 0))
            {
                btnYCZD.Text = f.ViewCode;
                TxtYCZD.Text = f.ViewStr;
                //存ID
                sYCKeHu = f.ConditionWord;
            }
        }
        /// <summary>
        /// 移入终端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYRZD_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Multi-select for incoming terminals; the picked condition feeds m.yhzd_id in DataTb.
            FrmKHMoreSelect f = new FrmKHMoreSelect();
            f.ShowDialog();
            if ((f.ViewCode != null && f.ViewCode.Length > 0))
            {
                btnYRZD.Text = f.ViewCode;
                TxtYRZD.Text = f.ViewStr;
                //存ID
                sYRKeHu = f.ConditionWord;
            }
        }

        /// <summary>
        /// 业务日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateBegin_EditValueChanged(object sender, EventArgs e)
        {
            // A date is only parsed when the editor's text is not blank. Comparing a null
            // DateTime? gives false, so no warning appears while either end is empty. The warning
            // does not reset the value, and DataTb still uses the dates as entered.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim()))
                dateBegin = Convert.ToDateTime(DateBegin.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim()))
                dateEnd = Convert.ToDateTime(DateEnd.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void DateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // Same check as the begin handler, run when the business end date changes.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(DateBegin.Text.Trim()))
                dateBegin = Convert.ToDateTime(DateBegin.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(DateEnd.Text.Trim()))
                dateEnd = Convert.ToDateTime(DateEnd.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }



        /// <summary>
        /// 日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateBeginFC_EditValueChanged(object sender, EventArgs e)
        {
            // Same range check for the send dates, which filter m.qrrq.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(dateBeginFC.Text.Trim()))
                dateBegin = Convert.ToDateTime(dateBeginFC.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(dateEndFC.Text.Trim()))
                dateEnd = Convert.ToDateTime(dateEndFC.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void dateEndFC_EditValueChanged(object sender, EventArgs e)
        {
            // Same send date check, run when the end date changes.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(dateBeginFC.Text.Trim()))
                dateBegin = Convert.ToDateTime(dateBeginFC.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(dateEndFC.Text.Trim()))
                dateEnd = Convert.ToDateTime(dateEndFC.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateBeginYS_EditValueChanged(object sender, EventArgs e)
        {
            // Same range check for the acceptance dates, which filter m.ysrq.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(dateBeginYS.Text.Trim()))
                dateBegin = Convert.ToDateTime(dateBeginYS.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(dateEndYS.Text.Trim()))
                dateEnd = Convert.ToDateTime(dateEndYS.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

        private void dateEndYS_EditValueChanged(object sender, EventArgs e)
        {
            // Same acceptance date check, run when the end date changes.
            DateTime? dateBegin = null;
            if (!string.IsNullOrEmpty(dateBeginYS.Text.Trim()))
                dateBegin = Convert.ToDateTime(dateBeginYS.EditValue);

            DateTime? dateEnd = null;
            if (!string.IsNullOrEmpty(dateEndYS.Text.Trim()))
                dateEnd = Convert.ToDateTime(dateEndYS.EditValue);

            if (dateBegin > dateEnd)
            {
                MessageBox.Show("结束日期不能小于开始日期!", "提示!");
            }
        }

      

        /// <summary>
        /// 选择合计项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHJX_Click(object sender, EventArgs e)
        {
            // Toggles the totals panel: hidden means the grid fills panel2; shown means the grid
            // is undocked and goes back to its designer position below the panel, with its
            // anchors.
            if (panHZ.Visible)
            {
                panHZ.Visible = false;
                pivotGridControl1.Dock = DockStyle.Fill;
                return;
            }
            panHZ.Visible = true;
            pivotGridControl1.Dock = DockStyle.None;
        }

        private void btnSaveGS_Click(object sender, EventArgs e)
        {

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "XML 文件(*.xml)|*.xml";
            // Path.GetDirectoryName of a path ending in a backslash is that folder itself, so the
            // check and create act on ReportFormat, then on its subfolder.
            string fileNameIndex = System.Windows.Forms.Application.StartupPath + @"\ReportFormat\";   //格式文件根目录
            if (!Directory.Exists(Path.GetDirectoryName(fileNameIndex)))
                Directory.CreateDirectory(fileNameIndex);             //如果这个目录下没有文件夹的建立步骤
            // The format string has no placeholder, so the extra argument changes nothing and the
            // result is the path as written.
            fileNameIndex = string.Format(System.Windows.Forms.Application.StartupPath + @"\ReportFormat\YDSJFXFormat\", "\\");
            if (!Directory.Exists(Path.GetDirectoryName(fileNameIndex)))
                Directory.CreateDirectory(fileNameIndex);             //如果这个目录下没有文件夹的建立步骤
            dialog.InitialDirectory = fileNameIndex;                  //打开的默认文件夹地址
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = dialog.FileName;
                // ForceInitialize makes sure the grid's layout is complete before it is written
                // out, so a save before any query still stores every field.
                pivotGridControl1.ForceInitialize();
                // The whole grid layout, including field areas and order, is written to the chosen
                // file; the layout is not tied to the query conditions.
                pivotGridControl1.SaveLayoutToXml(fileName);
            }
        }

        private void btnXZ_Click(object sender, EventArgs e)
        {
            // Uses the same folder setup as saving, so both dialogs open in the same folder.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML 文件(*.xml)|*.xml";
            string fileNameIndex = System.Windows.Forms.Application.StartupPath + @"\ReportFormat\";   //格式文件根目录
            if (!Directory.Exists(Path.GetDirectoryName(fileNameIndex)))
                Directory.CreateDirectory(fileNameIndex);             //如果这个目录下没有文件夹的建立步骤
            fileNameIndex = string.Format(System.Windows.Forms.Application.StartupPath + @"\ReportFormat\YDSJFXFormat\", "\\");
            if (!Directory.Exists(Path.GetDirectoryName(fileNameIndex)))
                Directory.CreateDirectory(fileNameIndex);             //如果这个目录下没有文件夹的建立步骤
            dialog.InitialDirectory = fileNameIndex;                  //打开的默认文件夹地址
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;

                //判断XML文件格式是否正确
                bool isRightXmlFile = false;
                System.Xml.XmlDocument nXmlDoc = new System.Xml.XmlDocument(); //要读取XML则创建该对象实例
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                nXmlDoc.XmlResolver = null;
                nXmlDoc.Load(fileName);//载入XML文件
                // A layout file is accepted only if its root is an XtraSerializer element with at
                // least one property child; otherwise the method returns without changing the
                // grid.
                System.Xml.XmlNode node = nXmlDoc.SelectSingleNode("XtraSerializer");
                if (node == null)
                {
                    return;
                }

                System.Xml.XmlNodeList xnl = node.ChildNodes;
                foreach (System.Xml.XmlNode xnl0 in xnl)
                {
                    if (xnl0.Name == "property")
                    {
                        isRightXmlFile = true;
                        break;
                    }

                }
                if (isRightXmlFile)
                {
                    // The full layout is restored, which replaces the current field areas and
                    // order, including those set by GetHJ.
                    pivotGridControl1.RestoreLayoutFromXml(fileName, OptionsLayoutBase.FullLayout);
                    pivotGridControl1.ResumeLayout();
                }
            }
        }


    }
}
