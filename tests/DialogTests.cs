/*
 * Drives the CommodityTree selection dialogs and one report grid against rows with ids 940000 to
 * 949999, plus attribute set 20. Each dialog is filled through the Search, Pick and Tick helpers
 * and closed with btnOK_Click, and its ConditionWord, ViewCode and ViewStr are then read back. For
 * category exclusions, ConditionWord is fed to a business query to show which rows it keeps. The
 * constructor replaces com_set_spsx row 20, inserts the fixture and signs in as admin; Dispose
 * runs Cleanup, which removes row 20 only while it still carries the test's name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using IPOS_Business;
using iPosReportPivotGrid;
using iPosReportPivotGrid.CommodityTree;
using Xunit;

namespace Tests
{
    /// <summary>The selection dialogs (CommodityTree) on rows they insert (ids 940000+): keyword search,
    /// picks and categories handed back as ViewCode/ViewStr/ConditionWord; and the grid column menu.</summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Mostly id ranges, with single rows for the user and its ACL entries. Row 20 of
        /// com_set_spsx is deleted only when it carries the test's name.
        /// </summary>
        const string Cleanup =
            "DELETE FROM com_base_kehu WHERE Id BETWEEN 940000 AND 949999; DELETE FROM com_base_quyu WHERE Id BETWEEN 940000 AND 949999;" +
            "DELETE FROM admin_user WHERE user_id = 940001; DELETE FROM org_acl_action WHERE Id = 940001; DELETE FROM zd_acl_action WHERE Id = 940001;" +
            "DELETE FROM com_base_shangpin WHERE Id BETWEEN 940000 AND 949999; DELETE FROM com_base_fjsx20 WHERE Id BETWEEN 940000 AND 949999;" +
            "DELETE FROM com_set_spsx WHERE Id = 20 AND xsmc = 'D94属性'; DELETE FROM ipos_vip WHERE Id BETWEEN 940000 AND 949999;" +
            "DELETE FROM ipos_viplb WHERE Id BETWEEN 940000 AND 949999; DELETE FROM ipos_dianyuan WHERE Id BETWEEN 940000 AND 949999;" +
            "DELETE FROM ipos_syt WHERE Id BETWEEN 940000 AND 949999; DELETE FROM ipos_qtlsd WHERE Id BETWEEN 940000 AND 949999;" +
            "DELETE FROM ipos_customer WHERE Id BETWEEN 940000 AND 949999;";

        public DialogTests()
        {
            // The extra unconditional delete of com_set_spsx row 20 lets the insert below take
            // that id even if another row already had it.
            Db.Exec(Cleanup + "DELETE FROM com_set_spsx WHERE Id = 20;" +
                // organisations 940010/940011; terminals 940021-940024 in areas 940001-940003
                "INSERT INTO com_base_kehu (Id, pid, sjkh_id, khdm, khmc, xzdm, qy_id, ty) VALUES (940010, 1, 1, 'D94O1', '组织甲', 2, NULL, 0), (940011, 1, 1, 'D94O2', '组织乙', 2, NULL, 0)," +
                " (940021, 940010, 940010, 'D94T1', '店一', 4, 940001, 0), (940022, 940011, 940011, 'D94T2', '店二', 4, 940002, 0)," +
                " (940023, 940011, 940011, 'D94T3', '店三', 4, 940003, 0), (940024, 940010, 940010, 'D94T4', '店四', 4, 940003, 0);" +
                "INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (940001, 'D94Q1', '东区'), (940002, 'D94Q2', '西区'), (940003, 'D94Q3', '南区');" +
                // u940001 manages organisation 940010 and terminal 940022
                "INSERT INTO admin_user (user_id, user_code, user_name, password, user_type, org_id, glfw) VALUES (940001, 'u940001', 'u940001', MD5('pw'), 1, 1, 1);" +
                "INSERT INTO org_acl_action (Id, pid, org_id, zdfw) VALUES (940001, 940001, 940010, 0); INSERT INTO zd_acl_action (Id, pid, zd_id) VALUES (940001, 940001, 940022);" +
                "INSERT INTO com_set_spsx (Id, xsmc, qy) VALUES (20, 'D94属性', 1); INSERT INTO com_base_fjsx20 (Id, sxmc) VALUES (940001, 'A94'), (940002, 'B94'), (940003, 'C94');" +
                "INSERT INTO com_base_shangpin (Id, spdm, spmc, ty, sx20_id) VALUES (940001, 'D94P1', '衬衫', 0, 940001), (940002, 'D94P2', '裤子', 0, 940002), (940003, 'D94P3', '帽子', 0, 940003);" +
                "INSERT INTO ipos_viplb (Id, lbdm, lbmc) VALUES (940001, 'D94L1', '金卡'), (940002, 'D94L2', '银卡'), (940003, 'D94L3', '铜卡');" +
                "INSERT INTO ipos_vip (Id, vpdm, vpmc, lb_id) VALUES (940001, 'D94V1', '张三', 940001), (940002, 'D94V2', '李四', 940002), (940003, 'D94V3', '王五', 940003);" +
                "INSERT INTO ipos_dianyuan (Id, dydm, dymc, xb, dylx, zd_id, ty) VALUES (940001, 'D94Y1', '店员一', 0, 1, 940021, 0), (940002, 'D94Y2', '店员二', 1, 2, 940021, 0);" +
                "INSERT INTO ipos_syt (Id, sytdm, sytmc, zd_id) VALUES (940001, 'D94S1', '一号台', 940021), (940002, 'D94S2', '二号台', 940021);" +
                "INSERT INTO ipos_qtlsd (Id, djbh, zd_id, tjr) VALUES (940001, 'D94D1', 940021, 'D94V1'), (940002, 'D94D2', 940021, 'D94V2');" +
                "INSERT INTO ipos_customer (Id, gkdm, gkmc) VALUES (940001, 'D94G1', '顾客一'), (940002, 'D94G2', '顾客二');");
            // Every test starts signed in as admin; the terminal test signs in again as u940001 to
            // narrow the range.
            Ui.SignIn("admin", "admin", "000");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        /// <summary>
        /// DoEvents after Show processes queued window messages before the test touches the form's
        /// controls.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Types the keyword and presses the search button; returns the ids listed.</summary>
        static string[] Search(Form form, string keyword, string idColumn)
        {
            Ui.Get<TextBox>(form, "txtKeyWord").Text = keyword;
            Ui.Call(form, "btnSearch_Click", null, EventArgs.Empty);
            // Reads the id column of every grid row as text, so callers compare string ids.
            return Ui.Get<DataGridView>(form, "dvCommodity").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[idColumn].Value.ToString()).ToArray();
        }

        /// <summary>Double-clicks the listed row with the id, as a user picks it.</summary>
        static void Pick(Form form, string idColumn, string id)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dvCommodity");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[idColumn].Value.ToString() == id);
            // The event args carry column index 1 and the index of the row found by id.
            Ui.Call(form, "dvCommodity_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row.Index));
        }

        /// <summary>Opens the attribute node (its BeforeExpand loads the values) and ticks the named values.</summary>
        static void Tick(Form form, string attribute, params string[] values)
        {
            TreeView tree = Ui.Get<TreeView>(form, "trComm");
            // The TreeNodeCollection string indexer looks a node up by key, so attribute is a node
            // name such as "20", "-777" or "101", not its display text.
            TreeNode node = tree.Nodes[attribute];
            // Must run before the loop, because the value nodes to tick are looked up among
            // node.Nodes.
            Ui.Call(form, "trComm_BeforeExpand", tree, new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
            foreach (string v in values)
                Ui.Call(form, "trComm_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node.Nodes.Cast<TreeNode>().First(n => n.Text == v), MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>Category mode with "exclude" ticked, then OK.</summary>
        static void OkExcluding(Form form)
        {
            Ui.Get<RadioButton>(form, "rbFL").Checked = true;
            Ui.Get<CheckBox>(form, "cbFX").Checked = true;
            Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
        }

        static void AssertHandedBack(Form form, string condition, string code, string text)
        {
            Assert.Equal(condition, Ui.Get<string>(form, "ConditionWord"));
            Assert.Equal(code, Ui.Get<string>(form, "ViewCode"));
            Assert.Equal(text, Ui.Get<string>(form, "ViewStr"));
        }

        [Fact]
        public void ProductsPickedOrExcludedByCategory()
        {
            using (var form = Open<FrmSYMoreSelect>())
            {
                // The order of the search results is not asserted, so the ids are sorted before
                // comparing.
                Assert.Equal(new[] { "940001", "940002", "940003" }, Search(form, "D94P", "spid").OrderBy(s => s));
                Pick(form, "spid", "940003");
                Pick(form, "spid", "940001");
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                // Picks come back in the order they were made, 940003 then 940001. ConditionWord
                // joins the ids with commas, while ViewCode and ViewStr list codes and names in
                // brackets.
                AssertHandedBack(form, "940003,940001", "[D94P3,D94P1]", "[帽子,衬衫]");
            }
            using (var form = Open<FrmSYMoreSelect>())
            {
                // A94 and B94 are the set 20 values carried by products 940001 and 940002.
                Tick(form, "20", "A94", "B94");
                OkExcluding(form);
                Assert.Equal("[分类]", form.ViewCode);
                Assert.Equal("除D94属性[A94,B94]", form.ViewStr);
                // ConditionWord is placed in an id IN clause of the product query; with A94 and
                // B94 excluded, only 940003, which carries C94, remains among the D94P products.
                DataTable rows = Bus_Rule_UsersRule.GetShangPinListByFilter(" and com_base_shangpin.id in (" + form.ConditionWord + ")", "D94P", false, "1");
                Assert.Equal(new object[] { 940003 }, rows.Rows.Cast<DataRow>().Select(r => r["spid"]));
            }
        }

        [Fact]
        public void TerminalsWithinManagementRangePickedOrExcludedByArea()
        {
            // Terminal 940023 belongs to organisation 940011, outside u940001's range, so it must
            // not be listed.
            Ui.SignIn("u940001", "pw", "000");
            using (var form = Open<FrmKHMoreSelect>())
            {
                // the range: terminals of organisation 940010 and terminal 940022
                Assert.Equal(new[] { "940021", "940022", "940024" }, Search(form, "D94T", "khid").OrderBy(s => s));
                Pick(form, "khid", "940022");
                form.btnOK_Click(null, EventArgs.Empty);
                AssertHandedBack(form, "940022", "[D94T2]", "[店二]");
            }
            using (var form = Open<FrmKHMoreSelect>())
            {
                // Of the terminals in range, 940021 is in area 940001 and 940022 in 940002, so
                // excluding those two areas leaves 940024. Terminal 940023 is also in area 940003
                // but is outside the range, and the query must not return it.
                Tick(form, "-777", "东区", "西区");
                OkExcluding(form);
                Assert.Equal("除区域[东区,西区]", form.ViewStr);
                DataTable rows = Bus_Rule_UsersRule.GetKeKuListByFilter(false, "", " and com_base_kehu.Id in (" + form.ConditionWord + ")", "D94T", false, "", "admin", "1");
                Assert.Equal(new object[] { 940024 }, rows.Rows.Cast<DataRow>().Select(r => r["khid"]));
            }
        }

        [Fact]
        public void VipCardsSearchedByClassAndExcludedByCategory()
        {
            using (var form = Open<FrmVIPMoreSelect>())
            {
                // Ticking card class 940001 before the search narrows D94V to member 940001, the
                // only member with that lb_id.
                Tick(form, "101", "金卡");
                Assert.Equal(new[] { "940001" }, Search(form, "D94V", "vpid"));
                Pick(form, "vpid", "940001");
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                // For VIP picks ViewStr repeats the code D94V1 rather than the member's name.
                AssertHandedBack(form, "940001", "[D94V1]", "[D94V1]");
            }
            using (var form = Open<FrmVIPMoreSelect>())
            {
                // Excluding classes 940001 and 940002 leaves member 940003, the only D94V row the
                // VIP query may return.
                Tick(form, "101", "金卡", "银卡");
                OkExcluding(form);
                Assert.Equal("除VIP卡类别[金卡,银卡]", form.ViewStr);
                DataTable rows = Bus_Rule_UsersRule.GetVIPListByFilter(" and vp.Id in (" + form.ConditionWord + ")", "D94V", false, "1");
                Assert.Equal(new object[] { 940003 }, rows.Rows.Cast<DataRow>().Select(r => r["vpid"]));
            }
        }

        /// <summary>
        /// Each row gives the dialog type, a keyword equal to one inserted row's full code, the id
        /// column, the expected id and the name that ViewStr must show. Because the keyword is the
        /// whole code, ViewCode repeats it.
        /// </summary>
        [Theory]
        [InlineData(typeof(FrmKHSingleSelect), "D94O2", "khid", "940011", "组织乙")]
        [InlineData(typeof(FrmDYSingleSelect), "D94Y2", "dyid", "940002", "店员二")]
        [InlineData(typeof(FrmQuYuSingleSelect), "D94Q2", "qyid", "940002", "西区")]
        [InlineData(typeof(FrmSYTSelect), "D94S2", "sytid", "940002", "二号台")]
        [InlineData(typeof(FrmTJRSelect), "D94V2", "vpid", "940002", "李四")]
        [InlineData(typeof(FrmVIPLBSelect), "D94L2", "lbid", "940002", "银卡")]
        [InlineData(typeof(FrmGKSelect), "D94G2", "gkid", "940002", "顾客二")]
        public void ListDialogSearchesAndHandsBackThePick(Type dialog, string keyword, string idColumn, string id, string name)
        {
            // Created through the parameterless constructor and shown without Open's DoEvents.
            using (var form = (Form)Activator.CreateInstance(dialog))
            {
                form.Show();
                Assert.Equal(new[] { id }, Search(form, keyword, idColumn));
                Pick(form, idColumn, id);
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                AssertHandedBack(form, id, "[" + keyword + "]", "[" + name + "]");
            }
        }

        [Fact]
        public void NothingPickedHandsBackAll()
        {
            using (var form = Open<FrmGKSelect>())
            {
                // OK with nothing picked hands back an empty ConditionWord and the ALL markers in
                // ViewCode and ViewStr.
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                AssertHandedBack(form, "", "[ALL]", "[ 全部 ]");
            }
        }

        [Fact]
        public void GridHeaderMenuSortsTheRows()
        {
            using (var form = Open<FrmKCZTJReport>())
            {
                XtraTabControl tabs = Ui.Get<XtraTabControl>(form, "Tb1");
                // Switches to the second tab before binding, so gridTb2 is on the visible page.
                tabs.SelectedTabPage = tabs.TabPages[1];
                GridControl grid = Ui.Get<GridControl>(form, "gridTb2");
                // A three-row table with sl values 5, 9 and 2 replaces the report data, so the
                // sort result is known in advance.
                DataTable table = new DataTable();
                table.Columns.Add("spdm");
                table.Columns.Add("sl", typeof(int));
                table.Rows.Add("P1", 5); table.Rows.Add("P2", 9); table.Rows.Add("P3", 2);
                grid.DataSource = table;
                Application.DoEvents();
                // a right click on the 数量 header opens the menu; 降序排列 sorts by it
                GridView view = (GridView)grid.MainView;
                // The GridControl holds a DataGridView named grid; the sl column is found by
                // DataPropertyName, and row index -1 gives that column's header rectangle.
                DataGridView rows = Ui.Get<DataGridView>(grid, "grid");
                int sl = rows.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "sl").Index;
                Rectangle header = rows.GetCellDisplayRectangle(sl, -1, false);
                // A right mouse-up 5 pixels inside the sl header is sent to the GridView_MouseUp
                // handler of the object in view.Tag, which also holds the menu read next.
                Ui.Call(view.Tag, "GridView_MouseUp", view, new MouseEventArgs(MouseButtons.Right, 1, header.X + 5, header.Y + 5, 0));
                ContextMenuStrip menu = Ui.Get<PopupMenu>(Ui.Get<object>(view.Tag, "menu"), "popupMenu").Menu;
                // The menu must hold exactly these four items in this order.
                Assert.Equal(new[] { "升序排列", "降序排列", "单列过滤", "复杂过滤" }, menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));
                menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "降序排列").PerformClick();
                // After the click the sl cells read 9, 5, 2, the descending order of the 5, 9, 2
                // that were bound.
                Assert.Equal(new object[] { 9, 5, 2 }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[sl].Value));
            }
        }
    }
}
