/*
 * Drives the program's start-up forms against the shared database: login checks, the report tree
 * in Main, the database settings dialog and the theme dialog. xUnit builds a new instance for each
 * test, so the constructor recreates user 950002 with one role that grants OperateProID.zdywcx,
 * and Dispose deletes those rows again. Running Cleanup first in the constructor also clears rows
 * left by an interrupted run. Two tests change SystemDataSource.xml and the saved theme, and the
 * file test restores its file in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlsaRix.BaseDataSourceRule;
using AlsaRix.Data.DataAccessFactory;
using IPOS_Common;
using iPosReportPivotGrid;
using iPosReportPivotGrid.CommodityTree;
using Xunit;

namespace Tests
{
    /// <summary>The program's start: Login, Main's report tree, the database settings and theme dialogs.
    /// Rows use ids 950002+.</summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// All three deletes key on 950002, so they remove exactly the rows this class inserts;
        /// acl_role_func is keyed by role_id, which reuses the same number.
        /// </summary>
        const string Cleanup = "DELETE FROM admin_user WHERE user_id = 950002; DELETE FROM acl_role_user WHERE user_id = 950002; DELETE FROM acl_role_func WHERE role_id = 950002;";

        public AppTests()
        {
            // The password is stored as MD5('pw'), so signing in with 'pw' must match it. Db.Exec
            // names its values @p0, @p1 and so on, so @p0 here binds OperateProID.zdywcx as the
            // one action the role grants.
            Db.Exec(Cleanup +
                "INSERT INTO admin_user (user_id, user_code, user_name, user_name2, password, user_type, org_id) VALUES (950002, 'T950002', 't950002', 'Tester', MD5('pw'), 1, 1);" +
                "INSERT INTO acl_role_user (user_id, role_id) VALUES (950002, 950002); INSERT INTO acl_role_func (role_id, action_id, priv_type) VALUES (950002, @p0, 1);",
                OperateProID.zdywcx);
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        /// <summary>
        /// The shop code comes first in the parameter list, but the control names decide which text
        /// box gets which value.
        /// </summary>
        static void Fill(Login login, string shop, string user, string password)
        {
            Ui.Get<TextBox>(login, "txtShopDM").Text = shop;
            Ui.Get<TextBox>(login, "txtAccountDM").Text = user;
            Ui.Get<TextBox>(login, "txtPassWord").Text = password;
        }

        [Fact]
        public void LoginChecksFieldsAndPassword()
        {
            // Clears any user left signed in by an earlier test, so the Assert.Null after the
            // failed attempts proves that failure sets no user.
            BaseForm.UserInfo = null;
            using (var login = new Login())
            {
                login.Show();
                Fill(login, "000", "", "pw");
                // For an empty user name, the text returned by Ui.AnswerMessageBox must equal this
                // message exactly, including the trailing newline.
                Assert.Equal("用户名不可为空！\n", Ui.AnswerMessageBox(() => Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty)));
                Fill(login, "000", "t950002", "wrong");
                // For a wrong password only some message is required; the dialog result must then
                // stay None and no user may be set.
                Assert.NotNull(Ui.AnswerMessageBox(() => Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty)));
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(BaseForm.UserInfo);

                Fill(login, "000", "t950002", "pw");
                // With the MD5-matching password no message box is answered; success shows as
                // DialogResult.OK and user_id 950002 in BaseForm.UserInfo.
                Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("950002", BaseForm.UserInfo["user_id"].ToString());
            }
        }

        [Fact]
        public void MainShowsOnlyGrantedReportsAndOpensOneWindowEach()
        {
            Ui.SignIn("t950002", "pw", "000");
            using (var main = new Main())
            {
                main.Show();
                TreeView tree = Ui.Get<TreeView>(main, "trMenu");
                TreeNode root = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "IPOS报表中心");
                // The root's children must be exactly these three report nodes in this order, so
                // any other report node under the root fails the test.
                Assert.Equal(new[] { "终端业绩查询", "终端销售明细数据分析统计", "前台小票数据分析统计" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Tester is the user_name2 value inserted for 950002, not the login name t950002.
                Assert.Equal("Tester", Ui.Get<Label>(main, "lblUserInfo").Text);

                TreeNode node = root.Nodes[1];
                // The same node is double-clicked twice; a single MDI child afterwards shows that
                // the second double-click opened no new window.
                for (int i = 0; i < 2; i++)
                    Ui.Call(main, "trMenu_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                Assert.Single(main.MdiChildren);
                Assert.IsType<TerminalSalesDetailForm>(main.MdiChildren[0]);
                main.DialogResult = DialogResult.OK;
            }
        }

        [Fact]
        public void DatabaseSettingsAreSavedAndUsedByTheNextConnection()
        {
            // The settings file sits beside the test binary; its text is kept first and written
            // back in finally.
            string xml = Path.Combine(Application.StartupPath, "SystemDataSource.xml");
            string saved = File.ReadAllText(xml);
            try
            {
                using (var dialog = new FrmDBParameterSet())
                {
                    dialog.Show();
                    // The password box must show the plain text ipos123, the same value
                    // EncryptedPasswordDecryptsBack round-trips through encryption.
                    Assert.Equal("ipos123", Ui.Get<TextBox>(dialog, "txtPassWord").Text);
                    Ui.Get<TextBox>(dialog, "txtServer").Text = "localhost";
                    Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                }
                // ParameterItem is pipe-joined, starting with server, port, database and user, so
                // only the server part differs after the save.
                string entry = new SystemDataSourceResolver().GetSystemDBFromXmlByName("IPOS_Client")["ParameterItem"];
                Assert.StartsWith("localhost|3306|ipos|ipos|", entry);
                // A new BaseDataSourceRule must connect with the saved settings, and the factory's
                // DataBaseList must already hold the localhost entry.
                using (var rule = new BaseDataSourceRule())
                    Assert.Equal("1", rule.ConnectionObj.ExecuteScalar("select 1").ToString());
                Assert.StartsWith("localhost|", DataAccessFactory.Instance.DataBaseList.Tables[0].Rows[0]["ParameterItem"].ToString());
            }
            finally
            {
                File.WriteAllText(xml, saved);
                // Clears the factory's list after the xml is restored, so the localhost entry is
                // not left in the registry for later tests.
                DataAccessFactory.Instance.ClearDataBaseList();
            }
        }

        [Fact]
        public void ThemeChoiceIsSavedAndReadByReportScreens()
        {
            using (var theme = new FrmReportTheme())
            {
                theme.Show();
                ComboBox skins = Ui.Get<ComboBox>(theme, "cbSkin");
                skins.SelectedItem = "Caramel";
                // The save shows a message box, which is answered so the call returns.
                Ui.AnswerMessageBox(() => Ui.Call(theme, "btnSave_Click", null, EventArgs.Empty));
            }
            Assert.Equal("Caramel", Common_IniHelper.ReadValue("ReportThemeSet", "UserLookAndFeelSkinName"));
            // Resets the global skin, so the assertion below can only pass if creating the report
            // form applies the saved Caramel value.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "";
            Ui.SignIn("t950002", "pw", "000");
            using (new FrmSHOPRLSZReport())
                Assert.Equal("Caramel", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
        }
    }
}
