/*
 * Calls IPOS_Business static methods directly against the database and checks their results on
 * rows with ids from 900000. The fixture builds organisation 900001 with shop 900002 under it,
 * users of types 1, 2 and 3, ACL rows, one role grant, and pairs of VIP classes, members,
 * receipts, tills and customers in which only the 900001 row contains KWA. Each test gets a fresh
 * instance, so the constructor runs Cleanup before inserting and Dispose runs it again afterwards.
 * The last test invokes every eligible static query by reflection, with arguments from Arg, and
 * collects each failure instead of stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using IPOS_Business;
using Xunit;

namespace Tests
{
    /// <summary>IPOS_Business against MariaDB (db/schema.sql): sign-in, report rights, management range,
    /// keyword search of the selection lists, and every query on the schema. Rows use ids 900000+.</summary>
    public class BusinessTests : IDisposable
    {
        /// <summary>
        /// Most tables are cleared by id range, but the attribute set rows that
        /// EveryQueryRunsOnTheSchema adds use small ids, so they are found by their T9 name prefix
        /// instead.
        /// </summary>
        const string Cleanup =
            "DELETE FROM com_base_kehu WHERE Id >= 900000; DELETE FROM admin_user WHERE user_id >= 900000;" +
            "DELETE FROM org_acl_action WHERE Id >= 900000; DELETE FROM zd_acl_action WHERE Id >= 900000;" +
            "DELETE FROM acl_role_user WHERE user_id >= 900000; DELETE FROM acl_role_func WHERE role_id >= 900000;" +
            "DELETE FROM ipos_viplb WHERE Id >= 900000; DELETE FROM ipos_vip WHERE Id >= 900000; DELETE FROM ipos_qtlsd WHERE Id >= 900000;" +
            "DELETE FROM ipos_syt WHERE Id >= 900000; DELETE FROM ipos_customer WHERE Id >= 900000;" +
            "DELETE FROM com_set_spsx WHERE xsmc LIKE 'T9%'; DELETE FROM com_set_khsx WHERE xsmc LIKE 'T9%'; DELETE FROM ipos_vpsx WHERE xsmc LIKE 'T9%';";

        public BusinessTests()
        {
            // Shop 900002 has pid and sjkh_id 900001, so it sits under the test organisation. The
            // ACL rows with pid 900001 and 900002 are what ManagementRangeFromAclRows reads its
            // clauses from.
            Db.Exec(Cleanup +
                "INSERT INTO com_base_kehu (Id, pid, sjkh_id, khdm, khmc, xzdm, ty) VALUES (900001, 1, 1, 'T900001', 'Test org', 1, 0), (900002, 900001, 900001, 'T900002', 'Test shop', 4, 0);" +
                "INSERT INTO admin_user (user_id, user_code, user_name, password, user_type, org_id) VALUES" +
                " (900001, 'T900001', 't900001', MD5('pw1'), 1, 900001), (900002, 'T900002', 't900002', MD5('pw2'), 2, 900001), (900003, 'T900003', 't900003', MD5('pw3'), 3, 900001);" +
                "INSERT INTO org_acl_action (Id, pid, org_id, zdfw) VALUES (900001, 900001, 900001, 0), (900002, 900002, 900001, 1);" +
                "INSERT INTO zd_acl_action (Id, pid, zd_id) VALUES (900001, 900001, 900002), (900002, 900002, 900002);" +
                "INSERT INTO acl_role_user (user_id, role_id) VALUES (900001, 900001); INSERT INTO acl_role_func (role_id, action_id, priv_type) VALUES (900001, 900001, 1);" +
                "INSERT INTO ipos_viplb (Id, lbdm, lbmc) VALUES (900001, 'T9LB1', 'KWA card'), (900002, 'T9LB2', 'other card');" +
                "INSERT INTO ipos_vip (Id, vpdm, vpmc) VALUES (900001, 'T9VP1', 'KWA member'), (900002, 'T9VP2', 'other member');" +
                "INSERT INTO ipos_qtlsd (Id, djbh, tjr) VALUES (900001, 'T9D1', 'T9VP1'), (900002, 'T9D2', 'T9VP2');" +
                "INSERT INTO ipos_syt (Id, sytdm, sytmc, zd_id) VALUES (900001, 'T9SY1', 'KWA till', 900002), (900002, 'T9SY2', 'other till', 900002);" +
                "INSERT INTO ipos_customer (Id, gkdm, gkmc) VALUES (900001, 'T9GK1', 'KWA buyer'), (900002, 'T9GK2', 'other buyer');");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        [Theory]
        [InlineData("t900001", "pw1")]
        [InlineData("t900003", "pw3")]
        public void SignInWithRightPasswordGivesUserAndShop(string user, string password)
        {
            // error is passed by ref and must stay empty on success; user types 1 and 3 are
            // accepted here, while type 2 is refused in the next test.
            string error = "";
            // The fourth argument is the shop code; T900001 is the organisation's khdm and comes
            // back as org_dm.
            DataRow row = Bus_Rule_UsersRule.UesrLoginCheck(ref error, user, password, "T900001");
            Assert.Equal("", error);
            Assert.Equal(user, row["user_name"]);
            Assert.Equal("T900001", row["org_dm"]);
        }

        /// <summary>
        /// The three rows cover a wrong password, user type 2, and shop code T900002, which is not
        /// the users' org 900001. All three give the same null result and message.
        /// </summary>
        [Theory]
        [InlineData("t900001", "wrong", "T900001")]
        [InlineData("t900002", "pw2", "T900001")]
        [InlineData("t900001", "pw1", "T900002")]
        public void SignInRefusesWrongPasswordUserTypeOrShop(string user, string password, string shop)
        {
            string error = "";
            Assert.Null(Bus_Rule_UsersRule.UesrLoginCheck(ref error, user, password, shop));
            Assert.Equal("用户名密码验证失败！", error);
        }

        [Fact]
        public void SignInWithoutShopCodeIsRefused()
        {
            string error = "";
            Assert.Null(Bus_Rule_UsersRule.UesrLoginCheck(ref error, "t900001", "pw1", ""));
            // An empty shop code gets its own message, distinct from the credential failure.
            Assert.Equal("店铺代码不可为空！", error);
        }

        /// <summary>
        /// User 900001 holds role 900001, which grants only action 900001, so that pair passes and
        /// action 900002 fails. User 900002 has no role rows. User id 1 is expected to pass for
        /// action 900002 without any rows inserted here.
        /// </summary>
        [Theory]
        [InlineData(900002, "1", true)]
        [InlineData(900001, "900001", true)]
        [InlineData(900002, "900001", false)]
        [InlineData(900001, "900002", false)]
        public void ReportRoleFollowsGrants(int action, string userId, bool expected)
        {
            Assert.Equal(expected, Bus_Rule_UsersRule.ReportRole(action, userId));
        }

        [Fact]
        public void ManagementRangeFromAclRows()
        {
            // The expected strings keep their leading spaces and the doubled space before in, so
            // the SQL fragments are compared character for character. T900003 has no ACL rows,
            // which gives empty fragments with GetGLJTMX true.
            Assert.Equal(" com_base_kehu.sjkh_id in (900001)", Bus_Rule_UsersRule.GetGLFWMI("T900001"));
            Assert.False(Bus_Rule_UsersRule.GetGLJTMX("T900001"));
            Assert.Equal(" or com_base_kehu.Id  in (900002)", Bus_Rule_UsersRule.GetGLFWMX("T900001"));
            Assert.True(Bus_Rule_UsersRule.GetGLJTMX("T900002"));
            Assert.Equal("  com_base_kehu.Id  in (900002)", Bus_Rule_UsersRule.GetGLFWMX("T900002"));
            Assert.Equal("", Bus_Rule_UsersRule.GetGLFWMI("T900003"));
            Assert.Equal("", Bus_Rule_UsersRule.GetGLFWMX("T900003"));
            Assert.True(Bus_Rule_UsersRule.GetGLJTMX("T900003"));
        }

        [Theory]
        [InlineData("GetVIPLBListByFilter")]
        [InlineData("GetTJRListByFilter")]
        [InlineData("GetSYTListByFilter")]
        [InlineData("GetGKListByFilter")]
        public void KeywordNarrowsSelectionList(string method)
        {
            // Invokes the public static method by name; the keyword is the fourth of seven
            // arguments, and the others are fixed to true, two empty strings, "1", T900001 and
            // "1".
            Func<string, DataTable> list = keyword => (DataTable)typeof(Bus_Rule_UsersRule).GetMethod(method)
                .Invoke(null, new object[] { true, "", "", keyword, "1", "T900001", "1" });
            // Without a keyword at least the two inserted rows must list; with KWA only the 900001
            // row may remain, and its first column must hold that id.
            Assert.True(list("").Rows.Count >= 2);
            DataTable found = list("KWA");
            Assert.Single(found.Rows);
            Assert.Equal(900001, Convert.ToInt32(found.Rows[0][0]));
        }

        [Fact]
        public void EveryQueryRunsOnTheSchema()
        {
            // Attribute settings make the report queries join every com_base_fjsx*/com_base_khsx* table.
            for (int i = 1; i <= 20; i++) Db.Exec("INSERT IGNORE INTO com_set_spsx (Id, xsmc, qy, xtmr) VALUES (@p0, @p1, 1, 1)", i, "T9sp" + i);
            // Ids 101 to 107 get no xtmr value, unlike 1 to 20. INSERT IGNORE leaves any existing
            // row with the same id as it is.
            for (int i = 101; i <= 107; i++) Db.Exec("INSERT IGNORE INTO com_set_spsx (Id, xsmc, qy) VALUES (@p0, @p1, 1)", i, "T9sp" + i);
            for (int i = 1; i <= 10; i++) Db.Exec("INSERT IGNORE INTO com_set_khsx (Id, xsmc, qy) VALUES (@p0, @p1, 1)", i, "T9kh" + i);
            for (int i = 1; i <= 15; i++) Db.Exec("INSERT IGNORE INTO ipos_vpsx (Id, xsmc, qy) VALUES (@p0, @p1, 1)", i, "T9vp" + i);

            // Each entry pairs a label with a deferred call, so every query runs in the loop below
            // and one failure does not hide the rest.
            var calls = new List<KeyValuePair<string, Func<object>>>();
            foreach (MethodInfo m in typeof(Bus_Rule_UsersRule).GetMethods().Concat(typeof(Bus_Rule_ReportQuerySource).GetMethods()))
            {
                ParameterInfo[] ps = m.GetParameters();
                // Skips instance methods and any method with an sx_id or IntPtr parameter; the
                // attribute lookups that take a set id are added by hand below, once for each id.
                if (!m.IsStatic || ps.Any(p => p.Name == "sx_id" || p.ParameterType == typeof(IntPtr)))
                    continue;
                // ps is declared inside the loop body, so each closure keeps its own parameter
                // list and builds fresh arguments from Arg when it runs.
                calls.Add(new KeyValuePair<string, Func<object>>(m.Name, () => m.Invoke(null, ps.Select(Arg).ToArray())));
            }
            // The four negative ids and 1 to 10 each run with the range flag false and true,
            // giving 14 × 2 = 28 calls; 1 to 10 match the com_set_khsx rows seeded above.
            foreach (string sx in new[] { "-666", "-777", "-888", "-999" }.Concat(Enumerable.Range(1, 10).Select(i => i.ToString())))
                foreach (bool glfw in new[] { false, true })
                    calls.Add(new KeyValuePair<string, Func<object>>("GetHeKuSxListByZDandSetId " + sx, () => Bus_Rule_UsersRule.GetHeKuSxListByZDandSetId(sx, "", "1", "T900001", glfw, "900001")));
            // Product set ids 1 to 20 and 101 to 107 match the com_set_spsx rows seeded above: 27
            // ids, each with ppgl false and true, giving 54 calls.
            foreach (string sx in Enumerable.Range(1, 20).Concat(Enumerable.Range(101, 7)).Select(i => i.ToString()))
                foreach (bool ppgl in new[] { false, true })
                    calls.Add(new KeyValuePair<string, Func<object>>("GetShangPinFjsxListByZDandSetId " + sx, () => Bus_Rule_UsersRule.GetShangPinFjsxListByZDandSetId(sx, "900001", ppgl)));
            foreach (string sx in new[] { "100", "101" })
                calls.Add(new KeyValuePair<string, Func<object>>("GetVIPFjsxListByZDandSetId " + sx, () => Bus_Rule_UsersRule.GetVIPFjsxListByZDandSetId(sx, "900001", true)));
            // Calls with hand-picked arguments, such as the KWA keyword and both values of the
            // first bool, reach cases the Arg defaults would not.
            foreach (bool dx in new[] { false, true })
            {
                calls.Add(new KeyValuePair<string, Func<object>>("GetKeKuListByFilter range", () => Bus_Rule_UsersRule.GetKeKuListByFilter(dx, "", "", "KWA", true, "1", "T900001", "900001")));
                calls.Add(new KeyValuePair<string, Func<object>>("GetShangPinListByFilter ppgl", () => Bus_Rule_UsersRule.GetShangPinListByFilter("", "KWA", dx, "900001")));
            }
            // Arg supplies false for every bool, so this adds GetZDYJDataSource with its sixth
            // argument true.
            calls.Add(new KeyValuePair<string, Func<object>>("GetZDYJDataSource day", () => Bus_Rule_ReportQuerySource.GetZDYJDataSource("", "", "", "", "", true, "")));

            var failures = new List<string>();
            foreach (var call in calls)
            {
                try { call.Value(); }
                catch (Exception e)
                {
                    while (e.InnerException != null) e = e.InnerException;
                    failures.Add(call.Key + ": " + e.Message);
                }
            }
            // Fails once, with every collected message joined by newlines, so all failing queries
            // show in one run.
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        /// <summary>An ordinary argument for a business method's parameter, by type and name.</summary>
        static object Arg(ParameterInfo p)
        {
            // A ref or out parameter reports a by-ref type, and its element type decides the
            // value.
            Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
            // Every int gets 1 and every bool false, whatever the parameter's name.
            if (t == typeof(int)) return 1;
            if (t == typeof(bool)) return false;
            // Known names get values that match the fixture: t900001 and pw1 sign in, T900001 is
            // the organisation code, 900001 the user id, and KWA the keyword. sQrrq and sTable get
            // a column expression and a table name, the listed id names get "1", and any other
            // parameter gets an empty string.
            switch (p.Name)
            {
                case "username": return "t900001";
                case "password": return "pw1";
                case "sdname": return "T900001";
                case "user_code": return "T900001";
                case "UserId": return "900001";
                case "mcStr": return "KWA";
                case "sQrrq": return "m.qrrq";
                case "sTable": return "ipos_xsj_01";
                case "orgid": case "zd_id": case "sId": case "sZdid": case "sDgyid": case "sDyid": return "1";
                default: return "";
            }
        }
    }
}
