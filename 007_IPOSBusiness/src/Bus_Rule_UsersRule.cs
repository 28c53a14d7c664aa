/*
 * Static helpers run MySQL queries for login checks, lookup lists for product, member and customer
 * attribute pickers, filtered grids of customers, products, members, clerks and other master data,
 * price-table lookups and management-scope filters. Methods that reach the database open a
 * BaseDataSourceRule in a using block, so it is disposed when the call ends, and return a
 * DataTable, a DataRow or a scalar. Attribute ids come from the *BySet lists and pass through
 * GetFjsxClass, GetVipFjsxClass or GetKhSxClass. These turn an id into a table, its id and name
 * columns, a foreign-key column and an optional filter, and the list methods splice those names
 * into SQL. Scope-limited customer queries combine GetGLFWMI, GetGLFWMX and GetGLJTMX, and each of
 * these reads the user's org_acl_action rows. Free search text is bound as LIKE parameters, while
 * ids placed inside quoted literals pass through SqlText.
 */
using System;
using System.Collections.Generic;
using AlsaRix.BaseDataSourceRule;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Runtime.InteropServices;
using IPOS_Common;

namespace IPOS_Business
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class Bus_Rule_UsersRule
    {
        /// <summary>
        /// 用户登录验证
        /// </summary>
        /// <param name="tmpError"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="sdname"></param>
        /// <returns></returns>
        public static DataRow UesrLoginCheck(ref string tmpError, string username, string password, string sdname)
        {
            // Checks user name, password and store code in that order. The first empty one sets
            // tmpError and returns null before any database call, so tmpError is meaningful only
            // when the result is null. The query links the user to its organisation through
            // org_id, accepts only user_type 1 or 3, and matches the organisation by khdm. It
            // keeps one row and adds org_id, org_mc and org_dm beside the user's own columns.
            string strCmd =
                " SELECT t_u.*, t_org.Id AS org_id,t_org.khmc as org_mc,t_org.khdm as org_dm" +
                " FROM admin_user t_u, com_base_kehu t_org" +
                " WHERE t_u.org_id=t_org.Id AND (t_u.user_type=1 or t_u.user_type=3) and t_u.user_name = @user_name and " +
                " t_u.password =@password and t_org.khdm = @khdm LIMIT 1 ";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            DataTable dt = new DataTable();
            MySqlParameter parameter;
            if (!string.IsNullOrEmpty(username))
            {
                parameter = new MySqlParameter("@user_name", username);
                parameters.Add(parameter);
            }
            else
            {
                tmpError = "用户名不可为空！";
                return null;
            }
            if (!string.IsNullOrEmpty(password))
            {
                // The password goes to the query as ComputerParameter.UserMd5's result forced to
                // lower case, so the password column must hold that same lowercase form to match.
                string _mpwd = ComputerParameter.UserMd5(password).ToLowerInvariant();
                parameter = new MySqlParameter("@password", _mpwd);
                parameters.Add(parameter);
            }
            else
            {
                tmpError = "密码不可为空！";
                return null;
            }
            if (!string.IsNullOrEmpty(sdname))
            {
                parameter = new MySqlParameter("@khdm", sdname);
                parameters.Add(parameter);
            }
            else
            {
                tmpError = "店铺代码不可为空！";
                return null;
            }
            // The data object is disposed as soon as the table is read; the checks below work only
            // on dt.
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                dt = dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
            }
            // A null table and an empty table both mean no match. The message does not say whether
            // the user name, the password or the store code was wrong.
            if (dt == null || dt.Rows.Count == 0)
            {
                tmpError = "用户名密码验证失败！";
                return null;
            }
            // LIMIT 1 in the query means at most one row comes back, so the first row is the
            // match.
            return dt.Rows[0];
        }
        /// <summary>
        /// 获取商品附加属性列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetShangPinFjsxListBySet()
        {
            // Returns the enabled (qy=1) product attribute settings whose ids fall in the two
            // ranges GetFjsxClass understands: 101–107 for the fixed attribute tables and 1–20 for
            // the numbered com_base_fjsx tables. GetShangPinListByFilter adds one column and one
            // join for each row returned here.
            string strCmd = "SELECT Id,xsmc FROM com_set_spsx where (Id between 101 and 107) and qy=1 union all SELECT Id,xsmc FROM com_set_spsx where (Id between 1 and 20) and qy=1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 获取会员附加属性列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetVIPFjsxListBySet()
        {
            // Builds the two member attribute rows from constants rather than from a table. Ids
            // 100 and 101 are exactly the cases GetVipFjsxClass maps, so no settings row is needed
            // to offer them.
            string strCmd = "SELECT 100 as Id ,'会员系列' as xsmc" + "      union all " + "SELECT 101 as Id,'VIP卡类别' as xsmc ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 获取客户附加属性列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKeHuFjsxListBySet()
        {
            // Places four fixed customer attributes with the negative ids -666 to -999 before the
            // enabled rows of com_set_khsx. The negative ids are the special cases of
            // GetKhSxClass. GetKeKuListByFilter turns each row into a column of the customer grid.
            string strCmd = "select -666 id,'终端性质' xsmc union all select -777 id,'区域' xsmc union all select -888 id,'组织结构' xsmc union all select -999 id,'客户类别' xsmc union all select  id,xsmc  from com_set_khsx where  qy=1 ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 通过条件，获取客户
        /// </summary>
        /// <param name="sx_id"></param>
        /// <returns></returns>
        public static DataTable GetHeKuSxListByZDandSetId(string sx_id, string sx_id1, string sId, string user_code, bool isGlfw, string orgid)
        {
            // Returns the choice list for one customer attribute. For sx_id "-888" it returns a
            // level of the organisation tree. For any other id it returns the rows of the
            // attribute's lookup table, with a constant sx_id column that holds the name of the
            // foreign-key column. The five strings start empty, and GetKhSxClass fills them only
            // when the id is not "-888".
            string table = "";
            string selectId = "";
            string selectMc = "";
            string zd_name = "";
            string where = "";
            if (sx_id != "-888")
            {
                // user_code is passed in the zd_id position; GetKhSxClass does not read that
                // argument in any of its cases.
                GetKhSxClass(sx_id, isGlfw, user_code, ref table, ref selectId, ref selectMc, ref zd_name, ref where);
            }

            // Of the ids handled here, only "-666" gets a filter from GetKhSxClass, which limits
            // the list to ids 4 and 5. Every other attribute lists its whole table.
            if (!string.IsNullOrEmpty(where))
                where = " where " + where;
            // gl_fw limits rows by parent organisation and gl_Mx by the ids granted in
            // zd_acl_action; see GetGLFWMI and GetGLFWMX.
            string gl_fw = GetGLFWMI(user_code);
            string gl_Mx = GetGLFWMX(user_code);
            string strCmd = string.Empty;
            // When GetGLJTMX is true, GetGLFWMX returns a stand-alone "com_base_kehu.Id in (...)"
            // condition, and it is used alone. Otherwise GetGLFWMX returns an " or ..." tail. That
            // tail is appended to the parent-organisation condition and the whole is bracketed,
            // giving for example "( com_base_kehu.sjkh_id in (3,7)  or com_base_kehu.Id  in
            // (12))".
            if (GetGLJTMX(user_code))
            {
                strCmd = " " + gl_Mx;
            }
            else
            {
                strCmd = "(" + GetGLFWMI(user_code) + " " + GetGLFWMX(user_code) + ")";
            }

            // The organisation branch walks the tree one level per call. Each returned row carries
            // its own pid, so the caller can place it under its parent. The value of sId selects
            // the level.
            if (sx_id == "-888")//组织机构
            {
                string glfwWhere = strCmd;
                strCmd = string.Empty;
                if (isGlfw)
                {
                    // sId "0" always returns the root row, Id 1, whatever the user's scope.
                    if (sId.Equals("0"))
                    {
                        strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where  Id =1";
                    }
                    else if (sId.Equals("1"))
                    {
                        // Under management scope, the level below the root is replaced by every
                        // organisation that the scope condition built above admits, at any depth.
                        strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where " +
                            " (" + glfwWhere + ") ";
                    }
                    else
                    {
                        // Deeper levels return the children whose pid equals sId.
                        strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where " +
                            " pid= '" + SqlText(sId) + "' ";
                    }
                }
                else
                {
                    // Without management scope, a user whose orgid is "1" may open the children of
                    // any node. Any other user gets the root for sId "0" and only their own
                    // organisation row for any other sId that differs from orgid. When sId equals
                    // orgid, no query text is set here.
                    if (orgid.Equals("1") && !sId.Equals("0"))
                    {
                        strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where " +
                            " pid= '" + SqlText(sId) + "' ";
                    }
                    else
                    {
                        if (sId.Equals("0"))
                        {
                            strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where " +
                           " Id=1 ";
                        }
                        else
                        {
                            if (!sId.Equals(orgid))
                            {
                                strCmd = "Select 'pid' as sx_id,pid, Id as Id,khmc as name  from  com_base_kehu where " +
                               " id= '" + SqlText(orgid) + "' ";
                            }

                        }
                    }
                }

                using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
                {
                    return dataRule.ConnectionObj.GetDataByTable(strCmd);
                }
            }
            else
            {
                // Generic attribute list. For sx_id "-999" this produces "Select 'lb_id' as sx_id,
                // Id as Id,lbmc as name  from com_base_khlb". The sx_id column tells the caller
                // which customer column the chosen Id belongs in.
                strCmd = "Select '" + zd_name +
                    "' as sx_id, " + selectId + " as Id," + selectMc + " as name " +
                    " from " + table + where;
                using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
                {
                    return dataRule.ConnectionObj.GetDataByTable(strCmd);
                }
            }
        }
        public string sKHGlFw(bool isGlfw)
        {
            string SKHWhere = string.Empty;
            if (isGlfw)
            {
            }
            return SKHWhere;
        }
        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="isGlfw">判断终端的数据属性是否是选择关联范围</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetKeKuListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, bool isGlfw, string zd_id, string user_code, string orgid)
        {
            // Customer grid with one extra column per customer attribute. Rows are limited by a
            // scope clause (SKHWhere), by the caller's strSty and FilterStr fragments and by the
            // search text. At most 2000 rows come back. Null is returned when the attribute list
            // is null or empty.
            DataTable dtkhfj = GetKeHuFjsxListBySet();
            string ColumStr = "";
            string joinStr = "";
            string SKHWhere = string.Empty;
            // With isGlfw set, the scope comes from the user's management grants. For export
            // (IsDX) it is the granted organisations matched by their own id. Otherwise it is the
            // same parent-or-granted-id combination built in GetHeKuSxListByZDandSetId.
            if (isGlfw)
            {
                string where = string.Empty;
                if (IsDX)
                {
                    SKHWhere = " and " + GetGLFWSJMI(user_code);
                }
                else
                {
                    where = GetGLFWMI(user_code);
                    string whereSql = GetGLFWMX(user_code);
                    if (GetGLJTMX(user_code))
                    {
                        SKHWhere = " and " + whereSql;
                    }
                    else
                    {
                        SKHWhere = " and (" + where + " " + GetGLFWMX(user_code) + ")";
                    }
                }

            }
            else
            {
                // Without isGlfw, orgid "1" gets no scope clause. Any other orgid is limited
                // through an EXISTS subquery on a second copy of com_base_kehu named kh.
                if (!orgid.Equals("1"))
                {
                    if (IsDX)
                    {
                        // Here com_base_kehu.id names the outer row. The export keeps only the
                        // organisation whose own id is orgid, and only if its pid points to an
                        // existing row.
                        SKHWhere = "and " +
                               " exists (select 1 " +
                                                 " from com_base_kehu kh where kh.id = com_base_kehu.pid and " +
                               " com_base_kehu.id='" + SqlText(orgid) + "' LIMIT 1)";
                    }
                    else
                    {
                        // Here the unqualified id resolves to kh, the subquery's own table. The
                        // condition therefore keeps rows whose parent (pid) is orgid, that is, the
                        // direct children of that organisation.
                        SKHWhere = "and " +
                        " exists (select 1 " +
                                          " from com_base_kehu kh where kh.id = com_base_kehu.pid and " +
                        " id='" + SqlText(orgid) + "' LIMIT 1)";
                    }
                }
            }
            if (dtkhfj != null && dtkhfj.Rows.Count > 0)
            {
                for (int i = 0; i < dtkhfj.Rows.Count; i++)
                {
                    // Each attribute row becomes a selected column aliased with its display name
                    // xsmc. Single quotes in the name become double quotes, so the alias stays
                    // inside its single-quoted literal.
                    string sx_id = dtkhfj.Rows[i]["Id"].ToString();
                    string table = "";
                    string selectId = "";
                    string selectMc = "";
                    string zd_name = "";
                    string where = "";
                    // zd_id is passed through, but GetKhSxClass does not read it. The where it
                    // fills is not used in this method, so a filter such as the one for "-666"
                    // does not narrow the grid.
                    GetKhSxClass(sx_id, isGlfw, zd_id, ref table, ref selectId, ref selectMc, ref zd_name, ref where);
                    ColumStr += "," + table + "." + selectMc + " as '" + dtkhfj.Rows[i]["xsmc"].ToString().Replace('\'', '"') + "'";
                    // For "-888" the mapped table is com_base_kehu itself, already the FROM table.
                    // Its column therefore resolves against the main row, and no join is added.
                    if (sx_id == "-888")//组织机构
                    {
                    }
                    else if (sx_id == "-777" && isGlfw)
                    {
                        // The "-777" case joins exactly as the general case below.
                        joinStr += " left join " + table + " on  com_base_kehu." + zd_name + " = " + table + "." + selectId + "";
                    }

                    else
                    {
                        // Every other attribute is left joined on com_base_kehu.<zd_name> =
                        // <table>.<selectId>, so customers without a value still appear with a
                        // null column. For example, "-999" adds " left join com_base_khlb on
                        // com_base_kehu.lb_id = com_base_khlb.Id".
                        joinStr += " left join " + table + " on  com_base_kehu." + zd_name + " = " + table + "." + selectId + "";
                    }
                }

                string mcWhere = "";
                List<MySqlParameter> parameters = new List<MySqlParameter>();
                // Search text is bound, not concatenated. Each of the three LIKE tests gets its
                // own parameter, and all three hold "%" + mcStr + "%". So "ab" matches khmc, khdm
                // or zjf values that contain "ab" anywhere.
                if (!string.IsNullOrEmpty(mcStr))
                {
                    mcWhere = "and (com_base_kehu.khmc like @mcStr  or com_base_kehu.khdm like @mcStr2 or com_base_kehu.zjf like @mcStr3)";
                    MySqlParameter parameter;
                    parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                    parameters.Add(parameter);
                    MySqlParameter parameter2;
                    parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                    parameters.Add(parameter2);
                    MySqlParameter parameter3;
                    parameter3 = new MySqlParameter("@mcStr3", "%" + mcStr + "%");
                    parameters.Add(parameter3);
                }

                string strCmd = string.Empty;
                // Export returns organisations (xzdm 1, 2, 3) without attribute columns or joins.
                // The normal grid returns customers (xzdm 4, 5) with ColumStr and joinStr, plus an
                // inner join to org that drops customers whose sjkh_id matches no row. strSty and
                // FilterStr are spliced in unchanged, so each must be empty or begin with " and".
                if (IsDX)
                {
                    strCmd = @"SELECT com_base_kehu.id as khid,com_base_kehu.khdm as 组织代码,com_base_kehu.khmc as 组织名称,case when com_base_kehu.ty=1  then  '是' else '否' end as   停用,kh.khmc as 上级组织,com_base_kehu.ZJF as 助记符 from com_base_kehu   left join  com_base_kehu  kh ON com_base_kehu.sjkh_id=kh.Id where  com_base_kehu.xzdm in (1,2,3)   " + strSty + FilterStr + mcWhere + SKHWhere + " LIMIT 2000"; //本部门所有客户
                }
                else
                {
                    strCmd = @"SELECT com_base_kehu.id as khid,com_base_kehu.khdm as 客户代码,com_base_kehu.khmc as 客户名称,case  when com_base_kehu.ty=1  then  '是' else '否' end as   停用,kh.KHMC as 上级组织,com_base_kehu.ZJF as 助记符" + ColumStr + "  from com_base_kehu  left join  com_base_kehu  kh ON com_base_kehu.sjkh_id=kh.Id inner join com_base_kehu org on com_base_kehu.sjkh_id=org.id " +
                       joinStr + " where com_base_kehu.xzdm in (4,5)   " + strSty + FilterStr + mcWhere + SKHWhere + " LIMIT 2000"; //本部门所有客户
                }
                using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
                {
                    // The parameter array is passed only when there is search text; without it the
                    // statement contains no @ placeholders.
                    if (!string.IsNullOrEmpty(mcStr))
                        return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                    else
                        return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
                }
            }
            else
                return null;
        }
        /// <summary>
        /// 通过条件，获取商品列表
        /// </summary>
        /// <param name="sx_id"></param>
        /// <returns></returns>
        public static DataTable GetShangPinFjsxListByZDandSetId(string sx_id, string zd_id, bool isppgl)
        {
            // Choice list for one product attribute. The attribute's filter is applied only when
            // isppgl is true. GetFjsxClass produces a filter only for brand "101" under isppgl,
            // where it keeps brand links whose pid equals zd_id.
            string table = "";
            string selectId = "";
            string selectMc = "";
            string zd_name = "";
            string where = "";
            // isPPGL mirrors the bool as 0 or 1 and is only tested below.
            int isPPGL = 0;//厂商不用
            if (isppgl)
                isPPGL = 1;
            GetFjsxClass(sx_id, isppgl, zd_id, ref table, ref selectId, ref selectMc, ref zd_name, ref where);
            string strWhere = "";
            if (isPPGL == 1 && !string.IsNullOrEmpty(where))
                strWhere = " where " + where;
            // For example, sx_id "102" gives "Select 'dl_id' as sx_id, Id as Id,dlmc as name  from
            // com_base_dalei".
            string strCmd = @"Select '" + zd_name +
                "' as sx_id, " + selectId + " as Id," + selectMc + " as name " +
                " from " + table + strWhere;
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 通过条件，获取会员附加属性列表
        /// </summary>
        /// <param name="sx_id"></param>
        /// <returns></returns>
        public static DataTable GetVIPFjsxListByZDandSetId(string sx_id, string zd_id, bool isppgl)
        {
            // Same shape as the product version, but mapped by GetVipFjsxClass. That method never
            // sets a filter, so strWhere stays empty and the whole series or card-type table is
            // returned.
            string table = "";
            string selectId = "";
            string selectMc = "";
            string zd_name = "";
            string where = "";
            int isPPGL = 0;//厂商不用
            if (isppgl)
                isPPGL = 1;
            GetVipFjsxClass(sx_id, isppgl, zd_id, ref table, ref selectId, ref selectMc, ref zd_name, ref where);
            string strWhere = "";
            if (isPPGL == 1 && !string.IsNullOrEmpty(where))
                strWhere = " where " + where;

            // For an id other than 100 or 101, table and zd_name keep their empty starting values.
            string strCmd = @"Select '" + zd_name +
                "' as sx_id, " + selectId + " as Id," + selectMc + " as name " +
                " from " + table + strWhere;
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="isppgl">判断厂商仅显示与终端关联的商品</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <returns></returns>
        public static DataTable GetShangPinListByFilter(string FilterStr, string mcStr, bool isppgl, string zd_id)
        {
            // Product grid with fixed columns, one column per attribute from
            // GetShangPinFjsxListBySet, pp_id and bzsj. It is limited to ty=0 products and at most
            // 2000 rows. Null is returned when there are no attribute rows.
            DataTable dtspfj = GetShangPinFjsxListBySet();
            string ColumStr = "";
            string joinStr = "";
            if (dtspfj != null && dtspfj.Rows.Count > 0)
            {
                for (int i = 0; i < dtspfj.Rows.Count; i++)
                {
                    string sx_id = dtspfj.Rows[i]["Id"].ToString();
                    string table = "";
                    string selectId = "";
                    string selectMc = "";
                    string zd_name = "";
                    string where = "";
                    GetFjsxClass(sx_id, isppgl, zd_id, ref table, ref selectId, ref selectMc, ref zd_name, ref where);
                    // The alias is the attribute's display name, with single quotes changed to
                    // double quotes so the quoted alias stays closed.
                    ColumStr += "," + table + "." + selectMc + " as '" + dtspfj.Rows[i]["xsmc"].ToString().Replace('\'', '"') + "'";

                    // Under isppgl the brand join becomes an inner join, limited to link rows
                    // whose pid is zd_id, for example " inner join admin_user_sppp on
                    // com_base_shangpin.pp_id = admin_user_sppp.pp_id and
                    // admin_user_sppp.pid='<zd_id>'". Products whose brand has no such link drop
                    // out of the grid.
                    if (sx_id == "101" && isppgl)//品牌
                    {
                        joinStr += " inner join " + table + " on  com_base_shangpin." + zd_name + " = " + table + "." + selectId + " and  " + table + ".pid='" + SqlText(zd_id) + "'";
                    }
                    else
                    {
                        // All other attributes stay left joins, so products with no value for an
                        // attribute keep a null column.
                        joinStr += " left join " + table + " on  com_base_shangpin." + zd_name + " = " + table + "." + selectId + "";
                    }
                }

                string mcWhere = "";
                List<MySqlParameter> parameters = new List<MySqlParameter>();
                if (!string.IsNullOrEmpty(mcStr))
                {
                    // These column names are unqualified. A joined attribute table that also had a
                    // spmc, spdm or zjf column would make the statement ambiguous.
                    mcWhere = @"and (spmc like @mcStr  or spdm like @mcStr2 or zjf like @mcStr3)";
                    MySqlParameter parameter;
                    parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                    parameters.Add(parameter);
                    MySqlParameter parameter2;
                    parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                    parameters.Add(parameter2);
                    MySqlParameter parameter3;
                    parameter3 = new MySqlParameter("@mcStr3", "%" + mcStr + "%");
                    parameters.Add(parameter3);

                }

                // FilterStr follows "ty=0" directly, so it must be empty or begin with " and". The
                // search clause comes after it.
                string strCmd = "SELECT com_base_shangpin.id as spid,spdm as 商品代码,spmc as 商品名称,ZJF as 助记符" + ColumStr +
                                   " ,com_base_shangpin.pp_id,com_base_shangpin.bzsj as 标准售价 from com_base_shangpin " + joinStr + " where com_base_shangpin.ty=0  " + FilterStr + mcWhere + " LIMIT 2000";
                using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
                {
                    if (!string.IsNullOrEmpty(mcStr))
                        return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                    else
                        return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
                }
            }
            else
                return null;
        }
        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本信息</param>
        /// <param name="isppgl">判断是否为商铺关联筛选</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <returns></returns>
        public static DataTable GetVIPListByFilter(string FilterStr, string mcStr, bool isppgl, string zd_id)
        {
            // Member grid over ipos_vip, capped at 2000 rows. The search text is tested against
            // vpdm under two parameters and against the phone column sj. zjrq and qyrq are read as
            // Unix seconds and shown as dates. The "1=1" lets FilterStr and mcWhere both begin
            // with " and".
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                mcWhere = @"and (vpdm like @mcStr  or vpdm like @mcStr2 or sj like @mcStr3)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
                MySqlParameter parameter3;
                parameter3 = new MySqlParameter("@mcStr3", "%" + mcStr + "%");
                parameters.Add(parameter3);

            }
            string strCmd = @"select  vp.Id as vpid,vp.vpdm as 卡号,vp.vpdm as 会员名称,vp.sj as 手机,vp.birth as 会员生日,vp.dqjf as 积分余额,vp.xfjf as 累计消费积分,DATE(FROM_UNIXTIME(vp.zjrq))as 最近消费日,DATE(FROM_UNIXTIME(vp.qyrq))as 开卡日期  from ipos_vip vp where 1=1 " + FilterStr + mcWhere + " LIMIT 2000";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 商品附加属性对应的表和字段
        /// </summary>
        /// <param name="sx_id"></param>
        /// <param name="isppgl"></param>
        /// <param name="zd_id"></param>
        /// <param name="table"></param>
        /// <param name="selectId"></param>
        /// <param name="selectMc"></param>
        /// <param name="zd_name"></param>
        /// <param name="where"></param>
        private static void GetFjsxClass(string sx_id, bool isppgl, string zd_id, ref string table, ref string selectId, ref string selectMc, ref string zd_name, ref string where)
        {
            // These defaults serve the numbered attribute tables. Every com_base_fjsxN is read
            // through Id and sxmc, so cases 1–20 set only the product column sxN_id and the table
            // name.
            selectId = "Id";
            selectMc = "sxmc";
            // An id outside 101–107 and 1–20 matches no case. table, zd_name and where then stay
            // as the caller passed them, and selectId and selectMc keep the defaults above.
            switch (sx_id)
            {
                case "101":
                    zd_name = "pp_id";
                    // Under isppgl the brand list comes from the link table admin_user_sppp, read
                    // through pp_id and pp_mc and filtered on pid. Otherwise it comes from
                    // com_base_pinpai through Id and ppmc. where is written only here, so for
                    // every other id it keeps the caller's value.
                    if (isppgl)
                    {
                        where = " pid='" + SqlText(zd_id) + "'";
                        table = "admin_user_sppp";
                        
                        selectId = "pp_id";
                        selectMc = "pp_mc";
                    }
                    else
                    {
                        table = "com_base_pinpai";
                        selectId = "Id";
                        selectMc = "ppmc";
                    }
                    break;
                case "102":
                    zd_name = "dl_id";
                    table = "com_base_dalei";
                    selectId = "Id";
                    selectMc = "dlmc";
                    break;
                case "103":
                    zd_name = "nd_id";
                    table = "com_base_niandu";
                    selectId = "Id";
                    selectMc = "ndmc";
                    break;
                case "104":
                    zd_name = "jj_id";
                    table = "com_base_jijie";
                    selectId = "Id";
                    selectMc = "jjmc";
                    break;
                case "105":
                    zd_name = "bd_id";
                    table = "com_base_boduan";
                    selectId = "Id";
                    selectMc = "bdmc";
                    break;
                case "106":
                    zd_name = "xl_id";
                    table = "com_base_xilie";
                    selectId = "Id";
                    selectMc = "xlmc";
                    break;
                case "107":
                    zd_name = "sx_id";
                    table = "com_base_sexi";
                    selectId = "Id";
                    selectMc = "sxmc";
                    break;
                case "1":
                    zd_name = "sx1_id";
                    table = "com_base_fjsx1";
                    break;
                case "2":
                    zd_name = "sx2_id";
                    table = "com_base_fjsx2";
                    break;
                case "3":
                    zd_name = "sx3_id";
                    table = "com_base_fjsx3";
                    break;
                case "4":
                    zd_name = "sx4_id";
                    table = "com_base_fjsx4";
                    break;
                case "5":
                    zd_name = "sx5_id";
                    table = "com_base_fjsx5";
                    break;
                case "6":
                    zd_name = "sx6_id";
                    table = "com_base_fjsx6";
                    break;
                case "7":
                    zd_name = "sx7_id";
                    table = "com_base_fjsx7";
                    break;
                case "8":
                    zd_name = "sx8_id";
                    table = "com_base_fjsx8";
                    break;
                case "9":
                    zd_name = "sx9_id";
                    table = "com_base_fjsx9";
                    break;
                case "10":
                    zd_name = "sx10_id";
                    table = "com_base_fjsx10";
                    break;
                case "11":
                    zd_name = "sx11_id";
                    table = "com_base_fjsx11";
                    break;
                case "12":
                    zd_name = "sx12_id";
                    table = "com_base_fjsx12";
                    break;
                case "13":
                    zd_name = "sx13_id";
                    table = "com_base_fjsx13";
                    break;
                case "14":
                    zd_name = "sx14_id";
                    table = "com_base_fjsx14";
                    break;
                case "15":
                    zd_name = "sx15_id";
                    table = "com_base_fjsx15";
                    break;
                case "16":
                    zd_name = "sx16_id";
                    table = "com_base_fjsx16";
                    break;
                case "17":
                    zd_name = "sx17_id";
                    table = "com_base_fjsx17";
                    break;
                case "18":
                    zd_name = "sx18_id";
                    table = "com_base_fjsx18";
                    break;
                case "19":
                    zd_name = "sx19_id";
                    table = "com_base_fjsx19";
                    break;
                case "20":
                    zd_name = "sx20_id";
                    table = "com_base_fjsx20";
                    break;
            }
        }
        private static void GetVipFjsxClass(string sx_id, bool isppgl, string zd_id, ref string table, ref string selectId, ref string selectMc, ref string zd_name, ref string where)
        {
            // Maps member attribute 100 to ipos_hyxl and 101 to ipos_viplb, with xl_id and lb_id
            // as zd_name. isppgl, zd_id and where are not touched, so callers always get an
            // unfiltered table.
            selectId = "Id";
            selectMc = "sxmc";
            switch (sx_id)
            {
                case "100":
                    zd_name = "xl_id";
                    table = "ipos_hyxl";
                    selectId = "Id";
                    selectMc = "xlmc";
                    break;
                case "101":
                    zd_name = "lb_id";
                    table = "ipos_viplb";
                    selectId = "Id";
                    selectMc = "lbmc";
                    break;
                default:
                    break;
            }
        }

        private static void GetKhSxClass(string sx_id, bool isGlfw, string zd_id, ref string table, ref string selectId, ref string selectMc, ref string zd_name, ref string where)
        {
            // Customer attribute mapping. The negative ids are the built-in attributes labelled in
            // GetKeHuFjsxListBySet: terminal type, region, organisation and customer category. Ids
            // 1–10 are the numbered com_base_khsxN tables, read through the default Id and sxmc.
            // zd_name is the com_base_kehu column that holds the attribute, as the joins in
            // GetKeKuListByFilter use it.
            selectId = "Id";
            selectMc = "sxmc";
            switch (sx_id)
            {
                // Only "-666" and "-888" fill where. The first limits the type table to ids 4 and
                // 5, the xzdm values of customers. The second limits com_base_kehu to xzdm 1, 2
                // and 3, the rows listed as organisations.
                case "-666":
                    where = " id in (4,5)";
                    zd_name = "xzdm";
                    table = "com_base_khxz2ywxz";
                    selectId = "Id";
                    selectMc = "xzmc";
                    break;
                case "-777":
                    zd_name = "qy_id";
                    table = "com_base_quyu";
                    selectId = "Id";
                    selectMc = "qymc";
                    break;
                case "-888":
                    where = " xzdm in (1,2,3)";
                    zd_name = "pid";
                    table = "com_base_kehu";
                    selectId = "Id";
                    selectMc = "khmc";
                    break;
                case "-999":
                    zd_name = "lb_id";
                    table = "com_base_khlb";
                    selectId = "Id";
                    selectMc = "lbmc";
                    break;
                case "1":
                    zd_name = "sx1_id";
                    table = "com_base_khsx1";
                    break;
                case "2":
                    zd_name = "sx2_id";
                    table = "com_base_khsx2";
                    break;
                case "3":
                    zd_name = "sx3_id";
                    table = "com_base_khsx3";
                    break;
                case "4":
                    zd_name = "sx4_id";
                    table = "com_base_khsx4";
                    break;
                case "5":
                    zd_name = "sx5_id";
                    table = "com_base_khsx5";
                    break;
                case "6":
                    zd_name = "sx6_id";
                    table = "com_base_khsx6";
                    break;
                case "7":
                    zd_name = "sx7_id";
                    table = "com_base_khsx7";
                    break;
                case "8":
                    zd_name = "sx8_id";
                    table = "com_base_khsx8";
                    break;
                case "9":
                    zd_name = "sx9_id";
                    table = "com_base_khsx9";
                    break;
                case "10":
                    zd_name = "sx10_id";
                    table = "com_base_khsx10";
                    break;
            }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        /// <returns></returns>
        public static Object GetCoinfo()
        {
            // Returns co_name from a single coinfo row as an untyped scalar.
            string strCmd = "select co_name  from  coinfo  LIMIT 1 ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
        }
        /// <summary>
        /// 获取商品附加属性设置信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetFjsx()
        {
            // Every column of every enabled product attribute setting. GetShangPinFjsxListBySet,
            // by contrast, keeps only Id and xsmc for the mapped id ranges.
            string strCmd = "select * from  com_set_spsx where  qy=1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取商品详细资料
        /// </summary>
        /// <returns></returns>
        public static DataTable GetFjsxXtmr()
        {
            // The same settings narrowed to those also marked xtmr = 1.
            string strCmd = "select *  from com_set_spsx where xtmr = 1 AND qy = 1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取会员卡附加属性设置信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetVpsx()
        {
            // Enabled member-card attribute settings from ipos_vpsx.
            string strCmd = "select * from ipos_vpsx where qy = 1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取商品附加属性设置总数
        /// </summary>
        /// <returns></returns>
        public static int GetFjsxCount()
        {
            // Number of enabled product attribute settings. MySQL returns COUNT as a 64-bit
            // integer, and Convert.ToInt32 narrows it to int.
            string strCmd = "select count(*) from  com_set_spsx where  qy=1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return Convert.ToInt32(dataRule.ConnectionObj.ExecuteScalar(strCmd));
            }
        }
        /// <summary>
        /// 获取客户附加属性设置信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKHsx()
        {
            string strCmd = "select * from  com_set_khsx where  qy=1";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取新商品库名
        /// </summary>
        /// <returns></returns>
        public static Object GetXsj()
        {
            // In SHOW TABLES ... LIKE, each underscore matches any single character and % matches
            // any run. The scalar is the first column of the first row, which is a table name.
            string strCmd = "show tables like 'ipos_xsj_00%'";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
        }
        /// <summary>
        /// 获取四位数商品销售价库表名
        /// </summary>
        /// <returns></returns>
        public static DataTable GetXsjSj()
        {
            DataTable dt = null;
            // Lists every table whose name matches 'ipos_xsj_%1%', such as ipos_xsj_01,
            // ipos_xsj_10 or ipos_xsj_21, as rows of a one-column table.
            string strCmd = "show tables like 'ipos_xsj_%1%'";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dt = dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
        }
        /// <summary>
        /// 获取所有客户信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKeHuXZ()
        {
            // Rows with xzdm 4 or 5, with jgsd2, arrange, and their sjkh_id renamed org_id.
            string strCmd = "select Id,jgsd2,sjkh_id as org_id,arrange from com_base_kehu where xzdm=4 or xzdm=5";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取商品批发价、商品1-20价格
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSPSJ()
        {
            // Every product with bzsj and sj1–sj20, the columns that GetGroupFx can name, plus a
            // constant sj88 of 0 that no GetGroupFx code returns.
            string strCmd = " select Id,spdm,spmc,bzsj,sj1,sj2,sj3,sj4,sj5,sj6,sj7,sj8,sj9,sj10,sj11,sj12,sj13,sj14,sj15,sj16,sj17,sj18,sj19,sj20,0 sj88  from com_base_shangpin ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取币种
        /// </summary>
        /// <returns></returns>
        public static DataTable GetBiZhong()
        {
            // Every row and column of ipos_bizhong.
            string strCmd = " select *  from ipos_bizhong ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// group by
        /// </summary>
        /// <param name="iJgsd"></param>
        /// <returns></returns>
        public static string GetGroupFx(int iJgsd)
        {
            // Maps a code to a price column of com_base_shangpin. 4 gives bzsj, and 5–24 give sjN
            // with N equal to the code minus 4, so 7 gives sj3 and 24 gives sj20. Any other value
            // returns the empty string.
            string strGroup = string.Empty;
            switch (Convert.ToInt32(iJgsd))//批发价4
            {
                case 4:
                    strGroup = "bzsj";
                    break;
                case 5:
                    strGroup = "sj1";
                    break;
                case 6:
                    strGroup = "sj2";
                    break;
                case 7:
                    strGroup = "sj3";
                    break;
                case 8:
                    strGroup = "sj4";
                    break;
                case 9:
                    strGroup = "sj5";
                    break;
                case 10:
                    strGroup = "sj6";
                    break;
                case 11:
                    strGroup = "sj7";
                    break;
                case 12:
                    strGroup = "sj8";
                    break;
                case 13:
                    strGroup = "sj9";
                    break;
                case 14:
                    strGroup = "sj10";
                    break;
                case 15:
                    strGroup = "sj11";
                    break;
                case 16:
                    strGroup = "sj12";
                    break;
                case 17:
                    strGroup = "sj13";
                    break;
                case 18:
                    strGroup = "sj14";
                    break;
                case 19:
                    strGroup = "sj15";
                    break;
                case 20:
                    strGroup = "sj16";
                    break;
                case 21:
                    strGroup = "sj17";
                    break;
                case 22:
                    strGroup = "sj18";
                    break;
                case 23:
                    strGroup = "sj19";
                    break;
                case 24:
                    strGroup = "sj20";
                    break;
            }
            return strGroup;
        }
        /// <summary>
        /// 根据商品库名获取品价格映射表字段
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="iZdId"></param>
        /// <param name="iSpId"></param>
        /// <param name="iTime"></param>
        /// <returns></returns>
        public static Object GetTableXXJ(string sTable, int iZdId, int iSpId, int iTime)
        {
            // Looks up xsj in the table named by sTable, for the row with the given zd_id and
            // sp_id whose begintime–endtime window contains iTime, both ends inclusive. For
            // example, iTime 500 matches a row with begintime 500 and endtime 900. sTable is
            // inserted as is, while the three ints render as plain digits.
            string strCmd = "select  xsj  from " + sTable + " where zd_id = " + iZdId + " and sp_id =" + iSpId + " and begintime<=" + iTime + " and endtime>=" + iTime + " ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                return dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
        }
        /// <summary>
        /// 转义写入SQL字符串常量的文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Escapes text that callers place between single quotes in SQL, using
            // MySqlHelper.EscapeString on the quote and backslash characters. Null becomes the
            // empty string, so a null id yields '' in the statement instead of an exception.
            if (value == null)
                return string.Empty;
            return MySqlHelper.EscapeString(value);
        }
        /// <summary>
        /// 管理范围（我控制的，设置权限为哪一级）
        /// </summary>
        /// <param name="user_code"></param>
        /// <returns></returns>
        public static string GetGLFWMI(string user_code)
        {
            // Collects the org_id of every org_acl_action row linked to the user (user_id = pid)
            // into one comma-separated string with GROUP_CONCAT. It turns that string into a
            // parent-organisation condition; org ids 3 and 7 give " com_base_kehu.sjkh_id in
            // (3,7)". When the scalar's text is empty, the result is the empty string.
            string strfc = string.Empty;
            Object fw;
            string strCmd = "select Group_concat(mi.org_id) from admin_user m inner join  org_acl_action mi on m.user_id=mi.pid where user_code ='" + SqlText(user_code) + "'";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                fw = dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
            if (fw.ToString().Length > 0)
            {
                strfc = " com_base_kehu.sjkh_id in (" + fw + ")";
            }
            return strfc;
        }
        /// <summary>
        /// 管理范围（我控制的，设置权限为哪一级）
        /// </summary>
        /// <param name="user_code"></param>
        /// <returns></returns>
        public static string GetGLFWSJMI(string user_code)
        {
            // Uses the same grant list as GetGLFWMI, but matches the organisation's own id instead
            // of its parent, for example " com_base_kehu.id in (3,7)". The export path uses it
            // because there the listed rows are the organisations themselves.
            string strfc = string.Empty;
            Object fw;
            string strCmd = "select Group_concat(mi.org_id) from admin_user m inner join  org_acl_action mi on m.user_id=mi.pid where user_code ='" + SqlText(user_code) + "'";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                fw = dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
            if (fw.ToString().Length > 0)
            {
                strfc = " com_base_kehu.id in (" + fw + ")";
            }
            return strfc;
        }
        /// <summary>
        /// 是否限制授权时管理级与终端的关系
        /// </summary>
        /// <param name="user_code"></param>
        /// <returns></returns>
        public static bool GetGLJTMX(string user_code)
        {
            // Reads zdfw from each of the user's org_acl_action rows. The result is false as soon
            // as one row has zdfw 0 and true otherwise, including when the user has no rows. For
            // example, values 1, 0, 1 give false.
            bool isbool = true;
            DataTable dt = null;
            string strCmd = "select mi.zdfw from admin_user m inner join  org_acl_action mi on m.user_id=mi.pid where user_code ='" + SqlText(user_code) + "'";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                dt = dataRule.ConnectionObj.GetDataByTable(strCmd);
            }
            foreach (DataRow item in dt.Rows)
            {
                if (Convert.ToInt16(item["zdfw"]) == 0)
                {
                    isbool = false;
                    break;
                }
            }

            return isbool;
        }
        /// <summary>
        /// 管理范围（达到管理范围，选择的指定终端数据属性）
        /// </summary>
        /// <param name="user_code"></param>
        /// <returns></returns>
        public static string GetGLFWMX(string user_code)
        {
            // Gathers the zd_id of every zd_acl_action row under the user's org_acl_action rows.
            // By default the result is an " or com_base_kehu.Id  in (...)" tail, placed after
            // GetGLFWMI's condition to widen it with these ids. For example, ids 12 and 15 give "
            // or com_base_kehu.Id  in (12,15)".
            string strfc = string.Empty;
            Object fw = null;
            string strCmd = "select Group_concat(mx.zd_id) from admin_user m inner join  org_acl_action mi on m.user_id=mi.pid inner join  zd_acl_action mx on mi.Id=mx.pid where user_code ='" + SqlText(user_code) + "'";

            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                fw = dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
            if (fw.ToString().Length > 0)
            {
                strfc = " or com_base_kehu.Id  in (" + fw + ")";
            }
            // When GetGLJTMX is true, the leading "or" is dropped so the ids form the whole
            // condition, for example "  com_base_kehu.Id  in (12,15)". GetGLJTMX runs its own
            // query here, so callers that also call it read the grants twice.
            if (GetGLJTMX(user_code) && fw.ToString().Length > 0)
            {
                strfc = "  com_base_kehu.Id  in (" + fw + ")";
            }
            return strfc;
        }

        #region 权限设置

        /// <summary>
        /// 判断是否属于报表
        /// </summary>
        /// <param name="actionId">权限ID</param>
        /// <param name="UserId">操作员ID</param>
        /// <returns></returns>
        public static bool ReportRole(int actionId, string UserId)
        {
            // User id "1" passes every report check without a query. Any other user passes when a
            // role assigned through acl_role_user has an acl_role_func row with priv_type 1 for
            // actionId. LIMIT 1 stops at the first such row, and a non-null scalar means one was
            // found.
            bool isReportRole = false;
            Object obj = null;
            if (UserId.Equals("1"))
            {
                return isReportRole = true;
            }
            string strCmd = " select aduser.* from admin_user  aduser inner join acl_role_user acluser on aduser.user_id=acluser.user_id " +
                           "inner join  acl_role_func fuc on fuc.role_id=acluser.role_id " +
                           "where priv_type=1 and action_id=" + actionId + " and aduser.user_id='" + SqlText(UserId) + "'  LIMIT 1 ";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                obj = dataRule.ConnectionObj.ExecuteScalar(strCmd);
            }
            if (obj != null)
            {
                isReportRole = true;
            }
            return isReportRole;
        }
        #endregion

        #region 销售数据
        /// <summary>
        /// Counts the rows of nineteen fixed ipos_xsj tables over one data object and returns each
        /// count as a one-cell table in one DataSet. dt1 is ipos_xsj_01 and dt2 to dt11 are
        /// ipos_xsj_10 to ipos_xsj_19. dt12 to dt19 are ipos_xsj_21 to ipos_xsj_91 in steps of ten.
        /// </summary>
        public static DataSet GetXSJ()
        {
            DataTable dt1 = null;
            string strCmd = "select count(1)  from  ipos_xsj_01";
            DataTable dt2 = null;
            string strCmd2 = "select count(1)  from  ipos_xsj_10";
            DataTable dt3 = null;
            string strCmd3 = "select count(1)  from  ipos_xsj_11";
            DataTable dt4 = null;
            string strCmd4 = "select count(1)  from  ipos_xsj_12";
            DataTable dt5 = null;
            string strCmd5 = "select count(1)  from  ipos_xsj_13";
            DataTable dt6 = null;
            string strCmd6 = "select count(1)  from  ipos_xsj_14";
            DataTable dt7 = null;
            string strCmd7 = "select count(1)  from  ipos_xsj_15";
            DataTable dt8 = null;
            string strCmd8 = "select count(1)  from  ipos_xsj_16";
            DataTable dt9 = null;
            string strCmd9 = "select count(1)  from  ipos_xsj_17";
            DataTable dt10 = null;
            string strCmd10 = "select count(1)  from  ipos_xsj_18";
            DataTable dt11 = null;
            string strCmd11 = "select count(1)  from  ipos_xsj_19";
            DataTable dt12 = null;
            string strCmd12 = "select count(1)  from  ipos_xsj_21";
            DataTable dt13 = null;
            string strCmd13 = "select count(1)  from  ipos_xsj_31";
            DataTable dt14 = null;
            string strCmd14 = "select count(1)  from  ipos_xsj_41";
            DataTable dt15 = null;
            string strCmd15 = "select count(1)  from  ipos_xsj_51";
            DataTable dt16 = null;
            string strCmd16 = "select count(1)  from  ipos_xsj_61";
            DataTable dt17 = null;
            string strCmd17 = "select count(1)  from  ipos_xsj_71";
            DataTable dt18 = null;
            string strCmd18 = "select count(1)  from  ipos_xsj_81";
            DataTable dt19 = null;
            string strCmd19 = "select count(1)  from  ipos_xsj_91";
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                // Each table is renamed dt1 to dt19 because a DataSet cannot hold two tables with
                // the same name, and callers look the counts up by these names.
                dt1 = dataRule.ConnectionObj.GetDataByTable(strCmd);
                dt1.TableName = "dt1";
                dt2 = dataRule.ConnectionObj.GetDataByTable(strCmd2);
                dt2.TableName = "dt2";
                dt3 = dataRule.ConnectionObj.GetDataByTable(strCmd3);
                dt3.TableName = "dt3";
                dt4 = dataRule.ConnectionObj.GetDataByTable(strCmd4);
                dt4.TableName = "dt4";
                dt5 = dataRule.ConnectionObj.GetDataByTable(strCmd5);
                dt5.TableName = "dt5";
                dt6 = dataRule.ConnectionObj.GetDataByTable(strCmd6);
                dt6.TableName = "dt6";
                dt7 = dataRule.ConnectionObj.GetDataByTable(strCmd7);
                dt7.TableName = "dt7";
                dt8 = dataRule.ConnectionObj.GetDataByTable(strCmd8);
                dt8.TableName = "dt8";
                dt9 = dataRule.ConnectionObj.GetDataByTable(strCmd9);
                dt9.TableName = "dt9";
                dt10 = dataRule.ConnectionObj.GetDataByTable(strCmd10);
                dt10.TableName = "dt10";
                dt11 = dataRule.ConnectionObj.GetDataByTable(strCmd11);
                dt11.TableName = "dt11";
                dt12 = dataRule.ConnectionObj.GetDataByTable(strCmd12);
                dt12.TableName = "dt12";
                dt13 = dataRule.ConnectionObj.GetDataByTable(strCmd13);
                dt13.TableName = "dt13";
                dt14 = dataRule.ConnectionObj.GetDataByTable(strCmd14);
                dt14.TableName = "dt14";
                dt15 = dataRule.ConnectionObj.GetDataByTable(strCmd15);
                dt15.TableName = "dt15";
                dt16 = dataRule.ConnectionObj.GetDataByTable(strCmd16);
                dt16.TableName = "dt16";
                dt17 = dataRule.ConnectionObj.GetDataByTable(strCmd17);
                dt17.TableName = "dt17";
                dt18 = dataRule.ConnectionObj.GetDataByTable(strCmd18);
                dt18.TableName = "dt18";
                dt19 = dataRule.ConnectionObj.GetDataByTable(strCmd19);
                dt19.TableName = "dt19";
            }
            // The tables join the DataSet after the data object is disposed, in the order dt1 to
            // dt19.
            DataSet ds = new DataSet();
            ds.Tables.Add(dt1);
            ds.Tables.Add(dt2);
            ds.Tables.Add(dt3);
            ds.Tables.Add(dt4);
            ds.Tables.Add(dt5);
            ds.Tables.Add(dt6);
            ds.Tables.Add(dt7);
            ds.Tables.Add(dt8);
            ds.Tables.Add(dt9);
            ds.Tables.Add(dt10);
            ds.Tables.Add(dt11);
            ds.Tables.Add(dt12);
            ds.Tables.Add(dt13);
            ds.Tables.Add(dt14);
            ds.Tables.Add(dt15);
            ds.Tables.Add(dt16);
            ds.Tables.Add(dt17);
            ds.Tables.Add(dt18);
            ds.Tables.Add(dt19);
            return ds;
        }
        #endregion
        /// <summary>
        /// Returns the number of commas, which is one less than the number of comma-separated
        /// parts. "a,b,c" gives 2 and "a" gives 0, while null or empty gives 1.
        /// </summary>
        public static int GetCharCount(string InputValue)
        {
            if (string.IsNullOrEmpty(InputValue))
                return 1;
            return InputValue.Split(',').Length - 1;
        }
        /// <summary>
        /// 获取店员列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="isGlfw">判断终端的数据属性是否是选择关联范围</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetDyListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, bool isGlfw, string zd_id, string user_code, string orgid)
        {
            // Builds a clerk grid from two halves joined by UNION ALL. The first half lists clerks
            // from ipos_dianyuan. The second half lists clerks again, once per ipos_dianyuanzd
            // link row. strSty and mcWhere go into both halves, so @mcStr and @mcStr2 each appear
            // twice but are bound once by name.
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                mcWhere = " and (au.dymc like @mcStr or au.dydm like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;
            // DISTINCT folds the repeats. A clerk with two link rows comes out of the second half
            // twice, with the same zd_id as in the first half, and ends as one row. xb 1 shows 女
            // and other values 男. dylx 0 shows 店长, 1 shows 收银员 and other values 导购员.
            strCmd = " SELECT distinct au.Id as dyid,au.dm as 用户代码,au.mc as 用户名称,case when au.xb=1  then '女' else '男' end as   性别, sd.khmc as 终端名称,case when au.dylx=0 then '店长' when au.dylx=1 then '收银员' else '导购员' end as 店员类型" +
                " FROM (SELECT au.Id, au.dydm AS dm, au.dymc AS mc, au.xb, au.dylx,au.zd_id FROM ipos_dianyuan au WHERE 1=1  " + strSty + mcWhere +
                " UNION ALL SELECT au.Id, au.dydm AS dm, au.dymc AS mc, au.xb, au.dylx,au.zd_id  FROM ipos_dianyuan au INNER JOIN ipos_dianyuanzd b on au.Id=b.pid WHERE 1=1  " + strSty + mcWhere +
                ") AS au LEFT JOIN com_base_kehu  sd ON sd.Id = au.zd_id  WHERE 1=1";

            // The terminal name comes through a left join, so clerks whose zd_id matches no
            // com_base_kehu row still appear, with a null name.
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取会员类列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetVIPLBListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, string zd_id, string user_code, string orgid)
        {
            // Member-category grid from ipos_viplb with code, name, zk, jfje and jfbl, and a 是/否
            // flag that shows 是 when czk = 1. The search covers lbmc and lbdm.
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                mcWhere = " and (lbmc like @mcStr or lbdm like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;
            strCmd = "select Id as lbid,lbdm as 代码,lbmc as 名称,zk as 折扣,jfje as 基本金额积分比,jfbl as 积分倍率,case when czk=1  then '是' else '否' end as 可储值卡  from ipos_viplb where 1=1 " + mcWhere;

            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }
        /// <summary>
        /// 获取推荐人列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetTJRListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, string zd_id, string user_code, string orgid)
        {
            // Referrers are taken from ipos_qtlsd rows with a non-empty tjr and matched to members
            // by vpdm. DISTINCT leaves one row per member even when the same referrer appears on
            // many records.
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                mcWhere = " and (b.vpdm like @mcStr or b.vpmc like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;

            strCmd = "select distinct b.Id vpid,a.tjr as 推荐人代码, b.vpmc as 推荐人名称 from ipos_qtlsd a  inner join ipos_vip b on a.tjr = b.vpdm where a.tjr <> ''  " + mcWhere;

            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }

        /// <summary>
        /// 获取授益台列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetSYTListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, string zd_id, string user_code, string orgid)
        {
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                // Checkout grid. The inner join on zd_id keeps only checkouts whose terminal row
                // exists and shows that terminal's khmc. The search covers sytdm or sytmc.
                mcWhere = " and (sytdm like @mcStr or sytmc like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;
            strCmd = @"select syt.Id as sytid,syt.sytdm as 收银台代码,syt.sytmc as 收银台名称,kh.khmc  终端名称  from ipos_syt syt inner join com_base_kehu kh on kh.Id=syt.zd_id where 1=1 " + mcWhere;
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }

        /// <summary>
        /// 获取顾客列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetGKListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, string zd_id, string user_code, string orgid)
        {
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                // Customer grid from ipos_customer. sr1 is read as Unix seconds and shown as a
                // date. VIP = 1 is labelled VIP会员 and any other value 普通顾客.
                mcWhere = " and (gkdm like @mcStr or gkmc like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;
            strCmd = @"select Id as gkid,gkdm as 顾客代码,gkmc as 顾客名称,DATE(FROM_UNIXTIME(sr1))as 生日, case when VIP=1 then 'VIP会员' else '普通顾客' end as VIP标志 from ipos_customer where 1=1 " + mcWhere;
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }


        /// <summary>
        /// 获取区域列表
        /// </summary>
        /// <param name="IsDX">判断是否是导出</param>
        /// <param name="strSty">查询条件</param>
        /// <param name="FilterStr">搜索条件</param>
        /// <param name="mcStr">查询文本名称</param>
        /// <param name="isGlfw">判断终端的数据属性是否是选择关联范围</param>
        /// <param name="zd_id">查询权限类型的终端</param>
        /// <param name="user_code">登录者编码</param>
        /// <param name="orgid">用户ID</param>
        /// <returns></returns>
        public static DataTable GetQyListByFilter(bool IsDX, string strSty, string FilterStr, string mcStr, bool isGlfw, string zd_id, string user_code, string orgid)
        {
            // Region grid from com_base_quyu, searched on qymc or qydm. The alias au is needed
            // because the search clause qualifies its columns with it.
            string mcWhere = "";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(mcStr))
            {
                mcWhere = " and (au.qymc like @mcStr or au.qydm like @mcStr2)";
                MySqlParameter parameter;
                parameter = new MySqlParameter("@mcStr", "%" + mcStr + "%");
                parameters.Add(parameter);
                MySqlParameter parameter2;
                parameter2 = new MySqlParameter("@mcStr2", "%" + mcStr + "%");
                parameters.Add(parameter2);
            }
            string strCmd = string.Empty;
            strCmd = @" select Id qyid,qydm '区域代码',qymc '区域名称'  FROM com_base_quyu au WHERE 1=1  " + mcWhere;
            using (BaseDataSourceRule dataRule = new BaseDataSourceRule())
            {
                if (!string.IsNullOrEmpty(mcStr))
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd, parameters.ToArray());
                else
                    return dataRule.ConnectionObj.GetDataByTableNoPrimaryKey(strCmd);
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        public static void ClearMemory()
        {
            // A full collection runs first, and WaitForPendingFinalizers then blocks until the
            // finalizers queued by it have run, so their memory can be freed before the trim
            // below.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The trim is attempted only on NT-family Windows. Passing -1 for both sizes asks
            // Windows to remove as many pages as possible from the current process's working set;
            // the pages come back on demand when touched.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
